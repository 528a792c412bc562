namespace ElbeRel.View.Shipping
{
    partial class TList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dgvShipping = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LicPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shipper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipping)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvShipping
            // 
            this.dgvShipping.AllowUserToAddRows = false;
            this.dgvShipping.AllowUserToDeleteRows = false;
            this.dgvShipping.AllowUserToResizeRows = false;
            this.dgvShipping.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvShipping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShipping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.DocNo,
            this.RegDate,
            this.Driver,
            this.LicPlate,
            this.Shipper,
            this.GuestCard,
            this.State,
            this.TimeIn,
            this.TimeOut});
            this.dgvShipping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvShipping.Location = new System.Drawing.Point(175, 0);
            this.dgvShipping.MultiSelect = false;
            this.dgvShipping.Name = "dgvShipping";
            this.dgvShipping.ReadOnly = true;
            this.dgvShipping.RowHeadersVisible = false;
            this.dgvShipping.Size = new System.Drawing.Size(872, 549);
            this.dgvShipping.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShipping.TabIndex = 1;
            this.dgvShipping.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShipping_CellDoubleClick);
            this.dgvShipping.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ID.Width = 24;
            // 
            // DocNo
            // 
            this.DocNo.DataPropertyName = "DocNo";
            this.DocNo.HeaderText = "Numer";
            this.DocNo.Name = "DocNo";
            this.DocNo.ReadOnly = true;
            this.DocNo.Width = 80;
            // 
            // RegDate
            // 
            this.RegDate.DataPropertyName = "RegDate";
            this.RegDate.HeaderText = "Data rejestracji";
            this.RegDate.Name = "RegDate";
            this.RegDate.ReadOnly = true;
            this.RegDate.Width = 110;
            // 
            // Driver
            // 
            this.Driver.DataPropertyName = "Driver";
            this.Driver.HeaderText = "Kierowca";
            this.Driver.Name = "Driver";
            this.Driver.ReadOnly = true;
            this.Driver.Width = 120;
            // 
            // LicPlate
            // 
            this.LicPlate.DataPropertyName = "LicPlate";
            this.LicPlate.HeaderText = "Numer rejestracyjny";
            this.LicPlate.Name = "LicPlate";
            this.LicPlate.ReadOnly = true;
            this.LicPlate.Width = 110;
            // 
            // Shipper
            // 
            this.Shipper.DataPropertyName = "Shipper";
            this.Shipper.HeaderText = "Spedytor";
            this.Shipper.Name = "Shipper";
            this.Shipper.ReadOnly = true;
            this.Shipper.Width = 160;
            // 
            // GuestCard
            // 
            this.GuestCard.DataPropertyName = "GuestCard";
            this.GuestCard.HeaderText = "Karta gościa";
            this.GuestCard.Name = "GuestCard";
            this.GuestCard.ReadOnly = true;
            this.GuestCard.Width = 90;
            // 
            // State
            // 
            this.State.DataPropertyName = "State";
            this.State.HeaderText = "Status";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Width = 80;
            // 
            // TimeIn
            // 
            this.TimeIn.DataPropertyName = "TimeIn";
            this.TimeIn.HeaderText = "Wjazd";
            this.TimeIn.Name = "TimeIn";
            this.TimeIn.ReadOnly = true;
            this.TimeIn.Width = 110;
            // 
            // TimeOut
            // 
            this.TimeOut.DataPropertyName = "TimeOut";
            this.TimeOut.HeaderText = "Wyjazd";
            this.TimeOut.Name = "TimeOut";
            this.TimeOut.ReadOnly = true;
            this.TimeOut.Width = 110;
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar.MaxSelectionCount = 365;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
            // 
            // TList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvShipping);
            this.Controls.Add(this.monthCalendar);
            this.Name = "TList";
            this.Size = new System.Drawing.Size(1047, 549);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TList_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipping)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvShipping;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn LicPlate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shipper;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOut;
    }
}
