using System;
using ElbeRel.Model;
using ElbeRel.Model.User;

namespace ElbeRel.Tests.Support
{
    /// <summary>
    /// The database as the tests reach it: through the program's own connection string, over the
    /// SQL Server stand-in.
    /// </summary>
    public static class TestDb
    {
        private static bool _loggedIn;

        /// <summary>A fresh data context, to read back what the program wrote.</summary>
        public static UPRSDataContext Context()
        {
            return new UPRSDataContext(Properties.Settings.Default.VDRSConnectionString);
        }

        /// <summary>
        /// Adds an active user and logs it in through UserSession, as the program's login does;
        /// the session of any earlier test is ended first. Returns the user's ID.
        /// </summary>
        public static int Login(bool admin)
        {
            if (_loggedIn)
                UserSession.Instance.EndSession();
            _loggedIn = false;
            UserSession.Instance = null;

            int uid;
            using (var db = Context())
            {
                string login = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
                var user = new UPRS_User
                {
                    Login = login,
                    FName = "Test",
                    LName = admin ? "Admin" : "User",
                    Pass = UserSession.Instance.CalculatePassword("haslo", "Test"),
                    IsAdmin = admin,
                    Active = true,
                    Deleted = false,
                    CreateDate = DateTime.Now
                };
                db.UPRS_User.InsertOnSubmit(user);
                db.SubmitChanges();
                uid = user.ID;
            }
            string msg;
            if (!UserSession.Instance.CreateSession(uid, out msg))
                throw new InvalidOperationException(msg);
            _loggedIn = true;
            return uid;
        }
    }
}
