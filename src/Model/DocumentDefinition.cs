namespace ElbeRel.Model
{
    /// <summary>
    /// Document types as UPRS.DocDefinition numbers them, and the state of a registered document.
    /// </summary>
    public class DocumentDefinition
    {
        public enum DocType : short
        {
            RouteSheetDoc = 1000,
            SupplyDoc = 1010,
            ShippingDoc = 1020,
            ReturnPackDoc = 1030,
            OtherVisitDoc = 1040
        }

        public enum RSDocState : sbyte
        {
            Confirmed = 1
        }
    }
}
