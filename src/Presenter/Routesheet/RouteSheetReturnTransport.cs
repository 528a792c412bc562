/*
 * Creates or shows a route sheet tied to a returned-package transport and prints it as a report.
 * The constructor builds a blank route sheet and wires the dialog's save button to insert or to
 * update, depending on newRoute. CreateNewRouteSheet is the entry point for a new sheet, and
 * ShowRouteSheet for an existing one. Both load the transport and sheet, copy their data into the
 * view, and show it modally. Saving a new sheet inserts it and then links the transport to it in
 * one transaction. Printing a sheet that was never saved first saves it.
 */
using System;
using System.Linq;
using ElbeRel.View.Routesheet;
using ElbeRel.Model;
using ElbeRel.Model.User;
using log4net;
using System.Windows.Forms;
using ElbeRel.View;
using ElbeRel.Properties;
using CrystalDecisions.CrystalReports.Engine;

namespace ElbeRel.Presenter.Routesheet
{
    class RouteSheetReturnTransport : PresenterBase<ElbeRel.View.Routesheet.Routesheet>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RouteSheetReturnTransport));

        /// <summary>
        /// The document type given to every sheet this presenter creates; it is also used to look
        /// up the sheet's description and symbol.
        /// </summary>
        private readonly short DOC_TYPE = Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc);        
        private const string PRINT_ROUTESHEET_RETTRANSPORT = "Karta Obiegowa OpZwrotne";
        private const string PRM_RETTRANSPORT_ID = "IDRetTransport";

        private UPRS_RetPackageTransport _retTransport;
        private UPRS_RouteSheet _routeSheet;
        /// <summary>
        /// True while the sheet has not been stored yet. It switches to false after a committed
        /// insert, which lets PrintRouteSheet go ahead and print.
        /// </summary>
        private bool _newRoute;

        private PrintControler _printCntrl;
        private ReportDocument _reportDoc;

        /// <summary>
        /// The choice between SaveChanges and UpdateChanges is made once here, so later changes to
        /// _newRoute do not rewire the save button.
        /// </summary>
        public RouteSheetReturnTransport(bool newRoute)
        {
            this._newRoute = newRoute;
            _routeSheet = new UPRS_RouteSheet();                       
            _routeSheet.DocType = DOC_TYPE;
            this.View = new ElbeRel.View.Routesheet.Routesheet();            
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

        private void GetRetTransport(int retTransportID)
        {
            try
            {
                // Single throws when no row or more than one row matches; the error is only
                // logged, and _retTransport keeps its previous value, null on first use.
                _retTransport = DataContext.UPRS_RetPackageTransport.Where(s => s.ID == retTransportID).Single();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        private void GetRouteSheet(int routeSheetID)
        {
            try
            {
                // On failure the blank sheet built in the constructor stays in _routeSheet.
                _routeSheet = DataContext.UPRS_RouteSheet.Where(r => r.ID == routeSheetID).Single();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);

            }
        }

        /// <summary>
        /// Nothing is bound when no transport was loaded. The steps run in order, so a failed
        /// lookup such as a missing user ID leaves the fields after it unset, with only a log
        /// entry.
        /// </summary>
        private void BindDataToView()
        {
            if (_retTransport != null)
            {
                try
                {
                    //fill transfer doc info
                    this.View.DocSymbol = DataContext.UPRS_DocGetSymbol(_retTransport.DocType, _retTransport.DocNo, _retTransport.RegDate);
                    this.View.DocType = DataContext.UPRS_DocDefinition.Single(x => x.DocType == _retTransport.DocType).DocDescription;
                    this.View.Driver = _retTransport.Driver;
                    this.View.GuestCard = _retTransport.GuestCard;
                    // Null counts on the transport are shown as 0.
                    this.View.PackOwn = _retTransport.PackOwn.HasValue ? _retTransport.PackOwn.Value : 0;
                    this.View.PaletteIn = _retTransport.PackReturn.HasValue ? _retTransport.PackReturn.Value : 0;
                    this.View.PaletteOwn = _retTransport.PalletOwn.HasValue ? _retTransport.PalletOwn.Value : 0;
                  
                    this.View.SetForkLiftQual(_routeSheet.ForkLiftQual);

                    //fill route sheet info
                    this.View.DocRegDate = _routeSheet.RegDate.ToString();
                    // The symbol is assigned to the view and also kept locally to build the
                    // header, giving for example "description - symbol".
                    string routeSheetNumber = this.View.RouteSheetNumber = DataContext.UPRS_DocGetSymbol(_routeSheet.DocType,_routeSheet.DocNo,_routeSheet.RegDate);
                    string routeSheetText = DataContext.UPRS_DocDefinition.Single(x => x.DocType == _routeSheet.DocType).DocDescription;
                    this.View.ViewHeaderText = string.Format("{0} - {1}", routeSheetText, routeSheetNumber);
                    this.View.OpeCreate = DataContext.UPRS_User.Single(x => x.ID == _routeSheet.DocCreateUID).Login;
                    this.View.OpeMod = DataContext.UPRS_User.Single(x => x.ID == _routeSheet.DocModUID).Login;
                    this.View.DocModDate = _routeSheet.DocModTime.ToString();                    
                }
                catch (Exception e)
                {
                    _logger.Error(e.Message, e);
                }
            }
        }

        internal void CreateNewRouteSheet(int retTransportID)
        {
            GetRetTransport(retTransportID);

            //transfer transport can't be connected with route sheet
            if (_retTransport == null || _retTransport.RouteSheetID.HasValue) return;

            try
            {
                //get next route sheet symbol
                Nullable<int> docNo = -1;
                // docNo starts at -1 and is filled through the ref argument. Only a positive
                // number is accepted, so a value left at -1, 0 or null raises the exception below.
                DataContext.UPRS_CreateNextDocNumber(Convert.ToInt16(DocumentDefinition.DocType.RouteSheetDoc), UserSession.Instance.SessionID, ref docNo);
                if (docNo != null && docNo > 0)
                {
                    _routeSheet.DocNo = docNo.Value;
                    _routeSheet.RegDate = DataContext.GetDate();
                }
                else
                {
                    throw new Exception("Nie można utworzyć kolejnego numeru dokumentu!");
                }

                // Creator and modifier must be set before BindDataToView, because binding looks up
                // their logins by these IDs.
                SetOpeInfo();
                this.BindDataToView();
                this.View.ShowDialog();
                // A dialog shown with ShowDialog is not disposed by closing it; undisposed, one
                // that owned a message box can crash Mono when both are finalized.
                this.View.Dispose();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Sets both the creator and the modifier to the current session user and stamps the
        /// modification time.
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
        /// The connection is opened explicitly so that both SubmitChanges calls share the one
        /// transaction and commit or fail together.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                DataContext.Connection.Open();
                DataContext.Transaction = DataContext.Connection.BeginTransaction();

                //get forklift qual and save changes 
                _routeSheet.ForkLiftQual = this.View.GetForkLiftQual();

                DataContext.UPRS_RouteSheet.InsertOnSubmit(_routeSheet);
                // This first submit stores the sheet, so its ID is available for the transport's
                // link on the next line.
                DataContext.SubmitChanges();

                //get id from route sheet                  
                _retTransport.RouteSheetID = this._routeSheet.ID;
                DataContext.SubmitChanges();

                DataContext.Transaction.Commit();

                _newRoute = false;
                this.View.Close();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                // The value RollBackSave returns replaces the current sheet, so later saves or
                // prints use it.
                _routeSheet = RouteSheetShipping.RollBackSave(DataContext, _routeSheet);
                using (ALMessageBox alert = new ALMessageBox())
                {
                    alert.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Closing here also covers a failed Open or BeginTransaction, when the state may
                // not be Open.
                if (DataContext.Connection.State == System.Data.ConnectionState.Open)
                    DataContext.Connection.Close();
            }
        }

        /// <summary>
        /// Only the modifier, time and forklift qualification are changed before submitting. No
        /// explicit transaction is opened, so the submit covers whatever changes the context is
        /// tracking.
        /// </summary>
        private void UpdateChanges()
        {
            try
            {                
                _routeSheet.DocModUID = UserSession.Instance.UID;
                _routeSheet.DocModTime = DataContext.GetDate();
                _routeSheet.ForkLiftQual = this.View.GetForkLiftQual();

                DataContext.SubmitChanges();
              
                this.View.Close();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                using (ALMessageBox alert = new ALMessageBox())
                {
                    alert.ShowMessage("Wystąpił błąd podczas modyfikacji danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
            
        }

        /// <summary>
        /// Both fields are cleared, so this presenter instance cannot bind, save or print again
        /// afterwards.
        /// </summary>
        private void CancelChanges()
        {
           _routeSheet = null;
           _retTransport = null;
        }

        private void PrintRouteSheet()
        {

            if (_newRoute)
            {
                if (MessageBox.Show("Przed wydrukowaniem karta obiegowa musi zostać zachowana! Zapisać?",
                    "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // SaveChanges sets _newRoute to false only after a commit, so the recursive
                    // call then prints. If the save fails, the call asks again.
                    SaveChanges();
                    PrintRouteSheet(); 
                }
            }
            else
            {
                try
                {
                    _reportDoc = new ReportDocument();
                    _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_ROUTESHEET_RETTRANSPORT));
                    // The report is keyed by the transport ID, not the route sheet ID.
                    _reportDoc.SetParameterValue(PRM_RETTRANSPORT_ID, _retTransport.ID);
                    _reportDoc.SetParameterValue("PrintLocusPage", Properties.Settings.Default.PrintLocusPage);  
                    _printCntrl = new PrintControler(_reportDoc);                                            
                }
                catch (Exception e)
                {
                    _logger.Error(e.Message, e);
                    using (ALMessageBox alert = new ALMessageBox())
                    {
                        alert.ShowMessage("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxIcon.Error);
                    }
                }
            }
        }

        internal void ShowRouteSheet(int routeSheetID)
        {
            try
            {
                GetRouteSheet(routeSheetID);                 
                // Single throws unless exactly one transport is linked to this sheet, which sends
                // control to the error box below without showing the dialog.
                GetRetTransport(DataContext.UPRS_RetPackageTransport.Single(x => x.RouteSheetID == routeSheetID).ID);
                                                  
                BindDataToView();
                this.View.ShowDialog();
                this.View.Dispose();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                using (ALMessageBox alert = new ALMessageBox())
                {
                    alert.ShowMessage("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxIcon.Error);
                }
            }
        }

    }

}
