namespace ElbeRel.View.OtherVisit
{
    partial class TList
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvOtherVisit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn CarModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Purpose;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn Activ;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmenuStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmenuEnd;
        private System.Windows.Forms.ToolStripMenuItem tsmenuCancel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnPrint;
        private System.Windows.Forms.ToolStripButton tsbtnExportData;
        private System.Windows.Forms.FlowLayoutPanel flpLeft;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.GroupBox gbDriver;
        private System.Windows.Forms.TextBox tbDriver;
        private System.Windows.Forms.GroupBox gbLicPlate;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.Button btnSearch;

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
            this.components = new System.ComponentModel.Container();
            this.dgvOtherVisit = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CarModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Purpose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Activ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmenuStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExportData = new System.Windows.Forms.ToolStripButton();
            this.flpLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.gbDriver = new System.Windows.Forms.GroupBox();
            this.tbDriver = new System.Windows.Forms.TextBox();
            this.gbLicPlate = new System.Windows.Forms.GroupBox();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherVisit)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.flpLeft.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.gbDriver.SuspendLayout();
            this.gbLicPlate.SuspendLayout();
            this.SuspendLayout();
            this.dgvOtherVisit.AllowUserToAddRows = false;
            this.dgvOtherVisit.AllowUserToDeleteRows = false;
            this.dgvOtherVisit.AllowUserToOrderColumns = true;
            this.dgvOtherVisit.AllowUserToResizeRows = false;
            this.dgvOtherVisit.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvOtherVisit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID, this.DocNo, this.RegDate, this.Driver, this.CarModel, this.LicPlate,
            this.Purpose, this.State, this.TimeIn, this.TimeOut, this.Activ});
            this.dgvOtherVisit.ContextMenuStrip = this.contextMenuStrip;
            this.dgvOtherVisit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOtherVisit.MultiSelect = false;
            this.dgvOtherVisit.Name = "dgvOtherVisit";
            this.dgvOtherVisit.ReadOnly = true;
            this.dgvOtherVisit.RowHeadersVisible = false;
            this.dgvOtherVisit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOtherVisit.TabIndex = 2;
            this.dgvOtherVisit.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtherVisit_CellDoubleClick);
            this.dgvOtherVisit.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvOtherVisit_DataBindingComplete);
            this.dgvOtherVisit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            this.ID.DataPropertyName = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            this.DocNo.DataPropertyName = "DocNo";
            this.DocNo.HeaderText = "Numer";
            this.DocNo.Name = "DocNo";
            this.RegDate.DataPropertyName = "RegDate";
            this.RegDate.HeaderText = "Data rejestracji";
            this.RegDate.Name = "RegDate";
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            this.CarModel.DataPropertyName = "CarModel";
            this.CarModel.HeaderText = "Marka pojazdu";
            this.CarModel.Name = "CarModel";
            this.LicPlate.DataPropertyName = "LicPlate";
            this.LicPlate.HeaderText = "Numer rejestracyjny";
            this.LicPlate.Name = "LicPlate";
            this.Purpose.DataPropertyName = "Purpose";
            this.Purpose.HeaderText = "Cel wizyty";
            this.Purpose.Name = "Purpose";
            this.State.DataPropertyName = "State";
            this.State.HeaderText = "Status";
            this.State.Name = "State";
            this.TimeIn.DataPropertyName = "TimeIn";
            this.TimeIn.HeaderText = "Wjazd";
            this.TimeIn.Name = "TimeIn";
            this.TimeOut.DataPropertyName = "TimeOut";
            this.TimeOut.HeaderText = "Wyjazd";
            this.TimeOut.Name = "TimeOut";
            this.Activ.DataPropertyName = "Activ";
            this.Activ.Name = "Activ";
            this.Activ.Visible = false;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuStatus});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            this.tsmenuStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuEnd, this.tsmenuCancel});
            this.tsmenuStatus.Name = "tsmenuStatus";
            this.tsmenuStatus.Text = "Zmień Status";
            this.tsmenuEnd.Name = "tsmenuEnd";
            this.tsmenuEnd.Text = "Zakończona";
            this.tsmenuEnd.Click += new System.EventHandler(this.tsmenuEnd_Click);
            this.tsmenuCancel.Name = "tsmenuCancel";
            this.tsmenuCancel.Text = "Anulowana";
            this.tsmenuCancel.Click += new System.EventHandler(this.tsmenuCancel_Click);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPrint, this.tsbtnExportData});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsbtnPrint.Image = global::ElbeRel.Properties.Resources.print;
            this.tsbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Text = "Drukuj";
            this.tsbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
            this.tsbtnExportData.Image = global::ElbeRel.Properties.Resources.doc_type_xls;
            this.tsbtnExportData.Name = "tsbtnExportData";
            this.tsbtnExportData.Text = "Eksportuj dane";
            this.tsbtnExportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnExportData.Click += new System.EventHandler(this.tsbtnExportData_Click);
            this.flpLeft.AutoScroll = true;
            this.flpLeft.Controls.Add(this.monthCalendar);
            this.flpLeft.Controls.Add(this.gbStatus);
            this.flpLeft.Controls.Add(this.gbDriver);
            this.flpLeft.Controls.Add(this.gbLicPlate);
            this.flpLeft.Controls.Add(this.btnSearch);
            this.flpLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpLeft.Name = "flpLeft";
            this.flpLeft.Size = new System.Drawing.Size(200, 483);
            this.flpLeft.TabIndex = 1;
            this.monthCalendar.MaxSelectionCount = 365;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
            this.gbStatus.Controls.Add(this.cbState);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(175, 51);
            this.gbStatus.Text = "Status";
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Location = new System.Drawing.Point(7, 19);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(156, 21);
            this.cbState.TabIndex = 1;
            this.cbState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            this.gbDriver.Controls.Add(this.tbDriver);
            this.gbDriver.Name = "gbDriver";
            this.gbDriver.Size = new System.Drawing.Size(175, 51);
            this.gbDriver.Text = "Kierowca";
            this.tbDriver.Location = new System.Drawing.Point(7, 19);
            this.tbDriver.MaxLength = 64;
            this.tbDriver.Name = "tbDriver";
            this.tbDriver.Size = new System.Drawing.Size(156, 20);
            this.tbDriver.TabIndex = 2;
            this.tbDriver.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            this.gbLicPlate.Controls.Add(this.tbLicPlate);
            this.gbLicPlate.Name = "gbLicPlate";
            this.gbLicPlate.Size = new System.Drawing.Size(175, 51);
            this.gbLicPlate.Text = "Numer rejestracyjny";
            this.tbLicPlate.Location = new System.Drawing.Point(7, 19);
            this.tbLicPlate.MaxLength = 64;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new System.Drawing.Size(156, 20);
            this.tbLicPlate.TabIndex = 3;
            this.tbLicPlate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 30);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Szukaj";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.Controls.Add(this.dgvOtherVisit);
            this.Controls.Add(this.flpLeft);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TList";
            this.Size = new System.Drawing.Size(1047, 549);
            this.Load += new System.EventHandler(this.TList_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherVisit)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.flpLeft.ResumeLayout(false);
            this.gbStatus.ResumeLayout(false);
            this.gbDriver.ResumeLayout(false);
            this.gbDriver.PerformLayout();
            this.gbLicPlate.ResumeLayout(false);
            this.gbLicPlate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
