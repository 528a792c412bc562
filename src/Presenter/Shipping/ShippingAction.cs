/*
 * Closes a shipment when a vehicle leaves through a gate. Constructing the class with
 * ActionType.Out reads the plate through VehicleRegister and finds the one confirmed shipment for
 * it. It then asks for seal numbers in a dialog. On OK it stores them, sets the closed state and
 * submits. With any other direction the constructor does nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;

namespace ElbeRel.Presenter.Shipping
{
    class ShippingAction : PresenterBase<View.IView>
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ShippingAction));

        private Model.UPRS_Shipping _shipping;
        private int _gateNo;
        private string _licPlate;
        private VehicleRegister _vehicleRegister;

        public ShippingAction(int gateNo, VDRS_BRIVOTOData.ActionType inout)
        {
            _gateNo = gateNo;
            if (inout == VDRS_BRIVOTOData.ActionType.Out)
            {
                ShippingActionOut();
            }
        }

        private void GetLicPlate()
        {
            _vehicleRegister = new VehicleRegister(_gateNo, VDRS_BRIVOTOData.ActionType.Out);
            _licPlate = _vehicleRegister.GetLicPlate();

        }

        private void ShippingActionOut()
        {
            // Plate reading runs outside the try block, so its exceptions reach the constructor's
            // caller rather than the error message below.
            this.GetLicPlate();
            try
            {
                _shipping = GetShippingByLicPlate(_licPlate);
				
                // Null means no confirmed shipment has this plate; only an information message is
                // shown and nothing changes.
                if (_shipping != null)
                {
                    using (View.Shipping.DialogShipSealMarket dialog = new View.Shipping.DialogShipSealMarket())
                    {
                        // Cancelling the seal dialog leaves the shipment confirmed and unchanged.
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            _shipping.SealNo = dialog.Values;
                            _shipping.State = (short)Model.Shipping.Status.zamknieta;

                            // Changes are submitted and the confirmation is shown only when the
                            // operator pressed OK in the seal dialog.
                            DataContext.SubmitChanges();

                            MessageBox.Show(string.Format("Spedycja nr {0} została zakończona.", _shipping.DocNo),
                                "Potwierdzenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    using (View.ALMessageBox dlg = new View.ALMessageBox())
                    {
                        dlg.ShowMessage("Brak spedycji dla podanego numeru rejestracyjnego!", "Komunikat", MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup, dialog and submit failures all end here. The message is shown first and
                // the error is logged after it is closed.
                MessageBox.Show("Wystąpił błąd podczas aktualizacji danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }

        private void GetSealAndMarket()
        {

        }

        private Model.UPRS_Shipping GetShippingByLicPlate(string licPlate)
        {
            Model.UPRS_Shipping result;
            try
            {
                // No confirmed shipment gives null; several, or a database error, throw on to the
                // caller, which shows the error.
                result = 
					this.DataContext.UPRS_Shipping.SingleOrDefault(v => v.LicPlate == _licPlate && v.State == (sbyte)Model.DocumentDefinition.RSDocState.Confirmed);
            }
            catch (Exception)
            {

                throw;
            }
            return result;
        }
    }
}
