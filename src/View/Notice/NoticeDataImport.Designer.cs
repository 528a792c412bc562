namespace ElbeRel.View.Notice
{
    partial class NoticeDataImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbImportTime = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tmlMain = new System.Windows.Forms.TableLayoutPanel();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.ofdExcelF = new System.Windows.Forms.OpenFileDialog();
            this.saveLogFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.timerImport = new System.Windows.Forms.Timer(this.components);
            this.btnSaveResults = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tmlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbImportTime);
            this.groupBox1.Controls.Add(this.btnSaveResults);
            this.groupBox1.Controls.Add(this.btnSelectFile);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.tbFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(689, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Plik";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Czas importu: ";
            // 
            // lbImportTime
            // 
            this.lbImportTime.AutoSize = true;
            this.lbImportTime.Location = new System.Drawing.Point(99, 70);
            this.lbImportTime.Name = "lbImportTime";
            this.lbImportTime.Size = new System.Drawing.Size(10, 13);
            this.lbImportTime.TabIndex = 5;
            this.lbImportTime.Text = "-";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(406, 36);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(33, 23);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(16, 36);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(384, 20);
            this.tbFile.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(3, 95);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(689, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 1;
            // 
            // tmlMain
            // 
            this.tmlMain.ColumnCount = 1;
            this.tmlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tmlMain.Controls.Add(this.groupBox1, 0, 0);
            this.tmlMain.Controls.Add(this.progressBar, 0, 1);
            this.tmlMain.Controls.Add(this.rtbMessage, 0, 2);
            this.tmlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tmlMain.Location = new System.Drawing.Point(0, 0);
            this.tmlMain.Name = "tmlMain";
            this.tmlMain.RowCount = 3;
            this.tmlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tmlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tmlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tmlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tmlMain.Size = new System.Drawing.Size(695, 314);
            this.tmlMain.TabIndex = 4;
            // 
            // rtbMessage
            // 
            this.rtbMessage.DetectUrls = false;
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Location = new System.Drawing.Point(3, 128);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.Size = new System.Drawing.Size(689, 183);
            this.rtbMessage.TabIndex = 4;
            this.rtbMessage.Text = "";
            this.rtbMessage.WordWrap = false;
            // 
            // ofdExcelF
            // 
            this.ofdExcelF.Filter = " (*.xls)|*.xls|All files (*.*)|*.*";
            // 
            // saveLogFileDlg
            // 
            this.saveLogFileDlg.Filter = "Text File|*.txt|All files|*.*";
            // 
            // timerImport
            // 
            this.timerImport.Tick += new System.EventHandler(this.timerImport_Tick);
            // 
            // btnSaveResults
            // 
            this.btnSaveResults.Enabled = false;
            this.btnSaveResults.Image = global::ElbeRel.Properties.Resources._1301639814_fileexport;
            this.btnSaveResults.Location = new System.Drawing.Point(539, 30);
            this.btnSaveResults.Name = "btnSaveResults";
            this.btnSaveResults.Size = new System.Drawing.Size(118, 34);
            this.btnSaveResults.TabIndex = 4;
            this.btnSaveResults.Text = "Eksportuj Log";
            this.btnSaveResults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveResults.UseVisualStyleBackColor = true;
            this.btnSaveResults.Click += new System.EventHandler(this.btnSaveResults_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnImport.Image = global::ElbeRel.Properties.Resources.package_down;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(447, 30);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 34);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Importuj";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // NoticeDataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 314);
            this.Controls.Add(this.tmlMain);
            this.Name = "DataImport";
            this.ShowIcon = false;
            this.Text = "Import danych";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tmlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TableLayoutPanel tmlMain;
        private System.Windows.Forms.OpenFileDialog ofdExcelF;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private System.Windows.Forms.Button btnSaveResults;
        private System.Windows.Forms.SaveFileDialog saveLogFileDlg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbImportTime;
        private System.Windows.Forms.Timer timerImport; 
    }
}
