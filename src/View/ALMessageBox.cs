using System;
using System.Windows.Forms;

namespace ElbeRel.View
{
    /// <summary>
    /// The program's message dialog: a message with a caption and an icon, confirmed with OK.
    /// </summary>
    public class ALMessageBox : IDisposable
    {
        public DialogResult ShowMessage(string message, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

        public void Dispose()
        {
        }
    }
}
