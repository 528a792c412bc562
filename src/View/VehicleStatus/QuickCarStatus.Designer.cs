namespace ElbeRel.View.VehicleStatus
{
    partial class QuickCarStatus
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.TypeDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.lbSupply = new System.Windows.Forms.Label();
            this.lbShipping = new System.Windows.Forms.Label();
            this.lbRetTransport = new System.Windows.Forms.Label();
            this.lbOtherVisit = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.flpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.tbLicPlate);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 36);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Text = "Numer rejestracyjny:";
            // 
            // tbLicPlate
            // 
            this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbLicPlate.Location = new System.Drawing.Point(130, 8);
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new System.Drawing.Size(110, 21);
            this.tbLicPlate.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(250, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Szukaj";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeDesc,
            this.Driver,
            this.TimeIn,
            this.Description});
            this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // TypeDesc
            // 
            this.TypeDesc.DataPropertyName = "TypeDesc";
            this.TypeDesc.HeaderText = "Dokument";
            this.TypeDesc.Name = "TypeDesc";
            // 
            // Driver
            // 
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            this.Driver.Width = 150;
            // 
            // TimeIn
            // 
            this.TimeIn.DataPropertyName = "TimeIn";
            this.TimeIn.HeaderText = "Wjazd";
            this.TimeIn.Name = "TimeIn";
            this.TimeIn.Width = 120;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Uwagi";
            this.Description.Name = "Description";
            // 
            // flpBottom
            // 
            this.flpBottom.Controls.Add(this.lbSupply);
            this.flpBottom.Controls.Add(this.lbShipping);
            this.flpBottom.Controls.Add(this.lbRetTransport);
            this.flpBottom.Controls.Add(this.lbOtherVisit);
            this.flpBottom.Controls.Add(this.btnClose);
            this.flpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpBottom.Name = "flpBottom";
            this.flpBottom.Size = new System.Drawing.Size(640, 34);
            // 
            // lbSupply
            // 
            this.lbSupply.Margin = new System.Windows.Forms.Padding(6, 9, 6, 0);
            this.lbSupply.Name = "lbSupply";
            this.lbSupply.Size = new System.Drawing.Size(100, 16);
            this.lbSupply.Text = "Dostawy: 0";
            // 
            // lbShipping
            // 
            this.lbShipping.Margin = new System.Windows.Forms.Padding(6, 9, 6, 0);
            this.lbShipping.Name = "lbShipping";
            this.lbShipping.Size = new System.Drawing.Size(100, 16);
            this.lbShipping.Text = "Spedycja: 0";
            // 
            // lbRetTransport
            // 
            this.lbRetTransport.Margin = new System.Windows.Forms.Padding(6, 9, 6, 0);
            this.lbRetTransport.Name = "lbRetTransport";
            this.lbRetTransport.Size = new System.Drawing.Size(110, 16);
            this.lbRetTransport.Text = "Opk. zwrotne: 0";
            // 
            // lbOtherVisit
            // 
            this.lbOtherVisit.Margin = new System.Windows.Forms.Padding(6, 9, 6, 0);
            this.lbOtherVisit.Name = "lbOtherVisit";
            this.lbOtherVisit.Size = new System.Drawing.Size(110, 16);
            this.lbOtherVisit.Text = "Inne wizyty: 0";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Margin = new System.Windows.Forms.Padding(50, 4, 3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zamknij";
            // 
            // QuickCarStatus
            // 
            this.AcceptButton = this.btnSearch;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.flpBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "QuickCarStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Status pojazdu";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.flpBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.Label lbSupply;
        private System.Windows.Forms.Label lbShipping;
        private System.Windows.Forms.Label lbRetTransport;
        private System.Windows.Forms.Label lbOtherVisit;
        private System.Windows.Forms.Button btnClose;
    }
}
