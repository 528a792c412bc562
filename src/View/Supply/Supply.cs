/*
 * Edits or displays one supply. The driver, vehicle, pallet and ramp fields are read and written
 * through properties, and PopulateOrders fills the orders grid. The callbacks that are set decide
 * the mode: Save raises SubmitRegistration if set, else UpdateSupply, and Cancel raises
 * CancelRegistration, else closes the form. On load, the print and route-sheet buttons are hidden
 * when their callbacks are unset. DisableEditControls turns the form into a read-only view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.Supply
{
    /// <summary>
    /// The supply form, for a new supply (Save raises SubmitRegistration) and for the info and
    /// edit of a stored one (Save raises UpdateSupply).
    /// </summary>
    public partial class Supply : Form, IView
    {
        #region Actions
        /// <summary>
        /// Set these before the form is shown: Supply_Load checks PrintGuestCard and ShowRouteSheet
        /// once, and PopulateOrders checks UpdateSupplier at the time it runs.
        /// </summary>
        public Action SubmitRegistration;
        public Action<long, string> UpdateSupplier;
        public Action CancelRegistration;
        public Action UpdateSupply;
        public Action<int> PrintGuestCard;
        public Action ShowRouteSheet;
        #endregion

        /// <summary>
        /// The supply the shown orders belong to; the circulation card is printed for it.
        /// </summary>
        private int _supplyID;

        public Supply()
        {
            InitializeComponent();
        }

        #region Properties
        public string DocumentFormHeader { set { Text = value; } }
        public string DocSymbol { set { tbDocSymbol.Text = value; } }
        public string RegDate { set { tbRegDate.Text = value; } }
        public string OpeCreate { set { tbOpeCreate.Text = value; } }
        public string OpeMod { set { tbOpeMod.Text = value; } }
        public string ModDate { set { tbModDate.Text = value; } }
        public string TimeIN { set { tbTimeIn.Text = value; } }
        public string TimeOUT { set { tbTimeOut.Text = value; } }
        public string RouteSheet { set { tbRouteSheet.Text = value; } }

        public string Driver
        {
            get { return tbDriver.Text; }
            set { tbDriver.Text = value; }
        }
        public string Phone
        {
            get { return tbPhone.Text; }
            set { tbPhone.Text = value; }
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
        /// <summary>
        /// Like PalletIn and PalletOwn, the setter throws ArgumentOutOfRangeException for a value
        /// outside the box range of 0 to 9999.
        /// </summary>
        public int PackOwn
        {
            get { return (int)nudPackOwn.Value; }
            set { nudPackOwn.Value = value; }
        }
        public int PalletIn
        {
            get { return (int)nudPalletIn.Value; }
            set { nudPalletIn.Value = value; }
        }
        public int PalletOwn
        {
            get { return (int)nudPalletOwn.Value; }
            set { nudPalletOwn.Value = value; }
        }
        public bool CarType
        {
            get { return cbLowCar.Checked; }
            set { cbLowCar.Checked = value; }
        }
        public string Comments
        {
            get { return tbComments.Text; }
            set { tbComments.Text = value; }
        }
        /// <summary>
        /// 0 in the box means no ramp.
        /// </summary>
        public int? RampNo
        {
            // Example: a box at 5 gives 5 and a box at 0 gives null, while setting null writes 0.
            // Values above the box maximum of 999 throw when set.
            get { return nudRampNo.Value > 0 ? (int?)nudRampNo.Value : null; }
            set { nudRampNo.Value = value.HasValue ? value.Value : 0; }
        }
        #endregion

        internal void PopulateOrders(IEnumerable<UPRS_SupplyNElement> orders)
        {
            dgvOrders.Rows.Clear();
            // The supplier can be edited only where the presenter takes the change.
            dgvOrders.Columns["SupSName"].ReadOnly = UpdateSupplier == null;
            foreach (UPRS_SupplyNElement order in orders)
            {
                // Each row overwrites the field, so it ends up holding the SupplyID of the last
                // order. With no orders it keeps its previous value, which is 0 on a new form.
                _supplyID = order.SupplyID;
                // Only a true HaveNotice ticks the notice box.
                dgvOrders.Rows.Add(order.SupOrderNo, order.SupSName, order.HaveNotice == true);
            }
        }

        internal void DisableEditControls()
        {
            foreach (TextBox tb in new TextBox[] { tbDriver, tbPhone, tbGuestCard, tbLicPlate, tbLicPlateTrailer, tbComments })
                tb.ReadOnly = true;
            foreach (Control c in new Control[] { nudPackOwn, nudPalletIn, nudPalletOwn, nudRampNo, cbLowCar, btnSave })
                c.Enabled = false;
            // Also stops grid edits, so dgvOrders_CellEndEdit no longer raises UpdateSupplier.
            dgvOrders.ReadOnly = true;
        }

        private void Supply_Load(object sender, EventArgs e)
        {
            btnPrint.Visible = PrintGuestCard != null;
            btnRouteSheet.Visible = ShowRouteSheet != null;
        }

        private void dgvOrders_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 0 and 2 are read-only, so the edited cell is the supplier name. The row's
            // order number and the new name are passed on.
            if (UpdateSupplier != null)
            {
                DataGridViewRow row = dgvOrders.Rows[e.RowIndex];
                UpdateSupplier(Convert.ToInt64(row.Cells["SupOrderNo"].Value), Convert.ToString(row.Cells["SupSName"].Value));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new-supply form takes precedence: UpdateSupply runs only when SubmitRegistration
            // is unset.
            if (SubmitRegistration != null)
                SubmitRegistration();
            else if (UpdateSupply != null)
                UpdateSupply();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelRegistration != null)
                CancelRegistration();
            else
                Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (PrintGuestCard != null)
                PrintGuestCard(_supplyID);
        }

        private void btnRouteSheet_Click(object sender, EventArgs e)
        {
            if (ShowRouteSheet != null)
                ShowRouteSheet();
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
