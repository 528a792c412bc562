/*
 * Lists VIP persons in a read-only grid under a name and alert-type filter panel. A presenter
 * assigns the delegate fields, reads the filter through FPName and FAlertType, and pushes rows and
 * alert-type choices back through BindData and BindAlertType. Each button or double-click calls
 * its delegate only when it is set, and row actions take the hidden ID column of the single
 * selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElbeRel.View.VIP
{
    public partial class VIPPersonList : UserControl, IView
    {
        public Action<int> ShowPersonInfo;
        public Action NewPerson;
        public Action<int> DeletePerson;
        public Action<DataGridView> ExportData;
        public Action FiltrVIPPersonList;
        public Action ImportList;

        public VIPPersonList()
        {
            InitializeComponent();
            // Keeps the grid to the designer's columns, matched to the data by DataPropertyName;
            // it is set before any DataSource is assigned.
            dgvPerson.AutoGenerateColumns = false;
        }

        public string FPName
        {
            get { return tbName.Text; }
        }

        /// <summary>
        /// "" or the name of an alert type, as the list given to BindAlertType holds them.
        /// </summary>
        public string FAlertType
        {
            get { return cbAlertType.SelectedItem == null ? "" : cbAlertType.SelectedItem.ToString(); }
        }

        public void BindData(object data)
        {
            // The object goes to the grid unchanged, so it must be a source the grid accepts, such
            // as an IList or IListSource.
            dgvPerson.DataSource = data;
        }

        public void BindAlertType(List<string> list)
        {
            cbAlertType.Items.Clear();
            cbAlertType.Items.AddRange(list.ToArray());
            // An empty list makes index 0 out of range; otherwise the first entry becomes the
            // selected filter.
            cbAlertType.SelectedIndex = 0;
        }

        /// <summary>
        /// 0 when no row is selected.
        /// </summary>
        private int GetSelectedID()
        {
            if (dgvPerson.SelectedRows.Count == 1)
            {
                return Convert.ToInt32(dgvPerson.SelectedRows[0].Cells["ID"].Value);
            }
            return 0;
        }

        private void dgvPerson_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ShowPersonInfo != null && GetSelectedID() > 0)
            {
                ShowPersonInfo(GetSelectedID());
            }
        }

        private void tsbtnNew_Click(object sender, EventArgs e)
        {
            if (NewPerson != null)
            {
                NewPerson();
            }
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (DeletePerson != null && GetSelectedID() > 0)
            {
                // The prompt appears only once a handler and a positive ID exist, and a No answer
                // leaves the list untouched.
                if (MessageBox.Show("Czy na pewno usunąć osobę z listy VIP?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeletePerson(GetSelectedID());
                }
            }
        }

        private void tsbtnExportData_Click(object sender, EventArgs e)
        {
            if (ExportData != null)
            {
                ExportData(dgvPerson);
            }
        }

        private void tsbtnImport_Click(object sender, EventArgs e)
        {
            if (ImportList != null)
            {
                ImportList();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // No filter values are passed; the handler reads them from FPName and FAlertType.
            if (FiltrVIPPersonList != null)
            {
                FiltrVIPPersonList();
            }
        }

        #region IView Members
        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        public void SaveGUIProperties()
        {
        }
        #endregion
    }
}
