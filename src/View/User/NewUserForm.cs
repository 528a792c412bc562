/*
 * One-button dialog: clicking it invokes the CreateUser delegate when one is assigned, and
 * otherwise does nothing.
 */
using System;
using System.Windows.Forms;

namespace ElbeRel.View.User
{
    public partial class NewUserForm : Form, IView
    {
        public Action CreateUser;

        public NewUserForm()
        {
            InitializeComponent();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (CreateUser != null)
            {
                CreateUser();
            }
        }

        #region IView Members
        /// <summary>
        /// Subscribers to IView.Load are attached to the form's own Load event.
        /// </summary>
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
