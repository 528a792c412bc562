/*
 * Shows supply and shipping notices for the date range picked in the calendar. The control only
 * reports that range through GetData, on load and whenever the selection changes, and the rows
 * come back through BindSupply and BindShipping. The print button hands off to PrintData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.Notice
{
    public partial class NoticeList : UserControl, IView
    {
        public Action<DateTime, DateTime> GetData;
        public Action PrintData;

        public NoticeList()
        {
            InitializeComponent();
            // Columns come only from the designer, so properties of the notice rows that have no
            // matching column stay hidden.
            dgvSupply.AutoGenerateColumns = false;
            dgvShipping.AutoGenerateColumns = false;
        }

        internal void BindSupply(IQueryable<UPRS_SupplyNotice> data, int count)
        {
            dgvSupply.DataSource = data;
            // The count is shown as passed and is not counted from the query; a count of 12 shows
            // "Awizo dostaw: 12".
            gbSupply.Text = "Awizo dostaw: " + count.ToString();
        }

        internal void BindShipping(IQueryable<UPRS_ShippingNotice> data, int count)
        {
            dgvShipping.DataSource = data;
            gbShipping.Text = "Awizo spedycji: " + count.ToString();
        }

        public void SetStatusMessage(string msg)
        {
            tslbStatus.Text = msg;
        }

        /// <summary>
        /// The calendar range drives every reload, the first one when the list is shown.
        /// </summary>
        public void RefreshData()
        {
            // Clears any message left by SetStatusMessage before the new load starts.
            tslbStatus.Text = "";
            if (GetData != null)
            {
                GetData(monthCalendar.SelectionStart, monthCalendar.SelectionEnd);
            }
        }

        private void NoticeList_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            RefreshData();
        }

        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            if (PrintData != null)
            {
                PrintData();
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
