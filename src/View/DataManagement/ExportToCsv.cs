/*
 * Dialog for CSV export options that also shows the progress and messages of the export. The
 * presenter assigns StartExportData; the Export button resets the bar and calls it. The presenter
 * then reads the option properties and reports back through SetProgressMaxValue, ReportProgress
 * and AppendMessage. The maximum has to be set before values above the default 100 are reported.
 */
using System;
using System.Windows.Forms;

namespace ElbeRel.View.DataManagement
{
    /// <summary>
    /// Export options for a CSV file (file, separator, header row, quotes) and the progress of
    /// the export, which the presenter runs when StartExportData is raised.
    /// </summary>
    public partial class ExportToCsv : Form, IView
    {
        /// <summary>
        /// Separators in the order of the combo box items.
        /// </summary>
        private static readonly char[] SEPARATORS = { ';', ',', '\t' };

        /// <summary>
        /// A plain delegate field, not an event: assigning replaces any earlier handler, and while
        /// it is null, Export does nothing.
        /// </summary>
        public Action StartExportData;

        public ExportToCsv()
        {
            InitializeComponent();
            // With index 0 selected from the start, CSVSeparator never reads index -1; the default
            // is ';'. The combo box is a drop-down list, so no other value can be typed.
            cbSeparator.SelectedIndex = 0;
        }

        #region Properties

        public string CSVFile
        {
            get { return tbFile.Text; }
        }

        public char CSVSeparator
        {
            // The combo index picks the character, e.g. index 2 gives '\t'.
            get { return SEPARATORS[cbSeparator.SelectedIndex]; }
        }

        public bool ExportDataHeader
        {
            get { return chbHeader.Checked; }
        }

        public bool DataInQuotes
        {
            get { return chbQuotes.Checked; }
        }

        #endregion

        internal void SetProgressMaxValue(int max)
        {
            progressBar.Maximum = max;
        }

        internal void ReportProgress(int value)
        {
            // ProgressBar throws ArgumentOutOfRangeException for a value outside 0..Maximum.
            progressBar.Value = value;
        }

        internal void AppendMessage(string msg, bool newLine)
        {
            // With newLine false, a line can be built from several calls.
            tbMessages.AppendText(newLine ? msg + Environment.NewLine : msg);
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie pliki (*.*)|*.*";
                // The dialog opens at the path already typed.
                dialog.FileName = tbFile.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                    tbFile.Text = dialog.FileName;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Resetting to 0 makes a second export start from an empty bar.
            progressBar.Value = 0;
            if (StartExportData != null)
                StartExportData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region IView Members

        /// <summary>
        /// Explicit implementation that forwards IView.Load to the form's own Load event.
        /// </summary>
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>
        /// This dialog has no layout to save.
        /// </summary>
        public void SaveGUIProperties()
        {
        }

        #endregion
    }
}
