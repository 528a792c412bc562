/*
 * A modal dialog for entering a vehicle's plate number, showing the camera snapshot and a cropped
 * plate image. It does no lookups itself: a click on Odczytaj calls ReadPlate and leaving the
 * plate box calls CheckLicPlate, both set by the owner, while ImgPath and PlateImage load pictures
 * from files. ShowVIPInfo starts timer1, which blinks an alert icon from imageList1 over the
 * snapshot for a set number of ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Properties;

namespace ElbeRel.View
{
    public partial class VehicleRegister : Form, IView
    {
		#region Private members

        /// <summary>
        /// Czy pokazywać ramkę
        /// </summary>
        private bool _msgVisible;

        /// <summary>
        /// licznik powtorzen
        /// </summary>
        private int _msgAnimCount = 15;

        /// <summary>
        /// index obrazka ostrzzeenia z listy
        /// </summary>
        private int _imgIndex;

		#endregion

		#region Public members

        /// <summary>
        /// Called when focus leaves the plate box; left null, nothing happens.
        /// </summary>
        public Action CheckLicPlate;

        #endregion

        #region Public Properties

        /// <summary>
        ///     Numer rejestracyjny
        /// </summary>
        public string LicPlate
        {
            // The box uppercases typed input and accepts at most 8 characters.
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        /// <summary>
        /// Ścieżka do wczytania obrazka z kamery z KPP
        /// </summary>
        public string ImgPath
        {
            set
            {
                // The new image is set before the old one is disposed, so the box never holds a
                // disposed image; a file that fails to load leaves the box empty.
                Image shown = pbSvrSnapshot.BackgroundImage;
                try
                {
                    pbSvrSnapshot.BackgroundImage = Image.FromFile(value);
                }
                catch (Exception)
                {
                    pbSvrSnapshot.BackgroundImage = null;
                }
                // The image shown before is released, and with it its file.
                if (shown != null)
                    shown.Dispose();
            }
        }

        /// <summary>
        /// obrazek z kamery do rozpoznania
        /// </summary>
        public string PlateImage
        {
            set
            {
                Image shown = pbPlateSnapshot.Image;
                try
                {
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

        #endregion


        /// <summary>
        /// Called from the Odczytaj button; left null, the click does nothing.
        /// </summary>
        internal System.Action ReadPlate;

        #region Constructor

        public VehicleRegister()
        {
            InitializeComponent();
            // The settings value replaces the 250 ms tick set in the designer.
            timer1.Interval = Properties.Settings.Default.VIPAnimInterval;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Closing with OK comes from the button's DialogResult setting, not from this handler.
        /// </summary>
        private void btnSearchShip_Click(object sender, EventArgs e)
        {
            
        }
        
        private void btnReadPlate_Click(object sender, EventArgs e)
        {
            if (ReadPlate != null)
            {
                ReadPlate();
            }

        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp with KeyPreview on, so Escape is caught wherever focus
        /// is; setting DialogResult closes the modal dialog with Cancel.
        /// </summary>
        private void VehicleRegister_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        #endregion

        /// <summary>
        /// alertType is cast to VIPAlertType.AlertType. The indexes follow imageList1's order: 0 VIP, 1
        /// warning, 2 hold. Any other value keeps the previous _imgIndex. Calling this again resets
        /// the count, so the animation restarts.
        /// </summary>
        internal void ShowVIPInfo(short alertType)
        {
            switch ((VIPAlertType.AlertType)alertType)
            {
                case VIPAlertType.AlertType.VIP:
                    _imgIndex = 0;
                    break;
                case VIPAlertType.AlertType.Ostrzegaj:
                    _imgIndex = 1;
                    break;
                case VIPAlertType.AlertType.Wstrzymaj:
                    _imgIndex = 2;
                    break;
            }
            _msgAnimCount = Properties.Settings.Default.VIPAnimCount;
            timer1.Enabled = true;
        }

        private void AnimateVIPInfo(int imgIndex)
        {
            pbSvrSnapshot.Image = imageList1.Images[0];
        }

        /// <summary>
        /// Each tick flips _msgVisible and shows or clears the icon in Image, drawn over the
        /// snapshot kept in BackgroundImage. With a count of 15 and _msgVisible false, the ticks go
        /// show, hide, show, giving 8 shown and 7 blank ticks; the next tick stops the timer and
        /// clears the icon.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_msgAnimCount > 0)
            {
                _msgVisible = _msgVisible ? false : true;
                if (_msgVisible)
                    pbSvrSnapshot.Image = imageList1.Images[_imgIndex];
                else
                {
                    pbSvrSnapshot.Image = null;
                }
                _msgAnimCount--;
            }
            else
            {
                timer1.Enabled = false;
                pbSvrSnapshot.Image = null;
            }
        }

        #region IView Members

        /// <summary>
        /// Forwards IView's Load to the form's own Load event.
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

        private void tbLicPlate_Leave(object sender, EventArgs e)
        {
            if (CheckLicPlate != null)
            {
                CheckLicPlate();
            }
        }
    }
}
