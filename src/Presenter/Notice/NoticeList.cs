/*
 * Presenter for the notice list view. It answers the view's date-range request by loading supply
 * and shipping notices whose arrival date falls in that range, and prints a report for the same
 * range. GetDataForDate records the range that PrintData later sends to the report. Errors are
 * logged and shown to the user, not thrown.
 */
using System;
using System.Linq;
using ElbeRel.Model;
using System.Windows.Forms;
using log4net;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace ElbeRel.Presenter.Notice
{
    class NoticeList : PresenterBase<View.Notice.NoticeList>
    {
        /// <summary>
        /// Report name looked up in ReportRepository.
        /// </summary>
        private const string PRINT_AWIZOLISTA = "Awizo Lista";
        /// <summary>
        /// Name of the report parameter that receives the date range.
        /// </summary>
        private const string PRM_AWIZOLISTA_DATA = "DataZakres";

        /// <summary>
        /// Set by GetDataForDate. Until then both hold DateTime.MinValue, so printing first uses
        /// that range.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;
        private ParameterRangeValue prmDateRange;

        private static ILog _logger = LogManager.GetLogger(typeof(NoticeList));

        public NoticeList()
        {
            View = new View.Notice.NoticeList();
            View.GetData += new Action<DateTime, DateTime>(GetDataForDate);
            View.PrintData += new Action(PrintData);
        }

        private object GetDContext() 
        {
            return new UPRSDataContext(Properties.Settings.Default.VDRSConnectionString);
        }

        /// <summary>
        /// Zwraca widok 
        /// </summary>
        /// <returns></returns>
        public UserControl GetView()
        {
            return View;
        }

        /// <summary>
        /// Metoda pobiera dane z bazy danych
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void GetDataForDate(DateTime start, DateTime end)
        {
            startDate = start;
            endDate = end;
            try
            {
                // Filters on the date part of ArrivalTimeFrom against the bounds as received. The
                // query is deferred, so Count and the view's binding each run it against the
                // database.
                var supplyData = from supply in DataContext.UPRS_SupplyNotice
                                 where supply.ArrivalTimeFrom.Date >= start && supply.ArrivalTimeFrom.Date <= end
                                 select supply;

                View.BindSupply(supplyData, supplyData.Count());

                var shippingData = from ship in DataContext.UPRS_ShippingNotice
                                   where ship.ArrivalTimeFrom.Date >= start.Date && ship.ArrivalTimeFrom.Date <= end
                                   select ship;

                View.BindShipping(shippingData, shippingData.Count());
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                View.SetStatusMessage("Wystąpił błąd podczas pobierania danych");
            }
        }

        private void PrintData()
        {
            try
            {
                _reportDoc = new ReportDocument();
                // Loads the report file that the repository returns for the list report name.
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_AWIZOLISTA));

                prmDateRange = new ParameterRangeValue();
                prmDateRange.StartValue = startDate;
                prmDateRange.EndValue = endDate;

                // Passes the last queried range as one range parameter, so the printout covers the
                // rows shown.
                _reportDoc.SetParameterValue(PRM_AWIZOLISTA_DATA, prmDateRange);

                // Creates the PrintControler with the filled report.
                _printCntrl = new PrintControler(_reportDoc);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas drukowania.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        
    }
}
