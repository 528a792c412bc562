/*
 * Shipment form that exposes each field as a property reading or writing a control directly, so a
 * presenter moves data without touching the controls. The presenter wires behaviour by assigning
 * the Action fields, and the button handlers invoke them only when they are set. Label-backed
 * properties are write-only because the user cannot change them. The two Disable methods lock
 * parts of the form after loading, so they are called once the properties are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElbeRel.View.Shipping
{
    /// <summary>
    /// Shipment form for both registration at the gate and the info window. Save raises whichever
    /// of SubmitRegistration or UpdateShip the presenter attached.
    /// </summary>
    public partial class Shipping : Form, IView
    {
        /// <summary>
        /// Each Action stays null until the presenter assigns one, and a click whose Action is null
        /// does nothing.
        /// </summary>
        public Action SubmitRegistration;
        public Action UpdateShip;
        public Action CancelRegistration;
        public Action EditSeal;
        public Action ShowRouteSheet;

        public Shipping()
        {
            InitializeComponent();
        }

        #region Properties

        public long ShipNo
        {
            // NumericUpDown holds a decimal, so the getter casts it. The setter throws
            // ArgumentOutOfRangeException if the value is outside the control's Minimum and
            // Maximum.
            get { return (long)nudShipNo.Value; }
            set { nudShipNo.Value = value; }
        }

        public string Shipper
        {
            get { return tbShipper.Text; }
            set { tbShipper.Text = value; }
        }

        public string Driver
        {
            get { return tbDriver.Text; }
            set { tbDriver.Text = value; }
        }

        public string DriverPhone
        {
            get { return tbDriverPhone.Text; }
            set { tbDriverPhone.Text = value; }
        }

        public string Comments
        {
            get { return tbComments.Text; }
            set { tbComments.Text = value; }
        }

        public string GuestCard
        {
            get { return tbGuestCard.Text; }
            set { tbGuestCard.Text = value; }
        }

        public string LicPlate
        {
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        public string LicPlateTrailer
        {
            get { return tbLicPlateTrailer.Text; }
            set { tbLicPlateTrailer.Text = value; }
        }

        public int PackOwn
        {
            // Casting the decimal to int throws OverflowException if the control's Maximum allows
            // values beyond the int range.
            get { return (int)nudPackOwn.Value; }
            set { nudPackOwn.Value = value; }
        }

        public int PalletOwn
        {
            get { return (int)nudPalletOwn.Value; }
            set { nudPalletOwn.Value = value; }
        }

        public int PalletIn
        {
            get { return (int)nudPalletIn.Value; }
            set { nudPalletIn.Value = value; }
        }

        /// <summary>
        /// Seal numbers written at the exit gate, kept as one string.
        /// </summary>
        public string SealNo
        {
            get { return tbSealNo.Text; }
            set { tbSealNo.Text = value; }
        }

        public string MarketNo
        {
            // Write-only: the user's market numbers are read back through MarketNoList instead.
            set { tbMarketNo.Text = value; }
        }

        /// <summary>
        /// One seal number per line; empty lines are skipped and the keys are only line numbers.
        /// </summary>
        public Dictionary<int, string> SealNoList
        {
            get { return GetLines(tbSealNoList); }
            // Only the dictionary's values become lines; the keys are ignored. Reading back trims
            // each line and drops blank ones, so the round trip is not exact.
            set { tbSealNoList.Lines = value.Values.ToArray(); }
        }

        public Dictionary<int, string> MarketNoList
        {
            get { return GetLines(tbMarketNoList); }
            set { tbMarketNoList.Lines = value.Values.ToArray(); }
        }

        public string RegDate
        {
            set { lbRegDate.Text = value; }
        }

        public string DocumentFormHeader
        {
            set { Text = value; }
        }

        public string DocSymbol
        {
            set { lbDocSymbol.Text = value; }
        }

        public string OpeCreate
        {
            set { lbOpeCreate.Text = value; }
        }

        public string OpeMod
        {
            set { lbOpeMod.Text = value; }
        }

        public string ModDate
        {
            set { lbModDate.Text = value; }
        }

        public string TimeIN
        {
            set { lbTimeIn.Text = value; }
        }

        public string TimeOUT
        {
            set { lbTimeOut.Text = value; }
        }

        /// <summary>
        /// Only a shipment that has a route sheet can open it.
        /// </summary>
        public string RouteSheet
        {
            set
            {
                lbRouteSheet.Text = value;
                // Any assignment enables the button, even an empty string. Nothing in this form
                // disables it again.
                btnRouteSheet.Enabled = true;
            }
        }

        #endregion

        private Dictionary<int, string> GetLines(TextBox tb)
        {
            Dictionary<int, string> list = new Dictionary<int, string>();
            foreach (string line in tb.Lines)
            {
                if (line.Trim() != string.Empty)
                {
                    // The key is the count before adding, so keys run 0, 1, 2 with no gaps. For
                    // example, lines "A", "", " B " give {0:"A", 1:"B"}.
                    list.Add(list.Count, line.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// The fields copied from the notice stay as the notice gave them.
        /// </summary>
        public void DisableNoticeControls()
        {
            nudShipNo.Enabled = false;
            tbShipper.ReadOnly = true;
        }

        /// <summary>
        /// Locks every user-editable field except ShipNo and Shipper, which DisableNoticeControls
        /// covers, and disables Save. Cancel and the route-sheet button keep their state.
        /// </summary>
        public void DisableEditControls()
        {
            tbDriver.ReadOnly = true;
            tbDriverPhone.ReadOnly = true;
            tbLicPlate.ReadOnly = true;
            tbLicPlateTrailer.ReadOnly = true;
            tbGuestCard.ReadOnly = true;
            tbComments.ReadOnly = true;
            tbSealNo.ReadOnly = true;
            tbSealNoList.ReadOnly = true;
            tbMarketNoList.ReadOnly = true;
            nudPalletIn.Enabled = false;
            nudPalletOwn.Enabled = false;
            nudPackOwn.Enabled = false;
            btnSave.Enabled = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The two checks are independent: if the presenter attached both Actions, one click
            // runs registration first and then the update.
            if (SubmitRegistration != null)
            {
                SubmitRegistration();
            }
            if (UpdateShip != null)
            {
                UpdateShip();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelRegistration != null)
            {
                CancelRegistration();
            }
        }

        private void btnRouteSheet_Click(object sender, EventArgs e)
        {
            if (ShowRouteSheet != null)
            {
                ShowRouteSheet();
            }
        }

        #region IView Members
        /// <summary>
        /// The explicit implementation forwards IView.Load subscriptions to the Form's own Load
        /// event, so presenter handlers run when the form loads.
        /// </summary>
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
