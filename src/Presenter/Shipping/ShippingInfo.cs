/*
 * Opens one shipping record in a Shipping form and holds a per-document edit session, so a second
 * computer only gets the record read-only. The constructor builds the form and hooks its save,
 * cancel, route-sheet and close events. GetShipping then loads the record and its route sheet,
 * checks the session table and shows the form as editable, read-only, or not at all.
 * UpdateShipping copies the form back onto the loaded entity and submits it through the shared
 * DataContext. Saving, cancelling and closing each release a session only when the ClientGUID
 * setting owns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElbeRel.Model;
using static ElbeRel.Model.Shipping;
using log4net;
using ElbeRel.Properties;
using ElbeRel.Model.User;

namespace ElbeRel.Presenter.Shipping
{
    class ShippingInfo : PresenterBase<ElbeRel.View.Shipping.Shipping>
    {
        /// <summary>
        /// Entity loaded from DataContext; edits are made on it directly, so SubmitChanges saves
        /// them.
        /// </summary>
        private UPRS_Shipping _shipping;
        /// <summary>
        /// Route sheet linked through RouteSheetID; stays null when the shipping has none.
        /// </summary>
        private UPRS_RouteSheet _routeSheet;
        private int _shippingID;
        private String _docsymbol;
        private static ILog _logger = LogManager.GetLogger(typeof(ShippingInfo));

        public ShippingInfo(int id)
        {
            _shippingID = id;
            View = new View.Shipping.Shipping();
            // Creates the form's controls while it is still hidden, before GetShipping binds data
            // to them.
            View.CreateControl();
            View.FormClosed += new System.Windows.Forms.FormClosedEventHandler(View_FormClosed);
            View.UpdateShip += new Action(UpdateShipping);
            View.CancelRegistration += new Action(CancelChanges);
            View.ShowRouteSheet += new Action(ShowRouteSheet);           
            // GetShipping decides whether the form is shown; the constructor finishes either way.
            GetShipping(id);
        }

        private void GetShipping(int id)
        {

            _shipping = new UPRS_Shipping();
            try
            {
                // Single throws when no row or several rows match the ID; the error is shown and
                // the form is neither locked nor opened.
                _shipping = DataContext.UPRS_Shipping.Where(ship => ship.ID == id).Single();
                // A route sheet failure is caught inside GetRouteSheet, so only the shipping
                // lookup reaches this catch.
                GetRouteSheet(_shipping.RouteSheetID);
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                using (View.ALMessageBox loadmessage = new View.ALMessageBox())
                {
                    loadmessage.ShowMessage("Wystąpił błąd podczas pobierania danych!", "Błąd", System.Windows.Forms.MessageBoxIcon.Hand);
                }
                // The form is disposed before any session is registered, so there is nothing to
                // release.
                View.Dispose();
                return;
            }


            UPRS_DocSession session = SessionDocument.Instance.GetDocumentActivity(_shipping.ID, _shipping.DocType);
            if (session == null ) 
            {
                // With no session, this client claims the document and the form opens editable.
                SessionDocument.Instance.AddDocumentSession(_shipping.ID, _shipping.DocType, Properties.Settings.Default.ClientGUID);
                BindDataToView(_shipping);
                ShowView();
            }
            else
            {
                // The same client GUID means the document is already open on this computer; only a
                // message is shown and this form is never displayed.
                if (session.Client == Properties.Settings.Default.ClientGUID)
                {
                   
                    using (View.ALMessageBox openmessage = new View.ALMessageBox()) {
                        openmessage.ShowMessage("Dokument jest już otwarty na tym komputerze!", "Informacja",System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    using (View.ALMessageBox onlyreadmessage = new View.ALMessageBox()) {
                        onlyreadmessage.ShowMessage("Dokument tylko do odczytu! Edycja na innym komputerze.", "Uwaga", System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                   
                    // A session owned by another client gives a read-only form, and no session is
                    // registered for this client.
                    BindDataToView(_shipping);
                    View.DisableEditControls();
                    ShowView();
                }
            }
        }

        private void ShowView() 
        {
            if (View != null) 
            {
                View.Show();
            }
        }

        /// <summary>
        /// The parameter shadows the field; the lists are read through this._shipping, which is the
        /// same object when called from GetShipping.
        /// </summary>
        private void BindDataToView(UPRS_Shipping _shipping)
        {
            View.ShipNo = _shipping.ShipNo;
            View.LicPlate = _shipping.LicPlate;
            View.LicPlateTrailer = _shipping.LicPlateTrailer;
            View.GuestCard = _shipping.GuestCard;
            View.PackOwn = _shipping.PackOwn;
            View.PalletIn = _shipping.PalletIn;
            View.PalletOwn = _shipping.PalletOwn;
            View.RegDate = _shipping.RegDate.ToString();
            View.SealNo = _shipping.SealNo;
            View.MarketNo = _shipping.TargetMarketNo;
            View.Shipper = _shipping.Shipper;
            View.Driver = _shipping.Driver;
            View.DriverPhone = _shipping.DriverPhone;
            View.Comments = _shipping.Comments;
            // Single throws if the creator or modifier ID has no matching user row.
            View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _shipping.DocCreateUID).Login;
            View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _shipping.DocModUID).Login;
            View.ModDate = _shipping.DocModTime.ToString();
            View.MarketNoList = this._shipping.UPRS_ShippingMarketNo.ToDictionary(x => x.ID, x => x.ShipMarketNo);
            View.SealNoList = this._shipping.UPRS_ShippingSealNo.ToDictionary(x => x.ID, x => x.SealNo);
            _docsymbol = DataContext.UPRS_DocGetSymbol(_shipping.DocType, _shipping.DocNo, _shipping.RegDate);
            View.DocSymbol = _docsymbol;
            View.Text = "Spedycja " + _docsymbol + " " + Enum.GetName(typeof(Status), _shipping.State); // Model.Shipping.Status
            if (_routeSheet != null) 
            {
                // The route sheet symbol uses the RouteSheetDoc type, not the shipping's own
                // DocType.
                View.RouteSheet = DataContext.UPRS_DocGetSymbol((int)DocumentDefinition.DocType.RouteSheetDoc, _routeSheet.DocNo, _routeSheet.RegDate);
            }
            if (_shipping.TimeIn != null)
            {
                View.TimeIN = _shipping.TimeIn.Value.ToString();
            }
            if (_shipping.TimeOut != null)
            {
                View.TimeOUT = _shipping.TimeOut.Value.ToString();
            }
            // State is turned into a string and parsed back as Status, so a numeric state maps to
            // the enum member with that value.
            Model.Shipping.Status status = (Model.Shipping.Status)Enum.Parse(typeof(Model.Shipping.Status), _shipping.State.ToString());
            switch (status)
            {
                // zamknieta and anulowana lock both edit and notice controls; other states leave
                // the form as GetShipping set it.
                case Status.zamknieta:
                    View.DisableEditControls();
                    View.DisableNoticeControls();
                    break;
                case Status.anulowana:
                    View.DisableEditControls();
                    View.DisableNoticeControls();
                    break;
            }

           

        }


        /// <summary>
        /// The session is looked up again, so a session owned by another computer, or no session at
        /// all, is left untouched.
        /// </summary>
        private void DestroyDocSession() 
        {
            if (_shipping != null)
            {
                UPRS_DocSession session = SessionDocument.Instance.GetDocumentActivity(_shipping.ID, _shipping.DocType);
                if (session == null ) 
                    return;
                if (session.Client == Properties.Settings.Default.ClientGUID) 
                {
                    SessionDocument.Instance.DestroySession(session);
                }
            }
        }

        private void View_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            DestroyDocSession();
        }

        private void UpdateShipping()
        {
            if (_shipping != null) 
            {
                _shipping.Comments = View.Comments;
                _shipping.Driver = View.Driver;
                _shipping.DriverPhone = View.DriverPhone;
                _shipping.LicPlate = View.LicPlate;
                _shipping.LicPlateTrailer = View.LicPlateTrailer;              
                _shipping.PackOwn = View.PackOwn;
                _shipping.PalletIn = View.PalletIn;
                _shipping.PalletOwn = View.PalletOwn;
                _shipping.SealNo = View.SealNo;
                _shipping.Shipper = View.Shipper;
                // Both lists are replaced wholesale: the existing rows are cleared and rebuilt
                // from the form's values.
                _shipping.UPRS_ShippingSealNo.Clear();
                _shipping.UPRS_ShippingSealNo.AddRange(GetSealFromView());
                _shipping.UPRS_ShippingMarketNo.Clear();
                _shipping.UPRS_ShippingMarketNo.AddRange(GetMarketNoFromView());
                // The check runs only when the card changed. If another shipping in state
                // realizacja uses the card, the method warns and returns before SubmitChanges,
                // leaving the form open and the session held.
                if (_shipping.GuestCard != View.GuestCard && UncommittedGuestCard(View.GuestCard))
                {
                    using (View.ALMessageBox hasguestcard = new View.ALMessageBox())
                    {
                        hasguestcard.ShowMessage("Dla podanej karty gościa istnieją nierozliczone spedycje!", "Uwaga", System.Windows.Forms.MessageBoxIcon.Exclamation);
                    } 
                    return;
                    
                }
                _shipping.GuestCard = View.GuestCard;
                try
                {
                    DataContext.SubmitChanges();
                }
                catch (Exception e)
                {
                    _logger.Error(e.Message);
                    using (View.ALMessageBox savemessage = new View.ALMessageBox())
                    {
                        savemessage.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                finally 
                {
                    // The session is released and the form disposed after a save attempt, whether
                    // or not it succeeded.
                    DestroyDocSession();
                    View.Dispose();
                }

            }
        }

        private bool UncommittedGuestCard(String guestCard) 
        {
            try
            {
                // Counts shippings carrying this card whose state equals realizacja.
                var cards = from c in DataContext.UPRS_Shipping
                            where c.GuestCard == guestCard && (Int16)c.State == Convert.ToInt16(Status.realizacja)
                            select c;
                if (cards.Count() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
            catch (Exception e) 
            {
                _logger.Error(e.Message);
                // A query failure is logged and counts as no open shipping, so the save goes
                // ahead.
                return false;
            }
 
        }
  
        private void GetRouteSheet(int? id) 
        {
            try 
            {
                // Without a route sheet ID, _routeSheet stays null and the form's RouteSheet field
                // is left unset.
                if (_shipping == null || id == null) return;
                _routeSheet = new UPRS_RouteSheet();
                // AsEnumerable applies the filter in memory after the route sheets are read;
                // Single throws on zero or several matches, and the error is only logged here.
                _routeSheet = DataContext.UPRS_RouteSheet.AsEnumerable().Single(r => r.ID == _shipping.RouteSheetID);
            }
            catch (Exception e) 
            {
                _logger.Error(e.Message, e);
                
            }
        }

        private void ShowRouteSheet() 
        {
            // Nothing opens when no route sheet was loaded.
            if (_routeSheet != null) 
            {
                Presenter.Routesheet.RouteSheetShipping routesheet = new Routesheet.RouteSheetShipping(false);
                routesheet.ShowRouteSheet(_routeSheet.ID);
            }

        }

        private void CancelChanges()
        {
            // Cancelling releases the session and disposes the form without calling SubmitChanges.
            DestroyDocSession();
            View.Dispose();
        }

        private List<UPRS_ShippingSealNo> GetSealFromView(){
            List<UPRS_ShippingSealNo> result = new List<UPRS_ShippingSealNo>();
            foreach (KeyValuePair<int, String> pair in View.SealNoList)
            {
                // Only the values are kept; the dictionary keys, which are the existing row IDs,
                // are dropped and new entities are built.
                result.Add(new UPRS_ShippingSealNo() { SealNo = pair.Value });
            }
            return result;
        }

        private List<UPRS_ShippingMarketNo> GetMarketNoFromView()
        {
            List<UPRS_ShippingMarketNo> result = new List<UPRS_ShippingMarketNo>();
            foreach (KeyValuePair<int, String> pair in View.MarketNoList)
            {
                // As with seals, the keys are discarded and fresh market number entities are
                // created from the values.
                result.Add(new UPRS_ShippingMarketNo() { ShipMarketNo = pair.Value });
            }
            return result;
        }
    }

    
}
