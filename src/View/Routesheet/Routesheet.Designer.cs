namespace ElbeRel.View.Routesheet
{
    partial class Routesheet
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbRouteSheetNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbDocRegDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbDocType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbDocSymbol;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbDriver;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbGuestCard;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbPackOwn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbPaletteIn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbPaletteOwn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbOpeCreate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbOpeMod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbDocModDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudForkLiftQual;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbRouteSheetNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDocRegDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDocType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDocSymbol = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDriver = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbGuestCard = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbPackOwn = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbPaletteIn = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbPaletteOwn = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbOpeCreate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbOpeMod = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbDocModDate = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudForkLiftQual = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudForkLiftQual)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Karta obiegowa nr:";
            // 
            // lbRouteSheetNumber
            // 
            this.lbRouteSheetNumber.AutoSize = true;
            this.lbRouteSheetNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbRouteSheetNumber.Location = new System.Drawing.Point(140, 15);
            this.lbRouteSheetNumber.Name = "lbRouteSheetNumber";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Text = "Data utworzenia:";
            // 
            // lbDocRegDate
            // 
            this.lbDocRegDate.AutoSize = true;
            this.lbDocRegDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocRegDate.Location = new System.Drawing.Point(140, 39);
            this.lbDocRegDate.Name = "lbDocRegDate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Typ dokumentu:";
            // 
            // lbDocType
            // 
            this.lbDocType.AutoSize = true;
            this.lbDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocType.Location = new System.Drawing.Point(140, 75);
            this.lbDocType.Name = "lbDocType";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Numer dokumentu:";
            // 
            // lbDocSymbol
            // 
            this.lbDocSymbol.AutoSize = true;
            this.lbDocSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocSymbol.Location = new System.Drawing.Point(140, 99);
            this.lbDocSymbol.Name = "lbDocSymbol";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "Kierowca:";
            // 
            // lbDriver
            // 
            this.lbDriver.AutoSize = true;
            this.lbDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDriver.Location = new System.Drawing.Point(140, 123);
            this.lbDriver.Name = "lbDriver";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 147);
            this.label6.Name = "label6";
            this.label6.Text = "Karta gościa:";
            // 
            // lbGuestCard
            // 
            this.lbGuestCard.AutoSize = true;
            this.lbGuestCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGuestCard.Location = new System.Drawing.Point(140, 147);
            this.lbGuestCard.Name = "lbGuestCard";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Text = "Opakowania własne:";
            // 
            // lbPackOwn
            // 
            this.lbPackOwn.AutoSize = true;
            this.lbPackOwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbPackOwn.Location = new System.Drawing.Point(140, 171);
            this.lbPackOwn.Name = "lbPackOwn";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 195);
            this.label8.Name = "label8";
            this.label8.Text = "Palety przywiezione:";
            // 
            // lbPaletteIn
            // 
            this.lbPaletteIn.AutoSize = true;
            this.lbPaletteIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbPaletteIn.Location = new System.Drawing.Point(140, 195);
            this.lbPaletteIn.Name = "lbPaletteIn";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 219);
            this.label9.Name = "label9";
            this.label9.Text = "Palety własne:";
            // 
            // lbPaletteOwn
            // 
            this.lbPaletteOwn.AutoSize = true;
            this.lbPaletteOwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbPaletteOwn.Location = new System.Drawing.Point(140, 219);
            this.lbPaletteOwn.Name = "lbPaletteOwn";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 255);
            this.label10.Name = "label10";
            this.label10.Text = "Utworzył:";
            // 
            // lbOpeCreate
            // 
            this.lbOpeCreate.AutoSize = true;
            this.lbOpeCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbOpeCreate.Location = new System.Drawing.Point(140, 255);
            this.lbOpeCreate.Name = "lbOpeCreate";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 279);
            this.label11.Name = "label11";
            this.label11.Text = "Zmodyfikował:";
            // 
            // lbOpeMod
            // 
            this.lbOpeMod.AutoSize = true;
            this.lbOpeMod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbOpeMod.Location = new System.Drawing.Point(140, 279);
            this.lbOpeMod.Name = "lbOpeMod";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 303);
            this.label12.Name = "label12";
            this.label12.Text = "Data modyfikacji:";
            // 
            // lbDocModDate
            // 
            this.lbDocModDate.AutoSize = true;
            this.lbDocModDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDocModDate.Location = new System.Drawing.Point(140, 303);
            this.lbDocModDate.Name = "lbDocModDate";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 341);
            this.label13.Name = "label13";
            this.label13.Text = "Kwalifikacja wózka widłowego:";
            // 
            // nudForkLiftQual
            // 
            this.nudForkLiftQual.Location = new System.Drawing.Point(180, 339);
            this.nudForkLiftQual.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudForkLiftQual.Name = "nudForkLiftQual";
            this.nudForkLiftQual.Size = new System.Drawing.Size(60, 20);
            this.nudForkLiftQual.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 379);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(117, 379);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(95, 30);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Drukuj";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Routesheet
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbRouteSheetNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbDocRegDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDocType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbDocSymbol);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbDriver);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbGuestCard);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbPackOwn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbPaletteIn);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbPaletteOwn);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbOpeCreate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbOpeMod);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbDocModDate);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.nudForkLiftQual);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Routesheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Karta obiegowa";
            ((System.ComponentModel.ISupportInitialize)(this.nudForkLiftQual)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
