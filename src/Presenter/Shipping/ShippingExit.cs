/*
 * Runs the vehicle exit form for a shipment at one gate. The constructor builds a VehicleExit view
 * in Out mode, attaches the presenter's callbacks to it and shows it. A search by licence plate or
 * guest card loads one open shipment (State realizacja) into _shipping. The seal and market
 * callbacks read and write that shipment, and SubmitExit closes it, saves it and closes the view.
 * While _shipping is null, every callback except the two searches does nothing, so a search must
 * succeed before an exit can be submitted.
 */
using System.Linq;
using log4net;
using ElbeRel.Model;
using System.Windows.Forms;
using System;
using ElbeRel.Properties;
using static ElbeRel.Model.Shipping;

namespace ElbeRel.Presenter.Shipping
{
    class ShippingExit : PresenterBase<View.IView>
    {
        /// <summary>
        /// Holds the shipment now shown in the view. Each search replaces it, and it becomes null
        /// when a search finds no single match or its query fails.
        /// </summary>
        private UPRS_Shipping _shipping;
        private static ILog _logger = LogManager.GetLogger(typeof(ShippingExit));
        private VehicleExit _vehicleExit;
        private int _gateNo;
        private string _licPlate;
       

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ShippingExit(int gateNo)
        {
            _gateNo = gateNo;
            // The view is created and shown from the constructor, so building this presenter opens
            // the form at once.
            ShipExitAction();
        }
        /// <summary>
        /// Akcje formatki wyjazdu z parametrami opcjonalnymi dostaw
        /// </summary>
        private void ShipExitAction()
        {
            _vehicleExit = new VehicleExit(_gateNo, VDRS_BRIVOTOData.ActionType.Out);

            // All handlers are attached before EnableShipOptions and ShowView, so events that the
            // view raises once shown reach this presenter.
            _vehicleExit.SearchDocumentByLicPlate += SearchShipByLicPlate;
            _vehicleExit.SearchDocumentByGuestCard += SearchShipByGuestCard;
            _vehicleExit.SubmitExitOperation += SubmitExit;
            _vehicleExit.GetMarketNoAction += GetMarketNo;
            _vehicleExit.GetSealNoAction += GetSealNo;
            _vehicleExit.SetSealNoAction += SetSealNo;
            _vehicleExit.SetMarketNoAction += SetMarketNo;

            _vehicleExit.EnableShipOptions();
            _vehicleExit.SetHeader("Spedycja - wyjazd");
            _vehicleExit.ShowView();
        }



