/*
 * The form only displays data: the presenter binds the history list and sets the four counter
 * labels. The Szukaj button passes the text box's current contents to GetDataForLicPlate if it is
 * assigned.
 */
using System;
using System.Windows.Forms;

namespace ElbeRel.View.VehicleStatus
{
    /// <summary>
    /// The history of one plate; another plate typed into the box is looked up with Szukaj.
    /// </summary>
    public partial class QuickCarStatus : Form, IView
    {
        public Action<string> GetDataForLicPlate;

        public QuickCarStatus()
        {
            InitializeComponent();
            // Turned off so that the grid shows only the four designer columns, each filled by its
            // DataPropertyName.
            dgvHistory.AutoGenerateColumns = false;
        }

        public void BindVehicleHistory(object history)
        {
            dgvHistory.DataSource = history;
        }

        /// <summary>
        /// Each counter setter rebuilds the whole label, so value is just the number: 3 gives
        /// "Dostawy: 3".
        /// </summary>
        public string TotalSupply
        {
            set { lbSupply.Text = "Dostawy: " + value; }
        }

        public string TotalShipping
        {
            set { lbShipping.Text = "Spedycja: " + value; }
        }

        public string TotalRetTransport
        {
            set { lbRetTransport.Text = "Opk. zwrotne: " + value; }
        }

        public string TotalOtherVisit
        {
            set { lbOtherVisit.Text = "Inne wizyty: " + value; }
        }

        public string LicPlate
        {
            set { tbLicPlate.Text = value; }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (GetDataForLicPlate != null)
            {
                GetDataForLicPlate(tbLicPlate.Text);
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
