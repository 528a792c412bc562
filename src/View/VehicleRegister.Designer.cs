namespace ElbeRel.View
{
    partial class VehicleRegister
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbSvrSnapshot;
        private System.Windows.Forms.PictureBox pbPlateSnapshot;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearchShip;
        private System.Windows.Forms.Button btnReadPlate;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleRegister));
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSearchShip = new System.Windows.Forms.Button();
            this.btnReadPlate = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbPlateSnapshot = new System.Windows.Forms.PictureBox();
            this.pbSvrSnapshot = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlateSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSvrSnapshot)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tbLicPlate);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btnSearchShip);
            this.panel2.Location = new System.Drawing.Point(44, 382);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(389, 81);
            this.panel2.TabIndex = 89;
            // 
            // tbLicPlate
            // 
            this.tbLicPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLicPlate.Location = new System.Drawing.Point(133, 43);
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new System.Drawing.Size(112, 19);
            this.tbLicPlate.TabIndex = 1;
            this.tbLicPlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLicPlate.Leave += new System.EventHandler(this.tbLicPlate_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(122, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 15);
            this.label5.TabIndex = 82;
            this.label5.Text = "Numer rejestracyjny:";
            // 
            // btnSearchShip
            // 
            this.btnSearchShip.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSearchShip.Location = new System.Drawing.Point(300, 17);
            this.btnSearchShip.Name = "btnSearchShip";
            this.btnSearchShip.Size = new System.Drawing.Size(75, 46);
            this.btnSearchShip.TabIndex = 83;
            this.btnSearchShip.Text = "Akceptuj";
            this.btnSearchShip.UseVisualStyleBackColor = true;
            this.btnSearchShip.Click += new System.EventHandler(this.btnSearchShip_Click);
            // 
            // btnReadPlate
            // 
            this.btnReadPlate.Location = new System.Drawing.Point(345, 321);
            this.btnReadPlate.Name = "btnReadPlate";
            this.btnReadPlate.Size = new System.Drawing.Size(75, 46);
            this.btnReadPlate.TabIndex = 90;
            this.btnReadPlate.Text = "Odczytaj";
            this.btnReadPlate.UseVisualStyleBackColor = true;
            this.btnReadPlate.Click += new System.EventHandler(this.btnReadPlate_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "VIP.png");
            this.imageList1.Images.SetKeyName(1, "VIP_Ostrzezenie.png");
            this.imageList1.Images.SetKeyName(2, "VIP_Wstrzymaj.png");
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbPlateSnapshot
            // 
            this.pbPlateSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.pbPlateSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPlateSnapshot.Location = new System.Drawing.Point(132, 312);
            this.pbPlateSnapshot.Name = "pbPlateSnapshot";
            this.pbPlateSnapshot.Size = new System.Drawing.Size(207, 64);
            this.pbPlateSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlateSnapshot.TabIndex = 87;
            this.pbPlateSnapshot.TabStop = false;
            // 
            // pbSvrSnapshot
            // 
            this.pbSvrSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.pbSvrSnapshot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSvrSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSvrSnapshot.Location = new System.Drawing.Point(44, 12);
            this.pbSvrSnapshot.Name = "pbSvrSnapshot";
            this.pbSvrSnapshot.Size = new System.Drawing.Size(389, 294);
            this.pbSvrSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSvrSnapshot.TabIndex = 86;
            this.pbSvrSnapshot.TabStop = false;
            // 
            // VehicleRegister
            // 
            this.AcceptButton = this.btnSearchShip;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 477);
            this.Controls.Add(this.btnReadPlate);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pbPlateSnapshot);
            this.Controls.Add(this.pbSvrSnapshot);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VehicleRegister";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VehicleRegister";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VehicleRegister_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VehicleRegister_KeyUp);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlateSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSvrSnapshot)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
