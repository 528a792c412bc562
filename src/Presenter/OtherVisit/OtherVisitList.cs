/*
 * Wires a TList view's events to handlers that query visit records from DataContext, left-join
 * each one to any matching document-session row and bind the results back to the view. Listing by
 * date stores the chosen range, and printing later passes that range to a report as a parameter.
 * Filtering combines date, driver, state and a licence-plate regular expression; the plate test
 * runs in memory after the database query. A status change is saved before the view is refreshed.
 * The constructor binds the state list and, when a saved date range exists, loads visits for it at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using ElbeRel.Model;
using static ElbeRel.Model.Shipping;
using ElbeRel.Presenter.Notice;
using ElbeRel.Settings;
using ElbeRel.View.OtherVisit;

namespace ElbeRel.Presenter.OtherVisit
{
	class OtherVisitList : PresenterBase<TList>
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(OtherVisitList));

		const string PRINT_WIZYTYLISTA = "Lista Wizyt";
		const string PRM_WIZYTYLISTA_DATA = "DataZakres";


		#region Private fields
		private Regex _licPlateRegex;

		/// <summary>
		/// Both dates keep DateTime.MinValue until GetVisitsForDate first runs, so printing before
		/// any date listing sends a MinValue-to-MinValue range.
		/// </summary>
		private DateTime startDate;
		private DateTime endDate;

		private PrintControler _printCntrl;
		private ReportDocument _reportDoc;
		private ParameterRangeValue prmDateRange;
		#endregion

		#region Constructor & Setup
		public OtherVisitList()
		{
			View = new TList();
			View.CreateControl();

			// Handlers are attached before the saved range is loaded below, so that initial load
			// already uses the wired view.
			View.GetDataForDate += new Action<DateTime, DateTime>(GetVisitsForDate);
			View.FiltrOtherVisits += new Action(GetVisitsWithFilter);
			View.SetOtherVisitStatus += new Action<int, short>(SetOtherVisitState);
			View.ShowOtherVisitInfo += new Action<int>(ShowOtherVisitInfo);

			View.ExportData += new Action<DataGridView>(ExportData);
			View.PrintData += new Action(PrintData);

			BindOtherVisitStates();

			// Ostatnio wyszukiwane daty
			if (ElbeRel.Settings.GUI.Default.OtherVisitListDateRange != null)
				GetVisitsForDate(ElbeRel.Settings.GUI.Default.OtherVisitListDateRange.Start, ElbeRel.Settings.GUI.Default.OtherVisitListDateRange.End);
		} 
		#endregion


		internal UserControl GetView()
		{
			return View;
		}

		/// <summary>
		/// Lists the visits registered in the date range; the range is kept for printing.
		/// </summary>
		private void GetVisitsForDate(DateTime start, DateTime end)
		{
			startDate = start;
			endDate = end;
			try
			{
				// The group join with DefaultIfEmpty keeps visits that have no session row, and
				// their Activ is 0. A visit matched by several session rows appears once per row.
				// Comparing RegDate.Date makes both ends whole days, so a range with start and end
				// on the same day lists every visit from that day.
				var visits = from v in DataContext.UPRS_OtherVisit
							 where v.RegDate.Date >= start && v.RegDate.Date <= end
							 join status in DataContext.UPRS_DocSession
							 on new { ID = v.ID, DocType = v.DocType } equals new { ID = status.ID_Doc, DocType = status.DocType } into g
							 from h in g.DefaultIfEmpty()
							 select new
							 {
								 ID = v.ID,
								 DocNo = DataContext.UPRS_DocGetSymbol(v.DocType, v.DocNo, v.RegDate),
								 RegDate = v.RegDate,
								 Driver = v.Driver,
								 CarModel = v.CarModel,
								 LicPlate = v.LicPlate,
								 Purpose = v.Purpose,
								 State = Enum.GetName(typeof(Status), v.State),
								 TimeIn = v.TimeIn,
								 TimeOut = v.TimeOut,
								 Activ = h != null ? h.ID_Doc : 0
							 };
				View.BindData(visits);
			}
			catch (Exception e)
			{
				// Failures here are only logged, with no message shown to the user.
				_logger.Error(e.Message, e);
			}
		}

		// Filtr
		private void GetVisitsWithFilter()
		{
			try
			{
				var visits = DataContext.UPRS_OtherVisit
				.Where(
					v =>
					v.RegDate.Date >= View.FStartDate && v.RegDate.Date <= View.FEndDate);
				// Szukaj kierowcy
				// Wyszukiwanie po nazwisku kierowcy
				if (!string.IsNullOrEmpty(View.FDriver))
				{
					visits = visits.Where(v => v.Driver.Contains(View.FDriver));
				}
				// Wyszukiwanie po tablicy rejestracyjnej
				if (!string.IsNullOrEmpty(View.FLicPlate))
				{
					// The typed text is used as a pattern, not literal text, so "." matches any
					// character. An invalid pattern throws into the catch below, which shows the
					// filter error.
					_licPlateRegex = new Regex(View.FLicPlate);
				}
				
				// Wyszukiwanie po stanie
				if (!string.IsNullOrEmpty(View.FState))
				{
					// Only a positive status narrows the query; a status whose numeric value is
					// zero or below returns visits in every state. An unknown name makes
					// Enum.Parse throw into the catch, which tells the user.
					int dbstate = (Int16)(Status)Enum.Parse(typeof(Status), View.FState);
					if (dbstate > 0)
						visits = visits.Where(s => s.State == dbstate);
				}

				// This is the same left join and projection as in GetVisitsForDate, applied to the
				// already narrowed query.
				var visitSymbol = visits
						.GroupJoin(DataContext.UPRS_DocSession,
							v => new { ID = v.ID, DocType = v.DocType },
							status => new { ID = status.ID_Doc, DocType = status.DocType },
							(v, g) => new { v = v, g = g })
						.SelectMany(h => h.g.DefaultIfEmpty(),
									(h, status) => new
									{
										ID = h.v.ID,
										DocNo = DataContext.UPRS_DocGetSymbol(h.v.DocType, h.v.DocNo, h.v.RegDate),
										RegDate = h.v.RegDate,
										Driver = h.v.Driver,
										CarModel = h.v.CarModel,
										LicPlate = h.v.LicPlate,
										Purpose = h.v.Purpose,
										State = Enum.GetName(typeof(Status), h.v.State),
										TimeIn = h.v.TimeIn,
										TimeOut = h.v.TimeOut,
										Activ = status != null ? status.ID_Doc : 0
									});
				
				if (!string.IsNullOrEmpty(View.FLicPlate))
				{
					// AsEnumerable runs the SQL query, and the regex then tests each plate in
					// memory. Any match anywhere in the plate keeps the row, so the pattern "12"
					// keeps "WX1234".
					IEnumerable<object> matchingVisits = visitSymbol.AsEnumerable().Select(p => new {p, matches = _licPlateRegex.Matches(p.LicPlate)})
						.Where(c => c.matches.Count > 0)
						.Select(c => c.p);
					View.BindData(matchingVisits);
				}
				else
				{
					View.BindData(visitSymbol);
				}
			}
			catch (Exception e)
			{
				_logger.Error(e.Message, e);
				MessageBox.Show("Wystąpił błąd podczas filtrowania danych.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void SetOtherVisitState(int id, short state)
		{
			try
			{
				// Single throws when no visit has this ID, and that path ends in the error
				// message.
				var s = DataContext.UPRS_OtherVisit.Single(v => v.ID == id);
				s.State = state;
				DataContext.SubmitChanges();
				MessageBox.Show("Status wizyta nr: " + DataContext.UPRS_DocGetSymbol(s.DocType, s.DocNo, s.RegDate) + " został zmieniony.",
					"Zmiana statusu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				// The refresh runs only after SubmitChanges succeeds, so the grid shows the saved
				// state.
				View.RefreshData();
			}
			catch (Exception e)
			{
				MessageBox.Show("Wystąpił błąd podczas zmiany statusu wizyty.",
					"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_logger.Error(e.Message, e);
			}
		}

		private void ShowOtherVisitInfo(int visitID)
		{
			VisitInfo vi = new VisitInfo(visitID);
			vi.ShowView();
		}

		
		private void BindOtherVisitStates()
		{
			List<string> statusList = Enum.GetNames(typeof(Status)).ToList();
			// The leading empty entry lets the user choose no state, which leaves FState empty and
			// skips the state filter.
			statusList.Insert(0, "");
			View.BindStates(statusList);
		}

		#region Export & Print

		private void ExportData(DataGridView dgv)
		{
			DataExport de = new DataExport();
			de.ExportDataGridtoCsv(dgv);
		}

		private void PrintData()
		{
			try
			{
				_reportDoc = new ReportDocument();
				// The report file is looked up by its name in ReportRepository.
				_reportDoc.Load(ReportRepository.Instance.GetReportByName(PRINT_WIZYTYLISTA));

				prmDateRange = new ParameterRangeValue();
				// The report uses the range last listed by date, not the view's filter dates.
				prmDateRange.StartValue = startDate;
				prmDateRange.EndValue = endDate;

				_reportDoc.SetParameterValue(PRM_WIZYTYLISTA_DATA, prmDateRange);

				_printCntrl = new PrintControler(_reportDoc);

			}
			catch (Exception ex)
			{
				_logger.Error(ex.Message, ex);
				MessageBox.Show("Wystąpił błąd podczas drukowania.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

	}
}
