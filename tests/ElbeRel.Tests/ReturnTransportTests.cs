using System;
using System.Linq;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Presenter.ReturnTransport;
using ElbeRel.Tests.Support;
using Xunit;
using RTForm = ElbeRel.View.ReturnTransport.ReturnTransport;

namespace ElbeRel.Tests
{
    public class ReturnTransportTests
    {
        private static string NewPlate()
        {
            return "RT" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        /// <summary>A transport registered at the gate today, as the entry leaves it.</summary>
        private static UPRS_RetPackageTransport AddTransport(int uid, string plate, short state)
        {
            using (var db = TestDb.Context())
            {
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
            using (var db = TestDb.Context())
                return db.UPRS_RetPackageTransport.Single(r => r.ID == id);
        }

        [Fact]
        public void InfoSavesTheEditedTransport()
        {
            int uid = TestDb.Login(false);
            var rt = AddTransport(uid, NewPlate(), 1);
            string title = null;

            using (var d = new Dialogs().Then<RTForm>(f =>
            {
                title = f.Text;
                Dialogs.Find<TextBox>(f, "tbDriver").Text = "Adam Nowak";
                Dialogs.Find<NumericUpDown>(f, "nudPalletIn").Value = 12;
                Dialogs.Click(f, "Zapisz");
            }))
            {
                new RetTransportInfo(rt.ID).ShowView();
                Assert.True(d.AllAnswered);
            }

            Assert.StartsWith("Op. zwrotne - OPZ", title);
            var saved = Read(rt.ID);
            Assert.Equal("Adam Nowak", saved.Driver);
            Assert.Equal(12, saved.PackReturn);
        }

        [Fact]
        public void InfoOfAClosedTransportIsReadOnly()
        {
            int uid = TestDb.Login(false);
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
    }
}
