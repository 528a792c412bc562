namespace ElbeRel.View.Vehicle
{
    partial class List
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tslbSupply = new System.Windows.Forms.ToolStripLabel();
            this.tslbShipping = new System.Windows.Forms.ToolStripLabel();
            this.tslbRetTransport = new System.Windows.Forms.ToolStripLabel();
            this.tslbOtherVisit = new System.Windows.Forms.ToolStripLabel();
            this.tslbTotal = new System.Windows.Forms.ToolStripLabel();
            this.dgvVehicles = new System.Windows.Forms.DataGridView();
            this.DocSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicles)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRefresh,
            this.tslbSupply,
            this.tslbShipping,
            this.tslbRetTransport,
            this.tslbOtherVisit,
            this.tslbTotal});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Text = "Odśwież";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // tslbSupply
            // 
            this.tslbSupply.Name = "tslbSupply";
            this.tslbSupply.Text = "Dostawy: 0";
            // 
            // tslbShipping
            // 
            this.tslbShipping.Name = "tslbShipping";
            this.tslbShipping.Text = "Spedycja: 0";
            // 
            // tslbRetTransport
            // 
            this.tslbRetTransport.Name = "tslbRetTransport";
            this.tslbRetTransport.Text = "Opk. zwrotne: 0";
            // 
            // tslbOtherVisit
            // 
            this.tslbOtherVisit.Name = "tslbOtherVisit";
            this.tslbOtherVisit.Text = "Inne wizyty: 0";
            // 
            // tslbTotal
            // 
            this.tslbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tslbTotal.Name = "tslbTotal";
            this.tslbTotal.Text = "Razem: 0";
            // 
            // dgvVehicles
            // 
            this.dgvVehicles.AllowUserToAddRows = false;
            this.dgvVehicles.AllowUserToDeleteRows = false;
            this.dgvVehicles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DocSymbol,
            this.LicPlate,
            this.Driver,
            this.TimeIn,
            this.Comments});
            this.dgvVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVehicles.Name = "dgvVehicles";
            this.dgvVehicles.ReadOnly = true;
            this.dgvVehicles.RowHeadersVisible = false;
            this.dgvVehicles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // DocSymbol
            // 
            this.DocSymbol.DataPropertyName = "DocSymbol";
            this.DocSymbol.HeaderText = "Dokument";
            this.DocSymbol.Name = "DocSymbol";
            // 
            // LicPlate
            // 
            this.LicPlate.DataPropertyName = "LicPlate";
            this.LicPlate.HeaderText = "Numer rejestracyjny";
            this.LicPlate.Name = "LicPlate";
            this.LicPlate.Width = 120;
            // 
            // Driver
            // 
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            this.Driver.Width = 180;
            // 
            // TimeIn
            // 
            this.TimeIn.DataPropertyName = "TimeIn";
            this.TimeIn.HeaderText = "Wjazd";
            this.TimeIn.Name = "TimeIn";
            this.TimeIn.Width = 120;
            // 
            // Comments
            // 
            this.Comments.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Comments.DataPropertyName = "Comments";
            this.Comments.HeaderText = "Uwagi";
            this.Comments.Name = "Comments";
            // 
            // List
            // 
            this.Controls.Add(this.dgvVehicles);
            this.Controls.Add(this.toolStrip);
            this.Name = "List";
            this.Size = new System.Drawing.Size(900, 500);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripLabel tslbSupply;
        private System.Windows.Forms.ToolStripLabel tslbShipping;
        private System.Windows.Forms.ToolStripLabel tslbRetTransport;
        private System.Windows.Forms.ToolStripLabel tslbOtherVisit;
        private System.Windows.Forms.ToolStripLabel tslbTotal;
        private System.Windows.Forms.DataGridView dgvVehicles;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comments;
    }
}
