/*
 * Loads the shipments registered in a date range into the list view and opens the info form for a
 * chosen one. The view's two events are wired before RefreshData is called, so any data request it
 * raises already reaches GetShippingForDate.
 */
using System;
using System.Linq;
using ElbeRel.Model;
using ElbeRel.View.Shipping;
using log4net;
using static ElbeRel.Model.Shipping;

namespace ElbeRel.Presenter.Shipping
{
    /// <summary>
    /// List of shipments for the range picked on the calendar, today's when it opens; a
    /// double-click opens the shipment's info form.
    /// </summary>
    class ShippingList : PresenterBase<TList>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(ShippingList));

        public ShippingList()
        {
            View = new TList();
            // CreateControl makes the view and its child controls exist before handlers are
            // attached and data is bound.
            View.CreateControl();
            View.GetDataForDate += new Action<DateTime, DateTime>(GetShippingForDate);
            View.ShowShippingInfo += new Action<int>(ShowShippingInfo);
            View.RefreshData();
        }

        private void GetShippingForDate(DateTime start, DateTime end)
        {
            try
            {
                // Only the registration day is compared, without its time: a shipment at 14:30 on
                // day D has RegDate.Date equal to D at midnight, so it matches when start and end
                // are both D at midnight.
                var query = from s in DataContext.UPRS_Shipping
                            where s.RegDate.Date >= start && s.RegDate.Date <= end
                            select new
                            {
                                // The view binds to these property names; State becomes the Status
                                // member's name, or null when the stored number matches no member.
                                ID = s.ID,
                                DocNo = DataContext.UPRS_DocGetSymbol(s.DocType, s.DocNo, s.RegDate),
                                RegDate = s.RegDate,
                                Driver = s.Driver,
                                LicPlate = s.LicPlate,
                                Shipper = s.Shipper,
                                GuestCard = s.GuestCard,
                                State = Enum.GetName(typeof(Status), s.State),
                                TimeIn = s.TimeIn,
                                TimeOut = s.TimeOut
                            };
                // The query is deferred and runs only when enumerated, so a database error appears
                // wherever the view reads it.
                View.BindData(query);
            }
            catch (Exception ex)
            {
                // Errors are only logged; nothing is shown to the user.
                _logger.Error(ex.Message, ex);
            }
        }

        private void ShowShippingInfo(int id)
        {
            // The instance is not kept; all the work is left to its constructor.
            new ShippingInfo(id);
        }
    }
}
