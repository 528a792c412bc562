/*
 * A passive form: the presenter assigns the Action fields and pushes data in through the setters
 * and internal methods. Each button handler only calls its Action when one is assigned. The three
 * searches clear the VIP label before calling out, so an alert from the previous vehicle is not
 * left on screen for the next. The guest card number reaches the presenter through GuestCard,
 * which is filled before SearchByGuestCard runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.View.Supply;

namespace ElbeRel.View
{
    /// <summary>
    /// Exit dialog: finds the document of a leaving vehicle by plate, camera read or guest card,
    /// shows it and confirms the exit. Seal and market numbers are offered for shipments only.
    /// </summary>
    public partial class VehicleExit : Form, IView
    {
        #region Actions

        /// <summary>
        /// Hooks set by the presenter. Each is null until assigned, and until then its button does
        /// nothing.
        /// </summary>
        public Action SearchByLicPlate;
        public Action SearchByGuestCard;
        public Action ReadPlate;
        public Action SubmitOperation;
        public Action GetSealNo;
        public Action GetMarketNo;

        #endregion

        public VehicleExit()
        {
            InitializeComponent();
        }

        #region Properties

        public string LicPlate
        {
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        /// <summary>
        /// Set only when the guest card dialog ends with OK. Plate searches do not clear it.
        /// </summary>
        public string GuestCard { get; private set; }

        public string ImgPath
        {
            set
            {
                // Taken before the assignment, because afterwards the PictureBox no longer refers
                // to the old image.
                Image shown = pbSvrSnapshot.Image;
                try
                {
                    // A missing or unreadable path throws. The box is then left empty rather than
                    // keeping the previous vehicle's picture.
                    pbSvrSnapshot.Image = Image.FromFile(value);
                }
                catch (Exception)
                {
                    pbSvrSnapshot.Image = null;
                }
                // The image shown before is released, and with it its file.
                if (shown != null)
                    shown.Dispose();
            }
        }

        public string PlateImage
        {
            set
            {
                Image shown = pbPlateSnapshot.Image;
                try
                {
                    // Same handling as ImgPath: a failed load empties the box, and the old image
                    // is disposed either way.
                    pbPlateSnapshot.Image = Image.FromFile(value);
                }
                catch (Exception)
                {
                    pbPlateSnapshot.Image = null;
                }
                // The image shown before is released, and with it its file.
                if (shown != null)
                    shown.Dispose();
            }
        }

        /// <summary>
        /// Write-only: the document fields are shown but never read back from the form.
        /// </summary>
        public string DocType { set { lbDocType.Text = value; } }
        public string DocSymbol { set { lbDocSymbol.Text = value; } }
        public string DocDriver { set { lbDocDriver.Text = value; } }
        public string DocLicPlate { set { lbDocLicPlate.Text = value; } }
        public string DocRegDate { set { lbDocRegDate.Text = value; } }
        public string DocTimeIn { set { lbDocTimeIn.Text = value; } }

        #endregion

        internal void SetMessage(string message)
        {
            lbMessage.Text = message;
        }

        internal void DisableGuestCard()
        {
            btnGuestCard.Enabled = false;
        }

        /// <summary>
        /// Nothing in this form hides these two buttons again, so once shown they stay visible for
        /// the rest of the form's life.
        /// </summary>
        internal void EnableShipOptions()
        {
            btnSealNo.Visible = true;
            btnMarketNo.Visible = true;
        }

        /// <summary>
        /// alertType is a VIPAlertType.AlertType value; any other value shows nothing.
        /// </summary>
        internal void ShowVIPInfo(short alertType)
        {
            // The short is cast to the enum. A value that matches none of the three cases falls to
            // default and clears the label.
            switch ((VIPAlertType.AlertType)alertType)
            {
                case VIPAlertType.AlertType.VIP:
                    lbVIPInfo.Text = "Pojazd VIP";
                    lbVIPInfo.ForeColor = Color.Green;
                    break;
                case VIPAlertType.AlertType.Ostrzegaj:
                    lbVIPInfo.Text = "Ostrzeżenie - pojazd na liście obserwowanych";
                    lbVIPInfo.ForeColor = Color.DarkOrange;
                    break;
                case VIPAlertType.AlertType.Wstrzymaj:
                    lbVIPInfo.Text = "Wstrzymaj pojazd!";
                    lbVIPInfo.ForeColor = Color.Red;
                    break;
                default:
                    lbVIPInfo.Text = string.Empty;
                    break;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            lbVIPInfo.Text = string.Empty;
            if (SearchByLicPlate != null)
                SearchByLicPlate();
        }

        private void btnReadPlate_Click(object sender, EventArgs e)
        {
            lbVIPInfo.Text = string.Empty;
            if (ReadPlate != null)
                ReadPlate();
        }

        private void btnGuestCard_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends. Cancel returns before the VIP label is
            // cleared, so the form is left as it was.
            using (DialogGuestCard dialog = new DialogGuestCard())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                GuestCard = dialog.GuestCard;
            }
            lbVIPInfo.Text = string.Empty;
            if (SearchByGuestCard != null)
                SearchByGuestCard();
        }

        private void btnSealNo_Click(object sender, EventArgs e)
        {
            if (GetSealNo != null)
                GetSealNo();
        }

        private void btnMarketNo_Click(object sender, EventArgs e)
        {
            if (GetMarketNo != null)
                GetMarketNo();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (SubmitOperation != null)
                SubmitOperation();
        }

        #region IView Members

        /// <summary>
        /// IView's Load is implemented explicitly and forwards to the Form's own Load event, so
        /// presenter handlers run when the form is first loaded.
        /// </summary>
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>
        /// Empty: this form stores no layout settings.
        /// </summary>
        public void SaveGUIProperties()
        {
        }

        #endregion
    }
}
