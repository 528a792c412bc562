/*
 * Imports supply and shipping rows from an Excel workbook into the database through two
 * stored-procedure calls, and reports every row to the import dialog. The constructor subscribes
 * to the view's StartImport event and shows the dialog modally, so the whole import runs inside
 * that event while the dialog is open. ImportData builds a Jet OLE DB connection string from the
 * chosen path, then runs LoadSupplies and LoadShippings in that order over one connection object,
 * which each opens and closes in turn. Each loader reads one worksheet, hands the reader to its
 * Process method, and prints totals.
 */
using System;
using System.Data ;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using ElbeRel.Model.User;
using ElbeRel.View.Notice;
using log4net;

namespace ElbeRel.Presenter.Notice
{
    class NoticeDataImport : PresenterBase<View.Notice.NoticeDataImport>
    {
        /// <summary>
        /// The Process methods read columns by position, so the column order here must stay: 0
        /// order number, 1 and 2 dates, 3 supplier. The $ suffix addresses a worksheet by name.
        /// </summary>
        const string cmdQuerySupply = "SELECT numer_zamówienia, data_od, data_do, dostawca FROM [Dostawa$]";
        /// <summary>
        /// Column positions read by ProcessShipping: 0 transport number, 1 and 2 dates, 3 to 5 text
        /// fields.
        /// </summary>
        const string cmdQueryShipping = "SELECT nr_transportu, data_od, data_do, kierowca, nr_rej, spedycja FROM [Spedycja$]";

        string XlsConnectionString;
        OleDbConnection dbConnection;
        OleDbCommand dbCommand;
        /// <summary>
        /// Shared by each Load method and its Process method; the Process methods read this field
        /// rather than their parameter, which holds the same reader.
        /// </summary>
        OleDbDataReader dataReader;
        string FilePath;

        private static ILog _logger = LogManager.GetLogger(typeof(NoticeDataImport));

        public NoticeDataImport()
        {
            View = new View.Notice.NoticeDataImport();
            View.StartImport += new Action<string>(ImportData);
            // ShowDialog blocks until the dialog closes, so the constructor returns only after any
            // imports have run.
            View.ShowDialog();
        }


        /// <summary>
        /// Marks results as unsaved first. Both loaders catch their own exceptions, so
        /// SaveResults(true) is reached whenever the file exists, even if every row failed. A
        /// missing file is only logged, and the flag stays false.
        /// </summary>
        void ImportData(string filePath)
        {
            View.SaveResults(false);

            if (File.Exists(filePath))
            {
                FilePath = filePath;
                CreateXlsConnection();
                // One connection is created per import and reused by both loaders.
                dbConnection = new OleDbConnection(XlsConnectionString);

                LoadSupplies();
                LoadShippings();               

                View.SaveResults(true);
            }
            else
            {
                _logger.Error("Import Data: File not exists! " + filePath);
            }
        }

        /// <summary>
        /// HDR=YES makes the first sheet row supply the column names used in the queries, and that
        /// row is not returned as data. Excel 8.0 is the Excel 97-2003 .xls format.
        /// </summary>
        void CreateXlsConnection()
        {

            XlsConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;";
            XlsConnectionString += "Data Source=" +  FilePath + ";";
            XlsConnectionString += "Extended Properties=\"Excel 8.0;HDR=YES\";";
        }

