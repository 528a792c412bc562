/*
 * Registers a return-package transport arriving at a gate, running the whole dialog flow from the
 * constructor. It first asks a vehicle-register dialog for a licence plate. It stops if the plate
 * is empty or already listed as on site. Otherwise it reserves a document number, stamps creator
 * and time data, and shows the document form modally. Submitting copies the form back, stores the
 * record, removes the number reservation in one commit, and offers a route sheet. Cancelling only
 * removes the reservation, which is matched by number, doc type and the current session.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.View;
using ElbeRel.View.ReturnTransport;
using ElbeRel.Presenter.Routesheet;
namespace ElbeRel.Presenter.ReturnTransport
{
    internal class NewReturnTransport: PresenterBase<View.ReturnTransport.ReturnTransport>
    {

        /// <summary>
        /// Record built across the whole flow: header and operator data before the form opens, form
        /// values on submit; cancelling sets it to null.
        /// </summary>
        private ElbeRel.Model.UPRS_RetPackageTransport _retTransport;
        private VehicleRegister _vehicleRegister;
        private int _gateNo;
        private string _docsymbol;

        /// <summary>
        /// Doc type used when reserving the number, when building the symbol and when matching the
        /// reservation row for deletion, so the record's DocType is set from this same value.
        /// </summary>
        private readonly short DOC_TYPE = Convert.ToInt16(ElbeRel.Model.DocumentDefinition.DocType.ReturnPackDoc);

        private static readonly ILog _logger = LogManager.GetLogger(typeof(NewReturnTransport));

        /// <summary>
        /// Construction blocks until the registration flow ends, because RegisterRetTransport shows
        /// the plate dialog and then the document form modally.
        /// </summary>
        public NewReturnTransport(int gateno)
        {
            _gateNo = gateno;

            _retTransport = new ElbeRel.Model.UPRS_RetPackageTransport();
            _retTransport.DocType = DOC_TYPE;

            View = new ElbeRel.View.ReturnTransport.ReturnTransport();
            // Submit and cancel must be wired before RegisterRetTransport opens the form, since
            // those buttons drive saving and reservation cleanup.
            View.SubmitRegistration += new Action(this.SubmitRegistration);
            View.CancelRegistration += new Action(this.CancelRegistration);


            RegisterRetTransport();
        }

        /// <summary>
        ///     Get license plate with VehicleRegister
        /// </summary>
        /// <returns>license plate</returns>
        private string GetLicPlate()
        {
            // Opened for the inbound direction at this presenter's gate; the instance is kept in
            // _vehicleRegister until cancel clears it.
            _vehicleRegister = new VehicleRegister(this._gateNo, VDRS_BRIVOTOData.ActionType.In);
            _vehicleRegister.SetHeader("Op. zwrotne - Wjazd");
            return _vehicleRegister.GetLicPlate();
        }

        private void RegisterRetTransport()
        {
            try
            {
                // An empty or null plate from the register dialog is treated as a cancel, and the
                // method returns before any document number is reserved.
                _retTransport.LicPlate = GetLicPlate();

                // If cancel
                if (string.IsNullOrEmpty(_retTransport.LicPlate)) return;

                // if vehicle on site
                if (VehicleOnSite(_retTransport.LicPlate))
                {
                    // A vehicle already on site blocks the new registration; this return also
                    // happens before a number is reserved.
                    MessageBox.Show(String.Format("Pojazd o numerze rejestracyjnym {0} znajduje się na obiekcie. Upewnij się, że wszystkie operacje dla tego numeru rejestracyjnego zostały zakończone.", _retTransport.LicPlate), "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Short-circuit order: operator info is stamped only after a number and symbol
                // were obtained, and the form opens only when both return true; both methods log
                // their own errors.
                if (SetRetTransportHeader() && SetRetTransportOpeInfo())
                {
                    BindDataToView();
                    View.ShowDialog();
                    // A form shown with ShowDialog is not disposed on close, so it is disposed
                    // here once it returns.
                    View.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Catches failures such as those from the plate dialog; the user only sees a
                // generic message.
                _logger.Error(ex.Message, ex);
                using (ALMessageBox almessage = new ALMessageBox())
                {
                    almessage.ShowMessage("Nie można utworzyć dokumentu!", "Błąd", MessageBoxIcon.Error);
                }
            }

        }

        private void SubmitRegistration()
        {
            try
            {
                // Runs first, so a plate edited in the form overwrites the one read at
                // registration.
                GetValueFromView();

                // Time in comes from the data context's GetDate, as RegDate does, not from the
                // local clock.
                _retTransport.TimeIn = this.DataContext.GetDate();
                _retTransport.State = (short)Model.Shipping.Status.realizacja; // registered vehicle

                this.DataContext.UPRS_RetPackageTransport.InsertOnSubmit(_retTransport);

                // Single throws if no reservation row, or more than one, matches number, type and
                // session; the insert queued above is then never committed and the error message
                // is shown.
                this.DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(this.DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber == _retTransport.DocNo && x.DocType == _retTransport.DocType && x.UserSessionID == UserSession.Instance.SessionID));

                // One SubmitChanges commits both the insert and the reservation delete.
                DataContext.SubmitChanges();

                // Runs only after a successful commit, so the stored record exists before the
                // route sheet is created from its ID.
                CreateRouteSheet();

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox almsgbox = new ALMessageBox())
                {
                    almsgbox.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", MessageBoxIcon.Error);
                }

            }
            finally
            {
                // The view is closed whether or not the save succeeded.
                View.DialogResult = DialogResult.OK;
            }
        } // end method

        private void CancelRegistration()
        {
            try
            {
                // Same reservation match as in submit; a missing or duplicate row makes Single
                // throw, and nothing is deleted.
                this.DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(this.DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber == _retTransport.DocNo && x.DocType == _retTransport.DocType && x.UserSessionID == UserSession.Instance.SessionID));
                DataContext.SubmitChanges();

                // Nulled only after a successful commit; on failure the record and register stay
                // set.
                _retTransport = null;
                _vehicleRegister = null;
            }
            catch (Exception e)
            {
                // Cancel failures are only logged; the user gets no message and the reservation
                // row stays.
                _logger.Error(e.Message, e);
            }
        }

        private void CreateRouteSheet()
        {
            // Route-sheet creation is optional; answering No leaves the saved transport without
            // one.
            DialogResult dialogResult = MessageBox.Show("Utworzyć kartę obiegową?", "Karta obiegowa", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                RouteSheetReturnTransport retTransportRouteSheet = new RouteSheetReturnTransport(true);
                retTransportRouteSheet.CreateNewRouteSheet(_retTransport.ID);
            }
        }

        #region Routine methods

        /// <summary>
        ///     Set data from UPRS_RetPackageTransport class to the return transport view
        /// </summary>
        private void BindDataToView()
        {
            try
            {
                View.RegDate = _retTransport.RegDate.ToString();
                View.DocSymbol = _docsymbol;
                View.DocumentFormHeader = "Op. zwrotne - " + _docsymbol;
                // Single throws when the user ID is not found; the catch below only logs, so every
                // field after the failing line stays unset in the form.
                View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _retTransport.DocCreateUID).Login;
                View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _retTransport.DocModUID).Login;
                View.ModDate = _retTransport.DocModTime.ToString();

                View.Driver = _retTransport.Driver;
                View.Phone = _retTransport.DriverPhone;
                View.PackOwn = _retTransport.PackOwn;
                View.PackReturn = _retTransport.PackReturn;
                View.PalletOwn = _retTransport.PalletOwn;
                //ramp no
                View.RampNo = _retTransport.RampNo;
                //plate
                View.LicPlate = _retTransport.LicPlate;
                View.LicPlateTrailer = _retTransport.LicPlateTrailer;
                View.Comments = _retTransport.Comments;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }

        }

        /// <summary>
        ///     Set Data from view
        /// </summary>
        private void GetValueFromView()
        {
            // Only the nine user-editable fields are copied; number, dates, type and operator IDs
            // keep the values set before the form opened.
            _retTransport.Driver = View.Driver;
            _retTransport.DriverPhone = View.Phone;
            _retTransport.PackOwn = View.PackOwn;
            _retTransport.PackReturn = View.PackReturn;
            _retTransport.PalletOwn = View.PalletOwn;
            _retTransport.LicPlate = View.LicPlate;
            _retTransport.LicPlateTrailer = View.LicPlateTrailer;
            _retTransport.RampNo = View.RampNo;
            _retTransport.Comments = View.Comments;
        }

        #endregion

        #region UPRS_RetPackageTransport Write data to model class

        /// <summary>
        ///     Get emmited document datetie, doc number and other nessesary info
        ///     prepared from DBMS
        /// </summary>
        /// <returns>boolean vlaue</returns>
        private bool SetRetTransportHeader()
        {
            try
            {
                // Registration date from the data context; it also feeds the symbol and the
                // modification time.
                _retTransport.RegDate = this.DataContext.GetDate();

                // Starts at -1 and is overwritten through ref by the number procedure; null, 0 or
                // a negative result counts as failure.
                int? docNo = -1;
                this.DataContext.UPRS_CreateNextDocNumber(DOC_TYPE, UserSession.Instance.SessionID, ref docNo);
                if (docNo.HasValue && docNo > 0)
                {
                    _retTransport.DocNo = docNo.Value;
                }
                else
                {
                    // Thrown so the catch below logs it and the method returns false, which stops
                    // the flow before the form opens.
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu");
                }
                // Symbol built from type, number and registration date; shown in the form and its
                // header.
                _docsymbol = this.DataContext.UPRS_DocGetSymbol(DOC_TYPE, _retTransport.DocNo, _retTransport.RegDate);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        ///     Set Who - when doc create and who done last modification in dataitem row
        /// </summary>
        /// <returns>boolean value</returns>
        private bool SetRetTransportOpeInfo()
        {
            try
            {
                _retTransport.DocCreateUID = UserSession.Instance.UID;
                _retTransport.DocModUID = UserSession.Instance.UID;
                // A new document starts with modification time equal to registration time, and
                // with the same user as creator and modifier.
                _retTransport.DocModTime = _retTransport.RegDate;
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }

        private bool VehicleOnSite(string licPlate)
        {
            try
            {
                // Counts on-site rows with exactly this plate; any count above zero means on site.
                int count = this.DataContext.UPRS_VehiclesOnSite.Where(v => v.LicPlate == licPlate).Count();
                return (count > 0) ? true : false;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // A query failure is treated as "on site", so registration stops with the warning
                // instead of proceeding.
                return true;
            }
        }

        #endregion
    }
}
