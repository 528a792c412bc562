using System;
using System.Windows.Forms;

namespace ElbeRel.View.ReturnTransport
{
    /// <summary>
    /// Return transport form, used both for a new entry and for the info of a saved one: Zapisz
    /// raises whichever of SubmitRegistration and UpdateReturnTransport the presenter set.
    /// </summary>
    public partial class ReturnTransport : Form, IView
    {
        public Action SubmitRegistration;
        public Action CancelRegistration;
        public Action UpdateReturnTransport;

        public ReturnTransport()
        {
            InitializeComponent();
        }

        #region Properties

        public string DocumentFormHeader
        {
            set { Text = value; }
        }

        public string DocSymbol
        {
            set { lbDocSymbol.Text = value; }
        }

        public string RegDate
        {
            set { lbRegDate.Text = value; }
        }

        public string TimeIN
        {
            set { lbTimeIn.Text = value; }
        }

        public string TimeOUT
        {
            set { lbTimeOut.Text = value; }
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

        public string Comments
        {
            get { return tbComments.Text; }
            set { tbComments.Text = value; }
        }

        public int? PackOwn
        {
            // The getters never return null. A null set shows 0 and reads back as 0. The decimal
            // is truncated by the cast. A set outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException.
            get { return (int)nudPackOwn.Value; }
            set { nudPackOwn.Value = value.HasValue ? value.Value : 0; }
        }

        public int? PackReturn
        {
            get { return (int)nudPalletIn.Value; }
            set { nudPalletIn.Value = value.HasValue ? value.Value : 0; }
        }

        public short? PalletOwn
        {
            get { return (short)nudPalletOwn.Value; }
            set { nudPalletOwn.Value = value.HasValue ? value.Value : 0; }
        }

        public int? RampNo
        {
            get { return (int)nudRampNo.Value; }
            set { nudRampNo.Value = value.HasValue ? value.Value : 0; }
        }

        #endregion

        /// <summary>
        /// A closed transport is shown read-only.
        /// </summary>
        public void DisableEditControls()
        {
            tbDriver.ReadOnly = true;
            tbPhone.ReadOnly = true;
            tbLicPlate.ReadOnly = true;
            tbLicPlateTrailer.ReadOnly = true;
            tbComments.ReadOnly = true;
            nudPackOwn.Enabled = false;
            nudPalletIn.Enabled = false;
            nudPalletOwn.Enabled = false;
            nudRampNo.Enabled = false;
            // Only the inputs and Zapisz are locked. Closing still raises CancelRegistration
            // unless the result is OK.
            btnSave.Enabled = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If both actions are set, SubmitRegistration wins. With neither set, Zapisz does
            // nothing.
            if (SubmitRegistration != null)
                SubmitRegistration();
            else if (UpdateReturnTransport != null)
                UpdateReturnTransport();
        }

        /// <summary>
        /// Closing without saving (Anuluj, Esc or the close box) gives the registration up. A form
        /// the presenter has already closed with OK after saving is past that.
        /// </summary>
        private void ReturnTransport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK cancels the registration, including None from the close
            // box. So after saving, the presenter must set DialogResult to OK before closing.
            if (DialogResult != DialogResult.OK && CancelRegistration != null)
                CancelRegistration();
        }

        #region IView Members
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>
        /// This form keeps no layout settings. The method exists only for IView.
        /// </summary>
        public void SaveGUIProperties()
        {
        }
        #endregion
    }
}
