/*
 * Drives the shipment presenters end to end against the test database and then checks the stored
 * rows through a fresh context. Helpers insert notices and open shipments directly. A chained
 * Dialogs script answers, in order, each form and message box that a presenter opens. Run wraps
 * each presenter call so that a handler never reached, or a dialog nobody scripted, fails the
 * test. Later queues button clicks with BeginInvoke until the modal form's own message loop runs,
 * so a dialog opened by one click is met by the next handler in the chain. Every test logs in
 * first, because reservations and document locks are tied to the session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.Presenter.Shipping;
using ElbeRel.Tests.Support;
using ElbeRel.View.Routesheet;
using ElbeRel.View.Shipping;
using ElbeRel.View.Supply;
using Xunit;
using ShippingForm = ElbeRel.View.Shipping.Shipping;

namespace ElbeRel.Tests
{
    /// <summary>
    /// Shipments: entry at the gate (with or without a notice), the list and info form, exit with
    /// seals and market numbers, and the route sheet.
    /// </summary>
    public class ShippingTests
    {
        /// <summary>
        /// One generator is shared by every helper, so each call draws fresh plates, cards and
        /// numbers. Values are random, not checked for uniqueness against the database.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// Appends random characters from the alphabet below to the prefix until the string reaches
        /// the length. For example, Unique("WN", 7) gives "WN" plus five characters. A prefix
        /// already at or over the length comes back unchanged.
        /// </summary>
        private static string Unique(string prefix, int length)
        {
            const string chars = "ABCDEFGHJKLMNPRSTUVWXYZ0123456789";
            string s = prefix;
            while (s.Length < length)
                s += chars[_random.Next(chars.Length)];
            return s;
        }

        /// <summary>
        /// Keys each value by its position from 0, the shape that the form's seal and market list
        /// properties take. For example, Numbers("P1", "P2") gives {0: "P1", 1: "P2"}, and
        /// Numbers() gives an empty dictionary.
        /// </summary>
        private static Dictionary<int, string> Numbers(params string[] values)
        {
            return values.Select((v, i) => new { v, i }).ToDictionary(x => x.i, x => x.v);
        }

        /// <summary>
        /// Clicks the buttons in turn once the dialog's own message loop runs again, so that the
        /// dialogs the clicks open are answered by the next handlers.
        /// </summary>
        private static void Later(Form f, params string[] buttons)
        {
            // The queued action runs only once the form's message loop dispatches it. The clicks
            // then run one after another on the UI thread, so a click that opens a modal dialog
            // holds back the following clicks until a later handler closes that dialog.
            f.BeginInvoke(new Action(() =>
            {
                foreach (string button in buttons)
                    Dialogs.Click(f, button);
            }));
        }

        /// <summary>
        /// Starts a script whose first answer is the plate prompt that both the entry flow and
        /// ShippingAction open: it types the plate and accepts. Callers chain further handlers with
        /// Then and Message.
        /// </summary>
        private static Dialogs PlatePrompt(string plate)
        {
            return new Dialogs().Then<View.VehicleRegister>(f =>
            {
                f.LicPlate = plate;
                Dialogs.Click(f, "Akceptuj");
            });
        }

        /// <summary>
        /// Inserts a notice for the plate with an arrival window one hour either side of now. It
        /// returns the notice's random ship number (from 100000000 up to int.MaxValue - 1), which
        /// tests use to find both the notice and the shipment created from it.
        /// </summary>
        private static long AddNotice(string plate)
        {
            using (var db = TestDb.Context())
            {
                var notice = new UPRS_ShippingNotice
                {
                    ShipNo = _random.Next(100000000, int.MaxValue),
                    ArrivalTimeFrom = DateTime.Now.AddHours(-1),
                    ArrivalTimeTo = DateTime.Now.AddHours(1),
                    Driver = "Jan Kierowca",
                    LicPlate = plate,
                    Shipper = "Spedytor Sp. z o.o.",
                    ImpDate = DateTime.Now
                };
                db.UPRS_ShippingNotice.InsertOnSubmit(notice);
                db.SubmitChanges();
                return notice.ShipNo;
            }
        }

        /// <summary>
        /// Inserts an open shipment (state 1) straight into the database, bypassing the presenters,
        /// with one seal "S1" and the given creator and last modifier. It returns the ID the
        /// database assigned.
        /// </summary>
        private static int AddShipping(string plate, string card, int createUid, int modUid)
        {
            using (var db = TestDb.Context())
            {
                var s = new UPRS_Shipping
                {
                    DocType = 1020,
                    DocNo = _random.Next(100000, 900000),
                    RegDate = DateTime.Now,
                    Driver = "Anna Kierowca",
                    LicPlate = plate,
                    Shipper = "Spedytor",
                    GuestCard = card,
                    State = 1,
                    DocCreateUID = createUid,
                    DocModUID = modUid,
                    DocModTime = DateTime.Now
                };
                // The seal is added to the child collection before InsertOnSubmit, so the single
                // SubmitChanges stores the shipment and its seal row together.
                s.UPRS_ShippingSealNo.Add(new UPRS_ShippingSealNo { SealNo = "S1" });
                db.UPRS_Shipping.InsertOnSubmit(s);
                db.SubmitChanges();
                // The ID is only filled in by SubmitChanges, so it is read after the submit.
                return s.ID;
            }
        }

        /// <summary>
        /// The presenter runs synchronously, so program returns only after the scripted dialogs are
        /// closed. The first assert catches handlers that were never reached and names the
        /// unexpected dialogs. The second fails on any unscripted dialog even when all handlers
        /// ran. The using disposes the script even if an assert throws.
        /// </summary>
        private static void Run(Dialogs answers, Action program)
        {
            using (answers)
            {
                program();
                Assert.True(answers.AllAnswered, "not answered; unexpected: " + string.Join("; ", answers.Unexpected));
                Assert.Empty(answers.Unexpected);
            }
        }

        /// <summary>
        /// Picks the notice in the list, registers a shipment from it with a card, two seals and
        /// one market number, saves, and answers the message that follows the save with No.
        /// </summary>
        [Fact]
        public void EntryFromNoticeSavesTheShipmentWithItsNumbersAndMarksTheNoticeShipped()
        {
            TestDb.Login(false);
            string plate = Unique("WN", 7);
            long shipNo = AddNotice(plate);

            Run(PlatePrompt(plate)
                .Then<ShippingNotice>(f =>
                {
                    // The fresh notice is expected as the first row, because its plate was just
                    // generated for this test.
                    Dialogs.Find<ListView>(f, "lvOrderStatus").Items[0].Selected = true;
                    Dialogs.Click(f, "Rejestracja Spedycji");
                })
                .Then<ShippingForm>(f =>
                {
                    f.GuestCard = Unique("K", 10);
                    f.SealNoList = Numbers("P1", "P2");
                    f.MarketNoList = Numbers("M1");
                    // The save is queued with Later so this handler returns first; the message it
                    // raises is then answered by the Message("No") below.
                    Later(f, "Zapisz");
                })
                .Message("No"),
                () => new NewShipping(1));

            using (var db = TestDb.Context())
            {
                // The shipment carries the notice's ship number, so exactly one row must match it.
                var s = db.UPRS_Shipping.Single(x => x.ShipNo == shipNo);
                Assert.Equal(1, s.State);
                // The stored plate is trimmed so that trailing blanks do not count.
                Assert.Equal(plate, s.LicPlate.Trim());
                Assert.Equal(new[] { "P1", "P2" }, s.UPRS_ShippingSealNo.Select(x => x.SealNo).OrderBy(x => x));
                Assert.Equal("M1", s.UPRS_ShippingMarketNo.Single().ShipMarketNo);
                Assert.True(db.UPRS_ShippingNotice.Single(n => n.ShipNo == shipNo).Shipped);
                // After a successful save, no reservation is left for this shipment's document
                // number under type 1020.
                Assert.False(db.UPRS_DocReservedNumber.Any(r => r.DocType == 1020 && r.DocNumber == s.DocNo));
            }
        }

        [Fact]
        public void SimilarPlateSearchOffersTheNoticeOfAPlateOneLetterOff()
        {
            TestDb.Login(false);
            string plate = Unique("WS", 7);
            long shipNo = AddNotice(plate);
            // Changes only the last of the seven characters: "X" becomes "Y", and anything else
            // becomes "X". For example, "WS12AB7" is typed as "WS12ABX".
            string typed = plate.Substring(0, 6) + (plate[6] == 'X' ? "Y" : "X");
            var offered = new List<string>();
            // The setting is static and shared, so its old value is kept and restored in finally
            // to avoid leaking into other tests.
            bool oldSimilar = Properties.Settings.Default.SearchSimilarPlate;
            Properties.Settings.Default.SearchSimilarPlate = true;
            try
            {
                Run(PlatePrompt(typed)
                    .Then<ShippingNotice>(f =>
                    {
                        var list = Dialogs.Find<ListView>(f, "lvOrderStatus");
                        // All offered row texts are recorded before the selection, so the assert
                        // below can show that the notice was offered for the mistyped plate.
                        offered.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                        // The string indexer looks the item up by its key, so the notice's row is
                        // found by its ship number wherever it sits in the list.
                        list.Items[shipNo.ToString()].Selected = true;
                        Dialogs.Click(f, "Rejestracja Spedycji");
                    })
                    .Then<ShippingForm>(f => Later(f, "Anuluj")),
                    () => new NewShipping(1));
            }
            finally
            {
                Properties.Settings.Default.SearchSimilarPlate = oldSimilar;
            }

            Assert.Contains(shipNo.ToString(), offered);
            using (var db = TestDb.Context())
            {
                // Checks every reservation of this session, not only one number, so any number
                // reserved while the form was open must have been released by the cancel.
                Assert.False(db.UPRS_DocReservedNumber.Any(r => r.UserSessionID == UserSession.Instance.SessionID));
                Assert.False(db.UPRS_ShippingNotice.Single(n => n.ShipNo == shipNo).Shipped);
            }
        }

        /// <summary>
        /// An open shipment already holds the card. Saving a new shipment with that card is refused
        /// and the form stays open, so a second save with another card goes through.
        /// </summary>
        [Fact]
        public void GuestCardWithAnOpenShipmentIsRefusedAndTheFormStaysOpen()
        {
            int uid = TestDb.Login(false);
            string card = Unique("K", 10);
            string otherCard = Unique("K", 10);
            AddShipping(Unique("WO", 7), card, uid, uid);
            string plate = Unique("WG", 7);

            // The message shown before the form opens is answered Yes so the flow reaches the
            // form.
            var answers = PlatePrompt(plate)
                .Message("Yes")
                .Then<ShippingForm>(f =>
                {
                    f.GuestCard = card;
                    f.SealNoList = Numbers("P7");
                    // Both saves are queued in one action. The first, with the held card, is
                    // refused and its message answered OK. The card is then changed on the
                    // still-open form and saved again, and the final No answers the message after
                    // that save.
                    f.BeginInvoke(new Action(() =>
                    {
                        Dialogs.Click(f, "Zapisz");
                        f.GuestCard = otherCard;
                        Dialogs.Click(f, "Zapisz");
                    }));
                })
                .Message("OK")
                .Message("No");
            Run(answers, () => new NewShipping(1));

            Assert.Contains(answers.Texts, t => t.Contains("nierozliczone"));
            using (var db = TestDb.Context())
            {
                // No shipment for the new plate kept the refused card. Exactly one was stored,
                // with the other card and the single seal P7.
                Assert.False(db.UPRS_Shipping.Any(x => x.LicPlate == plate && x.GuestCard == card));
                var s = db.UPRS_Shipping.Single(x => x.LicPlate == plate);
                Assert.Equal(otherCard, s.GuestCard);
                Assert.Equal("P7", s.UPRS_ShippingSealNo.Single().SealNo);
            }
        }

        [Fact]
        public void ListOpensADaysShipmentForEditUnderTheDocumentLock()
        {
            // Two logins, so the shipment's creator and last modifier are different users and the
            // label can be checked to show the modifier.
            int creator = TestDb.Login(false);
            int modifier = TestDb.Login(false);
            string plate = Unique("WL", 7);
            int id = AddShipping(plate, Unique("K", 10), creator, modifier);

            var list = new ShippingList();
            using (var host = new Form())
            {
                // Hosting the view on a shown form gives the grid a handle before the data is
                // loaded, so its rows exist for the lookup below.
                host.Controls.Add(list.View);
                host.Show();
                list.View.RefreshData();
                var grid = Dialogs.Find<DataGridView>(list.View, "dgvShipping");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["ID"].Value == id);
                // The current cell is set first so the double-clicked row is also the current row.
                // OnCellDoubleClick is protected, so it is invoked by reflection to raise the
                // event as a user's double click would.
                grid.CurrentCell = row.Cells[1];
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row.Index) });
            }

            // The info form opened by the double click outlives the disposed host and is found
            // among the open forms by its plate.
            var info = Application.OpenForms.OfType<ShippingForm>().Single(f => f.LicPlate.Trim() == plate);
            using (var db = TestDb.Context())
            {
                Assert.Equal(db.UPRS_User.Single(u => u.ID == modifier).Login, Dialogs.Find<Label>(info, "lbOpeMod").Text);
                // While the form is open, a lock row exists for this shipment under document type
                // 1020.
                Assert.True(db.UPRS_DocSession.Any(d => d.ID_Doc == id && d.DocType == 1020));
            }
            info.Driver = "Piotr Nowak";
            info.SealNoList = Numbers("S8", "S9");
            info.MarketNoList = Numbers("M5");
            // The info form is not modal and no dialog is expected, so it is clicked directly.
            // After the save, the seals are replaced (S1 is gone), the market number is stored and
            // the lock is released.
            Dialogs.Click(info, "Zapisz");

            using (var db = TestDb.Context())
            {
                var s = db.UPRS_Shipping.Single(x => x.ID == id);
                Assert.Equal("Piotr Nowak", s.Driver);
                Assert.Equal(new[] { "S8", "S9" }, s.UPRS_ShippingSealNo.Select(x => x.SealNo).OrderBy(x => x));
                Assert.Equal("M5", s.UPRS_ShippingMarketNo.Single().ShipMarketNo);
                Assert.False(db.UPRS_DocSession.Any(d => d.ID_Doc == id && d.DocType == 1020));
            }
        }

        [Fact]
        public void InfoOfAShipmentThatIsGoneShowsAnErrorAndTakesNoLock()
        {
            TestDb.Login(false);
            int id;
            using (var db = TestDb.Context())
                id = (db.UPRS_Shipping.Max(x => (int?)x.ID) ?? 0) + 1000;

            var answers = new Dialogs().Message("OK");
            Run(answers, () => new ShippingInfo(id));

            Assert.Contains(answers.Texts, t => t.Contains("Wystąpił błąd podczas pobierania danych!"));
            // No blank shipment form may be left visible after the load fails.
            Assert.DoesNotContain(Application.OpenForms.OfType<ShippingForm>(), f => f.Visible && f.LicPlate == "");
            using (var db = TestDb.Context())
                Assert.False(db.UPRS_DocSession.Any(d => d.ID_Doc == 0 && d.DocType == 0));
        }

        [Fact]
        public void ShippingActionEndsTheShipmentOnlyWhenTheSealsAreConfirmed()
        {
            int uid = TestDb.Login(false);
            string plate = Unique("WA", 7);
            int id = AddShipping(plate, Unique("K", 10), uid, uid);

            // Closing the seal dialog without confirming must leave the shipment open, which the
            // state check below confirms.
            Run(PlatePrompt(plate).Then<DialogShipSealMarket>(f => f.Close()),
                () => new ShippingAction(1, VDRS_BRIVOTOData.ActionType.Out));
            using (var db = TestDb.Context())
                Assert.Equal(1, db.UPRS_Shipping.Single(x => x.ID == id).State);

            // Confirming seal PL5 ends the shipment. The message after it is answered OK, and its
            // text is checked below.
            var answers = PlatePrompt(plate)
                .Then<DialogShipSealMarket>(f =>
                {
                    f.Values = "PL5";
                    Dialogs.Click(f, "Zatwierdź");
                })
                .Message("OK");
            Run(answers, () => new ShippingAction(1, VDRS_BRIVOTOData.ActionType.Out));
            Assert.Contains(answers.Texts, t => t.Contains("została zakończona"));
            using (var db = TestDb.Context())
            {
                var s = db.UPRS_Shipping.Single(x => x.ID == id);
                Assert.Equal(2, s.State);
                // The confirmed seal text is stored as typed in the shipment's SealNo.
                Assert.Equal("PL5", s.SealNo);
            }
        }

        [Fact]
        public void ExitByPlateTakesSealAndMarketNumbersAndClosesTheShipment()
        {
            int uid = TestDb.Login(false);
            string plate = Unique("WE", 7);
            int id = AddShipping(plate, Unique("K", 10), uid, uid);

            Run(new Dialogs()
                .Then<View.VehicleExit>(f =>
                {
                    f.LicPlate = plate;
                    // The four clicks are queued together: search, then the seal dialog, the
                    // market dialog and the exit confirmation. Each dialog a click opens is
                    // answered by the next handler before the following click runs.
                    Later(f, "Szukaj", "Plomby", "Markety", "Zatwierdź wyjazd");
                })
                .Then<DialogShipSealMarket>(f =>
                {
                    f.Values = "PL1,PL2";
                    Dialogs.Click(f, "Zatwierdź");
                })
                .Then<DialogShipSealMarket>(f =>
                {
                    f.Values = "M7";
                    Dialogs.Click(f, "Zatwierdź");
                })
                .Message("OK"),
                () => new Presenter.Shipping.ShippingExit(1));

            using (var db = TestDb.Context())
            {
                var s = db.UPRS_Shipping.Single(x => x.ID == id);
                Assert.Equal(2, s.State);
                // The typed list "PL1,PL2" is stored as one string, and the market number goes to
                // TargetMarketNo.
                Assert.Equal("PL1,PL2", s.SealNo);
                Assert.Equal("M7", s.TargetMarketNo);
            }
        }

        [Fact]
        public void ExitFindsTheShipmentByGuestCard()
        {
            int uid = TestDb.Login(false);
            string card = Unique("K", 10);
            int id = AddShipping(Unique("WC", 7), card, uid, uid);

            Run(new Dialogs()
                .Then<View.VehicleExit>(f => Later(f, "Karta gościa", "Zatwierdź wyjazd"))
                .Then<DialogGuestCard>(f =>
                {
                    f.GuestCard = card;
                    Dialogs.Click(f, "Szukaj");
                })
                .Message("OK"),
                () => new Presenter.Shipping.ShippingExit(1));

            using (var db = TestDb.Context())
            {
                Assert.Equal(2, db.UPRS_Shipping.Single(x => x.ID == id).State);
            }
        }

        [Fact]
        public void RouteSheetSavedAgainAfterAFailedSaveIsInsertedOnceAndLinked()
        {
            int uid = TestDb.Login(false);

            // A shipment that is gone: no route sheet is offered, and nothing throws.
            int gone = AddShipping(Unique("WR", 7), Unique("K", 10), uid, uid);
            using (var db = TestDb.Context())
            {
                db.UPRS_Shipping.DeleteOnSubmit(db.UPRS_Shipping.Single(x => x.ID == gone));
                db.SubmitChanges();
            }
            // An empty script means no dialog may open for a deleted shipment, and the call must
            // return without throwing.
            Run(new Dialogs(), () => new Presenter.Routesheet.RouteSheetShipping(true).CreateNewRouteSheet(gone));

            // Another workstation edits the shipment while its new route sheet is open: the first
            // save fails on that change, the second one saves the sheet.
            int id = AddShipping(Unique("WR", 7), Unique("K", 10), uid, uid);
            // The lambda is the change made from the other workstation, applied through its own
            // context between the two saves. One message is answered OK along the way.
            Run(new Dialogs().Then(ReturnTransportTests.SaveTwiceAfterAChangeElsewhere(
                db => db.UPRS_Shipping.Single(x => x.ID == id).Driver = "Ewa Kierowca")).Message("OK"),
                () => new Presenter.Routesheet.RouteSheetShipping(true).CreateNewRouteSheet(id));

            UPRS_Shipping s;
            using (var db = TestDb.Context())
                s = db.UPRS_Shipping.Single(x => x.ID == id);
            // The other workstation's driver change survives the second save, and AssertStoredOnce
            // checks that the linked sheet was stored only once.
            Assert.Equal("Ewa Kierowca", s.Driver);
            ReturnTransportTests.AssertStoredOnce(s.RouteSheetID);
        }

        [Fact]
        public void EntryWithoutNoticeGoesOnAfterYesAndItsRouteSheetIsSavedAndPrinted()
        {
            TestDb.Login(false);
            string plate = Unique("WR", 7);

            // A plate with no notice: the first message is answered Yes to go on, the one after
            // the save Yes again, and the route sheet form that opens is saved.
            Run(PlatePrompt(plate)
                .Message("Yes")
                .Then<ShippingForm>(f =>
                {
                    f.GuestCard = Unique("K", 10);
                    Later(f, "Zapisz");
                })
                .Message("Yes")
                .Then<Routesheet>(f => Later(f, "Zapisz")),
                () => new NewShipping(1));

            int id;
            using (var db = TestDb.Context())
            {
                var s = db.UPRS_Shipping.Single(x => x.LicPlate == plate);
                // ShipNo stays 0 for a shipment not registered from a notice.
                Assert.Equal(0, s.ShipNo);
                Assert.NotNull(s.RouteSheetID);
                // The linked route sheet was stored with document type 1000.
                Assert.Equal(1000, db.UPRS_RouteSheet.Single(r => r.ID == s.RouteSheetID).DocType);
                id = s.ID;
            }

            new ShippingInfo(id);
            var info = Application.OpenForms.OfType<ShippingForm>().Single(f => f.LicPlate.Trim() == plate);
            // PrintedPages collects the pages printed while the action runs. The route sheet
            // opened from the info form prints, then is cancelled.
            string[] pages = Printer.PrintedPages(() => Run(new Dialogs().Then<Routesheet>(f => Later(f, "Drukuj", "Anuluj")),
                () => Dialogs.Click(info, "Karta obiegowa")));
            // Closes the non-modal info form so it does not stay open into other tests.
            Dialogs.Click(info, "Anuluj");

            // The newline after the ID keeps, for example, ID 12 from matching a page for ID 123.
            Assert.Contains(pages, p => p.Contains("IDShipping: " + id + Environment.NewLine));
        }
    }
}
