/*
 * Lists VIP vehicles in a read-only grid filtered by licence plate and alert type. It is wired to
 * a presenter the same way as the person list: delegate fields for new, delete, details, export
 * and search, filter getters, and BindData and BindAlertType for incoming data. Unlike the person
 * list, it accepts any enumerable in BindData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ElbeRel.View.VIP
{
    public partial class VIPVehicleList : UserControl, IView
    {
        public Action<int> ShowVIPVehicleInfo;
        public Action NewVehicle;
        public Action<int> DeleteVehicle;
        public Action<DataGridView> ExportData;
        public Action FiltrVIPVehicleList;

        public VIPVehicleList()
        {
            InitializeComponent();
            dgvVehicle.AutoGenerateColumns = false;
        }

        /// <summary>
        /// A regular expression; a match anywhere in the plate counts.
        /// </summary>
        public string FLicPlate
        {
            // The text is returned as typed, with no escaping in this control.
            get { return tbLicPlate.Text; }
        }

        public string FAlertType
        {
            get { return cbAlertType.SelectedItem == null ? "" : cbAlertType.SelectedItem.ToString(); }
        }

        /// <summary>
        /// A query binds as it is; the plate filter's in-memory result is neither a list nor a
        /// list source, so it is read into a list first.
        /// </summary>
        public void BindData(object data)
        {
            if (data is IList || data is IListSource)
            {
                dgvVehicle.DataSource = data;
            }
            else
            {
                // Any other enumerable is copied once into a List<object>, so later changes to the
                // source are not seen until BindData runs again; null or a non-enumerable value
                // throws here.
                dgvVehicle.DataSource = ((IEnumerable)data).Cast<object>().ToList();
            }
        }

        public void BindAlertType(List<string> list)
        {
            cbAlertType.Items.Clear();
            cbAlertType.Items.AddRange(list.ToArray());
            cbAlertType.SelectedIndex = 0;
        }

        private int GetSelectedID()
        {
            if (dgvVehicle.SelectedRows.Count == 1)
            {
                // Convert.ToInt32 turns a null cell into 0, which callers treat like no selection.
                return Convert.ToInt32(dgvVehicle.SelectedRows[0].Cells["ID"].Value);
            }
            return 0;
        }

        private void dgvVehicle_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // GetSelectedID runs twice and reads the current selection each time; IDs of 0 or less
            // never reach the handler.
            if (ShowVIPVehicleInfo != null && GetSelectedID() > 0)
            {
                ShowVIPVehicleInfo(GetSelectedID());
            }
        }

        private void tsbtnNew_Click(object sender, EventArgs e)
        {
            if (NewVehicle != null)
            {
                NewVehicle();
            }
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (DeleteVehicle != null && GetSelectedID() > 0)
            {
                if (MessageBox.Show("Czy na pewno usunąć pojazd z listy VIP?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteVehicle(GetSelectedID());
                }
            }
        }

        private void tsbtnExportData_Click(object sender, EventArgs e)
        {
            if (ExportData != null)
            {
                // The grid itself is passed, so the export sees its columns, headers and current
                // rows.
                ExportData(dgvVehicle);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (FiltrVIPVehicleList != null)
            {
                FiltrVIPVehicleList();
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
