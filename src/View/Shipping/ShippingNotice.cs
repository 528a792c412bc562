/*
 * A modal dialog that lists shipping notices and lets the user pick one. BindShippingNotice adds a
 * row per notice: driver, plate and shipper, a coloured status telling where the current time lies
 * against the notice's arrival window, and that distance as short text. Confirming with the
 * button, the Enter key or a double click closes the form with OK only when exactly one row is
 * selected, and the caller then reads ShipNo.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using static ElbeRel.Model.SupplyDef;

#endregion

namespace ElbeRel.View.Shipping
{
    public partial class ShippingNotice : Form
    {
        public ShippingNotice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses the selected row's text, which holds the notice's ShipNo. Returns 0 unless
        /// exactly one row is selected.
        /// </summary>
        public long ShipNo
        {
            get
            {
                if (lvOrderStatus.SelectedItems.Count == 1)
                {
                    return Convert.ToInt64(lvOrderStatus.SelectedItems[0].Text);
                }
                return 0;
            }
        }

        internal void BindShippingNotice(IQueryable<UPRS_ShippingNotice> notice)
        {
            TimePeriod timeType;
            TimeSpan ts;

            // One timestamp serves every row, so all rows are measured against the same moment.
            DateTime currentTime = DateTime.Now;

            ListViewItem lvItem;
            foreach (var item in notice)
            {
                lvItem = new ListViewItem();
                // Without this the status cell's own colours would be overridden by the row style.
                lvItem.UseItemStyleForSubItems = false;
                lvItem.Name = item.ShipNo.ToString();
                lvItem.Text = item.ShipNo.ToString();

                lvItem.SubItems.Add(item.Driver);
                lvItem.SubItems.Add(item.LicPlate);
                lvItem.SubItems.Add(item.Shipper);


                // The sign of ts differs by case. Before the window it is negative: 30 minutes
                // early gives -30 min. Inside the window it is the time left to ArrivalTimeTo.
                // After the window it is the positive delay. Undefined is reached only when none
                // of the comparisons holds.
                if (currentTime < item.ArrivalTimeFrom)
                {
                    timeType = TimePeriod.BeforeTime;
                    ts = currentTime - item.ArrivalTimeFrom;
                }
                else if (item.ArrivalTimeFrom <= currentTime && currentTime <= item.ArrivalTimeTo)
                {
                    timeType = TimePeriod.OnTime;
                    ts = item.ArrivalTimeTo - currentTime;
                }
                else if (currentTime > item.ArrivalTimeTo)
                {
                    timeType = TimePeriod.AfterTime;
                    ts = currentTime - item.ArrivalTimeTo;
                }
                else
                {
                    timeType = TimePeriod.Undefined;
                    ts = TimeSpan.Zero;
                }

                switch (timeType)
                {
                    case TimePeriod.BeforeTime:
                        lvItem.SubItems.Add("Przedwcześnie", Color.White, Color.Orange, lvOrderStatus.Font);
                        break;
                    case TimePeriod.OnTime:
                        lvItem.SubItems.Add("Zgodne", Color.White, Color.Green, lvOrderStatus.Font);
                        break;
                    case TimePeriod.AfterTime:
                        lvItem.SubItems.Add("Opoźnienie", Color.White, Color.Red, lvOrderStatus.Font);
                        break;
                    case TimePeriod.Undefined:
                        lvItem.SubItems.Add("-", Color.White, Color.Transparent, lvOrderStatus.Font);
                        break;
                }
                lvItem.SubItems.Add(GetHumanTimeSpan(ts));
                lvOrderStatus.Items.Add(lvItem);
                lvItem = null;
            }
        }

        /// <summary>
        /// Unit follows magnitude, with the sign kept. Under 180 minutes either way gives minutes,
        /// up to 72 hours gives hours, and beyond that gives days. Examples: -30 min gives "-30
        /// min", 5 h gives "5 h", and 100 h gives 4.17 days, shown as "4 dni".
        /// </summary>
        private string GetHumanTimeSpan(TimeSpan tspan)
        {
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

        private void btnRegisterShip_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; setting DialogResult closes the modal form and
            // returns OK to the caller.
            if (lvOrderStatus.SelectedItems.Count != 1)
            {
                MessageBox.Show("Zaznacz jedną pozycję", "Wybierz awizo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult = DialogResult.OK;
            
        }

    }
}