        /// <summary>
        /// The stored procedure signals success by returning 0. Any other return value, or any
        /// exception, counts as a failed row.
        /// </summary>
        bool InsertSupply(long orderNo, DateTime dateFrom, DateTime dateTo, string supplier)
        {
            try
            {                
                if (DataContext.UPRS_ImportSupply(orderNo, dateFrom, dateTo, supplier) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException sqlex)
            {
                // A SQL error from the insert is counted as a failure, logged and shown in the log.
                _logger.Error("Import dostawy " + sqlex.Message);
                View.AppendMessage(sqlex.Message, false);
                return false;
            }
            catch (Exception e)
            {
                _logger.Error("Import dostawy " + e.Message);
                View.AppendMessage(e.Message, false);
                return false;
            }
        }

        void LoadSupplies()
        {
            View.AppendMessage(">> IMPORT DOSTAW <<", true);
            try
            {
                // Closed again in the finally block, so LoadShippings can reopen the same
                // connection object.
                dbConnection.Open();
                //wypisz dane z pliku xls             
                dbCommand = new OleDbCommand(cmdQuerySupply, this.dbConnection);
                dataReader = dbCommand.ExecuteReader();

                if (dataReader.HasRows)
                {
                    int[] rowCounts;

                    // Counter layout is [0] rows read, [1] inserted and [2] rejected by the
                    // insert. A row whose cells fail conversion raises only [0]. For example, 5
                    // rows with one bad date, 3 inserts and 1 rejection print Razem 5, Poprawnie
                    // 3, Błędnie 1.
                    ProcessSupplies(dataReader, out rowCounts);

                    View.AppendMessage("--------------------------------", true);
                    View.AppendMessage("Razem: " + rowCounts[0].ToString() + " rekordów", true);
                    View.AppendMessage(" Poprawnie: " + rowCounts[1].ToString(), false);
                    View.AppendMessage(" Błędnie: " + rowCounts[2].ToString(), false);
                }
                else
                {
                    View.AppendMessage("--------------------------------", true);
                    View.AppendMessage("Brak rekordów do przetworzenia!", true);
                }
            }
            catch (OleDbException olexception)
            {
                View.AppendMessage("Wystąpił problem z pobraniem danych z pliku!", true, Color.Red);
                View.AppendMessage(olexception.Message, true);
                _logger.Error("Import Dostaw: " + olexception.Message);
            }
            catch (Exception exception)
            {
                View.AppendMessage("Wystąpił problem z pobraniem danych z pliku!", true, Color.Red);
                View.AppendMessage(exception.Message, true);
                _logger.Error("Import Dostaw: " + exception.Message);            
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }

                // The state check covers the case where Open itself threw and there is nothing to
                // close.
                if (this.dbConnection.State == ConnectionState.Open)
                {
                    dbConnection.Close();
                }
            }

        }

        /// <summary>
        /// Reads until the worksheet is exhausted. Each row is converted first, and only a fully
        /// converted row is passed to InsertSupply.
        /// </summary>
        void ProcessSupplies(OleDbDataReader DBReader, out int[] processRowResults)
        {
            processRowResults = new int[3] { 0, 0, 0 };
            while (dataReader.Read())
            {
                processRowResults[0]++;               

                // Passes the running row count, not a percentage; after the third row the view
                // receives 3, and 100 is sent once the loop ends.
                View.ReportProgress(processRowResults[0]);

                DateTime _dateFrom;
                DateTime _dateTo;
                long _orderNo;
                string _supplier;

                try
                {
                    // GetDateTime and GetDouble throw when a cell holds another type, such as text
                    // in a date column, and the catch below then skips the row. Numeric cells
                    // arrive as double, and Convert.ToInt64 rounds to the nearest whole number, so
                    // 12345.6 becomes 12346.
                    _dateFrom = dataReader.GetDateTime(1);
                    _dateTo = dataReader.GetDateTime(2);
                    _orderNo = Convert.ToInt64(dataReader.GetDouble(0));
                    // An empty cell comes back as DBNull, whose ToString gives an empty supplier
                    // rather than an error.
                    _supplier = dataReader.GetValue(3).ToString();
                }
                catch (Exception exception)
                {
                    View.AppendMessage("Wystąpił problem z danymi rekordu nr " + processRowResults[0].ToString(), true, Color.Red);
                    View.AppendMessage(exception.Message, true);
                    // Skips the insert, so this row raises only the total counter.
                    continue;
                }

                if (InsertSupply(_orderNo, _dateFrom, _dateTo, _supplier))
                {
                    processRowResults[1]++;                        
                    View.AppendMessage("[Zam]: " + _orderNo.ToString() + " [Data]: " + _dateFrom.ToString() + " -> " + _dateTo.ToString() + " [Dst]: " + _supplier.ToString(), true);
                }
                else
                {
                    processRowResults[2]++;
                    View.AppendMessage("[Zam]: " + _orderNo.ToString() + " [Data]: " + _dateFrom.ToShortDateString() + " -> " + _dateTo.ToString() + " [Dst]: " + _supplier.ToString(), true, Color.Red);
                }
            }
            // Sent after the loop, so the view ends at 100 even when fewer or more rows were read.
            View.ReportProgress(100);
        }

