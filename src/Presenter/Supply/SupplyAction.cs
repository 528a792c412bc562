/*
 * Handles a delivery vehicle's entry or exit at a gate, and the constructor picks which one. On
 * entry, the code asks for a guest card and checks that exactly one delivery is waiting for it. It
 * then loads that delivery into the SupplyINOUT dialog, adds the last plate read at the gate and
 * any VIP alert, and on submit marks the delivery in progress with its plate and ramp. On exit,
 * the VehicleExit view gets handlers that search by plate or guest card, and its submit marks the
 * found delivery completed. _supply and _guestCard carry the result of a lookup to the later
 * submit, so a search or check must run first.
 */
using System;
using System.Linq;
using ElbeRel.View.Supply;
using log4net;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.View;

namespace ElbeRel.Presenter.Supply
{
    class SupplyAction : PresenterBase<SupplyINOUT>
    {
        /// <summary>
        /// One logger serves every instance, and every caught exception is logged with its message
        /// and the exception itself.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(SupplyAction));

        /// <summary>
        /// In starts at 1, so Out is 2.
        /// </summary>
        public enum ActionType
        {
            In = 1,
            Out
        }

        /// <summary>
        /// Created once per instance and reused by every PromptForGuestCard call, including the
        /// retries inside CheckGuestCard.
        /// </summary>
        DialogGuestCard _viewGuestCard;
        /// <summary>
        /// Set by the last successful lookup through DataContext; the submit methods change this
        /// entity and call SubmitChanges on the same context.
        /// </summary>
        UPRS_Supply _supply; //zmienna potrzebna do edycji danych
        /// <summary>
        /// Passed to the plate-reader queries and to the exit view.
        /// </summary>
        int _gateNo;
        /// <summary>
        /// Last guest card entered or confirmed; PromptForGuestCard and CheckGuestCard write it,
        /// and the entry query and exit fallback read it.
        /// </summary>
        private string _guestCard;
        /// <summary>
        /// Set only on the exit path, and cleared after an exit is completed.
        /// </summary>
        VehicleExit _vehicleExit;

        /// <summary>
        /// Both paths show modal dialogs, so the whole chosen flow runs inside the constructor; any
        /// other ActionType value only creates the card prompt.
        /// </summary>
        public SupplyAction(ActionType inout, int gateNo)
        {
            this._gateNo = gateNo;
            _viewGuestCard = new DialogGuestCard();
            if (inout == ActionType.In)
                SupplyActionIN();
            else if (inout == ActionType.Out)
                SupplyActionOUT();
        }

        #region Dostawa IN

        /// <summary>
        /// Wires the dialog's submit and plate-check events before showing it, and shows it only
        /// when CheckGuestCard confirms exactly one waiting delivery for the entered card.
        /// </summary>
        public void SupplyActionIN()
        {

            View = new SupplyINOUT();
            View.SupplyINAction += SubmitSupplyIN;
            View.CheckLicPlate += GetVIPInfo;

            View.GateNo = _gateNo;
            View.SetAction(ActionType.In);

            if (CheckGuestCard(PromptForGuestCard(), SupplyDef.Status.oczekuje))
            {
                try
                {
                    // Single throws if the count changed since CheckGuestCard; the catch below
                    // then logs it and no dialog appears.
                    _supply = DataContext.UPRS_Supply.Single(s => s.GuestCard == _guestCard && s.State == (int)SupplyDef.Status.oczekuje);
                    View.SupplySymbol = DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate);
                    View.RegDate = _supply.RegDate.ToString();
                    View.GuestCard = _supply.GuestCard;
                    View.Driver = _supply.Driver;
                    // A delivery without a ramp appears as ramp 0.
                    View.RampNo = _supply.RampNo.HasValue ? _supply.RampNo.Value : 0;

                    //odnajdź ostatni numer rejestracyjny odczytany na bramie wjazdu
                    VDRS_BRIVOTOData brivotoData = new VDRS_BRIVOTOData();
                    // When no reading is returned, the plate and image fields keep their initial
                    // values for manual entry.
                    VDRS_BRIVOTOData.PlateData plateData = brivotoData.GetLastPlate(_gateNo, VDRS_BRIVOTOData.ActionType.In);
                    //jeżeli taki znajdziesz, wrzuć go do standardowej rejestracji podczas wjazdu
                    if (plateData != null)
                    {
                        View.LicPlate = plateData.Plate;
                        View.ImgPath = plateData.CamSnapshot;
                        View.PlateImage = plateData.PlateSnapshot;
                    }

                    //sprawdź czy pojazd nie jest na liście obsługiwanych pojazdów
                    GetVIPInfo();

                    //wyświetl dialog
                    View.ShowDialog();
                    // Closing a dialog shown with ShowDialog does not dispose it; an undisposed
                    // dialog that owns a message box can crash Mono when both are finalized.
                    View.Dispose();
                }
                catch (Exception _ex)
                {
                    // Any failure while loading or showing is only logged; the user sees no
                    // message.
                    _logger.Error(_ex.Message, _ex);
                }
            }
        }

