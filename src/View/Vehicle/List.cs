/*
 * Shows the vehicles on site in a read-only grid, with five counters on the toolbar. A presenter
 * binds the query and sets each count as a string. Refresh only invokes GetData, so reloading is
 * left to the presenter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.Vehicle
{
    /// <summary>
    /// The vehicles on site with their counts per document type.
    /// </summary>
    public partial class List : UserControl, IView
    {
        public Action GetData;
        public Action ChangeSort;

        public List()
        {
            InitializeComponent();
            // Only the designer columns are shown, matched to the data by DataPropertyName.
            // Without this line, each public property of the entity would add its own column.
            dgvVehicles.AutoGenerateColumns = false;
        }

        internal void BindVehiclesList(IQueryable<UPRS_VehiclesOnSite> vehicles)
        {
            dgvVehicles.DataSource = vehicles;
        }

        public string CountSupply
        {
            // Each setter keeps the designer's label prefix. For example, a value of "3" shows
            // "Dostawy: 3".
            set { tslbSupply.Text = "Dostawy: " + value; }
        }

        public string CountShipping
        {
            set { tslbShipping.Text = "Spedycja: " + value; }
        }

        public string CountRetTransport
        {
            set { tslbRetTransport.Text = "Opk. zwrotne: " + value; }
        }

        public string CountOtherVisit
        {
            set { tslbOtherVisit.Text = "Inne wizyty: " + value; }
        }

        public string CountTotal
        {
            set { tslbTotal.Text = "Razem: " + value; }
        }

        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            // With no handler attached, Refresh does nothing.
            if (GetData != null)
            {
                GetData();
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
