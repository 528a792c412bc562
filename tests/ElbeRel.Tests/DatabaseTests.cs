/*
 * Exercises the data layer against a live database through the program's own singletons and the
 * data context that TestDb supplies. It covers user sessions, document locks, the connection
 * check, stored procedures and SQL functions, transactions, a view driven by supply state, and how
 * errors surface. Tests share UserSession.Instance, so TestDb.Login sets up the session whose
 * SessionID later calls such as UPRS_CreateNextDocNumber read. NewSupply builds the supply rows
 * that most tests insert. Rows are written with SubmitChanges and then checked in fresh contexts,
 * so each check reads what the database holds.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.Presenter;
using ElbeRel.Tests.Support;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The data layer as the program uses it, over TDS to the SQL Server stand-in.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Builds an unsaved supply of document type 1010 with the given plate and state; the guest
        /// card is derived from the plate, so "ABC" gives "K-ABC".
        /// </summary>
        private static UPRS_Supply NewSupply(string plate, short state)
        {
            return new UPRS_Supply
            {
                DocNo = 1, DocType = 1010, RegDate = DateTime.Now, Driver = "Jan Kowalski", LicPlate = plate,
                GuestCard = "K-" + plate, State = state, DocModTime = DateTime.Now
            };
        }

        [Fact]
        public void UserSessionIsCreatedDetectedValidatedAndEnded()
        {
            // Login returns the user's id and leaves a session open in the shared UserSession.
            int uid = TestDb.Login(false);
            var session = UserSession.Instance;

            Assert.True(session.IsTheyActiveSession(uid));
            Assert.True(session.SessionValid());
            string msg;
            // A second CreateSession for a user whose session still stands is expected to return
            // false.
            Assert.False(session.CreateSession(uid, out msg));
            // Single throws unless exactly one session row exists for the user, so this also
            // checks that the failed CreateSession added no row.
            using (var db = TestDb.Context())
                Assert.Equal(session.SessionID, db.UPRS_UserSession.Single(s => s.UserID == uid).ID);

            // Once EndSession succeeds, both the per-user check and SessionValid turn false.
            Assert.True(session.EndSession());
            Assert.False(session.IsTheyActiveSession(uid));
            Assert.False(session.SessionValid());
        }

        [Fact]
        public void DocumentIsLockedAndReleased()
        {
            var docs = SessionDocument.Instance;
            // The lock is keyed by document number and type, and the client GUID from settings is
            // stored with it.
            docs.AddDocumentSession(424242, 1010, Properties.Settings.Default.ClientGUID);

            Assert.True(docs.DocumentActive(424242, 1010));
            var lockRow = docs.GetDocumentActivity(424242, 1010);
            Assert.NotNull(lockRow);

            // DestroySession takes the row returned by GetDocumentActivity, so the lookup has to
            // come first.
            docs.DestroySession(lockRow);
            Assert.False(docs.DocumentActive(424242, 1010));
        }

        [Fact]
        public void ConnectionCheckFollowsTheServer()
        {
            Assert.True(DBTool.Instance.CheckSqlConnection());

            string connection = Properties.Settings.Default.VDRSConnectionString;
            // Points the check at port 1 on loopback with a two-second timeout, so it fails
            // quickly instead of waiting out the default timeout.
            Properties.Settings.Default["VDRSConnectionString"] = "Data Source=127.0.0.1,1;Initial Catalog=VDRS;User ID=x;Password=x;Connect Timeout=2";
            try
            {
                Assert.False(DBTool.Instance.CheckSqlConnection());
            }
            finally
            {
                // Restored in finally so that later tests reading the shared settings still reach
                // the server, even when the assert above fails.
                Properties.Settings.Default["VDRSConnectionString"] = connection;
            }
        }

        [Fact]
        public void DocumentNumbersFollowEachOtherAndGiveASymbol()
        {
            TestDb.Login(false);
            using (var db = TestDb.Context())
            {
                // Starting at -1 lets the assert below tell a filled number from an untouched one.
                int? first = -1, second = -1;
                db.UPRS_CreateNextDocNumber(1020, UserSession.Instance.SessionID, ref first);
                db.UPRS_CreateNextDocNumber(1020, UserSession.Instance.SessionID, ref second);

                Assert.True(first > 0);
                Assert.Equal(first + 1, second);
                // Each call reserves one row for the session, and the session from Login is new,
                // so two calls leave exactly two rows for type 1020.
                Assert.Equal(2, db.UPRS_DocReservedNumber.Count(r => r.UserSessionID == UserSession.Instance.SessionID && r.DocType == 1020));
                string symbol = db.UPRS_DocGetSymbol(1020, second, DateTime.Now);
                Assert.Contains(second.ToString(), symbol);
                Assert.StartsWith(db.UPRS_DocDefinition.Single(d => d.DocType == 1020).DocSymbol.Trim(), symbol);
            }
        }

        [Fact]
        public void SimilarPlateIsFoundInsideAQuery()
        {
            using (var db = TestDb.Context())
            {
                db.UPRS_Supply.InsertOnSubmit(NewSupply("LEV1234", 1));
                db.SubmitChanges();

                // UPRS_GetLevenshtein sits inside Where, so it runs in the query for each row.
                // "LEV1284" differs from "LEV1234" by one substitution, giving distance 1 and a
                // match; "XYZ9999" is far from every plate the tests insert.
                var found = db.UPRS_Supply.Where(s => db.UPRS_GetLevenshtein(s.LicPlate, "LEV1284") <= 1).Select(s => s.LicPlate).ToList();
                // Plates are compared trimmed, so trailing padding in the stored value cannot fail
                // the match.
                Assert.Contains("LEV1234", found.Select(p => p.Trim()));
                Assert.Empty(db.UPRS_Supply.Where(s => db.UPRS_GetLevenshtein(s.LicPlate, "XYZ9999") <= 1).ToList());
            }
        }

        [Fact]
        public void SupplyNoticeIsImportedOnce()
        {
            using (var db = TestDb.Context())
            {
                // Ticks modulo one billion gives an order number that changes from run to run, so
                // the first import meets an unused number.
                long order = DateTime.Now.Ticks % 1000000000;
                Assert.Equal(0, db.UPRS_ImportSupply(order, DateTime.Today, DateTime.Today.AddHours(8), "Dostawca"));
                // Importing the same order again is expected to return a nonzero code and, as the
                // count below shows, add no row.
                Assert.NotEqual(0, db.UPRS_ImportSupply(order, DateTime.Today, DateTime.Today.AddHours(8), "Dostawca"));
                Assert.Equal(1, db.UPRS_SupplyNotice.Count(n => n.OrderNo == order));
            }
        }

        [Fact]
        public void TransactionsNotCompletedLeaveNoRows()
        {
            using (var db = TestDb.Context())
            {
                // The scope is disposed without Complete, so the insert made inside it is rolled
                // back.
                using (new TransactionScope())
                {
                    db.UPRS_Supply.InsertOnSubmit(NewSupply("TSC0001", 1));
                    db.SubmitChanges();
                }
            }
            using (var db = TestDb.Context())
            {
                db.Connection.Open();
                // Assigning Transaction makes SubmitChanges run inside this transaction, which the
                // explicit Rollback then undoes.
                db.Transaction = db.Connection.BeginTransaction();
                db.UPRS_Supply.InsertOnSubmit(NewSupply("TRN0001", 1));
                db.SubmitChanges();
                db.Transaction.Rollback();
            }
            using (var db = TestDb.Context())
                Assert.False(db.UPRS_Supply.Any(s => s.LicPlate == "TSC0001" || s.LicPlate == "TRN0001"));
        }

        [Fact]
        public void SupplyIsOnSiteFromStateTwoUntilItLeaves()
        {
            int id;
            using (var db = TestDb.Context())
            {
                var supply = NewSupply("ONS0001", 1);
                db.UPRS_Supply.InsertOnSubmit(supply);
                db.SubmitChanges();
                // The generated ID is filled in only after SubmitChanges.
                id = supply.ID;
                // In state 1 the supply is not yet on site.
                Assert.False(db.UPRS_VehiclesOnSite.Any(v => v.LicPlate == "ONS0001"));
                supply.State = 2;
                db.SubmitChanges();
            }
            using (var db = TestDb.Context())
            {
                // Moving to state 2 puts the plate in both the view and the vehicle table and
                // fills TimeIn, none of which the test sets itself.
                Assert.True(db.UPRS_VehiclesOnSite.Any(v => v.LicPlate == "ONS0001" && v.DocType == 1010));
                Assert.True(db.UPRS_Vehicle.Any(v => v.LicPlate == "ONS0001"));
                var supply = db.UPRS_Supply.Single(s => s.ID == id);
                Assert.NotNull(supply.TimeIn);
                // State 3 removes the plate from both again and fills TimeOut.
                supply.State = 3;
                db.SubmitChanges();
            }
            using (var db = TestDb.Context())
            {
                Assert.False(db.UPRS_VehiclesOnSite.Any(v => v.LicPlate == "ONS0001"));
                Assert.False(db.UPRS_Vehicle.Any(v => v.LicPlate == "ONS0001"));
                Assert.NotNull(db.UPRS_Supply.Single(s => s.ID == id).TimeOut);
            }
        }

        [Fact]
        public void DatabaseErrorReachesTheProgramAsSqlException()
        {
            using (var db = TestDb.Context())
            {
                // The user has no login, so the database rejects the insert and SubmitChanges
                // throws a SqlException without wrapping it.
                db.UPRS_User.InsertOnSubmit(new UPRS_User { FName = "Bez", LName = "Loginu", Pass = "x", CreateDate = DateTime.Now });
                Assert.Throws<SqlException>(() => db.SubmitChanges());
            }
        }
    }
}
