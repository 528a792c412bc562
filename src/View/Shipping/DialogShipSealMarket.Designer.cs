namespace ElbeRel.View.Shipping
{
    partial class DialogShipSealMarket
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbActionName;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lbValues;
        private System.Windows.Forms.Button btnRemove;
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
            this.lbActionName = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbValues = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbActionName
            // 
            this.lbActionName.AutoSize = true;
            this.lbActionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbActionName.Location = new System.Drawing.Point(12, 9);
            this.lbActionName.Name = "lbActionName";
            this.lbActionName.Size = new System.Drawing.Size(57, 15);
            this.lbActionName.TabIndex = 0;
            this.lbActionName.Text = "Numery";
            // 
            // tbValue
            // 
            this.tbValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbValue.Location = new System.Drawing.Point(15, 33);
            this.tbValue.MaxLength = 64;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(180, 20);
            this.tbValue.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(201, 31);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Dodaj";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbValues
            // 
            this.lbValues.FormattingEnabled = true;
            this.lbValues.Location = new System.Drawing.Point(15, 60);
            this.lbValues.Name = "lbValues";
            this.lbValues.Size = new System.Drawing.Size(180, 160);
            this.lbValues.TabIndex = 3;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(201, 60);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Usuń";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(201, 197);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "Zatwierdź";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // DialogShipSealMarket
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 234);
            this.Controls.Add(this.lbActionName);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbValues);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogShipSealMarket";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Numery";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
