/*
 * Shows one other-visit record in a modal dialog and writes the user's edits back through the
 * shared DataContext. The constructor creates the view, subscribes to its save request and loads
 * the record by ID. ShowView then copies the record's fields into the view, makes the dialog
 * read-only when the record's State equals Model.Shipping.Status.zamknieta, shows it modally and
 * disposes it once it closes. When the view raises UpdateOtherVisit, the editable fields are
 * copied back onto the tracked entity and submitted.
 */
using System;
using System.Linq;
using ElbeRel.View.OtherVisit;
using ElbeRel.Model;
using log4net;

namespace ElbeRel.Presenter.OtherVisit
{
    class VisitInfo : PresenterBase<ElbeRel.View.OtherVisit.OtherVisit>
    {
        UPRS_OtherVisit _otherVisit;
        int _visitID;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VisitInfo));
        private string _docsymbol;
        public VisitInfo(int ID)
        {
            _visitID = ID;
            this.View = new ElbeRel.View.OtherVisit.OtherVisit();

            this.View.UpdateOtherVisit += new Action(UpdateOtherVisit);

            // If the lookup fails, _otherVisit stays null and ShowView never opens the dialog.
            _otherVisit = GetOtherVisit(_visitID);
        }

        private UPRS_OtherVisit GetOtherVisit(int ID)
        {
            try
            {
                // Single throws when no row or more than one row has this ID, so both cases end in
                // the catch and yield null.
                return DataContext.UPRS_OtherVisit.Single(v => v.ID == ID);
            }
            catch (Exception ex) { _logger.Error(ex.Message, ex); return null; }
        }

        internal void ShowView()
        {
            if (_otherVisit != null && View != null)
            {
                BindDataToView();
                // The check runs after binding, so a read-only dialog still shows all the loaded
                // values.
                if (_otherVisit.State == (short)Model.Shipping.Status.zamknieta) { View.DisableEditControls(); }
                View.ShowDialog();
                // ShowDialog returns only after the dialog is closed, so disposing here cannot
                // affect a visible form.
                View.Dispose();
            }
        }

        private void BindDataToView()
        {
            if (_otherVisit != null)
            {
                // A single try covers every assignment, so the first failure stops the rest. For
                // example, a missing user row for DocCreateUID leaves OpeCreate, OpeMod and
                // ModDate unset while the earlier fields stay filled.
                try
                {
                    View.LicPlate = _otherVisit.LicPlate;
                    View.Comments = _otherVisit.Comments;
                    View.CompanyName = _otherVisit.CompName;
                    View.CarModel = _otherVisit.CarModel;
                    View.LicPlateTrailer = _otherVisit.LicPlateTrailer;
                    View.PackOwn = _otherVisit.PackOwn;
                    View.Purpose = _otherVisit.Purpose;
                    View.TimeIN = _otherVisit.TimeIn.ToString();
                    View.TimeOUT = _otherVisit.TimeOut.ToString();
                    View.RegDate = _otherVisit.RegDate.ToString();
                    View.Driver = _otherVisit.Driver;
                    // The symbol is kept in a field and used for both the dialog title and the
                    // DocSymbol box.
                    _docsymbol = DataContext.UPRS_DocGetSymbol(_otherVisit.DocType, _otherVisit.DocNo, _otherVisit.RegDate);
                    View.Text = "Wizyta - " + _docsymbol;
                    View.DocSymbol = _docsymbol;
                    View.OpeCreate = DataContext.UPRS_User.Single(u => u.ID == _otherVisit.DocCreateUID).Login;
                    View.OpeMod = DataContext.UPRS_User.Single(u => u.ID == _otherVisit.DocModUID).Login;
                    View.ModDate = _otherVisit.DocModTime.ToString();
                }
                catch (Exception ex) { _logger.Error(ex.Message, ex); }
            }
        }

        /// <summary>
        /// Only the free-text fields are copied back; times, registration date, document fields and
        /// audit fields are never taken from the view.
        /// </summary>
        private void GetDataFromView ()
        {
            if (_otherVisit != null)
            {
                _otherVisit.CarModel = View.CarModel;
                _otherVisit.Comments = View.Comments;
                _otherVisit.CompName = View.CompanyName;
                _otherVisit.Driver = View.Driver;
                _otherVisit.LicPlate = View.LicPlate;
                _otherVisit.LicPlateTrailer = View.LicPlateTrailer;
                _otherVisit.PackOwn = View.PackOwn;
                _otherVisit.Purpose = View.Purpose;
            }
        }


        private void UpdateOtherVisit()
        {
            try
            {
                GetDataFromView();
                // Closing happens only after a successful submit. On failure the dialog stays
                // open with the entered values.
                DataContext.SubmitChanges();
                View.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("Wystąpił błąd podczas zapisu danych!", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
