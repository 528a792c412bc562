/*
 * Login window that only collects input: the presenter reads ULogin and UPass and reports failure
 * through SetError. OK calls the TryLogin delegate, then puts focus back in the login box with its
 * text selected. Editing the login hides the error again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElbeRel.View.User
{
    public partial class LoginForm : Form, IView
    {

        public LoginForm()
        {
            InitializeComponent();
            // The designer gives lbResult text, so it starts hidden until SetError.
            lbResult.Visible = false;
        }

        /// <summary>
        /// While this is null, OK only refocuses the login box.
        /// </summary>
        public System.Action TryLogin;

        public string ULogin
        {
            get
            {
                return tbLogin.Text;
            }
        }
        public string UPass
        {
            get
            {
                return tbPass.Text;
            }
        }

        private void tbLoginPass_Validating(object sender, CancelEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (string.IsNullOrEmpty(tb.Text))
            {
                // Cancelling keeps focus in an empty box and shows the error icon until the box
                // has text.
                e.Cancel = true;
                errorProvider.SetError(tb, "Pole nie może być puste");
            }
            else
            {
                e.Cancel = false;
                errorProvider.SetError(tb, "");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (TryLogin != null)
            {
                TryLogin();
            }

            tbLogin.Focus();
            tbLogin.SelectAll();
        }


        internal void SetError(string message)
        {
            lbResult.Visible = true;
            lbResult.Text = message;
        }

        private void tbPass_Enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.SelectAll();
        }

        private void tbLogin_TextChanged(object sender, EventArgs e)
        {
            lbResult.Visible = false;
        }

        #region IView Members
        /// <summary>
        /// Explicit IView event, forwarded to the form's own Load.
        /// </summary>
        event System.EventHandler IView.Load
        {
            add
            {
                Load += value;
            }
            remove
            {
                Load -= value;
            }
        }

        public void SaveGUIProperties()
        {
        }

        #endregion
    }
}
