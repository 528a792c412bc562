/*
 * Shows one supply's route sheet in a modal view and saves, updates or prints it. The constructor
 * wires the view's save button to either SaveChanges, for a new sheet, or UpdateChanges, for an
 * existing one, and that choice is fixed for the presenter's lifetime. CreateNewRouteSheet loads
 * the supply, reserves the next document number, fills the audit fields and binds the view before
 * showing it. ShowRouteSheet instead loads a stored sheet and the supply linked to it. Every
 * handler works on the shared _supply and _routeSheet fields, and printing needs a saved sheet, so
 * a new one is saved before its report is built.
 */
using ElbeRel.Model;
using ElbeRel.View;
using ElbeRel.Properties;
using ElbeRel.View.Routesheet;
using log4net;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Windows.Forms;
using System.Linq;

namespace ElbeRel.Presenter.Routesheet
{
    class RouteSheetSupply: PresenterBase<ElbeRel.View.Routesheet.Routesheet>
    {
        #region Private members

        static ILog _logger = LogManager.GetLogger(typeof(RouteSheetSupply));

        //report file name
        const string PRINT_ROUTESHEET_SUPPLY = "Karta Obiegowa";

        //report parameters
        const string PRM_SUPPLY_ID = "IDSupply";

        /// <summary>
        /// Stamps the sheet built by the constructor; BindDataToView uses the sheet's DocType for
        /// both the symbol and the description lookup.
        /// </summary>
        private readonly short DOC_TYPE = Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc);

        /// <summary>
        /// Field holding Supply
        /// </summary>
        UPRS_Supply _supply = null;

        /// <summary>
        /// Field holding RouteSheet
        /// </summary>
        UPRS_RouteSheet _routeSheet = null;

        /// <summary>
        /// Printer controler
        /// </summary>
        PrintControler _printCntrl = null;

        /// <summary>
        /// Report Document
        /// </summary>
        ReportDocument _reportDoc = null;

