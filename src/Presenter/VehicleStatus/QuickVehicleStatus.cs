/*
 * Shows a modal dialog with the document history of one vehicle, found by licence plate, together
 * with a count of each of four document types. The constructor builds the view, loads data for the
 * given plate, and subscribes the same loader to the view's GetDataForLicPlate event so later
 * lookups reuse it.
 */
using System;
using System.Linq;
using ElbeRel.Model;
using ElbeRel.View.VehicleStatus;

namespace ElbeRel.Presenter.VehicleStatus
{
    class QuickVehicleStatus : PresenterBase<QuickCarStatus>
    {
        public QuickVehicleStatus(string licPlate)
        {
            View = new QuickCarStatus();
            // The data is loaded before ShowDialog because that call does not return until the
            // dialog closes.
            View.CreateControl();

            View.GetDataForLicPlate += GetDataForLicPlate;
            GetDataForLicPlate(licPlate);

            View.ShowDialog();
        }

        static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(QuickVehicleStatus)); 

        private void GetDataForLicPlate(string licPlate)
        {
            try
            {
                // The query is deferred: binding it and each Count below run it again against the
                // source, five runs in all.
                var vehicleHistory = (from d in DataContext.UPRS_VehicleHistory
                        where d.LicPlate == licPlate
                        select new
                                     {
                                         ID = d.ID,
                                         Type = d.DocType,
                                         TypeDesc = d.DocSymbol,
                                         Driver = d.Driver,
                                         TimeIn = d.TimeIn,
                                         Description = d.Comments
                                     } ); 

                View.BindVehicleHistory(vehicleHistory);

                // History rows whose type is none of these four appear in the list but in no
                // total.
                var totalSupply = vehicleHistory.Count(x => x.Type == (short)DocumentDefinition.DocType.SupplyDoc);
                var totalShipping = vehicleHistory.Count(x => x.Type == (short)DocumentDefinition.DocType.ShippingDoc);
                var totalRetTransport = vehicleHistory.Count(x => x.Type == (short)DocumentDefinition.DocType.ReturnPackDoc);
                var totalOtherVisit = vehicleHistory.Count(x => x.Type == (short)DocumentDefinition.DocType.OtherVisitDoc);


                View.TotalSupply = totalSupply.ToString();
                View.TotalShipping = totalShipping.ToString();
                View.TotalRetTransport = totalRetTransport.ToString();
                View.TotalOtherVisit = totalOtherVisit.ToString();

                View.LicPlate = licPlate;
            }
            catch (Exception ex)
            {
                // A failure is only logged; view fields set before the error keep their new values
                // and the rest keep their old ones.
                _logger.Error(ex.Message, ex);
            }
        }
    }
}
