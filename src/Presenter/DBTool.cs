/*
 * Checks once a second whether the VDRS database is reachable, through a lazily created singleton,
 * and reports each result to whatever is assigned to SqlConnectionStatus. The timer is built and
 * started in the private constructor, so polling begins the first time Instance is read. Each tick
 * opens a fresh connection, runs a trivial statement and closes it. Any failure is logged and
 * reported as false. System.Timers.Timer raises Elapsed on a thread-pool thread, so listeners are
 * called off the UI thread.
 */
using System;
using System.Data.SqlClient;
using System.Timers;
using ElbeRel.Properties;
using ElbeRel.View;
using log4net;


namespace ElbeRel.Presenter
{
    class DBTool : PresenterBase<IView>
    {      
        /// <summary>
        /// Polling period in milliseconds, so one check per second.
        /// </summary>
        const int INTERVAL_CheckConnection = 1000;

        /// <summary>
        /// A null value means nobody listens, and the tick then skips the connection check
        /// entirely.
        /// </summary>
        public Action<bool> SqlConnectionStatus;
        

        private Timer _timerCheckSQLConnection;
        private static ILog _logger = LogManager.GetLogger(typeof(DBTool));

        private static DBTool _instance = null;
        private static readonly object _padlock = new object();
        /// <summary>
        /// Double-checked locking: the outer null test avoids taking the lock once the instance
        /// exists, and the inner test stops two threads that both passed the outer test from each
        /// building a DBTool and its timer.
        /// </summary>
        public static DBTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new DBTool();
                        }
                    }
                }
                return _instance;
            }
            set { _instance = value; }
        }

        private DBTool()
        {
            _timerCheckSQLConnection = new Timer(INTERVAL_CheckConnection);
            _timerCheckSQLConnection.Elapsed += new ElapsedEventHandler(_timerCheckSQLConnection_Elapsed);
            _timerCheckSQLConnection.Enabled = true;
        }

        void _timerCheckSQLConnection_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (SqlConnectionStatus != null)
                SqlConnectionStatus(CheckSqlConnection());   
        }

        /// <summary>
        /// Returns true only when opening the connection and switching to the VDRS database both
        /// succeed. Any exception, SQL or otherwise, is logged and turned into false, so callers
        /// never see a throw from here.
        /// </summary>
        public bool CheckSqlConnection()
        {
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.VDRSConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand("USE VDRS", con))
                {
                    try
                    {
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        return true;
                    }
                    catch (SqlException sqlexception)
                    {
                        _logger.Error(sqlexception.Message);
                        return false;
                    }
                    catch (Exception exception)
                    {
                        _logger.Error(exception.Message);
                        return false;
                    }                   
                }
            }
        }
    }
}
