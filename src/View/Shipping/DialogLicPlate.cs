/*
 * Shows a modal dialog where an operator checks a gate's camera snapshot and plate snapshot and
 * enters or corrects a license plate number. The caller sets GateNo, ImgPath, PlateImage,
 * PlateTime and LicPlate, shows the dialog, and reads LicPlate back after it closes with OK. The
 * confirm button is also the AcceptButton, so pressing Enter runs the same validation. The dialog
 * ends with OK only when the plate matches the pattern. The image setters and Dispose release
 * loaded images so their files are not kept open.
 */
namespace ElbeRel.View.Shipping
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DialogLicPlate : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pbPlateSnapshot;
        private PictureBox pbSvrSnapshot;
        private Panel panel1;
        private TextBox tbLicPlate;
        private Label label5;
        private Button btnSearchShip;
        private Button btnReadPlate;
        private Label lbGateNo;
        private Label lbGate;
        private ErrorProvider errorProvider;
        private Label lbTime;

        /// <summary>
        /// The pattern needs an uppercase letter followed by four to six letters or digits, and is
        /// anchored only at the start, so trailing characters are accepted: "WA1234" matches,
        /// "1WA234" does not, and an eight-character "WA123456" matches on its first seven.
        /// </summary>
        private System.Text.RegularExpressions.Regex licPlatePattern = new System.Text.RegularExpressions.Regex(@"^[A-Z][A-Z0-9]{4,6}");

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogLicPlate"/> class.
        /// </summary>
        public DialogLicPlate()
            : base()
        {
            this.InitializeComponent();
            tbLicPlate.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the errorProvider, so this also disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The loaded snapshots are released with the dialog.
            if (disposing && pbSvrSnapshot.Image != null) pbSvrSnapshot.Image.Dispose();
            if (disposing && pbPlateSnapshot.Image != null) pbPlateSnapshot.Image.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbPlateSnapshot = new PictureBox();
            this.pbSvrSnapshot = new PictureBox();
            this.panel1 = new Panel();
            this.tbLicPlate = new TextBox();
            this.btnSearchShip = new Button();
            this.label5 = new Label();
            this.btnReadPlate = new Button();
            this.lbGateNo = new Label();
            this.lbGate = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.lbTime = new Label();
            ((ISupportInitialize)(this.pbPlateSnapshot)).BeginInit();
            ((ISupportInitialize)(this.pbSvrSnapshot)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPlateSnapshot
            // 
            this.pbPlateSnapshot.BackColor = Color.Transparent;
            this.pbPlateSnapshot.BorderStyle = BorderStyle.FixedSingle;
            this.pbPlateSnapshot.Location = new Point(23, 343);
            this.pbPlateSnapshot.Name = "pbPlateSnapshot";
            this.pbPlateSnapshot.Size = new Size(207, 64);
            this.pbPlateSnapshot.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPlateSnapshot.TabIndex = 69;
            this.pbPlateSnapshot.TabStop = false;
            // 
            // pbSvrSnapshot
            // 
            this.pbSvrSnapshot.BackColor = Color.Transparent;
            this.pbSvrSnapshot.BorderStyle = BorderStyle.FixedSingle;
            this.pbSvrSnapshot.Location = new Point(23, 46);
            this.pbSvrSnapshot.Name = "pbSvrSnapshot";
            this.pbSvrSnapshot.Size = new Size(389, 294);
            this.pbSvrSnapshot.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbSvrSnapshot.TabIndex = 68;
            this.pbSvrSnapshot.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbLicPlate);
            this.panel1.Controls.Add(this.btnSearchShip);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new Point(23, 413);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(371, 84);
            this.panel1.TabIndex = 0;
            // 
            // tbLicPlate
            // 
            this.tbLicPlate.BorderStyle = BorderStyle.None;
            this.tbLicPlate.CharacterCasing = CharacterCasing.Upper;
            this.tbLicPlate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.tbLicPlate.Location = new Point(43, 38);
            this.tbLicPlate.MaxLength = 8;
            this.tbLicPlate.Name = "tbLicPlate";
            this.tbLicPlate.Size = new Size(112, 19);
            this.tbLicPlate.TabIndex = 1;
            this.tbLicPlate.TextAlign = HorizontalAlignment.Center;
            // 
            // btnSearchShip
            // 
            this.btnSearchShip.Anchor = AnchorStyles.None;
            this.btnSearchShip.Location = new Point(229, 26);
            this.btnSearchShip.Name = "btnSearchShip";
            this.btnSearchShip.Size = new Size(75, 46);
            this.btnSearchShip.TabIndex = 72;
            this.btnSearchShip.Text = "Potwierdź";
            this.btnSearchShip.UseVisualStyleBackColor = true;
            this.btnSearchShip.Click += new EventHandler(this.btnSearchShip_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(40, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(138, 15);
            this.label5.TabIndex = 71;
            this.label5.Text = "Numer rejestracyjny:";
            // 
            // btnReadPlate
            // 
            this.btnReadPlate.Anchor = AnchorStyles.None;
            this.btnReadPlate.Location = new Point(253, 351);
            this.btnReadPlate.Name = "btnReadPlate";
            this.btnReadPlate.Size = new Size(75, 46);
            this.btnReadPlate.TabIndex = 73;
            this.btnReadPlate.Text = "Odczytaj";
            this.btnReadPlate.UseVisualStyleBackColor = true;
            // 
            // lbGateNo
            // 
            this.lbGateNo.AutoSize = true;
            this.lbGateNo.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            this.lbGateNo.ForeColor = SystemColors.HotTrack;
            this.lbGateNo.Location = new Point(94, 8);
            this.lbGateNo.Name = "lbGateNo";
            this.lbGateNo.Size = new Size(25, 25);
            this.lbGateNo.TabIndex = 75;
            this.lbGateNo.Text = "1";
            // 
            // lbGate
            // 
            this.lbGate.AutoSize = true;
            this.lbGate.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbGate.ForeColor = SystemColors.HotTrack;
            this.lbGate.Location = new Point(19, 9);
            this.lbGate.Name = "lbGate";
            this.lbGate.Size = new Size(69, 24);
            this.lbGate.TabIndex = 74;
            this.lbGate.Text = "Brama:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // lbTime
            // 
            this.lbTime.AutoEllipsis = true;
            this.lbTime.BackColor = Color.Transparent;
            this.lbTime.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbTime.ForeColor = Color.Black;
            this.lbTime.Location = new Point(223, 15);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new Size(189, 18);
            this.lbTime.TabIndex = 76;
            this.lbTime.Text = "-";
            this.lbTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DialogLicPlate
            // 
            this.AcceptButton = this.btnSearchShip;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.ClientSize = new Size(439, 507);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnReadPlate);
            this.Controls.Add(this.pbPlateSnapshot);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.pbSvrSnapshot);
            this.Controls.Add(this.lbGateNo);
            this.Controls.Add(this.lbGate);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DialogLicPlate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Spedycja - Numer Rejestracyjny";
            ((ISupportInitialize)(this.pbPlateSnapshot)).EndInit();
            ((ISupportInitialize)(this.pbSvrSnapshot)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Gets or sets the lic plate.
        /// </summary>
        /// <value>
        /// The lic plate.
        /// </value>
        public string LicPlate
        {
            // After a successful confirm this returns the text with spaces removed.
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        public int GateNo
        {
            // Write-only; the gate number is shown as its decimal text.
            set { lbGateNo.Text = value.ToString(); }
        }
        /// <summary>
        /// Sets the path of the IMG.
        /// </summary>
        /// <value>
        /// The path of the IMG.
        /// </value>
        public string ImgPath
        {
            set
            {
                // The image shown before is disposed, so its file is not left locked.
                Image old = pbSvrSnapshot.Image;
                // Image.FromFile keeps the file open until the image is disposed.
                try
                {
                    // Any load failure, such as a missing file, a null path or a non-image file,
                    // clears the picture instead of throwing.
                    pbSvrSnapshot.Image = Image.FromFile(value);
                }
                catch { pbSvrSnapshot.Image = null; }
                // The old image is disposed only after the new one is assigned, so the box never
                // holds a disposed image.
                if (old != null) old.Dispose();
            }
        }
        /// <summary>
        /// Sets the plate image.
        /// </summary>
        /// <value>
        /// The plate image.
        /// </value>
        public string PlateImage
        {
            set
            {
                Image old = pbPlateSnapshot.Image;
                // Works like ImgPath: the old image is disposed only after the new one is in
                // place, and any load failure clears the picture.
                try
                {
                    pbPlateSnapshot.Image = Image.FromFile(value);
                }
                catch (Exception) { pbPlateSnapshot.Image = null; }
                if (old != null) old.Dispose();
            }
        }
        /// <summary>
        /// Sets the plate time.
        /// </summary>
        public string PlateTime
        {
            set { lbTime.Text = value; }
        }

        //#################################################################################//
        //---------------------------------------------------------------------------------//
        // VALIDATION                                                                      //
        //---------------------------------------------------------------------------------//
        //#################################################################################//

        /// <summary>
        /// Validates the lic plate.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <returns>
        ///   <c>true</c> if the specified control is valid; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateLicPlate(object sender)
        {
            // The sender must be a TextBox; the only caller passes tbLicPlate.
            TextBox ctrl = (TextBox)sender;
            // Spaces are removed before matching, so "WA 1234" is checked as "WA1234".
            String txtCtrl = ctrl.Text.Replace(" ", "");

            if (licPlatePattern.IsMatch(txtCtrl))
            {
                // The stripped text is written back, so LicPlate returns the form without spaces.
                ctrl.Text = txtCtrl;
                // An empty message clears the error icon left by an earlier failed attempt.
                errorProvider.SetError(ctrl, "");
                return true;
            }
            else
            {
                errorProvider.SetError(ctrl, "Nieprawidłowy format danych");
                MessageBox.Show("Błędny format tablicy rejestracyjnej", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //#################################################################################//
        //---------------------------------------------------------------------------------//
        // EVENT HANDLER                                                                   //
        //---------------------------------------------------------------------------------//
        //#################################################################################//

        /// <summary>
        /// Handles the Click event of the btnSearchShip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSearchShip_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; on failure it stays open for
            // correction.
            if (ValidateLicPlate(tbLicPlate))
                DialogResult = DialogResult.OK;
            else
                return;
        }
    }
}
