namespace ElbeRel.View.Supply
{
    partial class SupplyINOUT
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

        private void Place(System.Windows.Forms.Control control, string caption, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(420, y + 3);
            label.Text = caption;
            control.Location = new System.Drawing.Point(535, y);
            control.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.lbGate = new System.Windows.Forms.Label();
            this.lbGateNo = new System.Windows.Forms.Label();
            this.pbSvrSnapshot = new System.Windows.Forms.PictureBox();
            this.pbPlateSnapshot = new System.Windows.Forms.PictureBox();
            this.lbVIPInfo = new System.Windows.Forms.Label();
            this.tbSymbol = new System.Windows.Forms.TextBox();
            this.tbRegDate = new System.Windows.Forms.TextBox();
            this.tbGuestCard = new System.Windows.Forms.TextBox();
            this.tbDriver = new System.Windows.Forms.TextBox();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.nudRampNo = new System.Windows.Forms.NumericUpDown();
            this.btnAccept = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbSvrSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlateSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampNo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbGate
            // 
            this.lbGate.AutoSize = true;
            this.lbGate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbGate.Location = new System.Drawing.Point(12, 9);
            this.lbGate.Text = "Brama:";
            // 
            // lbGateNo
            // 
            this.lbGateNo.AutoSize = true;
            this.lbGateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGateNo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbGateNo.Location = new System.Drawing.Point(83, 8);
            this.lbGateNo.Text = "1";
            // 
            // pbSvrSnapshot
            // 
            this.pbSvrSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSvrSnapshot.Location = new System.Drawing.Point(12, 45);
            this.pbSvrSnapshot.Size = new System.Drawing.Size(389, 294);
            this.pbSvrSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbPlateSnapshot
            // 
            this.pbPlateSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPlateSnapshot.Location = new System.Drawing.Point(12, 345);
            this.pbPlateSnapshot.Size = new System.Drawing.Size(207, 64);
            this.pbPlateSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lbVIPInfo
            // 
            this.lbVIPInfo.AutoSize = true;
            this.lbVIPInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVIPInfo.ForeColor = System.Drawing.Color.Red;
            this.lbVIPInfo.Location = new System.Drawing.Point(420, 250);
            this.lbVIPInfo.Visible = false;
            Place(this.tbSymbol, "Numer dostawy", 45);
            Place(this.tbRegDate, "Data rejestracji", 73);
            Place(this.tbGuestCard, "Karta gościa", 101);
            Place(this.tbDriver, "Kierowca", 129);
            Place(this.tbLicPlate, "Numer rejestracyjny", 157);
            Place(this.nudRampNo, "Numer rampy", 185);
            this.tbSymbol.ReadOnly = true;
            this.tbRegDate.ReadOnly = true;
            this.tbGuestCard.ReadOnly = true;
            this.tbDriver.ReadOnly = true;
            this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlate.Leave += new System.EventHandler(this.tbLicPlate_Leave);
            this.nudRampNo.Maximum = 999;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(607, 363);
            this.btnAccept.Size = new System.Drawing.Size(88, 46);
            this.btnAccept.Text = "Akceptuj";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // SupplyINOUT
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 420);
            this.Controls.Add(this.lbGate);
            this.Controls.Add(this.lbGateNo);
            this.Controls.Add(this.pbSvrSnapshot);
            this.Controls.Add(this.pbPlateSnapshot);
            this.Controls.Add(this.lbVIPInfo);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SupplyINOUT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dostawa";
            ((System.ComponentModel.ISupportInitialize)(this.pbSvrSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlateSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbGate;
        private System.Windows.Forms.Label lbGateNo;
        private System.Windows.Forms.PictureBox pbSvrSnapshot;
        private System.Windows.Forms.PictureBox pbPlateSnapshot;
        private System.Windows.Forms.Label lbVIPInfo;
        private System.Windows.Forms.TextBox tbSymbol;
        private System.Windows.Forms.TextBox tbRegDate;
        private System.Windows.Forms.TextBox tbGuestCard;
        private System.Windows.Forms.TextBox tbDriver;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.NumericUpDown nudRampNo;
        private System.Windows.Forms.Button btnAccept;
    }
}
