/*
 * Shows return transports in a grid that can be filtered by a calendar date range, a status list
 * and a licence plate text box. The control loads no data itself: it calls public Action delegate
 * fields that an outside handler assigns, and that handler sends rows back through BindData. Row
 * colours and which context-menu items are enabled both depend on the State cell, parsed into
 * Status. Row actions send the ID of the single selected row. On Load, saved column order, column
 * widths and the date range are restored from the GUI settings, and SaveGUIProperties writes them
 * back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using static ElbeRel.Model.Shipping;
using ElbeRel.Model.User;
using ElbeRel.Settings;

namespace ElbeRel.View.ReturnTransport
{
  public partial class TList : UserControl, IView
  {
    #region Action...
    /// <summary>
    /// Receives the calendar's SelectionStart and SelectionEnd; RefreshData calls it when the date
    /// changes and when F5 is pressed.
    /// </summary>
    public Action<DateTime, DateTime> GetDataForDate;
    public Action<int> ShowRTInfo;
    /// <summary>
    /// Receives the row ID and the Status value cast to Int16; the menu handlers pass only
    /// zamknieta or anulowana.
    /// </summary>
    public Action<int, Int16> SetRTStatus;
    public Action PrintData;
    public Action<int> ViewRouteSheet;
    /// <summary>
    /// ViewRouteSheet is given the row's RouteSheetID, while CreateRouteSheet is given the
    /// transport ID.
    /// </summary>
    public Action<int> CreateRouteSheet;
    
    #endregion

    #region Public Property

    /// <summary>
    /// MaxSelectionCount is 365, so the range covers 1 to 365 days; a single click makes start and
    /// end the same day.
    /// </summary>
    public DateTime FStartDate {
    get { return monthCalendar.SelectionStart; }
    }
    public DateTime FEndDate {
      get { return monthCalendar.SelectionEnd; }
    }
    /// <summary>
    /// Returns an empty string while the combo has no selection, for example before BindStates or
    /// BindSupplyStates sets a data source.
    /// </summary>
    public string FRTState {
      get {
        if (cbRTState.SelectedValue != null) {
          return cbRTState.SelectedValue.ToString();
        } else {
          return string.Empty;
        }
      }
    }
    public string FLicPlate
    {
        get { return tbLicPlate.Text; }
    }
    #endregion    

    public TList()
    {
      InitializeComponent();
      // This must run after InitializeComponent. It keeps the grid to the designer columns, which
      // match bound properties through DataPropertyName, so properties with no matching column are
      // not shown.
      dgvReturnTran.AutoGenerateColumns = false;
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        // Passes no arguments, so the filter values must be read from the public F properties.
        if (FiltrRetTransports != null)
            FiltrRetTransports();
    }    

    private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
    {
      RefreshData();
    }

    internal void BindSupplyStates(List<string> list)
    {
      cbRTState.DataSource = list;
    }

    public void RefreshData()
    {
      if (GetDataForDate != null) {
        GetDataForDate(monthCalendar.SelectionStart, monthCalendar.SelectionEnd);
      }
    }

    internal void BindData(List<object> rettransport)
    {
        // Invoke runs the assignment on the UI thread and waits for it, so the caller may be on
        // another thread, but the control's handle must already exist.
        Invoke(new Action(() =>
        {
            dgvReturnTran.DataSource = rettransport;
        }));
    }

    internal void BindData(object retTransport)
    {
        Invoke(new Action(() =>
        {
            dgvReturnTran.DataSource = retTransport;
            
        }));
    }

    private void TList_Load(object sender, EventArgs e)
    {
      LoadGUIProperties();
    }
   

    private string GetGuestCardFromSelectedGrid()
    {
      if (dgvReturnTran.SelectedRows.Count == 1) {
        return dgvReturnTran.SelectedRows[0].Cells["GuestCard"].Value as string;
      }
      return string.Empty;
    }

    private int GetRetTransportIDFromSelectedGrid()
    {
      if (dgvReturnTran.SelectedRows.Count == 1) {
        return Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["ID"].Value);
      }
      return 0;
    }
    
    #region Event Handler dla DataGridView...
    /// <summary>
    /// After each bind, a row with Activ above 0 turns red whatever its state. Otherwise State is
    /// parsed into Status, so its text must name a Status member; for example Activ 0 with
    /// "anulowana" gives gray. Statuses not listed here keep the default colour.
    /// </summary>
    private void dgvReturnTran_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      foreach (DataGridViewRow dgvr in dgvReturnTran.Rows) {
        if (Convert.ToInt32(dgvr.Cells["Activ"].Value) > 0) {
          dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;

        } else {
          Status fState = (Status)Enum.Parse(typeof(Status), dgvr.Cells["State"].Value.ToString());
          switch (fState) {
            case Status.realizacja:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
              break;
            case Status.zamknieta:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
              break;
            case Status.anulowana:
              dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
              break;
          }
        }
      }
    }

    private void dgvReturnTran_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (ShowRTInfo != null && dgvReturnTran.SelectedRows.Count == 1) {
        ShowRTInfo(Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["ID"].Value));
      }
    }   

    private void tsmenuRetTransportEnd_Click(object sender, EventArgs e)
    {
      if (SetRTStatus != null && dgvReturnTran.SelectedRows.Count == 1) {
        SetRTStatus(Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["ID"].Value), (Int16)Status.zamknieta);
      }
    }

    private void tsmenuRetTransportCancel_Click(object sender, EventArgs e)
    {
      if (SetRTStatus != null && dgvReturnTran.SelectedRows.Count == 1) {
        // Only cancelling asks for confirmation; ending a transport in tsmenuRetTransportEnd_Click
        // does not.
        DialogResult dr = MessageBox.Show("Czy na pewno anulować?", "Anulowanie Transportu",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
        if (dr == DialogResult.Yes)
        {
            SetRTStatus(Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["ID"].Value), (Int16)Status.anulowana);
        }
      }
    }

    private void contextMenuStripRetTransport_Opening(object sender, CancelEventArgs e)
    {
      if (dgvReturnTran.SelectedRows.Count == 1) {
        // Only a transport in realizacja can be ended or cancelled. Unlisted statuses keep
        // whatever state the items had last.
        Status fState = (Status)Enum.Parse(typeof(Status), dgvReturnTran.SelectedRows[0].Cells["State"].Value.ToString());
        switch (fState) {
          case Status.realizacja:
            tsmenuRetTransportCancel.Enabled = true;
            tsmenuRetTransportEnd.Enabled = true;
            break;
          case Status.zamknieta:
            tsmenuRetTransportCancel.Enabled = false;
            tsmenuRetTransportEnd.Enabled = false;
            break;
          case Status.anulowana:
            tsmenuRetTransportCancel.Enabled = false;
            tsmenuRetTransportEnd.Enabled = false;
            break;
        }
      } else {
        // With no single row selected, both status items are disabled; the route sheet submenu is
        // never changed here.
        tsmenuRetTransportEnd.Enabled = false;
        tsmenuRetTransportCancel.Enabled = false;
      }
    }
    #endregion


    private void tsbtnPrint_Click(object sender, EventArgs e)
    {
      // Only an admin session may print; anyone else gets a message, and PrintData is not called.
      if (UserSession.Instance.IsAdmin) {
        if (PrintData != null) {
          PrintData();
        }
      } else {
        MessageBox.Show("Brak uprawnień do wykonania procedury!", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }
    
    /// <summary>
    /// The control, the grid, the status combo and the plate box all share this handler. F5 reloads
    /// using the date range alone, and Enter runs the filter.
    /// </summary>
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
        if (FiltrRetTransports!=null)
            FiltrRetTransports();
    }

    #region Save/Load GUI Properties
    public void SaveGUIProperties()
    {
      StringCollection columnsProperties = new StringCollection();
      // Only visible columns are stored, each as "Name,DisplayIndex,Width" with a two-digit index;
      // for example DocNo at position 1 with width 63 becomes "DocNo,01,63". Hidden ID,
      // RouteSheetID and Activ keep their designer positions.
      foreach (DataGridViewColumn dtgrvwcolumn in dgvReturnTran.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible)) {
        columnsProperties.Add(string.Format("{0},{1},{2}", dtgrvwcolumn.Name, dtgrvwcolumn.DisplayIndex.ToString("D2"), dtgrvwcolumn.Width));
      }
      GUI.Default.ReturnPackListDataGridViewFormColumns = columnsProperties;
      GUI.Default.ReturnPackListDateRange = monthCalendar.SelectionRange;
      GUI.Default.Save();
    }
    
    /// <summary>
    /// Runs on Load. When no column settings are saved it returns early, so a saved date range is
    /// not restored either. Each stored name must match an existing column.
    /// </summary>
    private void LoadGUIProperties()
    {
      StringCollection columnsProperties = GUI.Default.ReturnPackListDataGridViewFormColumns;
      if (columnsProperties == null) {
        return;
      }
      foreach (var cp in columnsProperties) {
        var splitCp = cp.Split(new char[] { ',' });
        dgvReturnTran.Columns[splitCp[0]].DisplayIndex = Int16.Parse(splitCp[1]);
        dgvReturnTran.Columns[splitCp[0]].Width = Int16.Parse(splitCp[2]);
      }
      if (GUI.Default.ReturnPackListDateRange != null) {
        monthCalendar.SelectionRange = GUI.Default.ReturnPackListDateRange;
      }
    }
    #endregion

    #region Events
    /// <summary>
    /// Forwards IView.Load to UserControl.Load, so handlers added through the interface get the
    /// same event that runs LoadGUIProperties.
    /// </summary>
    event EventHandler IView.Load
    {
      add { Load += value; }
      remove { Load -= value; }
    }
    #endregion

    /// <summary>
    /// ExportData receives the grid itself, so the exporter works from the columns and rows as they
    /// are shown.
    /// </summary>
    public Action<DataGridView> ExportData;
    public Action FiltrRetTransports;
    private void tsbtnExportData_Click(object sender, EventArgs e)
    {
        if (ExportData!=null)
            ExportData.Invoke(dgvReturnTran);
    }
    internal void BindStates(List<string> list)
    {
      cbRTState.DataSource = list;
    }
    #region Handlers
    private void podglądToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A preview needs a RouteSheetID on the row; every other case shows the message saying no
        // route sheet exists.
        if (ViewRouteSheet != null && dgvReturnTran.SelectedRows.Count == 1 && dgvReturnTran.SelectedRows[0].Cells["RouteSheetID"].Value != null) {
            ViewRouteSheet(Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["RouteSheetID"].Value));
        } else {
            MessageBox.Show("Brak karty obiegowej dla wybranej pozycji", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void utwórzToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // A new sheet is created only for a row with no RouteSheetID. Any condition that fails
        // leads to the message saying a sheet already exists.
        if (CreateRouteSheet != null && dgvReturnTran.SelectedRows.Count == 1 && dgvReturnTran.SelectedRows[0].Cells["RouteSheetID"].Value == null) {
            CreateRouteSheet(Convert.ToInt32(dgvReturnTran.SelectedRows[0].Cells["ID"].Value));
        } else {
            MessageBox.Show("Dla tej pozycji istnieje już karta obiegowa", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    #endregion
  }
}
