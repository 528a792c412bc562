using ElbeRel.Model;
using log4net;

using System.IO;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace ElbeRel.Presenter
{
    /// <summary>
    /// Singleton holding every embedded report in memory. Reports are written out to the temp
    /// folder only when requested.
    /// </summary>
    class ReportRepository
    {
        private const string REPOSITORY_FILE = @"\Reports.dat";

        private static ILog _logger = LogManager.GetLogger(typeof(ReportRepository));
        private static ReportRepository _instance = null;
        private static readonly object _padlock = new object();
        
        public static ReportRepository Instance
        {
            get
            {
                // Double-checked test: the outer one skips the lock once the instance exists, and
                // the inner one keeps two threads from both constructing it.
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ReportRepository();
                        }
                    }
                }
                return _instance;
            }
            // The setter replaces the shared instance outright, without the lock and without
            // calling ReadRepository.
            set { _instance = value; }
        }

        /// <summary>
        /// The collection of reports embedd in ElbeRel. This collection
        /// is the memory representation of "Reports.dat" file that 
        /// should be deployed along with main application.
        /// </summary>
        public List<Report> Reports = new List<Report>();

        /// <summary>
        /// Default constructor
        /// </summary>
        private ReportRepository()
        {
            // Reports is initialised before this body runs, so a failed read leaves an empty list
            // rather than null.
            ReadRepository();
        }

        /// <summary>
        /// Reads Reports.dat file that is the serialized List of Reports class.
        /// </summary>
        /// <returns></returns>
        public bool ReadRepository()
        {
            _logger.Info("Restore reports from \\Reports.dat file.");
            BinaryFormatter bf = new BinaryFormatter();
            FileStream fs = null;
            bool retVal;
            try
            {
                // The path is built from the process working directory, not the executable's
                // folder. The leading backslash in REPOSITORY_FILE supplies the separator.
                fs = new FileStream(Environment.CurrentDirectory + REPOSITORY_FILE, FileMode.Open);
                this.Reports = (List<Report>)bf.Deserialize(fs);
                retVal = true;
                fs.Close();
                _logger.Info("Operation completed succesfully!");
                _logger.Info("Read "+this.Reports.Count+" reports from repository");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or bad data, is logged at Info level, and
                // Reports keeps its previous contents.
                retVal = false;
                _logger.Info(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
                bf = null; fs = null;
            }
            return retVal;
        }

        /// <summary>
        /// Gets the all reports.
        /// </summary>
        /// <returns></returns>
        public List<Report> GetReports()
        {
            return Reports;
        }
      
        /// <summary>
        /// Gets the FILE_NAME.rpt files, that could be loaded by CRXIR engine.
        /// </summary>
        /// <param name="id">The reference pointed by Guid that identifies the Report class.</param>
        /// <returns></returns>
        public string GetTmpFile(Guid id)
        {
            string tmpFile; byte[] bytes;
            try
            {
                // For an unknown id, Find returns null and the member access throws, so the caller
                // gets "" instead of a path.
                tmpFile = System.IO.Path.GetTempPath() + "\\" + Reports.Find(rpt => rpt.id == id).name;
                bytes = Reports.Find(rpt => rpt.id == id).file;
                File.WriteAllBytes(tmpFile, bytes);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                tmpFile = "";
            }
            return tmpFile;
        }

        /// <summary>
        /// Gets the FILE_NAME.rpt files, that could be loaded by CRXIR engine.
        /// </summary>
        /// <param name="name">The name that identifies the Report class.</param>
        /// <returns></returns>
        public string GetReportByName(string name)
        {
            string tmpFile; byte[] bytes;
            try
            {
                // Matches by name and appends ".rpt", so "Karta Obiegowa" gives "<temp>Karta
                // Obiegowa.rpt". An existing file of that name is overwritten, and an unknown name
                // returns string.Empty.
                tmpFile = System.IO.Path.GetTempPath() + Reports.Find(rpt => rpt.name == name).name + ".rpt";
                bytes = Reports.Find(rpt => rpt.name == name).file;
                File.WriteAllBytes(tmpFile, bytes);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                tmpFile = string.Empty;
            }
            return tmpFile;
        }
    }
}
