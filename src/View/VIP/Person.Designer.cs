namespace ElbeRel.View.VIP
{
    partial class Person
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbShipper = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAlertType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbOpeCreate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbOpeMod = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbModTime = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Nazwisko i imię:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(110, 12);
            this.tbName.MaxLength = 64;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(250, 20);
            this.tbName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Spedycja:";
            // 
            // tbShipper
            // 
            this.tbShipper.Location = new System.Drawing.Point(110, 38);
            this.tbShipper.MaxLength = 128;
            this.tbShipper.Name = "tbShipper";
            this.tbShipper.Size = new System.Drawing.Size(250, 20);
            this.tbShipper.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Typ alertu:";
            // 
            // cbAlertType
            // 
            this.cbAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlertType.Location = new System.Drawing.Point(110, 64);
            this.cbAlertType.Name = "cbAlertType";
            this.cbAlertType.Size = new System.Drawing.Size(120, 21);
            this.cbAlertType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 94);
            this.label4.Name = "label4";
            this.label4.Text = "Opis:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(110, 91);
            this.tbDescription.MaxLength = 2048;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(250, 80);
            this.tbDescription.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 182);
            this.label5.Name = "label5";
            this.label5.Text = "Utworzył:";
            // 
            // lbOpeCreate
            // 
            this.lbOpeCreate.AutoSize = true;
            this.lbOpeCreate.Location = new System.Drawing.Point(110, 182);
            this.lbOpeCreate.Name = "lbOpeCreate";
            this.lbOpeCreate.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 200);
            this.label6.Name = "label6";
            this.label6.Text = "Zmodyfikował:";
            // 
            // lbOpeMod
            // 
            this.lbOpeMod.AutoSize = true;
            this.lbOpeMod.Location = new System.Drawing.Point(110, 200);
            this.lbOpeMod.Name = "lbOpeMod";
            this.lbOpeMod.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 218);
            this.label7.Name = "label7";
            this.label7.Text = "Data modyfikacji:";
            // 
            // lbModTime
            // 
            this.lbModTime.AutoSize = true;
            this.lbModTime.Location = new System.Drawing.Point(110, 218);
            this.lbModTime.Name = "lbModTime";
            this.lbModTime.Text = "-";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(204, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Zapisz";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Anuluj";
            // 
            // Person
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 282);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbShipper);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbAlertType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbOpeCreate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbOpeMod);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbModTime);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Person";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Osoba VIP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbShipper;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbAlertType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbOpeCreate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbOpeMod;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbModTime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
