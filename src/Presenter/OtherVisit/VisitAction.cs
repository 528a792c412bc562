using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;

namespace ElbeRel.Presenter.OtherVisit
{
    /// <summary>
    /// Visitor leaving the site. The constructor runs the whole exit: it finds the open visit
    /// (State 1) by plate in the exit dialog and closes it (State 2) on confirmation.
    /// </summary>
    class VisitAction : PresenterBase<View.IView>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(VisitAction));
        private UPRS_OtherVisit _otherVisit;
        private VehicleExit _vehicleExit;
        private int _gateNo;

        /// <summary>
        /// For any direction other than Out, the constructor only stores the gate number.
        /// </summary>
        public VisitAction(int gateNo, VDRS_BRIVOTOData.ActionType inout)
        {
            _gateNo = gateNo;
            if (inout == VDRS_BRIVOTOData.ActionType.Out)
            {
                VisitOut();
            }
        }

        private void VisitOut()
        {
            _vehicleExit = new VehicleExit(_gateNo, VDRS_BRIVOTOData.ActionType.Out);
            _vehicleExit.SearchDocumentByLicPlate += SearchByLicPlate;
            _vehicleExit.SubmitExitOperation += SubmitExit;

            // A visit has no guest card to search by.
            _vehicleExit.DisableGuestCardOption();
            _vehicleExit.SetHeader("Inna wizyta - wyjazd");
            _vehicleExit.ShowView();
        }

        private void SearchByLicPlate()
        {
            _otherVisit = GetVisitForLicPlate(_vehicleExit.LicPlate);
            if (_otherVisit != null)
            {
                _vehicleExit.BindData(_otherVisit);
                _vehicleExit.SetMessage("");
            }
            else
            {
                _vehicleExit.SetMessage("Nie odnaleziono wizyty dla podanego numeru rejestracyjnego");
                _vehicleExit.ClearData();
            }
        }

        /// <summary>
        /// None, several open visits for the plate, or a query error all give null.
        /// </summary>
        private UPRS_OtherVisit GetVisitForLicPlate(string plate)
        {
            try
            {
                return DataContext.UPRS_OtherVisit.SingleOrDefault(v => v.LicPlate == plate && v.State == (short)Model.Shipping.Status.realizacja);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless a visit was found.
        /// </summary>
        private void SubmitExit()
        {
            try
            {
                if (_otherVisit != null)
                {
                    _otherVisit.State = (short)Model.Shipping.Status.zamknieta;
                    DataContext.SubmitChanges();

                    MessageBox.Show(
                        string.Format("Wizyta nr {0} została zakończona.", DataContext.UPRS_DocGetSymbol(_otherVisit.DocType, _otherVisit.DocNo, _otherVisit.RegDate)),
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
