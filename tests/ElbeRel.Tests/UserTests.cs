/*
 * Drives the login and user-list dialogs end to end through Dialogs: each test seeds rows through
 * the data context, opens the form as the program does, answers the modal forms from the timer,
 * then reads the database back. Login wraps UserLogin.LoginUser and captures the refusal text.
 * RunUserList opens the list, lets extra message expectations be queued first, and fails the test
 * when an expected dialog went unanswered or an unexpected one appeared. Users get random logins,
 * so rows from other tests or runs do not clash.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.Presenter.User;
using ElbeRel.Tests.Support;
using ElbeRel.View.User;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The login dialog and Ustawienia → Użytkownicy: list, show, add, update, delete, end a
    /// session, taken login.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// Inserts a user whose hash is for "haslo" salted by the given first name, with a random
        /// 13-character login starting with u; withSession adds one open session row, which needs
        /// the user's ID and so a second SubmitChanges.
        /// </summary>
        internal static UPRS_User AddUser(string fname, bool admin, bool active, bool withSession)
        {
            using (var db = TestDb.Context())
            {
                var user = new UPRS_User
                {
                    Login = "u" + Guid.NewGuid().ToString("N").Substring(0, 12),
                    FName = fname,
                    LName = "Kowalski",
                    Pass = UserSession.Instance.CalculatePassword("haslo", fname),
                    IsAdmin = admin,
                    Active = active,
                    CreateDate = DateTime.Now
                };
                db.UPRS_User.InsertOnSubmit(user);
                db.SubmitChanges();
                if (withSession)
                {
                    db.UPRS_UserSession.InsertOnSubmit(new UPRS_UserSession { UserID = user.ID, StartTime = DateTime.Now });
                    db.SubmitChanges();
                }
                return user;
            }
        }

        /// <summary>
        /// Types into the login form's fields and presses OK; the form may stay open afterwards
        /// when the login is refused.
        /// </summary>
        internal static void FillLogin(LoginForm f, string login, string pass)
        {
            Dialogs.Find<TextBox>(f, "tbLogin").Text = login;
            Dialogs.Find<TextBox>(f, "tbPass").Text = pass;
            Dialogs.Click(f, "OK");
        }

        /// <summary>Logs in as the program does; a refused login leaves its message and is closed.</summary>
        static bool Login(string login, string pass, out int uid, out string error)
        {
            // Set inside the handler only when the result label is showing, so it stays null for
            // an accepted login.
            string message = null;
            using (var dialogs = new Dialogs().Then<LoginForm>(f =>
            {
                FillLogin(f, login, pass);
                var result = Dialogs.Find<Label>(f, "lbResult");
                // A visible result label means the form stayed open with an error, so the handler
                // closes it itself to let LoginUser return.
                if (result.Visible)
                {
                    message = result.Text;
                    f.Close();
                }
            }))
            {
                // LoginUser shows the login modally; the Dialogs timer fills it while this call
                // waits.
                bool ok = new UserLogin().LoginUser(out uid);
                // Fails the test if the login form never appeared.
                Assert.True(dialogs.AllAnswered);
                error = message;
                return ok;
            }
        }

        /// <summary>Opens the user list as the Shell does; the answer runs once the list is shown.</summary>
        static Dialogs RunUserList(Action<UsersList> answer, Func<Dialogs, Dialogs> thenMessages = null)
        {
            // The answer is posted to the list's message queue instead of running inside the timer
            // tick, so it runs once the form has finished showing, and the Close after it ends the
            // modal loop.
            var dialogs = new Dialogs().Then<UsersList>(f => f.BeginInvoke(new Action(() =>
            {
                answer(f);
                f.Close();
            })));
            // Extra expectations such as message-box answers are queued after the list's handler,
            // so they match the dialogs the answer opens.
            if (thenMessages != null)
                thenMessages(dialogs);
            // Disposing stops the timer only after UserList's constructor has returned, that is
            // after the list has closed.
            using (dialogs)
            {
                new UserList();
            }
            Assert.True(dialogs.AllAnswered);
            // Each dialog no handler expected was cancelled and recorded, so any extra message box
            // fails the test.
            Assert.Empty(dialogs.Unexpected);
            return dialogs;
        }

        /// <summary>
        /// Selects by value, the user or session ID, not by position.
        /// </summary>
        static void Select(UsersList f, string list, int id)
        {
            Dialogs.Find<ListBox>(f, list).SelectedValue = id;
        }

        /// <summary>
        /// Returns null once the row is gone, which the delete test relies on.
        /// </summary>
        static UPRS_User Reload(int id)
        {
            using (var db = TestDb.Context())
                return db.UPRS_User.SingleOrDefault(u => u.ID == id);
        }

        [Fact]
        public void ActiveUserLogsInWithItsPassword()
        {
            var user = AddUser("Marek", false, true, false);
            int uid;
            string error;

            Assert.True(Login(user.Login, "haslo", out uid, out error));
            Assert.Equal(user.ID, uid);
        }

        [Fact]
        public void WrongPasswordInactiveOrUnknownUserIsRefused()
        {
            var user = AddUser("Marek", false, true, false);
            var inactive = AddUser("Olga", false, false, false);
            int uid;
            string error;

            // Only the wrong password's message is checked; the other two refusals only have to
            // return false.
            Assert.False(Login(user.Login, "zle", out uid, out error));
            Assert.Equal("Błędny login lub hasło", error);
            Assert.False(Login(inactive.Login, "haslo", out uid, out error));
            Assert.False(Login("nieznany", "haslo", out uid, out error));
        }

        [Fact]
        public void ClosingTheLoginCancels()
        {
            int uid;
            // Closing the form without filling it must make LoginUser return false.
            using (new Dialogs().Then<LoginForm>(f => f.Close()))
                Assert.False(new UserLogin().LoginUser(out uid));
        }

        [Fact]
        public void AdminAddsAUserWhoCanLogIn()
        {
            string login = "n" + Guid.NewGuid().ToString("N").Substring(0, 12);
            bool listed = false;

            RunUserList(f =>
            {
                Dialogs.Click(f, "Nowy");
                Dialogs.Find<TextBox>(f, "tbFName").Text = "Jan";
                Dialogs.Find<TextBox>(f, "tbLName").Text = "Nowak";
                Dialogs.Find<TextBox>(f, "tbLogin").Text = login;
                Dialogs.Find<TextBox>(f, "tbPass").Text = "tajne";
                Dialogs.Find<CheckBox>(f, "cbAdmin").Checked = true;
                Dialogs.Click(f, "Zapisz");
                // Read while the list is still open, since the form closes right after the answer.
                listed = Dialogs.Find<ListBox>(f, "lbUsers").Items.Cast<object>().Any(i => i.ToString().Contains("Jan Nowak"));
            });

            UPRS_User user;
            using (var db = TestDb.Context())
                user = db.UPRS_User.Single(u => u.Login == login);
            Assert.True(listed);
            Assert.True(user.IsAdmin && user.Active && !user.Deleted);
            int uid;
            string error;
            // Proves the saved hash matches the password typed into the form.
            Assert.True(Login(login, "tajne", out uid, out error));
        }

        [Fact]
        public void AdminUpdatesAUserShownWithItsSessions()
        {
            var user = AddUser("Ewa", false, true, true);
            int sessions = 0;
            string shown = null;

            RunUserList(f =>
            {
                // A new user saved first empties the session list, which must show "id - start" again.
                Dialogs.Click(f, "Nowy");
                Dialogs.Find<TextBox>(f, "tbFName").Text = "Nowa";
                Dialogs.Find<TextBox>(f, "tbLogin").Text = "n" + Guid.NewGuid().ToString("N").Substring(0, 12);
                Dialogs.Find<TextBox>(f, "tbPass").Text = "tajne";
                Dialogs.Click(f, "Zapisz");
                Select(f, "lbUsers", user.ID);
                var list = Dialogs.Find<ListBox>(f, "lbSessions");
                sessions = list.Items.Count;
                // The first session line, checked further down against the "ID - start" pattern.
                shown = list.GetItemText(list.Items[0]);
                Dialogs.Find<TextBox>(f, "tbLName").Text = "Zmieniona";
                Dialogs.Find<TextBox>(f, "tbPass").Text = "nowe";
                Dialogs.Find<CheckBox>(f, "cbAdmin").Checked = true;
                Dialogs.Find<CheckBox>(f, "cbActive").Checked = false;
                Dialogs.Click(f, "Zapisz");
            });

            var saved = Reload(user.ID);
            // One session, the one AddUser inserted with withSession set.
            Assert.Equal(1, sessions);
            // An ID, a space-dash-space and the first digit of the start time.
            Assert.Matches(@"^\d+ - \d", shown);
            Assert.Equal("Zmieniona", saved.LName);
            // The new hash is still salted with the unchanged first name Ewa.
            Assert.True(UserSession.Instance.CheckPassword("nowe", "Ewa", saved.Pass));
            Assert.True(saved.IsAdmin);
            Assert.False(saved.Active);
            // The stored checksum must be recomputed from the login with the new admin and active
            // values, true and false.
            Assert.Equal(UserSession.Instance.CalculateCRC(user.Login, true, false), saved.PermCRC);
        }

        [Fact]
        public void UpdateWithoutPasswordKeepsThePassword()
        {
            var user = AddUser("Adam", false, true, false);

            RunUserList(f =>
            {
                Select(f, "lbUsers", user.ID);
                // Saved with the password box left empty.
                Dialogs.Click(f, "Zapisz");
            });

            // The hash must be unchanged, so an empty password box does not overwrite it.
            Assert.Equal(user.Pass, Reload(user.ID).Pass);
        }

        [Fact]
        public void AdminDeletesAUser()
        {
            var user = AddUser("Piotr", false, true, false);

            RunUserList(f =>
            {
                Select(f, "lbUsers", user.ID);
                // The delete asks for confirmation, answered Yes by the expectation passed to
                // RunUserList.
                Dialogs.Click(f, "Usuń");
            }, d => d.Message("Yes"));

            Assert.Null(Reload(user.ID));
        }

        [Fact]
        public void DeleteOfAUserChangedElsewhereFailsAndTheNextSaveStillWorks()
        {
            var user = AddUser("Piotr", false, true, false);
            string login = "n" + Guid.NewGuid().ToString("N").Substring(0, 12);

            RunUserList(f =>
            {
                Select(f, "lbUsers", user.ID);
                // Changing the row in a separate context after it was selected leaves the list
                // with a stale copy, so the delete that follows must fail.
                using (var db = TestDb.Context())
                {
                    db.UPRS_User.Single(u => u.ID == user.ID).LName = "Zmieniony";
                    db.SubmitChanges();
                }
                Dialogs.Click(f, "Usuń");
                // A new user saved after the failed delete shows the list can still write.
                Dialogs.Click(f, "Nowy");
                Dialogs.Find<TextBox>(f, "tbFName").Text = "Jan";
                Dialogs.Find<TextBox>(f, "tbLogin").Text = login;
                Dialogs.Find<TextBox>(f, "tbPass").Text = "tajne";
                Dialogs.Click(f, "Zapisz");
            }, d => d.Message("Yes"));

            // The row survived and kept the other context's change.
            Assert.Equal("Zmieniony", Reload(user.ID).LName);
            using (var db = TestDb.Context())
                Assert.True(db.UPRS_User.Any(u => u.Login == login));
        }

        [Fact]
        public void AdminEndsAnotherUsersSessionButNotItsOwn()
        {
            // Logs in as admin, so UserSession.Instance holds the session that must not be ended.
            int adminID = TestDb.Login(true);
            var other = AddUser("Kasia", false, true, true);

            var dialogs = RunUserList(f =>
            {
                Select(f, "lbUsers", other.ID);
                Dialogs.Click(f, "Zakończ sesję");
                Select(f, "lbUsers", adminID);
                // Picks the admin's own current session, which the second click must refuse with a
                // message answered OK.
                Select(f, "lbSessions", UserSession.Instance.SessionID);
                Dialogs.Click(f, "Zakończ sesję");
            }, d => d.Message("OK"));

            using (var db = TestDb.Context())
            {
                // The other user's only session is gone while the admin's stays.
                Assert.False(db.UPRS_UserSession.Any(s => s.UserID == other.ID));
                Assert.True(db.UPRS_UserSession.Any(s => s.ID == UserSession.Instance.SessionID));
            }
            // Texts holds each dialog's title, labels and message text, so the refusal can be
            // found there.
            Assert.Contains(dialogs.Texts, t => t.Contains("Nie może zakończyć własnej sesji!"));
        }

        [Fact]
        public void TakenLoginIsWarnedAbout()
        {
            var user = AddUser("Zofia", false, true, false);

            var dialogs = RunUserList(f =>
            {
                Dialogs.Click(f, "Nowy");
                var login = Dialogs.Find<TextBox>(f, "tbLogin");
                // Focus is moved off the login box after typing, as a user would leave the field;
                // the warning is expected from that.
                login.Focus();
                login.Text = user.Login;
                Dialogs.Find<TextBox>(f, "tbPass").Focus();
                // Under Mono the warning comes once more when the list closes.
            }, d => d.AnyMessages());

            // Any number of warnings is accepted; at least one must carry this text.
            Assert.Contains(dialogs.Texts, t => t.Contains("Podany login jest już zajęty!"));
        }
    }
}
