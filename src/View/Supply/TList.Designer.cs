namespace ElbeRel.View.Supply
{
  partial class TList
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblMain;
    private System.Windows.Forms.FlowLayoutPanel flpLeft;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripSupply;
    private System.Windows.Forms.ToolStripMenuItem tsmenuStatus;
    private System.Windows.Forms.ToolStripMenuItem tsmenuSupplyEnd;
    private System.Windows.Forms.ToolStripMenuItem tsmenuSupplyCancel;
    private System.Windows.Forms.ToolStripMenuItem tsmenuRouteSheet;
    private System.Windows.Forms.ToolStripMenuItem tsmenuViewRouteSheet;
    private System.Windows.Forms.ToolStripMenuItem tsmenuNewRouteSheet;
    private System.Windows.Forms.DataGridView dgvSupplies;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsbtnNew;
    private System.Windows.Forms.ToolStripButton tsbtnPrint;
    private System.Windows.Forms.ToolStripButton tsbtnExportData;
    private System.Windows.Forms.MonthCalendar monthCalendar;
    private System.Windows.Forms.GroupBox gbStatus;
    private System.Windows.Forms.ComboBox cbSupplyState;
    private System.Windows.Forms.GroupBox gbGuestCard;
    private System.Windows.Forms.TextBox tbGuestCard;
    private System.Windows.Forms.GroupBox gbLicPlate;
    private System.Windows.Forms.TextBox tbLicPlate;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private System.Windows.Forms.DataGridViewColumn Column(string name, string header, bool visible)
    {
      System.Windows.Forms.DataGridViewColumn column = name == "RouteSheet"
        ? (System.Windows.Forms.DataGridViewColumn)new System.Windows.Forms.DataGridViewCheckBoxColumn()
        : new System.Windows.Forms.DataGridViewTextBoxColumn();
      column.DataPropertyName = name;
      column.HeaderText = header;
      column.Name = name;
      column.ReadOnly = true;
      column.Visible = visible;
      return column;
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tblMain = new System.Windows.Forms.TableLayoutPanel();
      this.dgvSupplies = new System.Windows.Forms.DataGridView();
      this.contextMenuStripSupply = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmenuStatus = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuSupplyEnd = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuSupplyCancel = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuRouteSheet = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuViewRouteSheet = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuNewRouteSheet = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
      this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
      this.tsbtnExportData = new System.Windows.Forms.ToolStripButton();
      this.flpLeft = new System.Windows.Forms.FlowLayoutPanel();
      this.monthCalendar = new System.Windows.Forms.MonthCalendar();
      this.gbStatus = new System.Windows.Forms.GroupBox();
      this.cbSupplyState = new System.Windows.Forms.ComboBox();
      this.gbGuestCard = new System.Windows.Forms.GroupBox();
      this.tbGuestCard = new System.Windows.Forms.TextBox();
      this.gbLicPlate = new System.Windows.Forms.GroupBox();
      this.tbLicPlate = new System.Windows.Forms.TextBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.tblMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvSupplies)).BeginInit();
      this.contextMenuStripSupply.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.flpLeft.SuspendLayout();
      this.gbStatus.SuspendLayout();
      this.gbGuestCard.SuspendLayout();
      this.gbLicPlate.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.ColumnCount = 2;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.toolStrip1, 1, 0);
      this.tblMain.Controls.Add(this.flpLeft, 0, 1);
      this.tblMain.Controls.Add(this.dgvSupplies, 1, 1);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 2;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Size = new System.Drawing.Size(1047, 549);
      // 
      // dgvSupplies
      // 
      this.dgvSupplies.AllowUserToAddRows = false;
      this.dgvSupplies.AllowUserToDeleteRows = false;
      this.dgvSupplies.AllowUserToOrderColumns = true;
      this.dgvSupplies.AllowUserToResizeRows = false;
      this.dgvSupplies.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dgvSupplies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvSupplies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column("ID", "ID", false),
            Column("DocNo", "Numer", true),
            Column("RegDate", "Data rejestracji", true),
            Column("Driver", "Kierowca", true),
            Column("DriverPhone", "Tel. kontaktowy", true),
            Column("LicPlate", "Numer rejestracyjny", true),
            Column("GuestCard", "Karta gościa", true),
            Column("RouteSheetID", "RouteSheetID", false),
            Column("RouteSheet", "Karta obiegowa", true),
            Column("State", "Status", true),
            Column("TimeIn", "Wjazd", true),
            Column("TimeOut", "Wyjazd", true),
            Column("RampNo", "Numer rampy", true),
            Column("Activ", "Aktywny", false)});
      this.dgvSupplies.ContextMenuStrip = this.contextMenuStripSupply;
      this.dgvSupplies.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvSupplies.MultiSelect = false;
      this.dgvSupplies.Name = "dgvSupplies";
      this.dgvSupplies.ReadOnly = true;
      this.dgvSupplies.RowHeadersVisible = false;
      this.dgvSupplies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvSupplies.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSupplies_CellDoubleClick);
      this.dgvSupplies.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplies_DataBindingComplete);
      this.dgvSupplies.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // contextMenuStripSupply
      // 
      this.contextMenuStripSupply.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuStatus,
            this.tsmenuRouteSheet});
      this.contextMenuStripSupply.Name = "contextMenuStripSupply";
      this.contextMenuStripSupply.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSupply_Opening);
      this.tsmenuStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuSupplyEnd,
            this.tsmenuSupplyCancel});
      this.tsmenuStatus.Name = "tsmenuStatus";
      this.tsmenuStatus.Text = "Zmień Status";
      this.tsmenuSupplyEnd.Name = "tsmenuSupplyEnd";
      this.tsmenuSupplyEnd.Text = "Zakończona";
      this.tsmenuSupplyEnd.Click += new System.EventHandler(this.tsmenuSupplyEnd_Click);
      this.tsmenuSupplyCancel.Name = "tsmenuSupplyCancel";
      this.tsmenuSupplyCancel.Text = "Anulowana";
      this.tsmenuSupplyCancel.Click += new System.EventHandler(this.tsmenuSupplyCancel_Click);
      this.tsmenuRouteSheet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuViewRouteSheet,
            this.tsmenuNewRouteSheet});
      this.tsmenuRouteSheet.Name = "tsmenuRouteSheet";
      this.tsmenuRouteSheet.Text = "Karta obiegowa";
      this.tsmenuViewRouteSheet.Name = "tsmenuViewRouteSheet";
      this.tsmenuViewRouteSheet.Text = "Podgląd";
      this.tsmenuViewRouteSheet.Click += new System.EventHandler(this.tsmenuViewRouteSheet_Click);
      this.tsmenuNewRouteSheet.Name = "tsmenuNewRouteSheet";
      this.tsmenuNewRouteSheet.Text = "Utwórz";
      this.tsmenuNewRouteSheet.Click += new System.EventHandler(this.tsmenuNewRouteSheet_Click);
      // 
      // toolStrip1
      // 
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNew,
            this.tsbtnPrint,
            this.tsbtnExportData});
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsbtnNew.Image = global::ElbeRel.Properties.Resources._1287483674_suppliers;
      this.tsbtnNew.Name = "tsbtnNew";
      this.tsbtnNew.Text = "Nowa dostawa";
      this.tsbtnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbtnNew.Click += new System.EventHandler(this.tsbtnNew_Click);
      this.tsbtnPrint.Image = global::ElbeRel.Properties.Resources.print;
      this.tsbtnPrint.Name = "tsbtnPrint";
      this.tsbtnPrint.Text = "Drukuj";
      this.tsbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
      this.tsbtnExportData.Image = global::ElbeRel.Properties.Resources.doc_type_xls;
      this.tsbtnExportData.Name = "tsbtnExportData";
      this.tsbtnExportData.Text = "Eksportuj dane";
      this.tsbtnExportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbtnExportData.Click += new System.EventHandler(this.tsbtnExportData_Click);
      // 
      // flpLeft
      // 
      this.flpLeft.AutoScroll = true;
      this.flpLeft.Controls.Add(this.monthCalendar);
      this.flpLeft.Controls.Add(this.gbStatus);
      this.flpLeft.Controls.Add(this.gbGuestCard);
      this.flpLeft.Controls.Add(this.gbLicPlate);
      this.flpLeft.Controls.Add(this.btnSearch);
      this.flpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpLeft.Name = "flpLeft";
      this.monthCalendar.MaxSelectionCount = 365;
      this.monthCalendar.Name = "monthCalendar";
      this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
      // 
      // gbStatus
      // 
      this.gbStatus.Controls.Add(this.cbSupplyState);
      this.gbStatus.Name = "gbStatus";
      this.gbStatus.Size = new System.Drawing.Size(175, 51);
      this.gbStatus.Text = "Status";
      this.cbSupplyState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbSupplyState.Location = new System.Drawing.Point(7, 19);
      this.cbSupplyState.Name = "cbSupplyState";
      this.cbSupplyState.Size = new System.Drawing.Size(156, 21);
      this.cbSupplyState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // gbGuestCard
      // 
      this.gbGuestCard.Controls.Add(this.tbGuestCard);
      this.gbGuestCard.Name = "gbGuestCard";
      this.gbGuestCard.Size = new System.Drawing.Size(175, 51);
      this.gbGuestCard.Text = "Karta gościa";
      this.tbGuestCard.Location = new System.Drawing.Point(7, 19);
      this.tbGuestCard.MaxLength = 64;
      this.tbGuestCard.Name = "tbGuestCard";
      this.tbGuestCard.Size = new System.Drawing.Size(156, 21);
      this.tbGuestCard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // gbLicPlate
      // 
      this.gbLicPlate.Controls.Add(this.tbLicPlate);
      this.gbLicPlate.Name = "gbLicPlate";
      this.gbLicPlate.Size = new System.Drawing.Size(175, 51);
      this.gbLicPlate.Text = "Numer rejestracyjny";
      this.tbLicPlate.Location = new System.Drawing.Point(7, 19);
      this.tbLicPlate.MaxLength = 64;
      this.tbLicPlate.Name = "tbLicPlate";
      this.tbLicPlate.Size = new System.Drawing.Size(156, 21);
      this.tbLicPlate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // btnSearch
      // 
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(65, 30);
      this.btnSearch.Text = "Szukaj";
      this.btnSearch.UseVisualStyleBackColor = true;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // TList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblMain);
      this.Name = "TList";
      this.Size = new System.Drawing.Size(1047, 549);
      this.Load += new System.EventHandler(this.TList_Load);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      this.tblMain.ResumeLayout(false);
      this.tblMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvSupplies)).EndInit();
      this.contextMenuStripSupply.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.flpLeft.ResumeLayout(false);
      this.gbStatus.ResumeLayout(false);
      this.gbGuestCard.ResumeLayout(false);
      this.gbGuestCard.PerformLayout();
      this.gbLicPlate.ResumeLayout(false);
      this.gbLicPlate.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
