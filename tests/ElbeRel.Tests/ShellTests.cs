/*
 * Runs the whole program in-process through the Presenter.Shell constructor, which returns only
 * once its window has closed. A 1 ms WinForms timer ticks inside that message loop: once the Shell
 * form exists it queues the start-up answers and waits for start-up to finish, then runs the test
 * body and closes every open form. Helpers add users through UserTests, look up named menus,
 * toolbar items and status labels, count a user's session rows, and pump messages while waiting
 * for delayed changes. The tests share Properties.Settings.Default, DBTool.Instance and the test
 * database, and restore what they change in finally blocks.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ElbeRel.Model;
using ElbeRel.Tests.Support;
using ElbeRel.View.Shell;
using ElbeRel.View.User;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The program as Program.Main starts it: splash with the database check, login, the main
    /// window with its menus, gate panels and status bar, logout and exit.
    /// </summary>
    public class ShellTests
    {
        /// <summary>
        /// Starts the program. The dialogs are answered from the moment the window is there (the
        /// splash itself is left alone: it closes when the database check is done); `whileOpen`
        /// runs once the start-up inside the window's Load has ended, then the window is closed
        /// (unless the test has ended the program).
        /// </summary>
        static Dialogs RunShell(Func<Dialogs> answers, Action<View.Shell.Shell> whileOpen)
        {
            // An exception thrown in the tick handler would surface inside the message loop, so it
            // is kept here and rethrown after the constructor returns.
            Exception failure = null;
            // The last Shell seen, kept after it closes so its NotifyIcon can still be reached
            // below.
            View.Shell.Shell seen = null;
            // Created on the first tick that finds the Shell, so no answer is spent on the splash
            // or anything shown before the window.
            Dialogs start = null;
            // Start-up gets up to 60 seconds before the tick stops waiting and fails with the
            // message texts seen so far.
            var waited = Stopwatch.StartNew();
            // A WinForms timer ticks on the UI thread inside whichever message loop is running,
            // modal dialogs included, so it can act while the presenter's constructor is still
            // running.
            var timer = new System.Windows.Forms.Timer { Interval = 1 };
            timer.Tick += (s, e) =>
            {
                var shell = Application.OpenForms.OfType<View.Shell.Shell>().FirstOrDefault();
                // answers() runs only once; later ticks only check progress.
                if (shell != null && start == null)
                {
                    start = answers();
                    // This first tick may come only once the splash has gone and the next
                    // dialog is open.
                    start.AnswerOpenDialogsBut<Splash>();
                }
                seen = shell ?? seen;
                // Start-up still counts as running while queued answers remain or while this tick
                // is nested inside View_Load, e.g. under a modal login opened from Load. Running
                // the test body there would run it before Load returns.
                bool starting = start == null || !start.AllAnswered
                    || new StackTrace().GetFrames().Any(f => f.GetMethod().Name == "View_Load");
                // Returning keeps the timer ticking; after 60 s the tick falls through, and the
                // assertion below fails.
                if (starting && waited.Elapsed.TotalSeconds < 60)
                    return;
                // Stopped before the test body, so a modal loop the body opens can't re-enter this
                // handler.
                timer.Stop();
                // Start-up answers end here, leaving the test body's own Dialogs scopes as the
                // only ones answering.
                if (start != null)
                    start.Dispose();
                try
                {
                    Assert.False(starting, "start-up did not finish: " + (start == null ? "" : string.Join(" | ", start.Texts)));
                    whileOpen(shell);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // One program runs one Shell; the database monitor would still call the closed
                // ones of earlier tests.
                Presenter.DBTool.Instance.SqlConnectionStatus = null;
                // A window that a fault left disabled would ignore closing.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Enabled = true;
                    // Every open form is closed, not just the Shell, so any modal left open ends
                    // and the presenter's constructor can return.
                    f.Close();
                }
            };
            // Started before the presenter is created, because the constructor does not return
            // until the window has closed.
            timer.Start();
            var presenter = new Presenter.Shell();
            timer.Dispose();
            // One program runs one Shell. Left subscribed, this one's exit handler would end the
            // session of a later test's Shell before that Shell's own handler stops its watchdog.
            Application.ApplicationExit -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), presenter, "Application_ApplicationExit");
            // Mono leaves a disposed NotifyIcon that has shown a balloon registered for
            // finalization, and its finalizer fails when the test process ends.
            if (seen != null)
                GC.SuppressFinalize(typeof(View.Shell.Shell).GetField("notifyIcon1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(seen));
            // Rethrown with its original stack, so the test reports where the body failed.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            // A form that opened during start-up without a queued answer fails the test.
            Assert.Empty(start.Unexpected);
            return start;
        }

        /// <summary>The login as the given user.</summary>
        static Dialogs Login(UPRS_User user)
        {
            // Answers the login form with the user's login and the password haslo.
            return new Dialogs().Then<LoginForm>(f => UserTests.FillLogin(f, user.Login, "haslo"));
        }

        /// <summary>A user to log in with; an administrator exists, so the program does not ask for one.</summary>
        static UPRS_User User(bool admin, bool withSession = false)
        {
            // For a non-admin test, a separate user with login Admin is created with the admin
            // flag; an admin test's own user already has it.
            if (!admin)
                UserTests.AddUser("Admin", true, true, false);
            // withSession is passed on to AddUser; the second-login test uses it to start with a
            // session already open.
            return UserTests.AddUser("Jan", admin, true, withSession);
        }

        static void WaitFor(Func<bool> condition)
        {
            var waited = Stopwatch.StartNew();
            // Pumps messages between checks so UI-thread work such as BeginInvoke calls and status
            // updates can run, for up to 15 s.
            while (!condition() && waited.Elapsed.TotalSeconds < 15)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more so a timeout fails on the condition itself.
            Assert.True(condition());
        }

        static ToolStripItem StatusLabel(View.Shell.Shell shell, string name)
        {
            return Dialogs.Find<StatusStrip>(shell, "statusStripMain").Items[name];
        }

        static ToolStripItem MenuItem(View.Shell.Shell shell, string menu, string item)
        {
            // The collection indexer returns null for an unknown name, so a renamed menu fails
            // here as a NullReferenceException.
            var top = (ToolStripDropDownItem)Dialogs.Find<MenuStrip>(shell, "mainMenuStrip").Items[menu];
            return top.DropDownItems[item];
        }

        static int Sessions(int uid)
        {
            // A new context each time, so the count reflects rows that the program has already
            // committed.
            using (var db = TestDb.Context())
                return db.UPRS_UserSession.Count(s => s.UserID == uid);
        }

        [Fact]
        public void StartChecksTheDatabaseLogsInAndCountsVehicles()
        {
            var user = User(true);
            int vehicles;
            using (var db = TestDb.Context())
                vehicles = db.UPRS_Vehicle.Count();

            RunShell(() => Login(user), shell =>
            {
                Assert.Equal("Zalogowany jako: Jan Kowalski", StatusLabel(shell, "tslbUserData").Text);
                Assert.True(Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Enabled);
                // The login created exactly one session row for the user.
                Assert.Equal(1, Sessions(user.ID));
                // The vehicle count appears later than the other status texts, so it is polled
                // instead of read once.
                WaitFor(() => StatusLabel(shell, "tslbVehicleCount").Text == vehicles.ToString());
            });
        }

        [Fact]
        public void WithNoAdministratorTheProgramAsksForOne()
        {
            // Every admin is demoted so the program finds none; their ids are kept for the finally
            // block to restore.
            int[] admins;
            using (var db = TestDb.Context())
            {
                var rows = db.UPRS_User.Where(u => u.IsAdmin).ToList();
                admins = rows.Select(u => u.ID).ToArray();
                rows.ForEach(u => u.IsAdmin = false);
                db.SubmitChanges();
            }
            string login = "a" + Guid.NewGuid().ToString("N").Substring(0, 12);
            try
            {
                // Start-up answers, in order: OK to the missing-admin message, then the users list
                // where a new admin is created, then the login as that admin. BeginInvoke defers
                // the edits until the list has finished opening.
                var start = RunShell(() => new Dialogs().Message("OK")
                    .Then<UsersList>(f => f.BeginInvoke(new Action(() =>
                    {
                        Dialogs.Click(f, "Nowy");
                        Dialogs.Find<TextBox>(f, "tbFName").Text = "Anna";
                        Dialogs.Find<TextBox>(f, "tbLName").Text = "Admin";
                        Dialogs.Find<TextBox>(f, "tbLogin").Text = login;
                        Dialogs.Find<TextBox>(f, "tbPass").Text = "haslo";
                        Dialogs.Find<CheckBox>(f, "cbAdmin").Checked = true;
                        Dialogs.Click(f, "Zapisz");
                        f.Close();
                    })))
                    .Then<LoginForm>(f => UserTests.FillLogin(f, login, "haslo")),
                    shell => Assert.Equal("Zalogowany jako: Anna Admin", StatusLabel(shell, "tslbUserData").Text));

                // Texts holds the message box texts the scope saw during start-up.
                Assert.Contains(start.Texts, t => t.Contains("Brak użytkownika typu administrator!"));
            }
            finally
            {
                using (var db = TestDb.Context())
                {
                    // Restored even when the test fails, because the other tests expect an admin
                    // to exist.
                    db.UPRS_User.Where(u => admins.Contains(u.ID)).ToList().ForEach(u => u.IsAdmin = true);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void WithTheDatabaseDownTheMessageSaysSo()
        {
            var settings = Properties.Settings.Default;
            string connection = settings.VDRSConnectionString;
            // The session keeps the connection it is made with; it must not be made with this one.
            Assert.NotNull(Model.User.UserSession.Instance);
            // Points at port 1 on the local machine with a 2-second connect timeout, so the
            // start-up database check fails.
            settings["VDRSConnectionString"] = "Data Source=127.0.0.1,1;Initial Catalog=VDRS;User ID=elberel;Password=elberel;Connect Timeout=2";
            try
            {
                // The balloon that the database monitor raises every second is left out.
                var start = RunShell(() =>
                {
                    // Runs on the first tick after the Shell exists and drops the status handler
                    // the database monitor would call.
                    Presenter.DBTool.Instance.SqlConnectionStatus = null;
                    return new Dialogs().Message("OK");
                }, shell => Assert.False(Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Enabled));

                Assert.Contains(start.Texts, t => t.Contains("Brak połączenia z bazą danych!"));
            }
            finally
            {
                // Restored in finally, since every later test connects through this setting.
                settings["VDRSConnectionString"] = connection;
            }
        }

        [Fact]
        public void SecondLoginEndsTheOldSessionsOrStaysLockedAndLogoutEndsIt()
        {
            var user = User(true, withSession: true);

            // The user already has a session. Answering No to ending it keeps the old session and
            // leaves the window locked and logged out.
            RunShell(() => Login(user).Message("No"), shell =>
            {
                var login = MenuItem(shell, "tsmenuProgram", "tsmenuLogout");
                Assert.Equal("Zaloguj", login.Text);
                Assert.False(Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Enabled);

                // Logging in from the menu and answering Yes ends the old sessions; only the new
                // one is left.
                using (var d = new Dialogs().Then<LoginForm>(f => UserTests.FillLogin(f, user.Login, "haslo")).Message("Yes"))
                {
                    login.PerformClick();
                    Assert.True(d.AllAnswered);
                }
                Assert.Equal(1, Sessions(user.ID));
                Assert.Equal("Wyloguj", login.Text);
                Assert.True(Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Enabled);

                // Yes confirms the logout, which removes the user's session row.
                using (var d = new Dialogs().Message("Yes"))
                    login.PerformClick();
                Assert.Equal(0, Sessions(user.ID));
                Assert.Equal("Niezalogowany", StatusLabel(shell, "tslbUserData").Text);
            });
        }

        [Fact]
        public void WatchdogLocksTheWindowWhenTheSessionIsGone()
        {
            var user = User(false);

            RunShell(() => Login(user), shell =>
            {
                using (var db = TestDb.Context())
                {
                    // The session rows are removed through a separate context, which the watchdog
                    // has to notice on its own.
                    db.UPRS_UserSession.DeleteAllOnSubmit(db.UPRS_UserSession.Where(s => s.UserID == user.ID));
                    db.SubmitChanges();
                }
                // AnyMessages answers whatever message boxes appear, since the watchdog's notice
                // comes at a time the test doesn't control.
                using (var d = new Dialogs().AnyMessages())
                {
                    // Polled because the watchdog acts on its own schedule, not in response to
                    // this call.
                    WaitFor(() => StatusLabel(shell, "tslbUserData").Text == "Niezalogowany");
                    Assert.Contains(d.Texts, t => t.Contains("została zakończona"));
                }
                Assert.False(Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Enabled);
            });
        }

        [Fact]
        public void AControlLoadedFromAnotherThreadIsInTheWindowWhenTheCallReturns()
        {
            // Built but never shown. LoadUserControl is called from a worker thread, and the check
            // runs on that same thread right after the call returns.
            using (var shell = new View.Shell.Shell())
            {
                var control = new UserControl();
                bool shown = false;
                var worker = new Thread(() =>
                {
                    shell.LoadUserControl(control);
                    shown = Dialogs.Find<Panel>(shell, "panelMain").Controls.Contains(control);
                }) { IsBackground = true };
                worker.Start();
                // The test thread pumps messages while it waits, which any call passed to the UI
                // thread needs in order to complete.
                WaitFor(() => !worker.IsAlive);
                Assert.True(shown);
            }
        }

        [Fact]
        public void GateDirectionFromTheMenuSwapsTheGates()
        {
            var user = User(false);

            RunShell(() => Login(user), shell =>
            {
                var combo = (ToolStripComboBox)((ToolStripMenuItem)MenuItem(shell, "ustawieniaToolStripMenuItem", "tsemenuGateDirection")).DropDownItems["normalnyToolStripMenuItem"];
                try
                {
                    // Selecting Odwrotny writes GateNormalDirection as false (Reload shows it was
                    // saved) and swaps the panel headers, while panel 1 keeps gate number 1.
                    combo.SelectedItem = "Odwrotny";
                    Properties.Settings.Default.Reload();
                    Assert.False(Properties.Settings.Default.GateNormalDirection);
                    Assert.Equal("WYJAZD", shell.GATE_PANEL_1.PanelHeader);
                    Assert.Equal("WJAZD", shell.GATE_PANEL_2.PanelHeader);
                    Assert.Equal(1, shell.GATE_PANEL_1.GateNo);
                }
                finally
                {
                    // Set back in finally, so later tests see the normal direction even if an
                    // assertion here failed.
                    combo.SelectedItem = "Normalny";
                }
                Assert.Equal("WJAZD", shell.GATE_PANEL_1.PanelHeader);
                Assert.True(Properties.Settings.Default.GateNormalDirection);
            });
        }

        [Fact]
        public void ExitEndsTheSessionAndSavesTheSettings()
        {
            var user = User(false);
            // Saved so the finally block can save the original location back.
            var location = Properties.Settings.Default.ShellLocation;

            try
            {
                RunShell(() => Login(user), shell =>
                {
                    shell.Location = new Point(40, 30);
                    // The exit item closes and disposes the Shell inside the test body, so
                    // RunShell finds nothing left to close.
                    MenuItem(shell, "tsmenuProgram", "tsmenuExit").PerformClick();
                    Assert.True(shell.IsDisposed);
                });

                // Exiting removed the user's session row.
                Assert.Equal(0, Sessions(user.ID));
                // Reload reads back the stored values, so the check covers what was saved, not the
                // value in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal(new Point(40, 30), Properties.Settings.Default.ShellLocation);
            }
            finally
            {
                Properties.Settings.Default.ShellLocation = location;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void AdminOnlyItemsAreRefusedToOthers()
        {
            var user = User(false);

            RunShell(() => Login(user), shell =>
            {
                // Two message boxes are expected, one for each refused item.
                using (var d = new Dialogs().Message("OK").Message("OK"))
                {
                    MenuItem(shell, "ustawieniaToolStripMenuItem", "tsmenuProgramSecurity").PerformClick();
                    MenuItem(shell, "toolStripDropDownButton1", "tsmenuImportData").PerformClick();
                    Assert.True(d.AllAnswered);
                    Assert.All(d.Texts, t => Assert.Contains("Brak uprawnień do wykonania procedury!", t));
                }
            });
        }

        [Fact]
        public void MenusAndToolbarOpenEveryList()
        {
            var user = User(true);

            RunShell(() => Login(user), shell =>
            {
                var toolbar = Dialogs.Find<ToolStrip>(shell, "toolStripMainMenu").Items;
                var panel = Dialogs.Find<Panel>(shell, "panelMain");
                // Clicks the item and returns the type of the single control then in panelMain;
                // Single fails if the new list was added beside the previous one instead of
                // replacing it.
                Func<ToolStripItem, Type> shown = item =>
                {
                    item.PerformClick();
                    return panel.Controls.Cast<Control>().Single().GetType();
                };
                Func<string, string, ToolStripItem> sub = (button, item) => ((ToolStripDropDownItem)toolbar[button]).DropDownItems[item];

                Assert.Equal(typeof(View.Notice.NoticeList), shown(toolbar["tsmenuNoticeList"]));
                Assert.Equal(typeof(View.Supply.TList), shown(sub("tsbtnSupply", "tsmenuSupplyList")));
                Assert.Equal(typeof(View.Shipping.TList), shown(sub("tsbtnShipping", "tsmenuShippingList")));
                Assert.Equal(typeof(View.ReturnTransport.TList), shown(sub("tsbtnReturnPack", "tsmenuReturnPackList")));
                Assert.Equal(typeof(View.OtherVisit.TList), shown(sub("tsbtnOthers", "tsmenuOtherList")));
                Assert.Equal(typeof(View.VIP.VIPVehicleList), shown(sub("tsbtnVIP", "tsmenuVIPVehicle")));
                Assert.Equal(typeof(View.VIP.VIPPersonList), shown(sub("tsbtnVIP", "tsmenuVIPPerson")));
                Assert.Equal(typeof(View.Vehicle.List), shown(toolbar["tsmenuVehicleList"]));

                sub("tsbtnSupply", "tsmenuNewSupply").PerformClick();
                // New supply opens a separate form, found by its title and closed.
                var orders = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Dostawa - zlecenia");
                orders.Close();

                // The evacuation button prints one page for the Ewakuacja Lista report.
                string[] pages = Printer.PrintedPages(() => toolbar["tsbtnEvacuationAlert"].PerformClick());
                Assert.Contains("Report: Ewakuacja Lista", Assert.Single(pages));

                // Answers are used in order: the import form first, then the about box.
                using (var d = new Dialogs().Then<View.Notice.NoticeDataImport>(f => f.Close()).Then<AboutBox>(f => f.Close()))
                {
                    MenuItem(shell, "toolStripDropDownButton1", "tsmenuImportData").PerformClick();
                    MenuItem(shell, "pomocToolStripMenuItem", "oProgramieToolStripMenuItem").PerformClick();
                    Assert.True(d.AllAnswered);
                }
            });
        }

        [Fact]
        public void GateEntriesAndExitLeaveTheMainWindowEnabled()
        {
            var user = User(false);
            string plate = "GE" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            // A factory, because each Dialogs scope is used up by a single press.
            Func<Dialogs> platePrompt = () => new Dialogs().Then<View.VehicleRegister>(f => { f.LicPlate = plate; Dialogs.Click(f, "Akceptuj"); });

            RunShell(() => Login(user), shell =>
            {
                // Presses a gate button under the given answers, then checks that every answer was
                // used, that no unanswered form opened, and that the main window is enabled again.
                Action<GatePanel, string, Dialogs> press = (panel, button, answers) =>
                {
                    using (answers)
                    {
                        Dialogs.Find<Button>(panel, button).PerformClick();
                        Assert.True(answers.AllAnswered, button + ": " + string.Join(" | ", answers.Texts));
                        Assert.Empty(answers.Unexpected);
                    }
                    Assert.True(shell.Enabled, button);
                };

                // Entry at gate 1: the plate, then the transport form saved, then No to the
                // message that follows.
                press(shell.GATE_PANEL_1, "btnReturnTransport", platePrompt()
                    .Then<View.ReturnTransport.ReturnTransport>(f => { f.Driver = "Jan Kowalski"; ReturnTransportTests.Post(f, "Zapisz"); })
                    .Message("No"));
                // Exit at gate 2 finds the same transport by plate and confirms the exit; the
                // database check below expects State 2.
                press(shell.GATE_PANEL_2, "btnReturnTransport", new Dialogs()
                    .Then<View.VehicleExit>(f =>
                    {
                        f.LicPlate = plate;
                        Dialogs.Click(f, "Szukaj");
                        ReturnTransportTests.Post(f, "Zatwierdź wyjazd");
                    })
                    .Message("OK"));
                press(shell.GATE_PANEL_1, "btnOtherVisit", platePrompt()
                    .Then<View.OtherVisit.OtherVisit>(f => { f.Driver = "Jan Kowalski"; ReturnTransportTests.Post(f, "Zapisz"); }));
                // After the plate, Yes is answered to a message before the shipping form opens.
                press(shell.GATE_PANEL_1, "btnShipping", platePrompt()
                    .Message("Yes")
                    .Then<View.Shipping.Shipping>(f => { f.GuestCard = plate; ReturnTransportTests.Post(f, "Zapisz"); })
                    .Message("No"));
            });

            using (var db = TestDb.Context())
            {
                // Single depends on the fresh plate matching only this test's transport.
                Assert.Equal(2, db.UPRS_RetPackageTransport.Single(r => r.LicPlate == plate).State);
                Assert.True(db.UPRS_OtherVisit.Any(v => v.LicPlate == plate));
                Assert.True(db.UPRS_Shipping.Any(s => s.LicPlate == plate));
            }
        }

        [Fact]
        public void GatePanelButtonsStartTheirJobsForTheirGate()
        {
            var user = User(false);
            var settings = Properties.Settings.Default;
            string oldPath = settings.BRIVOTODataPath;
            // A temporary data directory, so each gate camera can get a detection file of its own.
            settings.BRIVOTODataPath = Path.Combine(Path.GetTempPath(), "gates-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(settings.BRIVOTODataPath);
            // Each camera of each gate and direction has read a plate of its own.
            foreach (var camera in new[] { Tuple.Create(settings.G1INCam, "BR1WJ"), Tuple.Create(settings.G1OUTCam, "BR1WY"), Tuple.Create(settings.G2INCam, "BR2WJ"), Tuple.Create(settings.G2OUTCam, "BR2WY") })
                File.WriteAllText(Path.Combine(settings.BRIVOTODataPath, "C" + (camera.Item1 - 1) + "_last_detection.txt"),
                    "1," + camera.Item2 + ",2026-12-13 10:15:00,95,10,20,110,60,D:\\svrSnapshots\\2026\\cam0001.jpg\r\n");
            try
            {
                RunShell(() => Login(user), shell =>
                {
                    // The dialog the button opens: its title and the plate its camera read.
                    Func<GatePanel, string, string> press = (panel, button) =>
                    {
                        string opened = null;
                        // Any form is answered. BeginInvoke lets it finish opening; then its title
                        // is recorded, Odczytaj is pressed if the form has such a button with the
                        // read plate appended, and the form is closed.
                        using (new Dialogs().Then<Form>(f => f.BeginInvoke(new Action(() =>
                        {
                            opened = f.Text;
                            if (Dialogs.AllControls(f).OfType<Button>().Any(b => b.Text == "Odczytaj"))
                            {
                                Dialogs.Click(f, "Odczytaj");
                                opened += " " + Dialogs.Find<TextBox>(f, "tbLicPlate").Text;
                            }
                            f.Close();
                        }))).AnyMessages())
                            Dialogs.Find<Button>(panel, button).PerformClick();
                        return opened;
                    };
                    var entry = shell.GATE_PANEL_1;
                    var exit = shell.GATE_PANEL_2;

                    // The supply entry form has no Odczytaj button, so only its title comes back.
                    Assert.Equal("Dostawa - karta gościa", press(entry, "btnSupply"));
                    Assert.Equal("Spedycja - Wjazd BR1WJ", press(entry, "btnShipping"));
                    Assert.Equal("Inna wizyta - Wjazd BR1WJ", press(entry, "btnOtherVisit"));
                    Assert.Equal("Op. zwrotne - Wjazd BR1WJ", press(entry, "btnReturnTransport"));
                    // Panel 2 reads the gate 2 exit camera, so every exit form shows BR2WY.
                    Assert.Equal("Dostawa - wyjazd BR2WY", press(exit, "btnSupply"));
                    Assert.Equal("Spedycja - wyjazd BR2WY", press(exit, "btnShipping"));
                    Assert.Equal("Inna wizyta - wyjazd BR2WY", press(exit, "btnOtherVisit"));
                    Assert.Equal("Op. zwrotne - wyjazd BR2WY", press(exit, "btnReturnTransport"));

                    // The car status button prompts for a plate and opens the quick status form
                    // with the plate its gate's camera read.
                    foreach (var panel in new[] { entry, exit })
                    {
                        string status = null;
                        using (var d = new Dialogs()
                            .Then<View.VehicleRegister>(f => f.BeginInvoke(new Action(() =>
                            {
                                Dialogs.Click(f, "Odczytaj");
                                Dialogs.Click(f, "Akceptuj");
                            })))
                            .Then<View.VehicleStatus.QuickCarStatus>(f =>
                            {
                                status = Dialogs.Find<TextBox>(f, "tbLicPlate").Text;
                                f.Close();
                            }))
                        {
                            Dialogs.Find<Button>(panel, "btnCarStatus").PerformClick();
                            Assert.True(d.AllAnswered);
                        }
                        // The entry panel uses the gate 1 entry camera and the exit panel the gate
                        // 2 exit camera.
                        Assert.Equal(panel == entry ? "BR1WJ" : "BR2WY", status);
                    }
                });
            }
            finally
            {
                // Restored in finally, so later tests don't read the detection files written here.
                settings.BRIVOTODataPath = oldPath;
            }
        }
    }
}
