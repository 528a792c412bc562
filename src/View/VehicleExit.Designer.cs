namespace ElbeRel.View
{
    partial class VehicleExit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbSvrSnapshot;
        private System.Windows.Forms.PictureBox pbPlateSnapshot;
        private System.Windows.Forms.Button btnReadPlate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbLicPlate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnGuestCard;
        private System.Windows.Forms.GroupBox gbDocument;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbDocType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbDocSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbDocDriver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbDocLicPlate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbDocRegDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbDocTimeIn;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Label lbVIPInfo;
        private System.Windows.Forms.Button btnSealNo;
        private System.Windows.Forms.Button btnMarketNo;
        private System.Windows.Forms.Button btnSubmit;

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
            this.pbSvrSnapshot = new System.Windows.Forms.PictureBox();
            this.pbPlateSnapshot = new System.Windows.Forms.PictureBox();
            this.btnReadPlate = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLicPlate = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnGuestCard = new System.Windows.Forms.Button();
            this.gbDocument = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDocType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDocSymbol = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDocDriver = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDocLicPlate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDocRegDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDocTimeIn = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.lbVIPInfo = new System.Windows.Forms.Label();
            this.btnSealNo = new System.Windows.Forms.Button();
            this.btnMarketNo = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gbDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbSvrSnapshot
            // 
            this.pbSvrSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSvrSnapshot.Location = new System.Drawing.Point(12, 12);
            this.pbSvrSnapshot.Name = "pbSvrSnapshot";
            this.pbSvrSnapshot.Size = new System.Drawing.Size(389, 294);
            this.pbSvrSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSvrSnapshot.TabStop = false;
            // 
            // pbPlateSnapshot
            // 
            this.pbPlateSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPlateSnapshot.Location = new System.Drawing.Point(12, 312);
            this.pbPlateSnapshot.Name = "pbPlateSnapshot";
            this.pbPlateSnapshot.Size = new System.Drawing.Size(207, 64);
            this.pbPlateSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlateSnapshot.TabStop = false;
            // 
            // btnReadPlate
            // 
            this.btnReadPlate.Location = new System.Drawing.Point(245, 318);
            this.btnReadPlate.Name = "btnReadPlate";
            this.btnReadPlate.Size = new System.Drawing.Size(75, 46);
            this.btnReadPlate.TabIndex = 3;
            this.btnReadPlate.Text = "Odczytaj";
            this.btnReadPlate.UseVisualStyleBackColor = true;
            this.btnReadPlate.Click += new System.EventHandler(this.btnReadPlate_Click);
            // 
            // btnGuestCard
            // 
            this.btnGuestCard.Location = new System.Drawing.Point(326, 318);
            this.btnGuestCard.Name = "btnGuestCard";
            this.btnGuestCard.Size = new System.Drawing.Size(75, 46);
            this.btnGuestCard.TabIndex = 4;
            this.btnGuestCard.Text = "Karta gościa";
            this.btnGuestCard.UseVisualStyleBackColor = true;
            this.btnGuestCard.Click += new System.EventHandler(this.btnGuestCard_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbLicPlate);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Location = new System.Drawing.Point(12, 382);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(389, 81);
            this.panel1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(40, 17);
            this.label7.Name = "label7";
            this.label7.Text = "Numer rejestracyjny:";
            // 
            // tbLicPlate
            // 
            this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLicPlate.Location = new System.Drawing.Point(51, 40);
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new System.Drawing.Size(112, 26);
            this.tbLicPlate.TabIndex = 1;
            this.tbLicPlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(290, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 46);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Szukaj";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gbDocument
            // 
            this.gbDocument.Controls.Add(this.label1);
            this.gbDocument.Controls.Add(this.lbDocType);
            this.gbDocument.Controls.Add(this.label2);
            this.gbDocument.Controls.Add(this.lbDocSymbol);
            this.gbDocument.Controls.Add(this.label3);
            this.gbDocument.Controls.Add(this.lbDocDriver);
            this.gbDocument.Controls.Add(this.label4);
            this.gbDocument.Controls.Add(this.lbDocLicPlate);
            this.gbDocument.Controls.Add(this.label5);
            this.gbDocument.Controls.Add(this.lbDocRegDate);
            this.gbDocument.Controls.Add(this.label6);
            this.gbDocument.Controls.Add(this.lbDocTimeIn);
            this.gbDocument.Location = new System.Drawing.Point(412, 12);
            this.gbDocument.Name = "gbDocument";
            this.gbDocument.Size = new System.Drawing.Size(330, 190);
            this.gbDocument.TabStop = false;
            this.gbDocument.Text = "Dokument";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Typ dokumentu:";
            // 
            // lbDocType
            // 
            this.lbDocType.AutoSize = true;
            this.lbDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocType.Location = new System.Drawing.Point(120, 25);
            this.lbDocType.Name = "lbDocType";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Name = "label2";
            this.label2.Text = "Numer:";
            // 
            // lbDocSymbol
            // 
            this.lbDocSymbol.AutoSize = true;
            this.lbDocSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocSymbol.Location = new System.Drawing.Point(120, 51);
            this.lbDocSymbol.Name = "lbDocSymbol";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Kierowca:";
            // 
            // lbDocDriver
            // 
            this.lbDocDriver.AutoSize = true;
            this.lbDocDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocDriver.Location = new System.Drawing.Point(120, 77);
            this.lbDocDriver.Name = "lbDocDriver";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Name = "label4";
            this.label4.Text = "Nr rejestracyjny:";
            // 
            // lbDocLicPlate
            // 
            this.lbDocLicPlate.AutoSize = true;
            this.lbDocLicPlate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocLicPlate.Location = new System.Drawing.Point(120, 103);
            this.lbDocLicPlate.Name = "lbDocLicPlate";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 129);
            this.label5.Name = "label5";
            this.label5.Text = "Data rejestracji:";
            // 
            // lbDocRegDate
            // 
            this.lbDocRegDate.AutoSize = true;
            this.lbDocRegDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocRegDate.Location = new System.Drawing.Point(120, 129);
            this.lbDocRegDate.Name = "lbDocRegDate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Wjazd:";
            // 
            // lbDocTimeIn
            // 
            this.lbDocTimeIn.AutoSize = true;
            this.lbDocTimeIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocTimeIn.Location = new System.Drawing.Point(120, 155);
            this.lbDocTimeIn.Name = "lbDocTimeIn";
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(412, 210);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(330, 40);
            // 
            // lbVIPInfo
            // 
            this.lbVIPInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbVIPInfo.Location = new System.Drawing.Point(412, 255);
            this.lbVIPInfo.Name = "lbVIPInfo";
            this.lbVIPInfo.Size = new System.Drawing.Size(330, 45);
            // 
            // btnSealNo
            // 
            this.btnSealNo.Location = new System.Drawing.Point(412, 318);
            this.btnSealNo.Name = "btnSealNo";
            this.btnSealNo.Size = new System.Drawing.Size(75, 46);
            this.btnSealNo.TabIndex = 5;
            this.btnSealNo.Text = "Plomby";
            this.btnSealNo.UseVisualStyleBackColor = true;
            this.btnSealNo.Visible = false;
            this.btnSealNo.Click += new System.EventHandler(this.btnSealNo_Click);
            // 
            // btnMarketNo
            // 
            this.btnMarketNo.Location = new System.Drawing.Point(493, 318);
            this.btnMarketNo.Name = "btnMarketNo";
            this.btnMarketNo.Size = new System.Drawing.Size(75, 46);
            this.btnMarketNo.TabIndex = 6;
            this.btnMarketNo.Text = "Markety";
            this.btnMarketNo.UseVisualStyleBackColor = true;
            this.btnMarketNo.Visible = false;
            this.btnMarketNo.Click += new System.EventHandler(this.btnMarketNo_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(642, 417);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 46);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "Zatwierdź wyjazd";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // VehicleExit
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 475);
            this.Controls.Add(this.pbSvrSnapshot);
            this.Controls.Add(this.pbPlateSnapshot);
            this.Controls.Add(this.btnReadPlate);
            this.Controls.Add(this.btnGuestCard);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbDocument);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.lbVIPInfo);
            this.Controls.Add(this.btnSealNo);
            this.Controls.Add(this.btnMarketNo);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VehicleExit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyjazd";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbDocument.ResumeLayout(false);
            this.gbDocument.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
