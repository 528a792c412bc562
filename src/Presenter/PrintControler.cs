using System;
using CrystalDecisions.CrystalReports.Engine;
using log4net;

namespace ElbeRel.Presenter
{
    /// <summary>
    /// Prints a report that its caller has loaded and given its parameters.
    /// </summary>
    class PrintControler
    {
        private static ILog _logger = LogManager.GetLogger(typeof(PrintControler));

        public PrintControler(ReportDocument reportDoc)
        {
            try
            {
                reportDoc.PrintToPrinter(1, false, 0, 0);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
            finally
            {
                reportDoc.Close();
            }
        }
    }
}
