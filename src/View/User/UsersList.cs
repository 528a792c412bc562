/*
 * User administration form that shows users and their sessions and passes every request out
 * through Action delegates, each carrying at most an id or a login. The lists are filled through
 * BindUserList and BindUserSession, and a single user's fields through BindUser. The U* properties
 * let the caller read back what was typed. _newUserMode, set only by NormalMode, decides whether
 * Save calls AddNewUser or UpdateUser and whether leaving the login box calls CheckLogin. Inside
 * this class only btnNew_Click calls NormalMode, and always with false, so a caller must call
 * NormalMode(true) to leave new-user mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.User
{
    public partial class UsersList : Form, IView
    {
        /// <summary>
        /// True while a new user is being entered; it switches Save from update to add and turns on
        /// login checking.
        /// </summary>
        bool _newUserMode = false;

        #region Action...
        /// <summary>
        /// Every handler checks its delegate for null before invoking it, so any of these may stay
        /// unassigned. The int arguments are Key values taken from the list boxes.
        /// </summary>
        public Action<int> GetUser;
        public Action GetUserList;
        public Action<int> DelUser;
        public Action AddNewUser;
        public Action<int> UpdateUser;
        public Action<int> KillSession;
        public Action<string> CheckLogin;
        #endregion

        #region Public Property
        /// <summary>
        /// AddNewUser and UpdateUser pass no field data, so the values are read here from the
        /// controls.
        /// </summary>
        public string UFirstName { get { return tbFName.Text; } }
        public string ULastName { get { return tbLName.Text; } }
        public string ULogin { get { return tbLogin.Text; } }
        public string UPassword { get { return tbPass.Text; } }
        public bool UIsAdmin { get { return cbAdmin.Checked; } }
        public bool UIsActive { get { return cbActive.Checked; } }
        #endregion

        public UsersList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ToList turns the dictionary into KeyValuePair items to match the designer's ValueMember
        /// "Key" and DisplayMember "Value"; an entry with key 5 shows its text and gives
        /// SelectedValue 5.
        /// </summary>
        internal void BindUserList(Dictionary<int, string> users)
        {
            lbUsers.DataSource = users.ToList();
        }

        internal void BindUserSession(Dictionary<int, string> sessions)
        {
            // An empty dictionary clears the session list, which is how NormalMode uses it.
            lbSessions.DataSource = sessions.ToList();
        }

        /// <summary>
        /// The password box stays empty: a password typed there replaces the stored one.
        /// </summary>
        internal void BindUser(UPRS_User user)
        {
            tbFName.Text = user.FName;
            tbLName.Text = user.LName;
            tbLogin.Text = user.Login;
            tbPass.Text = "";
            cbAdmin.Checked = user.IsAdmin;
            cbActive.Checked = user.Active;
        }

        /// <summary>
        /// false empties the fields for a new user and opens the login box; true goes back to
        /// editing the user chosen in the list, whose login cannot change.
        /// </summary>
        internal void NormalMode(bool normal)
        {
            // Locking the user list and the New, Delete and Kill buttons keeps them from acting on
            // a selected user while a new one is entered.
            _newUserMode = !normal;
            lbUsers.Enabled = normal;
            btnNew.Enabled = normal;
            btnDelete.Enabled = normal;
            btnKillSession.Enabled = normal;
            tbLogin.ReadOnly = normal;

            if (!normal)
            {
                tbFName.Text = "";
                tbLName.Text = "";
                tbLogin.Text = "";
                tbPass.Text = "";
                cbAdmin.Checked = false;
                // New users start out active and without admin rights.
                cbActive.Checked = true;
                BindUserSession(new Dictionary<int, string>());
                tbFName.Focus();
            }
        }

        /// <summary>
        /// Returns the selected Key, or 0 when nothing is selected or the value is not an int;
        /// callers treat 0 as "no selection".
        /// </summary>
        private int SelectedID(ListBox listBox)
        {
            if (listBox.SelectedValue is int)
            {
                return (int)listBox.SelectedValue;
            }
            return 0;
        }

        private void UsersList_Load(object sender, EventArgs e)
        {
            if (GetUserList != null)
            {
                GetUserList();
            }
        }

        private void lbUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Id 0 means nothing is selected, so no request is made.
            if (GetUser != null && SelectedID(lbUsers) != 0)
            {
                GetUser(SelectedID(lbUsers));
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NormalMode(false);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // In new-user mode the list selection is ignored.
            if (_newUserMode)
            {
                if (AddNewUser != null)
                    AddNewUser();
            }
            else if (UpdateUser != null && SelectedID(lbUsers) != 0)
            {
                UpdateUser(SelectedID(lbUsers));
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // && short-circuits, so the confirmation box appears only when a handler is assigned
            // and a user is selected.
            if (DelUser != null && SelectedID(lbUsers) != 0 &&
                MessageBox.Show("Czy usunąć użytkownika?", "Usuwanie użytkownika",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DelUser(SelectedID(lbUsers));
            }
        }

        private void btnKillSession_Click(object sender, EventArgs e)
        {
            // Uses the id from the session list, not the user list.
            if (KillSession != null && SelectedID(lbSessions) != 0)
            {
                KillSession(SelectedID(lbSessions));
            }
        }

        private void tbLogin_Validated(object sender, EventArgs e)
        {
            // Only in new-user mode, with a non-empty login, is the login passed to CheckLogin; in
            // edit mode the box is read-only.
            if (_newUserMode && CheckLogin != null && tbLogin.Text != "")
            {
                CheckLogin(tbLogin.Text);
            }
        }

        #region IView Members
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        public void SaveGUIProperties()
        {
        }
        #endregion
    }
}
