using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    /// <summary>
    /// One gate between the two gate panels: its name and whether vehicles enter or leave through
    /// it.
    /// </summary>
    public partial class Gate : UserControl
    {
        public Gate()
        {
            InitializeComponent();
        }

        public string GateName
        {
            get { return lbGateName.Text; }
            set { lbGateName.Text = value; }
        }

        /// <summary>
        /// true: vehicles enter through this gate; false: they leave through it.
        /// </summary>
        public void ChangeDirection(bool normal)
        {
            lbDirection.Text = normal ? "WJAZD" : "WYJAZD";
        }
    }
}
