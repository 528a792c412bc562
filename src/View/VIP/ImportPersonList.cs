/*
 * Collects the options for a CSV import (the file path, the separator and a header flag) and shows
 * result lines. The Import button calls StartImport, which can read the options through the
 * properties and report back through AppendMessage.
 */
using System;
using System.Windows.Forms;

namespace ElbeRel.View.VIP
{
    /// <summary>
    /// Import options matching the CSV export's (file, separator, header row) and the results.
    /// </summary>
    public partial class ImportPersonList : Form, IView
    {
        /// <summary>
        /// Separators in the order of the combo box items, as in the export dialog.
        /// </summary>
        private static readonly char[] SEPARATORS = { ';', ',', '\t' };

        public Action StartImport;

        public ImportPersonList()
        {
            InitializeComponent();
            // Starting at index 0 (semicolon) keeps CSVSeparator from indexing SEPARATORS with -1,
            // and the drop-down list style prevents clearing the selection afterwards.
            cbSeparator.SelectedIndex = 0;
        }

        public string CSVFile
        {
            get { return tbFile.Text; }
        }

        public char CSVSeparator
        {
            // The combo index maps straight to a char: 0 gives ';', 1 gives ',' and 2 gives tab.
            // SEPARATORS must therefore stay in the same order as the combo items.
            get { return SEPARATORS[cbSeparator.SelectedIndex]; }
        }

        public bool ImportDataHeader
        {
            get { return chbHeader.Checked; }
        }

        internal void AppendMessage(string msg)
        {
            // Each message is appended as its own line.
            tbMessages.AppendText(msg + Environment.NewLine);
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie pliki (*.*)|*.*";
                // Cancelling leaves the path unchanged; the path can also be typed in by hand.
                if (dialog.ShowDialog() == DialogResult.OK)
                    tbFile.Text = dialog.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (StartImport != null)
                StartImport();
        }

        #region IView Members
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        public void SaveGUIProperties()
        {
        }
        #endregion
    }
}
