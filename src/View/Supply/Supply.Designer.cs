namespace ElbeRel.View.Supply
{
    partial class Supply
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

        /// <summary>
        /// Puts the control at (x, y) with its caption on the left.
        /// </summary>
        private void Place(System.Windows.Forms.Control control, string caption, int x, int y, int width)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Text = caption;
            control.Location = new System.Drawing.Point(x + 115, y);
            control.Size = new System.Drawing.Size(width, 20);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.tbDocSymbol = new System.Windows.Forms.TextBox();
            this.tbRegDate = new System.Windows.Forms.TextBox();
            this.tbDriver = new System.Windows.Forms.TextBox();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.tbLicPlateTrailer = new System.Windows.Forms.TextBox();
            this.tbGuestCard = new System.Windows.Forms.TextBox();
            this.nudRampNo = new System.Windows.Forms.NumericUpDown();
            this.nudPackOwn = new System.Windows.Forms.NumericUpDown();
            this.nudPalletIn = new System.Windows.Forms.NumericUpDown();
            this.nudPalletOwn = new System.Windows.Forms.NumericUpDown();
            this.cbLowCar = new System.Windows.Forms.CheckBox();
            this.tbTimeIn = new System.Windows.Forms.TextBox();
            this.tbTimeOut = new System.Windows.Forms.TextBox();
            this.tbRouteSheet = new System.Windows.Forms.TextBox();
            this.btnRouteSheet = new System.Windows.Forms.Button();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.tbOpeCreate = new System.Windows.Forms.TextBox();
            this.tbOpeMod = new System.Windows.Forms.TextBox();
            this.tbModDate = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPackOwn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalletIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalletOwn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            Place(this.tbDocSymbol, "Numer dokumentu", 12, 12, 160);
            Place(this.tbRegDate, "Data rejestracji", 310, 12, 160);
            Place(this.tbDriver, "Kierowca", 12, 40, 160);
            Place(this.tbPhone, "Telefon", 310, 40, 160);
            Place(this.tbLicPlate, "Numer rejestracyjny", 12, 68, 160);
            Place(this.tbLicPlateTrailer, "Numer naczepy", 310, 68, 160);
            Place(this.tbGuestCard, "Karta gościa", 12, 96, 160);
            Place(this.nudRampNo, "Numer rampy", 310, 96, 70);
            Place(this.nudPackOwn, "Opakowania własne", 12, 124, 70);
            Place(this.nudPalletIn, "Palety dostarczone", 310, 124, 70);
            Place(this.nudPalletOwn, "Palety własne", 12, 152, 70);
            Place(this.cbLowCar, "Niskie podwozie", 310, 152, 20);
            Place(this.tbTimeIn, "Wjazd", 12, 180, 160);
            Place(this.tbTimeOut, "Wyjazd", 310, 180, 160);
            Place(this.tbRouteSheet, "Karta obiegowa", 12, 208, 160);
            Place(this.tbComments, "Uwagi", 12, 236, 458);
            Place(this.tbOpeCreate, "Utworzył", 12, 430, 160);
            Place(this.tbOpeMod, "Zmodyfikował", 310, 430, 160);
            Place(this.tbModDate, "Data modyfikacji", 12, 458, 160);
            this.tbDocSymbol.ReadOnly = true;
            this.tbRegDate.ReadOnly = true;
            this.tbTimeIn.ReadOnly = true;
            this.tbTimeOut.ReadOnly = true;
            this.tbRouteSheet.ReadOnly = true;
            this.tbOpeCreate.ReadOnly = true;
            this.tbOpeMod.ReadOnly = true;
            this.tbModDate.ReadOnly = true;
            this.tbDriver.MaxLength = 64;
            this.tbPhone.MaxLength = 10;
            this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlateTrailer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlateTrailer.MaxLength = 8;
            this.tbGuestCard.MaxLength = 16;
            this.tbComments.MaxLength = 2048;
            this.tbComments.Multiline = true;
            this.tbComments.Height = 50;
            this.nudRampNo.Maximum = 999;
            this.nudPackOwn.Maximum = 9999;
            this.nudPalletIn.Maximum = 9999;
            this.nudPalletOwn.Maximum = 9999;
            // 
            // btnRouteSheet
            // 
            this.btnRouteSheet.Location = new System.Drawing.Point(310, 206);
            this.btnRouteSheet.Size = new System.Drawing.Size(110, 23);
            this.btnRouteSheet.Text = "Karta obiegowa";
            this.btnRouteSheet.UseVisualStyleBackColor = true;
            this.btnRouteSheet.Click += new System.EventHandler(this.btnRouteSheet_Click);
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.RowHeadersVisible = false;
            this.dgvOrders.Columns.Add("SupOrderNo", "Numer zlecenia");
            this.dgvOrders.Columns.Add("SupSName", "Dostawca");
            this.dgvOrders.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn());
            this.dgvOrders.Columns[0].ReadOnly = true;
            this.dgvOrders.Columns[1].Width = 300;
            this.dgvOrders.Columns[2].HeaderText = "Awizo";
            this.dgvOrders.Columns[2].ReadOnly = true;
            this.dgvOrders.Location = new System.Drawing.Point(12, 294);
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.Size = new System.Drawing.Size(573, 126);
            this.dgvOrders.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrders_CellEndEdit);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 490);
            this.btnPrint.Size = new System.Drawing.Size(110, 30);
            this.btnPrint.Text = "Drukuj kartę";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(404, 490);
            this.btnSave.Size = new System.Drawing.Size(88, 30);
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(497, 490);
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Supply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 530);
            this.Controls.Add(this.btnRouteSheet);
            this.Controls.Add(this.dgvOrders);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Supply";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dostawa";
            this.Load += new System.EventHandler(this.Supply_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRampNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPackOwn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalletIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPalletOwn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbDocSymbol;
        private System.Windows.Forms.TextBox tbRegDate;
        private System.Windows.Forms.TextBox tbDriver;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.TextBox tbLicPlateTrailer;
        private System.Windows.Forms.TextBox tbGuestCard;
        private System.Windows.Forms.NumericUpDown nudRampNo;
        private System.Windows.Forms.NumericUpDown nudPackOwn;
        private System.Windows.Forms.NumericUpDown nudPalletIn;
        private System.Windows.Forms.NumericUpDown nudPalletOwn;
        private System.Windows.Forms.CheckBox cbLowCar;
        private System.Windows.Forms.TextBox tbTimeIn;
        private System.Windows.Forms.TextBox tbTimeOut;
        private System.Windows.Forms.TextBox tbRouteSheet;
        private System.Windows.Forms.Button btnRouteSheet;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.DataGridView dgvOrders;
        private System.Windows.Forms.TextBox tbOpeCreate;
        private System.Windows.Forms.TextBox tbOpeMod;
        private System.Windows.Forms.TextBox tbModDate;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
