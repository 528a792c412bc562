using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;

namespace ElbeRel.Presenter.ReturnTransport
{
    /// <summary>
    /// Return transport leaving the site. The constructor runs the whole exit: it finds the open
    /// transport (State 1) by plate in the exit dialog and closes it (State 2) on confirmation.
    /// </summary>
    class RetTransportAction : PresenterBase<View.IView>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(RetTransportAction));
        private UPRS_RetPackageTransport _retTransport;
        private VehicleExit _vehicleExit;
        private int _gateNo;

        /// <summary>
        /// For any direction other than Out, the constructor only stores the gate number.
        /// </summary>
        public RetTransportAction(int gateNo, VDRS_BRIVOTOData.ActionType inout)
        {
            _gateNo = gateNo;
            if (inout == VDRS_BRIVOTOData.ActionType.Out)
            {
                RetTransportOut();
            }
        }

        private void RetTransportOut()
        {
            _vehicleExit = new VehicleExit(_gateNo, VDRS_BRIVOTOData.ActionType.Out);
            _vehicleExit.SearchDocumentByLicPlate += SearchByLicPlate;
            _vehicleExit.SubmitExitOperation += SubmitExit;

            // A return transport has no guest card to search by.
            _vehicleExit.DisableGuestCardOption();
            _vehicleExit.SetHeader("Op. zwrotne - wyjazd");
            _vehicleExit.ShowView();
        }

        private void SearchByLicPlate()
        {
            _retTransport = GetRetTransportForLicPlate(_vehicleExit.LicPlate);
            if (_retTransport != null)
            {
                _vehicleExit.BindData(_retTransport);
                _vehicleExit.SetMessage("");
            }
            else
            {
                _vehicleExit.SetMessage("Nie odnaleziono op. zwrotnych dla podanego numeru rejestracyjnego");
                _vehicleExit.ClearData();
            }
        }

        /// <summary>
        /// None, several open transports for the plate, or a query error all give null.
        /// </summary>
        private UPRS_RetPackageTransport GetRetTransportForLicPlate(string plate)
        {
            try
            {
                return DataContext.UPRS_RetPackageTransport.SingleOrDefault(r => r.LicPlate == plate && r.State == (int)Model.Shipping.Status.realizacja);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless a transport was found.
        /// </summary>
        private void SubmitExit()
        {
            try
            {
                if (_retTransport != null)
                {
                    _retTransport.State = (short)Model.Shipping.Status.zamknieta;
                    DataContext.SubmitChanges();

                    MessageBox.Show(
                        string.Format("Op. zwrotne nr {0} zostały zakończone.", DataContext.UPRS_DocGetSymbol(_retTransport.DocType, _retTransport.DocNo, _retTransport.RegDate)),
                        "Potwierdzenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    _vehicleExit.CloseView();
                    _vehicleExit = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas aktualizacji danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }
    }
}
