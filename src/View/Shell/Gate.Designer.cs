namespace ElbeRel.View.Shell
{
    partial class Gate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbGateName = new System.Windows.Forms.Label();
            this.lbDirection = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbGateName
            // 
            this.lbGateName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbGateName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGateName.Name = "lbGateName";
            this.lbGateName.Size = new System.Drawing.Size(161, 40);
            this.lbGateName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDirection
            // 
            this.lbDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDirection.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDirection.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbDirection.Name = "lbDirection";
            this.lbDirection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Gate
            // 
            this.Controls.Add(this.lbDirection);
            this.Controls.Add(this.lbGateName);
            this.Name = "Gate";
            this.Size = new System.Drawing.Size(161, 128);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbGateName;
        private System.Windows.Forms.Label lbDirection;
    }
}
