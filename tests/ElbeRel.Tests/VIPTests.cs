/*
 * UI-level tests of the VIP person and vehicle lists. Each test logs in through TestDb, seeds rows
 * straight into the database with LINQ to SQL, and docks the presenter's view in a real window. It
 * then drives the toolbar and answers each modal form through a Dialogs script queued before the
 * click, because PerformClick blocks until that form closes. Finally it checks both the database
 * rows and the grid. Names and plates carry a random token so rows left by other tests in the
 * shared database never match the assertions.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Tests.Support;
using ElbeRel.View.VIP;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The VIP lists of persons and vehicles, as the Shell shows them.
    /// </summary>
    public class VIPTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own host window, and
        /// Dispose closes it after that test.
        /// </summary>
        private readonly Form _host = new Form();

        /// <summary>
        /// The window and its fonts go on the test's thread: libgdiplus frees fonts unsafely
        /// when the finalizer thread does it while the test draws.
        /// </summary>
        public void Dispose()
        {
            _host.Dispose();
            // Collecting and then waiting for finalizers runs any pending font finalizers on this
            // thread before the next test starts drawing.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static string Token()
        {
            // Takes the first seven of the 32 hex digits of a new GUID and upper-cases them. That
            // is enough to keep one test's rows apart from rows already in the database.
            return Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        }

        /// <summary>The view in a window, as Shell.Display hosts it.</summary>
        private T Show<T>(T view) where T : Control
        {
            // Adding the view to _host makes _host its Parent, which Filter relies on when it
            // clicks the search button on that window.
            _host.Controls.Add(view);
            view.Dock = DockStyle.Fill;
            _host.Show();
            return view;
        }

        /// <summary>
        /// Needs a prior TestDb.Login, since creator and modifier are both set to the current
        /// session user. The returned ID is the one the insert produced.
        /// </summary>
        private static int AddPerson(string name, string shipper, VIPAlertType.AlertType type)
        {
            int uid = UserSessionUID();
            using (var db = TestDb.Context())
            {
                var p = new UPRS_VIPPerson { Name = name, Shipper = shipper, Description = "opis", AlertType = (short)type, OpeCreate = uid, OpeMod = uid, ModTime = DateTime.Now };
                db.UPRS_VIPPerson.InsertOnSubmit(p);
                db.SubmitChanges();
                return p.ID;
            }
        }

        /// <summary>
        /// Same as AddPerson. The description stays unset, which is why the exported vehicle line
        /// has an empty Opis field.
        /// </summary>
        private static int AddVehicle(string plate, VIPAlertType.AlertType type)
        {
            int uid = UserSessionUID();
            using (var db = TestDb.Context())
            {
                var v = new UPRS_VIPVehicle { LicPlate = plate, CarModel = "Volvo", Driver = "Jan Nowak", AlertType = (short)type, OpeCreate = uid, OpeMod = uid, ModTime = DateTime.Now };
                db.UPRS_VIPVehicle.InsertOnSubmit(v);
                db.SubmitChanges();
                return v.ID;
            }
        }

        private static int UserSessionUID()
        {
            return Model.User.UserSession.Instance.UID;
        }

        private static string[] Column(Control view, string grid, string column)
        {
            // Convert.ToString turns a null cell into an empty string, and Trim drops surrounding
            // whitespace, so values compare directly with the strings the tests inserted.
            return Dialogs.Find<DataGridView>(view, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value).Trim()).ToArray();
        }

        private static void Click(Control view, string item)
        {
            // PerformClick runs the button's handler synchronously, so any form it opens must
            // already have an answer queued in a Dialogs script.
            Dialogs.Find<ToolStrip>(view, "toolStrip").Items[item].PerformClick();
        }

        private static void Filter(Control view, string box, string text, string alertType)
        {
            Dialogs.Find<TextBox>(view, box).Text = text;
            // The combo is set by item text. The tests pass an empty string to filter on name or
            // plate alone.
            Dialogs.Find<ComboBox>(view, "cbAlertType").SelectedItem = alertType;
            // The search button lives on the host window, not on the text box's container, hence
            // the cast of the view's parent.
            Dialogs.Click((Form)view.Parent, "Szukaj");
        }

        [Fact]
        public void NewPersonIsSavedAndListed()
        {
            // Login returns the UID of the new session user, which the saved row must carry as its
            // creator.
            int uid = TestDb.Login(false);
            string name = "Nowak " + Token();
            var view = Show(new Presenter.VIP.VIPPersonList().View);

            // The queued answer fills the Person form and saves it while tsbtnNew's handler is
            // still waiting on that form.
            using (var dialogs = new Dialogs().Then<Person>(f =>
            {
                f.PersonName = name;
                f.Shipper = "Trans-Pol";
                f.AlertType = (short)VIPAlertType.AlertType.Ostrzegaj;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                Click(view, "tsbtnNew");
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
            {
                var p = db.UPRS_VIPPerson.Single(x => x.Name == name);
                Assert.Equal("Trans-Pol", p.Shipper);
                // The stored value for Ostrzegaj is expected to be 2.
                Assert.Equal((short)2, p.AlertType);
                Assert.Equal(uid, p.OpeCreate);
            }
            // The grid is checked without a new search, so saving must also refresh the list.
            Assert.Contains(name, Column(view, "dgvPerson", "PName"));
        }

        [Fact]
        public void APersonWithTheSameNameAndShipperIsRefused()
        {
            TestDb.Login(false);
            string name = "Kowal " + Token();
            AddPerson(name, "Trans-Pol", VIPAlertType.AlertType.VIP);
            var view = Show(new Presenter.VIP.VIPPersonList().View);

            // Set inside the deferred action, after the save attempt and before Anuluj closes the
            // form.
            bool stayedOpen = false;
            using (var dialogs = new Dialogs().Then<Person>(f =>
            {
                f.PersonName = name;
                f.Shipper = "Trans-Pol";
                // Saved after this answer returns, so that the warning it shows gets answered too.
                f.BeginInvoke(new Action(() => { Dialogs.Click(f, "Zapisz"); stayedOpen = f.Visible; Dialogs.Click(f, "Anuluj"); }));
            }).AnyMessages())
            {
                Click(view, "tsbtnNew");
                Assert.Contains(dialogs.Texts, t => t.Contains("istnieje na liście VIP"));
            }
            // A refused save leaves the Person form visible instead of closing it.
            Assert.True(stayedOpen);

            using (var db = TestDb.Context())
                Assert.Equal(1, db.UPRS_VIPPerson.Count(x => x.Name == name));
        }

        [Fact]
        public void EditedPersonIsSavedWithTheModifier()
        {
            TestDb.Login(false);
            string name = "Lis " + Token();
            int id = AddPerson(name, "Trans-Pol", VIPAlertType.AlertType.VIP);
            // The second login yields a different user (the last assertion checks that), so OpeMod
            // and OpeCreate can be told apart.
            int uid = TestDb.Login(false);
            var list = new Presenter.VIP.VIPPersonList();
            Show(list.View);

            using (var dialogs = new Dialogs().Then<Person>(f =>
            {
                Assert.Equal(name, f.PersonName);
                f.Description = "zmieniony";
                f.AlertType = (short)VIPAlertType.AlertType.Wstrzymaj;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                // Opens the edit form for the ID directly, with no grid selection needed.
                list.View.ShowPersonInfo(id);
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
            {
                var p = db.UPRS_VIPPerson.Single(x => x.ID == id);
                Assert.Equal("zmieniony", p.Description);
                // Wstrzymaj is expected to be stored as 6.
                Assert.Equal((short)6, p.AlertType);
                Assert.Equal(uid, p.OpeMod);
                Assert.NotEqual(uid, p.OpeCreate);
            }
        }

        [Fact]
        public void PersonsAreFilteredByNameAndAlertType()
        {
            TestDb.Login(false);
            string token = Token();
            AddPerson("Wolny " + token, "A", VIPAlertType.AlertType.VIP);
            AddPerson("Zatrzymany " + token, "B", VIPAlertType.AlertType.Wstrzymaj);
            var view = Show(new Presenter.VIP.VIPPersonList().View);

            // The token matches both seeded names, so only the alert type narrows the result to
            // the single Wstrzymaj person.
            Filter(view, "tbName", token, "Wstrzymaj");
            Assert.Equal(new[] { "Zatrzymany " + token }, Column(view, "dgvPerson", "PName"));
            Assert.Equal(new[] { "Wstrzymaj" }, Column(view, "dgvPerson", "AlertType"));

            // With no alert type chosen, both rows with the token come back; other rows cannot
            // contain it.
            Filter(view, "tbName", token, "");
            Assert.Equal(2, Column(view, "dgvPerson", "PName").Length);
        }

        [Fact]
        public void DeletedPersonLeavesTheList()
        {
            TestDb.Login(false);
            string name = "Usuwany " + Token();
            int id = AddPerson(name, "A", VIPAlertType.AlertType.VIP);
            var view = Show(new Presenter.VIP.VIPPersonList().View);
            // Filtering by the full unique name leaves exactly one row, so row 0 is the person to
            // delete.
            Filter(view, "tbName", name, "");
            Dialogs.Find<DataGridView>(view, "dgvPerson").Rows[0].Selected = true;

            // The first message box is the delete confirmation, answered Yes; the second, answered
            // OK, follows the deletion.
            using (var dialogs = new Dialogs().Message("Yes").Message("OK"))
            {
                Click(view, "tsbtnDelete");
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
                Assert.False(db.UPRS_VIPPerson.Any(x => x.ID == id));
            Assert.DoesNotContain(name, Column(view, "dgvPerson", "PName"));
        }

        /// <summary>
        /// Exports two persons, deletes one from the database, and imports the file again. Only the
        /// deleted person may come back, and the one still present must not be doubled.
        /// </summary>
        [Fact]
        public void ExportedPersonListImportsBackOnlyTheMissingPersons()
        {
            TestDb.Login(true);
            string token = Token();
            int gone = AddPerson("Eksport " + token, "Spedex", VIPAlertType.AlertType.Ostrzegaj);
            AddPerson("Zostaje " + token, "Spedex", VIPAlertType.AlertType.VIP);
            var view = Show(new Presenter.VIP.VIPPersonList().View);
            Filter(view, "tbName", token, "");
            // The CSV goes to the temp folder under a name carrying the token.
            string file = Path.Combine(Path.GetTempPath(), "vip-" + token + ".csv");

            using (var dialogs = new Dialogs().Then<View.DataManagement.ExportToCsv>(f =>
            {
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Eksportuj");
                Dialogs.Click(f, "Zamknij");
            }))
            {
                Click(view, "tsbtnExportData");
                Assert.True(dialogs.AllAnswered);
            }
            using (var db = TestDb.Context())
            {
                // Removed behind the view's back, so the import must find this person missing
                // while the other is still listed.
                db.UPRS_VIPPerson.DeleteOnSubmit(db.UPRS_VIPPerson.Single(x => x.ID == gone));
                db.SubmitChanges();
            }

            string result = null;
            using (var dialogs = new Dialogs().Then<ImportPersonList>(f =>
            {
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Importuj");
                // Read before Zamknij, while the import form and its message box still exist.
                result = Dialogs.Find<TextBox>(f, "tbMessages").Text;
                Dialogs.Click(f, "Zamknij");
            }))
            {
                Click(view, "tsbtnImport");
                Assert.True(dialogs.AllAnswered);
            }

            // The summary counts one person added, one skipped as already listed, and none in
            // error.
            Assert.Contains("Dodano: 1, pominięto (już na liście): 1, błędnie: 0", result);
            using (var db = TestDb.Context())
            {
                var back = db.UPRS_VIPPerson.Single(x => x.Name == "Eksport " + token);
                Assert.Equal("Spedex", back.Shipper);
                // The round trip keeps the shipper and the Ostrzegaj value 2.
                Assert.Equal((short)2, back.AlertType);
                Assert.Equal(1, db.UPRS_VIPPerson.Count(x => x.Name == "Zostaje " + token));
            }
            Assert.Contains("Eksport " + token, Column(view, "dgvPerson", "PName"));
        }

        [Fact]
        public void NewVehicleIsSavedAndListed()
        {
            int uid = TestDb.Login(false);
            // The letter in front of each plate separates the vehicle tests' rows from one
            // another.
            string plate = "N" + Token();
            var view = Show(new Presenter.VIP.VIPVehicleList().View);

            using (var dialogs = new Dialogs().Then<View.VIP.Vehicle>(f =>
            {
                f.LicPlate = plate;
                f.Driver = "Adam Lis";
                f.AlertType = (short)VIPAlertType.AlertType.Wstrzymaj;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                Click(view, "tsbtnNew");
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
            {
                var v = db.UPRS_VIPVehicle.Single(x => x.LicPlate == plate);
                Assert.Equal("Adam Lis", v.Driver);
                // As for persons, Wstrzymaj is stored as 6.
                Assert.Equal((short)6, v.AlertType);
                Assert.Equal(uid, v.OpeMod);
            }
            Assert.Contains(plate, Column(view, "dgvVehicle", "LicPlate"));
        }

        [Fact]
        public void AVehicleWithAListedPlateIsRefused()
        {
            TestDb.Login(false);
            string plate = "D" + Token();
            AddVehicle(plate, VIPAlertType.AlertType.VIP);
            var view = Show(new Presenter.VIP.VIPVehicleList().View);

            bool stayedOpen = false;
            using (var dialogs = new Dialogs().Then<View.VIP.Vehicle>(f =>
            {
                f.LicPlate = plate;
                // Deferred as in the person duplicate test, so the warning raised by Zapisz is
                // answered by the AnyMessages script.
                f.BeginInvoke(new Action(() => { Dialogs.Click(f, "Zapisz"); stayedOpen = f.Visible; Dialogs.Click(f, "Anuluj"); }));
            }).AnyMessages())
            {
                Click(view, "tsbtnNew");
                Assert.Contains(dialogs.Texts, t => t.Contains("jest już na liście VIP"));
            }
            Assert.True(stayedOpen);

            using (var db = TestDb.Context())
                Assert.Equal(1, db.UPRS_VIPVehicle.Count(x => x.LicPlate == plate));
        }

        [Fact]
        public void EditedVehicleShowsItsModifierAndIsSaved()
        {
            string creator = LoginName(TestDb.Login(false));
            string plate = "E" + Token();
            int id = AddVehicle(plate, VIPAlertType.AlertType.VIP);
            // AddVehicle set both creator and modifier to the first user. After this second login
            // the row's modifier is switched to the new user, so the form has two different names
            // to show.
            string modifier = LoginName(TestDb.Login(false));
            using (var db = TestDb.Context())
            {
                db.UPRS_VIPVehicle.Single(x => x.ID == id).OpeMod = UserSessionUID();
                db.SubmitChanges();
            }
            var list = new Presenter.VIP.VIPVehicleList();
            Show(list.View);

            string shownCreator = null, shownModifier = null;
            using (var dialogs = new Dialogs().Then<View.VIP.Vehicle>(f =>
            {
                // The labels are expected to show login names, not UIDs, so LoginName turns each
                // UID into its login.
                shownCreator = Dialogs.Find<Label>(f, "lbOpeCreate").Text;
                shownModifier = Dialogs.Find<Label>(f, "lbOpeMod").Text;
                f.CarModel = "Scania";
                Dialogs.Click(f, "Zapisz");
            }))
            {
                list.View.ShowVIPVehicleInfo(id);
                Assert.True(dialogs.AllAnswered);
            }

            Assert.Equal(creator, shownCreator);
            Assert.Equal(modifier, shownModifier);
            using (var db = TestDb.Context())
                Assert.Equal("Scania", db.UPRS_VIPVehicle.Single(x => x.ID == id).CarModel);
        }

        /// <summary>
        /// Looks up the login of a user by UID. Single throws if that user does not exist.
        /// </summary>
        private static string LoginName(int uid)
        {
            using (var db = TestDb.Context())
                return db.UPRS_User.Single(x => x.ID == uid).Login;
        }

        [Fact]
        public void VehiclesAreFilteredByPlatePatternAndAlertType()
        {
            TestDb.Login(false);
            string token = Token();
            AddVehicle("A" + token, VIPAlertType.AlertType.VIP);
            AddVehicle("B" + token, VIPAlertType.AlertType.Ostrzegaj);
            AddVehicle("C" + token, VIPAlertType.AlertType.Ostrzegaj);
            var view = Show(new Presenter.VIP.VIPVehicleList().View);

            // The bracket set lets A and B through and keeps C out, and the alert type then drops
            // A, leaving only B.
            Filter(view, "tbLicPlate", "[AB]" + token, "Ostrzegaj");
            Assert.Equal(new[] { "B" + token }, Column(view, "dgvVehicle", "LicPlate"));

            // An empty plate pattern keeps every Ostrzegaj vehicle, so C is listed and the VIP
            // vehicle A is not.
            Filter(view, "tbLicPlate", "", "Ostrzegaj");
            Assert.Contains("C" + token, Column(view, "dgvVehicle", "LicPlate"));
            Assert.DoesNotContain("A" + token, Column(view, "dgvVehicle", "LicPlate"));
        }

        [Fact]
        public void DeletedVehicleLeavesTheList()
        {
            TestDb.Login(false);
            string plate = "U" + Token();
            int id = AddVehicle(plate, VIPAlertType.AlertType.VIP);
            var view = Show(new Presenter.VIP.VIPVehicleList().View);
            Filter(view, "tbLicPlate", plate, "");
            // The unique plate leaves one row after filtering, and that row is selected for
            // deletion.
            Dialogs.Find<DataGridView>(view, "dgvVehicle").Rows[0].Selected = true;

            using (var dialogs = new Dialogs().Message("Yes").Message("OK"))
            {
                Click(view, "tsbtnDelete");
                Assert.True(dialogs.AllAnswered);
            }

            using (var db = TestDb.Context())
                Assert.False(db.UPRS_VIPVehicle.Any(x => x.ID == id));
        }

        [Fact]
        public void VehicleListIsExported()
        {
            TestDb.Login(true);
            string plate = "X" + Token();
            AddVehicle(plate, VIPAlertType.AlertType.Wstrzymaj);
            var view = Show(new Presenter.VIP.VIPVehicleList().View);
            Filter(view, "tbLicPlate", plate, "");
            string file = Path.Combine(Path.GetTempPath(), "vip-" + plate + ".csv");

            using (var dialogs = new Dialogs().Then<View.DataManagement.ExportToCsv>(f =>
            {
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Eksportuj");
                Dialogs.Click(f, "Zamknij");
            }))
            {
                Click(view, "tsbtnExportData");
                Assert.True(dialogs.AllAnswered);
            }

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("ID;Numer rejestracyjny;Model;Opis;Kierowca;Typ alertu", lines[0]);
            // Opis is empty because AddVehicle sets no description, hence the two adjacent
            // separators.
            Assert.EndsWith(plate + ";Volvo;;Jan Nowak;Wstrzymaj", lines[1]);
        }
    }
}
