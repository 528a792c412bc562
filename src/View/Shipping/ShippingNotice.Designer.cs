namespace ElbeRel.View.Shipping
{
    partial class ShippingNotice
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
            this.lvOrderStatus = new System.Windows.Forms.ListView();
            this.chTransNo = new System.Windows.Forms.ColumnHeader();
            this.chDriver = new System.Windows.Forms.ColumnHeader();
            this.chShipper = new System.Windows.Forms.ColumnHeader();
            this.chPeriodTimeType = new System.Windows.Forms.ColumnHeader();
            this.chTimeSpan = new System.Windows.Forms.ColumnHeader();
            this.btnRegisterShip = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.chLicPlate = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvOrderStatus
            // 
            this.lvOrderStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvOrderStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTransNo,
            this.chDriver,
            this.chLicPlate,
            this.chShipper,
            this.chPeriodTimeType,
            this.chTimeSpan});
            this.lvOrderStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvOrderStatus.FullRowSelect = true;
            this.lvOrderStatus.GridLines = true;
            this.lvOrderStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOrderStatus.Location = new System.Drawing.Point(5, 12);
            this.lvOrderStatus.MultiSelect = false;
            this.lvOrderStatus.Name = "lvOrderStatus";
            this.lvOrderStatus.Size = new System.Drawing.Size(872, 164);
            this.lvOrderStatus.TabIndex = 5;
            this.lvOrderStatus.UseCompatibleStateImageBehavior = false;
            this.lvOrderStatus.View = System.Windows.Forms.View.Details;
            this.lvOrderStatus.DoubleClick += new System.EventHandler(this.btnRegisterShip_Click);
            // 
            // chTransNo
            // 
            this.chTransNo.Text = "Nr transportu";
            this.chTransNo.Width = 118;
            // 
            // chDriver
            // 
            this.chDriver.Text = "Kierowca";
            this.chDriver.Width = 160;
            // 
            // chShipper
            // 
            this.chShipper.Text = "Dostawca";
            this.chShipper.Width = 242;
            // 
            // chPeriodTimeType
            // 
            this.chPeriodTimeType.Text = "Okno czasowe";
            this.chPeriodTimeType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chPeriodTimeType.Width = 160;
            // 
            // chTimeSpan
            // 
            this.chTimeSpan.Text = "Czas";
            this.chTimeSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chTimeSpan.Width = 100;
            // 
            // btnRegisterShip
            // 
            this.btnRegisterShip.Location = new System.Drawing.Point(802, 182);
            this.btnRegisterShip.Name = "btnRegisterShip";
            this.btnRegisterShip.Size = new System.Drawing.Size(75, 39);
            this.btnRegisterShip.TabIndex = 6;
            this.btnRegisterShip.Text = "Rejestracja Spedycji";
            this.btnRegisterShip.UseVisualStyleBackColor = true;
            this.btnRegisterShip.Click += new System.EventHandler(this.btnRegisterShip_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "* - wybierz pozycje z listy do dalszej realizacji";
            // 
            // chLicPlate
            // 
            this.chLicPlate.Text = "Nr Rej";
            this.chLicPlate.Width = 80;
            // 
            // ShippingNotice
            // 
            this.AcceptButton = this.btnRegisterShip;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 237);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnRegisterShip);
            this.Controls.Add(this.lvOrderStatus);
            this.MaximizeBox = false;
            this.Name = "ShippingNotice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spedycja awizo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvOrderStatus;
        private System.Windows.Forms.ColumnHeader chTransNo;
        private System.Windows.Forms.ColumnHeader chDriver;
        private System.Windows.Forms.ColumnHeader chPeriodTimeType;
        private System.Windows.Forms.ColumnHeader chTimeSpan;
        private System.Windows.Forms.Button btnRegisterShip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader chShipper;
        private System.Windows.Forms.ColumnHeader chLicPlate;
    }
}
