namespace ElbeRel.Model
{
    public class SupplyDef
    {
        /// <summary>
        /// stany dostawy
        /// </summary>
        public enum Status : short
        {
            /// <summary>
            /// Values are stored as short, so the explicit numbers must stay stable. realizacja
            /// takes 2 implicitly.
            /// </summary>
            oczekuje = 1,
            realizacja,
            ukonczona = 3,
            anulowana = 6
        }
        
        ///<summary>
        /// Przedział czasu dla bieżącego przyjazdu
        /// </summary>
        public enum TimePeriod : short
        {
            /// <summary>
            /// Undefined = 0 is the default value of an uninitialised field.
            /// </summary>
            Undefined = 0,
            BeforeTime = 1,
            OnTime = 2,
            AfterTime = 3
        }
    }
}
