/*
 * Edits a person's name, shipper, description and alert type in a form exposed through IView, with
 * write-only labels for creator, modifier and modification time. The alert type travels as a
 * short, converted to and from the combo's enum member names.
 */
using System;
using System.Windows.Forms;
using ElbeRel.Model;

namespace ElbeRel.View.VIP
{
    /// <summary>
    /// A new person is saved by the presenter through SaveChanges, which closes the form itself;
    /// an edited one is returned to its caller with DialogResult.OK.
    /// </summary>
    public partial class Person : Form, IView
    {
        public Action SaveChanges;

        public Person()
        {
            InitializeComponent();
            // Fills the combo with every member name of the enum and selects the first, so the
            // AlertType getter has an item to parse from the start.
            cbAlertType.Items.AddRange(Enum.GetNames(typeof(VIPAlertType.AlertType)));
            cbAlertType.SelectedIndex = 0;
        }

        public string PersonName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public string Shipper
        {
            get { return tbShipper.Text; }
            set { tbShipper.Text = value; }
        }

        public string Description
        {
            get { return tbDescription.Text; }
            set { tbDescription.Text = value; }
        }

        public short AlertType
        {
            get { return (short)(VIPAlertType.AlertType)Enum.Parse(typeof(VIPAlertType.AlertType), cbAlertType.SelectedItem.ToString()); }
            // A short with no matching member makes GetName return null, which clears the
            // selection and leaves the getter nothing to parse.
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
            if (SaveChanges != null)
            {
                SaveChanges();
            }
            else
            {
                // Setting DialogResult on a modally shown form closes it, and ShowDialog returns
                // OK.
                DialogResult = DialogResult.OK;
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
