using System;
using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    public partial class ProgramSettings : Form, IView
    {
        public Action<int, string, int> SetGateToCam;
        public Action<bool> RunAtStartup;
        public Action SaveSettings;

        /// <summary>
        /// The camera boxes start from the saved settings; "run at startup" is bound to its setting
        /// in the designer.
        /// </summary>
        public ProgramSettings()
        {
            InitializeComponent();

            nudG1IN.Value = Properties.Settings.Default.G1INCam;
            nudG1OUT.Value = Properties.Settings.Default.G1OUTCam;
            nudG2IN.Value = Properties.Settings.Default.G2INCam;
            nudG2OUT.Value = Properties.Settings.Default.G2OUTCam;
        }

        private void CallSetGateToCam(int gateno, string direction, NumericUpDown camera)
        {
            if (SetGateToCam != null)
            {
                SetGateToCam(gateno, direction, (int)camera.Value);
            }
        }

        private void nudG1IN_ValueChanged(object sender, EventArgs e)
        {
            CallSetGateToCam(1, "IN", nudG1IN);
        }

        private void nudG1OUT_ValueChanged(object sender, EventArgs e)
        {
            CallSetGateToCam(1, "OUT", nudG1OUT);
        }

        private void nudG2IN_ValueChanged(object sender, EventArgs e)
        {
            CallSetGateToCam(2, "IN", nudG2IN);
        }

        private void nudG2OUT_ValueChanged(object sender, EventArgs e)
        {
            CallSetGateToCam(2, "OUT", nudG2OUT);
        }

        /// <summary>
        /// Click comes after the binding has stored the new state. A failed registry write resets
        /// the setting, and the box then shows it.
        /// </summary>
        private void cbRunAtStartup_Click(object sender, EventArgs e)
        {
            if (RunAtStartup != null)
            {
                RunAtStartup(cbRunAtStartup.Checked);
                cbRunAtStartup.Checked = Properties.Settings.Default.RunAtStartup;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveSettings != null)
            {
                SaveSettings();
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
