/*
 * Registers a vehicle's gate entry as a new other-visit document, and the whole flow runs from the
 * constructor. The plate is read through VehicleRegister and checked against vehicles already on
 * site. A document number is then reserved for the current session, and the header, operator
 * fields and view are filled. VIP vehicles are saved at once from their VIP record. Other vehicles
 * wait for the modal view, whose submit and cancel events call back into this class. Each save
 * inserts the visit and deletes the reservation in one SubmitChanges call, and a failed save
 * releases the reservation through CancelRegistration.
 */
using System;
using System.Linq;
using ElbeRel.View.OtherVisit;
using System.Windows.Forms;

namespace ElbeRel.Presenter.OtherVisit
{
    class NewVisit : PresenterBase<ElbeRel.View.OtherVisit.OtherVisit>
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(NewVisit));
        
        /// <summary>
        /// The entity built up across the whole flow; CancelRegistration sets it to null once its
        /// reserved number is released.
        /// </summary>
        private Model.UPRS_OtherVisit _otherVisit;
        /// <summary>
        /// Kept after the plate is read so that RegisterVisit can check IsVIP.
        /// </summary>
        private VehicleRegister _vehicleRegister;
        private int _gateNo;
        /// <summary>
        /// Set by SetNewVisitHeader and shown by BindDataToView in the symbol field and the form
        /// header.
        /// </summary>
        private string _docsymbol;

        private readonly short DOC_TYPE = Convert.ToInt16(Model.DocumentDefinition.DocType.OtherVisitDoc);

        /// <summary>
        /// The view and its three handlers must be wired before RegisterVisit, because the non-VIP
        /// path blocks in ShowDialog until one of those handlers closes the view.
        /// </summary>
        public NewVisit(int gateno) 
        {
            _gateNo = gateno;
            _otherVisit = new Model.UPRS_OtherVisit();
            _otherVisit.DocType = DOC_TYPE;

            this.View = new ElbeRel.View.OtherVisit.OtherVisit();
            this.View.SubmitRegistration += this.SubmitRegistration;
            this.View.SubmitVIPRegistration += this.SubmitVIPRegistration;
            this.View.CancelRegistration += this.CancelRegistration;
            RegisterVisit();
        }

        private string GetLicPlate()
        {
            _vehicleRegister = new VehicleRegister(_gateNo, VDRS_BRIVOTOData.ActionType.In);
            _vehicleRegister.SetHeader(string.Format("{0} - Wjazd", "Inna wizyta"));
            return _vehicleRegister.GetLicPlate();
        }

        private void RegisterVisit()
        {
            try 
            {
                _otherVisit.LicPlate = GetLicPlate();

                // The on-site lookup runs before the empty-plate check, and it returns true on a
                // query error, so a database failure also shows this warning and ends the
                // registration.
                if (VehicleLicPlateOnSite(_otherVisit.LicPlate))
                {
                    MessageBox.Show(String.Format("Pojazd o numerze rejestracyjnym {0} znajduje się na obiekcie. Upewnij się, że wszystkie operacje dla tego numeru rejestracyjnego zostały zakończone.", _otherVisit.LicPlate),
                        "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (string.IsNullOrEmpty(_otherVisit.LicPlate))
                {
                    return;
                }

                // && skips SetNewVisitOpeInfo when the header fails, so operator data is only set
                // once RegDate and DocNo exist; on failure nothing is shown.
                if (SetNewVisitHeader() && SetNewVisitOpeInfo())
                {            
                    BindDataToView();
                    // VIP vehicles never see the dialog; the view built in the constructor is
                    // disposed in SubmitVIPRegistration's finally block.
                    if (_vehicleRegister.IsVIP)
                    {
                        SubmitVIPRegistration();
                    }
                    else
                    {
                        // Blocks until a view handler closes the form, for example
                        // SubmitRegistration setting DialogResult.
                        this.View.ShowDialog();
                        this.View.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ElbeRel.View.ALMessageBox dialog = new View.ALMessageBox())
                {
                    dialog.ShowMessage("Nie można utworzyć dokumentu!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Handler for the view's submit event. Single throws when no reservation, or more than
        /// one, matches this number, type and session, so the insert is never submitted on its own.
        /// </summary>
        private void SubmitRegistration()
        {
            try 
            {
                GetValueFromView();
                _otherVisit.TimeIn = DataContext.GetDate();
                _otherVisit.State = Convert.ToSByte(Model.DocumentDefinition.RSDocState.Confirmed);

                DataContext.UPRS_OtherVisit.InsertOnSubmit(_otherVisit);
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber == _otherVisit.DocNo && x.DocType == _otherVisit.DocType && x.UserSessionID == ElbeRel.Model.User.UserSession.Instance.SessionID));
                DataContext.SubmitChanges();
            }
            catch (Exception e) 
            {
                // The visit is not saved: its queued insert is dropped and CancelRegistration
                // deletes the reserved number at once (it logs its own failure).
                if (DataContext.GetChangeSet().Inserts.Contains(_otherVisit))
                    DataContext.UPRS_OtherVisit.DeleteOnSubmit(_otherVisit);
                CancelRegistration();
                _logger.Error(e.Message, e);
                using(ElbeRel.View.ALMessageBox dialog = new View.ALMessageBox()) 
                {
                    dialog.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            finally 
            {
                // The view is closed on every outcome, so it cannot be shown again after a
                // submit.
                this.View.DialogResult = DialogResult.OK;
            }
        }

        private void SubmitVIPRegistration()
        {
            try
            {
                // SingleOrDefault gives null when no VIP-alert row has this plate, and reading
                // Driver then throws into the catch block; more than one match throws at once.
                Model.UPRS_VIPVehicle vipVehicle = DataContext.UPRS_VIPVehicle.SingleOrDefault(x => x.LicPlate == _otherVisit.LicPlate && x.AlertType == (short)Model.VIPAlertType.AlertType.VIP);
                if (String.IsNullOrEmpty(vipVehicle.Driver)) 
                {
                    _otherVisit.Driver = "VIP";
                }
                else 
                    _otherVisit.Driver = vipVehicle.Driver;

                _otherVisit.Purpose = "-";
                _otherVisit.PackOwn = 0;
                // Only an exactly empty Description is replaced by the default text; a null
                // Description is copied as null.
                _otherVisit.Comments = (vipVehicle.Description == String.Empty) ? "Pojazd VIP" : vipVehicle.Description;
                _otherVisit.CarModel = vipVehicle.CarModel;
                _otherVisit.TimeIn = DataContext.GetDate();
                _otherVisit.State = Convert.ToSByte(Model.DocumentDefinition.RSDocState.Confirmed);

                DataContext.UPRS_OtherVisit.InsertOnSubmit(_otherVisit);
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber == _otherVisit.DocNo && x.DocType == _otherVisit.DocType && x.UserSessionID == ElbeRel.Model.User.UserSession.Instance.SessionID));
                DataContext.SubmitChanges();

                MessageBox.Show("Wizyta typu VIP została utworzona.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                if (DataContext.GetChangeSet().Inserts.Contains(_otherVisit))
                    DataContext.UPRS_OtherVisit.DeleteOnSubmit(_otherVisit);
                CancelRegistration();
                _logger.Error(e.Message, e);
                using (ElbeRel.View.ALMessageBox dialog = new View.ALMessageBox())
                {
                    dialog.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The view is never shown on this path, so here it is only disposed.
                this.View.Dispose();
            }
        }


        /// <summary>
        /// Handler for the view's cancel event and for the failure path of both submits. On failure
        /// the error is only logged and both fields keep their values.
        /// </summary>
        private void CancelRegistration()
        {
            try
            {
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber == _otherVisit.DocNo && x.DocType == _otherVisit.DocType && x.UserSessionID == ElbeRel.Model.User.UserSession.Instance.SessionID));
                DataContext.SubmitChanges();
                _otherVisit = null;
                _vehicleRegister = null;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Operator logins are looked up by ID with Single. Any exception ends the copy silently,
        /// so the remaining view fields stay as they were.
        /// </summary>
        private void BindDataToView()
        {
            try
            {                
                this.View.RegDate = _otherVisit.RegDate.ToString();
                this.View.DocSymbol = _docsymbol;
                this.View.DocumentFormHeader = "Wizyta - " + _docsymbol;
                this.View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _otherVisit.DocCreateUID).Login;
                this.View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _otherVisit.DocModUID).Login;
                this.View.ModDate = _otherVisit.DocModTime.ToString();
                this.View.Driver = _otherVisit.Driver;
                this.View.CompanyName = _otherVisit.CompName;
                this.View.PackOwn = _otherVisit.PackOwn;
                this.View.Purpose = _otherVisit.Purpose;
                this.View.LicPlate = _otherVisit.LicPlate;
                this.View.LicPlateTrailer = _otherVisit.LicPlateTrailer;
                this.View.CarModel = _otherVisit.CarModel;
                this.View.Comments = _otherVisit.Comments;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The plate taken from the view replaces the one read at the gate.
        /// </summary>
        private void GetValueFromView()
        {
            _otherVisit.Driver = this.View.Driver;
            _otherVisit.CompName = this.View.CompanyName;
            _otherVisit.PackOwn = this.View.PackOwn;
            _otherVisit.Purpose = this.View.Purpose;
            _otherVisit.LicPlate = this.View.LicPlate;
            _otherVisit.LicPlateTrailer = this.View.LicPlateTrailer;
            _otherVisit.CarModel = this.View.CarModel;
            _otherVisit.Comments = this.View.Comments;
        }

        /// <summary>
        /// docNumber starts at -1, and a null or non-positive result counts as failure: if the
        /// procedure leaves -1 unchanged, the method throws and returns false. The number is
        /// reserved under this session's ID, which the later deletions match on.
        /// </summary>
        private bool SetNewVisitHeader()
        {
            try
            {
                int? docNumber;
                _otherVisit.RegDate = DataContext.GetDate();
                docNumber = -1;

                DataContext.UPRS_CreateNextDocNumber(DOC_TYPE, ElbeRel.Model.User.UserSession.Instance.SessionID, ref docNumber);
                if (docNumber == null || docNumber <= 0)
                {
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu");
                }
                _otherVisit.DocNo = (int)docNumber;

                _docsymbol = DataContext.UPRS_DocGetSymbol(DOC_TYPE, _otherVisit.DocNo, _otherVisit.RegDate);
                return true;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// Must run after SetNewVisitHeader, because DocModTime copies RegDate, which that method
        /// sets.
        /// </summary>
        private bool SetNewVisitOpeInfo()
        {
            try
            {
                _otherVisit.DocCreateUID = ElbeRel.Model.User.UserSession.Instance.UID;
                _otherVisit.DocModUID = ElbeRel.Model.User.UserSession.Instance.UID;
                _otherVisit.DocModTime = _otherVisit.RegDate;
                return true;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// Returns true when any on-site row has this plate, and also on a query error.
        /// </summary>
        private bool VehicleLicPlateOnSite(string licPlate)
        {
            try
            {
                IQueryable<Model.UPRS_VehiclesOnSite> vehicles =
                    DataContext.UPRS_VehiclesOnSite.Where(x => x.LicPlate == licPlate);

                if (vehicles.Count() > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                return true;
            }
        }
    }
}
