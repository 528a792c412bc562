/*
 * Gathers the order numbers of a new supply. A positive number typed in raises SearchOrder, and
 * the box is then emptied and refocused. Found orders become rows through AddOrderStatusToList.
 * Ticking or unticking a row passes its number and state to CheckOrder. Akceptuj raises
 * SubmitOrders only when at least one row is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ElbeRel.Model.SupplyDef;

namespace ElbeRel.View.Supply
{
    /// <summary>
    /// Collects the order numbers of a new supply; each is shown with its notice status and is
    /// ticked to be taken into the supply.
    /// </summary>
    public partial class DialogOrder : Form
    {
        public Action SearchOrder;
        public Action SubmitOrders;
        public Action<long, bool> CheckOrder;

        public DialogOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number typed in, or 0 when it is not a number.
        /// </summary>
        public long OrderNumber
        {
            get
            {
                long no;
                // On a failed parse TryParse leaves 0, so text such as "12a" or an empty box
                // yields 0, which the search button rejects.
                long.TryParse(tbOrderNo.Text, out no);
                return no;
            }
        }

        internal void AddOrderStatusToList(long orderNo, string supplier, bool haveNotice, TimeSpan span, TimePeriod period = TimePeriod.Undefined)
        {
            ListViewItem lvItem = new ListViewItem(orderNo.ToString());
            // Without this the item's own colours override its sub-items, and the time-window cell
            // would lose its orange, green or red background.
            lvItem.UseItemStyleForSubItems = false;
            lvItem.SubItems.Add(supplier);
            lvItem.SubItems.Add(haveNotice ? "Tak" : "Nie");
            // Sub-items follow the column order set on the list: supplier, notice, time window,
            // time. Each branch adds exactly one cell so the time column stays aligned.
            switch (period)
            {
                case TimePeriod.BeforeTime:
                    lvItem.SubItems.Add("Przedwcześnie", Color.White, Color.Orange, lvOrders.Font);
                    break;
                case TimePeriod.OnTime:
                    lvItem.SubItems.Add("Zgodne", Color.White, Color.Green, lvOrders.Font);
                    break;
                case TimePeriod.AfterTime:
                    lvItem.SubItems.Add("Opoźnienie", Color.White, Color.Red, lvOrders.Font);
                    break;
                default:
                    lvItem.SubItems.Add("-");
                    break;
            }
            lvItem.SubItems.Add(haveNotice ? GetHumanTimeSpan(span) : "-");
            lvOrders.Items.Add(lvItem);
        }

        /// <summary>
        /// Minutes under 180 either way, hours up to 72, else days.
        /// </summary>
        private string GetHumanTimeSpan(TimeSpan tspan)
        {
            // Example: 179.6 min stays in minutes and rounds to "180 min", 300 min falls to hours
            // as "5 h", and 80 h falls to days, where 3.33 rounds to "3 dni". Math.Round rounds
            // halves to even, so 2.5 h shows "2 h".
            if (tspan.TotalMinutes > -180 && tspan.TotalMinutes < 180)
            {
                return (Math.Round(tspan.TotalMinutes)).ToString() + " min";
            }

            if (tspan.TotalHours >= -72 && tspan.TotalHours <= 72)
            {
                return (Math.Round(tspan.TotalHours)).ToString() + " h";
            }

            return (Math.Round(tspan.TotalDays)).ToString() + " dni";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (OrderNumber <= 0)
            {
                MessageBox.Show("Wprowadź numer zlecenia!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (SearchOrder != null)
                SearchOrder();
            tbOrderNo.Clear();
            tbOrderNo.Focus();
        }

        private void lvOrders_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The item text is the order number written by AddOrderStatusToList, so it converts
            // back to the same long.
            if (CheckOrder != null)
                CheckOrder(Convert.ToInt64(e.Item.Text), e.Item.Checked);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (lvOrders.CheckedItems.Count == 0)
            {
                MessageBox.Show("Zaznacz zlecenia dostawy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (SubmitOrders != null)
                SubmitOrders();
        }
    }
}
