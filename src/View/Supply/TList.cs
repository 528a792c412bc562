/*
 * Shows supplies in a read-only grid with calendar, status, guest-card and plate filters beside
 * it, and does no data access itself. Each user action is forwarded through a public Action field
 * assigned by the owner, and an unassigned field makes the action a no-op, except for the
 * route-sheet items, which then show a message. Data comes back through BindData, after which
 * DataBindingComplete colours the rows, and per-row actions read the supply ID from the hidden ID
 * column of the single selected row. The calendar range is restored from GUI settings on Load and
 * saved by SaveGUIProperties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using static ElbeRel.Model.SupplyDef;
using ElbeRel.Model.User;
using ElbeRel.Settings;

namespace ElbeRel.View.Supply
{
  public partial class TList : UserControl, IView
  {
    #region Action...
    /// <summary>
    /// Receives the calendar's selection start and end; raised by RefreshData on a calendar change
    /// or F5.
    /// </summary>
    public Action<DateTime, DateTime> GetDataForDate;
    public Action<int> ShowSupplyInfo;
    /// <summary>
    /// Receives the supply ID and the target status as short: ukonczona from Zakończona, anulowana
    /// only after confirmation.
    /// </summary>
    public Action<int, short> SetSupplyStatus;
    public Action PrintData;
    public Action<int> CreateRouteSheet;
    public Action<int> ViewRouteSheet;
    /// <summary>
    /// Raised by Szukaj or by Enter in the grid, status combo, guest card box, plate box or the
    /// control itself.
    /// </summary>
    public Action FiltrSupplies;
    public Action NewSupply;
    public Action<DataGridView> ExportData;
    #endregion

    #region Public Property
    /// <summary>
    /// A single clicked day gives equal start and end; MaxSelectionCount caps a range at 365 days.
    /// </summary>
    public DateTime FStartDate {
      get { return monthCalendar.SelectionStart; }
    }
    public DateTime FEndDate {
      get { return monthCalendar.SelectionEnd; }
    }
    public string FGuestCard {
      get { return tbGuestCard.Text; }
    }
    public string FLicPlate {
      get { return tbLicPlate.Text; }
    }
    /// <summary>
    /// Bound to a List&lt;string&gt; with no ValueMember, SelectedValue is the chosen string; it is
    /// null when nothing is selected, which yields an empty string.
    /// </summary>
    public string FSupplyState {
      get {
        if (cbSupplyState.SelectedValue != null) {
          return cbSupplyState.SelectedValue.ToString();
        } else {
          return string.Empty;
        }
      }
    }
    #endregion

    public TList()
    {
      InitializeComponent();
      // Without this, binding would append generated columns beside the 14 designer columns, which
      // already match the data by DataPropertyName.
      dgvSupplies.AutoGenerateColumns = false;
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
      GetDataWithFilter();
    }

    private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
    {
      RefreshData();
    }

    internal void BindSupplyStates(List<string> list)
    {
      cbSupplyState.DataSource = list;
    }

    public void RefreshData()
    {
      if (GetDataForDate != null) {
        GetDataForDate(monthCalendar.SelectionStart, monthCalendar.SelectionEnd);
      }
    }

    internal void BindData(object supplies)
    {
      // The grid binds only to a list; a plain sequence (the plate filter's result) is read
      // into one first.
      if (!(supplies is IList || supplies is IListSource)) {
        supplies = ((IEnumerable)supplies).Cast<object>().ToList();
      }
      // Invoke runs the assignment on the UI thread and blocks the caller until it finishes, so
      // BindData can be called from a worker thread once the handle exists.
      Invoke(new Action(() =>
      {
        dgvSupplies.DataSource = supplies;
      }));
    }

    private void TList_Load(object sender, EventArgs e)
    {
      LoadGUIProperties();
    }

    private int GetSupplyIDFromSelectedGrid()
    {
      // Needs exactly one selected row; the ID column is hidden but still holds its bound value.
      return Convert.ToInt32(dgvSupplies.SelectedRows[0].Cells["ID"].Value);
    }

    #region Event Handler dla DataGridView...
    private void dgvSupplies_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      foreach (DataGridViewRow dgvr in dgvSupplies.Rows) {
        // A document open on some workstation is marked red, whatever its status.
        if (Convert.ToInt32(dgvr.Cells["Activ"].Value) > 0) {
          dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
        } else {
          // Enum.Parse accepts either a member name or its number as text; statuses outside the
          // three cases, such as oczekuje, keep the grid's default colour.
          Status fState = (Status)Enum.Parse(typeof(Status), dgvr.Cells["State"].Value.ToString());
          switch (fState) {
            case Status.realizacja:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
              break;
            case Status.ukonczona:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
              break;
            case Status.anulowana:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
              break;
          }
        }
      }
    }

    private void dgvSupplies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // MultiSelect is off, so the count is 0 or 1; the selected row is used, not the clicked
      // cell's row index.
      if (ShowSupplyInfo != null && dgvSupplies.SelectedRows.Count == 1) {
        ShowSupplyInfo(GetSupplyIDFromSelectedGrid());
      }
    }

    private void tsmenuSupplyEnd_Click(object sender, EventArgs e)
    {
      if (SetSupplyStatus != null && dgvSupplies.SelectedRows.Count == 1) {
        SetSupplyStatus(GetSupplyIDFromSelectedGrid(), (short)Status.ukonczona);
      }
    }

    private void tsmenuSupplyCancel_Click(object sender, EventArgs e)
    {
      if (SetSupplyStatus != null && dgvSupplies.SelectedRows.Count == 1) {
        // Only cancelling asks for confirmation; finishing applies at once.
        DialogResult dr = MessageBox.Show("Czy na pewno anulować?", "Anulowanie Dostawy", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dr == DialogResult.Yes) {
          SetSupplyStatus(GetSupplyIDFromSelectedGrid(), (short)Status.anulowana);
        }
      }
    }

    private void contextMenuStripSupply_Opening(object sender, CancelEventArgs e)
    {
      // Both start disabled so that without a single selected row neither can be clicked; the
      // route-sheet items are never disabled here.
      tsmenuSupplyEnd.Enabled = false;
      tsmenuSupplyCancel.Enabled = false;
      if (dgvSupplies.SelectedRows.Count == 1) {
        // A waiting supply can only be cancelled, one in progress can only be finished.
        Status fState = (Status)Enum.Parse(typeof(Status), dgvSupplies.SelectedRows[0].Cells["State"].Value.ToString());
        tsmenuSupplyCancel.Enabled = fState == Status.oczekuje;
        tsmenuSupplyEnd.Enabled = fState == Status.realizacja;
      }
    }
    #endregion

    private void tsbtnNew_Click(object sender, EventArgs e)
    {
      if (NewSupply != null) {
        NewSupply();
      }
    }

    private void tsbtnPrint_Click(object sender, EventArgs e)
    {
      // Printing is allowed only for administrators; export and the other actions have no such
      // check here.
      if (UserSession.Instance.IsAdmin) {
        if (PrintData != null) {
          PrintData();
        }
      } else {
        MessageBox.Show("Brak uprawnień do wykonania procedury!", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    private void tsbtnExportData_Click(object sender, EventArgs e)
    {
      if (ExportData != null) {
        ExportData(dgvSupplies);
      }
    }

    private void TList_KeyUp(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode) {
        case Keys.F5:
          RefreshData();
          break;
        case Keys.Enter:
          GetDataWithFilter();
          break;
      }
    }

    private void GetDataWithFilter()
    {
      if (FiltrSupplies != null) {
        FiltrSupplies();
      }
    }

    private void tsmenuViewRouteSheet_Click(object sender, EventArgs e)
    {
      // No handler, no single selection or an empty RouteSheetID all lead to the same message.
      if (ViewRouteSheet != null && dgvSupplies.SelectedRows.Count == 1 && dgvSupplies.SelectedRows[0].Cells["RouteSheetID"].Value != null) {
        ViewRouteSheet(Convert.ToInt32(dgvSupplies.SelectedRows[0].Cells["RouteSheetID"].Value));
      } else {
        MessageBox.Show("Brak karty obiegowej dla wybranej pozycji", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    private void tsmenuNewRouteSheet_Click(object sender, EventArgs e)
    {
      if (CreateRouteSheet != null && dgvSupplies.SelectedRows.Count == 1 && dgvSupplies.SelectedRows[0].Cells["RouteSheetID"].Value == null) {
        // The supply's ID is passed, not a route-sheet ID.
        CreateRouteSheet(GetSupplyIDFromSelectedGrid());
      } else {
        MessageBox.Show("Dla tej pozycji istnieje już karta obiegowa", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    #region Save/Load GUI Properties
    public void SaveGUIProperties()
    {
      ReportDateRange range = new ReportDateRange();
      range.Start = monthCalendar.SelectionStart;
      range.End = monthCalendar.SelectionEnd;
      GUI.Default.SupplyListDateRange = range;
      GUI.Default.Save();
    }

    private void LoadGUIProperties()
    {
      // Null until a range has been saved, in which case the calendar keeps its default selection.
      if (GUI.Default.SupplyListDateRange != null) {
        monthCalendar.SelectionRange = new SelectionRange(GUI.Default.SupplyListDateRange.Start, GUI.Default.SupplyListDateRange.End);
      }
    }
    #endregion

    #region Events
    event EventHandler IView.Load
    {
      add { Load += value; }
      remove { Load -= value; }
    }
    #endregion
  }
}
