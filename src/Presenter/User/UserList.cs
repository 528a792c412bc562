/*
 * Presenter for a modal user-administration dialog. It loads, adds, updates and deletes user rows
 * and lists and ends their sessions through DataContext. The constructor wires each view event to
 * a handler and then shows the dialog. GetUser records the selected ID in _activeUserID, which
 * KillUserSession later uses to reload that user's sessions. The add, update and delete handlers
 * reload the user list in a finally block, so the list is rebuilt from the database whether or not
 * the change succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElbeRel.View.User;
using ElbeRel.View;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;
using ElbeRel.Model.User;

namespace ElbeRel.Presenter.User
{
    class UserList :PresenterBase<UsersList>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(UserList));
        /// <summary>
        /// Holds the ID last passed to GetUser and stays 0 until a user is selected.
        /// </summary>
        private int _activeUserID;


        public UserList()
        {
            View = new UsersList();
            View.GetUser     += new Action<int>(GetUser);
            View.GetUserList += new Action(GetUserList);
            View.DelUser     += new Action<int>(DeleteUser);
            View.AddNewUser  += new Action(AddNewUser);
            View.UpdateUser  += new Action<int>(UpdateUser);
            View.KillSession += new Action<int>(KillUserSession);
            View.CheckLogin  += new Action<string>(CheckLogin);

            // ShowDialog blocks until the dialog closes, so every handler must be subscribed
            // before this call to be in place while the form is open.
            View.ShowDialog();
        }


        private void GetUser(int id)
        {
            _activeUserID = id;

            // FirstOrDefault yields null for a deleted or missing ID; the user.ID access below
            // then throws inside the try, and the error is logged instead of reaching the view.
            UPRS_User user = DataContext.UPRS_User.Where(u => u.ID == id && u.Deleted == false).FirstOrDefault(); 
            try
            {
                View.BindUser(user);
                View.BindUserSession(GetUserSession(user.ID));
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        private void GetUserList() 
        {
            Dictionary<int,string> uzytkownicy = new Dictionary<int,string>();

            // Only users not marked Deleted are listed. Each label joins first and last name with
            // a space, so "A" and "B" give "A B".
            var list = from u in DataContext.UPRS_User.Where(u => u.Deleted == false)
                       select new
                       {
                           ID = u.ID,
                           Nazwa = u.FName + " " + u.LName
                       };

            // ToDictionary runs outside the try, so a query error or a duplicate ID throws to
            // whoever raised GetUserList instead of being logged.
            uzytkownicy = list.ToDictionary(k => k.ID, v => v.Nazwa);

            try
            {
                View.BindUserList(uzytkownicy);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns every session row for the user, keyed by session ID. Session 12 is labelled "12
        /// - " followed by its start time text.
        /// </summary>
        private Dictionary<int, string> GetUserSession(int uid)
        {
            Dictionary<int, string> sessionsDict = new Dictionary<int, string>();

            var list = from us in DataContext.UPRS_UserSession.Where(us => us.UserID == uid)
                       select new
                       {
                           ID = us.ID,
                           Opis = us.ID + " - " + us.StartTime.ToString()
                       };

            sessionsDict = list.ToDictionary(k => k.ID, v => v.Opis);

            return sessionsDict;
        }

        private void DeleteUser(int id)
        {
            UPRS_User user = null;
            try
            {
                // Single throws when no row matches, so a stale ID ends in the generic catch and
                // is only logged. A delete that fails is taken back, so no later save retries it.
                user = DataContext.UPRS_User.Where(u => u.ID == id).Single();

                DataContext.UPRS_User.DeleteOnSubmit(user);
                DataContext.SubmitChanges();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                if (user != null)
                    DataContext.UPRS_User.InsertOnSubmit(user);
                // Database errors are shown to the user and logged. The general catch below only
                // logs.
                using (ALMessageBox ms = new ALMessageBox())
                {
                    ms.ShowMessage(ex.Message, "Błąd", MessageBoxIcon.Error);
                }

                _logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                if (user != null)
                    DataContext.UPRS_User.InsertOnSubmit(user);
                _logger.Error(ex.Message, ex);
            }
            finally
            {
                // Running in finally keeps the view's list matching the database after both
                // success and failure.
                GetUserList();
            }
        }

        private void AddNewUser()
        {
            UPRS_User user = new UPRS_User();

            try
            {
                user.FName = View.UFirstName;
                user.LName = View.ULastName;
                user.Login = View.ULogin;
                // The hash is derived from the password and the first name. UpdateUser rehashes
                // with the same pair, so the two methods must agree on these inputs.
                user.Pass = UserSession.Instance.CalculatePassword(View.UPassword,View.UFirstName);
                user.IsAdmin = View.UIsAdmin;
                user.Active = View.UIsActive;
                user.CreateDate = DataContext.GetDate();

                DataContext.UPRS_User.InsertOnSubmit(user);
                DataContext.SubmitChanges();
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                // Database errors here are shown to the user but not logged.
                using (ALMessageBox ms = new ALMessageBox())
                {
                    ms.ShowMessage(ex.Message, "Błąd", MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
               _logger.Error(ex.Message, ex);
            }
            finally
            {
                // In finally, so the view leaves its editing mode even when the insert fails.
                View.NormalMode(true);
                GetUserList(); 
            }
        }

        private void UpdateUser(int id)
        {
            try
            {
                UPRS_User user = DataContext.UPRS_User.Where(u => u.ID == id).Single();

                user.FName = View.UFirstName;
                user.LName = View.ULastName;

                //jeżeli nadano nowe hasło to przypisz nowe zahashowanę hasło
                if (!string.IsNullOrEmpty(View.UPassword) && !string.IsNullOrEmpty(View.UFirstName))
                {
                    user.Pass = UserSession.Instance.CalculatePassword(View.UPassword, View.UFirstName);
                }
                user.IsAdmin = View.UIsAdmin;
                user.Active = View.UIsActive;

                //Obliczanie CRC permissions
                user.PermCRC = UserSession.Instance.CalculateCRC(View.ULogin, View.UIsAdmin, View.UIsActive);

                // The user was loaded through DataContext, so its changed properties are tracked
                // and this call writes them.
                DataContext.SubmitChanges();
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                using (ALMessageBox ms = new ALMessageBox())
                {
                    ms.ShowMessage(ex.Message, "Błąd", MessageBoxIcon.Error);
                }
                _logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
            finally
            {
                GetUserList();
            }
        }

        private void KillUserSession(int sessionID)
        {
            try
            {
                // The signed-in user cannot end their own current session. The return skips the
                // delete but still runs inside the try.
                if (UserSession.Instance.SessionID == sessionID)
                {
                    MessageBox.Show("Nie może zakończyć własnej sesji!", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Single throws if the session is already gone. The catch below reports this as a
                // failed removal.
                UPRS_UserSession userSession = DataContext.UPRS_UserSession.Where(x => x.ID == sessionID).Single();
                DataContext.UPRS_UserSession.DeleteOnSubmit(userSession);
                DataContext.SubmitChanges();

                // Reloads the sessions of the user last selected through GetUser, not of the
                // session's owner as stored in the row.
                View.BindUserSession(GetUserSession(_activeUserID));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas usuwania sesji użytkownika", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }
        
        private void CheckLogin(string login)
        {
            
            // The count ignores the Deleted flag, so a deleted user's login still counts as taken.
            // A match only shows a notice and blocks nothing.
            if (DataContext.UPRS_User.Count(x => x.Login == login) > 0)
            {
                MessageBox.Show("Podany login jest już zajęty!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
    }
}
