/*
 * Loads one supply record by ID, shows it in an editable form, and writes the user's edits back
 * through the shared DataContext. The constructor wires the view's events and then calls
 * GetSupply, which reads the supply and its route sheet and checks the document session before
 * binding and showing the form. The session is keyed by supply ID and document type and owned by
 * this client's GUID. Only the owner gets an editable form, and only the owner releases the
 * session on cancel, save or close. The form can also print the guest card report and open the
 * linked route sheet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.View;
using ElbeRel.Model.User;
using ElbeRel.View.Supply;
using ElbeRel.Presenter.Routesheet;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace ElbeRel.Presenter.Supply
{
    class SupplyInfo : PresenterBase<ElbeRel.View.Supply.Supply>
    {
        /// <summary>
        /// The loaded entity. UpdateSupply changes this same object and saves it with
        /// DataContext.SubmitChanges, so edits go to the row that was read.
        /// </summary>
        private ElbeRel.Model.UPRS_Supply supply;
        /// <summary>
        /// Stays null when the supply has no route sheet ID, which leaves the route sheet field
        /// blank and makes ShowRouteSheet do nothing.
        /// </summary>
        private ElbeRel.Model.UPRS_RouteSheet _routeSheet;
        private int _supplyID;

        /// <summary>
        /// Name used to find the report in ReportRepository, and the name of the report parameter
        /// that receives the ID.
        /// </summary>
        private const string PRINT_KARTAOBIEGOWA = "Karta Obiegowa";
        private const string PRM_KARTAOBIEGOWA_ID = "IDDostawy";

        /// <summary>
        /// Keep references to the report and print controller made by the latest PrintGuestCard
        /// call.
        /// </summary>
        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;

        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(SupplyInfo));

        /// <summary>
        /// The handlers are attached before GetSupply because GetSupply may show the form straight
        /// away.
        /// </summary>
        public SupplyInfo(int id)
        {
            _supplyID = id;
            View = new ElbeRel.View.Supply.Supply();
            View.CreateControl();
            View.CancelRegistration += CancelChanges;
            View.UpdateSupply += UpdateSupply;//-db
            View.PrintGuestCard += PrintGuestCard;
            View.FormClosed += this.View_FormClosed;
            View.ShowRouteSheet += ShowRouteSheet;
            GetSupply(_supplyID);//-db
        }

        internal void ShowView()
        {
            if (View != null)
                View.Show();
        }

        /// <summary>
        /// Fills the form from the entity. A failed lookup is logged and stops the binding partway,
        /// but the status check after the try still runs, so a locked status still disables
        /// editing.
        /// </summary>
        private void BindDataToView(ElbeRel.Model.UPRS_Supply supply)
        {
            try
            {
                string docSymbol = DataContext.UPRS_DocGetSymbol(supply.DocType, supply.DocNo, supply.RegDate);
                string statusName = Enum.GetName(typeof(ElbeRel.Model.SupplyDef.Status), supply.State);
                View.DocumentFormHeader = string.Format("Dostawa - {0} - {1}", docSymbol, statusName);
                View.DocSymbol = docSymbol;
                View.RegDate = supply.RegDate.ToString();
                View.LicPlate = supply.LicPlate;
                View.LicPlateTrailer = supply.LicPlateTrailer;
                View.Phone = supply.DriverPhone;
                View.Driver = supply.Driver;
                View.PackOwn = supply.PackOwn;
                View.PalletIn = supply.PalletDelivered;
                View.PalletOwn = supply.PalletOwn;
                // Only a value equal to true ticks the car type box.
                View.CarType = supply.LowCar == true ? true : false;
                View.GuestCard = supply.GuestCard;
                View.RampNo = supply.RampNo;
                View.TimeIN = supply.TimeIn.ToString();
                View.TimeOUT = supply.TimeOut.ToString();
                View.Comments = supply.Comments;

                // A creator or modifier ID with no user row leaves its field empty.
                View.OpeCreate = DataContext.UPRS_User.Where(x => x.ID == supply.DocCreateUID).Select(x => x.Login).SingleOrDefault();
                View.OpeMod = DataContext.UPRS_User.Where(x => x.ID == supply.DocModUID).Select(x => x.Login).SingleOrDefault();
                View.ModDate = supply.DocModTime.ToString();

                View.PopulateOrders(DataContext.UPRS_SupplyNElement
                    .Where(x => x.SupplyID == supply.ID));

                // Set only when GetRouteSheet found a sheet. Its symbol is built with the route
                // sheet document type rather than the supply's.
                if (_routeSheet != null)
                {
                    View.RouteSheet = DataContext.UPRS_DocGetSymbol((int)DocumentDefinition.DocType.RouteSheetDoc,
                        _routeSheet.DocNo, _routeSheet.RegDate);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }

            // Supplies that are anulowana, ukonczona or realizacja open read-only. Only oczekuje,
            // or a status outside the enum, leaves the edit controls on.
            switch ((SupplyDef.Status)supply.State)
            {
                case SupplyDef.Status.anulowana: View.DisableEditControls();
                    break;
                case SupplyDef.Status.ukonczona: View.DisableEditControls();
                    break;
                case SupplyDef.Status.realizacja: View.DisableEditControls();
                    break;
                case SupplyDef.Status.oczekuje: 
                    break;
                default:
                    break;
            }

            
        }

        /// <summary>
        /// Reads the supply and picks one of three outcomes from the session table: no session
        /// gives an editable form, a session from this client gives a message only, and a session
        /// from another client gives a read-only form.
        /// </summary>
        private void GetSupply(int id)
        {
            supply = new ElbeRel.Model.UPRS_Supply();
            try
            {
                // Single throws when no row matches; the catch reports it and shows no form, so
                // no session is taken for the empty object created above.
                supply = DataContext.UPRS_Supply.Where(sup => sup.ID == id).Single();
                GetRouteSheet(supply.RouteSheetID);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                using (ALMessageBox mb = new ALMessageBox())
                    mb.ShowMessage("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxIcon.Error);
                View.Dispose();
                return;
            }

            // A null activity means no client has the document open, so this client takes the
            // session before binding.
            var docAct = SessionDocument.Instance
                .GetDocumentActivity(supply.ID, supply.DocType);

            if (docAct == null)
            {
                SessionDocument.Instance
                    .AddDocumentSession(supply.ID, supply.DocType, Properties.Settings.Default.ClientGUID);
                BindDataToView(supply);
                ShowView();
            }
            else if (docAct.Client == Properties.Settings.Default.ClientGUID)//pokazujemy informację, że dokument jest wciąż otwarty
            {
                // The same document is already open on this machine, so only a message is shown
                // and the form is not shown.
                using (ALMessageBox mb = new ALMessageBox())
                    mb.ShowMessage("Dokument jest już otwarty na tym komputerze!", "Informacja",
                        MessageBoxIcon.Information);
            }
            else // pokazujemy info, że dokument do odczytu, ale edycja możliwa po zamknięciu na innym komputerze
            {
                // dokument tylko do odczytu
                using (ALMessageBox mb = new ALMessageBox())
                    mb.ShowMessage("Dokument tylko do odczytu! Edycja na innym komputerze.", "Uwaga",
                        MessageBoxIcon.Information);
                // Another client holds the session, so no session is added here. DestroyDocSession
                // will then leave the other client's session untouched.
                BindDataToView(supply);
                View.DisableEditControls();
                ShowView();
            }

        }

        /// <summary>
        /// Does nothing when no supply is loaded or the ID is null. A missing or duplicate row is
        /// only logged and does not stop the supply form.
        /// </summary>
        private void GetRouteSheet(int? id)
        {
            try
            {
                if (supply == null || !id.HasValue)
                    return;

                _routeSheet = new ElbeRel.Model.UPRS_RouteSheet();
                _routeSheet = DataContext.UPRS_RouteSheet
                    .Where(r => r.ID == supply.RouteSheetID).Single();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Opens the route sheet in its own RouteSheetSupply presenter, keyed by the sheet's ID.
        /// </summary>
        private void ShowRouteSheet()
        {
            if (_routeSheet != null)
            {
                RouteSheetSupply r = new RouteSheetSupply(false);
                r.ShowRouteSheet(_routeSheet.ID);
            }
        }

        /// <summary>
        /// Loads the report found by name, passes the ID raised by the view as the report
        /// parameter, and hands the report to PrintControler. Load or parameter errors are logged
        /// and reported to the user.
        /// </summary>
        private void PrintGuestCard(int id)
        {
            try
            {
                _reportDoc = new ReportDocument();
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_KARTAOBIEGOWA));
                _reportDoc.SetParameterValue(PRM_KARTAOBIEGOWA_ID, id);
                _printCntrl = new PrintControler(_reportDoc);

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox mb = new ALMessageBox())
                    mb.ShowMessage("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxIcon.Error);
            }
        }

        private void CancelChanges()
        {
            DestroyDocSession();
            View.Close();
        }

        /// <summary>
        /// Removes the session only when it belongs to this client's GUID. A read-only viewer
        /// closing its form leaves the other client's lock in place.
        /// </summary>
        private void DestroyDocSession()
        {
            if (supply != null)
            {
                var docAct = SessionDocument.Instance
                    .GetDocumentActivity(supply.ID, supply.DocType);

                if (docAct == null) return;

                // Runs on cancel, save and FormClosed, so it can run more than once. After the
                // first run GetDocumentActivity is expected to return null, and the early return
                // covers that.
                if (docAct.Client == Properties.Settings.Default.ClientGUID)
                    SessionDocument.Instance.DestroySession(docAct);
            }
        }

        private void View_FormClosed(object sender, FormClosedEventArgs e)
        {
            DestroyDocSession();
        }

        /// <summary>
        /// Copies the form fields into the tracked entity, stamps modifier and time, and submits
        /// only if the guest card check passes. After a submit or an error, the session is released
        /// and the form is disposed.
        /// </summary>
        private void UpdateSupply()
        {
            if (supply != null)
            {
                try
                {
                    supply.Driver = this.View.Driver;
                    supply.LicPlate = this.View.LicPlate;
                    supply.LicPlateTrailer = this.View.LicPlateTrailer;
                    supply.DriverPhone = this.View.Phone;
                    supply.PackOwn = this.View.PackOwn;
                    supply.PalletDelivered = this.View.PalletIn;
                    supply.PalletOwn = this.View.PalletOwn;
                    supply.GuestCard = this.View.GuestCard;
                    supply.LowCar = this.View.CarType;
                    supply.Comments = this.View.Comments;
                    supply.RampNo = this.View.RampNo;

                    // The modification time comes from DataContext rather than the local clock.
                    supply.DocModTime = DataContext.GetDate();
                    supply.DocModUID = UserSession.Instance.UID;

                    //sprawdzamy czy mamy nierozliczone dostawy dla danej kartyGościa
                    if (UncommittedGuestCard(supply.GuestCard, supply.ID))
                    {
                        using (ALMessageBox mb = new ALMessageBox())
                            mb.ShowMessage("Dla podanej karty gościa istnieją nierozliczone dostawy!", "Uwaga", MessageBoxIcon.Warning);
                        // The form stays open and keeps its lock, so the card can be changed.
                        return;
                    }
                    else
                        DataContext.SubmitChanges();


                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                    using (ALMessageBox mb = new ALMessageBox())
                        mb.ShowMessage("Wystąpił błąd podczas aktualizacji danych!", "Błąd", MessageBoxIcon.Error);
                }
                // Also reached after a failed submit, so the form closes and the session is
                // released even when saving failed.
                DestroyDocSession();
                View.Dispose();
            }
        }

        /// <summary>
        /// Counts other supplies with the same guest card whose state is oczekuje or realizacja.
        /// For example, if supply 12 is saved with card "7" while supply 9 has card "7" in
        /// realizacja, the count is 1 and the save is blocked.
        /// </summary>
        private bool UncommittedGuestCard(string guestCard, int ID)
        {
            try
            {
                int cnt = DataContext.UPRS_Supply.Where(c => c.GuestCard == guestCard &&
                    c.ID != ID && (c.State == Convert.ToInt16(SupplyDef.Status.oczekuje) ||
                    c.State == Convert.ToInt32(SupplyDef.Status.realizacja))).Count();

                if (cnt > 0) return true;
                else return false;

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                // A failed query counts as no conflict, so UpdateSupply goes on to submit.
                return false;
            }
        }
    }
}
