namespace ElbeRel.View.Supply
{
    partial class DocInfo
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

        private System.Windows.Forms.Label Place(string caption, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, y);
            label.Text = caption;
            System.Windows.Forms.Label value = new System.Windows.Forms.Label();
            value.AutoSize = true;
            value.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            value.Location = new System.Drawing.Point(130, y);
            this.Controls.Add(label);
            this.Controls.Add(value);
            return value;
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbDocType = Place("Typ dokumentu", 12);
            this.lbDocSymbol = Place("Numer", 36);
            this.lbDocRegDate = Place("Data rejestracji", 60);
            this.lbDocDriver = Place("Kierowca", 84);
            this.lbDocLicPlate = Place("Numer rejestracyjny", 108);
            this.lbDocTimeIn = Place("Wjazd", 132);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(130, 165);
            this.btnOK.Size = new System.Drawing.Size(88, 30);
            this.btnOK.Text = "Potwierdź";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(224, 165);
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DocInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 205);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbDocType;
        private System.Windows.Forms.Label lbDocSymbol;
        private System.Windows.Forms.Label lbDocRegDate;
        private System.Windows.Forms.Label lbDocDriver;
        private System.Windows.Forms.Label lbDocLicPlate;
        private System.Windows.Forms.Label lbDocTimeIn;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
