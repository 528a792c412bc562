/*
 * Presents a list of supply deliveries. The constructor builds a TList view, attaches one handler
 * to each of its events, fills the status choices and loads supplies for a saved date range when
 * one is set. Filtering builds a deferred LINQ query on the shared DataContext: date, guest card
 * and status are applied in the database, and the licence plate pattern is matched in memory
 * afterwards. Status changes run inside a transaction and roll back pending context changes on
 * failure. Other handlers pass the work to the info, route sheet, new supply, export and Crystal
 * Reports print classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.View.Supply;
using System.Text.RegularExpressions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Transactions;
using ElbeRel.Presenter.Notice;
using log4net;

namespace ElbeRel.Presenter.Supply
{
    partial class SupplyList : PresenterBase<TList>
    {
        private const string PRINT_DOSTAWYLISTA = "Lista Dostaw";
        private const string PRM_DOSTAWYLISTA_DATA = "DataZakres";

        private static ILog _logger = LogManager.GetLogger(typeof(SupplyList));

        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Built from the plate filter text on each filter run and read later by the in-memory
        /// match in GetSuppliesWithFilter.
        /// </summary>
        private Regex _licPlateRegex;
        private PrintControler _printCntrl;

        /// <summary>
        /// The loaded report and its date parameter are kept in fields after PrintData returns.
        /// </summary>
        private ReportDocument _reportDoc;
        private ParameterRangeValue _prmDateRange;

        public SupplyList()
        {
            View = new TList();
            View.CreateControl();
            View.GetDataForDate +=new Action<DateTime,DateTime>(GetSuppliesForDate);
            View.ShowSupplyInfo += new Action<int>(ShowSupplyInfo);
            View.SetSupplyStatus += new Action<int, short>(ChangeSupplyStatus);
            View.PrintData +=new Action(PrintData);
            View.CreateRouteSheet +=new Action<int>(CreateRouteSheet);
            View.ViewRouteSheet += new Action<int>(ViewRouteSheet);
            View.FiltrSupplies +=new Action(GetSuppliesWithFilter);
            View.NewSupply += new Action(RegisterSupply);
            View.ExportData +=new Action<DataGridView>(ExportData);
            BindSupplyStates();
            //Загрузка данных за диапазон дат
            if (Settings.GUI.Default.SupplyListDateRange != default(ElbeRel.Settings.ReportDateRange))
                GetSuppliesForDate(Settings.GUI.Default.SupplyListDateRange.Start, Settings.GUI.Default.SupplyListDateRange.End);
        }

        /// <summary>
        /// Returns the view as a UserControl so a host form can place it.
        /// </summary>
        public UserControl GetView()
        {
            return View;
        }

        private void GetSuppliesWithFilter()
        {
            try
            {
                // Nothing is read from the database until BindData enumerates the query or
                // AsEnumerable runs it. Only the date part of RegDate is compared, so a supply
                // registered late on the end day still matches.
                var list = from s in DataContext.UPRS_Supply
                           select s;
                //Выбор по датам 
                list = list.Where(s => s.RegDate.Date >= View.FStartDate && s.RegDate.Date <= View.FEndDate);
                // Contains becomes a substring match on the guest card, not an equality test.
                if(!string.IsNullOrEmpty(View.FGuestCard))
                    list = list.Where(s => s.GuestCard.Contains(View.FGuestCard));
                if (!string.IsNullOrEmpty(View.FLicPlate))
                    _licPlateRegex = new Regex(View.FLicPlate);
                if (!string.IsNullOrEmpty(View.FSupplyState))
                {
                    // The text is a name from the list built by BindSupplyStates. A status whose
                    // numeric value is 0 or less applies no status filter.
                    short dbstate = (short)(SupplyDef.Status)Enum.Parse(typeof(SupplyDef.Status), View.FSupplyState);
                    if (dbstate > 0)
                        list = list.Where(s => s.State == dbstate);
                }
                // Left join with the document sessions on ID and DocType. Activ holds the supply
                // ID when a session row exists and 0 otherwise. State becomes the enum name, and
                // RouteSheet is true once a route sheet ID is set.
                var query = from supply in list
                            join status in DataContext.UPRS_DocSession on new { ID = supply.ID, supply.DocType } equals new { ID = status.ID_Doc, status.DocType }
                            into g
                            from h in g.DefaultIfEmpty()
                            select new
                            {
                                ID = supply.ID,
                                DocNo = DataContext.UPRS_DocGetSymbol
                                (
                                (int?)supply.DocType,
                                (int?)supply.DocNo,
                                (DateTime?)supply.RegDate
                                ),
                                RegDate = supply.RegDate,
                                Driver = supply.Driver,
                                DriverPhone = supply.DriverPhone,
                                LicPlate = supply.LicPlate,
                                GuestCard = supply.GuestCard,
                                State = Enum.GetName(typeof(SupplyDef.Status), supply.State),
                                TimeIn = supply.TimeIn,
                                TimeOut = supply.TimeOut,
                                RouteSheetID = supply.RouteSheetID,
                                RouteSheet = supply.RouteSheetID != null ? true : false,
                                RampNo = supply.RampNo,
                                Activ = h != null ? h.ID_Doc : 0
                            };
                //Фильтр по номеру авто
                if (!string.IsNullOrEmpty(View.FLicPlate))
                {
                    // AsEnumerable moves the regex test into memory, so every row passing the
                    // other filters is fetched first. A row is kept when the pattern matches
                    // anywhere in its plate.
                    IEnumerable<dynamic> result = query.AsEnumerable()
                                                       .Select(s => new { s, matches = _licPlateRegex.Matches(s.LicPlate) })
                                                       .Where(c => c.matches.Count > 0)
                                                       .Select(c => c.s);
                    View.BindData(result);
                }
                else
                {
                    View.BindData(query);
                }
                
             }
            catch (Exception ex)
            {
                // After a failure the grid keeps whatever it was last bound to.
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowSupplyInfo(int id)
        {
            SupplyInfo doc = new SupplyInfo(id);
        }

        /// <summary>
        /// Sets the new status inside a transaction. When the new status is ukonczona or anulowana,
        /// it also removes the vehicle record with the same plate.
        /// </summary>
        private void ChangeSupplyStatus(int id,short status)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Single throws if no supply, or more than one, has this ID. The catch block
                    // below handles that.
                    UPRS_Supply supply = DataContext.UPRS_Supply.Where(s => s.ID == id).Single();
                    supply.State = status;
                    //Удаление авто из реестра при доставке
                    if (status == (int)SupplyDef.Status.ukonczona || status == (int)SupplyDef.Status.anulowana)
                    {
                        // Only the first vehicle with a matching plate is deleted, and no error is
                        // raised if none exists.
                        UPRS_Vehicle veh = DataContext.UPRS_Vehicle.Where(v => v.LicPlate == supply.LicPlate)
                            .FirstOrDefault();
                        if(veh !=null)
                            DataContext.UPRS_Vehicle.DeleteOnSubmit(veh);
                    }
                    DataContext.SubmitChanges();
                    // Without Complete, disposing the scope rolls the transaction back even if
                    // SubmitChanges succeeded.
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                // The change that was not stored is dropped, so a later submit does not send it.
                System.Data.Linq.ChangeSet changes = DataContext.GetChangeSet();
                // Overwrites the pending updates with the stored values, which restores the
                // supply's old State.
                DataContext.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, changes.Updates);
                foreach (object deleted in changes.Deletes)
                    DataContext.GetTable(deleted.GetType()).InsertOnSubmit(deleted);
            }
            // The list is refreshed even when the save failed, so the grid shows what is actually
            // stored.
            View.RefreshData();
        }

        /// <summary>
        /// Loads the "Lista Dostaw" report from the repository and sets its DataZakres range
        /// parameter from _startDate and _endDate. It then hands the report to PrintControler. A
        /// failure is logged and shown in a message box.
        /// </summary>
        private void PrintData()
        {
            try
            {
                _reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                _reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_DOSTAWYLISTA));
                _prmDateRange = new ParameterRangeValue();
                _prmDateRange.StartValue = _startDate;
                _prmDateRange.EndValue = _endDate;
                _reportDoc.SetParameterValue(PRM_DOSTAWYLISTA_DATA, _prmDateRange);

                _printCntrl = new PrintControler(_reportDoc);

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas drukowania!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// The flag true is passed when creating. The list is refreshed after CreateNewRouteSheet
        /// returns, so the RouteSheet column can change.
        /// </summary>
        private void CreateRouteSheet(int docid)
        {
            Routesheet.RouteSheetSupply doc = new ElbeRel.Presenter.Routesheet.RouteSheetSupply(true);
            doc.CreateNewRouteSheet(docid);
            View.RefreshData();
        }

        /// <summary>
        /// Same route sheet class, constructed with false, used only to show an existing sheet.
        /// </summary>
        private void ViewRouteSheet(int id)
        {
            Routesheet.RouteSheetSupply doc = new ElbeRel.Presenter.Routesheet.RouteSheetSupply(false);
            doc.ShowRouteSheet(id);
        }

        private void BindSupplyStates()
        {
            // An empty first entry lets the user pick no status. This matches the IsNullOrEmpty
            // check in GetSuppliesWithFilter.
            List<string> names = Enum.GetNames(typeof(SupplyDef.Status)).ToList();
            names.Insert(0, "");
            View.BindSupplyStates(names);
        }

        private void RegisterSupply()
        {
            NewSupply doc = new NewSupply();
            // NewSupply shows its order dialog without waiting; it invokes the list's refresh once
            // its delivery form is disposed, so the list then shows what was saved.
            doc.RefreshData = View.RefreshData;
        }
        //Экспорт данных датагрид
        private void ExportData(DataGridView dgv)
        {
            // Writes the grid's contents through DataExport to a CSV file.
            DataExport doc = new DataExport();
            doc.ExportDataGridtoCsv(dgv);
        }

    }
}
