/*
 * Tests return-package transports through their presenters and views against the test database. It
 * also holds the internal helpers that OtherVisitTests calls for posted clicks, reserved numbers,
 * hosting and reading list views, and printing with export. Each test seeds rows with AddTransport
 * through its own context, scripts the dialogs with a Dialogs chain whose steps are used in order,
 * and then reads rows back through a fresh context. List tests host the view in a window, select
 * yesterday and today on its calendar, and read the grid's ID column. Route-sheet tests also check
 * that a sheet is linked to its transport and stored only once.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Presenter.ReturnTransport;
using ElbeRel.Tests.Support;
using Xunit;
using RTForm = ElbeRel.View.ReturnTransport.ReturnTransport;

namespace ElbeRel.Tests
{
    /// <summary>
    /// Return transports: entry and exit at the gate, the list with its route sheets, printing and
    /// export. Clicks that open a further dialog are posted, so the next answer can take it.
    /// </summary>
    public class ReturnTransportTests
    {
        /// <summary>
        /// Same scheme as NewPlate in OtherVisitTests, but the "RT" prefix keeps these plates apart
        /// from the visits' "WZ" plates.
        /// </summary>
        private static string NewPlate()
        {
            return "RT" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        /// <summary>A transport registered at the gate today, as the entry leaves it.</summary>
        private static UPRS_RetPackageTransport AddTransport(int uid, string plate, short state)
        {
            using (var db = TestDb.Context())
            {
                // DocType 1030 is the type the entry test expects on a transport saved at the
                // gate. DocNo is drawn from 100000 to 999998. State 1 is open and 2 is closed.
                var rt = new UPRS_RetPackageTransport
                {
                    DocType = 1030, DocNo = new Random().Next(100000, 999999), RegDate = DateTime.Now,
                    Driver = "Jan Kowalski", DriverPhone = "600100200", LicPlate = plate, State = state,
                    DocCreateUID = uid, DocModUID = uid, DocModTime = DateTime.Now
                };
                db.UPRS_RetPackageTransport.InsertOnSubmit(rt);
                db.SubmitChanges();
                return rt;
            }
        }

        private static UPRS_RetPackageTransport Read(int id)
        {
            // A fresh context returns the stored row, not an object cached by an earlier context.
            using (var db = TestDb.Context())
                return db.UPRS_RetPackageTransport.Single(r => r.ID == id);
        }

        internal static void Post(Form f, string button)
        {
            // BeginInvoke returns at once and runs the click later on the form's thread. The
            // current answer therefore finishes before the click and before any dialog the click
            // opens.
            f.BeginInvoke(new Action(() => Dialogs.Click(f, button)));
        }

        /// <summary>
        /// Answers a new route sheet as when another workstation changes its document while the
        /// sheet is open: the change is stored, then Zapisz is pressed twice (the first save fails
        /// on that change) and the sheet is cancelled if it is still open.
        /// </summary>
        internal static Action<View.Routesheet.Routesheet> SaveTwiceAfterAChangeElsewhere(Action<UPRSDataContext> change)
        {
            return f =>
            {
                // The change is made through a separate context and submitted before either click.
                // The stored row therefore no longer matches what the sheet loaded when Zapisz is
                // first pressed.
                using (var db = TestDb.Context())
                {
                    change(db);
                    db.SubmitChanges();
                }
                // Both clicks run in one posted callback. f.Visible guards the final Anuluj,
                // because a successful second save can already have closed the sheet.
                f.BeginInvoke(new Action(() =>
                {
                    Dialogs.Click(f, "Zapisz");
                    Dialogs.Click(f, "Zapisz");
                    if (f.Visible)
                        Dialogs.Click(f, "Anuluj");
                }));
            };
        }

        /// <summary>The route sheet is stored once under its number.</summary>
        internal static void AssertStoredOnce(int? routeSheetID)
        {
            using (var db = TestDb.Context())
            {
                // Single throws when routeSheetID is null or unknown, so a transport with no
                // linked sheet fails here. A sheet inserted by both saves would make the count 2.
                var sheet = db.UPRS_RouteSheet.Single(r => r.ID == routeSheetID);
                Assert.Equal(1, db.UPRS_RouteSheet.Count(r => r.DocType == sheet.DocType && r.DocNo == sheet.DocNo));
            }
        }

        internal static bool Reserved(short docType, int docNo)
        {
            // True while the number is still held in UPRS_DocReservedNumber; the entry tests
            // expect false once the document is saved.
            using (var db = TestDb.Context())
                return db.UPRS_DocReservedNumber.Any(r => r.DocType == docType && r.DocNumber == docNo);
        }

        /// <summary>Shows the list in a window, as the Shell shows it in its panel.</summary>
        internal static Form Host(UserControl view)
        {
            // The view is docked to fill a new form, and the callers dispose of that form with
            // using.
            var f = new Form();
            view.Dock = DockStyle.Fill;
            f.Controls.Add(view);
            f.Show();
            // DoEvents processes the messages queued by Show before the test goes on to read or
            // click the view's controls.
            Application.DoEvents();
            return f;
        }

        internal static void ListYesterdayAndToday(Control view)
        {
            // Callers read the grid right after this call, so they rely on the range change to
            // reload it. Rows seeded with a RegDate of now fall inside the range.
            Dialogs.Find<MonthCalendar>(view, "monthCalendar").SetSelectionRange(DateTime.Today.AddDays(-1), DateTime.Today);
        }

        internal static int[] Ids(Control view, string grid)
        {
            // Reads every row of the named grid in display order. Convert.ToInt32 accepts the cell
            // value whatever numeric type it holds.
            return Dialogs.Find<DataGridView>(view, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToInt32(r.Cells["ID"].Value)).ToArray();
        }

        internal static void ClickTool(Control view, string text)
        {
            // First throws when no tool strip button carries the text, which fails the calling
            // test.
            Dialogs.AllControls(view).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>())
                .First(b => b.Text == text).PerformClick();
        }

        /// <summary>Prints the list and exports its grid; returns the printed page and the CSV.</summary>
        internal static string[] PrintAndExport(Control view)
        {
            // Assert.Single requires the print to produce exactly one page.
            string page = Assert.Single(Printer.PrintedPages(() => ClickTool(view, "Drukuj")));
            // A GUID name in the temp folder gives the export a fresh file; it is deleted after it
            // is read.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            using (var d = new Dialogs().Then<View.DataManagement.ExportToCsv>(f =>
            {
                Dialogs.Find<TextBox>(f, "tbFile").Text = file;
                Dialogs.Click(f, "Eksportuj");
                Dialogs.Click(f, "Zamknij");
            }))
            {
                ClickTool(view, "Eksportuj dane");
                Assert.True(d.AllAnswered);
            }
            string csv = File.ReadAllText(file);
            File.Delete(file);
            return new[] { page, csv };
        }

        [Fact]
        public void EntryAtTheGateSavesTheTransportAndReleasesItsNumber()
        {
            TestDb.Login(false);
            string plate = NewPlate();

            using (var d = new Dialogs()
                .Then<View.VehicleRegister>(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); })
                .Then<RTForm>(f =>
                {
                    f.Driver = "Jan Kowalski";
                    f.Phone = "600100200";
                    Dialogs.Find<NumericUpDown>(f, "nudPalletIn").Value = 8;
                    // Zapisz is posted because it leads to a question about creating a route
                    // sheet, which the next step answers with No.
                    Post(f, "Zapisz");
                })
                .Message("No"))
            {
                new NewReturnTransport(1);
                Assert.True(d.AllAnswered);
                Assert.Contains("Utworzyć kartę obiegową?", d.Texts.Last());
            }

            UPRS_RetPackageTransport rt;
            using (var db = TestDb.Context())
                rt = db.UPRS_RetPackageTransport.Single(r => r.LicPlate == plate);
            // State 1 is open. PackReturn takes the value 8 set in nudPalletIn, and the reserved
            // number must have been released.
            Assert.Equal(1, rt.State);
            Assert.Equal(1030, rt.DocType);
            Assert.Equal("Jan Kowalski", rt.Driver);
            Assert.Equal(8, rt.PackReturn);
            Assert.False(Reserved(1030, rt.DocNo));
        }

        [Fact]
        public void EntryIsRefusedWhileTheVehicleIsOnSite()
        {
            int uid = TestDb.Login(false);
            string plate = NewPlate();
            // An open transport with the same plate is already on site, so the entry stops at a
            // message and no second row may appear.
            AddTransport(uid, plate, 1);

            using (var d = new Dialogs()
                .Then<View.VehicleRegister>(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); })
                .Message("OK"))
            {
                new NewReturnTransport(1);
                Assert.True(d.AllAnswered);
                Assert.Contains("znajduje się na obiekcie", d.Texts.Last());
            }

            using (var db = TestDb.Context())
                Assert.Equal(1, db.UPRS_RetPackageTransport.Count(r => r.LicPlate == plate));
        }

        [Fact]
        public void ExitAtTheGateClosesTheOpenTransport()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);
            string driver = null;

            using (var d = new Dialogs()
                .Then<View.VehicleExit>(f =>
                {
                    f.LicPlate = rt.LicPlate;
                    Dialogs.Click(f, "Szukaj");
                    // The label is read after Szukaj, while the form still shows the transport
                    // that was found.
                    driver = Dialogs.Find<Label>(f, "lbDocDriver").Text;
                    Post(f, "Zatwierdź wyjazd");
                })
                .Message("OK"))
            {
                new RetTransportAction(1, VDRS_BRIVOTOData.ActionType.Out);
                Assert.True(d.AllAnswered);
            }

            Assert.Equal("Jan Kowalski", driver);
            Assert.Equal(2, Read(rt.ID).State);
        }

        [Fact]
        public void ListShowsTheRangeAndFiltersByStateAndPlatePattern()
        {
            int uid = TestDb.Login(false);
            // Seven characters: "RT" plus five hex digits, shared by both seeded plates.
            string tag = NewPlate().Substring(0, 7);
            var open = AddTransport(uid, tag + "1", 1);
            var closed = AddTransport(uid, tag + "2", 2);

            var list = new ReturnTransportList();
            using (Host(list.View))
            {
                ListYesterdayAndToday(list.View);
                Assert.Contains(open.ID, Ids(list.View, "dgvReturnTran"));
                Assert.Contains(closed.ID, Ids(list.View, "dgvReturnTran"));

                // Both rows lie in the range. The closed state and "^" plus the tag leave only the
                // closed row.
                Dialogs.Find<ComboBox>(list.View, "cbRTState").SelectedItem = "zamknieta";
                Dialogs.Find<TextBox>(list.View, "tbLicPlate").Text = "^" + tag;
                Dialogs.Find<Button>(list.View, "btnSearch").PerformClick();
                Assert.Equal(new[] { closed.ID }, Ids(list.View, "dgvReturnTran"));
            }
        }

        [Fact]
        public void InfoSavesTheEditedTransport()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);
            string title = null;

            using (var d = new Dialogs().Then<RTForm>(f =>
            {
                // The title is captured inside the answer, while the form is still open.
                title = f.Text;
                f.Driver = "Adam Nowak";
                Dialogs.Find<NumericUpDown>(f, "nudPalletIn").Value = 12;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                var list = new ReturnTransportList();
                using (var host = Host(list.View))
                {
                    list.View.ShowRTInfo(rt.ID);
                    Assert.True(d.AllAnswered);
                    Assert.True(host.Enabled);
                }
            }

            // The title starts with the document prefix followed by the number.
            Assert.StartsWith("Op. zwrotne - OPZ", title);
            var saved = Read(rt.ID);
            Assert.Equal("Adam Nowak", saved.Driver);
            Assert.Equal(12, saved.PackReturn);
        }

        [Fact]
        public void InfoOfAClosedTransportIsReadOnly()
        {
            int uid = TestDb.Login(false);
            // State 2 means closed, and the info form must open read-only with Save disabled.
            var rt = AddTransport(uid, NewPlate(), 2);
            bool readOnly = false, canSave = true;

            using (var d = new Dialogs().Then<RTForm>(f =>
            {
                readOnly = Dialogs.Find<TextBox>(f, "tbDriver").ReadOnly;
                canSave = Dialogs.Find<Button>(f, "btnSave").Enabled;
                Dialogs.Click(f, "Anuluj");
            }))
            {
                new RetTransportInfo(rt.ID).ShowView();
                Assert.True(d.AllAnswered);
            }
            Assert.True(readOnly);
            Assert.False(canSave);
        }

        [Fact]
        public void StateChangeEndsTheTransport()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);

            var list = new ReturnTransportList();
            using (Host(list.View))
            using (var d = new Dialogs().Message("OK"))
            {
                list.View.SetRTStatus(rt.ID, 2);
                Assert.True(d.AllAnswered);
                // Single requires exactly one message during the status change.
                Assert.Contains("został zmieniony", d.Texts.Single());
            }

            Assert.Equal(2, Read(rt.ID).State);
        }

        [Fact]
        public void InfoTellsWhenTheSaveFailsAndKeepsTheFormOpen()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);

            using (var d = new Dialogs()
                .Then<RTForm>(f =>
                {
                    // The row is changed under the open form, through another context, before the
                    // edit is saved.
                    using (var db = TestDb.Context())
                    {
                        db.UPRS_RetPackageTransport.Single(r => r.ID == rt.ID).Driver = "Ewa Inna";
                        db.SubmitChanges();
                    }
                    f.Driver = "Adam Nowak";
                    // The test expects Zapisz to fail and leave the form open, so the same
                    // callback then cancels it. The OK step answers the error message.
                    f.BeginInvoke(new Action(() =>
                    {
                        Dialogs.Click(f, "Zapisz");
                        Dialogs.Click(f, "Anuluj");
                    }));
                })
                .Message("OK"))
            {
                new RetTransportInfo(rt.ID).ShowView();
                Assert.True(d.AllAnswered);
                Assert.Contains("Wystąpił błąd podczas zapisu danych!", d.Texts.Last());
            }
            // The change made elsewhere survives, because the failed save did not overwrite the
            // driver.
            Assert.Equal("Ewa Inna", Read(rt.ID).Driver);
        }

        [Fact]
        public void ListShowsTheGridBesideTheFiltersAndItsMenuCancelsATransportInProgress()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);

            var list = new ReturnTransportList();
            using (Host(list.View))
            {
                var table = Dialogs.Find<TableLayoutPanel>(list.View, "tblMain");
                var grid = Dialogs.Find<DataGridView>(list.View, "dgvReturnTran");
                // Column 1 of tblMain and a left edge at or past flpLeft's right edge put the grid
                // beside the filters rather than over them.
                Assert.Equal(1, table.GetPositionFromControl(grid).Column);
                Assert.True(grid.Left >= Dialogs.Find<FlowLayoutPanel>(list.View, "flpLeft").Right);

                ListYesterdayAndToday(list.View);
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == rt.ID);
                // Making a cell of the seeded transport current selects the row that the menu acts
                // on.
                grid.CurrentCell = row.Cells["DocNo"];
                // The menu is shown before its item's Enabled state is read and closed again
                // before the click.
                grid.ContextMenuStrip.Show(grid, new System.Drawing.Point(10, 10));
                var cancel = grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Zmień Status")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Anulowana");
                Assert.True(cancel.Enabled);
                grid.ContextMenuStrip.Close();
                // Yes answers the confirmation, and OK answers the message that follows.
                using (var d = new Dialogs().Message("Yes").Message("OK"))
                {
                    cancel.PerformClick();
                    Assert.True(d.AllAnswered);
                }
            }
            // State 6 is what the Anulowana item sets.
            Assert.Equal(6, Read(rt.ID).State);
        }

        [Fact]
        public void RouteSheetIsSavedBeforePrintingAndCanBeViewed()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);
            var list = new ReturnTransportList();
            string[] pages;

            using (var d = new Dialogs()
                .Then<View.Routesheet.Routesheet>(f =>
                {
                    // The value set here must reach the stored sheet. Drukuj is posted, and the
                    // question it leads to is answered Yes.
                    Dialogs.Find<NumericUpDown>(f, "nudForkLiftQual").Value = 2;
                    Post(f, "Drukuj");
                })
                .Message("Yes"))
            {
                // PrintedPages collects the pages printed while CreateRouteSheet runs, including
                // those printed from inside the dialog.
                pages = Printer.PrintedPages(() => list.View.CreateRouteSheet(rt.ID));
                Assert.True(d.AllAnswered);
            }

            // The transport must now point at the saved sheet, and the sheet must hold the
            // ForkLiftQual value of 2.
            int? sheetID = Read(rt.ID).RouteSheetID;
            Assert.NotNull(sheetID);
            using (var db = TestDb.Context())
                Assert.Equal(2, db.UPRS_RouteSheet.Single(s => s.ID == sheetID).ForkLiftQual);
            string page = Assert.Single(pages);
            Assert.Contains("Report: Karta Obiegowa OpZwrotne", page);
            Assert.Contains("IDRetTransport: " + rt.ID, page);

            string number = null;
            using (var d = new Dialogs().Then<View.Routesheet.Routesheet>(f =>
            {
                // The number is read while the sheet opened by ViewRouteSheet is showing.
                number = Dialogs.Find<Label>(f, "lbRouteSheetNumber").Text;
                Dialogs.Click(f, "Anuluj");
            }))
            {
                list.View.ViewRouteSheet(sheetID.Value);
                Assert.True(d.AllAnswered);
            }
            Assert.StartsWith("KO", number);
        }

        [Fact]
        public void RouteSheetSavedAgainAfterAFailedSaveIsInsertedOnceAndLinked()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);
            var list = new ReturnTransportList();

            // Another workstation edits the transport while its new route sheet is open: the
            // first save fails on that change, the second one saves the sheet.
            using (var d = new Dialogs().Then(SaveTwiceAfterAChangeElsewhere(
                db => db.UPRS_RetPackageTransport.Single(x => x.ID == rt.ID).Driver = "Ewa Kierowca")).Message("OK"))
            {
                // The first save fails on the changed driver and the second saves the sheet. One
                // OK answer is expected during the two saves.
                list.View.CreateRouteSheet(rt.ID);
                Assert.True(d.AllAnswered);
            }

            var saved = Read(rt.ID);
            Assert.Equal("Ewa Kierowca", saved.Driver);
            // The driver set elsewhere is kept, and AssertStoredOnce checks both the link and that
            // the retry did not insert the sheet a second time.
            AssertStoredOnce(saved.RouteSheetID);
        }

        [Fact]
        public void ListIsPrintedForItsRangeAndExported()
        {
            int uid = TestDb.Login(true);
            var rt = AddTransport(uid, NewPlate(), 1);

            var list = new ReturnTransportList();
            using (Host(list.View))
            {
                ListYesterdayAndToday(list.View);
                string[] output = PrintAndExport(list.View);

                // The page carries the report name and yesterday as the start of the range, and
                // the CSV contains the seeded plate.
                Assert.Contains("Report: Lista Op. zwrotne", output[0]);
                Assert.Contains("DataZakres: " + DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture), output[0]);
                Assert.Contains(rt.LicPlate, output[1]);
            }
        }
    }
}
