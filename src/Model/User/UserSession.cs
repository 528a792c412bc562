/*
 * Keeps one logged-in user's session for the application and checks its MD5-based password and
 * checksum strings. CreateSession must succeed before the user and session properties are read,
 * because they read the _user and _userSession fields it fills. Those fields and the single
 * UPRSDataContext are shared by every method. The database is queried and changed through LINQ to
 * SQL, and failures are logged and turned into false or a message rather than thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.Security.Cryptography;

namespace ElbeRel.Model.User
{
    /// <summary>
    /// A process-wide object reached through Instance. Its one data context tracks the session row
    /// from CreateSession until EndSession deletes it.
    /// </summary>
    class UserSession
    {
        //
        // Singleton
        //
        private static UserSession _instance = null;
        private static readonly object _padlock = new object();

        //
        // UPRSDataContext
        //
        private UPRSDataContext _dataContext;

        //
        // UPRS_User
        //
        UPRS_User _user;

        /// <summary>
        /// Creates the instance lazily with double-checked locking, so concurrent first callers end
        /// up with the same object. Assigning the setter replaces the shared instance for all later
        /// callers.
        /// </summary>
        public static UserSession Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new UserSession();
                        }
                    }
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// These getters read fields that CreateSession fills, so calling them before a successful
        /// CreateSession throws NullReferenceException.
        /// </summary>
        public int SessionID { get { return _userSession.ID; } }
        /// <summary>
        /// First and last name joined by a single space.
        /// </summary>
        public string UName { get { return _user.FName + " " + _user.LName; } }
        public string ULogin { get { return _user.Login; } }
        public int UID { get { return _user.ID; } }
        public bool IsAdmin { get { return _user.IsAdmin; } }
        public DateTime? SessionTimeStart { get { return _userSession.StartTime; } }
        /// <summary>
        /// Subtracts the database start time from the local clock. The result is null when
        /// StartTime is null, through lifted nullable subtraction.
        /// </summary>
        public TimeSpan? SessionTime { get { return DateTime.Now - _userSession.StartTime; } }

        //
        // UPRS_UserSession
        private UPRS_UserSession _userSession;

        //
        // Logger file
        //
        private static ILog _logger = LogManager.GetLogger(typeof(UserSession));

        private UserSession()
        {
            _dataContext = new UPRSDataContext(Properties.Settings.Default.VDRSConnectionString);
        }

        /// <summary>
        /// Sprawdza sume verifykacyjną od modyfikowanego użytkownika
        /// </summary>
        /// <param name="md5hash"></param>
        internal void CheckCRC(string md5hash)
        {
        }

        /// <summary>
        /// Zwraca sumę kontrolną dla podanych danych użytkownika
        /// </summary>
        /// <param name="login"></param>
        /// <param name="admin"></param>
        /// <param name="active"></param>
        /// <returns></returns>
        internal string CalculateCRC(string login, bool admin, bool active)
        {
            // Hashes login + admin + active as text, where each bool becomes "True" or "False".
            // For example, "jan", true, false hashes "janTrueFalse".
            var md5 = MD5.Create();
            var bytes = md5.ComputeHash(Encoding.Default.GetBytes(login + admin.ToString() + active.ToString()));
            StringBuilder builder = new StringBuilder();

            // Each of the 16 MD5 bytes becomes two lowercase hex digits, giving a 32-character
            // string.
            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(bytes[i].ToString("x2"));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Prywatna metoda ppomocnicza do wyliczenia obywatelskiego 
        /// hasła dla użytkownika
        /// </summary>
        /// <param name="pass">Hasło użytkownika</param>
        /// <param name="fname">Imie użytkownika</param>
        /// <returns></returns>
        internal string CalculatePassword(string pass, string fname)
        {
            var md5 = MD5.Create();
            // Salts the password with the first and last letter of the first name. For example,
            // "abc" with "Anna" hashes "abcAa", and with "A" it hashes "abcAA". An empty fname
            // makes Substring throw.
            var bytes = md5.ComputeHash(Encoding.Default.GetBytes(pass + fname.Substring(0, 1) + fname.Substring(fname.Length - 1, 1)));
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append(bytes[i].ToString("x2"));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Metoda sprawdza zgodność hasło obywatelskiego 
        /// wyliczonego dla użytkownika
        /// </summary>
        /// <param name="pass">Hasło dla użytkownika</param>
        /// <param name="fname">Imie użytkownika</param>
        /// <param name="md5pass">MD5 obliczony dla podanego hasła</param>
        /// <returns></returns>
        internal bool CheckPassword(string pass, string fname, string md5pass)
        {
            // The empty checks come first so that CalculatePassword never receives an empty first
            // name.
            if (!String.IsNullOrEmpty(pass) && !String.IsNullOrEmpty(fname) && !String.IsNullOrEmpty(md5pass))
            {
                // The comparison is ordinal and case-sensitive, so the stored hash must be in the
                // same lowercase hex form.
                if (String.Equals(md5pass, CalculatePassword(pass, fname)))
                    return true;
                else
                    return false;
            }
            else return false;
        }

        /// <summary>
        /// Tworzy sesje użytkownika
        /// </summary>
        /// <param name="uid">ID Użytkownika</param>
        /// <param name="msg">Zwracana informacja, zwrotna</param>
        /// <returns>Zwraca true jeżeli operacja tworzenia sesji zakończyła sie sukcesem</returns>
        internal bool CreateSession(int uid, out string msg)
        {
            msg = "";
            try
            {
                // Any existing row for this user blocks a new session. A lookup failure counts as
                // no session, because IsTheyActiveSession returns false.
                if (IsTheyActiveSession(uid))
                {
                    msg = "W systemie istnieją już sesję dla tego użytkownika! Skontaktuj się z administratorem";
                    return false;
                }

                _userSession = new UPRS_UserSession();
                _userSession.UserID = uid;
                // The start time comes from the database server clock, not the local machine.
                _userSession.StartTime = _dataContext.GetDate();

                _dataContext.UPRS_UserSession.InsertOnSubmit(_userSession);

                _user = GetUser(uid);

                if (_user != null)
                {
                    // The row is written only after the user is confirmed to exist.
                    _dataContext.SubmitChanges();

                    // Re-reads the row to get its database-assigned ID. Single throws
                    // InvalidOperationException if the user has zero or several rows, and the
                    // catch below handles that.
                    _userSession =
                    (from s in _dataContext.UPRS_UserSession
                     where s.UserID == _user.ID
                     select s).Single();

                    msg = UName;
                    _logger.Info("Utworzono sesję ID: " + _userSession.ID + "Dla użytkownika: " + _userSession.UserID.ToString());
                    return true;
                }
                else
                {
                    // Calls DeleteOnSubmit on the session queued above, so it is not left pending
                    // on the shared context.
                    _dataContext.UPRS_UserSession.DeleteOnSubmit(_userSession);
                    msg = "Nie można pobrać obiektu użytkownika z bazy danych!";
                    _logger.Error("Nie można ustanowić obiektu użytkownika, dla UID: " + uid);
                    return false;
                }
            }
            catch (System.Data.SqlClient.SqlException dbEx)
            {
                msg = dbEx.Message;
                _logger.Error(dbEx.Message, dbEx);
                return false;
            }
            catch (InvalidOperationException ex)
            {
                msg = ex.Message;
                _logger.Error(ex.Message, ex);
                return false;
            }
        }

        private UPRS_User GetUser(int uid)
        {
            try
            {
                // Single throws when the ID matches no row or more than one. Any such exception
                // becomes null, which CreateSession treats as a failure.
                return (from u in _dataContext.UPRS_User
                        where u.ID == uid
                        select u).Single();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Sprawdza czy użyktownik nie ma aktualnie otwartej sesji
        /// </summary>
        /// <param name="uid">ID Użytkownika</param>
        /// <returns></returns>
        internal bool IsTheyActiveSession(int uid)
        {
            try
            {
                // Counts every stored session row for the user, whatever its age.
                return _dataContext.UPRS_UserSession.Any(s => s.UserID == uid);
            }
            catch (Exception)
            {
                _logger.Error("Nie udało się pobrać informację o trwających sesjach dla użytkownika: " + uid.ToString());
                return false;
            }
        }


        internal bool EndSession()
        {
            try
            {
                // Removes only the session held by this instance. If no session was created, the
                // argument is null and the general catch logs the exception.
                _dataContext.UPRS_UserSession.DeleteOnSubmit(_userSession);
                 _dataContext.SubmitChanges();
                _logger.Info("Usunięto sesję ID: Dla użytkownika: " + _userSession.UserID.ToString());
                return true;
            }
            catch (System.Data.SqlClient.SqlException dbEx)
            {
                _logger.Error(dbEx.Message, dbEx);
                return false;
            }
            catch (InvalidOperationException ex)
            {
                _logger.Error(ex.Message, ex);
                return  false;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// Użytkownik musi mieś prawo kasowania sesji dla 
        /// wybranego użytkownika
        /// </summary>
        /// <param name="uid"></param>
        internal void EndSession(int uid)
        {
            try {
                // Deletes every session row for the given user. Errors are logged and swallowed,
                // so the caller gets no failure signal.
                _dataContext.UPRS_UserSession.DeleteAllOnSubmit(
            from x in _dataContext.UPRS_UserSession
            where x.UserID == uid
            select x);

            _dataContext.SubmitChanges();
            }
            catch(Exception ex)
            {
                _logger.Error("Nie udało się usunąć sesji dla użytkownika ID="+uid.ToString());
                _logger.Error(ex.Message, ex);   
            }
        }


        /// <summary>
        /// Sprawdza czy obiekty sesji istnieje (co w sumie nie powinno się zdarzyć)
        /// </summary>
        /// <returns></returns>
        internal bool SessionValid()
        {
            try
            {
                // Asks the table whether the tracked session entity still exists. Errors are
                // logged and reported as false.
                return _dataContext.UPRS_UserSession.Contains(_userSession);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }
    }
}