        /// <summary>
        /// Stays true until SaveChanges succeeds; PrintRouteSheet reads it to decide whether the
        /// sheet must be saved first.
        /// </summary>
        bool _newRoute = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="newRoute">
        /// Specifies whether should present new or existing route sheet definition.
        /// If "True" means new route sheet to create, if false then an existing
        /// route sheet is shown and updated.
        /// </param>
        public RouteSheetSupply(bool newRoute)
        {
            _newRoute = newRoute;
            // A blank sheet is built even for an existing route; ShowRouteSheet replaces it with
            // the loaded one.
            _routeSheet = new UPRS_RouteSheet();
            _routeSheet.DocType = this.DOC_TYPE;
            this.View = new ElbeRel.View.Routesheet.Routesheet();

            // The save handler is chosen once, here; a new sheet is inserted and linked to its
            // supply, an existing one only has its edits submitted.
            if (_newRoute)
            {
                this.View.SaveChanges += new Action(SaveChanges);
            }
            else
            {
                this.View.SaveChanges += new Action(UpdateChanges);
            }

            this.View.CancelChanges += new Action(CancelChanges);
            this.View.PrintRouteSheet += new Action(PrintRouteSheet);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Single throws when no supply or several match; the error is only logged and _supply
        /// keeps its previous value (null on a fresh presenter), which callers test.
        /// </summary>
        private void GetSupply(int supplyID)
        {
            try
            {
                _supply = DataContext.UPRS_Supply.Where(s => s.ID == supplyID).Single<UPRS_Supply>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike GetSupply, this rethrows, so a missing sheet aborts the caller.
        /// </summary>
        private void GetRouteSheet(int routeSheetID)
        {
            try
            {
                _routeSheet = DataContext.UPRS_RouteSheet.Where(r => r.ID == routeSheetID).Single<UPRS_RouteSheet>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // ShowRouteSheet reports it and shows no blank sheet in place of the missing one.
                throw;
            }
        }

        /// <summary>
        /// Does nothing when no supply is loaded. If any lookup fails, such as a user ID with no
        /// matching row, the fields set before it stay filled and the rest keep the view's
        /// defaults.
        /// </summary>
        private void BindDataToView()
        {
            if (_supply != null)
            {
                try
                {
                    //fill supply document information
                    this.View.DocSymbol = DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate);
                    this.View.DocType = DataContext.UPRS_DocDefinition.
                        Where(x => x.DocType == _supply.DocType).Single().DocDescription;
                    this.View.Driver = _supply.Driver;
                    this.View.GuestCard = _supply.GuestCard;
                    this.View.PackOwn = _supply.PackOwn;
                    this.View.PaletteIn = _supply.PalletDelivered;
                    this.View.PaletteOwn = _supply.PalletOwn;

                    //fill routesheet document information
                    this.View.SetForkLiftQual(_routeSheet.ForkLiftQual);
                    this.View.DocRegDate = _routeSheet.RegDate.ToString();
                    // One symbol feeds both the route sheet number and the header.
                    string symbol = this.View.RouteSheetNumber = DataContext.UPRS_DocGetSymbol(_routeSheet.DocType, _routeSheet.DocNo, _routeSheet.RegDate);
                    string descr = DataContext.UPRS_DocDefinition.Where(x => x.DocType == _routeSheet.DocType).Single().DocDescription;
                    // The header reads "description - symbol".
                    this.View.ViewHeaderText = String.Format("{0} - {1}", descr, symbol);
                    this.View.OpeCreate = DataContext.UPRS_User.Where(x => x.ID == _routeSheet.DocCreateUID).Single().Login;
                    this.View.OpeMod = DataContext.UPRS_User.Where(x => x.ID == _routeSheet.DocModUID).Single().Login;
                    this.View.DocModDate = _routeSheet.DocModTime.ToString();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns without showing anything when the supply is missing or already has a route
        /// sheet, so this path never gives a supply a second sheet.
        /// </summary>
        internal void CreateNewRouteSheet(int supplyID)
        {
            GetSupply(supplyID);
            if (_supply == null || _supply.RouteSheetID.HasValue) return;
           
            try
            {
                // The procedure writes the reserved number back through ref; starting at -1 means
                // null or any value not above zero counts as failure.
                int? retsheetNo = -1;
                DataContext.UPRS_CreateNextDocNumber(
                    Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc),
                    Model.User.UserSession.Instance.SessionID, ref retsheetNo);
                if (retsheetNo != null && retsheetNo > 0)
                {
                    _routeSheet.DocNo = retsheetNo.Value;
                    _routeSheet.RegDate = DataContext.GetDate();
                }
                else
                {
                    // Caught below and only logged, so the user sees no dialog.
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu!");
                }
                // Must run before BindDataToView, which looks up the creator and modifier logins
                // by these IDs.
                SetOpeInfo();
                BindDataToView();
                this.View.ShowDialog();
                // A dialog shown with ShowDialog is not disposed by closing it; undisposed, one
                // that owned a message box can crash Mono when both are finalized.
                this.View.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }        
        }

        /// <summary>
        /// Sets both creator and modifier to the session user and stamps the time from
        /// DataContext.GetDate.
        /// </summary>
        private void SetOpeInfo()
        {
            if (_routeSheet != null)
            {
                _routeSheet.DocCreateUID = Model.User.UserSession.Instance.UID;
                _routeSheet.DocModUID = Model.User.UserSession.Instance.UID;
                _routeSheet.DocModTime = DataContext.GetDate();
            }
        }

        /// <summary>
        /// Two submits are needed: the first stores the sheet and gives it its ID, the second
        /// stores the supply's link to that ID.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                _routeSheet.ForkLiftQual = this.View.GetForkLiftQual();
                // A sheet stored by a save whose link then failed is not inserted a second time.
                if (_routeSheet.ID == 0)
                    DataContext.UPRS_RouteSheet.InsertOnSubmit(_routeSheet);
                DataContext.SubmitChanges();

                // Uses the ID filled in by the first SubmitChanges.
                _supply.RouteSheetID = _routeSheet.ID;
                DataContext.SubmitChanges();
                // Lets a PrintRouteSheet call that invoked this save go straight on to printing.
                _newRoute = false;
                this.View.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // A supply changed meanwhile takes the stored values, so saving again links it.
                DataContext.ChangeConflicts.ResolveAll(System.Data.Linq.RefreshMode.OverwriteCurrentValues);
                using (ALMessageBox box = new ALMessageBox())
                {
                    box.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Refreshes the modifier and time on every save; the creator is left unchanged.
        /// </summary>
        private void UpdateChanges()
        {
            try
            {
                _routeSheet.DocModUID = Model.User.UserSession.Instance.UID;
                _routeSheet.DocModTime = DataContext.GetDate();
                _routeSheet.ForkLiftQual = this.View.GetForkLiftQual();
                DataContext.SubmitChanges();
                this.View.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                using (ALMessageBox box = new ALMessageBox())
                {
                    box.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only drops the references; the view is closed elsewhere.
        /// </summary>
        private void CancelChanges()
        {
            _routeSheet = null;
            _supply = null; 
        }

        /// <summary>
        /// For an unsaved sheet it asks to save, then calls itself. A successful save has cleared
        /// _newRoute, so the second call prints; after a failed save the user is asked again.
        /// </summary>
        private void PrintRouteSheet()
        {
            if (_newRoute)
            {
                if (MessageBox.Show("Przed wydrukowaniem karta obiegowa musi zostać zachowana! Zapisać?",
                    "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveChanges();
                    PrintRouteSheet();
                }
            }
            else
            {
                try
                {
                    //load report
                    _reportDoc = new ReportDocument();
                    // GetReportByName writes the stored report bytes to a temp file named "Karta
                    // Obiegowa.rpt" and returns its path, or an empty string on failure, in which
                    // case Load throws into the catch below.
                    _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_ROUTESHEET_SUPPLY));
                    //set parameter
                    _reportDoc.SetParameterValue(PRM_SUPPLY_ID, _supply.ID);
                    // Passes the user's PrintLocusPage setting through to the report.
                    _reportDoc.SetParameterValue("PrintLocusPage",
                        Properties.Settings.Default.PrintLocusPage);
                    
                    //pass report document to printer controler
                    _printCntrl = new PrintControler(_reportDoc);                  
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                    using (ALMessageBox box = new ALMessageBox())
                    {
                        box.ShowMessage("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// A missing sheet surfaces here because GetRouteSheet rethrows. The supply is found
        /// through its RouteSheetID link, and Single throws unless exactly one supply points at the
        /// sheet.
        /// </summary>
        internal void ShowRouteSheet(int routeSheetID)
        {
                try
                {
                    GetRouteSheet(routeSheetID);
                    GetSupply(DataContext.UPRS_Supply.Where(x => x.RouteSheetID == routeSheetID).Single().ID);
                    BindDataToView();
                    this.View.ShowDialog();
                    // Disposed explicitly for the same reason as in CreateNewRouteSheet.
                    this.View.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message, ex);
                    using (ALMessageBox box = new ALMessageBox())
                    {
                        box.ShowMessage("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxIcon.Error);
                    }
                }
        
        }

        #endregion
    }
}
