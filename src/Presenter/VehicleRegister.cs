using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;

namespace ElbeRel.Presenter
{
    /// <summary>
    /// Plate prompt at a gate: the operator types the plate or reads the camera's last plate for
    /// this gate and direction. A watched vehicle shows its alert in the view.
    /// </summary>
    internal class VehicleRegister : PresenterBase<View.VehicleRegister>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VehicleRegister));

        private int _gateNo;
        private VDRS_BRIVOTOData.ActionType _inout;
        private VDRS_BRIVOTOData brivotoData;
        private VDRS_BRIVOTOData.PlateData plateData;

        /// <summary>
        /// True when the last plate checked is on the VIP vehicle list with the VIP alert type.
        /// </summary>
        public bool IsVIP { get; private set; }

        public VehicleRegister(int gateNo, VDRS_BRIVOTOData.ActionType inout)
        {
            this._gateNo = gateNo;
            this._inout = inout;

            brivotoData = new VDRS_BRIVOTOData();

            View = new View.VehicleRegister();
            View.ReadPlate += new Action(ReadPlate);
            View.CheckLicPlate += new Action(GetVIPInfo);
        }

        private void ReadPlate()
        {
            plateData = brivotoData.GetLastPlate(_gateNo, _inout);
            if (plateData != null)
            {
                View.LicPlate = plateData.Plate;
                View.ImgPath = plateData.CamSnapshot;
                View.PlateImage = plateData.PlateSnapshot;
                GetVIPInfo();
            }
        }

        internal void SetHeader(string headertext)
        {
            View.Text = headertext;
        }

        /// <summary>
        /// Shows the prompt modally. Anything other than OK returns an empty string, which callers
        /// treat as cancel.
        /// </summary>
        internal string GetLicPlate()
        {
            if (View.ShowDialog() == DialogResult.OK)
            {
                GetVIPVehicle();
                return View.LicPlate;
            }
            else
                return string.Empty;
        }

        private void GetVIPInfo()
        {
            UPRS_VIPVehicle _vipVehicle = GetVIPVehicle();
            if (_vipVehicle != null)
            {
                View.ShowVIPInfo(_vipVehicle.AlertType);
            }
        }

        /// <summary>
        /// Looks up the plate in the view on the VIP vehicle list and sets IsVIP from it.
        /// </summary>
        private UPRS_VIPVehicle GetVIPVehicle()
        {
            try
            {
                UPRS_VIPVehicle _vipVehicle = DataContext.UPRS_VIPVehicle.SingleOrDefault(v => v.LicPlate == View.LicPlate);
                IsVIP = _vipVehicle != null && _vipVehicle.AlertType == (short)VIPAlertType.AlertType.VIP;
                return _vipVehicle;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                IsVIP = false;
                return null;
            }
        }
    }
}
