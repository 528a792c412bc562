/*
 * Asks for a guest card number of up to 16 characters in a modal dialog. The caller reads
 * GuestCard after ShowDialog returns OK. Search, or Enter through the accept button, closes with
 * OK only when the box is non-empty; otherwise it warns and stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElbeRel.View.Supply {
	public class DialogGuestCard : Form {
		public DialogGuestCard() {
			InitializeComponent();
		}

		#region Properties

		public string GuestCard {
			get {
				return tbGuestCard.Text;
			}
			set {
				tbGuestCard.Text = value;
			}
		}

		#endregion

		/// <summary>
		/// Selecting all on focus and on activation lets a new scan or typed number replace the
		/// previous text.
		/// </summary>
		private void tbGuestCard_Enter( object sender, EventArgs e ) {
			tbGuestCard.SelectAll();
		}

		private void DialogGuestCard_Activated( object sender, EventArgs e ) {
			tbGuestCard.SelectAll();
		}

		private void btnSearch_Click( object sender, EventArgs e ) {
			if ( string.IsNullOrEmpty( GuestCard) ) {
				MessageBox.Show( "Wprowadź numer karty gościa!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void DialogGuestCard_KeyPress( object sender, KeyPressEventArgs e ) {
			// The form sees this key before the text box because KeyPreview is on, and setting
			// DialogResult closes the modal dialog with Abort.
			if (e.KeyChar == (char)Keys.Escape) {
				this.DialogResult = DialogResult.Abort;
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
			this.label1 = new System.Windows.Forms.Label();
			this.tbGuestCard = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.label1.AutoSize = true;
			this.label1.Location = new Point( 128, 21 );
			this.label1.Name = "label1";
			this.label1.Size = new Size( 66, 13 );
			this.label1.TabIndex = 5;
			this.label1.Text = "Karta gościa";

			this.tbGuestCard.Font = new Font( "Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 238 ) ) );
			this.tbGuestCard.Location = new Point( 54, 48 );
			this.tbGuestCard.MaxLength = 16;
			this.tbGuestCard.Name = "tbGuestCard";
			this.tbGuestCard.Size = new Size( 221, 21 );
			this.tbGuestCard.TabIndex = 0;
			this.tbGuestCard.Enter += new EventHandler( this.tbGuestCard_Enter );

			this.btnSearch.Location = new Point( 119, 75 );
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new Size( 75, 23 );
			this.btnSearch.TabIndex = 4;
			this.btnSearch.Text = "Szukaj";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new EventHandler( this.btnSearch_Click );

			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 321, 106 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.tbGuestCard );
			this.Controls.Add( this.btnSearch );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogGuestCard";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Dostawa - karta gościa";
			this.Activated += new EventHandler( this.DialogGuestCard_Activated );
			this.KeyPress += new KeyPressEventHandler( this.DialogGuestCard_KeyPress );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		
		private System.ComponentModel.IContainer components;
		private Label label1;
		private TextBox tbGuestCard;
		private Button btnSearch;
		#endregion
	}
}
