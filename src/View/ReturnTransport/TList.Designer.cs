namespace ElbeRel.View.ReturnTransport
{
  partial class TList
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblMain;
    private System.Windows.Forms.FlowLayoutPanel flpLeft;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripRetTransport;
    private System.Windows.Forms.ToolStripMenuItem zmieńStatusToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tsmenuRetTransportEnd;
    private System.Windows.Forms.ToolStripMenuItem tsmenuRetTransportCancel;
    private System.Windows.Forms.DataGridView dgvReturnTran;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsbtnPrint;
    private System.Windows.Forms.MonthCalendar monthCalendar;
    private System.Windows.Forms.GroupBox gbStatus;
    private System.Windows.Forms.ComboBox cbRTState;
    private System.Windows.Forms.ToolStripMenuItem tsmenuCreateRouteSheet;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TextBox tbLicPlate;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ToolStripButton tsbtnExportData;
    private System.Windows.Forms.ToolStripMenuItem podglądToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem utwórzToolStripMenuItem;
    private System.Windows.Forms.DataGridViewTextBoxColumn ID;
    private System.Windows.Forms.DataGridViewTextBoxColumn DocNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn RegDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
    private System.Windows.Forms.DataGridViewTextBoxColumn DriverPhone;
    private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
    private System.Windows.Forms.DataGridViewTextBoxColumn GuestCard;
    private System.Windows.Forms.DataGridViewTextBoxColumn RouteSheetID;
    private System.Windows.Forms.DataGridViewCheckBoxColumn RouteSheet;
    private System.Windows.Forms.DataGridViewTextBoxColumn State;
    private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
    private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
    private System.Windows.Forms.DataGridViewTextBoxColumn RampNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn Activ;
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tblMain = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.dgvReturnTran = new System.Windows.Forms.DataGridView();
      this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.RegDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DriverPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.GuestCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.RouteSheetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.RouteSheet = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.RampNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Activ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.contextMenuStripRetTransport = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.zmieńStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuRetTransportEnd = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuRetTransportCancel = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmenuCreateRouteSheet = new System.Windows.Forms.ToolStripMenuItem();
      this.podglądToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.utwórzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
      this.tsbtnExportData = new System.Windows.Forms.ToolStripButton();
      this.flpLeft = new System.Windows.Forms.FlowLayoutPanel();
      this.monthCalendar = new System.Windows.Forms.MonthCalendar();
      this.gbStatus = new System.Windows.Forms.GroupBox();
      this.cbRTState = new System.Windows.Forms.ComboBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.tbLicPlate = new System.Windows.Forms.TextBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.tblMain.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvReturnTran)).BeginInit();
      this.contextMenuStripRetTransport.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.flpLeft.SuspendLayout();
      this.gbStatus.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      this.tblMain.ColumnCount = 2;
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.Controls.Add(this.panel1, 0, 0);
      this.tblMain.Controls.Add(this.dgvReturnTran, 1, 1);
      this.tblMain.Controls.Add(this.toolStrip1, 1, 0);
      this.tblMain.Controls.Add(this.flpLeft, 0, 1);
      this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblMain.Location = new System.Drawing.Point(0, 0);
      this.tblMain.Name = "tblMain";
      this.tblMain.RowCount = 3;
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tblMain.Size = new System.Drawing.Size(1047, 549);
      this.tblMain.TabIndex = 0;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.pictureBox1);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(200, 34);
      this.panel1.TabIndex = 8;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = global::ElbeRel.Properties.Resources._1298464072_ark2;
      this.pictureBox1.Location = new System.Drawing.Point(3, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(55, 35);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(61, 2);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(116, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Opk. Zwrotne";
      // 
      // dgvReturnTran
      // 
      this.dgvReturnTran.AllowUserToAddRows = false;
      this.dgvReturnTran.AllowUserToDeleteRows = false;
      this.dgvReturnTran.AllowUserToOrderColumns = true;
      this.dgvReturnTran.AllowUserToResizeRows = false;
      this.dgvReturnTran.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dgvReturnTran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvReturnTran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.DocNo,
            this.RegDate,
            this.Driver,
            this.DriverPhone,
            this.LicPlate,
            this.GuestCard,
            this.RouteSheetID,
            this.RouteSheet,
            this.State,
            this.TimeIn,
            this.TimeOut,
            this.RampNo,
            this.Activ});
      this.dgvReturnTran.ContextMenuStrip = this.contextMenuStripRetTransport;
      this.dgvReturnTran.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvReturnTran.Location = new System.Drawing.Point(209, 43);
      this.dgvReturnTran.MultiSelect = false;
      this.dgvReturnTran.Name = "dgvReturnTran";
      this.dgvReturnTran.ReadOnly = true;
      this.dgvReturnTran.RowHeadersVisible = false;
      this.dgvReturnTran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvReturnTran.Size = new System.Drawing.Size(835, 483);
      this.dgvReturnTran.TabIndex = 6;
      this.dgvReturnTran.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReturnTran_CellDoubleClick);
      this.dgvReturnTran.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvReturnTran_DataBindingComplete);
      this.dgvReturnTran.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // ID
      // 
      this.ID.DataPropertyName = "ID";
      this.ID.HeaderText = "ID";
      this.ID.Name = "ID";
      this.ID.ReadOnly = true;
      this.ID.Visible = false;
      this.ID.Width = 24;
      // 
      // DocNo
      // 
      this.DocNo.DataPropertyName = "DocNo";
      this.DocNo.HeaderText = "Numer";
      this.DocNo.Name = "DocNo";
      this.DocNo.ReadOnly = true;
      this.DocNo.Width = 63;
      // 
      // RegDate
      // 
      this.RegDate.DataPropertyName = "RegDate";
      this.RegDate.HeaderText = "Data rejestracji";
      this.RegDate.Name = "RegDate";
      this.RegDate.ReadOnly = true;
      this.RegDate.Width = 94;
      // 
      // Driver
      // 
      this.Driver.DataPropertyName = "Driver";
      this.Driver.HeaderText = "Kierowca";
      this.Driver.Name = "Driver";
      this.Driver.ReadOnly = true;
      this.Driver.Width = 76;
      // 
      // DriverPhone
      // 
      this.DriverPhone.DataPropertyName = "DriverPhone";
      this.DriverPhone.HeaderText = "Tel. kontaktowy";
      this.DriverPhone.Name = "DriverPhone";
      this.DriverPhone.ReadOnly = true;
      this.DriverPhone.Width = 99;
      // 
      // LicPlate
      // 
      this.LicPlate.DataPropertyName = "LicPlate";
      this.LicPlate.HeaderText = "Numer rejestracyjny";
      this.LicPlate.Name = "LicPlate";
      this.LicPlate.ReadOnly = true;
      this.LicPlate.Width = 114;
      // 
      // GuestCard
      // 
      this.GuestCard.DataPropertyName = "GuestCard";
      this.GuestCard.HeaderText = "Karta gościa";
      this.GuestCard.Name = "GuestCard";
      this.GuestCard.ReadOnly = true;
      this.GuestCard.Width = 84;
      // 
      // RouteSheetID
      // 
      this.RouteSheetID.DataPropertyName = "RouteSheetID";
      this.RouteSheetID.HeaderText = "RouteSheetID";
      this.RouteSheetID.Name = "RouteSheetID";
      this.RouteSheetID.ReadOnly = true;
      this.RouteSheetID.Visible = false;
      // 
      // RouteSheet
      // 
      this.RouteSheet.DataPropertyName = "RouteSheet";
      this.RouteSheet.HeaderText = "Karta obiegowa";
      this.RouteSheet.Name = "RouteSheet";
      this.RouteSheet.ReadOnly = true;
      // 
      // State
      // 
      this.State.DataPropertyName = "State";
      this.State.HeaderText = "Status";
      this.State.Name = "State";
      this.State.ReadOnly = true;
      this.State.Width = 62;
      // 
      // TimeIn
      // 
      this.TimeIn.DataPropertyName = "TimeIn";
      this.TimeIn.HeaderText = "Wjazd";
      this.TimeIn.Name = "TimeIn";
      this.TimeIn.ReadOnly = true;
      this.TimeIn.Width = 62;
      // 
      // TimeOut
      // 
      this.TimeOut.DataPropertyName = "TimeOut";
      this.TimeOut.HeaderText = "Wyjazd";
      this.TimeOut.Name = "TimeOut";
      this.TimeOut.ReadOnly = true;
      this.TimeOut.Width = 67;
      // 
      // RampNo
      // 
      this.RampNo.DataPropertyName = "RampNo";
      this.RampNo.HeaderText = "Numer rampy";
      this.RampNo.Name = "RampNo";
      this.RampNo.ReadOnly = true;
      this.RampNo.Width = 87;
      // 
      // Activ
      // 
      this.Activ.DataPropertyName = "Activ";
      this.Activ.HeaderText = "Aktywny";
      this.Activ.Name = "Activ";
      this.Activ.ReadOnly = true;
      this.Activ.Visible = false;
      this.Activ.Width = 72;
      // 
      // contextMenuStripRetTransport
      // 
      this.contextMenuStripRetTransport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmieńStatusToolStripMenuItem,
            this.tsmenuCreateRouteSheet});
      this.contextMenuStripRetTransport.Name = "contextMenuStripDostawy";
      this.contextMenuStripRetTransport.Size = new System.Drawing.Size(157, 70);
      this.contextMenuStripRetTransport.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRetTransport_Opening);
      // 
      // zmieńStatusToolStripMenuItem
      // 
      this.zmieńStatusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuRetTransportEnd,
            this.tsmenuRetTransportCancel});
      this.zmieńStatusToolStripMenuItem.Name = "zmieńStatusToolStripMenuItem";
      this.zmieńStatusToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
      this.zmieńStatusToolStripMenuItem.Text = "Zmień Status";
      // 
      // tsmenuRetTransportEnd
      // 
      this.tsmenuRetTransportEnd.Name = "tsmenuRetTransportEnd";
      this.tsmenuRetTransportEnd.Size = new System.Drawing.Size(138, 22);
      this.tsmenuRetTransportEnd.Text = "Zakończona";
      this.tsmenuRetTransportEnd.Click += new System.EventHandler(this.tsmenuRetTransportEnd_Click);
      // 
      // tsmenuRetTransportCancel
      // 
      this.tsmenuRetTransportCancel.Name = "tsmenuRetTransportCancel";
      this.tsmenuRetTransportCancel.Size = new System.Drawing.Size(138, 22);
      this.tsmenuRetTransportCancel.Text = "Anulowana";
      this.tsmenuRetTransportCancel.Click += new System.EventHandler(this.tsmenuRetTransportCancel_Click);
      // 
      // tsmenuCreateRouteSheet
      // 
      this.tsmenuCreateRouteSheet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.podglądToolStripMenuItem,
            this.utwórzToolStripMenuItem});
      this.tsmenuCreateRouteSheet.Name = "tsmenuCreateRouteSheet";
      this.tsmenuCreateRouteSheet.Size = new System.Drawing.Size(156, 22);
      this.tsmenuCreateRouteSheet.Text = "Karta obiegowa";
      // 
      // podglądToolStripMenuItem
      // 
      this.podglądToolStripMenuItem.Name = "podglądToolStripMenuItem";
      this.podglądToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.podglądToolStripMenuItem.Text = "Podgląd";
      this.podglądToolStripMenuItem.Click += new System.EventHandler(this.podglądToolStripMenuItem_Click);
      // 
      // utwórzToolStripMenuItem
      // 
      this.utwórzToolStripMenuItem.Name = "utwórzToolStripMenuItem";
      this.utwórzToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.utwórzToolStripMenuItem.Text = "Utwórz";
      this.utwórzToolStripMenuItem.Click += new System.EventHandler(this.utwórzToolStripMenuItem_Click);
      // 
      // toolStrip1
      // 
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnPrint,
            this.tsbtnExportData});
      this.toolStrip1.Location = new System.Drawing.Point(206, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStrip1.Size = new System.Drawing.Size(841, 40);
      this.toolStrip1.TabIndex = 5;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsbtnPrint
      // 
      this.tsbtnPrint.Image = global::ElbeRel.Properties.Resources.print;
      this.tsbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnPrint.Name = "tsbtnPrint";
      this.tsbtnPrint.Size = new System.Drawing.Size(46, 37);
      this.tsbtnPrint.Text = "Drukuj";
      this.tsbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
      // 
      // tsbtnExportData
      // 
      this.tsbtnExportData.Image = global::ElbeRel.Properties.Resources.doc_type_xls;
      this.tsbtnExportData.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnExportData.Name = "tsbtnExportData";
      this.tsbtnExportData.Size = new System.Drawing.Size(89, 37);
      this.tsbtnExportData.Text = "Eksportuj dane";
      this.tsbtnExportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbtnExportData.Click += new System.EventHandler(this.tsbtnExportData_Click);
      // 
      // flpLeft
      // 
      this.flpLeft.AutoScroll = true;
      this.flpLeft.Controls.Add(this.monthCalendar);
      this.flpLeft.Controls.Add(this.gbStatus);
      this.flpLeft.Controls.Add(this.groupBox2);
      this.flpLeft.Controls.Add(this.btnSearch);
      this.flpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpLeft.Location = new System.Drawing.Point(3, 43);
      this.flpLeft.Name = "flpLeft";
      this.flpLeft.Size = new System.Drawing.Size(200, 483);
      this.flpLeft.TabIndex = 2;
      // 
      // monthCalendar
      // 
      this.monthCalendar.Location = new System.Drawing.Point(9, 9);
      this.monthCalendar.MaxSelectionCount = 365;
      this.monthCalendar.Name = "monthCalendar";
      this.monthCalendar.TabIndex = 4;
      this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
      // 
      // gbStatus
      // 
      this.gbStatus.Controls.Add(this.cbRTState);
      this.gbStatus.Location = new System.Drawing.Point(3, 183);
      this.gbStatus.Name = "gbStatus";
      this.gbStatus.Size = new System.Drawing.Size(175, 51);
      this.gbStatus.TabIndex = 5;
      this.gbStatus.TabStop = false;
      this.gbStatus.Text = "Status";
      // 
      // cbRTState
      // 
      this.cbRTState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRTState.FormattingEnabled = true;
      this.cbRTState.Location = new System.Drawing.Point(7, 19);
      this.cbRTState.Name = "cbRTState";
      this.cbRTState.Size = new System.Drawing.Size(156, 21);
      this.cbRTState.TabIndex = 0;
      this.cbRTState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.tbLicPlate);
      this.groupBox2.Location = new System.Drawing.Point(3, 240);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(175, 51);
      this.groupBox2.TabIndex = 7;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Numer rejestracyjny";
      // 
      // tbLicPlate
      // 
      this.tbLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.tbLicPlate.Location = new System.Drawing.Point(7, 19);
      this.tbLicPlate.MaxLength = 64;
      this.tbLicPlate.Name = "tbLicPlate";
      this.tbLicPlate.Size = new System.Drawing.Size(156, 21);
      this.tbLicPlate.TabIndex = 0;
      this.tbLicPlate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
      // 
      // btnSearch
      // 
      this.btnSearch.Location = new System.Drawing.Point(3, 297);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(65, 30);
      this.btnSearch.TabIndex = 2;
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
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvReturnTran)).EndInit();
      this.contextMenuStripRetTransport.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.flpLeft.ResumeLayout(false);
      this.gbStatus.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
  }
}
