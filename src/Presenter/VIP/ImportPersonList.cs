using System;
using System.IO;
using System.Linq;
using ElbeRel.Model;
using ElbeRel.Model.User;
using log4net;

namespace ElbeRel.Presenter.VIP
{
    /// <summary>
    /// Adds to the VIP list the persons of a file written by the person list's CSV export: one
    /// person a line (ID, name, shipper, description, alert type name), with the separator, the
    /// header row and the quotes the export was given. A person whose name and shipper are
    /// already listed is skipped, as NewPerson refuses it.
    /// </summary>
    class ImportPersonList : PresenterBase<View.VIP.ImportPersonList>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ImportPersonList));

        public ImportPersonList()
        {
            View = new View.VIP.ImportPersonList();
            View.StartImport += new Action(ImportPersons);
        }

        private void ImportPersons()
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(View.CSVFile);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                View.AppendMessage("Wystąpił błąd podczas odczytu pliku: " + ex.Message);
                return;
            }

            int added = 0, skipped = 0, wrong = 0;
            for (int i = View.ImportDataHeader ? 1 : 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;

                string[] values = lines[i].Split(View.CSVSeparator).Select(v => v.Trim('"')).ToArray();
                try
                {
                    string name = values[1];
                    string shipper = values[2];
                    short alertType = (short)(VIPAlertType.AlertType)Enum.Parse(typeof(VIPAlertType.AlertType), values[4]);

                    if (DataContext.UPRS_VIPPerson.Count(x => x.Name == name && x.Shipper == shipper) > 0)
                    {
                        skipped++;
                        continue;
                    }

                    UPRS_VIPPerson person = new UPRS_VIPPerson();
                    person.Name = name;
                    person.Shipper = shipper;
                    person.Description = values[3];
                    person.AlertType = alertType;
                    person.OpeCreate = UserSession.Instance.UID;
                    person.OpeMod = UserSession.Instance.UID;
                    person.ModTime = DataContext.GetDate();

                    DataContext.UPRS_VIPPerson.InsertOnSubmit(person);
                    DataContext.SubmitChanges();
                    added++;
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                    View.AppendMessage("Błędne dane w wierszu nr " + (i + 1).ToString());
                    wrong++;
                }
            }
            View.AppendMessage(string.Format("Dodano: {0}, pominięto (już na liście): {1}, błędnie: {2}", added, skipped, wrong));
        }
    }
}
