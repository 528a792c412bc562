/*
 * Drives the other-visit screens end to end against the test database: entry and exit at the gate,
 * the VIP shortcut, the list's filters, the status change, printing with export, and the info
 * form. Each test logs in and seeds rows through its own data context with AddVisit. It then
 * scripts the modal dialogs with a Dialogs chain, one answer per expected dialog in the order they
 * appear, while the presenter or list view is created directly. Results are checked by reading
 * rows back through a fresh context. Plates from NewPlate keep each test's rows apart in the
 * shared database, so queries can find them by plate or by tag.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Presenter.OtherVisit;
using ElbeRel.Tests.Support;
using Xunit;
using VisitForm = ElbeRel.View.OtherVisit.OtherVisit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// Other visits: entry (a VIP plate without the form) and exit at the gate, the list, printing
    /// and export.
    /// </summary>
    public class OtherVisitTests
    {
        /// <summary>
        /// Gives "WZ" plus six upper-case hex digits taken from a new GUID, eight characters in
        /// all. This makes a practically unique plate, so a test can select its own rows by plate
        /// even when earlier runs left rows behind.
        /// </summary>
        private static string NewPlate()
        {
            return "WZ" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        /// <summary>A visit registered at the gate today, as the entry leaves it.</summary>
        private static UPRS_OtherVisit AddVisit(int uid, string plate, string driver, short state)
        {
            using (var db = TestDb.Context())
            {
                // DocNo is drawn from 100000 to 999998, because Random.Next excludes its upper
                // bound. DocType 1040 is the type the entry test expects a saved visit to have.
                // The tests pass state 1 for an open visit and 2 for a closed one.
                var v = new UPRS_OtherVisit
                {
                    DocType = 1040, DocNo = new Random().Next(100000, 999999), RegDate = DateTime.Now,
                    Driver = driver, LicPlate = plate, Purpose = "Spotkanie", State = state,
                    DocCreateUID = uid, DocModUID = uid, DocModTime = DateTime.Now
                };
                db.UPRS_OtherVisit.InsertOnSubmit(v);
                // The tests use the returned object's ID after this submit, so it must carry the
                // key the database generated.
                db.SubmitChanges();
                return v;
            }
        }

        /// <summary>
        /// A fresh context reads the row as it is stored now, not an object cached by an earlier
        /// context.
        /// </summary>
        private static UPRS_OtherVisit Read(int id)
        {
            using (var db = TestDb.Context())
                return db.UPRS_OtherVisit.Single(v => v.ID == id);
        }

        [Fact]
        public void EntryAtTheGateSavesTheVisitAndReleasesItsNumber()
        {
            TestDb.Login(false);
            string plate = NewPlate();

            // The plate is typed into the registration dialog and accepted, then the visit form is
            // filled and saved. AllAnswered shows that both dialogs appeared and took their
            // answers.
            using (var d = new Dialogs()
                .Then<View.VehicleRegister>(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); })
                .Then<VisitForm>(f =>
                {
                    f.Driver = "Anna Wiśniewska";
                    f.CompanyName = "Elbe Sp. z o.o.";
                    f.Purpose = "Spotkanie";
                    Dialogs.Click(f, "Zapisz");
                }))
            {
                new NewVisit(1);
                Assert.True(d.AllAnswered);
            }

            UPRS_OtherVisit visit;
            using (var db = TestDb.Context())
                visit = db.UPRS_OtherVisit.Single(v => v.LicPlate == plate);
            // State 1 marks the visit as open, and the form's CompanyName must land in CompName.
            // The visit's number must no longer be among the reserved numbers once the visit is
            // saved.
            Assert.Equal(1, visit.State);
            Assert.Equal(1040, visit.DocType);
            Assert.Equal("Elbe Sp. z o.o.", visit.CompName);
            Assert.False(ReturnTransportTests.Reserved(1040, visit.DocNo));
        }

        [Fact]
        public void AVIPPlateRegistersTheVisitFromTheVIPListWithoutTheForm()
        {
            int uid = TestDb.Login(false);
            string plate = NewPlate();
            using (var db = TestDb.Context())
            {
                // With a VIP record for the plate, the gate skips the visit form. The chain below
                // answers only the plate dialog and one closing message.
                db.UPRS_VIPVehicle.InsertOnSubmit(new UPRS_VIPVehicle
                {
                    LicPlate = plate, Driver = "Jan Nowak", CarModel = "Audi A8", Description = "Prezes",
                    AlertType = (short)VIPAlertType.AlertType.VIP, OpeCreate = uid, OpeMod = uid, ModTime = DateTime.Now
                });
                db.SubmitChanges();
            }

            using (var d = new Dialogs()
                .Then<View.VehicleRegister>(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); })
                .Message("OK"))
            {
                new NewVisit(1);
                Assert.True(d.AllAnswered);
                Assert.Contains("Wizyta typu VIP została utworzona.", d.Texts.Last());
            }

            UPRS_OtherVisit visit;
            using (var db = TestDb.Context())
                visit = db.UPRS_OtherVisit.Single(v => v.LicPlate == plate);
            // The visit copies Driver and CarModel from the VIP record and puts its Description
            // into Comments. Purpose is set to "-" because no form was filled.
            Assert.Equal(1, visit.State);
            Assert.Equal("Jan Nowak", visit.Driver);
            Assert.Equal("-", visit.Purpose);
            Assert.Equal("Prezes", visit.Comments);
            Assert.Equal("Audi A8", visit.CarModel);
        }

        [Fact]
        public void ExitAtTheGateClosesTheOpenVisit()
        {
            int uid = TestDb.Login(false);
            var visit = AddVisit(uid, NewPlate(), "Jan Kowalski", 1);

            // The confirm click is posted, so it runs after this answer returns, and the OK
            // message it leads to is taken by the next step of the chain.
            using (var d = new Dialogs()
                .Then<View.VehicleExit>(f =>
                {
                    f.LicPlate = visit.LicPlate;
                    Dialogs.Click(f, "Szukaj");
                    ReturnTransportTests.Post(f, "Zatwierdź wyjazd");
                })
                .Message("OK"))
            {
                new VisitAction(1, VDRS_BRIVOTOData.ActionType.Out);
                Assert.True(d.AllAnswered);
                Assert.Contains("została zakończona", d.Texts.Last());
            }

            // State 2 is the closed state that the gate exit sets.
            Assert.Equal(2, Read(visit.ID).State);
        }

        [Fact]
        public void ListShowsTheRangeAndFiltersByDriverStateAndPlatePattern()
        {
            int uid = TestDb.Login(false);
            // The tag is "WZ" plus five hex digits. The first two plates extend it with "1" and
            // "2", while the third plate is a new random one.
            string tag = NewPlate().Substring(0, 7);
            string driver = "Kierowca " + tag;
            var open = AddVisit(uid, tag + "1", driver, 1);
            var closed = AddVisit(uid, tag + "2", driver, 2);
            // This third visit shares the driver and the closed state, so only the plate pattern
            // can keep it out of the result.
            AddVisit(uid, NewPlate(), driver, 2);

            var list = new OtherVisitList();
            using (ReturnTransportTests.Host(list.View))
            {
                ReturnTransportTests.ListYesterdayAndToday(list.View);
                Assert.Contains(open.ID, ReturnTransportTests.Ids(list.View, "dgvOtherVisit"));

                // Filter trace: the tag typed into tbDriver is part of all three driver names, and
                // the closed state drops the open visit. Then "^" plus the tag keeps only plates
                // that begin with the tag, which drops the third visit and leaves just the closed
                // one.
                Dialogs.Find<TextBox>(list.View, "tbDriver").Text = tag;
                Dialogs.Find<ComboBox>(list.View, "cbState").SelectedItem = "zamknieta";
                Dialogs.Find<TextBox>(list.View, "tbLicPlate").Text = "^" + tag;
                Dialogs.Find<Button>(list.View, "btnSearch").PerformClick();
                Assert.Equal(new[] { closed.ID }, ReturnTransportTests.Ids(list.View, "dgvOtherVisit"));
            }
        }

        [Fact]
        public void StateChangeEndsTheVisit()
        {
            int uid = TestDb.Login(false);
            var visit = AddVisit(uid, NewPlate(), "Jan Kowalski", 1);

            var list = new OtherVisitList();
            using (ReturnTransportTests.Host(list.View))
            using (var d = new Dialogs().Message("OK"))
            {
                // Sets state 2 through the view; exactly one OK message is expected in answer.
                list.View.SetOtherVisitStatus(visit.ID, 2);
                Assert.True(d.AllAnswered);
            }

            Assert.Equal(2, Read(visit.ID).State);
        }

        [Fact]
        public void ListIsPrintedForItsRangeAndExported()
        {
            int uid = TestDb.Login(true);
            var visit = AddVisit(uid, NewPlate(), "Jan Kowalski", 1);

            var list = new OtherVisitList();
            using (ReturnTransportTests.Host(list.View))
            {
                ReturnTransportTests.ListYesterdayAndToday(list.View);
                string[] output = ReturnTransportTests.PrintAndExport(list.View);

                // The printed page must carry the report name and the start of the range, which is
                // yesterday as set by ListYesterdayAndToday, written in invariant format. The CSV
                // must contain the seeded plate.
                Assert.Contains("Report: Lista Wizyt", output[0]);
                Assert.Contains("DataZakres: " + DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture), output[0]);
                Assert.Contains(visit.LicPlate, output[1]);
            }
        }

        [Fact]
        public void InfoSavesTheEditedVisit()
        {
            int uid = TestDb.Login(false);
            var visit = AddVisit(uid, NewPlate(), "Jan Kowalski", 1);

            using (var d = new Dialogs().Then<VisitForm>(f =>
            {
                // The controls are found by name on the form opened for the existing visit,
                // edited, then saved with Zapisz.
                Dialogs.Find<TextBox>(f, "tbCompName").Text = "Elbe Sp. z o.o.";
                Dialogs.Find<NumericUpDown>(f, "nudPackOwn").Value = 3;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                var list = new OtherVisitList();
                using (var host = ReturnTransportTests.Host(list.View))
                {
                    list.View.ShowOtherVisitInfo(visit.ID);
                    Assert.True(d.AllAnswered);
                    // The host window must be enabled again once the modal form has closed.
                    Assert.True(host.Enabled);
                }
            }

            // CompName holds the typed text, and PackOwn holds 3 from nudPackOwn.
            var saved = Read(visit.ID);
            Assert.Equal("Elbe Sp. z o.o.", saved.CompName);
            Assert.Equal(3, saved.PackOwn);
        }
    }
}
