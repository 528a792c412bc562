/*
 * Shows the vehicles currently on site with counts per document type. The constructor creates the
 * view, fills it once, then subscribes to the view's GetData event so the view can ask for a
 * reload. GetVehicleList reads through the base class's shared DataContext, binds the rows and
 * writes each count to the view as a string; any failure is logged, not thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;
using ElbeRel.View.Vehicle;

namespace ElbeRel.Presenter.Vehicle
{
    class VehicleList : PresenterBase<List>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VehicleList));

        public VehicleList()
        {
            // Assigning through the base setter hooks Load and Disposed, and must come before
            // GetVehicleList, which uses View.
            View = new List();
            GetVehicleList();

            View.GetData += GetVehicleList;
            View.ChangeSort += ChangeSortOrder;
        }

        public UserControl GetView()
        {
            return View;
        }
        
        private void GetVehicleList()
        {
            try
            {
                // The query is deferred, so each Count() below runs it again.
                var vehicles = from vehicle in DataContext.UPRS_VehiclesOnSite select vehicle;
                // With no vehicles on site, the empty list is bound and every count is 0.
                if (vehicles.Count() > 0)
                {
                    View.BindVehiclesList(vehicles);
                    // Vehicles with any other DocType count only in CountTotal, so the four type
                    // counts may add up to less than the total.
                    var CountSupply = vehicles.Count(x => x.DocType == (short)DocumentDefinition.DocType.SupplyDoc);
                    var CountShipping = vehicles.Count(x => x.DocType == (short)DocumentDefinition.DocType.ShippingDoc);
                    var CountRetTransport = vehicles.Count(x => x.DocType == (short)DocumentDefinition.DocType.ReturnPackDoc);
                    var CountOtherVisit = vehicles.Count(x => x.DocType == (short)DocumentDefinition.DocType.OtherVisitDoc);

                    View.CountSupply = CountSupply.ToString();
                    View.CountShipping = CountShipping.ToString();
                    View.CountRetTransport = CountRetTransport.ToString();
                    View.CountOtherVisit = CountOtherVisit.ToString();
                    View.CountTotal = vehicles.Count().ToString();
                }
                else
                {
                    View.BindVehiclesList(vehicles);
                    View.CountSupply = View.CountShipping = View.CountRetTransport = View.CountOtherVisit = View.CountTotal = "0";
                }
                
            }
            catch (Exception exception)
            {
                // Only the message is logged, and the view keeps whatever list and counts it
                // showed before.
                _logger.Error(exception.Message);
            }
        }
        
        private void ChangeSortOrder()
        {
            
        }
        
    }
}
