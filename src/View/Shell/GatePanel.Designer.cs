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
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSupply = new System.Windows.Forms.Button();
            this.btnShipping = new System.Windows.Forms.Button();
            this.btnOtherVisit = new System.Windows.Forms.Button();
            this.btnReturnTransport = new System.Windows.Forms.Button();
            this.btnCarStatus = new System.Windows.Forms.Button();
            this.tblButtons.SuspendLayout();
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
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblButtons.Controls.Add(this.btnSupply, 0, 0);
            this.tblButtons.Controls.Add(this.btnShipping, 1, 0);
            this.tblButtons.Controls.Add(this.btnOtherVisit, 2, 0);
            this.tblButtons.Controls.Add(this.btnReturnTransport, 3, 0);
            this.tblButtons.Controls.Add(this.btnCarStatus, 4, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnSupply
            // 
            this.btnSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSupply.Name = "btnSupply";
            this.btnSupply.TabIndex = 0;
            this.btnSupply.Text = "Dostawa";
            this.btnSupply.Click += new System.EventHandler(this.btnSupply_Click);
            // 
            // btnShipping
            // 
            this.btnShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShipping.Name = "btnShipping";
            this.btnShipping.TabIndex = 1;
            this.btnShipping.Text = "Spedycja";
            this.btnShipping.Click += new System.EventHandler(this.btnShipping_Click);
            // 
            // btnOtherVisit
            // 
            this.btnOtherVisit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOtherVisit.Name = "btnOtherVisit";
            this.btnOtherVisit.TabIndex = 2;
            this.btnOtherVisit.Text = "Wizyta";
            this.btnOtherVisit.Click += new System.EventHandler(this.btnOtherVisit_Click);
            // 
            // btnReturnTransport
            // 
            this.btnReturnTransport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnTransport.Name = "btnReturnTransport";
            this.btnReturnTransport.TabIndex = 3;
            this.btnReturnTransport.Text = "Op. zwrotne";
            this.btnReturnTransport.Click += new System.EventHandler(this.btnReturnTransport_Click);
            // 
            // btnCarStatus
            // 
            this.btnCarStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCarStatus.Name = "btnCarStatus";
            this.btnCarStatus.TabIndex = 4;
            this.btnCarStatus.Text = "Status pojazdu";
            this.btnCarStatus.Click += new System.EventHandler(this.btnCarStatus_Click);
            // 
            // GatePanel
            // 
            this.Controls.Add(this.tblButtons);
            this.Controls.Add(this.lbHeader);
            this.Name = "GatePanel";
            this.Size = new System.Drawing.Size(328, 128);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbHeader;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private System.Windows.Forms.Button btnSupply;
        private System.Windows.Forms.Button btnShipping;
        private System.Windows.Forms.Button btnOtherVisit;
        private System.Windows.Forms.Button btnReturnTransport;
        private System.Windows.Forms.Button btnCarStatus;
    }
}
