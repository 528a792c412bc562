/*
 * UI-level tests of the vehicles-on-site list and the quick plate status dialog. AddVisit seeds an
 * other visit that has come in and not left, and the tests compare the view's counts, grid rows
 * and labels with the UPRS_VehiclesOnSite view. QuickStatus opens the status dialog through its
 * presenter, lets a test act on it, and gathers the four count labels followed by the history
 * descriptions. One test closes every open document in the shared database, so it changes what the
 * other tests see if they run at the same time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Tests.Support;
using ElbeRel.View.VehicleStatus;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The vehicles on site and the quick status of a plate.
    /// </summary>
    public class VehicleTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own window, and Dispose
        /// closes it after that test.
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

        private static string NewPlate()
        {
            // A "V" plus seven upper-case hex digits from a new GUID gives each test a plate no
            // other row carries.
            return "V" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        }

        /// <summary>An other visit of the plate that has come in and not left.</summary>
        private static void AddVisit(string plate, string comments)
        {
            // A new login on each call; its UID is written as the visit's creator and modifier.
            int uid = TestDb.Login(false);
            using (var db = TestDb.Context())
            {
                db.UPRS_OtherVisit.InsertOnSubmit(new UPRS_OtherVisit
                {
                    DocType = 1040, DocNo = new Random().Next(1000, 90000), RegDate = DateTime.Now, Driver = "Anna Wiśniewska",
                    LicPlate = plate, Comments = comments, State = 1, TimeIn = DateTime.Now, DocCreateUID = uid, DocModUID = uid, DocModTime = DateTime.Now
                });
                db.SubmitChanges();
            }
        }

        [Fact]
        public void VehiclesOnSiteAreListedWithTheirCounts()
        {
            string plate = NewPlate();
            AddVisit(plate, null);
            var list = new Presenter.Vehicle.VehicleList();
            form.Controls.Add(list.View);
            form.Show();

            var labels = Dialogs.Find<ToolStrip>(form, "toolStrip").Items;
            using (var db = TestDb.Context())
            {
                // The expected counts are read from the database right after the view loaded, so
                // they include rows other tests left behind.
                Assert.Equal("Inne wizyty: " + db.UPRS_VehiclesOnSite.Count(x => x.DocType == 1040), labels["tslbOtherVisit"].Text);
                Assert.Equal("Razem: " + db.UPRS_VehiclesOnSite.Count(), labels["tslbTotal"].Text);
            }
            var plates = Dialogs.Find<DataGridView>(form, "dgvVehicles").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["LicPlate"].Value).Trim());
            Assert.Contains(plate, plates);
        }

        [Fact]
        public void VehicleListIsEmptiedWhenTheLastVehicleHasLeft()
        {
            AddVisit(NewPlate(), null);
            var list = new Presenter.Vehicle.VehicleList();
            form.Controls.Add(list.View);
            form.Show();
            // The grid is fetched once and checked again after Refresh, so Refresh must reload
            // this same grid.
            var grid = Dialogs.Find<DataGridView>(form, "dgvVehicles");
            Assert.NotEqual(0, grid.Rows.Count);

            // Every vehicle leaves the site: a supply ends in State 3, the other documents in State 2.
            using (var db = TestDb.Context())
            {
                foreach (var s in db.UPRS_Supply.Where(x => x.State == 2))
                    s.State = 3;
                foreach (var s in db.UPRS_Shipping.Where(x => x.State == 1))
                    s.State = 2;
                foreach (var r in db.UPRS_RetPackageTransport.Where(x => x.State == 1))
                    r.State = 2;
                foreach (var v in db.UPRS_OtherVisit.Where(x => x.State == 1))
                    v.State = 2;
                db.SubmitChanges();
                Assert.Equal(0, db.UPRS_VehiclesOnSite.Count());
            }
            var toolbar = Dialogs.Find<ToolStrip>(form, "toolStrip").Items;
            toolbar["tsbtnRefresh"].PerformClick();

            // After every document is closed, the refresh shows no rows and both counters drop to
            // 0.
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal("Inne wizyty: 0", toolbar["tslbOtherVisit"].Text);
            Assert.Equal("Razem: 0", toolbar["tslbTotal"].Text);
        }

        private static string[] QuickStatus(string plate, Action<QuickCarStatus> answer)
        {
            string[] shown = null;
            using (var dialogs = new Dialogs().Then<QuickCarStatus>(f =>
            {
                // A null answer reads the dialog as it first opens.
                if (answer != null)
                    answer(f);
                // The result holds the four label texts in a fixed order, then the Description of
                // each history row.
                shown = new[] { "lbSupply", "lbShipping", "lbRetTransport", "lbOtherVisit" }.Select(n => Dialogs.Find<Label>(f, n).Text)
                    .Concat(Dialogs.Find<DataGridView>(f, "dgvHistory").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Description"].Value)))
                    .ToArray();
                f.Close();
            }))
            {
                // The constructor shows the dialog modally, and the queued answer runs and closes
                // it before the constructor returns.
                new Presenter.VehicleStatus.QuickVehicleStatus(plate);
                Assert.True(dialogs.AllAnswered);
            }
            return shown;
        }

        [Fact]
        public void QuickStatusShowsTheHistoryOfThePlateAndOfAnotherOne()
        {
            string plate = NewPlate(), other = NewPlate();
            AddVisit(plate, "pierwsza");
            AddVisit(plate, "druga");
            AddVisit(other, "inna");

            string[] shown = QuickStatus(plate, null);
            // Both visits of the plate count as other visits; the visit of the other plate does
            // not.
            Assert.Equal(new[] { "Dostawy: 0", "Spedycja: 0", "Opk. zwrotne: 0", "Inne wizyty: 2" }, shown.Take(4));
            // Sorted before comparing, so the test does not depend on the order the history is
            // shown in.
            Assert.Equal(new[] { "druga", "pierwsza" }, shown.Skip(4).OrderBy(s => s));

            shown = QuickStatus(plate, f =>
            {
                // Searching another plate in the same dialog replaces both the counts and the
                // history.
                Dialogs.Find<TextBox>(f, "tbLicPlate").Text = other;
                Dialogs.Click(f, "Szukaj");
            });
            // Skip(3) keeps the last count label and the single history row of the other plate.
            Assert.Equal(new[] { "Inne wizyty: 1", "inna" }, shown.Skip(3));
        }

        [Fact]
        public void QuickStatusOfAnUnknownPlateIsEmpty()
        {
            string plate = NewPlate();
            string typed = null;

            string[] shown = QuickStatus(plate, f => typed = Dialogs.Find<TextBox>(f, "tbLicPlate").Text);

            // The dialog opens with the presenter's plate already typed in.
            Assert.Equal(plate, typed);
            // Exactly four items, so the unknown plate shows zero counts and no history rows.
            Assert.Equal(new[] { "Dostawy: 0", "Spedycja: 0", "Opk. zwrotne: 0", "Inne wizyty: 0" }, shown);
        }
    }
}
