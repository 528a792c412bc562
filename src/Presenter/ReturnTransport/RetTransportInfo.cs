/*
 * Shows one return-package transport record in a modal dialog and saves the driver, vehicle and
 * packaging fields the user edits back to the database. The constructor loads the record by ID and
 * subscribes to the view's save event. ShowView binds the data, locks editing for closed
 * transports and disposes the dialog once it closes. Saving copies the view fields onto the
 * tracked entity and submits it.
 */
using System;
using System.Linq;
using ElbeRel.View.ReturnTransport;
using ElbeRel.Model;
using log4net;

namespace ElbeRel.Presenter.ReturnTransport
{
    class RetTransportInfo : PresenterBase<ElbeRel.View.ReturnTransport.ReturnTransport>
    {
        private UPRS_RetPackageTransport _retTransport;
        private int _retTransportID;
        private static ILog _logger = LogManager.GetLogger(typeof(RetTransportInfo));
        private string _docsymbol;

        public RetTransportInfo(int ID)
        {
            _retTransportID = ID;

            View = new View.ReturnTransport.ReturnTransport();
            View.UpdateReturnTransport += new Action(UpdateRetTransport);

            _retTransport = GetReturnTransportByID(_retTransportID);
        }

        private UPRS_RetPackageTransport GetReturnTransportByID(int ID)
        {
            try
            {
                // Single throws when the ID matches no row, which leaves _retTransport null, and
                // ShowView then does nothing.
                return ( from v in DataContext.UPRS_RetPackageTransport
                         where v.ID == ID
                         select v).Single();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Bindoanie danych do widoku
        /// </summary>
        internal void ShowView()
        {
            if (_retTransport != null && View != null)
            {
                BindDataToView();

                // A transport in the closed state is shown read-only.
                if (_retTransport.State == (short)Model.Shipping.Status.zamknieta) // Wizyta poprawnie zakończona - blokada edycji
                {
                    View.DisableEditControls();
                }

                // Blocks until the dialog closes. The view is disposed afterwards, so this
                // presenter can show it only once.
                View.ShowDialog();
                View.Dispose();
            }
        }

        private void BindDataToView()
        {
            if (_retTransport != null)
            {
                try
                {
                    // The document symbol comes from a database function built from type, number
                    // and registration date. It forms part of the window title.
                    _docsymbol = DataContext.UPRS_DocGetSymbol(_retTransport.DocType, _retTransport.DocNo, _retTransport.RegDate);
                    View.Text= "Op. zwrotne - " + _docsymbol;

                    View.DocSymbol = _docsymbol;
                    View.RegDate = _retTransport.RegDate.ToString();
                    View.Driver = _retTransport.Driver;
                    View.Phone = _retTransport.DriverPhone;
                    View.LicPlate = _retTransport.LicPlate;
                    View.LicPlateTrailer = _retTransport.LicPlateTrailer;
                    View.Comments = _retTransport.Comments;
                    View.PackOwn = _retTransport.PackOwn;
                    View.PackReturn = _retTransport.PackReturn;
                    View.PalletOwn = _retTransport.PalletOwn;
                    View.RampNo = _retTransport.RampNo;

                    View.TimeIN = _retTransport.TimeIn.ToString();
                    View.TimeOUT = _retTransport.TimeOut.ToString();

                    // Single throws if the creating or modifying user ID has no row. The catch
                    // then logs it, leaving OpeCreate, OpeMod and ModDate unset.
                    View.OpeCreate = DataContext.UPRS_User.Single(u => u.ID == _retTransport.DocCreateUID).Login;
                    View.OpeMod = DataContext.UPRS_User.Single(u => u.ID == _retTransport.DocModUID).Login;
                    View.ModDate = _retTransport.DocModTime.ToString();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                }
            }
        }

         /// <summary>
         /// Copies back only the fields the user can edit. Registration date, times and document
         /// data keep their stored values.
         /// </summary>
         private void GetDataFromView()
        {
            if (_retTransport != null)
            {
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
        }

         /// <summary>
         /// Closes the dialog only after a successful save. On failure it stays open with the
         /// user's input, so the user can try again.
         /// </summary>
         private void UpdateRetTransport()
         {
             try
             {
                 GetDataFromView();
                 DataContext.SubmitChanges();
                 View.Close(); 
             }
             catch (Exception ex)
             {
                 _logger.Error(ex.Message, ex);
                 using (View.ALMessageBox msg = new View.ALMessageBox())
                 {
                     msg.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", System.Windows.Forms.MessageBoxIcon.Error);
                 }
             }
         }
    }
}