        /// <summary>
        /// Follows the same steps as LoadSupplies on the shipping worksheet. On a read error, only
        /// the fixed message goes to the view; the exception text goes to the log.
        /// </summary>
        void LoadShippings()
        {
            View.AppendMessage(">> IMPORT SPEDYCJI <<", true);
            try
            {
                dbConnection.Open();
                #region
                //wypisz dane z pliku xls
                dbCommand = new OleDbCommand(cmdQueryShipping, this.dbConnection);
                dataReader = dbCommand.ExecuteReader();

                if (dataReader.HasRows)
                {
                    int[] rowCounts;

                    ProcessShipping(dataReader, out rowCounts);

                    View.AppendMessage("--------------------------------", true);
                    View.AppendMessage("Razem: " + rowCounts[0].ToString() + " rekordów", true);
                    View.AppendMessage(" Poprawnie: " + rowCounts[1].ToString(), false);
                    View.AppendMessage(" Błędnie: " + rowCounts[2].ToString(), false);
                }
                else
                {
                    View.AppendMessage("--------------------------------", true);
                    View.AppendMessage("Brak rekordów do przetworzenia!", true);
                }
                #endregion
            }
            catch (OleDbException olexception)
            {
                View.AppendMessage("Wystąpił problem z pobraniem danych z pliku!", true, Color.Red);
                _logger.Error("Import Dostaw: " + olexception.Message);
            }
            catch (Exception exception)
            {
                View.AppendMessage("Wystąpił problem z pobraniem danych z pliku!", true, Color.Red);
                _logger.Error("Import Dostaw: " + exception.Message);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }

                if (this.dbConnection.State == ConnectionState.Open)
                {
                    dbConnection.Close();
                }
            }

        }

        /// <summary>
        /// Uses the same counter layout as ProcessSupplies. A conversion failure prints a generic
        /// message without the row number, and the row raises only the total.
        /// </summary>
        void ProcessShipping(OleDbDataReader DBReader, out int[] processRowResults)
        {
            processRowResults = new int[3] { 0, 0, 0 };
            while (dataReader.Read())
            {
                processRowResults[0]++;

                View.ReportProgress(processRowResults[0]);

                long _shipNo;
                DateTime _dateFrom; 
                DateTime _dateTo;
                string _driver;
                string _licPlate;
                string _shipper;

                try
                {
                    // Convert.ToInt64 on the raw value accepts a numeric cell or numeric text. An
                    // empty cell is DBNull, which throws and lands in the catch below.
                    _shipNo = Convert.ToInt64(dataReader.GetValue(0));
                    _dateFrom = dataReader.GetDateTime(1);
                    _dateTo = dataReader.GetDateTime(2);
                    _driver = dataReader.GetValue(3).ToString();
                    _licPlate = dataReader.GetValue(4).ToString();
                    _shipper = dataReader.GetValue(5).ToString();
                }
                catch ( Exception )
                {
                    View.AppendMessage("Błędny format danych", true, Color.Red);
                    continue;   
                }

                if (InsertShipping(_shipNo, _dateFrom, _dateTo, _driver, _licPlate, _shipper))
                {
                    processRowResults[1]++;
                    View.AppendMessage("[Tran]: " + _shipNo.ToString() +
                        "[Data]: " + _dateFrom.ToShortDateString() + " -> " + _dateTo.ToString() +
                       " [Kier]: " + _driver + " [NrRej]: " + _licPlate +
                        " [Sped]: " + _shipper, true);
                }
                else
                {
                    processRowResults[2]++;
                    View.AppendMessage("[Tran]: " + _shipNo.ToString() +
                        "[Data]: " + _dateFrom.ToShortDateString() + " -> " + _dateTo.ToString() +
                       " [Kier]: " + _driver + " [NrRej]: " + _licPlate +
                        " [Sped]: " + _shipper, true, Color.Red);
                }

            }
            View.ReportProgress(100);
        }

        /// <summary>
        /// Returns true only when the procedure returns 0. All exceptions are logged, shown in the
        /// view and reported as a failed row.
        /// </summary>
        bool InsertShipping(long shipNo, DateTime dateFrom, DateTime dateTo, string Driver, string LicPlate, string Shipper)
        {
            try
            {
                
                if (DataContext.UPRS_ImportShipping(shipNo, dateFrom, dateTo, Driver, LicPlate, Shipper) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                _logger.Error("Import Spedycji: " + e.Message);
                View.AppendMessage(e.Message, false);
                return false;
            }
        }

        void blkCopySupply_SqlRowsCopied(object sender, SqlRowsCopiedEventArgs e)
        {
            View.AppendMessage("Add row no: " + e.RowsCopied.ToString(), true);
        }
    }
}