        /// <summary>
        /// Submit handler for the entry dialog; it does nothing unless SupplyActionIN found a
        /// delivery.
        /// </summary>
        private void SubmitSupplyIN()
        {
            try
            {
                if (_supply != null)
                {
                    //sprawdź czy numer rejestracyjny pojazdu nie jest na obiekcie
                    if (CheckLicPlate(View.LicPlate))
                    {
                        //wyświetl komunikat
                        MessageBox.Show(string.Format("Pojazd o numerze rejestracyjnym {0} znajduje się na obiekcie. Upewnij się, że wszystkie operacje dla tego numeru rejestracyjnego zostały zakończone.", View.LicPlate), "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //zakończ procedurę
                        return;
                    }

                    //jeżeli nie ma takiego pojazdu na obiekcie - zaktualizuj rekord dokumentu
                    _supply.State = (int)SupplyDef.Status.realizacja;   //potwierdzenie realizacji
                    _supply.LicPlate = View.LicPlate;       //aktualziacja numeru rejestracyjnego
                    _supply.RampNo = View.RampNo;           //aktualizacja numeru rampy
                    // State, plate and ramp are written in one SubmitChanges.
                    DataContext.SubmitChanges();    //update dokumentu
                }
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);

                using (ALMessageBox alMsgBox = new ALMessageBox())
                    alMsgBox.ShowMessage("Wystąpił błąd podczas aktualizacji danych", "Błąd", MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success, after an error, and also after the early return on the
                // on-site warning, so the dialog closes in every case.
                View.DialogResult = DialogResult.OK; //zamknij dialog
            }
        }

        #endregion

        #region Dostawa OUT
        
        /// <summary>
        /// Shows the exit view for this gate; its search events fill _supply and its submit event
        /// completes the delivery.
        /// </summary>
        internal void SupplyActionOUT()
        {
            _vehicleExit = new VehicleExit(_gateNo, VDRS_BRIVOTOData.ActionType.Out);
            _vehicleExit.SearchDocumentByLicPlate += SearchSupplyByLicPlate;
            _vehicleExit.SearchDocumentByGuestCard += SearchSupplyByGuestCard;
            _vehicleExit.SubmitExitOperation += SubmitSupplyOUT;

            _vehicleExit.SetHeader("Dostawa - wyjazd");
            _vehicleExit.ShowView();
        }

        /// <summary>
        /// Looks up an in-progress delivery by the plate typed into the exit view; on a miss
        /// _supply becomes null, so a later submit does nothing.
        /// </summary>
        private void SearchSupplyByLicPlate()
        {
            try
            {
                //wyszukaj dostawę dla podanego numeru rejestracyjnego
                _supply = GetSupplyByLicPlate(_vehicleExit.LicPlate);
                //sprawdź czy dostawa istnieje
                if (_supply != null)
                {
                    //jeżeli dostawa pasuje, załaduj do widoku
                    _vehicleExit.BindData(_supply);
                    // Removes any earlier not-found text.
                    _vehicleExit.SetMessage("");
                }
                else
                {
                    //jeżeli nie ma dostawy dla podanego numeru rejestracyjnego, wyświetl komunikat
                    _vehicleExit.SetMessage(string.Format("Nie odnaleziono dostawy dla podanego numeru rejestracyjnego"));
                    //i wyczyść dane na ekranie
                    _vehicleExit.ClearData();                    
                }
            }
            catch (Exception _ex)
            {                
                _logger.Error(_ex.Message, _ex);
            }
        }

        /// <summary>
        /// Works like the plate search but is keyed by guest card; GetSupplyByGuestCard also
        /// assigns _supply itself.
        /// </summary>
        private void SearchSupplyByGuestCard()
        {
            try
            {                
                //wyszukaj dostawę dla podanej karty gościa
                _supply = GetSupplyByGuestCard(_vehicleExit.GuestCard);
                //sprawdź czy dostawa istnieje
                if (_supply != null)
                {
                    //jeżeli dostawa pasuje, załaduj do widoku
                    _vehicleExit.BindData(_supply);
                    _vehicleExit.SetMessage("");
                }
                else
                {
                    //jeżeli nie ma dostawy dla podanej karty gościa, wyświetl komunikat
                    _vehicleExit.SetMessage(string.Format("Nie odnaleziono dostawy dla podanego numeru rejestracyjnego"));
                    //i wyczyść dane na ekranie
                    _vehicleExit.ClearData();     
                }
            }
            catch (Exception _ex)
            {               
                _logger.Error(_ex.Message, _ex);
            }
        }

        /// <summary>
        /// Fills a confirmation dialog from _supply and completes the exit only when the user
        /// confirms with OK.
        /// </summary>
        private void ShowSupply()
        {
            DocInfo diOut = new DocInfo();
            diOut.Text = "Dostawa - potwierdzenie wyjazdu";

            //pobierz potrzebne informacje
            try
            {
                // Single throws when the document type has no definition or several; the catch
                // then logs and the exit is not completed.
                diOut.DocType = DataContext.UPRS_DocDefinition.Single(x => x.DocType == _supply.DocType).DocDescription;
                diOut.DocRegDate = _supply.RegDate.ToString();
                diOut.DocSymbol = DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate);
                diOut.DocDriver = _supply.Driver;
                diOut.DocTimeIn = _supply.TimeIn.ToString();
                diOut.DocLicPlate = _supply.LicPlate;

             //wyświetl dialog i sprawdź jaki button został kliknięty. jeżeli OK, zakończ dostawe
             if (diOut.ShowDialog() == DialogResult.OK)
             {
                 SubmitSupplyOUT();
             }
            }
            catch (Exception _ex)
            {                
                _logger.Error(_ex.Message, _ex);
            }
        }

