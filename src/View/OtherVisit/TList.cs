/*
 * Lists other visits and lets the user narrow them, change their status, open one, print or
 * export. The control holds no data logic of its own: it raises the public actions, and rows and
 * status names come back through BindData and BindStates. There are two reload paths. A calendar
 * change or F5 calls GetDataForDate with the selected range only. Szukaj or Enter calls
 * FiltrOtherVisits, which takes no arguments, so the range and the filters are exposed through the
 * F-properties. After each binding the rows are coloured, and the chosen date range is saved to
 * and restored from user settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using static ElbeRel.Model.Shipping;
using ElbeRel.Model.User;
using ElbeRel.Settings;

namespace ElbeRel.View.OtherVisit
{
    /// <summary>
    /// List of other visits: date range, filters, status change, info, print and export.
    /// </summary>
    public partial class TList : UserControl, IView
    {
        #region Action...
        public Action<DateTime, DateTime> GetDataForDate;
        public Action FiltrOtherVisits;
        public Action<int, short> SetOtherVisitStatus;
        public Action<int> ShowOtherVisitInfo;
        public Action<DataGridView> ExportData;
        public Action PrintData;
        #endregion

        #region Public Property
        public DateTime FStartDate
        {
            get { return monthCalendar.SelectionStart; }
        }

        public DateTime FEndDate
        {
            get { return monthCalendar.SelectionEnd; }
        }

        public string FDriver
        {
            get { return tbDriver.Text; }
        }

        public string FLicPlate
        {
            get { return tbLicPlate.Text; }
        }

        /// <summary>
        /// A Status name, or "" for any status.
        /// </summary>
        public string FState
        {
            // With a list of strings bound and no ValueMember, SelectedValue is the chosen string
            // itself; it is null when nothing is selected.
            get { return cbState.SelectedValue != null ? cbState.SelectedValue.ToString() : string.Empty; }
        }
        #endregion

        public TList()
        {
            InitializeComponent();
            dgvOtherVisit.AutoGenerateColumns = false;
        }

        public void RefreshData()
        {
            if (GetDataForDate != null)
                GetDataForDate(monthCalendar.SelectionStart, monthCalendar.SelectionEnd);
        }

        /// <summary>
        /// The grid binds lists only, so the rows (a query, or a sequence filtered in memory) are
        /// listed first.
        /// </summary>
        internal void BindData(object visits)
        {
            // The cast needs a sequence of reference-type items, because IEnumerable<T> covariance
            // does not cover value types; anything else throws InvalidCastException.
            dgvOtherVisit.DataSource = ((IEnumerable<object>)visits).ToList();
        }

        internal void BindStates(List<string> list)
        {
            cbState.DataSource = list;
        }

        private int SelectedID()
        {
            // Reads the hidden ID column. Callers check that exactly one row is selected, because
            // SelectedRows[0] fails on an empty selection.
            return Convert.ToInt32(dgvOtherVisit.SelectedRows[0].Cells["ID"].Value);
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            RefreshData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (FiltrOtherVisits != null)
                FiltrOtherVisits();
        }

        private void TList_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler is wired to the grid, the filter fields and the control itself. F5
            // reloads by date alone and ignores the filter fields, while Enter applies them.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    RefreshData();
                    break;
                case Keys.Enter:
                    if (FiltrOtherVisits != null)
                        FiltrOtherVisits();
                    break;
            }
        }

        #region Event Handler dla DataGridView...
        /// <summary>
        /// A visit open in another session is red; otherwise the colour follows the status.
        /// </summary>
        private void dgvOtherVisit_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dgvr in dgvOtherVisit.Rows)
            {
                // Activ is checked first, so a cancelled visit with Activ 1 is still red. A null
                // cell converts to 0 or "" and matches no branch, and rows in any other status
                // keep the default colour.
                if (Convert.ToInt32(dgvr.Cells["Activ"].Value) > 0)
                    dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else if (Convert.ToString(dgvr.Cells["State"].Value) == Status.realizacja.ToString())
                    dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                else if (Convert.ToString(dgvr.Cells["State"].Value) == Status.anulowana.ToString())
                    dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void dgvOtherVisit_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ShowOtherVisitInfo != null && dgvOtherVisit.SelectedRows.Count == 1)
                ShowOtherVisitInfo(SelectedID());
        }

        /// <summary>
        /// Only a visit in realizacja can be ended or cancelled.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // This runs each time the menu opens, so the items follow the current row. With no row
            // selected both items are disabled, but the menu still opens.
            bool open = dgvOtherVisit.SelectedRows.Count == 1
                && Convert.ToString(dgvOtherVisit.SelectedRows[0].Cells["State"].Value) == Status.realizacja.ToString();
            tsmenuEnd.Enabled = open;
            tsmenuCancel.Enabled = open;
        }

        private void tsmenuEnd_Click(object sender, EventArgs e)
        {
            if (SetOtherVisitStatus != null && dgvOtherVisit.SelectedRows.Count == 1)
                SetOtherVisitStatus(SelectedID(), (short)Status.zamknieta);
        }

        private void tsmenuCancel_Click(object sender, EventArgs e)
        {
            // Because of short-circuit order, the confirmation is asked only when a handler is set
            // and one row is selected.
            if (SetOtherVisitStatus != null && dgvOtherVisit.SelectedRows.Count == 1
                && MessageBox.Show("Czy na pewno anulować?", "Anulowanie wizyty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SetOtherVisitStatus(SelectedID(), (short)Status.anulowana);
        }
        #endregion

        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            // Only printing checks for an admin session; the export button below has no such
            // check.
            if (UserSession.Instance.IsAdmin)
            {
                if (PrintData != null)
                    PrintData();
            }
            else
            {
                MessageBox.Show("Brak uprawnień do wykonania procedury!", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsbtnExportData_Click(object sender, EventArgs e)
        {
            if (ExportData != null)
                ExportData(dgvOtherVisit);
        }

        #region Save/Load GUI Properties
        private void TList_Load(object sender, EventArgs e)
        {
            // This handler only restores the saved range and does not call RefreshData itself.
            if (GUI.Default.OtherVisitListDateRange != null)
                monthCalendar.SelectionRange = GUI.Default.OtherVisitListDateRange;
        }

        public void SaveGUIProperties()
        {
            // Pairs with TList_Load. Save writes the user settings, so the range is kept for the
            // next run of the program.
            GUI.Default.OtherVisitListDateRange = monthCalendar.SelectionRange;
            GUI.Default.Save();
        }
        #endregion

        #region Events
        event EventHandler IView.Load
        {
            // Forwards IView subscriptions to the control's own Load event.
            add { Load += value; }
            remove { Load -= value; }
        }
        #endregion
    }
}
