namespace ElbeRel.View.Shell
{
    partial class Shell
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shell));
            this.tsmenuSoftVersion = new System.Windows.Forms.ToolStripLabel();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.tslbAppStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbUserData = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbVehicleCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripMainMenu = new System.Windows.Forms.ToolStrip();
            this.tsbtnEvacuationAlert = new System.Windows.Forms.ToolStripButton();
            this.tsmenuNoticeList = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSupply = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuSupplyList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuNewSupply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnShipping = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuShippingList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnReturnPack = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuReturnPackList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnOthers = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuOtherList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnVIP = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuVIPVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuVIPPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuVehicleList = new System.Windows.Forms.ToolStripButton();
            this.tblUIControl = new System.Windows.Forms.TableLayoutPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tblAction = new System.Windows.Forms.TableLayoutPanel();
            this.gate1 = new Gate();
            this.gate2 = new Gate();
            this.gatePanel1 = new GatePanel();
            this.gatePanel2 = new GatePanel();
            this.timerVehicleCount = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmenuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuMaxShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuProgramSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuProgramSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsemenuGateDirection = new System.Windows.Forms.ToolStripMenuItem();
            this.normalnyToolStripMenuItem = new System.Windows.Forms.ToolStripComboBox();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmenuImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.toolStripMainMenu.SuspendLayout();
            this.tblUIControl.SuspendLayout();
            this.tblAction.SuspendLayout();
            this.contextMenuStripNotify.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsmenuSoftVersion
            // 
            this.tsmenuSoftVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmenuSoftVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmenuSoftVersion.Name = "tsmenuSoftVersion";
            this.tsmenuSoftVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsmenuSoftVersion.Size = new System.Drawing.Size(40, 22);
            this.tsmenuSoftVersion.Text = "0.0.0.0";
            this.tsmenuSoftVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbAppStatus,
            this.tslbUserData,
            this.toolStripStatusLabel1,
            this.tslbVehicleCount});
            this.statusStripMain.Location = new System.Drawing.Point(0, 708);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1008, 22);
            this.statusStripMain.SizingGrip = false;
            this.statusStripMain.TabIndex = 1;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // tslbAppStatus
            // 
            this.tslbAppStatus.Name = "tslbAppStatus";
            this.tslbAppStatus.Size = new System.Drawing.Size(965, 17);
            this.tslbAppStatus.Spring = true;
            this.tslbAppStatus.Text = "-";
            this.tslbAppStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslbUserData
            // 
            this.tslbUserData.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tslbUserData.Image = global::ElbeRel.Properties.Resources.user;
            this.tslbUserData.Name = "tslbUserData";
            this.tslbUserData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tslbUserData.Size = new System.Drawing.Size(28, 17);
            this.tslbUserData.Text = "-";
            // 
            // tslbStatus
            // 
            this.tslbStatus.Name = "tslbStatus";
            this.tslbStatus.Size = new System.Drawing.Size(754, 19);
            this.tslbStatus.Spring = true;
            this.tslbStatus.Text = "BRIVOTO Visitor";
            this.tslbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(55, 19);
            this.toolStripStatusLabel1.Text = "Pojazdy:";
            // 
            // tslbVehicleCount
            // 
            this.tslbVehicleCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslbVehicleCount.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tslbVehicleCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tslbVehicleCount.Name = "tslbVehicleCount";
            this.tslbVehicleCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tslbVehicleCount.Size = new System.Drawing.Size(16, 19);
            this.tslbVehicleCount.Text = "-";
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.toolStripMainMenu, 0, 0);
            this.tblMain.Controls.Add(this.tblUIControl, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 26);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(1008, 682);
            this.tblMain.TabIndex = 2;
            // 
            // toolStripMainMenu
            // 
            this.toolStripMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripMainMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEvacuationAlert,
            this.tsmenuNoticeList,
            this.tsbtnSupply,
            this.tsbtnShipping,
            this.tsbtnReturnPack,
            this.tsbtnOthers,
            this.tsbtnVIP,
            this.tsmenuVehicleList});
            this.toolStripMainMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMainMenu.Name = "toolStripMainMenu";
            this.toolStripMainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMainMenu.Size = new System.Drawing.Size(1008, 60);
            this.toolStripMainMenu.TabIndex = 0;
            this.toolStripMainMenu.Text = "toolStrip1";
            // 
            // tsbtnEvacuationAlert
            // 
            this.tsbtnEvacuationAlert.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnEvacuationAlert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnEvacuationAlert.Image = global::ElbeRel.Properties.Resources._1287481522_emergency;
            this.tsbtnEvacuationAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEvacuationAlert.Name = "tsbtnEvacuationAlert";
            this.tsbtnEvacuationAlert.Size = new System.Drawing.Size(71, 57);
            this.tsbtnEvacuationAlert.Text = "Ewakuacja";
            this.tsbtnEvacuationAlert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEvacuationAlert.Click += new System.EventHandler(this.tsbtnEvacuationAlert_Click);
            // 
            // tsmenuNoticeList
            // 
            this.tsmenuNoticeList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsmenuNoticeList.Image = global::ElbeRel.Properties.Resources._1289219598_schedule;
            this.tsmenuNoticeList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmenuNoticeList.Name = "tsmenuNoticeList";
            this.tsmenuNoticeList.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsmenuNoticeList.Size = new System.Drawing.Size(83, 57);
            this.tsmenuNoticeList.Text = "Lista awizo";
            this.tsmenuNoticeList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsmenuNoticeList.Click += new System.EventHandler(this.tsmenuNoticeList_Click);
            // 
            // tsbtnSupply
            // 
            this.tsbtnSupply.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuSupplyList,
            this.tsmenuNewSupply});
            this.tsbtnSupply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnSupply.Image = global::ElbeRel.Properties.Resources._1287483674_suppliers;
            this.tsbtnSupply.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSupply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSupply.Name = "tsbtnSupply";
            this.tsbtnSupply.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnSupply.Size = new System.Drawing.Size(79, 57);
            this.tsbtnSupply.Text = "Dostawy";
            this.tsbtnSupply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmenuSupplyList
            // 
            this.tsmenuSupplyList.Name = "tsmenuSupplyList";
            this.tsmenuSupplyList.Size = new System.Drawing.Size(140, 22);
            this.tsmenuSupplyList.Text = "Lista";
            this.tsmenuSupplyList.Click += new System.EventHandler(this.tsmenuDostawaLista_Click);
            // 
            // tsmenuNewSupply
            // 
            this.tsmenuNewSupply.Name = "tsmenuNewSupply";
            this.tsmenuNewSupply.Size = new System.Drawing.Size(140, 22);
            this.tsmenuNewSupply.Text = "Rejestracja";
            this.tsmenuNewSupply.Click += new System.EventHandler(this.tsmenuDostawaRejestracja_Click);
            // 
            // tsbtnShipping
            // 
            this.tsbtnShipping.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuShippingList});
            this.tsbtnShipping.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnShipping.Image = global::ElbeRel.Properties.Resources._1287484061_product_9;
            this.tsbtnShipping.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnShipping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnShipping.Name = "tsbtnShipping";
            this.tsbtnShipping.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnShipping.Size = new System.Drawing.Size(82, 57);
            this.tsbtnShipping.Text = "Spedycje";
            this.tsbtnShipping.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmenuShippingList
            // 
            this.tsmenuShippingList.Name = "tsmenuShippingList";
            this.tsmenuShippingList.Size = new System.Drawing.Size(101, 22);
            this.tsmenuShippingList.Text = "Lista";
            this.tsmenuShippingList.Click += new System.EventHandler(this.tsmenuSpedycjaLista_Click);
            // 
            // tsbtnReturnPack
            // 
            this.tsbtnReturnPack.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuReturnPackList});
            this.tsbtnReturnPack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnReturnPack.Image = global::ElbeRel.Properties.Resources._1298464072_ark2;
            this.tsbtnReturnPack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnReturnPack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnReturnPack.Name = "tsbtnReturnPack";
            this.tsbtnReturnPack.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnReturnPack.Size = new System.Drawing.Size(98, 57);
            this.tsbtnReturnPack.Text = "Op. Zwrotne";
            this.tsbtnReturnPack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmenuReturnPackList
            // 
            this.tsmenuReturnPackList.Name = "tsmenuReturnPackList";
            this.tsmenuReturnPackList.Size = new System.Drawing.Size(101, 22);
            this.tsmenuReturnPackList.Text = "Lista";
            this.tsmenuReturnPackList.Click += new System.EventHandler(this.tsmenuReturnPackList_Click);
            // 
            // tsbtnOthers
            // 
            this.tsbtnOthers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuOtherList});
            this.tsbtnOthers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnOthers.Image = global::ElbeRel.Properties.Resources._1298464567_car;
            this.tsbtnOthers.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnOthers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOthers.Name = "tsbtnOthers";
            this.tsbtnOthers.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnOthers.Size = new System.Drawing.Size(69, 57);
            this.tsbtnOthers.Text = "Wizyty";
            this.tsbtnOthers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmenuOtherList
            // 
            this.tsmenuOtherList.Name = "tsmenuOtherList";
            this.tsmenuOtherList.Size = new System.Drawing.Size(152, 22);
            this.tsmenuOtherList.Text = "Lista";
            this.tsmenuOtherList.Click += new System.EventHandler(this.tsmenuOtherList_Click);
            // 
            // tsbtnVIP
            // 
            this.tsbtnVIP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuVIPVehicle,
            this.tsmenuVIPPerson});
            this.tsbtnVIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsbtnVIP.Image = global::ElbeRel.Properties.Resources._1304948618_kontact_todo;
            this.tsbtnVIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnVIP.Name = "tsbtnVIP";
            this.tsbtnVIP.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsbtnVIP.Size = new System.Drawing.Size(55, 57);
            this.tsbtnVIP.Text = "VIP";
            this.tsbtnVIP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmenuVIPVehicle
            // 
            this.tsmenuVIPVehicle.Name = "tsmenuVIPVehicle";
            this.tsmenuVIPVehicle.Size = new System.Drawing.Size(119, 22);
            this.tsmenuVIPVehicle.Text = "Pojazdy";
            this.tsmenuVIPVehicle.Click += new System.EventHandler(this.tsmenuVIPVehicle_Click);
            // 
            // tsmenuVIPPerson
            // 
            this.tsmenuVIPPerson.Name = "tsmenuVIPPerson";
            this.tsmenuVIPPerson.Size = new System.Drawing.Size(119, 22);
            this.tsmenuVIPPerson.Text = "Osoby";
            this.tsmenuVIPPerson.Click += new System.EventHandler(this.tsmenuVIPPerson_Click);
            // 
            // tsmenuVehicleList
            // 
            this.tsmenuVehicleList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsmenuVehicleList.Image = global::ElbeRel.Properties.Resources._1287481334_Delivery;
            this.tsmenuVehicleList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmenuVehicleList.Name = "tsmenuVehicleList";
            this.tsmenuVehicleList.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tsmenuVehicleList.Size = new System.Drawing.Size(66, 57);
            this.tsmenuVehicleList.Text = "Pojazdy";
            this.tsmenuVehicleList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsmenuVehicleList.Click += new System.EventHandler(this.tsmenuVehicleList_Click);
            // 
            // tblUIControl
            // 
            this.tblUIControl.ColumnCount = 1;
            this.tblUIControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUIControl.Controls.Add(this.panelMain, 0, 0);
            this.tblUIControl.Controls.Add(this.tblAction, 0, 1);
            this.tblUIControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUIControl.Location = new System.Drawing.Point(3, 63);
            this.tblUIControl.Name = "tblUIControl";
            this.tblUIControl.RowCount = 2;
            this.tblUIControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUIControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tblUIControl.Size = new System.Drawing.Size(1002, 616);
            this.tblUIControl.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(996, 476);
            this.panelMain.TabIndex = 0;
            // 
            // tblAction
            // 
            this.tblAction.BackColor = System.Drawing.Color.Transparent;
            this.tblAction.ColumnCount = 6;
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblAction.Controls.Add(this.gate1, 2, 0);
            this.tblAction.Controls.Add(this.gate2, 3, 0);
            this.tblAction.Controls.Add(this.gatePanel1, 0, 0);
            this.tblAction.Controls.Add(this.gatePanel2, 4, 0);
            this.tblAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAction.Location = new System.Drawing.Point(0, 482);
            this.tblAction.Margin = new System.Windows.Forms.Padding(0);
            this.tblAction.Name = "tblAction";
            this.tblAction.RowCount = 2;
            this.tblAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblAction.Size = new System.Drawing.Size(1002, 134);
            this.tblAction.TabIndex = 1;
            // 
            // gate1
            // 
            this.gate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gate1.GateName = "Brama 1";
            this.gate1.Location = new System.Drawing.Point(337, 3);
            this.gate1.Name = "gate1";
            this.tblAction.SetRowSpan(this.gate1, 2);
            this.gate1.Size = new System.Drawing.Size(161, 128);
            this.gate1.TabIndex = 0;
            // 
            // gate2
            // 
            this.gate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gate2.GateName = "Brama 2";
            this.gate2.Location = new System.Drawing.Point(504, 3);
            this.gate2.Name = "gate2";
            this.tblAction.SetRowSpan(this.gate2, 2);
            this.gate2.Size = new System.Drawing.Size(161, 128);
            this.gate2.TabIndex = 1;
            // 
            // gatePanel1
            // 
            this.gatePanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblAction.SetColumnSpan(this.gatePanel1, 2);
            this.gatePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gatePanel1.GateNo = 0;
            this.gatePanel1.Location = new System.Drawing.Point(3, 3);
            this.gatePanel1.Name = "gatePanel1";
            this.gatePanel1.PanelHeader = "WJAZD";
            this.tblAction.SetRowSpan(this.gatePanel1, 2);
            this.gatePanel1.Size = new System.Drawing.Size(328, 128);
            this.gatePanel1.TabIndex = 2;
            // 
            // gatePanel2
            // 
            this.gatePanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblAction.SetColumnSpan(this.gatePanel2, 2);
            this.gatePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gatePanel2.GateNo = 0;
            this.gatePanel2.Location = new System.Drawing.Point(671, 3);
            this.gatePanel2.Name = "gatePanel2";
            this.gatePanel2.PanelHeader = "WYJAZD";
            this.tblAction.SetRowSpan(this.gatePanel2, 2);
            this.gatePanel2.Size = new System.Drawing.Size(328, 128);
            this.gatePanel2.TabIndex = 3;
            // 
            // timerVehicleCount
            // 
            this.timerVehicleCount.Interval = 1500;
            this.timerVehicleCount.Tick += new System.EventHandler(this.timerVehicleCount_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "BRIVOTO Visitor";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuShow,
            this.tsmenuMaxShow});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(147, 48);
            // 
            // tsmenuShow
            // 
            this.tsmenuShow.Name = "tsmenuShow";
            this.tsmenuShow.Size = new System.Drawing.Size(146, 22);
            this.tsmenuShow.Text = "Pokaż";
            // 
            // tsmenuMaxShow
            // 
            this.tsmenuMaxShow.Name = "tsmenuMaxShow";
            this.tsmenuMaxShow.Size = new System.Drawing.Size(146, 22);
            this.tsmenuMaxShow.Text = "Maksymalizuj";
            this.tsmenuMaxShow.Click += new System.EventHandler(this.tsmenuMaxShow_Click);
            // 
            // tsmenuProgram
            // 
            this.tsmenuProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuLogout,
            this.toolStripSeparator1,
            this.tsmenuExit});
            this.tsmenuProgram.Name = "tsmenuProgram";
            this.tsmenuProgram.Size = new System.Drawing.Size(65, 22);
            this.tsmenuProgram.Text = "Program";
            // 
            // tsmenuLogout
            // 
            this.tsmenuLogout.Name = "tsmenuLogout";
            this.tsmenuLogout.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.tsmenuLogout.Size = new System.Drawing.Size(159, 22);
            this.tsmenuLogout.Text = "Zaloguj";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // tsmenuExit
            // 
            this.tsmenuExit.Name = "tsmenuExit";
            this.tsmenuExit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.tsmenuExit.Size = new System.Drawing.Size(159, 22);
            this.tsmenuExit.Text = "Zakończ";
            this.tsmenuExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // ustawieniaToolStripMenuItem
            // 
            this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuProgramSettings,
            this.tsmenuProgramSecurity,
            this.tsemenuGateDirection});
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(76, 22);
            this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
            // 
            // tsmenuProgramSettings
            // 
            this.tsmenuProgramSettings.Name = "tsmenuProgramSettings";
            this.tsmenuProgramSettings.Size = new System.Drawing.Size(162, 22);
            this.tsmenuProgramSettings.Text = "Program";
            this.tsmenuProgramSettings.Click += new System.EventHandler(this.tsmenuProgramSettings_Click);
            // 
            // tsmenuProgramSecurity
            // 
            this.tsmenuProgramSecurity.Name = "tsmenuProgramSecurity";
            this.tsmenuProgramSecurity.Size = new System.Drawing.Size(162, 22);
            this.tsmenuProgramSecurity.Text = "Użytkownicy";
            this.tsmenuProgramSecurity.Click += new System.EventHandler(this.tsmenuProgramSecurity_Click);
            // 
            // tsemenuGateDirection
            // 
            this.tsemenuGateDirection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalnyToolStripMenuItem});
            this.tsemenuGateDirection.Name = "tsemenuGateDirection";
            this.tsemenuGateDirection.Size = new System.Drawing.Size(162, 22);
            this.tsemenuGateDirection.Text = "Kierunek Wjazdu";
            // 
            // normalnyToolStripMenuItem
            // 
            this.normalnyToolStripMenuItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.normalnyToolStripMenuItem.Items.AddRange(new object[] {
            "Normalny",
            "Odwrotny"});
            this.normalnyToolStripMenuItem.Name = "normalnyToolStripMenuItem";
            this.normalnyToolStripMenuItem.Size = new System.Drawing.Size(152, 23);
            this.normalnyToolStripMenuItem.SelectedIndexChanged += new System.EventHandler(this.normalnyToolStripMenuItem_SelectedIndexChanged);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oProgramieToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 22);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.oProgramieToolStripMenuItem.Text = "O programie";
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuProgram,
            this.toolStripDropDownButton1,
            this.ustawieniaToolStripMenuItem,
            this.pomocToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(1008, 26);
            this.mainMenuStrip.TabIndex = 3;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmenuImportData});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(43, 19);
            this.toolStripDropDownButton1.Text = "Dane";
            // 
            // tsmenuImportData
            // 
            this.tsmenuImportData.Name = "tsmenuImportData";
            this.tsmenuImportData.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            this.tsmenuImportData.Size = new System.Drawing.Size(147, 22);
            this.tsmenuImportData.Text = "Import";
            this.tsmenuImportData.Click += new System.EventHandler(this.tsmenuImportData_Click);
            // 
            // Shell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = global::ElbeRel.Properties.Settings.Default.ShellWinSize;
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.mainMenuStrip);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ElbeRel.Properties.Settings.Default, "ShellLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::ElbeRel.Properties.Settings.Default, "ShellWinSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = global::ElbeRel.Properties.Settings.Default.ShellLocation;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "Shell";
            this.Text = "BRIVOTO Visitor";
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.toolStripMainMenu.ResumeLayout(false);
            this.toolStripMainMenu.PerformLayout();
            this.tblUIControl.ResumeLayout(false);
            this.tblAction.ResumeLayout(false);
            this.contextMenuStripNotify.ResumeLayout(false);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.ToolStripStatusLabel tslbStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tslbVehicleCount;
        private System.Windows.Forms.ToolStrip toolStripMainMenu;
        private System.Windows.Forms.ToolStripButton tsbtnEvacuationAlert;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnSupply;
        private System.Windows.Forms.ToolStripMenuItem tsmenuSupplyList;
        private System.Windows.Forms.ToolStripMenuItem tsmenuNewSupply;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnShipping;
        private System.Windows.Forms.ToolStripMenuItem tsmenuShippingList;
        private System.Windows.Forms.ToolStripButton tsmenuNoticeList;
        private System.Windows.Forms.ToolStripButton tsmenuVehicleList;
        private System.Windows.Forms.TableLayoutPanel tblUIControl;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TableLayoutPanel tblAction;
        private System.Windows.Forms.Timer timerVehicleCount;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem tsmenuShow;
        private System.Windows.Forms.ToolStripMenuItem tsmenuMaxShow;
        private System.Windows.Forms.ToolStripLabel tsmenuSoftVersion;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnOthers;
        private System.Windows.Forms.ToolStripMenuItem tsmenuOtherList;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnReturnPack;
        private System.Windows.Forms.ToolStripMenuItem tsmenuReturnPackList;
        private Gate gate1;
        private Gate gate2;
        private GatePanel gatePanel1;
        private GatePanel gatePanel2;
        private System.Windows.Forms.ToolStripMenuItem tsmenuProgram;
        private System.Windows.Forms.ToolStripMenuItem tsmenuLogout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmenuExit;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmenuImportData;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmenuProgramSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmenuProgramSecurity;
        private System.Windows.Forms.ToolStripMenuItem tsemenuGateDirection;
        private System.Windows.Forms.ToolStripComboBox normalnyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripStatusLabel tslbAppStatus;
        private System.Windows.Forms.ToolStripStatusLabel tslbUserData;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnVIP;
        private System.Windows.Forms.ToolStripMenuItem tsmenuVIPVehicle;
        private System.Windows.Forms.ToolStripMenuItem tsmenuVIPPerson;
    }
}
