using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    public partial class Splash : Form
    {
        bool _disposedRaised = false;

        public Splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised once when the splash is gone (see Dispose).
        /// </summary>
        public new event EventHandler Disposed;

        private void RaiseDisposed()
        {
            if (_disposedRaised) return;

            _disposedRaised = true;
            if (Disposed != null)
            {
                Disposed(this, EventArgs.Empty);
            }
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
