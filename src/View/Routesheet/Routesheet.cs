using System;
using System.Windows.Forms;

namespace ElbeRel.View.Routesheet
{
    /// <summary>
    /// Route sheet of a document: shows the document it belongs to and edits the forklift
    /// qualification. Saving and printing are left to the presenter.
    /// </summary>
    public partial class Routesheet : Form, IView
    {
        #region Actions

        public Action SaveChanges;
        public Action CancelChanges;
        public Action PrintRouteSheet;

        #endregion

        public Routesheet()
        {
            InitializeComponent();
        }

        #region Properties

        public string ViewHeaderText { set { this.Text = value; } }
        public string RouteSheetNumber { set { lbRouteSheetNumber.Text = value; } }
        public string DocRegDate { set { lbDocRegDate.Text = value; } }
        public string DocType { set { lbDocType.Text = value; } }
        public string DocSymbol { set { lbDocSymbol.Text = value; } }
        public string Driver { set { lbDriver.Text = value; } }
        public string GuestCard { set { lbGuestCard.Text = value; } }
        public int PackOwn { set { lbPackOwn.Text = value.ToString(); } }
        public int PaletteIn { set { lbPaletteIn.Text = value.ToString(); } }
        public int PaletteOwn { set { lbPaletteOwn.Text = value.ToString(); } }
        public string OpeCreate { set { lbOpeCreate.Text = value; } }
        public string OpeMod { set { lbOpeMod.Text = value; } }
        public string DocModDate { set { lbDocModDate.Text = value; } }

        #endregion

        internal void SetForkLiftQual(short value)
        {
            nudForkLiftQual.Value = value;
        }

        internal short GetForkLiftQual()
        {
            return Convert.ToInt16(nudForkLiftQual.Value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveChanges != null)
                SaveChanges();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (PrintRouteSheet != null)
                PrintRouteSheet();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelChanges != null)
                CancelChanges();
            this.Close();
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
