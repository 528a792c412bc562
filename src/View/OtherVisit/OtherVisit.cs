using System;
using System.Windows.Forms;

namespace ElbeRel.View.OtherVisit
{
    /// <summary>
    /// Visit form, used both for a new entry and for the info of a saved visit: Zapisz raises
    /// whichever of SubmitRegistration and UpdateOtherVisit the presenter set.
    /// </summary>
    public partial class OtherVisit : Form, IView
    {
        public Action SubmitRegistration;
        public Action SubmitVIPRegistration;
        public Action CancelRegistration;
        public Action UpdateOtherVisit;

        public OtherVisit()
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

        /// <summary>
        /// The visitor's company; hides Control.CompanyName, which is the program's maker.
        /// </summary>
        public new string CompanyName
        {
            get { return tbCompName.Text; }
            set { tbCompName.Text = value; }
        }

        public string Purpose
        {
            get { return tbPurpose.Text; }
            set { tbPurpose.Text = value; }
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

        public string CarModel
        {
            get { return tbCarModel.Text; }
            set { tbCarModel.Text = value; }
        }

        public string Comments
        {
            get { return tbComments.Text; }
            set { tbComments.Text = value; }
        }

        public short PackOwn
        {
            get { return (short)nudPackOwn.Value; }
            set { nudPackOwn.Value = value; }
        }

        #endregion

        /// <summary>
        /// A closed visit is shown read-only.
        /// </summary>
        public void DisableEditControls()
        {
            tbDriver.ReadOnly = true;
            tbCompName.ReadOnly = true;
            tbPurpose.ReadOnly = true;
            tbLicPlate.ReadOnly = true;
            tbLicPlateTrailer.ReadOnly = true;
            tbCarModel.ReadOnly = true;
            tbComments.ReadOnly = true;
            nudPackOwn.Enabled = false;
            btnSave.Enabled = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SubmitRegistration != null)
                SubmitRegistration();
            else if (UpdateOtherVisit != null)
                UpdateOtherVisit();
        }

        /// <summary>
        /// Closing without saving (Anuluj, Esc or the close box) gives the registration up. A form
        /// the presenter has already closed with OK after saving is past that.
        /// </summary>
        private void OtherVisit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && CancelRegistration != null)
                CancelRegistration();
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
