/*
 * Drives the notice and evacuation presenters through real WinForms controls, locating child
 * controls by name with Dialogs and capturing print output as text pages with Printer. Modal
 * windows that a presenter opens are handled by callbacks registered with Dialogs.Then, and
 * AllAnswered confirms that each callback ran. The list test seeds notice rows through TestDb
 * first, so the grids show known data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Tests.Support;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The notice list, the notice import dialog and the evacuation list.
    /// </summary>
    public class NoticeTests : IDisposable
    {
        /// <summary>
        /// Hosts the list view in the first test and is disposed after each test.
        /// </summary>
        private readonly Form form = new Form();

        /// <summary>
        /// The window and its fonts go on the test's thread (see VIPTests.Dispose).
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void NoticeListShowsTheNoticesOfTheRangeAndPrintsIt()
        {
            var rnd = new Random();
            // A random future day and a random large number keep rows from earlier runs out of the
            // queried day in most runs.
            DateTime day = new DateTime(2040, 1, 1).AddDays(rnd.Next(0, 5000));
            long no = rnd.Next(100000000, int.MaxValue);
            using (var db = TestDb.Context())
            {
                db.UPRS_SupplyNotice.InsertOnSubmit(new UPRS_SupplyNotice { OrderNo = no, ArrivalTimeFrom = day.AddHours(8), ArrivalTimeTo = day.AddHours(10), Supplier = "Dostawca", ImpDate = DateTime.Now });
                db.UPRS_ShippingNotice.InsertOnSubmit(new UPRS_ShippingNotice { ShipNo = no, ArrivalTimeFrom = day.AddHours(15), ArrivalTimeTo = day.AddHours(16), Driver = "Jan Nowak", LicPlate = "WE1234", Shipper = "Spedex", ImpDate = DateTime.Now });
                // This shipping notice falls on the following day, so a query for the single day
                // counts only one shipping notice.
                db.UPRS_ShippingNotice.InsertOnSubmit(new UPRS_ShippingNotice { ShipNo = no + 1, ArrivalTimeFrom = day.AddDays(1).AddHours(9), ArrivalTimeTo = day.AddDays(1).AddHours(10), Driver = "Adam Lis", LicPlate = "WE5678", Shipper = "Spedex", ImpDate = DateTime.Now });
                db.SubmitChanges();
            }
            var list = new Presenter.Notice.NoticeList();
            form.Controls.Add(list.View);
            form.Show();

            // Start and end are the same day, so the range covers only that day.
            list.View.GetData(day, day);

            Assert.Equal("Awizo dostaw: 1", Dialogs.Find<GroupBox>(form, "gbSupply").Text);
            Assert.Equal("Awizo spedycji: 1", Dialogs.Find<GroupBox>(form, "gbShipping").Text);
            Assert.Equal(no, Convert.ToInt64(Dialogs.Find<DataGridView>(form, "dgvShipping").Rows[0].Cells["ShipNo"].Value));

            string[] pages = Printer.PrintedPages(() => Dialogs.Find<ToolStrip>(form, "toolStrip").Items["tsbtnPrint"].PerformClick());
            string page = Assert.Single(pages);
            Assert.Contains("Report: Awizo Lista", page);
            // The report prints the range in the invariant culture, so the expected text is built
            // the same way.
            string d = day.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Assert.Contains("DataZakres: " + d + " - " + d, page);
        }

        [Fact]
        public void NoticeImportOfAMissingFileImportsNothing()
        {
            bool logEnabled = true;
            string messages = null;
            using (var dialogs = new Dialogs().Then<View.Notice.NoticeDataImport>(f =>
            {
                // A random name in the temp folder gives a file that does not exist.
                f.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                Dialogs.Click(f, "Importuj");
                // After an import of the missing file, the save-results button stays disabled and
                // the log stays empty.
                logEnabled = Dialogs.Find<Button>(f, "btnSaveResults").Enabled;
                messages = Dialogs.Find<RichTextBox>(f, "rtbMessage").Text;
                f.Close();
            }))
            {
                new Presenter.Notice.NoticeDataImport();
                Assert.True(dialogs.AllAnswered);
            }
            Assert.False(logEnabled);
            Assert.Equal("", messages);
        }

        [Fact]
        public void ImportLogMessagesGoAtTheEndWhateverTheUserSelected()
        {
            string log = null;
            using (var dialogs = new Dialogs().Then<View.Notice.NoticeDataImport>(f =>
            {
                var rtb = Dialogs.Find<RichTextBox>(f, "rtbMessage");
                f.AppendMessage(">> IMPORT DOSTAW <<", true);
                // The user selects "IMPORT" in the log while the import goes on.
                rtb.Select(4, 6);
                f.AppendMessage(" Błędnie: 1", false, Color.Red);
                log = rtb.Text;
                f.Close();
            }))
            {
                new Presenter.Notice.NoticeDataImport();
                Assert.True(dialogs.AllAnswered);
            }
            // The first message, passed true, starts with a newline, and the second, passed false,
            // follows on the same line, so the expected text shows it was appended at the end
            // rather than over the selection.
            Assert.Equal("\n>> IMPORT DOSTAW << Błędnie: 1", log);
        }

        [Fact]
        public void EvacuationListIsPrinted()
        {
            // Constructing the presenter is enough to print; the single page is expected to hold
            // only the report title.
            string[] pages = Printer.PrintedPages(() => new Presenter.Vehicle.AlertEvacuation());

            Assert.Equal("Report: Ewakuacja Lista", Assert.Single(pages).Trim());
        }
    }
}
