/*
 * Setter-only properties copy supply data straight into the dialog's controls, while RampNo and
 * LicPlate can also be read back after editing. The two public Action fields are raised from
 * control events and do nothing while unassigned. Image paths are loaded into the picture boxes on
 * assignment, SetAction picks the title from the direction, and ShowVIPInfo reveals the hidden red
 * label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Presenter.Supply;

namespace ElbeRel.View.Supply
{
    /// <summary>
    /// Gate dialog of a supply: shows the supply found by guest card with the plate read at the
    /// gate; Akceptuj raises SupplyINAction.
    /// </summary>
    public partial class SupplyINOUT : Form, IView
    {
        /// <summary>
        /// Raised by btnAccept_Click; because btnAccept is the form's AcceptButton, pressing Enter
        /// raises it too.
        /// </summary>
        public Action SupplyINAction;
        /// <summary>
        /// Raised when the plate box loses focus, so a hand-edited plate can be checked before
        /// acceptance.
        /// </summary>
        public Action CheckLicPlate;

        public SupplyINOUT()
        {
            InitializeComponent();
        }

        #region Properties
        public int GateNo { set { lbGateNo.Text = value.ToString(); } }
        public string SupplySymbol { set { tbSymbol.Text = value; } }
        public string RegDate { set { tbRegDate.Text = value; } }
        public string GuestCard { set { tbGuestCard.Text = value; } }
        public string Driver { set { tbDriver.Text = value; } }

        public int RampNo
        {
            // The decimal value is cast to int; the range is 0 to 999, and assigning a value
            // outside it throws ArgumentOutOfRangeException.
            get { return (int)nudRampNo.Value; }
            set { nudRampNo.Value = value; }
        }

        public string LicPlate
        {
            // CharacterCasing.Upper and MaxLength 8 mean typed text comes back upper-case and at
            // most 8 characters long.
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        /// <summary>
        /// A missing or unreadable file clears the picture.
        /// </summary>
        public string ImgPath
        {
            set
            {
                try { pbSvrSnapshot.Image = Image.FromFile(value); }
                catch { pbSvrSnapshot.Image = null; }
            }
        }

        public string PlateImage
        {
            set
            {
                try { pbPlateSnapshot.Image = Image.FromFile(value); }
                catch { pbPlateSnapshot.Image = null; }
            }
        }
        #endregion

        internal void SetAction(SupplyAction.ActionType action)
        {
            // Any value other than In gets the exit title.
            Text = action == SupplyAction.ActionType.In ? "Dostawa - wjazd" : "Dostawa - wyjazd";
        }

        internal void ShowVIPInfo(short alertType)
        {
            // A value matching no member gives a null name, so the label shows only the prefix.
            lbVIPInfo.Text = "Pojazd z listy VIP: " + Enum.GetName(typeof(VIPAlertType.AlertType), alertType);
            lbVIPInfo.Visible = true;
        }

        private void tbLicPlate_Leave(object sender, EventArgs e)
        {
            if (CheckLicPlate != null)
                CheckLicPlate();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (SupplyINAction != null)
                SupplyINAction();
        }

        #region IView Members
        /// <summary>
        /// Explicit implementation that forwards IView.Load subscriptions to the form's own Load
        /// event.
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
