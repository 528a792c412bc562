/*
 * Edits one VIP vehicle record. Text boxes carry the plate, model, driver and description, and a
 * combo box chooses the alert type by its enum name. Three write-only properties show the caller's
 * audit values in labels. The caller wires the SaveChanges and CheckLicPlateInDB delegates, and
 * both are read only when Save is clicked.
 */
using System;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.VIP
{
    /// <summary>
    /// A new vehicle is saved by the presenter through SaveChanges, which closes the form itself;
    /// an edited one is returned to its caller with DialogResult.OK. Either way a plate that
    /// CheckLicPlateInDB reports as already listed keeps the form open.
    /// </summary>
    public partial class Vehicle : Form, IView
    {
        public Action SaveChanges;
        public Func<string, bool> CheckLicPlateInDB;

        public Vehicle()
        {
            InitializeComponent();
            // The combo box holds the enum member names in declaration order. Selecting index 0
            // gives the AlertType getter a selected item before any value is assigned.
            cbAlertType.Items.AddRange(Enum.GetNames(typeof(VIPAlertType.AlertType)));
            cbAlertType.SelectedIndex = 0;
        }

        public string LicPlate
        {
            get { return tbLicPlate.Text; }
            set { tbLicPlate.Text = value; }
        }

        public string CarModel
        {
            get { return tbCarModel.Text; }
            set { tbCarModel.Text = value; }
        }

        public string Driver
        {
            get { return tbDriver.Text; }
            set { tbDriver.Text = value; }
        }

        public string Description
        {
            get { return tbDescription.Text; }
            set { tbDescription.Text = value; }
        }

        public short AlertType
        {
            // Reads the selected name, parses it back to the enum member and narrows it to short
            // for the model.
            get { return (short)(VIPAlertType.AlertType)Enum.Parse(typeof(VIPAlertType.AlertType), cbAlertType.SelectedItem.ToString()); }
            // Maps the numeric value back to its member name so that the matching combo entry
            // becomes selected.
            set { cbAlertType.SelectedItem = Enum.GetName(typeof(VIPAlertType.AlertType), value); }
        }

        public string OpeCreate
        {
            set { lbOpeCreate.Text = value; }
        }

        public string OpeMod
        {
            set { lbOpeMod.Text = value; }
        }

        public string ModTime
        {
            set { lbModTime.Text = value; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null checker skips the duplicate test. A true result warns and returns before
            // anything is saved.
            if (CheckLicPlateInDB != null && CheckLicPlateInDB(LicPlate))
            {
                MessageBox.Show("Pojazd o podanym numerze rejestracyjnym jest już na liście VIP", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // If SaveChanges is set, the presenter saves and closes the form. Otherwise, setting
            // DialogResult closes a modally shown form and reports OK to its caller.
            if (SaveChanges != null)
            {
                SaveChanges();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        #region IView Members
        /// <summary>
        /// Forwards IView.Load to the form's own Load event, so subscribers added through the
        /// interface run when the form loads.
        /// </summary>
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
