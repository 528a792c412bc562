namespace ElbeRel.View.DataManagement
{
    partial class ExportToCsv
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSeparator;
        private System.Windows.Forms.CheckBox chbHeader;
        private System.Windows.Forms.CheckBox chbQuotes;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox tbMessages;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;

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
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSeparator = new System.Windows.Forms.ComboBox();
            this.chbHeader = new System.Windows.Forms.CheckBox();
            this.chbQuotes = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tbMessages = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Plik:";
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(90, 12);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(300, 20);
            this.tbFile.TabIndex = 0;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(396, 10);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(30, 23);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "...";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Separator:";
            // 
            // cbSeparator
            // 
            this.cbSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeparator.Items.AddRange(new object[] {
            "Średnik (;)",
            "Przecinek (,)",
            "Tabulator"});
            this.cbSeparator.Location = new System.Drawing.Point(90, 42);
            this.cbSeparator.Name = "cbSeparator";
            this.cbSeparator.Size = new System.Drawing.Size(120, 21);
            this.cbSeparator.TabIndex = 2;
            // 
            // chbHeader
            // 
            this.chbHeader.AutoSize = true;
            this.chbHeader.Checked = true;
            this.chbHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbHeader.Location = new System.Drawing.Point(90, 72);
            this.chbHeader.Name = "chbHeader";
            this.chbHeader.TabIndex = 3;
            this.chbHeader.Text = "Nagłówki kolumn";
            this.chbHeader.UseVisualStyleBackColor = true;
            // 
            // chbQuotes
            // 
            this.chbQuotes.AutoSize = true;
            this.chbQuotes.Location = new System.Drawing.Point(230, 72);
            this.chbQuotes.Name = "chbQuotes";
            this.chbQuotes.TabIndex = 4;
            this.chbQuotes.Text = "Wartości w cudzysłowach";
            this.chbQuotes.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 100);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(414, 20);
            // 
            // tbMessages
            // 
            this.tbMessages.Location = new System.Drawing.Point(12, 126);
            this.tbMessages.Multiline = true;
            this.tbMessages.Name = "tbMessages";
            this.tbMessages.ReadOnly = true;
            this.tbMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMessages.Size = new System.Drawing.Size(414, 100);
            this.tbMessages.TabStop = false;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(250, 234);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 27);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "Eksportuj";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(341, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExportToCsv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 273);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSeparator);
            this.Controls.Add(this.chbHeader);
            this.Controls.Add(this.chbQuotes);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.tbMessages);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportToCsv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eksport danych do pliku CSV";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
