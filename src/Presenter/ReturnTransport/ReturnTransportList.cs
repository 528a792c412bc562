/*
 * Presents return transports in a list view and handles what the user asks of it. Each listing
 * handler stores its date range in _startDate/_endDate and its plate pattern in _licPlateRegex,
 * then calls BindRetTransports, which reads that pattern, so the pattern must be set before
 * binding. PrintData later reads the stored range. The other handlers export the grid to CSV,
 * change one transport's state, or open a detail dialog or route sheet presenter for a given ID.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using ElbeRel.Model;
using ElbeRel.Presenter.Notice;
using ElbeRel.Presenter.Routesheet;
using ElbeRel.View;
using ElbeRel.View.ReturnTransport;
using static ElbeRel.Model.Shipping;

#endregion

namespace ElbeRel.Presenter.ReturnTransport
{
    internal partial class ReturnTransportList : PresenterBase<TList>
    {
        private static ILog _logger = LogManager.GetLogger(typeof (ReturnTransportList));
        /// <summary>
        /// Name passed to ReportRepository to find the report file that PrintData loads.
        /// </summary>
        private const string PRINT_OPZWROTNELISTA = "Lista Op. zwrotne";
        /// <summary>
        /// Name of the report parameter that receives the listed date range.
        /// </summary>
        private const string PRM_OPZWROTNELISTA_DATA = "DataZakres";

        /// <summary>
        /// Null means no plate filter; GetRTForDate clears it, and GetRetTransportsWithFilter sets
        /// it from the view.
        /// </summary>
        private Regex _licPlateRegex;

        /// <summary>
        /// Bounds of the last listing, inclusive, which PrintData passes to the report.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;

        /// <summary>
        /// The print objects are held in fields, so they stay referenced after PrintData returns.
        /// </summary>
        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;
        private ParameterRangeValue _prmDateRange;

        /// <summary>
        /// Subscribes every view event before filling the status choices, so the view is fully
        /// wired once construction ends.
        /// </summary>
        public ReturnTransportList()
        {
            View = new TList();
            View.GetDataForDate += GetRTForDate;
            View.FiltrRetTransports += GetRetTransportsWithFilter;
            View.ExportData += ExportData;
            View.ShowRTInfo += ShowRetTransport;
            View.SetRTStatus += SetRetTransportState;
            View.ViewRouteSheet += ViewRouteSheet;
            View.CreateRouteSheet += CreateRouteSheet;
            View.PrintData += PrintData;
            BindRetTransportStates();
        }

        #region Private methods
        internal UserControl GetView()
        {
            return View;
        }

        /// <summary>
        /// Lists the transports registered in the date range; the range is kept for printing.
        /// </summary>
        private void GetRTForDate(DateTime start, DateTime end)
        {
            _startDate = start;
            _endDate = end;
            _licPlateRegex = null;
            try
            {
                // Only the date part of RegDate is compared, so a transport registered late on the
                // end day still matches.
                BindRetTransports(DataContext.UPRS_RetPackageTransport.Where(r => r.RegDate.Date >= start && r.RegDate.Date <= end));
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lists the transports of the view's date range, narrowed to the chosen status and to
        /// plates the pattern matches.
        /// </summary>
        private void GetRetTransportsWithFilter()
        {
            // The chained assignment also records the range for PrintData, as GetRTForDate does.
            DateTime start = _startDate = View.FStartDate;
            DateTime end = _endDate = View.FEndDate;
            try
            {
                var list = DataContext.UPRS_RetPackageTransport.Where(r => r.RegDate.Date >= start && r.RegDate.Date <= end);
                // An empty status is the blank entry added by BindRetTransportStates and means any
                // status. Any other text is parsed back to Status and cast to short to match the
                // stored State column. A name Status does not define throws and is logged below.
                if (!string.IsNullOrEmpty(View.FRTState))
                {
                    short dbstate = (short)(Status)Enum.Parse(typeof(Status), View.FRTState);
                    list = list.Where(r => r.State == dbstate);
                }
                // IsMatch is unanchored, so a pattern such as "WX" keeps any plate containing it.
                // A malformed pattern throws here, and the catch leaves the grid as it was.
                _licPlateRegex = string.IsNullOrEmpty(View.FLicPlate) ? null : new Regex(View.FLicPlate);
                BindRetTransports(list);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Left join on the document sessions: Activ is the session's document ID, or 0. The plate
        /// pattern cannot go to SQL, so it runs in memory on the fetched rows.
        /// </summary>
        private void BindRetTransports(IQueryable<UPRS_RetPackageTransport> list)
        {
            // Rows are matched on the pair (ID, DocType) against (ID_Doc, DocType). A transport
            // with two matching session rows therefore appears twice.
            var query = from rt in list
                        join status in DataContext.UPRS_DocSession
                        on new { ID = rt.ID, DocType = rt.DocType } equals new { ID = status.ID_Doc, DocType = status.DocType } into g
                        from h in g.DefaultIfEmpty()
                        select new
                        {
                            ID = rt.ID,
                            DocNo = DataContext.UPRS_DocGetSymbol(rt.DocType, rt.DocNo, rt.RegDate),
                            RegDate = rt.RegDate,
                            Driver = rt.Driver,
                            DriverPhone = rt.DriverPhone,
                            LicPlate = rt.LicPlate,
                            GuestCard = rt.GuestCard,
                            RouteSheetID = rt.RouteSheetID,
                            RouteSheet = rt.RouteSheetID != null,
                            State = Enum.GetName(typeof(Status), rt.State),
                            TimeIn = rt.TimeIn,
                            TimeOut = rt.TimeOut,
                            RampNo = rt.RampNo,
                            Activ = h != null ? h.ID_Doc : 0
                        };
            // With a pattern, all rows of the range are fetched and filtered, and a finished list
            // is bound. Without one, the query itself is bound.
            if (_licPlateRegex != null)
                View.BindData(query.AsEnumerable().Where(r => _licPlateRegex.IsMatch(r.LicPlate)).ToList<object>());
            else
                View.BindData(query);
        }

        private void BindRetTransportStates()
        {
            List<string> stateList = Enum.GetNames(typeof(Status)).ToList();
            // The blank first entry stands for "no status filter" in GetRetTransportsWithFilter.
            stateList.Insert(0,string.Empty);
            View.BindStates(stateList);
        }

        private void ExportData(DataGridView dgv)
        {
            DataExport export = new DataExport();
            export.ExportDataGridtoCsv(dgv);
        }

        private void PrintData()
        {
            try
            {
                _reportDoc = new ReportDocument();
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_OPZWROTNELISTA));

                // A Crystal Reports range value carries both bounds in a single parameter.
                _prmDateRange = new ParameterRangeValue();
                // The range is the one last listed; before any listing it is DateTime.MinValue.
                _prmDateRange.StartValue = _startDate;
                _prmDateRange.EndValue = _endDate;
                _reportDoc.SetParameterValue(PRM_OPZWROTNELISTA_DATA, _prmDateRange);
                _printCntrl = new PrintControler(_reportDoc);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas drukowania.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowRetTransport(int id)
        {
            RetTransportInfo dlg = new RetTransportInfo(id);
            dlg.ShowView();
        }

        /// <summary>
        /// Single throws when no transport or more than one has the ID. The catch then shows an
        /// error and nothing is saved. On success the new state is submitted before the view
        /// refreshes, so the refresh reads the stored value.
        /// </summary>
        private void SetRetTransportState(int id, short state)
        {
            try
            {
                var rt = DataContext.UPRS_RetPackageTransport.Where(v => v.ID == id).Single();
                rt.State = state;
                DataContext.SubmitChanges();
                MessageBox.Show("Transport Op. zwrotne nr: " + DataContext.UPRS_DocGetSymbol(rt.DocType, rt.DocNo,
                    rt.RegDate) + " został zmieniony.", "Zmiana statusu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                View.RefreshData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas zmiany statusu.","Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The flag passed differs between creating and viewing, and each call builds its own
        /// RouteSheetReturnTransport presenter.
        /// </summary>
        private void CreateRouteSheet(int docid)
        {
            RouteSheetReturnTransport rst = new RouteSheetReturnTransport(true);
            rst.CreateNewRouteSheet(docid);
        }

        private void ViewRouteSheet(int id)
        {
            RouteSheetReturnTransport rst = new RouteSheetReturnTransport(false);
            rst.ShowRouteSheet(id);
        }
        #endregion
    }
}
