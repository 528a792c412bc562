/*
 * Runs the route sheet dialog for one shipment in two modes chosen by the constructor flag.
 * CreateNewRouteSheet gets a document number, fills the view and shows it; SaveChanges then
 * inserts the sheet and links the shipment in one transaction. ShowRouteSheet loads an existing
 * sheet and its shipment, and UpdateChanges saves edits. _shipping and _routeSheet are loaded by
 * one of these two entry points and then read by BindDataToView, the save handlers and
 * PrintRouteSheet, so an entry point must run before the dialog's events fire. RollBackSave
 * restores the data context after a failed transactional save.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using log4net;
using ElbeRel.Model;
using ElbeRel.View;
using ElbeRel.View.Routesheet;
using ElbeRel.Model.User;

#endregion

namespace ElbeRel.Presenter.Routesheet
{
    internal class RouteSheetShipping : PresenterBase<ElbeRel.View.Routesheet.Routesheet>
    {
        private static ILog _logger = LogManager.GetLogger(typeof(RouteSheetShipping));
        private UPRS_Shipping _shipping;
        private UPRS_RouteSheet _routeSheet;
        /// <summary>
        /// True until a new sheet has been inserted; PrintRouteSheet uses it to demand a save
        /// first.
        /// </summary>
        private bool _newRoute;
        /// <summary>
        /// Stamped on the blank sheet made in the constructor and on each copy that RollBackSave
        /// returns.
        /// </summary>
        private readonly short DOC_TYPE = Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc);
        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;
        private const string PRINT_ROUTESHEET_SHIPPING = "Karta Obiegowa Spedycja";
        private const string PRM_SHIPPING_ID = "IDShipping";

        /// <summary>
        /// Which save handler the view gets is fixed here: with true, saving inserts; with false,
        /// it updates the loaded sheet. The blank sheet built here is replaced by GetRouteSheet in
        /// view mode.
        /// </summary>
        public RouteSheetShipping(bool newRoute)
        {
            _newRoute = newRoute;
            _routeSheet = new UPRS_RouteSheet();
            _routeSheet.DocType = DOC_TYPE;

            View = new ElbeRel.View.Routesheet.Routesheet();
            if (_newRoute)
            {
                View.SaveChanges += SaveChanges;
            }
            else
            {
                View.SaveChanges += UpdateChanges;
            }
            View.CancelChanges += CancelChanges;
            View.PrintRouteSheet += PrintRouteSheet; 
        }

        /// <summary>
        /// Failures are only logged, so _shipping keeps its earlier value, which is null on a fresh
        /// presenter. CreateNewRouteSheet and BindDataToView test for that null.
        /// </summary>
        private void GetShipping(int shipID)
        {
            try
            {
                _shipping = DataContext.UPRS_Shipping.Where(s => s.ID == shipID).Single();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message,ex);
            }
        }

        /// <summary>
        /// Single throws when no sheet or more than one has the ID.
        /// </summary>
        private void GetRouteSheet(int routeSheetID)
        {
            try
            {
                _routeSheet = DataContext.UPRS_RouteSheet.Where(r => r.ID == routeSheetID).Single();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // ShowRouteSheet reports it and shows no blank sheet in place of the missing one.
                throw;
            }
        }

        /// <summary>
        /// All fields are filled inside one try, so a lookup that throws, such as a Single on a
        /// missing user or document definition, leaves the remaining fields unset and the dialog
        /// opens partly filled. Without a shipment nothing is bound.
        /// </summary>
        private void BindDataToView()
        {
            if (_shipping != null)
            {
                try
                {
                    View.DocSymbol = DataContext.UPRS_DocGetSymbol(_shipping.DocType, _shipping.DocNo, 
                        _shipping.RegDate);
                    View.DocType = DataContext.UPRS_DocDefinition.Single(x => x.DocType == _shipping.DocType).DocDescription;
                    View.Driver = _shipping.Driver;
                    View.GuestCard = _shipping.GuestCard;
                    View.PackOwn = _shipping.PackOwn;
                    View.PaletteIn = _shipping.PalletIn;
                    View.PaletteOwn = _shipping.PalletOwn;
                    View.SetForkLiftQual(_routeSheet.ForkLiftQual);
                    View.DocRegDate = _routeSheet.RegDate.ToString();
                    // The chained assignment sets the view field and keeps the symbol for the
                    // header text below.
                    string routeSheetSymbol = View.RouteSheetNumber = DataContext.UPRS_DocGetSymbol(_routeSheet.DocType, _routeSheet.DocNo,
                         _routeSheet.RegDate);
                    string docTypeName = DataContext.UPRS_DocDefinition.Single(x => x.DocType == _routeSheet.DocType).DocDescription;
                    View.ViewHeaderText = string.Format("{0} - {1}", docTypeName, routeSheetSymbol);

                    // These read the user IDs on the sheet; for a new sheet SetOpeInfo sets them,
                    // so it must run before this method.
                    View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _routeSheet.DocCreateUID).Login;
                    View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _routeSheet.DocModUID).Login;

                    View.DocModDate = _routeSheet.DocModTime.ToString();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message,ex);
                }
            }
        }

        /// <summary>
        /// Does nothing if the shipment already has a route sheet, so a second sheet is never
        /// created for it, or if the shipment lookup failed and left _shipping null.
        /// </summary>
        internal void CreateNewRouteSheet(int shippingID)
        {
            GetShipping(shippingID);
            if (_shipping == null || _shipping.RouteSheetID.HasValue)
            {
                return;
            }

            int? nextDocNo;
            try
            {
                // The number is returned through the ref argument. A null or non-positive result
                // counts as failure and throws, so the dialog is never shown and the sheet keeps
                // no number.
                nextDocNo = -1;
                DataContext.UPRS_CreateNextDocNumber(Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc),UserSession.Instance.SessionID, ref nextDocNo);
                if (nextDocNo.HasValue && nextDocNo > 0)
                {
                    _routeSheet.DocNo = nextDocNo.Value;
                    _routeSheet.RegDate = DataContext.GetDate();                    
                }
                else
                {
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu!");
                }

                SetOpeInfo();
                BindDataToView();
                // Blocks until the dialog closes; the save, cancel and print handlers run during
                // this call.
                View.ShowDialog();
                // A dialog shown with ShowDialog is not disposed by closing it; undisposed, one
                // that owned a message box can crash Mono when both are finalized.
                View.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message,ex);
            }
        }

        /// <summary>
        /// On a new sheet the creator and the last modifier are both the current user, with the
        /// same modification time.
        /// </summary>
        private void SetOpeInfo()
        {
            if (_routeSheet != null)
            {
                _routeSheet.DocCreateUID = UserSession.Instance.UID;
                _routeSheet.DocModUID = UserSession.Instance.UID;
                _routeSheet.DocModTime = DataContext.GetDate();
            }
        }

        /// <summary>
        /// The connection is opened explicitly so that both submits run in one transaction. The
        /// first inserts the sheet and gets its ID, the second stores that ID on the shipment, and
        /// the second depends on the first.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                DataContext.Connection.Open();
                DataContext.Transaction = DataContext.Connection.BeginTransaction();
                _routeSheet.ForkLiftQual = View.GetForkLiftQual();
                DataContext.UPRS_RouteSheet.InsertOnSubmit(_routeSheet);
                DataContext.SubmitChanges();
                _shipping.RouteSheetID = _routeSheet.ID;
                DataContext.SubmitChanges();
                DataContext.Transaction.Commit();
                // With the sheet stored, PrintRouteSheet prints instead of asking to save.
                _newRoute = false;
                View.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // The returned sheet replaces the field, so pressing save again inserts a fresh
                // row.
                _routeSheet = RollBackSave(DataContext, _routeSheet);
                using (ALMessageBox msgbox = new ALMessageBox())
                {
                    msgbox.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (DataContext.Connection.State == ConnectionState.Open)
                {
                    DataContext.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Puts the context back as the database has it after a failed save in one transaction
        /// (here and in RouteSheetReturnTransport): the transaction is rolled back and dropped,
        /// and a document changed meanwhile takes the stored values. Returns the sheet to save
        /// next: a new copy of one whose insert was rolled back, so saving again inserts and links
        /// anew.
        /// </summary>
        internal static UPRS_RouteSheet RollBackSave(UPRSDataContext dataContext, UPRS_RouteSheet routeSheet)
        {
            if (dataContext.Transaction != null)
            {
                dataContext.Transaction.Rollback();
                dataContext.Transaction = null;
            }
            // A nonzero ID means the insert reached the database before the rollback. For example,
            // insert gives ID 57 and the link submit fails; the row is rolled back, but the
            // tracked object still holds 57, so a copy with ID 0 is returned. ForkLiftQual is not
            // copied, because SaveChanges reads it from the view before each insert.
            if (routeSheet.ID != 0)
            {
                routeSheet = new UPRS_RouteSheet { DocType = routeSheet.DocType, DocNo = routeSheet.DocNo, RegDate = routeSheet.RegDate,
                    DocCreateUID = routeSheet.DocCreateUID, DocModUID = routeSheet.DocModUID, DocModTime = routeSheet.DocModTime };
            }
            dataContext.ChangeConflicts.ResolveAll(System.Data.Linq.RefreshMode.OverwriteCurrentValues);
            return routeSheet;
        }

        /// <summary>
        /// Submits the tracked sheet loaded by ShowRouteSheet, with no explicit transaction. If the
        /// submit fails, the edited values stay on the object.
        /// </summary>
        private void UpdateChanges()
        {
            try
            {
                _routeSheet.DocModUID = UserSession.Instance.UID;
                _routeSheet.DocModTime = DataContext.GetDate();
                _routeSheet.ForkLiftQual = View.GetForkLiftQual();
                DataContext.SubmitChanges();
                View.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox msgbox = new ALMessageBox())
                {
                    msgbox.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only drops the presenter's references; nothing is submitted.
        /// </summary>
        private void CancelChanges()
        {
            _routeSheet = null;
            _shipping = null;
        }

        /// <summary>
        /// For an unsaved sheet the user is asked to save first. On Yes, SaveChanges runs and then
        /// this method again. If the save worked, _newRoute is now false and the second call
        /// prints; if it failed, the question is asked again. On No, nothing is printed.
        /// </summary>
        private void PrintRouteSheet()
        {
            if (_newRoute)
            {
                DialogResult rslt = MessageBox.Show("Przed wydrukowaniem karta obiegowa musi zostać zachowana! Zapisać?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rslt == DialogResult.Yes)
                {
                    SaveChanges();
                    PrintRouteSheet();
                }
                return;
            }

            try
            {
                _reportDoc = new ReportDocument();
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_ROUTESHEET_SHIPPING));

                // The report is keyed by the shipment's ID, not the route sheet's.
                _reportDoc.SetParameterValue(PRM_SHIPPING_ID, _shipping.ID);
                _reportDoc.SetParameterValue("PrintLocusPage", Properties.Settings.Default.PrintLocusPage);
                _printCntrl = new PrintControler(_reportDoc);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox msgbox = new ALMessageBox())
                {
                    msgbox.ShowMessage("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The shipment is found through its RouteSheetID. If no shipment or more than one points
        /// at the sheet, Single throws, and the user gets the data-loading error instead of a
        /// dialog.
        /// </summary>
        internal void ShowRouteSheet(int routeSheetID)
        {
            try
            {
                GetRouteSheet(routeSheetID);
                GetShipping(DataContext.UPRS_Shipping.Where(x => x.RouteSheetID == routeSheetID).Single().ID);
                BindDataToView();
                View.ShowDialog();
                View.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message,ex);
                using (ALMessageBox msgbox = new ALMessageBox())
                {
                    msgbox.ShowMessage("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

    }
}
