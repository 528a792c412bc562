/*
 * Registers a new supply from one or more order numbers in two steps. The constructor opens a
 * non-modal order dialog, and each search adds the order, with its arrival-window status, to two
 * parallel lists: one holds the order rows and the other holds the checked flag for each number.
 * Submitting with at least one order checked reserves a document number for the user session,
 * fills the header and operator fields, keeps only the checked orders and shows the supply view
 * modally. Saving writes the supply, its order rows and the release of the reserved number in one
 * transaction. Closing the view runs CancelRegistration, which deletes any leftover reservation,
 * clears the state and disposes the view, which then raises RefreshData.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using ElbeRel.Model;
using static ElbeRel.Model.DocumentDefinition;
using static ElbeRel.Model.SupplyDef;
using ElbeRel.Model.User;
using ElbeRel.View;
using ElbeRel.View.Supply;


namespace ElbeRel.Presenter.Supply
{
    /// <summary>
    /// Presenter state lasts for one registration only: CancelRegistration sets the supply and both
    /// lists to null, so an instance has no usable state after its view closes.
    /// </summary>
    class NewSupply : PresenterBase<View.Supply.Supply>
    {
        /// <summary>
        /// Optional callback the owner sets to reload its data; View_Disposed invokes it, so it
        /// fires once the supply view is disposed, whether the supply was saved or not.
        /// </summary>
        public System.Action RefreshData;
        private static ILog _logger = LogManager.GetLogger(typeof(NewSupply));

        private DialogOrder _viewOrderDialog;
        /// <summary>
        /// Supply document type as a short, used both as the new supply's DocType and in the
        /// reserved-number filter of CancelRegistration.
        /// </summary>
        private readonly short DOC_TYPE = Convert.ToInt16(DocType.SupplyDoc);
        private UPRS_Supply _newSupply;
        /// <summary>
        /// Order rows for the supply; after PopulateOrdersToNewSupply it holds only the checked
        /// ones, and SubmitRegistration inserts them after setting their SupplyID.
        /// </summary>
        private List<UPRS_SupplyNElement> _supplyOrders;  
        
        /// <summary>
        /// One entry per search, matched to _supplyOrders by order number, not by position; Action
        /// is the checked state set by CheckOrder.
        /// </summary>
        private List<OrdersAction> _supplyOrdersAction;

        private const string PRINT_KARTAOBIEGOWA = "Karta Obiegowa";
        private const string PRM_KARTAOBIEGOWA_ID = "IDDostawy";
        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;
        private ParameterField prmSupplyID;

        public NewSupply()
        {
            // The dialog is wired before it is shown, so its first search and submit already reach
            // this presenter.
            _viewOrderDialog = new DialogOrder();
            _viewOrderDialog.SearchOrder += new System.Action(SearchOrder);
            _viewOrderDialog.SubmitOrders += new System.Action(SubmitOrders);
            _viewOrderDialog.CheckOrder += new Action<long,bool>(CheckOrder);

            View = new View.Supply.Supply();
            View.SubmitRegistration += new System.Action(SubmitRegistration);
            View.Disposed += new EventHandler(View_Disposed);
            View.UpdateSupplier += new Action<long,string>(UpdateSupplier);
            // FormClosed runs CancelRegistration on every close of the supply view, including the
            // close after a successful save.
            View.FormClosed += View_FormClosed;
            
            _supplyOrders = new List<UPRS_SupplyNElement>(); 
            _supplyOrdersAction  = new List<OrdersAction>();
            _newSupply = new UPRS_Supply();
            _newSupply.DocType = DOC_TYPE;

            _viewOrderDialog.TopMost = true;
            // Show is non-modal, so the constructor returns while the dialog stays open; the rest
            // of the flow is driven by the dialog's events.
            _viewOrderDialog.Show();
          
        }

        void View_FormClosed(object sender, FormClosedEventArgs e)
        {
            CancelRegistration();
        }

        /// <summary>
        /// Szukanie zapytań w bazie danych - zapytanie o numer  zlecnia
        /// </summary>
        private void SearchOrder()
        {
            try
            {
                // FirstOrDefault takes the first notice when several share the order number; with
                // no match the else branch adds the number without notice data.
                var orderQ = (from order in DataContext.UPRS_SupplyNotice
                             where order.OrderNo == _viewOrderDialog.OrderNumber
                             select new
                             {
                                 OrderNo = order.OrderNo,
                                 Supplier = order.Supplier,
                                 TimeStart = order.ArrivalTimeFrom,
                                 TimeEnd = order.ArrivalTimeTo
                             }).FirstOrDefault();

                if(orderQ != null)
                {

                    DateTime today = DateTime.Now;
                    // Each search appends, so the same number searched twice gives two rows and
                    // two flag entries.
                    _supplyOrders.Add(new UPRS_SupplyNElement { HaveNotice = true, SupOrderNo = orderQ.OrderNo, SupSName = orderQ.Supplier });
                    _supplyOrdersAction.Add(new OrdersAction { OrderNo = orderQ.OrderNo, Action = false });

                    TimePeriod tf;
                    TimeSpan ts;

                    // Example: with a window of 10:00–12:00, at 08:00 the period is BeforeTime
                    // with ts = −2 h, at 11:00 it is OnTime with 1 h left, and at 13:00 it is
                    // AfterTime with ts = 1 h.
                    if (today < orderQ.TimeStart)
                    {
                        tf = TimePeriod.BeforeTime;
                        ts = today - orderQ.TimeStart;
                    }
                    else if (orderQ.TimeStart <= today && today <= orderQ.TimeEnd)
                    {
                        tf = TimePeriod.OnTime;
                        ts = orderQ.TimeEnd - today;
                    }
                    else if (today > orderQ.TimeEnd)
                    {
                        tf = TimePeriod.AfterTime;
                        ts = today - orderQ.TimeEnd;
                    }
                    else
                    {
                        // Fallback for when none of the three comparisons holds.
                        tf = TimePeriod.Undefined;
                        ts = TimeSpan.Zero;
                    }

                    _viewOrderDialog.AddOrderStatusToList(orderQ.OrderNo, orderQ.Supplier, true, ts,tf);
                }
                else
                {
                    // An order number with no notice is still added, with HaveNotice false and no
                    // supplier, and can be checked like any other.
                    _supplyOrders.Add(new UPRS_SupplyNElement
                    {
                        HaveNotice = false,
                        SupOrderNo = _viewOrderDialog.OrderNumber
                    });

                    _supplyOrdersAction.Add(new OrdersAction
                    {
                        OrderNo = _viewOrderDialog.OrderNumber,
                        Action = false
                    });

                    _viewOrderDialog.AddOrderStatusToList(_viewOrderDialog.OrderNumber, "", false, TimeSpan.Zero);
                }
                
            }
            catch (SqlException sql)
            {
                _logger.Error(sql.Message,sql);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Dodanie do Dostawy ustalonego zlecenia
        /// </summary>
        /// <param name="ID">ID zlecenia</param>
        /// <param name="val">Wartość akcji, czy dodać to zlecenia do dostawy</param>
        private void CheckOrder(long ID, bool val)
        {
            try
            {
                // Every entry of the order number takes the flag, also one searched twice.
                _supplyOrdersAction.Where(o => o.OrderNo == ID).ToList().ForEach(x => x.Action = val);
                
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sprawdzenie czy są jakieś zlecenia do dodania do dostawy.
        /// Akceptacja poprzez otwiercie okna dialogowego
        /// </summary>
        private void SubmitOrders()
        {
            // With nothing checked the call does nothing and the order dialog stays open.
            if(_supplyOrdersAction.Count(x=> x.Action) > 0)
            {
                _viewOrderDialog.DialogResult = DialogResult.OK;
                _viewOrderDialog.Close();
                // The dialog is closed before the modal supply view opens in CreateNewSupply.
                CreateNewSupply();
            }
        }

        /// <summary>
        /// Metoda tworząca nowa dostawę
        /// </summary>
        private void CreateNewSupply()
        {
            try
            {
                // RegDate comes from the database server and must be set first, because the header
                // uses it for the symbol and the operator info copies it as the modification time.
                _newSupply.RegDate = DataContext.GetDate();
                // The && operators stop at the first step that returns false; each step logs its
                // own failure, and the view is then not shown.
                if (SetNewSupplyHeader() && SetNewSupplyOpeInfo() && PopulateOrdersToNewSupply())
                {
                    // ShowDialog blocks until the supply view closes, either after
                    // SubmitRegistration or when the user closes it.
                    View.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                using (ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage(ex.Message, "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Ustawienie informacji o operatorze tworzącym dostawę.
        /// </summary>
        /// <returns></returns>
        private bool SetNewSupplyOpeInfo()
        {
            try
            {
                _newSupply.DocCreateUID = UserSession.Instance.UID;
                _newSupply.DocModUID = UserSession.Instance.UID;
                _newSupply.DocModTime = _newSupply.RegDate;

                View.OpeCreate = UserSession.Instance.ULogin;
                View.OpeMod = UserSession.Instance.ULogin;
                View.ModDate = _newSupply.DocModTime.ToString();
                return true;
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message,ex);
                return false;
            }
        }

        /// <summary>
        /// Ustawienie numeru dokumentu i zarezerwowanie go dla bierzącej sesji
        /// </summary>
        /// <returns></returns>
        private bool SetNewSupplyHeader()
        {
            try
            {
                // Any result not above zero, including this initial -1 and null, is rejected
                // below.
                int? outID = -1; ///zmienna potrzebna do pobranie nowego numeru z funkcji

                // SubmitRegistration and CancelRegistration later delete the
                // UPRS_DocReservedNumber row that matches this number, type and session ID.
                DataContext.UPRS_CreateNextDocNumber(
                    Convert.ToInt16(DocType.SupplyDoc),
                    UserSession.Instance.SessionID, ref outID);


                if (outID == null || outID.Value <= 0)
                {
                    // The throw is caught below, so the method returns false and CreateNewSupply
                    // stops before showing the view.
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu!");
                }
                else
                {
                    _newSupply.DocNo = outID.Value;
                }

                // The symbol is built from type, number and registration date, so RegDate must
                // already be set.
                string symbol = DataContext.UPRS_DocGetSymbol(
                    DOC_TYPE,
                    _newSupply.DocNo,
                    _newSupply.RegDate);

                View.DocumentFormHeader = "Dostawa " + symbol;
                View.DocSymbol = symbol;
                View.RegDate = _newSupply.RegDate.ToString();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message,ex);
                return false;
            }
        }

        /// <summary>
        /// Wypełnienie widoku danymi zleceń
        /// </summary>
        /// <returns></returns>
        private bool PopulateOrdersToNewSupply()
        {
            try
            {
                // Keeps an order row when any flag entry for its number is checked; for example,
                // 100 checked and 200 not leaves only 100, and a number searched twice keeps both
                // of its rows.
                var selectedOrders = from t1 in _supplyOrders
                                     where _supplyOrdersAction.Any(t2 => t2.Action && t1.SupOrderNo == t2.OrderNo)
                                     select t1;


                // Replacing the list makes SubmitRegistration insert only the selected orders.
                _supplyOrders = selectedOrders.ToList();

                View.PopulateOrders(selectedOrders);


                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Edycja DOSTAWCY w zleceniu dostawy. (bez edycji w bazie danych)
        /// </summary>
        /// <param name="orderno"></param>
        /// <param name="supplier"></param>
        private void UpdateSupplier(long orderno, string supplier)
        {
            try
            {
                // Single throws when the number appears zero times or more than once (for example,
                // searched twice); the error is logged and no row changes. Only the in-memory row
                // is edited, and it reaches the database with the save.
                _supplyOrders.Single(x => x.SupOrderNo == orderno).SupSName = supplier;
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message,ex);
            }
        }

        /// <summary>
        /// Metoda przepisująca dane z widoku do właściwości obiektu Supply.
        /// </summary>
        private void SubmitRegistration()
        {
            try
            {
                _newSupply.Driver = View.Driver;
                _newSupply.DriverPhone = View.Phone;
                _newSupply.GuestCard = View.GuestCard;
                _newSupply.LicPlate = View.LicPlate;
                _newSupply.LicPlateTrailer = View.LicPlateTrailer;
                _newSupply.PackOwn = View.PackOwn;
                _newSupply.PalletDelivered = View.PalletIn;
                _newSupply.PalletOwn = View.PalletOwn;
                // Every new supply starts in the oczekuje state, which UncommittedGuestCard counts
                // as open.
                _newSupply.State =(short)Status.oczekuje;
                _newSupply.LowCar = View.CarType;
                _newSupply.Comments = View.Comments;
                _newSupply.RampNo = View.RampNo;

                // A guest card already on an open supply stops the save; the return skips
                // View.Close, so the view stays open for correction.
                if (UncommittedGuestCard(_newSupply.GuestCard))
                {
                using(ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage("Dla podanej karty gościa istnieją nierozliczone dostawy!", "Uwaga", MessageBoxIcon.Warning);
                }
                return;
                }

                // The connection is opened explicitly because the transaction is begun on it;
                // SubmitChanges then runs inside DataContext.Transaction.
                if (DataContext.Connection.State != System.Data.ConnectionState.Open)
                {
                    DataContext.Connection.Open();
                }
                DataContext.Transaction = DataContext.Connection.BeginTransaction();
                
                DataContext.UPRS_Supply.InsertOnSubmit(_newSupply);
                // This first SubmitChanges inserts the supply, so its generated ID is filled in
                // before the order rows reference it.
                DataContext.SubmitChanges();

                // The Select sets SupplyID on each row as a side effect; ToList forces it to run,
                // and its result is discarded because the rows themselves are changed.
                _supplyOrders.Select(c =>
                {
                    c.SupplyID = _newSupply.ID;
                    return c;
                }).ToList();

                DataContext.UPRS_SupplyNElement.InsertAllOnSubmit(_supplyOrders);
                // Single requires exactly one reserved-number row for this number, type and
                // session; otherwise it throws and the whole transaction is rolled back.
                DataContext.UPRS_DocReservedNumber.DeleteOnSubmit(
                            DataContext.UPRS_DocReservedNumber.Single(
                            x => x.DocNumber == _newSupply.DocNo && 
                                x.DocType == _newSupply.DocType &&
                                x.UserSessionID == UserSession.Instance.SessionID));
                DataContext.SubmitChanges();

                // The commit makes the supply, its orders and the released reservation visible
                // together.
                DataContext.Transaction.Commit();
            }
            catch(Exception ex)
            {
                // Transaction is null if the failure came before BeginTransaction. The rolled-back
                // transaction and inserts are dropped from the context, so the close that follows
                // only frees the reserved number.
                if (DataContext.Transaction != null)
                {
                    DataContext.Transaction.Rollback();
                    DataContext.Transaction = null;
                }
                foreach (object insert in DataContext.GetChangeSet().Inserts)
                {
                    DataContext.GetTable(insert.GetType()).DeleteOnSubmit(insert);
                }
                _logger.Error(ex.Message);
                using(ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage("Wystąpił błąd podczas zapisu danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The finally block also runs after the guest-card return, and it closes the
                // connection only if it is open.
                if (DataContext.Connection.State == System.Data.ConnectionState.Open)
                {
                    DataContext.Connection.Close();
                }
            }
            // The view closes after both success and failure, and closing runs
            // CancelRegistration through FormClosed; a refused guest card returns above instead.
            View.Close();
        }

        private void CreateRouteSheet()
        {
            // Needs the ID assigned by the insert in SubmitRegistration, and must run before
            // CancelRegistration sets _newSupply to null.
            DialogResult createRouteSheet = MessageBox.Show("Utworzyć kartę obiegową?", "Karta obiegowa", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (createRouteSheet == DialogResult.Yes)
            {
                var routesheet = new Routesheet.RouteSheetSupply(true);
                routesheet.CreateNewRouteSheet(_newSupply.ID);
            }
        }

        private void PrintGuestCard(int ID)
        {
            try
            {
                _reportDoc = new ReportDocument();
                // The report is looked up by name, its supply-ID parameter is taken from
                // _newSupply.ID, and PrintControler receives the loaded report.
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_KARTAOBIEGOWA));
                _reportDoc.SetParameterValue(PRM_KARTAOBIEGOWA_ID, _newSupply.ID);
                _printCntrl = new PrintControler(_reportDoc);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Usuwa dane puste
        /// </summary>
        private void CancelRegistration()
        {
            try
            {
                // Where with DeleteAllOnSubmit accepts no match, as after a successful save that
                // already deleted the row, unlike the Single used in SubmitRegistration.
                var res =
                DataContext.UPRS_DocReservedNumber.Where(
                    x => x.DocNumber == _newSupply.DocNo &&
                    x.DocType == DOC_TYPE &&
                    x.UserSessionID == UserSession.Instance.SessionID);

                DataContext.UPRS_DocReservedNumber.DeleteAllOnSubmit(res);
                DataContext.SubmitChanges();

                // Clearing these fields ends the registration; any later handler that reads them
                // finds null.
                _newSupply = null;
                _supplyOrders = null;
                _supplyOrdersAction = null;
            }
            catch (SqlException sqlEx)
            {
                using (ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage("Wystąpił błąd podczas usuwania dokumentu", "Błąd", MessageBoxIcon.Error);
                }
                _logger.Error(sqlEx.Message, sqlEx);
            }
            catch (Exception ex)
            {
                using (ALMessageBox messageBox = new ALMessageBox())
                {
                    messageBox.ShowMessage("Wystąpił błąd podczas usuwania dokumentu", "Błąd", MessageBoxIcon.Error);
                }
                _logger.Error(ex.Message, ex);
            }
            finally
            {
                // Dispose runs even after a failure and raises View_Disposed, which invokes
                // RefreshData.
                View.Dispose();
            }
        }

        /// <summary>
        /// Tworzy informację o zdarzeniu zamknięcia widoku wewnątrz dostawy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void View_Disposed(object sender, EventArgs e)
        {
            if (RefreshData != null)
            {
                RefreshData.Invoke();
            }
        }

        /// <summary>
        /// Flag for one searched order number; Action true means the order goes into the supply.
        /// </summary>
        private class OrdersAction
        {
            public long OrderNo;
            public bool Action;
        }

        /// <summary>
        /// Sprawdzenie czy podana karta nie jest w użyniu przez inną dostawę.
        /// NIE SPRAWDZA PODWÓRZEŃ
        /// </summary>
        /// <param name="guestCard"></param>
        /// <returns></returns>
        private bool UncommittedGuestCard(string guestCard)
        {
            
            try
            {
                // Counts supplies with the same guest card in state oczekuje or realizacja; any
                // such supply makes the card count as uncommitted.
                int count = (from c in DataContext.UPRS_Supply
                               where c.GuestCard == guestCard &&
                                     ((c.State == Convert.ToInt16(Status.oczekuje) || c.State == Convert.ToInt32(Status.realizacja)))
                               select c).Count();

                if (count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On a query error the check reports false, so the save goes on as if the card
                // were free.
                _logger.Error(ex.Message);
                return false;
            }
        }

    }
}
