/*
 * Shows one document's details in bold labels that are filled through write-only properties.
 * Potwierdź or Enter closes it with OK, and Anuluj or Escape closes it with Cancel, so the choice
 * comes back as the dialog result.
 */
using System.Windows.Forms;

namespace ElbeRel.View.Supply
{
    /// <summary>
    /// Shows a document for confirmation; Potwierdź closes it with OK.
    /// </summary>
    public partial class DocInfo : Form
    {
        public DocInfo()
        {
            InitializeComponent();
        }

        public string DocType { set { lbDocType.Text = value; } }
        public string DocRegDate { set { lbDocRegDate.Text = value; } }
        public string DocSymbol { set { lbDocSymbol.Text = value; } }
        public string DocDriver { set { lbDocDriver.Text = value; } }
        public string DocTimeIn { set { lbDocTimeIn.Text = value; } }
        public string DocLicPlate { set { lbDocLicPlate.Text = value; } }
    }
}
