using System;
using System.Windows.Forms;

namespace ElbeRel.View.Shell
{
    /// <summary>
    /// The buttons of one gate. In the entry direction each button raises its ...IN action, in the
    /// exit direction its ...OUT action, always with the panel's gate number.
    /// </summary>
    public partial class GatePanel : UserControl
    {
        bool _entry = true;

        public Action<int> SupplyIN;
        public Action<int> SupplyOUT;
        public Action<int> ShippingIN;
        public Action<int> ShippingOUT;
        public Action<int> OtherVisitIN;
        public Action<int> OtherVisitOUT;
        public Action<int> ReturnTransportIN;
        public Action<int> ReturnTransportOUT;
        public Action<int> CarStatusIN;
        public Action<int> CarStatusOUT;

        public GatePanel()
        {
            InitializeComponent();
        }

        public int GateNo { get; set; }

        public string PanelHeader
        {
            get { return lbHeader.Text; }
            set { lbHeader.Text = value; }
        }

        /// <summary>
        /// true makes this the entry panel, false the exit panel.
        /// </summary>
        public void ChangeDirection(bool normal)
        {
            _entry = normal;
            PanelHeader = normal ? "WJAZD" : "WYJAZD";
        }

        private void CallAction(Action<int> actionIN, Action<int> actionOUT)
        {
            Action<int> action = _entry ? actionIN : actionOUT;
            if (action != null)
            {
                action(GateNo);
            }
        }

        private void btnSupply_Click(object sender, EventArgs e)
        {
            CallAction(SupplyIN, SupplyOUT);
        }

        private void btnShipping_Click(object sender, EventArgs e)
        {
            CallAction(ShippingIN, ShippingOUT);
        }

        private void btnOtherVisit_Click(object sender, EventArgs e)
        {
            CallAction(OtherVisitIN, OtherVisitOUT);
        }

        private void btnReturnTransport_Click(object sender, EventArgs e)
        {
            CallAction(ReturnTransportIN, ReturnTransportOUT);
        }

        private void btnCarStatus_Click(object sender, EventArgs e)
        {
            CallAction(CarStatusIN, CarStatusOUT);
        }
    }
}
