/*
 * Shows an exit form with a gate number, a plate text box, two snapshot images and a time label,
 * and hands what the user enters to the owner through two Action fields. The owner sets the
 * display properties and assigns the actions. The confirm button, which is also the form's accept
 * button so Enter triggers it, passes the upper-cased plate text to ShipExitLicPlate. The guest
 * card button clears the plate, opens a modal DialogGuestCard, and only on OK stores the number in
 * GuestCard and passes it to ShipExitGuestCard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElbeRel.View.Supply;

namespace ElbeRel.View.Shipping {
	public class ShippingExit : Form {
		public ShippingExit() {
			InitializeComponent();
		}

		#region Properties

		public int GateNo {
			set {
				lbGateNo.Text = value.ToString();
			}
		}

		public string LicPlate {
			get {
				return tbLicPlate.Text;
			}
			set {
				tbLicPlate.Text = value;
			}
		}

		public string GuestCard {
			get;
			set;
		}

		public string ImgPath {
			set {
				// The image shown before is disposed, so its file is not left locked.
				Image old = pbSvrSnapshot.Image;
				try {
					pbSvrSnapshot.Image = Image.FromFile( value );
				} catch {
					pbSvrSnapshot.Image = null;
				}
				// The old image is released only after the new one is assigned, so the box never
				// holds a disposed image.
				if ( old != null ) old.Dispose();
			}
		}

		/// <summary>
		/// Same load, blank-on-failure and dispose sequence as ImgPath, applied to the smaller
		/// plate box.
		/// </summary>
		public string PlateImage {
			set {
				Image old = pbPlateSnapshot.Image;
				try {
					pbPlateSnapshot.Image = Image.FromFile( value );
				} catch ( Exception ) {
					pbPlateSnapshot.Image = null;
				}
				if ( old != null ) old.Dispose();
			}
		}

		public string PlateTime {
			set {
				lbTime.Text = value;
			}
		}

		#endregion

		#region Actions

		/// <summary>
		/// The owner assigns these; the plate action is skipped when unassigned.
		/// </summary>
		public Action<string> ShipExitLicPlate;
		public Action<string> ShipExitGuestCard;

		#endregion

		private void btnSearchShip_Click( object sender, EventArgs e ) {
			if (ShipExitLicPlate != null) {
				ShipExitLicPlate.Invoke( LicPlate );
			}
		}

		private void btnGuestCard_Click( object sender, EventArgs e ) {
			// Cleared first so no earlier plate stays in the box once the guest card path is
			// chosen.
			LicPlate = "";
			using (DialogGuestCard dialog = new DialogGuestCard()) {
				var result = dialog.ShowDialog();
				if (result == DialogResult.OK) {
					GuestCard = dialog.GuestCard;
					ShipExitGuestCard.Invoke( GuestCard );
				}
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.lbGateNo = new System.Windows.Forms.Label();
			this.lbGate = new System.Windows.Forms.Label();
			this.btnReadPlate = new System.Windows.Forms.Button();
			this.btnSearchShip = new System.Windows.Forms.Button();
			this.tbLicPlate = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnGuestCard = new System.Windows.Forms.Button();
			this.pbSvrSnapshot = new System.Windows.Forms.PictureBox();
			this.pbPlateSnapshot = new System.Windows.Forms.PictureBox();
			this.lbTime = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			( (System.ComponentModel.ISupportInitialize)( this.pbSvrSnapshot ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.pbPlateSnapshot ) ).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbGateNo
			// 
			this.lbGateNo.AutoSize = true;
			this.lbGateNo.Font = new System.Drawing.Font( "Microsoft Sans Serif", 15.75F, ( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.lbGateNo.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbGateNo.Location = new System.Drawing.Point( 83, 8 );
			this.lbGateNo.Name = "lbGateNo";
			this.lbGateNo.Size = new System.Drawing.Size( 25, 25 );
			this.lbGateNo.TabIndex = 80;
			this.lbGateNo.Text = "1";
			// 
			// lbGate
			// 
			this.lbGate.AutoSize = true;
			this.lbGate.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.lbGate.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbGate.Location = new System.Drawing.Point( 12, 9 );
			this.lbGate.Name = "lbGate";
			this.lbGate.Size = new System.Drawing.Size( 69, 24 );
			this.lbGate.TabIndex = 79;
			this.lbGate.Text = "Brama:";
			// 
			// btnReadPlate
			// 
			this.btnReadPlate.Enabled = false;
			this.btnReadPlate.Location = new System.Drawing.Point( 243, 354 );
			this.btnReadPlate.Name = "btnReadPlate";
			this.btnReadPlate.Size = new System.Drawing.Size( 75, 46 );
			this.btnReadPlate.TabIndex = 78;
			this.btnReadPlate.Text = "Odczytaj";
			this.btnReadPlate.UseVisualStyleBackColor = true;
			// 
			// btnSearchShip
			// 
			this.btnSearchShip.Location = new System.Drawing.Point( 230, 19 );
			this.btnSearchShip.Name = "btnSearchShip";
			this.btnSearchShip.Size = new System.Drawing.Size( 75, 46 );
			this.btnSearchShip.TabIndex = 83;
			this.btnSearchShip.Text = "Potwierdź";
			this.btnSearchShip.UseVisualStyleBackColor = true;
			this.btnSearchShip.Click += new System.EventHandler( this.btnSearchShip_Click );
			// 
			// tbLicPlate
			// 
			this.tbLicPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLicPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbLicPlate.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.tbLicPlate.Location = new System.Drawing.Point( 51, 43 );
			this.tbLicPlate.MaxLength = 8;
			this.tbLicPlate.Name = "tbLicPlate";
			this.tbLicPlate.Size = new System.Drawing.Size( 112, 19 );
			this.tbLicPlate.TabIndex = 1;
			this.tbLicPlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.label5.Location = new System.Drawing.Point( 40, 17 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 138, 15 );
			this.label5.TabIndex = 82;
			this.label5.Text = "Numer rejestracyjny:";
			// 
			// btnGuestCard
			// 
			this.btnGuestCard.Location = new System.Drawing.Point( 324, 355 );
			this.btnGuestCard.Name = "btnGuestCard";
			this.btnGuestCard.Size = new System.Drawing.Size( 75, 46 );
			this.btnGuestCard.TabIndex = 84;
			this.btnGuestCard.Text = "Skanuj kartę gościa";
			this.btnGuestCard.UseVisualStyleBackColor = true;
			this.btnGuestCard.Click += new System.EventHandler( this.btnGuestCard_Click );
			// 
			// pbSvrSnapshot
			// 
			this.pbSvrSnapshot.BackColor = System.Drawing.Color.Transparent;
			this.pbSvrSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbSvrSnapshot.Location = new System.Drawing.Point( 12, 45 );
			this.pbSvrSnapshot.Name = "pbSvrSnapshot";
			this.pbSvrSnapshot.Size = new System.Drawing.Size( 389, 294 );
			this.pbSvrSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSvrSnapshot.TabIndex = 85;
			this.pbSvrSnapshot.TabStop = false;
			// 
			// pbPlateSnapshot
			// 
			this.pbPlateSnapshot.BackColor = System.Drawing.Color.Transparent;
			this.pbPlateSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPlateSnapshot.Location = new System.Drawing.Point( 12, 345 );
			this.pbPlateSnapshot.Name = "pbPlateSnapshot";
			this.pbPlateSnapshot.Size = new System.Drawing.Size( 207, 64 );
			this.pbPlateSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPlateSnapshot.TabIndex = 86;
			this.pbPlateSnapshot.TabStop = false;
			// 
			// lbTime
			// 
			this.lbTime.AutoEllipsis = true;
			this.lbTime.BackColor = System.Drawing.Color.Transparent;
			this.lbTime.Font = new System.Drawing.Font( "Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.lbTime.ForeColor = System.Drawing.Color.Black;
			this.lbTime.Location = new System.Drawing.Point( 212, 15 );
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size( 189, 18 );
			this.lbTime.TabIndex = 87;
			this.lbTime.Text = "-";
			this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add( this.tbLicPlate );
			this.panel2.Controls.Add( this.label5 );
			this.panel2.Controls.Add( this.btnSearchShip );
			this.panel2.Location = new System.Drawing.Point( 12, 415 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 387, 81 );
			this.panel2.TabIndex = 88;
			// 
			// ShippingExit
			// 
			this.AcceptButton = this.btnSearchShip;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 425, 508 );
			this.Controls.Add( this.panel2 );
			this.Controls.Add( this.lbTime );
			this.Controls.Add( this.pbPlateSnapshot );
			this.Controls.Add( this.pbSvrSnapshot );
			this.Controls.Add( this.btnGuestCard );
			this.Controls.Add( this.lbGateNo );
			this.Controls.Add( this.lbGate );
			this.Controls.Add( this.btnReadPlate );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ShippingExit";
			this.Text = "Spedycja - wyjazd";
			( (System.ComponentModel.ISupportInitialize)( this.pbSvrSnapshot ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.pbPlateSnapshot ) ).EndInit();
			this.panel2.ResumeLayout( false );
			this.panel2.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}


		private System.ComponentModel.IContainer components;
		private Label lbGateNo;
		private Label lbGate;
		private Button btnReadPlate;
		private Button btnSearchShip;
		private TextBox tbLicPlate;
		private Label label5;
		private Button btnGuestCard;
		private PictureBox pbSvrSnapshot;
		private PictureBox pbPlateSnapshot;
		private Label lbTime;
		private Panel panel2;
		#endregion
	}
}
