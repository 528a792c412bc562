/*
 * Lists the supplies registered between two days, each with its document symbol, state name and
 * route-sheet flag. A left outer join with the document session table marks which supplies have a
 * session row.
 */
using System;
using System.Linq;
using ElbeRel.Model;

namespace ElbeRel.Presenter.Supply
{
    partial class SupplyList
    {
        /// <summary>
        /// Lists the supplies registered in the range and keeps the range for printing.
        /// </summary>
        private void GetSuppliesForDate(DateTime start, DateTime end)
        {
            // The range is stored before the query, so it holds the requested days even when the
            // query fails.
            _startDate = start;
            _endDate = end;
            try
            {
                // Both ends are cut to their day, so a start of D at 15:00 and an end of D at
                // 08:00 still cover all of day D. The join on ID and DocType with DefaultIfEmpty
                // keeps supplies that have no session row; a supply with several session rows
                // appears once per row.
                var query = from supply in DataContext.UPRS_Supply
                            where supply.RegDate.Date >= start.Date && supply.RegDate.Date <= end.Date
                            join status in DataContext.UPRS_DocSession on new { ID = supply.ID, supply.DocType } equals new { ID = status.ID_Doc, status.DocType }
                            into g
                            from h in g.DefaultIfEmpty()
                            select new
                            {
                                // RouteSheet is true whenever a route sheet ID is set. Activ is
                                // the session's ID_Doc, which the join makes equal to the supply's
                                // ID, or 0 when no session row matched.
                                ID = supply.ID,
                                DocNo = DataContext.UPRS_DocGetSymbol((int?)supply.DocType, (int?)supply.DocNo, (DateTime?)supply.RegDate),
                                RegDate = supply.RegDate,
                                Driver = supply.Driver,
                                DriverPhone = supply.DriverPhone,
                                LicPlate = supply.LicPlate,
                                GuestCard = supply.GuestCard,
                                State = Enum.GetName(typeof(SupplyDef.Status), supply.State),
                                TimeIn = supply.TimeIn,
                                TimeOut = supply.TimeOut,
                                RouteSheetID = supply.RouteSheetID,
                                RouteSheet = supply.RouteSheetID != null ? true : false,
                                RampNo = supply.RampNo,
                                Activ = h != null ? h.ID_Doc : 0
                            };
                View.BindData(query);
            }
            catch (Exception ex)
            {
                // Errors are only logged; nothing is shown to the user.
                _logger.Error(ex.Message, ex);
            }
        }
    }
}