        /// <summary>
        /// Takes the last plate read at the exit gate. If an in-progress delivery has that plate,
        /// it is completed at once; otherwise the user is asked for a guest card that has exactly
        /// one delivery in realizacja state.
        /// </summary>
        private void View_Shown(object sender, EventArgs e)
        {

            try
            {
                VDRS_BRIVOTOData brivotoData = new VDRS_BRIVOTOData();
                VDRS_BRIVOTOData.PlateData plateData = brivotoData.GetLastPlate(_gateNo, VDRS_BRIVOTOData.ActionType.Out);
                //jeżeli taki znajdziesz, wrzuć go do standardowej rejestracji podczas wyjazdu
                if (plateData != null)
                {
                    View.LicPlate = plateData.Plate;
                    View.ImgPath = plateData.CamSnapshot;
                    View.PlateImage = plateData.PlateSnapshot;

                    //sprawdź czy pojazd jest zarejestrowany z dostawą
                    _supply = GetSupplyByLicPlate(plateData.Plate);
                    if (_supply != null)
                    {
                        BindSupplyInfoToView();
                        SubmitSupplyOUT();
                        return;
                    }
                    else
                    {   //jeżeli brak dostawy po numerze rejestracyjnym, spytaj o kartę gościa   
                        if (CheckGuestCard(PromptForGuestCard(), SupplyDef.Status.realizacja))
                        {
                            // The return value is not used because GetSupplyByGuestCard sets
                            // _supply when exactly one match exists, which CheckGuestCard has just
                            // confirmed.
                            GetSupplyByGuestCard(_guestCard);
                            BindSupplyInfoToView();
                            SubmitSupplyOUT();
                            return;

                        }
                    }
                }
                else //jeżeli nie znalazłeś pojazdu dla bramy wyjazdu, zapytaj o kartę gościa
                {
                    if (CheckGuestCard(PromptForGuestCard(), SupplyDef.Status.realizacja))
                    {
                        GetSupplyByGuestCard(_guestCard);
                        BindSupplyInfoToView();
                        SubmitSupplyOUT();
                    }
                }
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
            }
        }

        /// <summary>
        /// Sets _supply to ukonczona, saves it, shows the document symbol and closes the exit view;
        /// with no delivery found it does nothing.
        /// </summary>
        private void SubmitSupplyOUT()
        {
            try
            {
                if (_supply != null)
                {
                    _supply.State = (int)SupplyDef.Status.ukonczona;   //potwierdzenie realizacji, zakończenie dostawy
                    DataContext.SubmitChanges();    //update dokumentu
                    //wyświetl komunikat o zakończeniu
                    MessageBox.Show(string.Format("Dostawa nr {0} została zakończona.",
                        DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate)),
                       "Potwierdzenie", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    _vehicleExit.CloseView();
                    _vehicleExit = null;
                }
            }
            catch (Exception _ex)
            {

                using (ALMessageBox alMsgBox = new ALMessageBox())
                    alMsgBox.ShowMessage("Wystąpił błąd podczas aktualizacji danych", "Błąd", MessageBoxIcon.Error);
                _logger.Error(_ex.Message, _ex);
            }
        }

        #endregion

