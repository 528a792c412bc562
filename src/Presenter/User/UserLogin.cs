using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.View.User;
using log4net;

namespace ElbeRel.Presenter.User
{
    /// <summary>
    /// Presenter for the login dialog: an active, not deleted user whose password matches closes
    /// the dialog with OK; closing it any other way cancels the login.
    /// </summary>
    class UserLogin : PresenterBase<LoginForm>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(UserLogin));
        private int _uid;

        public UserLogin()
        {
            View = new LoginForm();
            View.TryLogin += new Action(TryLogin);
            View.FormClosing += new FormClosingEventHandler(View_FormClosing);
        }

        internal bool LoginUser(out int uid)
        {
            DialogResult result = View.ShowDialog();
            View.Dispose();

            uid = _uid;
            return result == DialogResult.OK;
        }

        private void TryLogin()
        {
            try
            {
                UPRS_User user = DataContext.UPRS_User.Where(u => u.Login == View.ULogin && u.Active == true && u.Deleted == false).FirstOrDefault();

                if (user != null && UserSession.Instance.CheckPassword(View.UPass, user.FName, user.Pass))
                {
                    _uid = user.ID;
                    View.DialogResult = DialogResult.OK; //zamknij dialog
                }
                else
                {
                    View.SetError("Błędny login lub hasło");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                View.SetError("Brak połączenia z bazą danych!");
            }
        }

        /// <summary>
        /// An empty login box cancels its validation, which would also keep the dialog from
        /// closing; the dialog may always be closed.
        /// </summary>
        private void View_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }
    }
}
