namespace ElbeRel.View.Shell
{
    partial class GatePanel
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
            this.lbHeader = new System.Windows.Forms.Label();
            this.btnSupply = new System.Windows.Forms.Button();
            this.btnShipping = new System.Windows.Forms.Button();
            this.btnOtherVisit = new System.Windows.Forms.Button();
            this.btnReturnTransport = new System.Windows.Forms.Button();
            this.btnCarStatus = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbHeader
            // 
            this.lbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new System.Drawing.Size(326, 24);
            this.lbHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSupply
            // 
            this.btnSupply.Location = new System.Drawing.Point(4, 30);
            this.btnSupply.Name = "btnSupply";
            this.btnSupply.Size = new System.Drawing.Size(60, 90);
            this.btnSupply.TabIndex = 0;
            this.btnSupply.Text = "Dostawa";
            this.btnSupply.Click += new System.EventHandler(this.btnSupply_Click);
            // 
            // btnShipping
            // 
            this.btnShipping.Location = new System.Drawing.Point(68, 30);
            this.btnShipping.Name = "btnShipping";
            this.btnShipping.Size = new System.Drawing.Size(60, 90);
            this.btnShipping.TabIndex = 1;
            this.btnShipping.Text = "Spedycja";
            this.btnShipping.Click += new System.EventHandler(this.btnShipping_Click);
            // 
            // btnOtherVisit
            // 
            this.btnOtherVisit.Location = new System.Drawing.Point(132, 30);
            this.btnOtherVisit.Name = "btnOtherVisit";
            this.btnOtherVisit.Size = new System.Drawing.Size(60, 90);
            this.btnOtherVisit.TabIndex = 2;
            this.btnOtherVisit.Text = "Wizyta";
            this.btnOtherVisit.Click += new System.EventHandler(this.btnOtherVisit_Click);
            // 
            // btnReturnTransport
            // 
            this.btnReturnTransport.Location = new System.Drawing.Point(196, 30);
            this.btnReturnTransport.Name = "btnReturnTransport";
            this.btnReturnTransport.Size = new System.Drawing.Size(60, 90);
            this.btnReturnTransport.TabIndex = 3;
            this.btnReturnTransport.Text = "Op. zwrotne";
            this.btnReturnTransport.Click += new System.EventHandler(this.btnReturnTransport_Click);
            // 
            // btnCarStatus
            // 
            this.btnCarStatus.Location = new System.Drawing.Point(260, 30);
            this.btnCarStatus.Name = "btnCarStatus";
            this.btnCarStatus.Size = new System.Drawing.Size(60, 90);
            this.btnCarStatus.TabIndex = 4;
            this.btnCarStatus.Text = "Status pojazdu";
            this.btnCarStatus.Click += new System.EventHandler(this.btnCarStatus_Click);
            // 
            // GatePanel
            // 
            this.Controls.Add(this.btnSupply);
            this.Controls.Add(this.btnShipping);
            this.Controls.Add(this.btnOtherVisit);
            this.Controls.Add(this.btnReturnTransport);
            this.Controls.Add(this.btnCarStatus);
            this.Controls.Add(this.lbHeader);
            this.Name = "GatePanel";
            this.Size = new System.Drawing.Size(328, 128);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbHeader;
        private System.Windows.Forms.Button btnSupply;
        private System.Windows.Forms.Button btnShipping;
        private System.Windows.Forms.Button btnOtherVisit;
        private System.Windows.Forms.Button btnReturnTransport;
        private System.Windows.Forms.Button btnCarStatus;
    }
}
