namespace ElbeRel.View.Supply
{
    partial class DialogOrder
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
            this.tbOrderNo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvOrders = new System.Windows.Forms.ListView();
            this.btnAccept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Numer zlecenia";
            // 
            // tbOrderNo
            // 
            this.tbOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbOrderNo.Location = new System.Drawing.Point(105, 12);
            this.tbOrderNo.MaxLength = 18;
            this.tbOrderNo.Name = "tbOrderNo";
            this.tbOrderNo.Size = new System.Drawing.Size(180, 21);
            this.tbOrderNo.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(295, 11);
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Szukaj";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvOrders
            // 
            this.lvOrders.CheckBoxes = true;
            this.lvOrders.Columns.Add("Numer zlecenia", 120);
            this.lvOrders.Columns.Add("Dostawca", 240);
            this.lvOrders.Columns.Add("Awizo", 60);
            this.lvOrders.Columns.Add("Okno czasowe", 110);
            this.lvOrders.Columns.Add("Czas", 80);
            this.lvOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvOrders.FullRowSelect = true;
            this.lvOrders.GridLines = true;
            this.lvOrders.Location = new System.Drawing.Point(12, 42);
            this.lvOrders.Name = "lvOrders";
            this.lvOrders.Size = new System.Drawing.Size(620, 180);
            this.lvOrders.TabIndex = 2;
            this.lvOrders.View = System.Windows.Forms.View.Details;
            this.lvOrders.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvOrders_ItemChecked);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(544, 230);
            this.btnAccept.Size = new System.Drawing.Size(88, 30);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "Akceptuj";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // DialogOrder
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOrderNo);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lvOrders);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogOrder";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dostawa - zlecenia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOrderNo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvOrders;
        private System.Windows.Forms.Button btnAccept;
    }
}
