/*
 * Stores gate-to-camera mappings and the run-at-logon choice edited in a settings dialog. The
 * constructor wires the dialog's three events and then calls ShowDialog, so constructing this
 * presenter blocks until the dialog closes. Camera mappings are saved as soon as each one is set.
 * The run-at-logon handler writes or removes a registry value. The save handler persists any
 * remaining setting changes and closes the dialog.
 */
using System;
using ElbeRel.View.Shell;
using System.Windows.Forms;
using log4net;
using ElbeRel.Properties;

namespace ElbeRel.Presenter
{
    class ProgramSettings : PresenterBase<ElbeRel.View.Shell.ProgramSettings>
    {
        private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(ProgramSettings));

        public ProgramSettings()
        {

            this.View = new ElbeRel.View.Shell.ProgramSettings();
            // The action's arguments are gate number, direction and camera number, in that order.
            this.View.SetGateToCam += new Action<int, string, int>(SetGateToCam);
            this.View.RunAtStartup += new Action<bool>(RunAtStartup);
            this.View.SaveSettings += new Action(SaveSettings);          
            this.View.ShowDialog();

        }

        /// <summary>
        /// Gates 1 and 2 are the only ones mapped; any other gate number changes nothing but still
        /// saves. Any direction other than exactly "IN", including lower-case "in", sets the OUT
        /// camera.
        /// </summary>
        private void SetGateToCam(int gateno, string direction, int camno)
        {
            switch (gateno)
            {
                case 1:
                    if (direction == "IN")
                    {
                        Properties.Settings.Default.G1INCam = camno;
                    }
                    else
                    {
                        Properties.Settings.Default.G1OUTCam = camno;
                    }
                    break;
                case 2:
                    if (direction == "IN")
                    {
                        Properties.Settings.Default.G2INCam = camno;
                    }
                    else
                    {
                        Properties.Settings.Default.G2OUTCam = camno;
                    }
                    break;
            }
            Properties.Settings.Default.Save();
        }

        private void RunAtStartup(bool run)
        {
            // The per-user Run key makes Windows start the program at logon under the "BRIVOTO
            // Visitor" value.
            Microsoft.Win32.RegistryKey registryRunPom = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            // If the Run key cannot be opened, OpenSubKey returns null and the SetValue or
            // DeleteValue call throws into the catch below.
            try
            {
                if (run)
                {
                    registryRunPom.SetValue("BRIVOTO Visitor", Application.ExecutablePath);
                }
                else
                {
                    // Passing false makes the delete quiet when the value is already absent.
                    registryRunPom.DeleteValue("BRIVOTO Visitor", false);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                // This resets the setting in memory only; it is persisted by the next
                // Settings.Save.
                Properties.Settings.Default.RunAtStartup = false;
            }
            finally
            {
                if (registryRunPom != null) registryRunPom.Close();
            }
        }

        private void SaveSettings()
        {
            Properties.Settings.Default.Save();
            this.View.Close();
        }
    }
}
