using System.Reflection;
using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            lbVersion.Text = "BRIVOTO Visitor " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
