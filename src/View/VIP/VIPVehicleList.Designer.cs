namespace ElbeRel.View.VIP
{
    partial class VIPVehicleList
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
            this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExportData = new System.Windows.Forms.ToolStripButton();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAlertType = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CarModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlertType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicle)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNew,
            this.tsbtnDelete,
            this.tsbtnExportData});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsbtnNew
            // 
            this.tsbtnNew.Name = "tsbtnNew";
            this.tsbtnNew.Text = "Dodaj";
            this.tsbtnNew.Click += new System.EventHandler(this.tsbtnNew_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Text = "Usuń";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtnExportData
            // 
            this.tsbtnExportData.Image = global::ElbeRel.Properties.Resources.doc_type_xls;
            this.tsbtnExportData.Name = "tsbtnExportData";
            this.tsbtnExportData.Text = "Eksportuj dane";
            this.tsbtnExportData.Click += new System.EventHandler(this.tsbtnExportData_Click);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.label1);
            this.panelFilter.Controls.Add(this.tbLicPlate);
            this.panelFilter.Controls.Add(this.label2);
            this.panelFilter.Controls.Add(this.cbAlertType);
            this.panelFilter.Controls.Add(this.btnSearch);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(900, 34);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Nr rej.:";
            // 
            // tbLicPlate
            // 
            this.tbLicPlate.Location = new System.Drawing.Point(70, 7);
            this.tbLicPlate.MaxLength = 64;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new System.Drawing.Size(180, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(265, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Typ alertu:";
            // 
            // cbAlertType
            // 
            this.cbAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlertType.Location = new System.Drawing.Point(330, 7);
            this.cbAlertType.Name = "cbAlertType";
            this.cbAlertType.Size = new System.Drawing.Size(120, 21);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(465, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 24);
            this.btnSearch.Text = "Szukaj";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvVehicle
            // 
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.AllowUserToDeleteRows = false;
            this.dgvVehicle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.LicPlate,
            this.CarModel,
            this.Description,
            this.Driver,
            this.AlertType});
            this.dgvVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVehicle.MultiSelect = false;
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.ReadOnly = true;
            this.dgvVehicle.RowHeadersVisible = false;
            this.dgvVehicle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicle.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVehicle_CellDoubleClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // LicPlate
            // 
            this.LicPlate.DataPropertyName = "LicPlate";
            this.LicPlate.HeaderText = "Numer rejestracyjny";
            this.LicPlate.Name = "LicPlate";
            this.LicPlate.Width = 180;
            // 
            // CarModel
            // 
            this.CarModel.DataPropertyName = "CarModel";
            this.CarModel.HeaderText = "Model";
            this.CarModel.Name = "CarModel";
            this.CarModel.Width = 180;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Opis";
            this.Description.Name = "Description";
            // 
            // Driver
            // 
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            this.Driver.Width = 150;
            // 
            // AlertType
            // 
            this.AlertType.DataPropertyName = "AlertType";
            this.AlertType.HeaderText = "Typ alertu";
            this.AlertType.Name = "AlertType";
            // 
            // VIPVehicleList
            // 
            this.Controls.Add(this.dgvVehicle);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.toolStrip);
            this.Name = "VIPVehicleList";
            this.Size = new System.Drawing.Size(900, 500);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehicle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtnNew;
        private System.Windows.Forms.ToolStripButton tsbtnDelete;
        private System.Windows.Forms.ToolStripButton tsbtnExportData;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbAlertType;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CarModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlertType;
    }
}
