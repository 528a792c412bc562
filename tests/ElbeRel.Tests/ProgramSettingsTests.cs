/*
 * Runs the program settings dialog through its presenter with scripted answers and checks what is
 * persisted. A gate camera number goes into the user settings, and the start-with-system entry
 * goes under the current user's Run registry key. Dispose restores the camera value captured when
 * the instance was built, turns the startup option off and saves. It then removes the registry
 * value, creating the key first in case a test deleted it.
 */
using System;
using System.Windows.Forms;
using ElbeRel.Tests.Support;
using Microsoft.Win32;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// Ustawienia → Program: the camera of each gate and direction, start with the system, save.
    /// </summary>
    public class ProgramSettingsTests : IDisposable
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        readonly int _oldCam = Properties.Settings.Default.G2OUTCam;

        public void Dispose()
        {
            Properties.Settings.Default.G2OUTCam = _oldCam;
            Properties.Settings.Default.RunAtStartup = false;
            Properties.Settings.Default.Save();
            // DeleteValue with false does not throw when the value is absent, so cleanup also
            // works after a test that never wrote it.
            using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
                key.DeleteValue("BRIVOTO Visitor", false);
        }

        /// <summary>A user's click on a check box: it toggles, then raises Click.</summary>
        static void UserClick(Control c)
        {
            // CheckBox has no public PerformClick, so the protected Control.OnClick is reached
            // through reflection.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        static void RunSettings(Action<View.Shell.ProgramSettings> answer)
        {
            // AllAnswered fails if the dialog never appeared, and Unexpected must be empty, so any
            // further dialog also fails the test.
            using (var dialogs = new Dialogs().Then(answer))
            {
                new Presenter.ProgramSettings();
                Assert.True(dialogs.AllAnswered);
                Assert.Empty(dialogs.Unexpected);
            }
        }

        [Fact]
        public void CameraAndRunAtStartupAreSaved()
        {
            // Windows always has the Run key; Mono's registry starts without it.
            Registry.CurrentUser.CreateSubKey(RunKey).Close();

            RunSettings(f =>
            {
                Dialogs.Find<NumericUpDown>(f, "nudG2OUT").Value = 7;
                UserClick(Dialogs.Find<CheckBox>(f, "cbRunAtStartup"));
                Dialogs.Click(f, "Zapisz");
            });

            // Reload rereads the stored settings, so the checks below see what was saved and not
            // only the in-memory values.
            Properties.Settings.Default.Reload();
            Assert.Equal(7, Properties.Settings.Default.G2OUTCam);
            Assert.True(Properties.Settings.Default.RunAtStartup);
            using (var key = Registry.CurrentUser.OpenSubKey(RunKey))
                Assert.Equal(Application.ExecutablePath, key.GetValue("BRIVOTO Visitor"));
        }

        [Fact]
        public void FailedRunAtStartupLeavesItOff()
        {
            // With the Run key removed, the test expects the click to leave the box unchecked and
            // the setting off. The form is closed without saving.
            Registry.CurrentUser.DeleteSubKeyTree(RunKey, false);
            bool checkedAfter = true;

            RunSettings(f =>
            {
                var box = Dialogs.Find<CheckBox>(f, "cbRunAtStartup");
                UserClick(box);
                checkedAfter = box.Checked;
                f.Close();
            });

            Assert.False(Properties.Settings.Default.RunAtStartup);
            Assert.False(checkedAfter);
        }
    }
}
