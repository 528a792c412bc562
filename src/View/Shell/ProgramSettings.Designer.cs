namespace ElbeRel.View.Shell
{
    partial class ProgramSettings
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
            this.nudG1IN = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudG1OUT = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudG2IN = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudG2OUT = new System.Windows.Forms.NumericUpDown();
            this.cbRunAtStartup = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Brama 1 - kamera wjazdu:";
            // 
            // nudG1IN
            // 
            this.nudG1IN.Location = new System.Drawing.Point(180, 15);
            this.nudG1IN.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudG1IN.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG1IN.Name = "nudG1IN";
            this.nudG1IN.Size = new System.Drawing.Size(60, 20);
            this.nudG1IN.TabIndex = 0;
            this.nudG1IN.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG1IN.ValueChanged += new System.EventHandler(this.nudG1IN_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Brama 1 - kamera wyjazdu:";
            // 
            // nudG1OUT
            // 
            this.nudG1OUT.Location = new System.Drawing.Point(180, 45);
            this.nudG1OUT.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudG1OUT.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG1OUT.Name = "nudG1OUT";
            this.nudG1OUT.Size = new System.Drawing.Size(60, 20);
            this.nudG1OUT.TabIndex = 1;
            this.nudG1OUT.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG1OUT.ValueChanged += new System.EventHandler(this.nudG1OUT_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Brama 2 - kamera wjazdu:";
            // 
            // nudG2IN
            // 
            this.nudG2IN.Location = new System.Drawing.Point(180, 75);
            this.nudG2IN.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudG2IN.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG2IN.Name = "nudG2IN";
            this.nudG2IN.Size = new System.Drawing.Size(60, 20);
            this.nudG2IN.TabIndex = 2;
            this.nudG2IN.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG2IN.ValueChanged += new System.EventHandler(this.nudG2IN_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Text = "Brama 2 - kamera wyjazdu:";
            // 
            // nudG2OUT
            // 
            this.nudG2OUT.Location = new System.Drawing.Point(180, 105);
            this.nudG2OUT.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudG2OUT.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG2OUT.Name = "nudG2OUT";
            this.nudG2OUT.Size = new System.Drawing.Size(60, 20);
            this.nudG2OUT.TabIndex = 3;
            this.nudG2OUT.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudG2OUT.ValueChanged += new System.EventHandler(this.nudG2OUT_ValueChanged);
            // 
            // cbRunAtStartup
            // 
            this.cbRunAtStartup.AutoSize = true;
            this.cbRunAtStartup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ElbeRel.Properties.Settings.Default, "RunAtStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbRunAtStartup.Location = new System.Drawing.Point(15, 135);
            this.cbRunAtStartup.Name = "cbRunAtStartup";
            this.cbRunAtStartup.TabIndex = 4;
            this.cbRunAtStartup.Text = "Uruchamiaj przy starcie systemu";
            this.cbRunAtStartup.Click += new System.EventHandler(this.cbRunAtStartup_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(165, 170);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Zapisz";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ProgramSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 205);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudG1IN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudG1OUT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudG2IN);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudG2OUT);
            this.Controls.Add(this.cbRunAtStartup);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia programu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudG1IN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudG1OUT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudG2IN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudG2OUT;
        private System.Windows.Forms.CheckBox cbRunAtStartup;
        private System.Windows.Forms.Button btnSave;
    }
}
