/*
 * Drives the supply list, the new-supply and info presenters, gate entry and exit, and route
 * sheets against the test database, with Dialogs scripts answering each form and message box.
 * Helpers insert supplies, each with one order element, and notices, then read rows back through
 * fresh contexts. RegisterSupply walks the order dialog that every new supply starts with, and the
 * scripted supply form opens after it. Settings that tests change, such as the similar-plate
 * search and the camera data path, are reset in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.Presenter.Supply;
using ElbeRel.Tests.Support;
using ElbeRel.View.Supply;
using Xunit;
using Status = ElbeRel.Model.SupplyDef.Status;

namespace ElbeRel.Tests
{
    /// <summary>
    /// Each test logs in first, since reservations, locks and the creator fields use the current
    /// session.
    /// </summary>
    public class SupplyTests
    {
        /// <summary>
        /// The document type used for both the inserted supplies and the lock and reservation
        /// queries below.
        /// </summary>
        private const short SupplyDoc = 1010;
        private static readonly Random _random = new Random();

        /// <summary>
        /// "K" plus twelve uppercase hex characters from a new Guid, so cards differ between tests
        /// without any database check.
        /// </summary>
        private static string Card()
        {
            return "K" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
        }

        /// <summary>
        /// Seven characters: "T" plus six uppercase hex characters. Tests rely on the length 7 when
        /// they change the last character. Hex never gives 'X', so a plate never ends in 'X'.
        /// </summary>
        private static string Plate()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        /// <summary>
        /// Submits the supply first because its ID exists only after SubmitChanges. It then adds
        /// one order element whose order number is that ID, without a notice. The creator and
        /// modifier are the logged-in user.
        /// </summary>
        private static int AddSupply(string card, Status state, string plate)
        {
            using (var db = TestDb.Context())
            {
                var supply = new UPRS_Supply
                {
                    DocNo = _random.Next(100000, 900000),
                    DocType = SupplyDoc,
                    RegDate = DateTime.Now,
                    Driver = "Jan Kowalski",
                    LicPlate = plate,
                    DriverPhone = "600100200",
                    GuestCard = card,
                    State = (short)state,
                    DocCreateUID = UserSession.Instance.UID,
                    DocModUID = UserSession.Instance.UID,
                    DocModTime = DateTime.Now
                };
                db.UPRS_Supply.InsertOnSubmit(supply);
                db.SubmitChanges();
                db.UPRS_SupplyNElement.InsertOnSubmit(new UPRS_SupplyNElement { SupplyID = supply.ID, SupOrderNo = supply.ID, SupSName = "Hurtownia", HaveNotice = false });
                db.SubmitChanges();
                return supply.ID;
            }
        }

        /// <summary>
        /// A fresh context each time, so the row reflects what is committed in the database rather
        /// than an earlier context's cached entity.
        /// </summary>
        private static UPRS_Supply Read(int id)
        {
            using (var db = TestDb.Context())
                return db.UPRS_Supply.Single(s => s.ID == id);
        }

        /// <summary>
        /// Inserts a notice whose supplier name contains the order number, which lets the save
        /// tests check that the element took its supplier from the notice. Its arrival window spans
        /// one hour either side of now.
        /// </summary>
        private static long AddNotice()
        {
            long orderNo = _random.Next(1000000, 2000000000);
            using (var db = TestDb.Context())
            {
                db.UPRS_SupplyNotice.InsertOnSubmit(new UPRS_SupplyNotice
                {
                    OrderNo = orderNo,
                    Supplier = "Dostawca " + orderNo,
                    ArrivalTimeFrom = DateTime.Now.AddHours(-1),
                    ArrivalTimeTo = DateTime.Now.AddHours(1),
                    ImpDate = DateTime.Now
                });
                db.SubmitChanges();
            }
            return orderNo;
        }

        /// <summary>
        /// Convert.ToInt32 reads the ID cell whatever numeric type the grid holds.
        /// </summary>
        private static int[] GridIds(TList view)
        {
            var grid = Dialogs.Find<DataGridView>(view, "dgvSupplies");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["ID"].Value)).ToArray();
        }

        /// <summary>
        /// Clicks the button once the dialog handler has returned, so that a dialog it opens is
        /// answered by the next handler.
        /// </summary>
        private static void ClickLater(Form f, params string[] buttons)
        {
            // Same deferral as Later in ShippingTests: the clicks wait until the modal form's
            // message loop runs.
            f.BeginInvoke(new Action(() =>
            {
                foreach (string button in buttons)
                    Dialogs.Click(f, button);
            }));
        }

        /// <summary>
        /// Starts a new supply as the Shell does, or with "Nowa dostawa" of the list given, and
        /// accepts the given order in the order dialog; the supply form that opens then is
        /// answered by the dialogs given. Returns the order's time status as the dialog showed it.
        /// </summary>
        private static string RegisterSupply(long orderNo, Dialogs dialogs, SupplyList list = null)
        {
            // Without a list, the presenter is started as the Shell starts it; with one, the
            // list's toolbar button is used so the list can refresh after the save.
            if (list == null)
                new NewSupply();
            else
                ReturnTransportTests.ClickTool(list.View, "Nowa dostawa");
            // Last takes the order dialog opened just now, even if an earlier one is still listed.
            var order = Application.OpenForms.OfType<DialogOrder>().Last();
            Dialogs.Find<TextBox>(order, "tbOrderNo").Text = orderNo.ToString();
            Dialogs.Click(order, "Szukaj");
            var item = Dialogs.Find<ListView>(order, "lvOrders").Items[0];
            // The time status is read from the fourth column before the row is ticked and
            // accepted.
            string status = item.SubItems[3].Text;
            item.Checked = true;
            // Accepting opens the supply form, which the caller's handlers answer. By the time
            // this click returns, all of them must have run.
            Dialogs.Click(order, "Akceptuj");
            Assert.True(dialogs.AllAnswered);
            return status;
        }

        [Fact]
        public void ListShowsTheRangeWithSymbolsAndOpenDocumentsAndFilters()
        {
            TestDb.Login(false);
            string card = Card();
            int waiting = AddSupply(card, Status.oczekuje, Plate());
            // Only this supply's plate starts with "QX", so the "^QX" filter below matches it
            // alone.
            int inside = AddSupply(card, Status.realizacja, "QX" + Plate().Substring(1, 5));
            int other = AddSupply(Card(), Status.oczekuje, Plate());
            using (var db = TestDb.Context())
            {
                // A lock row under a fresh client Guid makes the supply count as open elsewhere,
                // which the Activ column shows as the supply's ID.
                db.UPRS_DocSession.InsertOnSubmit(new UPRS_DocSession { ID_Doc = inside, DocType = SupplyDoc, Client = Guid.NewGuid() });
                db.SubmitChanges();
            }

            var list = new SupplyList();
            list.View.GetDataForDate(DateTime.Today, DateTime.Today);

            Assert.Contains(other, GridIds(list.View));
            var grid = Dialogs.Find<DataGridView>(list.View, "dgvSupplies");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == inside);
            var supply = Read(inside);
            using (var db = TestDb.Context())
                Assert.Equal(db.UPRS_DocGetSymbol(SupplyDoc, supply.DocNo, supply.RegDate), row.Cells["DocNo"].Value);
            Assert.Equal(inside, Convert.ToInt32(row.Cells["Activ"].Value));
            Assert.Equal("realizacja", row.Cells["State"].Value);

            Dialogs.Find<TextBox>(list.View, "tbGuestCard").Text = card;
            list.View.FiltrSupplies();
            // The card filter keeps both supplies with this card and drops the third.
            Assert.Equal(new[] { waiting, inside }, GridIds(list.View).OrderBy(i => i));

            Dialogs.Find<TextBox>(list.View, "tbLicPlate").Text = "^QX";
            list.View.FiltrSupplies();
            Assert.Equal(new[] { inside }, GridIds(list.View));

            Dialogs.Find<TextBox>(list.View, "tbLicPlate").Text = "";
            // The card filter stays set while the plate filter is cleared, so the state filter
            // leaves only the waiting supply of this card.
            Dialogs.Find<ComboBox>(list.View, "cbSupplyState").SelectedItem = "oczekuje";
            list.View.FiltrSupplies();
            Assert.Equal(new[] { waiting }, GridIds(list.View));
        }

        [Fact]
        public void NewSupplyIsSavedWaitingWithItsOrdersAndItsNumberReleased()
        {
            TestDb.Login(false);
            long orderNo = AddNotice();
            string card = Card();
            var list = new SupplyList();
            // The handler fills the supply form and queues the save, so RegisterSupply can check
            // that every handler ran.
            using (var dialogs = new Dialogs().Then<View.Supply.Supply>(f =>
            {
                f.Driver = "Anna Nowak";
                f.LicPlate = "WX12345";
                f.GuestCard = card;
                f.PalletIn = 12;
                ClickLater(f, "Zapisz");
            }))
                Assert.Equal("Zgodne", RegisterSupply(orderNo, dialogs, list));

            using (var db = TestDb.Context())
            {
                var supply = db.UPRS_Supply.Single(s => s.GuestCard == card);
                Assert.Equal((short)Status.oczekuje, supply.State);
                Assert.Equal(12, supply.PalletDelivered);
                var element = db.UPRS_SupplyNElement.Single(e => e.SupplyID == supply.ID);
                Assert.Equal(orderNo, element.SupOrderNo);
                Assert.Equal("Dostawca " + orderNo, element.SupSName);
                // After the save, the supply is waiting, has 12 pallets, has one element copied
                // from the notice, no longer reserves its number, and appears in the refreshed
                // list.
                Assert.False(db.UPRS_DocReservedNumber.Any(r => r.DocType == SupplyDoc && r.DocNumber == supply.DocNo));
                Assert.Contains(supply.ID, GridIds(list.View));
            }
        }

        [Fact]
        public void ClosingTheNewSupplyUnsavedReleasesTheReservedNumber()
        {
            TestDb.Login(false);
            int reserved = 0;
            using (var dialogs = new Dialogs().Then<View.Supply.Supply>(f =>
            {
                using (var db = TestDb.Context())
                    reserved = db.UPRS_DocReservedNumber.Count(r => r.DocType == SupplyDoc && r.UserSessionID == UserSession.Instance.SessionID);
                // Cancelling without a save must release the reservation, which the check after
                // the using confirms.
                ClickLater(f, "Anuluj");
            }))
                RegisterSupply(AddNotice(), dialogs);

            Assert.Equal(1, reserved);
            using (var db = TestDb.Context())
                Assert.False(db.UPRS_DocReservedNumber.Any(r => r.DocType == SupplyDoc && r.UserSessionID == UserSession.Instance.SessionID));
        }

        [Fact]
        public void NewSupplyIsRefusedForAGuestCardWithAnUnsettledSupplyAndSavedWithAnotherCard()
        {
            TestDb.Login(false);
            string card = Card();
            string other = Card();
            // A supply in progress holds the card, so the first save is refused.
            AddSupply(card, Status.realizacja, Plate());
            using (var dialogs = new Dialogs().Then<View.Supply.Supply>(f =>
            {
                f.Driver = "Anna Nowak";
                f.LicPlate = "WX54321";
                f.GuestCard = card;
                f.BeginInvoke(new Action(() =>
                {
                    Dialogs.Click(f, "Zapisz");
                    // The form stays open after the refusal, so the card can be changed there.
                    if (!f.IsDisposed)
                    {
                        f.GuestCard = other;
                        Dialogs.Click(f, "Zapisz");
                    }
                }));
            }).Message("OK"))
            {
                RegisterSupply(AddNotice(), dialogs);
                Assert.Contains(dialogs.Texts, t => t.Contains("Dla podanej karty gościa istnieją nierozliczone dostawy!"));
            }

            using (var db = TestDb.Context())
            {
                // Only the supply seeded above holds the refused card, and exactly one new supply
                // was saved with the other.
                Assert.Equal(1, db.UPRS_Supply.Count(s => s.GuestCard == card));
                Assert.Equal(1, db.UPRS_Supply.Count(s => s.GuestCard == other));
            }
        }

        [Fact]
        public void FailedSaveOfANewSupplyIsReportedAndReleasesTheReservedNumber()
        {
            TestDb.Login(false);
            string card = Card();
            // An order without a notice whose supplier is left empty cannot be stored.
            using (var dialogs = new Dialogs().Then<View.Supply.Supply>(f =>
            {
                f.Driver = "Anna Nowak";
                f.LicPlate = "WX12345";
                f.GuestCard = card;
                ClickLater(f, "Zapisz");
            }).Message("OK"))
            {
                // A random order number with no notice gives an order with an empty supplier. The
                // failed save's message is answered OK, nothing is stored and the reservation is
                // gone.
                RegisterSupply(_random.Next(1000000, 2000000000), dialogs);
                Assert.Contains(dialogs.Texts, t => t.Contains("Wystąpił błąd podczas zapisu danych!"));
                Assert.Empty(dialogs.Unexpected);
            }

            using (var db = TestDb.Context())
            {
                Assert.False(db.UPRS_Supply.Any(s => s.GuestCard == card));
                Assert.False(db.UPRS_DocReservedNumber.Any(r => r.DocType == SupplyDoc && r.UserSessionID == UserSession.Instance.SessionID));
            }
        }

        [Fact]
        public void OrderSearchedTwiceAndUntickedIsNotSaved()
        {
            TestDb.Login(false);
            long twice = AddNotice();
            long kept = AddNotice();
            string card = Card();
            using (var dialogs = new Dialogs().Then<View.Supply.Supply>(f =>
            {
                f.Driver = "Anna Nowak";
                f.LicPlate = "WX12345";
                f.GuestCard = card;
                ClickLater(f, "Zapisz");
            }))
            {
                new NewSupply();
                var order = Application.OpenForms.OfType<DialogOrder>().Last();
                // Searching the same number twice lists it twice, so items 0 and 1 are the same
                // order and item 2 is the kept one.
                foreach (long no in new[] { twice, twice, kept })
                {
                    Dialogs.Find<TextBox>(order, "tbOrderNo").Text = no.ToString();
                    Dialogs.Click(order, "Szukaj");
                }
                var items = Dialogs.Find<ListView>(order, "lvOrders").Items;
                items[0].Checked = true;
                items[2].Checked = true;
                // Item 0 is ticked and then unticked, and item 1 is never ticked, so only item 2
                // is left checked.
                items[0].Checked = false;
                Dialogs.Click(order, "Akceptuj");
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
            {
                int id = db.UPRS_Supply.Single(s => s.GuestCard == card).ID;
                // Only the kept order is stored as an element, so neither copy of the unticked
                // order carries over.
                Assert.Equal(new[] { kept }, db.UPRS_SupplyNElement.Where(e => e.SupplyID == id).Select(e => e.SupOrderNo).ToArray());
            }
        }

        [Fact]
        public void InfoLocksTheSupplyRefusesACardInUseSavesTheEditAndReleasesTheLock()
        {
            TestDb.Login(false);
            string card = Card();
            string used = Card();
            int id = AddSupply(card, Status.oczekuje, Plate());
            AddSupply(used, Status.oczekuje, Plate());

            // Opening the info form takes this computer's lock on the supply and loads its fields.
            var info = new SupplyInfo(id);
            using (var db = TestDb.Context())
                Assert.True(db.UPRS_DocSession.Any(s => s.ID_Doc == id && s.DocType == SupplyDoc));
            Assert.Equal("Jan Kowalski", info.View.Driver);

            info.View.Driver = "Piotr Zieliński";
            info.View.RampNo = 7;
            // The card of another open supply is refused, and the form stays open to change it.
            info.View.GuestCard = used;
            // The refusal is answered OK, and the form must stay open so the card can be changed.
            using (var dialogs = new Dialogs().Message("OK"))
            {
                Dialogs.Click(info.View, "Zapisz");
                Assert.True(dialogs.AllAnswered);
            }
            Assert.False(info.View.IsDisposed);
            info.View.GuestCard = card;
            // The save succeeds with the supply's own card, and the lock is released afterwards.
            Dialogs.Click(info.View, "Zapisz");

            var supply = Read(id);
            Assert.Equal("Piotr Zieliński", supply.Driver);
            Assert.Equal(7, supply.RampNo);
            using (var db = TestDb.Context())
                Assert.False(db.UPRS_DocSession.Any(s => s.ID_Doc == id && s.DocType == SupplyDoc));
        }

        [Fact]
        public void ASupplyOpenOnAnotherComputerIsReadOnlyAndItsLockStays()
        {
            TestDb.Login(false);
            int id = AddSupply(Card(), Status.oczekuje, Plate());
            // A lock under another client's Guid stands for the supply being open on another
            // computer.
            Guid other = Guid.NewGuid();
            using (var db = TestDb.Context())
            {
                db.UPRS_DocSession.InsertOnSubmit(new UPRS_DocSession { ID_Doc = id, DocType = SupplyDoc, Client = other });
                db.SubmitChanges();
            }

            // The read-only message is answered OK. Closing that form must leave the other
            // client's lock in place.
            using (var dialogs = new Dialogs().Message("OK"))
            {
                var info = new SupplyInfo(id);
                Assert.Contains(dialogs.Texts, t => t.Contains("Dokument tylko do odczytu!"));
                info.View.Close();
            }

            using (var db = TestDb.Context())
                Assert.Equal(other, db.UPRS_DocSession.Single(s => s.ID_Doc == id && s.DocType == SupplyDoc).Client);

            // This computer's own lock is released by its key values too.
            int own = AddSupply(Card(), Status.oczekuje, Plate());
            // This computer's own lock is added and destroyed by document ID, type and the
            // configured ClientGUID, leaving no row.
            Presenter.SessionDocument.Instance.AddDocumentSession(own, SupplyDoc, Properties.Settings.Default.ClientGUID);
            Presenter.SessionDocument.Instance.DestroySession(own, SupplyDoc, Properties.Settings.Default.ClientGUID);
            using (var db = TestDb.Context())
                Assert.False(db.UPRS_DocSession.Any(s => s.ID_Doc == own && s.DocType == SupplyDoc));
        }

        [Fact]
        public void ListFinishesASupply()
        {
            TestDb.Login(false);
            int id = AddSupply(Card(), Status.realizacja, Plate());

            var list = new SupplyList();
            // The list writes the new state straight to the supply.
            list.View.SetSupplyStatus(id, (short)Status.ukonczona);

            Assert.Equal((short)Status.ukonczona, Read(id).State);
        }

        [Fact]
        public void GateEntryByGuestCardStartsTheWaitingSupplyWithTheCameraPlate()
        {
            TestDb.Login(false);
            string card = Card();
            string plate = Plate();
            // The supply is stored with an empty plate, so the plate checked later can only come
            // from the camera file.
            int id = AddSupply(card, Status.oczekuje, "");
            // A unique temporary directory, so the camera file cannot clash with another run.
            string dir = Path.Combine(Path.GetTempPath(), "brivoto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Gate 2 entry reads camera G2INCam, whose file is numbered from 0.
            File.WriteAllText(Path.Combine(dir, "C" + (Properties.Settings.Default.G2INCam - 1) + "_last_detection.txt"),
                "7," + plate + ",2026-12-13 10:15:00,95,10,20,110,60,D:\\svrSnapshots\\2026\\cam0001.jpg\r\n");
            string oldPath = Properties.Settings.Default.BRIVOTODataPath;
            // The data path setting is swapped for this test. Finally restores it and deletes the
            // directory even if the test fails.
            Properties.Settings.Default.BRIVOTODataPath = dir;
            string shown = null;
            try
            {
                using (var dialogs = new Dialogs()
                    .Then<DialogGuestCard>(d => { d.GuestCard = card; Dialogs.Click(d, "Szukaj"); })
                    .Then<SupplyINOUT>(f => { shown = f.LicPlate; f.RampNo = 4; ClickLater(f, "Akceptuj"); }))
                {
                    // Entry at gate 2, which reads the camera numbered by G2INCam.
                    new SupplyAction(SupplyAction.ActionType.In, 2);
                    Assert.True(dialogs.AllAnswered);
                }
            }
            finally
            {
                Properties.Settings.Default.BRIVOTODataPath = oldPath;
                Directory.Delete(dir, true);
            }

            Assert.Equal(plate, shown);

            var supply = Read(id);
            // Entry moves the supply to realizacja and stores the camera plate and the ramp.
            Assert.Equal((short)Status.realizacja, supply.State);
            Assert.Equal(plate, supply.LicPlate.Trim());
            Assert.Equal(4, supply.RampNo);
        }

        [Fact]
        public void GateEntryWithAnUnknownGuestCardSaysSo()
        {
            TestDb.Login(false);
            using (var dialogs = new Dialogs()
                .Then<DialogGuestCard>(d => { d.GuestCard = Card(); Dialogs.Click(d, "Szukaj"); })
                .Message("Cancel"))
            {
                new SupplyAction(SupplyAction.ActionType.In, 1);
                Assert.True(dialogs.AllAnswered);
                Assert.Contains(dialogs.Texts, t => t.Contains("Brak dostawy dla podanej karty gościa!"));
            }
        }

        [Fact]
        public void GateEntryRefusesAGuestCardWithTwoWaitingSupplies()
        {
            TestDb.Login(false);
            string card = Card();
            int first = AddSupply(card, Status.oczekuje, "");
            // A second waiting supply with the same card makes the card ambiguous at entry.
            AddSupply(card, Status.oczekuje, "");
            using (var dialogs = new Dialogs()
                .Then<DialogGuestCard>(d => { d.GuestCard = card; Dialogs.Click(d, "Szukaj"); })
                .Message("Cancel"))
            {
                new SupplyAction(SupplyAction.ActionType.In, 1);
                Assert.True(dialogs.AllAnswered);
                Assert.Contains(dialogs.Texts, t => t.Contains("Istnieje więcej niż jedna oczekująca dostawa"));
                Assert.Empty(dialogs.Unexpected);
            }

            // The refused entry leaves the first supply waiting.
            Assert.Equal((short)Status.oczekuje, Read(first).State);
        }

        [Fact]
        public void GateEntryOfAVehicleAlreadyOnSiteIsNotSaved()
        {
            TestDb.Login(false);
            string card = Card();
            string plate = Plate();
            // Another supply in progress already has this plate, so typing it at entry is refused
            // after the OK message.
            AddSupply(Card(), Status.realizacja, plate);
            int id = AddSupply(card, Status.oczekuje, "");
            using (var dialogs = new Dialogs()
                .Then<DialogGuestCard>(d => { d.GuestCard = card; Dialogs.Click(d, "Szukaj"); })
                .Then<SupplyINOUT>(f => { f.LicPlate = plate; ClickLater(f, "Akceptuj"); })
                .Message("OK"))
            {
                new SupplyAction(SupplyAction.ActionType.In, 1);
                Assert.True(dialogs.AllAnswered);
                Assert.Contains(dialogs.Texts, t => t.Contains("znajduje się na obiekcie"));
            }

            // The refused entry leaves the supply waiting.
            Assert.Equal((short)Status.oczekuje, Read(id).State);
        }

        [Fact]
        public void GateExitByPlateFinishesTheSupply()
        {
            TestDb.Login(false);
            string plate = Plate();
            int id = AddSupply(Card(), Status.realizacja, plate);
            using (var dialogs = new Dialogs()
                .Then<View.VehicleExit>(f => f.BeginInvoke(new Action(() =>
                {
                    f.LicPlate = plate;
                    Dialogs.Click(f, "Szukaj");
                    Dialogs.Click(f, "Zatwierdź wyjazd");
                })))
                .Message("OK"))
            {
                new SupplyAction(SupplyAction.ActionType.Out, 1);
                Assert.True(dialogs.AllAnswered);
                Assert.Contains(dialogs.Texts, t => t.Contains("została zakończona"));
            }

            Assert.Equal((short)Status.ukonczona, Read(id).State);
        }

        [Fact]
        public void GateExitFindsASimilarPlateOnlyWhenThatSearchIsOn()
        {
            TestDb.Login(false);
            string plate = Plate();
            // Plate never ends in 'X', so near always differs from plate only in a last character
            // 'X'.
            string near = plate.Substring(0, 6) + (plate[6] == 'X' ? "Y" : "X");
            int id = AddSupply(Card(), Status.realizacja, plate);
            string missed = null;
            try
            {
                using (var dialogs = new Dialogs()
                    .Then<View.VehicleExit>(f => f.BeginInvoke(new Action(() =>
                    {
                        f.LicPlate = near;
                        Dialogs.Click(f, "Szukaj");
                        // The first search runs with the similar-plate setting off and records the
                        // not-found text. The second search, with the setting on, finds the
                        // supply.
                        missed = Dialogs.Find<Label>(f, "lbMessage").Text;
                        Properties.Settings.Default.SearchSimilarPlate = true;
                        Dialogs.Click(f, "Szukaj");
                        Dialogs.Click(f, "Zatwierdź wyjazd");
                    })))
                    .Message("OK"))
                {
                    new SupplyAction(SupplyAction.ActionType.Out, 2);
                    Assert.True(dialogs.AllAnswered);
                }
            }
            finally
            {
                // Finally always resets the setting to false, whatever it was before the test.
                Properties.Settings.Default.SearchSimilarPlate = false;
            }

            Assert.Equal("Nie odnaleziono dostawy dla podanego numeru rejestracyjnego", missed);
            Assert.Equal((short)Status.ukonczona, Read(id).State);
        }

        [Fact]
        public void GateExitByGuestCardFinishesTheSupply()
        {
            TestDb.Login(false);
            string card = Card();
            int id = AddSupply(card, Status.realizacja, Plate());
            using (var dialogs = new Dialogs()
                .Then<View.VehicleExit>(f => ClickLater(f, "Karta gościa", "Zatwierdź wyjazd"))
                .Then<DialogGuestCard>(d => { d.GuestCard = card; Dialogs.Click(d, "Szukaj"); })
                .Message("OK"))
            {
                new SupplyAction(SupplyAction.ActionType.Out, 1);
                Assert.True(dialogs.AllAnswered);
            }

            Assert.Equal((short)Status.ukonczona, Read(id).State);
        }

        [Fact]
        public void RouteSheetIsCreatedFromTheListLinkedToTheSupplyAndPrinted()
        {
            TestDb.Login(false);
            int id = AddSupply(Card(), Status.realizacja, Plate());
            var list = new SupplyList();
            using (var dialogs = new Dialogs().Then<View.Routesheet.Routesheet>(f =>
            {
                // The forklift value 2 is set on the form and expected to be stored on the sheet.
                Dialogs.Find<NumericUpDown>(f, "nudForkLiftQual").Value = 2;
                ClickLater(f, "Zapisz");
            }))
            {
                list.View.CreateRouteSheet(id);
                Assert.True(dialogs.AllAnswered);
            }

            // Creating the sheet links it to the supply, so RouteSheetID must now have a value.
            int routeSheetId = Read(id).RouteSheetID.Value;
            using (var db = TestDb.Context())
                Assert.Equal(2, db.UPRS_RouteSheet.Single(r => r.ID == routeSheetId).ForkLiftQual);

            string[] pages = Printer.PrintedPages(() =>
            {
                // The existing sheet is printed and then saved. Exactly one page with the report
                // name and the supply ID is expected.
                using (var dialogs = new Dialogs().Then<View.Routesheet.Routesheet>(f => ClickLater(f, "Drukuj", "Zapisz")))
                {
                    list.View.ViewRouteSheet(routeSheetId);
                    Assert.True(dialogs.AllAnswered);
                }
            });
            string page = Assert.Single(pages);
            Assert.Contains("Report: Karta Obiegowa", page);
            Assert.Contains("IDSupply: " + id, page);
        }

        [Fact]
        public void RouteSheetSavedAgainAfterTheSupplyChangedIsLinkedOnce()
        {
            TestDb.Login(false);
            int id = AddSupply(Card(), Status.realizacja, Plate());
            var list = new SupplyList();
            // Another workstation edits the supply while its new route sheet is open: the first
            // save fails on that change, the second one links the sheet.
            using (var dialogs = new Dialogs().Then(ReturnTransportTests.SaveTwiceAfterAChangeElsewhere(
                db => db.UPRS_Supply.Single(s => s.ID == id).RampNo = 9)).Message("OK"))
            {
                list.View.CreateRouteSheet(id);
                Assert.True(dialogs.AllAnswered);
                Assert.Empty(dialogs.Unexpected);
            }

            var supply = Read(id);
            // The ramp change made elsewhere survives, and the sheet is stored once.
            Assert.Equal(9, supply.RampNo);
            ReturnTransportTests.AssertStoredOnce(supply.RouteSheetID);
        }

        [Fact]
        public void ListPrintsItsDateRangeAndExportsItsGrid()
        {
            TestDb.Login(true);
            string card = Card();
            AddSupply(card, Status.oczekuje, Plate());
            var list = new SupplyList();
            // The range starts three days back. The printed page must show both ends formatted
            // with the invariant culture.
            DateTime start = DateTime.Today.AddDays(-3);
            list.View.GetDataForDate(start, DateTime.Today);

            string[] pages = Printer.PrintedPages(() => list.View.PrintData());
            string page = Assert.Single(pages);
            Assert.Contains("Report: Lista Dostaw", page);
            Assert.Contains("DataZakres: " + Convert.ToString(start, CultureInfo.InvariantCulture) + " - " + Convert.ToString(DateTime.Today, CultureInfo.InvariantCulture), page);

            string file = Path.Combine(Path.GetTempPath(), "dostawy-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var dialogs = new Dialogs().Then<View.DataManagement.ExportToCsv>(f =>
            {
                // The export form writes to a unique temporary CSV path and is then closed. The
                // file must contain the new supply's card and is deleted after the check.
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Eksportuj");
                Dialogs.Click(f, "Zamknij");
            }))
            {
                list.View.ExportData(Dialogs.Find<DataGridView>(list.View, "dgvSupplies"));
                Assert.True(dialogs.AllAnswered);
            }
            Assert.Contains(card, File.ReadAllText(file));
            File.Delete(file);
        }
    }
}
