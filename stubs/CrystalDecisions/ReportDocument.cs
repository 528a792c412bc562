// Stand-in for the Crystal Reports runtime (a renderer that cannot be had here). It holds only
// what the program calls. A report is "printed" as one plain-text page: the report's name and
// each parameter with its value, written into the folder named by ELBEREL_PRINT_DIR, else
// <temp>/ElbeRel-print/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private readonly List<KeyValuePair<string, object>> _parameters = new List<KeyValuePair<string, object>>();
        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Loads a report layout; like the real runtime it refuses a file that does not exist.
        /// </summary>
        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new LoadSaveReportException("Load report failed: " + filename);
            _fileName = filename;
        }

        public void SetParameterValue(string name, object val)
        {
            if (_fileName == null)
                throw new LoadSaveReportException("No report is loaded.");
            _parameters.RemoveAll(p => p.Key == name);
            _parameters.Add(new KeyValuePair<string, object>(name, val));
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            if (_fileName == null)
                throw new LoadSaveReportException("No report is loaded.");
            string dir = Environment.GetEnvironmentVariable("ELBEREL_PRINT_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "ElbeRel-print");
            Directory.CreateDirectory(dir);

            string name = Path.GetFileNameWithoutExtension(_fileName);
            var page = new StringBuilder();
            page.AppendLine("Report: " + name);
            foreach (var p in _parameters)
                page.AppendLine(p.Key + ": " + Format(p.Value));
            for (int copy = 0; copy < Math.Max(1, nCopies); copy++)
            {
                string file = Path.Combine(dir, name + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                File.WriteAllText(file, page.ToString());
            }
        }

        private static string Format(object value)
        {
            var range = value as ParameterRangeValue;
            if (range != null)
                return Format(range.StartValue) + " - " + Format(range.EndValue);
            return value == null ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message)
        {
        }
    }
}
