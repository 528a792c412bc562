using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from the start-up worker thread, so the label is written through Invoke. A failed
        /// step is shown in red.
        /// </summary>
        public void AppendMessage(string message, bool ok)
        {
            this.Invoke(new Action(delegate
            {
                lbMessage.ForeColor = ok ? SystemColors.ControlText : Color.DarkRed;
                lbMessage.Text = message;
            }));
        }
    }
}
