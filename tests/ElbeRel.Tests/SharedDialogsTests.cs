/*
 * Tests the dialogs that every area shares by driving real forms with answers queued on a Dialogs
 * scope. Each test queues actions for the forms it expects and runs the call that opens them. It
 * then checks that every answer was used, or that no form opened without one, before asserting on
 * the returned value, the database or the files written. Each test instance points the global
 * BRIVOTODataPath setting at its own temporary directory, where camera detection files, snapshots
 * and exports land, and Dispose restores the setting and deletes the directory. Database rows use
 * fresh random plates so runs don't match each other's rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ElbeRel.Model;
using ElbeRel.Presenter;
using ElbeRel.Presenter.Notice;
using ElbeRel.Tests.Support;
using log4net.Appender;
using log4net.Core;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The dialogs every area shares: the plate prompt at a gate, the exit dialog, CSV export and
    /// printing.
    /// </summary>
    public class SharedDialogsTests : IDisposable
    {
        /// <summary>
        /// Per-instance directory; xUnit creates a new class instance for each test, so every test
        /// starts with an empty one.
        /// </summary>
        private readonly string _dir;
        private readonly string _oldDataPath;

        public SharedDialogsTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "shared-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // Kept so Dispose can put the global setting back, since other test classes read the
            // same Settings.Default.
            _oldDataPath = Properties.Settings.Default.BRIVOTODataPath;
            Properties.Settings.Default.BRIVOTODataPath = _dir;
        }

        public void Dispose()
        {
            Properties.Settings.Default.BRIVOTODataPath = _oldDataPath;
            // Recursive, because the tests leave detection files, PNG snapshots and CSV exports in
            // it.
            Directory.Delete(_dir, true);
        }

        private static string NewPlate()
        {
            // T plus the first 7 hex digits of a fresh GUID in upper case, e.g. T3F9A0C1, so rows
            // inserted by different runs don't share a plate.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        }

        private static string PromptAtGate(Action<View.VehicleRegister> answer, out bool isVIP)
        {
            // Gate 1, entry direction; the camera test below relies on this pairing to pick the
            // gate 1 entry camera.
            var prompt = new VehicleRegister(1, VDRS_BRIVOTOData.ActionType.In);
            prompt.SetHeader("Inna wizyta - Wjazd");
            string plate;
            // The answer is queued before GetLicPlate, which opens the prompt and returns only
            // after the queued action has closed it.
            using (var dialogs = new Dialogs().Then(answer))
            {
                plate = prompt.GetLicPlate();
                // Fails if the prompt never opened, so a test can't pass without the dialog having
                // been shown.
                Assert.True(dialogs.AllAnswered);
            }
            // Read after the prompt has closed; the tests expect it true only for a plate with the
            // VIP alert type.
            isVIP = prompt.IsVIP;
            return plate;
        }

        private static void AddVIPVehicle(string plate, VIPAlertType.AlertType type)
        {
            // A non-admin login is enough here; its id fills the row's creator and modifier
            // columns.
            int uid = TestDb.Login(false);
            using (var db = TestDb.Context())
            {
                db.UPRS_VIPVehicle.InsertOnSubmit(new UPRS_VIPVehicle
                {
                    LicPlate = plate, Driver = "Jan Nowak", AlertType = (short)type,
                    OpeCreate = uid, OpeMod = uid, ModTime = DateTime.Now
                });
                db.SubmitChanges();
            }
        }

        [Fact]
        public void PlatePromptReturnsTheTypedPlate()
        {
            bool isVIP;
            string plate = PromptAtGate(f => { f.LicPlate = "WE4711K"; Dialogs.Click(f, "Akceptuj"); }, out isVIP);

            Assert.Equal("WE4711K", plate);
            Assert.False(isVIP);
        }

        [Fact]
        public void PlatePromptReturnsTheCamerasPlateAfterTheRead()
        {
            // Gate 1 entry reads camera G1INCam, whose detection file is numbered from 0.
            File.WriteAllText(Path.Combine(_dir, "C" + (Properties.Settings.Default.G1INCam - 1) + "_last_detection.txt"),
                "7,KR5512C,2026-12-13 10:15:00,95,10,20,110,60,D:\\svrSnapshots\\cam0001.jpg\r\n");
            bool isVIP;
            // Odczytaj loads the camera's detection file and Akceptuj returns the plate it filled
            // in. For example, with G1INCam = 1 the prompt reads C0_last_detection.txt, and
            // KR5512C comes from the second field of the line written above.
            string plate = PromptAtGate(f => { Dialogs.Click(f, "Odczytaj"); Dialogs.Click(f, "Akceptuj"); }, out isVIP);

            Assert.Equal("KR5512C", plate);
        }

        /// <summary>Whether the image has been disposed: a disposed image throws on Width.</summary>
        private static bool Disposed(Image image)
        {
            try
            {
                // Width is never negative for a live image, so this returns false unless the
                // getter throws on a disposed one.
                return image.Width < 0;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        [Fact]
        public void PlatePromptReleasesTheSnapshotsOfAnEarlierRead()
        {
            // Two separate real PNG files, so the prompt loads actual images from the paths it is
            // given.
            string first = Path.Combine(_dir, "cam0001.png"), second = Path.Combine(_dir, "cam0002.png");
            foreach (string file in new[] { first, second })
                using (var bmp = new Bitmap(40, 20))
                    bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            // Filled inside the answer so the images can still be checked after the prompt has
            // closed.
            Image[] before = null, after = null;
            bool isVIP;
            PromptAtGate(f =>
            {
                var snapshot = Dialogs.Find<PictureBox>(f, "pbSvrSnapshot");
                var plate = Dialogs.Find<PictureBox>(f, "pbPlateSnapshot");
                f.ImgPath = first;
                f.PlateImage = first;
                before = new[] { snapshot.BackgroundImage, plate.Image };
                // Replacing both paths must dispose the images loaded from the first file, which
                // the assertions below check.
                f.ImgPath = second;
                f.PlateImage = second;
                after = new[] { snapshot.BackgroundImage, plate.Image };
                Dialogs.Click(f, "Akceptuj");
            }, out isVIP);

            Assert.All(before, i => Assert.True(Disposed(i)));
            // The current images stay usable even after the prompt has closed.
            Assert.All(after, i => Assert.False(Disposed(i)));
        }

        [Fact]
        public void CancelledPlatePromptReturnsEmpty()
        {
            bool isVIP;
            // Closing the form instead of pressing Akceptuj discards the typed plate; the prompt
            // then returns an empty string, not null.
            string plate = PromptAtGate(f => { f.LicPlate = "PO1234"; f.Close(); }, out isVIP);

            Assert.Equal("", plate);
        }

        [Fact]
        public void PlatePromptFlagsAVIPPlate()
        {
            string plate = NewPlate();
            // Only the VIP alert type sets IsVIP; the next test shows that Ostrzegaj leaves it
            // false.
            AddVIPVehicle(plate, VIPAlertType.AlertType.VIP);

            bool isVIP;
            Assert.Equal(plate, PromptAtGate(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); }, out isVIP));
            Assert.True(isVIP);
        }

        [Fact]
        public void AWatchedPlateIsNoVIP()
        {
            string plate = NewPlate();
            AddVIPVehicle(plate, VIPAlertType.AlertType.Ostrzegaj);

            bool isVIP;
            PromptAtGate(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); }, out isVIP);
            Assert.False(isVIP);
        }

        [Fact]
        public void ExitDialogFindsADocumentByPlateAndBindsIt()
        {
            int uid = TestDb.Login(false);
            string plate = NewPlate();
            using (var db = TestDb.Context())
            {
                db.UPRS_OtherVisit.InsertOnSubmit(new UPRS_OtherVisit
                {
                    DocType = 1040, DocNo = new Random().Next(1000, 90000), RegDate = DateTime.Now, Driver = "Anna Wiśniewska",
                    LicPlate = plate, State = 1, TimeIn = DateTime.Now, DocCreateUID = uid, DocModUID = uid, DocModTime = DateTime.Now
                });
                db.SubmitChanges();
            }

            // Gate 1, exit direction. The test supplies the search handler: it binds the visit in
            // State 1 that has the typed plate, or sets a message when there is none.
            var exit = new VehicleExit(1, VDRS_BRIVOTOData.ActionType.Out);
            exit.SearchDocumentByLicPlate += () =>
            {
                using (var db = TestDb.Context())
                {
                    // SingleOrDefault depends on NewPlate being unique; two matching visits would
                    // make it throw.
                    var visit = db.UPRS_OtherVisit.SingleOrDefault(v => v.LicPlate == exit.LicPlate && v.State == 1);
                    if (visit != null)
                        exit.BindData(visit);
                    else
                        exit.SetMessage("Nie odnaleziono wizyty");
                }
            };
            exit.SetHeader("Inna wizyta - wyjazd");
            string driver = null, docPlate = null, docType = null, symbol = null;
            using (var dialogs = new Dialogs().Then<View.VehicleExit>(f =>
            {
                f.LicPlate = plate;
                // Szukaj raises SearchDocumentByLicPlate, so the labels read next hold the visit
                // the handler bound.
                Dialogs.Click(f, "Szukaj");
                driver = Dialogs.Find<Label>(f, "lbDocDriver").Text;
                docPlate = Dialogs.Find<Label>(f, "lbDocLicPlate").Text;
                docType = Dialogs.Find<Label>(f, "lbDocType").Text;
                symbol = Dialogs.Find<Label>(f, "lbDocSymbol").Text;
                // Closing the form ends ShowView; the label texts are captured first because they
                // go with the form.
                f.Close();
            }))
            {
                exit.ShowView();
                // No other form, such as a message box, may have opened without a queued answer.
                Assert.Empty(dialogs.Unexpected);
            }

            Assert.Equal("Anna Wiśniewska", driver);
            // Trimmed before comparing, so padding in the label text can't fail the test.
            Assert.Equal(plate, docPlate.Trim());
            Assert.False(string.IsNullOrEmpty(docType));
            Assert.False(string.IsNullOrEmpty(symbol));
        }

        [Fact]
        public void SealDialogEditsTheNumbersHeldAsOneString()
        {
            var exit = new VehicleExit(1, VDRS_BRIVOTOData.ActionType.Out);
            string seals = null;
            // Receives the edited numbers as one string once the dialog is confirmed.
            exit.SetSealNoAction += s => seals = s;
            using (var dialogs = new Dialogs().Then<View.Shipping.DialogShipSealMarket>(f =>
            {
                Dialogs.Find<ListBox>(f, "lbValues").SelectedItem = "P-2";
                Dialogs.Click(f, "Usuń");
                Dialogs.Find<TextBox>(f, "tbValue").Text = "P-3";
                Dialogs.Click(f, "Dodaj");
                Dialogs.Click(f, "Zatwierdź");
            }))
            {
                // "P-1, P-2" is split into P-1 and P-2. Removing P-2 and adding P-3 leaves P-1 and
                // P-3, which come back joined by a bare comma with no space, unlike the input.
                exit.GetSealNo("P-1, P-2");
                Assert.True(dialogs.AllAnswered);
            }

            Assert.Equal("P-1,P-3", seals);
        }

        private static DataGridView Grid()
        {
            // Without the new-row line, the export sees exactly the two rows added below.
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("LicPlate", "Nr rejestracyjny");
            grid.Columns.Add("Driver", "Kierowca");
            grid.Rows.Add("WE4711K", "Jan Nowak");
            // A null cell, which the expected file shows as an empty last field: "KR5512C;".
            grid.Rows.Add("KR5512C", null);
            return grid;
        }

        [Fact]
        public void AdminExportsTheGridAsCsv()
        {
            // Admin login; the next test shows the export is refused to a non-admin.
            TestDb.Login(true);
            string file = Path.Combine(_dir, "eksport.csv");
            using (var dialogs = new Dialogs().Then<View.DataManagement.ExportToCsv>(f =>
            {
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Eksportuj");
                Dialogs.Click(f, "Zamknij");
            }))
            {
                new DataExport().ExportDataGridtoCsv(Grid());
                Assert.True(dialogs.AllAnswered);
            }

            string nl = Environment.NewLine;
            // The first line holds the header texts, not the column names. Fields are separated by
            // ';', and every line, the last one included, ends with Environment.NewLine.
            Assert.Equal("Nr rejestracyjny;Kierowca" + nl + "WE4711K;Jan Nowak" + nl + "KR5512C;" + nl, File.ReadAllText(file));
        }

        [Fact]
        public void NonAdminExportsNothing()
        {
            TestDb.Login(false);
            // Only one message box is expected, and its text must carry the Brak uprawnień
            // refusal.
            using (var dialogs = new Dialogs().Message("OK"))
            {
                new DataExport().ExportDataGridtoCsv(Grid());
                Assert.True(dialogs.AllAnswered);
                Assert.Contains("Brak uprawnień", dialogs.Texts.Single());
            }
            // The temporary directory stays empty: no export file was created.
            Assert.Empty(Directory.GetFiles(_dir));
        }

        [Fact]
        public void PrintingAReportFromTheRepositoryWritesItsNameAndParameters()
        {
            string[] pages = Printer.PrintedPages(() =>
            {
                var doc = new ReportDocument();
                doc.Load(ReportRepository.Instance.GetReportByName("Karta Obiegowa Spedycja"));
                doc.SetParameterValue("IDShipping", 42);
                doc.SetParameterValue("PrintLocusPage", true);
                // Constructing PrintControler is enough to print. The captured page lists the
                // report name and each parameter set above, with the bool shown as True.
                new PrintControler(doc);
            });

            string page = Assert.Single(pages);
            Assert.Contains("Report: Karta Obiegowa Spedycja", page);
            Assert.Contains("IDShipping: 42", page);
            Assert.Contains("PrintLocusPage: True", page);
        }

        [Fact]
        public void AReportMissingFromTheRepositoryPrintsNothingAndIsLogged()
        {
            var log = new MemoryAppender();
            // An in-memory appender collects log events so the error from ReportRepository can be
            // checked afterwards.
            log4net.Config.BasicConfigurator.Configure(log);
            string path = null;
            string[] pages = Printer.PrintedPages(() =>
            {
                // An unknown report name yields an empty path, not an exception; the error is only
                // logged.
                path = ReportRepository.Instance.GetReportByName("Raport nieznany");
                var doc = new ReportDocument();
                // As every caller does: a failed load is caught and logged, PrintControler is not reached.
                Assert.ThrowsAny<Exception>(() => doc.Load(path));
            });

            ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository(typeof(ReportRepository).Assembly)).Root.RemoveAppender(log);
            Assert.Equal("", path);
            Assert.Empty(pages);
            // The error must be at Error level on ReportRepository's own logger. The appender is
            // detached first, so later tests don't keep adding events to it.
            Assert.Contains(log.GetEvents(), e => e.Level == Level.Error && e.LoggerName == typeof(ReportRepository).FullName);
        }
    }
}
