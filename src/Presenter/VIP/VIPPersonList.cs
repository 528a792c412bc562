/*
 * Drives the VIP person list screen. The constructor creates the view, subscribes handlers to its
 * events for editing, adding, deleting, filtering, exporting and importing, fills the alert-type
 * filter and loads the full list. Loading projects each row into an anonymous shape that shows the
 * alert type by its enum name. Every action that can change data ends by reloading through
 * GetVIPPersons. Edits and deletions go through the shared DataContext and SubmitChanges; errors
 * are logged, and edit and delete failures also show a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq ;
using System.Windows.Forms;
using ElbeRel.Model.User;
using ElbeRel.View.VIP;
using ElbeRel.Presenter.Notice;
using ElbeRel.Model; 
using log4net;

namespace ElbeRel.Presenter.VIP
{
    class VIPPersonList : PresenterBase<View.VIP.VIPPersonList>
    {

        private static ILog _logger = LogManager.GetLogger(typeof(VIPPersonList));

        public VIPPersonList()
        {
            View = new View.VIP.VIPPersonList();
            View.CreateControl();
            View.ShowPersonInfo  += new Action<int>(ShowPersonInfo);
            View.NewPerson += new Action(NewPerson);
            View.DeletePerson += new Action<int>(DeletePerson);
            View.ExportData += new Action<DataGridView>(ExportData);
            View.FiltrVIPPersonList += new Action(GetVIPPersonsWithFilter);
            View.ImportList += new Action(ImportPersonList);
            // Fills the filter list before the first load, so the empty "any type" entry is in
            // place when the grid first appears.
            BindAlertType();
            GetVIPPersons();
        }

        void GetVIPPersons()
        {
            try
            {
                // Enum.GetName returns null for a stored value with no member, such as 3, so that
                // row shows an empty alert type. The query is deferred until BindData enumerates
                // it, so errors raised then are still caught below.
                var vip = from v in DataContext.UPRS_VIPPerson
                          select new
                          {
                              v.ID,                              
                              PName = v.Name,
                              PShipper = v.Shipper,
                              v.Description,
                              AlertType = Enum.GetName(typeof(VIPAlertType.AlertType), v.AlertType),                              
                              
                          };

                View.BindData(vip);

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Narrows the query step by step, and each filter applies only when its field is filled.
        /// An empty alert-type selection leaves the type unfiltered.
        /// </summary>
        void GetVIPPersonsWithFilter()
        {
            try
            {
                var vip = DataContext.UPRS_VIPPerson.AsQueryable();

                if (!string.IsNullOrEmpty(View.FPName))
                {
                    vip = vip.Where(x => x.Name.Contains(View.FPName));
                }

                if (!string.IsNullOrEmpty(View.FAlertType))
                {
                    // Enum.Parse also accepts numeric text, so a value of 0 or below leaves the
                    // type unfiltered by the check that follows.
                    short _alertType = (short)Enum.Parse(typeof(VIPAlertType.AlertType), View.FAlertType);

                    if (_alertType > 0)
                    {
                        vip = vip.Where(s => s.AlertType == _alertType);
                    }
                }

                var qvip =  from v in vip

                            select new
                            {
                                v.ID,
                                PName = v.Name,
                                PShipper = v.Shipper,
                                v.Description,
                                AlertType = Enum.GetName(typeof(VIPAlertType.AlertType), v.AlertType)
                            };

                View.BindData(qvip);

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The outer finally reloads the list on every exit: after a save, a cancel, or the early
        /// return in the error path. An ID with no row simply does nothing before that reload.
        /// </summary>
        void ShowPersonInfo(int id)
        {
            try
            {
                try
                {
                    // SingleOrDefault throws if more than one row matches, and the inner catch
                    // then handles it.
                    UPRS_VIPPerson vipperson = DataContext.UPRS_VIPPerson.Where(v => v.ID == id).SingleOrDefault();

                    if (vipperson != null)
                    {
                        // The using block disposes the dialog on every path out of the edit.
                        using (var person = new Person())
                        {
                            person.PersonName = vipperson.Name;
                            person.Shipper = vipperson.Shipper;
                            person.Description = vipperson.Description;

                            // If either user ID has no matching user, SingleOrDefault yields null
                            // and reading Login throws, which ends in the error box below.
                            person.OpeCreate = DataContext.UPRS_User.Where(x => x.ID == vipperson.OpeCreate).SingleOrDefault().Login;
                            person.OpeMod = DataContext.UPRS_User.Where(x => x.ID == vipperson.OpeMod).SingleOrDefault().Login;
                            person.ModTime = vipperson.ModTime.ToString();
                            person.AlertType = vipperson.AlertType;
                            
                            // Only OK writes back. The modification time comes from the data
                            // context's GetDate, and the modifier is the current session user.
                            if (person.ShowDialog() == DialogResult.OK)
                            {
                                vipperson.Name = person.PersonName ;
                                vipperson.Shipper = person.Shipper;
                                vipperson.Description = person.Description;
                                vipperson.AlertType = person.AlertType;
                                vipperson.ModTime = DataContext.GetDate();
                                vipperson.OpeMod = UserSession.Instance.UID;

                                DataContext.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                    MessageBox.Show("Wystąpił błąd podczas pobierania danych!", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            finally 
            {
                GetVIPPersons();
            }
             
        }

        /// <summary>
        /// The NewPerson presenter shows its own view modally. The list is reloaded after it
        /// closes, whether or not a person was added.
        /// </summary>
        void NewPerson()
        {
            NewPerson newPerson = new NewPerson();
            newPerson.View.ShowDialog();

            GetVIPPersons();

        }

        /// <summary>
        /// The success message and reload run only after SubmitChanges succeeds. Any failure shows
        /// the error box and leaves the grid as it was.
        /// </summary>
        void DeletePerson(int id)
        {
            try
            {
                DataContext.UPRS_VIPPerson.DeleteOnSubmit(DataContext.UPRS_VIPPerson.Where(x => x.ID == id).SingleOrDefault());
                DataContext.SubmitChanges();
                MessageBox.Show("Osoba została usunięta z listy VIP", "Powodzenie" , MessageBoxButtons.OK, MessageBoxIcon.Information);
                GetVIPPersons();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił problem podczas usuwania danych!", "Błąd", 
                    MessageBoxButtons.OK , MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }

        void ExportData(DataGridView dgv)
        {
            DataExport dataExport = new DataExport();
            dataExport.ExportDataGridtoCsv(dgv);
        }

        /// <summary>
        /// Enum.GetNames returns names in value order, so the filter list reads "", VIP, Ostrzegaj,
        /// Wstrzymaj. The leading empty entry stands for no type filter.
        /// </summary>
        void BindAlertType()
        {
            List<string> alertList = Enum.GetNames(typeof(VIPAlertType.AlertType)).ToList();
            alertList.Insert(0, "");
            View.BindAlertType(alertList);
        }

        /// <summary>
        /// Shows the import dialog modally, then reloads so imported persons appear.
        /// </summary>
        void ImportPersonList()
        {
            ImportPersonList ipl = new ImportPersonList();
            ipl.View.ShowDialog();
            GetVIPPersons();
        }


    }


}
