/*
 * Presenter for a form that adds a VIP vehicle record. The constructor builds the view, subscribes
 * SaveVehicle to its SaveChanges event, and registers CheckLicPlate as the view's plate lookup. It
 * then fills the displayed audit fields. On save, the view's values are copied into a new entity,
 * stamped with the session UID and the time from DataContext, then inserted and submitted. Any
 * exception is logged and shown in a message box, and the view closes in every case.
 */
using System;
using System.Linq;
using log4net;
using ElbeRel.View.VIP;

namespace ElbeRel.Presenter.VIP
{
    class NewVehicle :PresenterBase<ElbeRel.View.VIP.Vehicle>
    {
        static ILog _logger = LogManager.GetLogger(typeof(NewVehicle));

        public NewVehicle()
        {
            View = new ElbeRel.View.VIP.Vehicle();
            View.CreateControl();
            View.SaveChanges += (new Action(SaveVehicle));
            View.CheckLicPlateInDB += (new Func<string, bool>(CheckLicPlate));
            // Runs after the handlers are attached and shows the session login and the DataContext
            // time in the view's audit fields.
            SetProperties();
       }
        private void SaveVehicle()
        {
            try
            {
                Model.UPRS_VIPVehicle vipVehicle = new Model.UPRS_VIPVehicle();
                vipVehicle.LicPlate = View.LicPlate;
                vipVehicle.CarModel = View.CarModel;
                vipVehicle.Driver = View.Driver;
                vipVehicle.Description = View.Description;
                vipVehicle.AlertType = View.AlertType;

                // Both the creator and the modifier are the session UID, while the view displays
                // ULogin.
                vipVehicle.OpeCreate = ElbeRel.Model.User.UserSession.Instance.UID;
                vipVehicle.OpeMod = ElbeRel.Model.User.UserSession.Instance.UID;
                vipVehicle.ModTime = DataContext.GetDate();

                DataContext.UPRS_VIPVehicle.InsertOnSubmit(vipVehicle);
                // InsertOnSubmit only queues the row, so nothing is stored until SubmitChanges
                // succeeds.
                DataContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd podczas zapisu danych!", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // The view closes after a failed save as well, so the values typed into the form
                // are not kept.
                View.Close();
            }
        }

        private void SetProperties()
        {
            View.OpeCreate = ElbeRel.Model.User.UserSession.Instance.ULogin;
            View.OpeMod = ElbeRel.Model.User.UserSession.Instance.ULogin;
            View.ModTime = DataContext.GetDate().ToString();
        }
        /// <summary>
        /// Returns true when a stored vehicle already has this plate, false when none does.
        /// </summary>
        private bool CheckLicPlate(string licPlate)
        {
            // Matches are counted across the whole table, so two stored rows with this plate give
            // a count of 2.
            int count = DataContext.UPRS_VIPVehicle.Count(x => x.LicPlate == licPlate);
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
