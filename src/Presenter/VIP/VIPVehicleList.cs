/*
 * Shows the VIP vehicles from UPRS_VIPVehicle in a view and lets the user filter them by a plate
 * pattern and alert type, edit a vehicle in a dialog, add one, delete one, and export the grid to
 * CSV. The constructor creates the view, wires its events to the handlers here, fills the
 * alert-type choices and loads the full list. After editing, adding or deleting, the handlers
 * reload the unfiltered list through GetVIPVehicles. The record opened for editing stays in
 * _vipVehicle so that the edit dialog's plate check can compare against it.
 */
namespace ElbeRel.Presenter.VIP
{
    using ElbeRel.Model;
    using ElbeRel.Model.User;
    using ElbeRel.Presenter.Notice;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using System.ComponentModel;
    using ElbeRel.View.VIP;

    internal class VIPVehicleList : PresenterBase<ElbeRel.View.VIP.VIPVehicleList>
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(VIPVehicleList));
        /// <summary>
        /// Built from the plate filter text and used later in the same GetVIPVehiclesWithFilter
        /// call.
        /// </summary>
        private Regex _licPlateRegex = null;
        /// <summary>
        /// Record currently being edited; ShowVehicleInfo sets it before the dialog opens, and
        /// CheckLicPlateInDB reads its plate.
        /// </summary>
        private UPRS_VIPVehicle _vipVehicle = null;

        public VIPVehicleList()
        {
            View = new ElbeRel.View.VIP.VIPVehicleList();
            // Makes the view's controls exist before events are wired and data is bound to them.
            View.CreateControl();

            View.ShowVIPVehicleInfo += ShowVehicleInfo;
            View.NewVehicle += NewVehicle;
            View.DeleteVehicle += DeleteVehicle;
            View.ExportData += ExportData;
            View.FiltrVIPVehicleList += GetVIPVehiclesWithFilter;

            BindAlertType();

            GetVIPVehicles();
        }

        private void GetVIPVehicles()
        {
            try
            {
                // Alert type is stored as a number and shown as the matching enum member name.
                var vips = from v in DataContext.UPRS_VIPVehicle
                           select new { v.ID, v.LicPlate, v.CarModel, v.Description, v.Driver, AlertType = Enum.GetName(typeof(VIPAlertType.AlertType), v.AlertType) };

                View.BindData(vips);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        private void GetVIPVehiclesWithFilter()
        {
            try
            {
                IQueryable<UPRS_VIPVehicle> vips = DataContext.UPRS_VIPVehicle;

                // The filter text is treated as a regular expression, not literal text; for
                // example "^WX" keeps only plates starting with WX.
                if (!string.IsNullOrEmpty(View.FLicPlate))
                {
                    _licPlateRegex = new Regex(View.FLicPlate);
                }
                if (!string.IsNullOrEmpty(View.FAlertType))
                {
                    // The combo holds enum names, so the selected name is parsed back to its
                    // numeric value; the blank first entry fails IsNullOrEmpty and applies no
                    // alert filter.
                    int state = (short)(VIPAlertType.AlertType)Enum.Parse(typeof(VIPAlertType.AlertType), View.FAlertType);

                    // A value of zero or below adds no condition, so such a member lists every
                    // alert type.
                    if (state > 0)
                        vips = vips.Where(s => s.AlertType == state);
                }

                var allvips = from v in vips
                              select new { v.ID, v.LicPlate, v.CarModel, v.Description, v.Driver, AlertType = Enum.GetName(typeof(VIPAlertType.AlertType), v.AlertType) };


                if (!string.IsNullOrEmpty(View.FLicPlate))
                {
                    // AsEnumerable moves the regex match into memory, because the query provider
                    // cannot translate it. The alert-type condition above still runs in the
                    // database query.
                    var licPlates = from p in allvips.AsEnumerable()
                                    let matches = _licPlateRegex.Matches(p.LicPlate)
                                    where matches.Count > 0
                                    select p;

                    View.BindData(licPlates);
                }
                else
                {
                    View.BindData(allvips);

                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        private void ShowVehicleInfo(int id)
        {
            try
            {
                _vipVehicle = DataContext.UPRS_VIPVehicle.Where(v => v.ID == id).SingleOrDefault();
                if (_vipVehicle != null)
                {
                    using (Vehicle vehicle = new Vehicle())
                    {
                        vehicle.CheckLicPlateInDB += CheckLicPlateInDB;
                        vehicle.LicPlate = _vipVehicle.LicPlate;
                        vehicle.CarModel = _vipVehicle.CarModel;
                        vehicle.Driver = _vipVehicle.Driver;
                        vehicle.Description = _vipVehicle.Description;
                        // Creator and last-modifier IDs are looked up in UPRS_User so the dialog
                        // shows login names.
                        vehicle.OpeCreate = DataContext.UPRS_User.Where(x => x.ID == _vipVehicle.OpeCreate).SingleOrDefault().Login;
                        vehicle.OpeMod = DataContext.UPRS_User.Where(x => x.ID == _vipVehicle.OpeMod).SingleOrDefault().Login;
                        vehicle.ModTime = _vipVehicle.ModTime.ToString();
                        vehicle.AlertType = _vipVehicle.AlertType;

                        // Changes are written only on OK; the modification time comes from the
                        // database's GetDate and the modifier is the current session user.
                        if (vehicle.ShowDialog() == DialogResult.OK)
                        {
                            _vipVehicle.LicPlate = vehicle.LicPlate;
                            _vipVehicle.CarModel = vehicle.CarModel;
                            _vipVehicle.Driver = vehicle.Driver;
                            _vipVehicle.Description = vehicle.Description;
                            _vipVehicle.AlertType = vehicle.AlertType;
                            _vipVehicle.ModTime = DataContext.GetDate();
                            _vipVehicle.OpeMod = UserSession.Instance.UID;
                            DataContext.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Reloads in every case (saved, cancelled or failed), which also clears any filter
                // the user had applied.
                GetVIPVehicles();
            }
        }

        private void NewVehicle()
        {
            // The NewVehicle presenter owns the dialog and its saving; the list is reloaded
            // whatever the dialog returns.
            NewVehicle nv = new NewVehicle();
            nv.View.ShowDialog();
            GetVIPVehicles();
        }

        private void DeleteVehicle(int id)
        {
            try
            {
                var delVehicle = DataContext.UPRS_VIPVehicle.SingleOrDefault(x => x.ID == id);
                DataContext.UPRS_VIPVehicle.DeleteOnSubmit(delVehicle);
                DataContext.SubmitChanges();
                MessageBox.Show("Pojazd został usunięty z listy VIP", "Powodzenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The reload happens only when the delete succeeds.
                GetVIPVehicles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił problem podczas usuwania danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _logger.Error(ex.Message, ex);
            }
        }

        private void ExportData(DataGridView dgv)
        {
            DataExport export = new DataExport();
            export.ExportDataGridtoCsv(dgv);
        }

        private void BindAlertType()
        {
            List<string> alertList = Enum.GetNames(typeof(VIPAlertType.AlertType)).ToList();
            // The blank first entry stands for no alert-type filter.
            alertList.Insert(0, "");
            View.BindAlertType(alertList);
        }
        private bool CheckLicPlateInDB(string licPlate)
        {            
            // Returns false when the entered plate equals the edited vehicle's own plate, ignoring
            // surrounding spaces. This lets a record be saved with its plate unchanged.
            if (string.Equals(_vipVehicle.LicPlate.Trim(), licPlate.Trim()))
            {
                return false;
            }

            try
            {
                // Otherwise the plate counts as taken if any record has exactly this text. No
                // trimming is applied here, so " WX1" and "WX1" count as different plates.
                Nullable<int> inDB = DataContext.UPRS_VIPVehicle.Count(x => x.LicPlate == licPlate);
                return inDB > 0 ? true : false;
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // A failed query reports the plate as taken rather than free.
                return true;
            }

           
        }
    }
}
