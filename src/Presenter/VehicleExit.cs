/*
 * Presents a vehicle-exit form and turns its events into calls on Action fields that the owning
 * code assigns. Plate search, guest-card search, submit, and the seal and market number requests
 * are all handled by that code. ReadPlate fills the form from the last camera plate read for the
 * gate and direction, then triggers the plate search. The BindData overloads fill the document
 * panel from a visit, supply, shipping or return-transport record and flag VIP vehicles. GetSealNo
 * and GetMarketNo open a modal editor seeded with a value and pass its submission to the matching
 * Set action.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.View;
using ElbeRel.View.Shipping;

namespace ElbeRel.Presenter
{

    /// <summary>
    /// The owner subscribes its handlers to the Action fields before showing the form; no handler
    /// is assigned in this class.
    /// </summary>
    internal class VehicleExit : PresenterBase<View.VehicleExit>
    {
        #region Global variables definition
        private int _gateNo;
        private VDRS_BRIVOTOData.ActionType _inout;
        private DialogShipSealMarket _viewSealMarketNo;
        #endregion
        #region Action declaration
        /// <summary>
        /// These stay null until assigned; every forwarding method checks for null, so an
        /// unassigned action makes its button do nothing.
        /// </summary>
        internal Action SearchDocumentByLicPlate;
        internal Action SearchDocumentByGuestCard;
        internal Action SubmitExitOperation;

        internal Action GetSealNoAction;
        internal Action<string> SetSealNoAction;

        internal Action GetMarketNoAction;
        internal Action<string> SetMarketNoAction;
        #endregion

        /// <summary>
        /// Read live from the form, so owner handlers see whatever the user or ReadPlate last
        /// entered.
        /// </summary>
        public string LicPlate { get { return View.LicPlate;} }
        public string GuestCard { get { return View.GuestCard;} }

        /// <summary>
        /// Set from the argument of GetMarketNo or GetSealNo only; values the user submits reach
        /// the owner through the Set actions, not through these properties.
        /// </summary>
        public string MarketNo { get; set; }
        public string SealNo { get; set; }

        private VDRS_BRIVOTOData brivotoData = new VDRS_BRIVOTOData();
        /// <summary>
        /// Last camera read; null until ReadPlate runs or when no plate was returned.
        /// </summary>
        private VDRS_BRIVOTOData.PlateData plateData;

        public VehicleExit(int gateno, VDRS_BRIVOTOData.ActionType inout)
        {
            this._gateNo = gateno;
            this._inout = inout;

            brivotoData = new VDRS_BRIVOTOData();

            View = new View.VehicleExit();

            View.SearchByLicPlate += new Action(this.CallSearchDocumentByLicPlate);
            View.SearchByGuestCard += new Action(this.CallSearchDocumentByGuestCard);
            View.ReadPlate += new Action(this.ReadPlate);
            View.SubmitOperation += new Action(this.SubmitOperation);
            View.GetMarketNo += new Action(CallGetMarketNo);
            View.GetSealNo += new Action(CallGetSealNo);
        }

        private void ReadPlate()
        {
            // The form is updated only for a non-null read, but the plate search below runs either
            // way, using the plate already in the form.
            plateData = brivotoData.GetLastPlate(_gateNo, _inout);
            if (plateData != null && View != null)
            {
                View.LicPlate = plateData.Plate;
                View.ImgPath = plateData.CamSnapshot;
                View.PlateImage = plateData.PlateSnapshot;
            }

            if (SearchDocumentByLicPlate != null)
                SearchDocumentByLicPlate();
        }

        internal void CallSearchDocumentByLicPlate()
        {
            if (SearchDocumentByLicPlate != null )
                SearchDocumentByLicPlate();

        }
        private void CallSearchDocumentByGuestCard()
        {

            if (SearchDocumentByGuestCard != null)
                SearchDocumentByGuestCard();
        }
        private void SubmitOperation()
        {

            if (SubmitExitOperation != null)
                SubmitExitOperation();
        }

        internal void SetHeader(string headertext)
        {
            View.Text = headertext;
        }
        internal void ShowView()
        {
            if (View != null)
            {
                // Modal; the form is disposed once it closes, so the view cannot be shown again.
                View.ShowDialog();
                View.Dispose();
            }
        }
        internal string GetLicPlate()
        {
            // Returns the form's plate only for an OK result, otherwise an empty string; unlike
            // ShowView, the form is not disposed here.
            if (View.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return View.LicPlate;
            else
                return string.Empty;
        }

        /// <summary>
        /// The four BindData overloads do the same for different record types. Symbol and type
        /// description come from the data context, and Single throws if the doc type has no
        /// definition. The catch then shows an error, but fields already set stay filled.
        /// </summary>
        internal void BindData(UPRS_OtherVisit _otherVisit)
        {
            try
            {
                View.DocDriver = _otherVisit.Driver;
                View.DocLicPlate = _otherVisit.LicPlate;
                View.DocRegDate = _otherVisit.RegDate.ToString();
                View.DocSymbol = this.DataContext.UPRS_DocGetSymbol(_otherVisit.DocType, _otherVisit.DocNo, _otherVisit.RegDate);
                View.DocTimeIn = _otherVisit.TimeIn.ToString();
                View.DocType = this.DataContext.UPRS_DocDefinition.Single(x => x.DocType == _otherVisit.DocType).DocDescription;
                View.LicPlate = _otherVisit.LicPlate;
                // Called after View.LicPlate is set, because the VIP lookup reads the plate from
                // the form.
                GetVIPInfo();
            }
            catch (Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal void BindData(UPRS_Supply _supply)
        {
            try
            {
                View.DocDriver = _supply.Driver;
                View.DocLicPlate = _supply.LicPlate;
                View.DocRegDate = _supply.RegDate.ToString();
                View.DocSymbol = this.DataContext.UPRS_DocGetSymbol(_supply.DocType, _supply.DocNo, _supply.RegDate);
                View.DocTimeIn = _supply.TimeIn.ToString();
                View.DocType = this.DataContext.UPRS_DocDefinition.Single(x => x.DocType == _supply.DocType).DocDescription;
                View.LicPlate = _supply.LicPlate;
                GetVIPInfo();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);

                MessageBox.Show("Wystąpił błąd podczas pobierania danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal void BindData(UPRS_Shipping _shipping)
        {
            try
            {
                View.DocDriver = _shipping.Driver;
                View.DocLicPlate = _shipping.LicPlate;
                View.DocRegDate = _shipping.RegDate.ToString();
                View.DocSymbol = this.DataContext.UPRS_DocGetSymbol(_shipping.DocType, _shipping.DocNo, _shipping.RegDate);
                View.DocTimeIn = _shipping.TimeIn.ToString();
                View.DocType = this.DataContext.UPRS_DocDefinition.Single(x => x.DocType == _shipping.DocType).DocDescription;
                View.LicPlate = _shipping.LicPlate;
                GetVIPInfo();
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void BindData(UPRS_RetPackageTransport _retTransport)
        {
            try
            {
                View.DocDriver = _retTransport.Driver;
                View.DocLicPlate = _retTransport.LicPlate;
                View.DocRegDate = _retTransport.RegDate.ToString();
                View.DocSymbol = this.DataContext.UPRS_DocGetSymbol(_retTransport.DocType, _retTransport.DocNo, _retTransport.RegDate);
                View.DocTimeIn = _retTransport.TimeIn.ToString();
                View.DocType = this.DataContext.UPRS_DocDefinition.Single(x => x.DocType == _retTransport.DocType).DocDescription;
                View.LicPlate = _retTransport.LicPlate;
                GetVIPInfo();
            }
            catch(Exception _ex)
            {
                _logger.Error(_ex.Message, _ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Clears only the document fields; the plate and any VIP notice shown are left as they
        /// are.
        /// </summary>
        internal void ClearData()
        {
            View.DocType = string.Empty;
            View.DocDriver = string.Empty;
            View.DocLicPlate = string.Empty;
            View.DocSymbol = string.Empty;
            View.DocTimeIn = string.Empty;
            View.DocRegDate = string.Empty;
        }

        internal void SetMessage(string message)
        {
            View.SetMessage(message);
        }

        internal void DisableGuestCardOption()
        {
            View.DisableGuestCard();
        }

        internal void CloseView()
        {
            View.Close();
        }

        internal void EnableShipOptions()
        {
            View.EnableShipOptions();
        }
        private void CallGetMarketNo()
        {
            if (GetMarketNoAction != null)
                GetMarketNoAction();
        }
        private void CallGetSealNo()
        {
            if (GetSealNoAction != null)
                GetSealNoAction();
        }
        /// <summary>
        /// Example: called with "A1", the editor opens showing "A1" under the seal-number caption;
        /// its Submit goes to SetSealNoAction, and a new editor is created and disposed on each
        /// call.
        /// </summary>
        internal void GetSealNo(string sealNo)
        {
            SealNo = sealNo;
            _viewSealMarketNo = new DialogShipSealMarket();
            _viewSealMarketNo.Values = this.SealNo;
            _viewSealMarketNo.ActionName = "Numery plomb";
            _viewSealMarketNo.Submit += SetSealNoAction;
            _viewSealMarketNo.ShowDialog();
            _viewSealMarketNo.Dispose();
        }
        /// <summary>
        /// Same pattern as GetSealNo, but routes the submission to SetMarketNoAction.
        /// </summary>
        internal void GetMarketNo(string marketNo)
        {
            MarketNo = marketNo;
            _viewSealMarketNo = new DialogShipSealMarket();
            _viewSealMarketNo.Values = this.MarketNo;
            _viewSealMarketNo.ActionName = "Numery marketów";
            _viewSealMarketNo.Submit += SetMarketNoAction;
            _viewSealMarketNo.ShowDialog();
            _viewSealMarketNo.Dispose();
        }

        /// <summary>
        ///     Get VIP Vehicle information
        /// </summary>
        private void GetVIPInfo()
        {
            // SingleOrDefault gives null when the plate is not listed, so no notice appears; more
            // than one matching row throws, which BindData's catch reports as a data error.
            UPRS_VIPVehicle _vipVehicle = this.DataContext.UPRS_VIPVehicle.SingleOrDefault(v => v.LicPlate == this.View.LicPlate);
            if (_vipVehicle != null)
            {
                this.View.ShowVIPInfo(_vipVehicle.AlertType);
            }
        }

        /// <summary>
        /// Logger shared by every instance of this presenter.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VehicleExit));



    }





}
