/*
 * Lists shipments for the date range selected on the calendar. A change of selection or the F5 key
 * passes the selection's start and end to the GetDataForDate callback, and whatever is handed to
 * BindData becomes the grid's source. A double-click passes the ID of the single selected row to
 * ShowShippingInfo.
 */
using System;
using System.Windows.Forms;

namespace ElbeRel.View.Shipping
{
    /// <summary>
    /// Shipments registered in the range picked on the calendar; a double-click opens one.
    /// </summary>
    public partial class TList : UserControl, IView
    {
        public Action<DateTime, DateTime> GetDataForDate;
        public Action<int> ShowShippingInfo;

        public TList()
        {
            InitializeComponent();
            // Keeps the grid from adding a column for every property of the bound data, so only
            // the columns already on the grid are shown.
            dgvShipping.AutoGenerateColumns = false;
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            RefreshData();
        }

        public void RefreshData()
        {
            if (GetDataForDate != null)
            {
                GetDataForDate(monthCalendar.SelectionStart, monthCalendar.SelectionEnd);
            }
        }

        internal void BindData(object shipping)
        {
            dgvShipping.DataSource = shipping;
        }

        private void dgvShipping_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ShowShippingInfo != null && dgvShipping.SelectedRows.Count == 1)
            {
                // Needs a grid column named ID. With no row or with several rows selected, nothing
                // is raised.
                ShowShippingInfo(Convert.ToInt32(dgvShipping.SelectedRows[0].Cells["ID"].Value));
            }
        }

        private void TList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                RefreshData();
            }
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
