/*
 * Registers a shipping vehicle at a gate, driven entirely from the constructor: the operator
 * enters a licence plate, unshipped notices are found by exact plate or by Levenshtein distance,
 * and the operator either picks a notice or continues without one. Both routes reserve a document
 * number, fill operator data, bind the record to the view and show it modally. Submitting copies
 * the form into the record, refuses a guest card that still has shippings in realizacja, marks the
 * chosen notice shipped, saves the record and releases the reservation, then offers a route sheet.
 * Cancelling or a failure releases the reserved number. The record, chosen notice and document
 * symbol are shared fields across these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElbeRel.Model;
using System.Windows.Forms;
using ElbeRel.Model.User;
using ElbeRel.View;
using ElbeRel.View.Shipping;
using ElbeRel.Presenter;
using log4net;
using static ElbeRel.Model.Shipping;
using ElbeRel.Presenter.Routesheet;
using ElbeRel.Properties;
using System.Linq.Expressions;

namespace ElbeRel.Presenter.Shipping
{
    class NewShipping : PresenterBase<View.Shipping.Shipping>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(NewShipping));
        private VehicleRegister _vehicleRegister;
        private UPRS_Shipping _shipping;
        private UPRS_ShippingNotice _shipNotice;
        /// <summary>
        /// Used both to reserve the next number and to build the document symbol, so both refer to
        /// the same numbering series.
        /// </summary>
        private readonly short DOC_TYPE = (short)DocumentDefinition.DocType.ShippingDoc;
        private View.Shipping.DialogShipSealMarket _viewSealMarket;
        /// <summary>
        /// Passed to VehicleRegister so the plate entry is made for this gate.
        /// </summary>
        private Int32 _gateNo = 0;
        /// <summary>
        /// Set by SetNewShipHeader and read by BindDataToView, so the header must succeed before
        /// binding.
        /// </summary>
        private string _docsymbol;


        /// <summary>
        /// The whole registration runs before the constructor returns, because the dialogs opened
        /// along the way are modal. Handlers are wired before RegisterShipping so the form's
        /// buttons reach this presenter once it is shown.
        /// </summary>
        public NewShipping(int gateNo)
        {
            _gateNo = gateNo;
            _shipping = new UPRS_Shipping();
            _shipping.DocType = DOC_TYPE;
            View = new View.Shipping.Shipping();
            View.SubmitRegistration += new Action(SubmitRegistration);
            View.CancelRegistration += new Action(CancelRegistration);
            View.EditSeal += new Action(EditSeal);
            RegisterShipping();
        }

        private string GetLicPlate()
        {
            _vehicleRegister = new VehicleRegister(_gateNo, VDRS_BRIVOTOData.ActionType.In);
            _vehicleRegister.SetHeader("Spedycja - Wjazd");
            return _vehicleRegister.GetLicPlate();
        }

        /// <summary>
        /// A null or empty plate stops here before any document number is reserved. The
        /// SearchSimilarPlate setting chooses between exact and approximate matching of notices.
        /// </summary>
        private void RegisterShipping()
        {
            try
            {
                _shipping.RegDate = DataContext.GetDate();
                _shipping.LicPlate = GetLicPlate();

                if (String.IsNullOrEmpty(_shipping.LicPlate))
                    return;

                if (ElbeRel.Properties.Settings.Default.SearchSimilarPlate)
                {
                    GetShippingNoticeLev(_shipping.LicPlate);
                }
                else
                { 
                    GetShippingNotice(_shipping.LicPlate);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Single throws when no unshipped notice with this number exists or when several do; that
        /// lands in the catch before a number is reserved. The notice's plate replaces the typed
        /// one, which matters when the match was approximate.
        /// </summary>
        private void CreateNewShip(Int64 shipNo)
        {
            try
            {
                _shipNotice = DataContext.UPRS_ShippingNotice.Single(x => x.ShipNo == shipNo
                               && x.Shipped == false);
                _shipping.ShipNo = _shipNotice.ShipNo;
                _shipping.Driver = _shipNotice.Driver;
                _shipping.Shipper = _shipNotice.Shipper;
                _shipping.LicPlate = _shipNotice.LicPlate;

                if (SetNewShipHeader() && SetNewShipOpeInfo())
                {
                    BindDataToView();
                    // Only this path locks the notice fields, since their values come from the
                    // chosen notice.
                    View.DisableNoticeControls();
                    View.ShowDialog();
                    View.Dispose();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // Any failure after the number was reserved, such as a missing user in
                // BindDataToView, releases the reservation again.
                if (_shipping != null && _shipping.DocNo > 0)
                    CancelRegistration();
            }
        }

        private void CreateNewShip()
        {
            try
            {
                if (SetNewShipHeader() && SetNewShipOpeInfo())
                {
                    BindDataToView();
                    View.ShowDialog();
                    View.Dispose();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                if (_shipping != null && _shipping.DocNo > 0)
                    CancelRegistration();
            }
        }

        /// <summary>
        /// On a guest-card warning it returns with the form still open, before seals and market
        /// numbers are added, so a corrected retry does not add them twice.
        /// </summary>
        private void SubmitRegistration()
        {
            try
            {
                _shipping.ShipNo = View.ShipNo;
                _shipping.Shipper = View.Shipper;
                _shipping.Driver = View.Driver;
                _shipping.DriverPhone = View.DriverPhone;
                _shipping.Comments = View.Comments;
                _shipping.GuestCard = View.GuestCard;
                _shipping.LicPlate = View.LicPlate;
                _shipping.LicPlateTrailer = View.LicPlateTrailer;
                _shipping.PackOwn = View.PackOwn;
                _shipping.PalletOwn = View.PalletOwn;
                _shipping.PalletIn = View.PalletIn;
                // Every new shipping is saved in the realizacja state, which is the same state
                // UncommittedGuestCard treats as unsettled.
                _shipping.State = (int)ElbeRel.Model.Shipping.Status.realizacja;

                if (UncommittedGuestCard(_shipping.GuestCard))
                {
                    using (ALMessageBox msg = new ALMessageBox())
                    {
                        msg.ShowMessage("Dla podanej karty gościa istnieją nierozliczone dostawy!",
                            "Uwaga", MessageBoxIcon.Warning);
                    }
                    return;
                }
                _shipping.UPRS_ShippingSealNo.AddRange(GetSealFromView());
                _shipping.UPRS_ShippingMarketNo.AddRange(GetMarketNoFromView());

                // The notice was loaded through the same DataContext, so this flag is written by
                // the SubmitChanges below together with the new shipping.
                if (_shipNotice != null)
                {
                    _shipNotice.Shipped = true;
                }

                DataContext.UPRS_Shipping.InsertOnSubmit(_shipping);
                // The reservation row must match this number, document type and the current
                // session; if it is missing Single throws before SubmitChanges, nothing is saved
                // and the catch reports the error and closes the form.
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(
                    DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber ==
                     _shipping.DocNo && x.DocType == _shipping.DocType && x.UserSessionID ==
                     UserSession.Instance.SessionID));
                DataContext.SubmitChanges();

                // This runs after SubmitChanges, so the generated ID is available for the route
                // sheet. Declining the prompt still leaves the shipping saved. The form is closed
                // only after the prompt; it is disposed once its ShowDialog has returned (under
                // Mono a modal form disposed from its own handler leaves its owners disabled).
                CreateRouteSheet();
                View.Close();
                
            }
            catch (Exception ex)
            {
                using (ALMessageBox msg = new ALMessageBox())
                {
                    msg.ShowMessage("Wystąpił błąd podczas zapisywania danych!",
                        "Błąd", MessageBoxIcon.Error);
                    View.Close();
                }
                _logger.Error(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Called from the form's cancel action and from failure paths before the form is shown.
        /// The finally block closes the view in every case, and clearing _shipping leaves no record
        /// for a later submit.
        /// </summary>
        private void CancelRegistration()
        {
            try
            {
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(
                    DataContext.UPRS_DocReservedNumber.Single(x => x.DocNumber ==
                     _shipping.DocNo && x.DocType == _shipping.DocType && x.UserSessionID ==
                     UserSession.Instance.SessionID));
                DataContext.SubmitChanges();
                _shipNotice = null;
                _shipping = null;
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                using (ALMessageBox msg = new ALMessageBox())
                {
                    msg.ShowMessage("Wystąpił błąd podczas usuwania dokumentu", ("Błąd"), MessageBoxIcon.Error);
                }
            }
            finally
            {
                View.Close();
            }
        }

        /// <summary>
        /// Relies on _shipping.ID, which is only known after SubmitRegistration has saved the
        /// record.
        /// </summary>
        private void CreateRouteSheet()
        {
            DialogResult dr = MessageBox.Show("Utworzyć kartę obiegową?", "Karta obiegowa",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                RouteSheetShipping rSheetShipping = new RouteSheetShipping(true);
                rSheetShipping.CreateNewRouteSheet(_shipping.ID);
            }

        }

        /// <summary>
        /// The procedure writes the new number through the ref argument; the -1 start value, a null
        /// or any value of 0 or below counts as failure. For example a returned 57 becomes DocNo 57
        /// and the symbol is built from the document type, 57 and the registration date.
        /// </summary>
        private bool SetNewShipHeader()
        {
            try
            {
                int? number = -1;
                DataContext.UPRS_CreateNextDocNumber(DOC_TYPE, UserSession.Instance.SessionID, ref number);
                if (number != null && number > 0)
                    _shipping.DocNo = (int)number;
                else
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu");

                _docsymbol = DataContext.UPRS_DocGetSymbol(DOC_TYPE, _shipping.DocNo, _shipping.RegDate);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // A number already reserved is released again.
                if (_shipping.DocNo > 0)
                    CancelRegistration();
                return false;
            }
            
        }

        /// <summary>
        /// All three operator fields come from the current session, and the modification time
        /// equals the registration date, so a fresh document shows the same creator and modifier.
        /// </summary>
        private bool SetNewShipOpeInfo()
        {
            try
            {
                _shipping.DocCreateUID = UserSession.Instance.UID;
                _shipping.DocModUID = UserSession.Instance.UID;
                _shipping.DocModTime = _shipping.RegDate;

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }

        private void BindDataToView()
        {
            // RegDate must already be set, as RegisterShipping does before any of these paths run.
            View.RegDate = _shipping.RegDate.ToString();
            View.DocumentFormHeader = "Spedycja - " + _docsymbol;
            View.DocSymbol = _docsymbol;
            // Single throws if the session user has no UPRS_User row; the caller's catch then
            // releases the document number.
            View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _shipping.DocCreateUID).Login;
            View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _shipping.DocModUID).Login;
            View.ModDate = _shipping.DocModTime.ToString();
            View.Driver = _shipping.Driver;
            View.LicPlate = _shipping.LicPlate;
            View.ShipNo = _shipping.ShipNo;
            View.Shipper = _shipping.Shipper;
        }

        /// <summary>
        /// Count runs one query and the dialog enumerates the same query again when it binds it.
        /// Declining the dialog ends registration without reserving a number, while "Yes" on the
        /// no-notice prompt starts an empty shipping.
        /// </summary>
        private void GetShippingNotice(string licPlate)
        {
            try
            {
                IQueryable<UPRS_ShippingNotice> notices = (DataContext.UPRS_ShippingNotice.
                    Where(sn => sn.LicPlate == licPlate && sn.Shipped == false));

                if (notices.Count() > 0) //awizo istnieje
                {
                    var showShippingNotice = new ShippingNotice();
                    showShippingNotice.BindShippingNotice(notices);
                    if (showShippingNotice.ShowDialog() == DialogResult.OK)
                    {
                        CreateNewShip(showShippingNotice.ShipNo);
                    }
                    else
                    {
                        return;
                    }
                }
                else //awizo nie istnieje
                {
                    DialogResult result = MessageBox.Show("Brak awizo dla podanego numeru rejestracyjnego. Kontynuować rejestracje?",
                        "Brak awizo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        CreateNewShip();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The distance function is evaluated in the query for each notice, comparing trimmed
        /// plates. For example AB123 against AB128 gives a distance of 1, which matches when
        /// SearchSimilarValue is 1 or more. Unlike the exact search, a failure here is also shown
        /// to the operator.
        /// </summary>
        private void GetShippingNoticeLev(string licPlate)
        {
            try
            {
                var notices = (from n in DataContext.UPRS_ShippingNotice
                                let lev = DataContext.UPRS_GetLevenshtein(n.LicPlate.Trim(), licPlate.Trim())
                                where n.Shipped == false
                                && lev.Value <= (int)Properties.Settings.Default.SearchSimilarValue
                                select n);

                if (notices.Count() > 0) //awizo istnieje
                {
                    var showShippingNotice = new ShippingNotice();
                    showShippingNotice.BindShippingNotice(notices);
                    if (showShippingNotice.ShowDialog() == DialogResult.OK)
                    {
                        CreateNewShip(showShippingNotice.ShipNo);
                    }
                    else
                    {
                        return;
                    }
                }
                else //awizo nie istnieje
                {
                    DialogResult result = MessageBox.Show("Brak awizo dla podanego numeru rejestracyjnego. Kontynuować rejestracje?",
                        "Brak awizo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        CreateNewShip();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych!",
                         "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts saved shippings with the same guest card still in realizacja; any count above
        /// zero blocks the save. A query error is only logged and returns false, so the save then
        /// goes on.
        /// </summary>
        private bool UncommittedGuestCard(string guestCard)
        {
            try
            {
                int count = DataContext.UPRS_Shipping.Where(c => c.GuestCard == guestCard
                    && c.State == Convert.ToInt16(Status.realizacja)).Count();
                if (count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only shows and disposes the seal dialog; nothing is read back from it here.
        /// </summary>
        private void EditSeal()
        {
            _viewSealMarket = new DialogShipSealMarket();
            _viewSealMarket.ShowDialog();
            _viewSealMarket.Dispose();
        }

        /// <summary>
        /// Keys are the seal row IDs, so duplicate seal numbers on one shipping keep separate
        /// entries.
        /// </summary>
        private Dictionary<int, string> GetSealByShipID(int shipID)
        {
            var seals = DataContext.UPRS_ShippingSealNo.
                Where(s => s.ShipID == shipID).
                Select(s => new { ID = s.ID, SealNo = s.SealNo });

            return seals.ToDictionary(v => v.ID, v => v.SealNo);
        }

        /// <summary>
        /// Only the values of the view's list are used. The new rows get no ship ID here; their
        /// link to the shipping comes from adding them to its collection in SubmitRegistration.
        /// </summary>
        private List<UPRS_ShippingSealNo> GetSealFromView()
        {
            var list = new List<UPRS_ShippingSealNo>();

            foreach (var item in View.SealNoList)
            {
                list.Add(new UPRS_ShippingSealNo() { SealNo = item.Value });
            }

            return list;
        }

        /// <summary>
        /// Builds market number rows from the view's list values in the same way as
        /// GetSealFromView.
        /// </summary>
        private List<UPRS_ShippingMarketNo> GetMarketNoFromView()
        {
            var list = new List<UPRS_ShippingMarketNo>();

            foreach (var item in View.MarketNoList)
            {
                list.Add(new UPRS_ShippingMarketNo() { ShipMarketNo = item.Value });
            }

            return list;
        }
    }
}
