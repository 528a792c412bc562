using log4net;
using CrystalDecisions.CrystalReports.Engine;
using System;

namespace ElbeRel.Presenter.Vehicle
{
    internal class AlertEvacuation
    {
        #region Reports declarations

        /// <summary>
        /// The name under which ReportRepository looks up the evacuation report file.
        /// </summary>
        private const string PRINT_POJAZDYLISTA = "Ewakuacja Lista";

        #endregion

        private PrintControler _printCntrl;

        private ReportDocument _reportDoc;

        private static ILog _logger = LogManager.GetLogger(typeof(AlertEvacuation));

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertEvacuation"/> class.
        /// </summary>
        public AlertEvacuation()
        {
            _reportDoc = new ReportDocument();
            try
            {
                // If the report cannot be found or loaded, the error is logged and shown, and
                // _printCntrl stays null, so the object is still created.
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_POJAZDYLISTA));
                _printCntrl = new PrintControler(_reportDoc);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd podczas drukowania!", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
