namespace ElbeRel.View.Shell
{
    partial class Splash
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Shell disposes the splash from inside its ShowDialog and shows messages from
        /// Disposed. Under Mono, destroying a form while its dialog runs leaves the dialog waiting
        /// for a quit message that the next message box takes, so both hang. A modal splash is
        /// therefore only closed, and Disposed is raised once the dialog has ended.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
            {
                FormClosed += delegate { RaiseDisposed(); };
                Close();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                RaiseDisposed();
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(12, 20);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(376, 60);
            this.lbMessage.Text = "Uruchamianie ...";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRIVOTO Visitor";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbMessage;
    }
}
