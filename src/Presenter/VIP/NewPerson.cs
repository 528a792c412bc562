/*
 * Adds a driver and shipper pair to the VIP person list through a Person form. The constructor
 * fills the read-only audit fields from the session and wires the form's save event. On save, the
 * name and shipper are checked against existing rows. A duplicate only shows a warning and leaves
 * the form open. Otherwise a new row with creator, modifier and time stamps is inserted, and the
 * form is closed whether or not the insert succeeded.
 */
using System;
using System.Linq;
using ElbeRel.View.VIP;
using log4net;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Model.User;

namespace ElbeRel.Presenter.VIP
{
    class NewPerson : PresenterBase<Person>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(NewPerson));

        public NewPerson()
        {
            this.View = new Person();
            // This creates the form and its child controls before SetProperties writes values into
            // them.
            this.View.CreateControl();
            this.View.SaveChanges += new Action(SavePerson);
            SetProperties();
        }
        
        private void SavePerson()
        {
             //check if person is on list jet
            if (!ValidData(this.View.PersonName, this.View.Shipper))
            {
                //display warning info
                MessageBox.Show("Wprowadzony kierowca istnieje na liście VIP", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The form stays open here so that the user can change the name or shipper.
                return; 
            }
            
            try
            { 
                 UPRS_VIPPerson person = new UPRS_VIPPerson();
                 
                 person.Name = this.View.PersonName;
                 person.Shipper = this.View.Shipper;
                 person.Description = this.View.Description;
                 person.AlertType = this.View.AlertType;

                 
                 person.OpeCreate = UserSession.Instance.UID;
                 person.OpeMod = UserSession.Instance.UID;
                 person.ModTime = DataContext.GetDate();

                DataContext.UPRS_VIPPerson.InsertOnSubmit(person);
                DataContext.SubmitChanges();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message,e);
                MessageBox.Show("Wystąpił błąd podczas zapisu danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Because this runs in finally, the form closes after a failed insert as well,
                // once the error box has been dismissed.
                this.View.Close();
            }

        }

        /// <summary>
        /// Sets default field properties
        /// </summary>
        private void SetProperties()
        {
            this.View.OpeCreate = UserSession.Instance.ULogin;
            this.View.OpeMod = UserSession.Instance.ULogin;
            this.View.ModTime = DataContext.GetDate().ToString();
        }

        /// <summary>
        /// Returns true only when no row has both the same name and the same shipper. A query error
        /// returns false, so SavePerson then shows the duplicate warning instead of a database
        /// error.
        /// </summary>
        private bool ValidData(string name, string shipper)
        {
            try
            {
                return DataContext.UPRS_VIPPerson.Count(x => x.Name == name && x.Shipper == shipper) > 0 ? false : true;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                return false; 
            }
                
        }
    }
}