        /// <summary>
        /// Wyszukanie dostawy dla podanego LicPlate
        /// </summary>
        private void SearchShipByLicPlate()
        {
            try
            {
                // GetShipForLicPlate shows a query error itself and returns null, so the data
                // shown is cleared.
                _shipping = GetShipForLicPlate(_vehicleExit.LicPlate);
                // Null covers no match, more than one match and a query error, and each of these
                // clears the data the view shows.
                if (_shipping != null)
                {
                    _vehicleExit.BindData(_shipping);
                    _vehicleExit.SetMessage("");
                }
                else
                {
                    _vehicleExit.SetMessage("Nie odnaleziono spedycji dla podanego numeru rejestracyjnego");
                    _vehicleExit.ClearData();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Wyszukanie dostawy dla podanego guestCard
        /// </summary>
        private void SearchShipByGuestCard()
        {
            try
            {
                // GetShipForGuestCard returns null unless exactly one open shipment has this card.
                _shipping = GetShipForGuestCard(_vehicleExit.GuestCard);

                if (_shipping != null)
                {
                    _vehicleExit.BindData(_shipping);
                    _vehicleExit.SetMessage("");
                }
                else
                {
                    _vehicleExit.SetMessage("Nie odnaleziono spedycji dla podanego numeru rejestracyjnego");
                    _vehicleExit.ClearData();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pobranie spedycji dla numeru rejestracyjnego
        /// </summary>
        /// <param name="plate">Numer rejestracyjny</param>
        /// <returns>Dokument spedycji</returns>
        private UPRS_Shipping GetShipForLicPlate(string plate)
        {
            try
            {
                // With similar-plate search on, any open shipment whose plate is within the
                // configured Levenshtein distance matches. More than one match makes
                // SingleOrDefault throw, and the catch shows the error and returns null.
                if (Properties.Settings.Default.SearchSimilarPlate)
                {
                    // UPRS_GetLevenshtein is called through DataContext inside the query. With
                    // SearchSimilarValue set to 2, a row scoring 2 against the typed plate matches
                    // and a row scoring 3 does not.
                    var qL = DataContext.UPRS_Shipping
                            .Select(s => new { s, lev = DataContext.UPRS_GetLevenshtein(s.LicPlate, plate) })
                            .Where(h => h.s.State == (int)Status.realizacja && h.lev <= (int)Properties.Settings.Default.SearchSimilarValue)
                            .Select(h => h.s);

                    return qL.SingleOrDefault();
                }

                // Exact search: the plate must match and the shipment must be open. Two open
                // shipments with the same plate make SingleOrDefault throw, so the error box
                // appears and null is returned.
                var q = DataContext.UPRS_Shipping
                    .Where(s => s.LicPlate == plate && s.State == (int)Status.realizacja);

                return q.SingleOrDefault();

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private UPRS_Shipping GetShipForGuestCard(string guestCard)
        {
            // Building the query runs nothing yet. It runs at Count() inside the try, so database
            // errors there are caught.
            IQueryable<UPRS_Shipping> q = DataContext.UPRS_Shipping.
                Where(s => s.GuestCard == guestCard && s.State == (int)Status.realizacja);
            try
            {
                // Count and First each query the database. Zero matches or several matches return
                // null without any message, which differs from the plate search, where several
                // matches raise the error box.
                if (q.Count() == 1)
                {
                    _shipping = q.First();
                    return _shipping;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                MessageBox.Show("Wystąpił błąd podczas pobierania danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private void SubmitExit()
        {
            try
            {
                // With no shipment loaded, submitting does nothing and the view stays open.
                if (_shipping != null)
                {
                    _shipping.State = (short)Status.zamknieta;
                    // This save also writes any SealNo or TargetMarketNo values set earlier
                    // through SetSealNo and SetMarketNo.
                    DataContext.SubmitChanges();

                    // The number shown in the confirmation comes from
                    // DataContext.UPRS_DocGetSymbol, using the document type, number and
                    // registration date.
                    MessageBox.Show(
                     string.Format("Spedycja nr {0} została zakończona.", DataContext.UPRS_DocGetSymbol(_shipping.DocType, _shipping.DocNo, _shipping.RegDate)),
                     "Potwierdzenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    _vehicleExit.CloseView();
                    _vehicleExit = null;
                }
            }
            catch (Exception ex)
            {
                // If SubmitChanges fails, the closed state stays on the shipment in memory and the
                // view remains open.
                MessageBox.Show("Wystąpił błąd podczas aktualizacji danych", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(ex.Message, ex);
            }
        }

        private void GetMarketNo()
        {
            if (_shipping != null)
            {
                // Sends the stored market numbers to the view. Nothing is sent before a shipment
                // is loaded.
                _vehicleExit.GetMarketNo(_shipping.TargetMarketNo);
            }
        }

        /// <summary>
        /// Changes only the loaded shipment in memory. The value is saved later, by SubmitExit.
        /// </summary>
        private void SetMarketNo(string markets)
        {
            if (_shipping != null)
            {
                _shipping.TargetMarketNo = markets;
            }
        }

        private void GetSealNo()
        {
            if (_shipping != null)
            {
                _vehicleExit.GetSealNo(_shipping.SealNo);
            }
        }

        /// <summary>
        /// Like SetSealNo's counterpart for markets, this is ignored with no shipment loaded and is
        /// saved only on submit.
        /// </summary>
        private void SetSealNo(string seals)
        {
            if (_shipping != null)
            {
                _shipping.SealNo = seals;
            }
        }

    }
}
