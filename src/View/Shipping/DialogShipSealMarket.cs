using System;
using System.Linq;
using System.Windows.Forms;

namespace ElbeRel.View.Shipping
{
    /// <summary>
    /// Edits a list of numbers (seals or markets) held as one string, the numbers separated by
    /// commas. Confirming closes the dialog with OK and hands the string to Submit.
    /// </summary>
    public partial class DialogShipSealMarket : Form
    {
        private const char SEPARATOR = ',';

        public Action<string> Submit;

        public DialogShipSealMarket()
        {
            InitializeComponent();
        }

        public string Values
        {
            get { return string.Join(SEPARATOR.ToString(), lbValues.Items.Cast<string>().ToArray()); }
            set
            {
                lbValues.Items.Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                foreach (string item in value.Split(SEPARATOR))
                {
                    if (item.Trim().Length > 0)
                        lbValues.Items.Add(item.Trim());
                }
            }
        }

        public string ActionName
        {
            set
            {
                this.Text = value;
                lbActionName.Text = value;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string value = tbValue.Text.Trim();
            if (value.Length > 0 && !lbValues.Items.Contains(value))
                lbValues.Items.Add(value);
            tbValue.Clear();
            tbValue.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lbValues.SelectedItem != null)
                lbValues.Items.Remove(lbValues.SelectedItem);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (Submit != null)
                Submit(Values);
        }
    }
}
