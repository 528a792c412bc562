namespace ElbeRel.View.Notice
{
    partial class NoticeList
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
            this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tslbStatus = new System.Windows.Forms.ToolStripLabel();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gbSupply = new System.Windows.Forms.GroupBox();
            this.dgvSupply = new System.Windows.Forms.DataGridView();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SArrivalTimeFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SArrivalTimeTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbShipping = new System.Windows.Forms.GroupBox();
            this.dgvShipping = new System.Windows.Forms.DataGridView();
            this.ShipNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArrivalTimeFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArrivalTimeTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shipper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shipped = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.gbSupply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupply)).BeginInit();
            this.gbShipping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipping)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPrint,
            this.tslbStatus});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsbtnPrint
            // 
            this.tsbtnPrint.Image = global::ElbeRel.Properties.Resources.print;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Text = "Drukuj";
            this.tsbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
            // 
            // tslbStatus
            // 
            this.tslbStatus.ForeColor = System.Drawing.Color.Red;
            this.tslbStatus.Name = "tslbStatus";
            // 
            // monthCalendar
            // 
            this.monthCalendar.Dock = System.Windows.Forms.DockStyle.Left;
            this.monthCalendar.MaxSelectionCount = 365;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.gbSupply);
            this.splitContainer.Panel2.Controls.Add(this.gbShipping);
            this.splitContainer.SplitterDistance = 260;
            // 
            // gbSupply
            // 
            this.gbSupply.Controls.Add(this.dgvSupply);
            this.gbSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSupply.Name = "gbSupply";
            this.gbSupply.Text = "Awizo dostaw";
            // 
            // dgvSupply
            // 
            this.dgvSupply.AllowUserToAddRows = false;
            this.dgvSupply.AllowUserToDeleteRows = false;
            this.dgvSupply.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrderNo,
            this.SArrivalTimeFrom,
            this.SArrivalTimeTo,
            this.Supplier});
            this.dgvSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSupply.Name = "dgvSupply";
            this.dgvSupply.ReadOnly = true;
            this.dgvSupply.RowHeadersVisible = false;
            this.dgvSupply.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "Numer zamówienia";
            this.OrderNo.Name = "OrderNo";
            // 
            // SArrivalTimeFrom
            // 
            this.SArrivalTimeFrom.DataPropertyName = "ArrivalTimeFrom";
            this.SArrivalTimeFrom.HeaderText = "Przyjazd od";
            this.SArrivalTimeFrom.Name = "SArrivalTimeFrom";
            this.SArrivalTimeFrom.Width = 120;
            // 
            // SArrivalTimeTo
            // 
            this.SArrivalTimeTo.DataPropertyName = "ArrivalTimeTo";
            this.SArrivalTimeTo.HeaderText = "Przyjazd do";
            this.SArrivalTimeTo.Name = "SArrivalTimeTo";
            this.SArrivalTimeTo.Width = 120;
            // 
            // Supplier
            // 
            this.Supplier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Supplier.DataPropertyName = "Supplier";
            this.Supplier.HeaderText = "Dostawca";
            this.Supplier.Name = "Supplier";
            // 
            // gbShipping
            // 
            this.gbShipping.Controls.Add(this.dgvShipping);
            this.gbShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbShipping.Name = "gbShipping";
            this.gbShipping.Text = "Awizo spedycji";
            // 
            // dgvShipping
            // 
            this.dgvShipping.AllowUserToAddRows = false;
            this.dgvShipping.AllowUserToDeleteRows = false;
            this.dgvShipping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ShipNo,
            this.ArrivalTimeFrom,
            this.ArrivalTimeTo,
            this.Driver,
            this.LicPlate,
            this.Shipper,
            this.Shipped});
            this.dgvShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShipping.Name = "dgvShipping";
            this.dgvShipping.ReadOnly = true;
            this.dgvShipping.RowHeadersVisible = false;
            this.dgvShipping.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ShipNo
            // 
            this.ShipNo.DataPropertyName = "ShipNo";
            this.ShipNo.HeaderText = "Numer transportu";
            this.ShipNo.Name = "ShipNo";
            // 
            // ArrivalTimeFrom
            // 
            this.ArrivalTimeFrom.DataPropertyName = "ArrivalTimeFrom";
            this.ArrivalTimeFrom.HeaderText = "Przyjazd od";
            this.ArrivalTimeFrom.Name = "ArrivalTimeFrom";
            this.ArrivalTimeFrom.Width = 120;
            // 
            // ArrivalTimeTo
            // 
            this.ArrivalTimeTo.DataPropertyName = "ArrivalTimeTo";
            this.ArrivalTimeTo.HeaderText = "Przyjazd do";
            this.ArrivalTimeTo.Name = "ArrivalTimeTo";
            this.ArrivalTimeTo.Width = 120;
            // 
            // Driver
            // 
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            // 
            // LicPlate
            // 
            this.LicPlate.DataPropertyName = "LicPlate";
            this.LicPlate.HeaderText = "Numer rejestracyjny";
            this.LicPlate.Name = "LicPlate";
            // 
            // Shipper
            // 
            this.Shipper.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Shipper.DataPropertyName = "Shipper";
            this.Shipper.HeaderText = "Spedycja";
            this.Shipper.Name = "Shipper";
            // 
            // Shipped
            // 
            this.Shipped.DataPropertyName = "Shipped";
            this.Shipped.HeaderText = "Wysłano";
            this.Shipped.Name = "Shipped";
            this.Shipped.Width = 60;
            // 
            // NoticeList
            // 
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.toolStrip);
            this.Name = "NoticeList";
            this.Size = new System.Drawing.Size(1000, 550);
            this.Load += new System.EventHandler(this.NoticeList_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.gbSupply.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupply)).EndInit();
            this.gbShipping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtnPrint;
        private System.Windows.Forms.ToolStripLabel tslbStatus;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox gbSupply;
        private System.Windows.Forms.DataGridView dgvSupply;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SArrivalTimeFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn SArrivalTimeTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Supplier;
        private System.Windows.Forms.GroupBox gbShipping;
        private System.Windows.Forms.DataGridView dgvShipping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShipNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArrivalTimeFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArrivalTimeTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shipper;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Shipped;
    }
}