        /// <summary>
        /// Copies the symbol, registration date and guest card of _supply into the view, and leaves
        /// the view unchanged when _supply is null.
        /// </summary>
        private void BindSupplyInfoToView()
        {
            if (_supply != null)
            {
                View.SupplySymbol = DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate);
                View.RegDate = _supply.RegDate.ToString();
                View.GuestCard = _supply.GuestCard;
            }
        }

        /// <summary>
        /// Returns the single in-progress delivery for a plate, or null. With SearchSimilarPlate
        /// on, each record is paired with the database Levenshtein distance to the plate, and any
        /// record within SearchSimilarValue counts; with threshold 1, "AB123" matches "AB128". When
        /// two records qualify, SingleOrDefault throws and the catch returns null.
        /// </summary>
        private UPRS_Supply GetSupplyByLicPlate(string plate)
        {
            try
            { 
                if (Properties.Settings.Default.SearchSimilarPlate == true)
                    return DataContext.UPRS_Supply.Select(s => new { s, lev = DataContext.UPRS_GetLevenshtein(s.LicPlate, plate) })
                                         .Where(x => x.s.State == (int)SupplyDef.Status.realizacja
                                         && x.lev <= (int)Properties.Settings.Default.SearchSimilarValue).Select(s => s.s).SingleOrDefault();
                else
                    return DataContext.UPRS_Supply.Where(s => s.LicPlate == plate && s.State == (int)SupplyDef.Status.realizacja).SingleOrDefault();
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                return null;
            }
        }

        /// <summary>
        /// Counts the in-progress deliveries for the card first and returns one only when there is
        /// exactly one, so zero or several matches both give null.
        /// </summary>
        private UPRS_Supply GetSupplyByGuestCard(string guestCard)
        {
            var query = DataContext.UPRS_Supply.Where(s => s.GuestCard == guestCard && s.State == (int)SupplyDef.Status.realizacja);
                
            try
            {
                if (query.Count() == 1)
                { 
                    _supply = query.First();
                    return _supply;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when exactly one delivery in the given state has this card, and then
        /// stores the card in _guestCard. An empty card, meaning a cancelled or blank prompt, gives
        /// false. With no match, Retry prompts again and recurses until a match is found or the
        /// user cancels. With several matches, an error box is shown and the result is false.
        /// </summary>
        private bool CheckGuestCard(string guestCard, SupplyDef.Status state)
        {
            try
            {
                if (!string.IsNullOrEmpty(guestCard))
                {
                    // Makes this DataContext echo its generated SQL to the console from now on.
                    DataContext.Log = Console.Out;
                    int count = DataContext.UPRS_Supply.Count(x => x.GuestCard == guestCard && x.State == (int)state);

                    if (count == 1)
                    {
                        _guestCard = guestCard;
                        return true;
                    }
                    else if (count < 1)
                    {
                        DialogResult result = MessageBox.Show("Brak dostawy dla podanej karty gościa!", "Uwaga", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information);

                        if (result == DialogResult.Retry)
                        {
                            return CheckGuestCard(PromptForGuestCard(), state);
                        }
                        else
                            return false;
                    }
                    else
                    {
                        MessageBox.Show("Istnieje więcej niż jedna oczekująca dostawa dla podanej karty gościa!", "Błąd", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                return false;
            }
        }

        /// <summary>
        /// True when the plate is among the vehicles on site; an error also gives true, so entry is
        /// refused when the check cannot run.
        /// </summary>
        private bool CheckLicPlate(string licPlate)
        {
            try
            {
                return DataContext.UPRS_VehiclesOnSite.Any(s => s.LicPlate == licPlate);
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                return true;
            }
        }

        /// <summary>
        /// On OK with a non-empty card, the card is stored. On OK with an empty field, the previous
        /// _guestCard is kept and returned. Any other dialog result clears it to an empty string,
        /// which CheckGuestCard treats as a cancel.
        /// </summary>
        private string PromptForGuestCard()
        {
            DialogResult result = _viewGuestCard.ShowDialog();

            if (result == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(_viewGuestCard.GuestCard))
                {
                    _guestCard = _viewGuestCard.GuestCard;
                }
            }
            else
            {
                _guestCard = "";
            }

            return _guestCard;
        }

        /// <summary>
        /// Also handles the dialog's CheckLicPlate event, so it runs again each time the plate
        /// changes. SingleOrDefault throws if a plate is listed twice; here nothing catches it.
        /// </summary>
        private void GetVIPInfo()
        {
            //sprawdź czy pojazd o podanym numerze rejestracyjnym jest na liście pojazdów VIP
            var vipVehicle = DataContext.UPRS_VIPVehicle.Where(v => v.LicPlate == View.LicPlate).SingleOrDefault();

            if (vipVehicle != null)
                View.ShowVIPInfo(vipVehicle.AlertType);
        }

        /// <summary>
        /// Makes the same on-site test as CheckLicPlate but uses Count, and it also returns true on
        /// an error.
        /// </summary>
        private bool VehicleLicPlateOnSite(string licPlate)
        {
            try
            {
                var vehicle = DataContext.UPRS_VehiclesOnSite.Where(x => x.LicPlate == licPlate);
                if (vehicle.Count() > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                return true;
            }

        }
    }
}
