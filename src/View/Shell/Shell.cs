/*
 * Shell is the main window. Menu, toolbar and timer handlers forward user actions to the public
 * Action hooks, which are set from outside the form. Code outside the form calls back into methods
 * such as LoadUserControl, SetVehicleCount, ShowNotify and DisableGUI, and many of these marshal
 * onto the UI thread through Invoke or BeginInvoke so they can be called from worker threads. The
 * panelMain area shows one view at a time. The Program menu's login item switches between a login
 * handler and a logout handler as the session changes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.Presenter.User;
using ElbeRel.Properties;
using ElbeRel.View.User;
using ElbeRel.Presenter.Notice;

using log4net;
using ElbeRel.Presenter.Supply;
using ElbeRel.Presenter.Shipping;

namespace ElbeRel.View.Shell
{
    public partial class Shell : Form, IShellView, IView
    {
        /// <summary>
        /// Must match the handler SetDefaultLoginBtnAction attaches, which is login.
        /// SetLoginBtnAction compares against this flag, so a mismatch would stack duplicate
        /// handlers.
        /// </summary>
        bool _loginAction = true;
        /// <summary>
        /// Set by LoadUserControl and reset to null by ClearLayout.
        /// </summary>
        UserControl _activeControl;

        public Shell()
        {
            // Creates the controls before CreateHandle, so the window handle is built with its
            // child controls already in place.
            InitializeComponent();

            // Under Mono, Invoke runs the call on the calling thread until the handle is fully
            // created, which is only after Load; the presenter calls Invoke from worker threads
            // while Load shows the splash and the login, so the handle is created here.
            CreateHandle();

            SetProgramVersionLabel();
            // Attaches the login handler and sets the caption "Zaloguj", so the session starts in
            // the logged-out state.
            SetDefaultLoginBtnAction();
        }

        #region ActionDelegates

        /// <summary>
        /// Each hook is assigned from outside the form. Every handler checks for null first, so
        /// clicking a control whose hook is unassigned does nothing.
        /// </summary>
        public Action<bool> ChangeGateDirection;
        public Action ShowSupplyList;
        public Action NewSupply;
        public Action ShowShippingList;
        public Action NewShip;
        public Action ShippingEntryWNotice;
        public Action ShowNoticeList;
        public Action ShowVehicleList;
        public Action GetVehicleCount;
        public Action EvacuationAlert;
        public Action DBSettings;
        public Action ShowUsers;
        public Action LoginUser;
        public Action LogoutUser;
        public Action ShowRetTransportList;
        internal Action ShowOtherVisitList;
        public Action ShowVIPVehicleList;
        public Action ShowVIPPersonList;

        #endregion

        #region Events

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared null guard for the click handlers.
        /// </summary>
        private void CallAction(Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        #endregion

        #region IShellView Methods

        /// <summary>
        /// Invoke blocks until the panel is emptied. Unlike Display, this does not dispose the
        /// removed views.
        /// </summary>
        public void ClearLayout()
        {
            this.Invoke(new Action(delegate
            {
                panelMain.Controls.Clear();
            }));
            _activeControl = null;
        }

        /// <summary>
        /// Null input is ignored, and any exception is swallowed, leaving the panel as it was at
        /// the failure point.
        /// </summary>
        public void LoadUserControl(UserControl control)
        {
            try
            {
                if (control != null)
                {
                    _activeControl = control;

                    IAsyncResult res;
                    res = this.BeginInvoke(new Action(delegate
                    {
                        panelMain.Controls.Clear();
                    }));
                    // From a worker thread this spins until the UI thread has run the Clear. On
                    // the UI thread InvokeRequired is false, so the loop exits at once, and the
                    // two posted delegates run in posting order (clear, then add) after the method
                    // returns.
                    do
                    {
                    } while (InvokeRequired && !res.IsCompleted);

                    // Set on the calling thread before the control joins the panel.
                    control.Dock = DockStyle.Fill;

                    res = this.BeginInvoke(new Action(delegate
                    {
                        panelMain.Controls.Add(control);
                    }));
                    do
                    {
                    } while (InvokeRequired && !res.IsCompleted);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Touches controls directly, so it must run on the UI thread. The panel may hold at most
        /// one child, and that child must implement IView; otherwise SingleOrDefault or Cast
        /// throws. The incoming view must derive from Control.
        /// </summary>
        public void Display(IView view)
        {
            IView presentedView = panelMain.Controls.Cast<IView>().SingleOrDefault();

            if (presentedView != null)
            {
                // Runs before Dispose, so the outgoing view can still read its own controls when
                // saving.
                presentedView.SaveGUIProperties();
            }

            Control oldView = panelMain.Controls.Cast<Control>().SingleOrDefault();
            if (oldView != null)
            {
                oldView.Dispose();
            }

            // Dispose already detached the old view. Clear also removes anything else left in the
            // panel.
            panelMain.Controls.Clear();

            Control newView = view as Control;
            newView.Dock = DockStyle.Fill;
            panelMain.Controls.Add(newView);
        }

        /// <summary>
        /// Repaints the single hosted view, if there is one. Like Display, it expects at most one
        /// child.
        /// </summary>
        public void RefreshUserControl()
        {
            Control oldView = panelMain.Controls.Cast<Control>().SingleOrDefault();
            if (oldView != null)
            {
                oldView.Refresh();
            }
        }

        public void SetStatusLabelMessage(string message)
        {
            // Invoke blocks until the text is set, so callers on worker threads see the update
            // done on return.
            this.Invoke(new Action(delegate { tslbStatus.Text = message; }));
        }

        /// <summary>
        /// GATE_PANEL_1 is the "WJAZD" panel spanning columns 0–1 of tblAction, and GATE_PANEL_2 is
        /// the "WYJAZD" panel in columns 4–5.
        /// </summary>
        public GatePanel GATE_PANEL_1 
        {
            get
            {
                return this.gatePanel1;
            }
        }

        public GatePanel GATE_PANEL_2
        {
            get
            {
                return this.gatePanel2;
            }
        }

        /// <summary>
        /// The two Gate controls sit in the middle columns 2 and 3, named "Brama 1" and "Brama 2".
        /// </summary>
        public Gate GATE_ORDER_1
        {
            get
            {
                return this.gate1;
            }
        }

        public Gate GATE_ORDER_2
        {
            get
            {
                return this.gate2;
            }
        }

        #endregion
        
        #region Private methods


        #endregion

        /// <summary>
        /// When this changes the selection, the combo's SelectedIndexChanged fires. That calls
        /// ChangeGateDirection, so setting the combo from outside also re-raises the direction
        /// change.
        /// </summary>
        public void SetComboGateSetting(bool normaldirection)
        {
            normalnyToolStripMenuItem.ComboBox.SelectedItem = normaldirection ? "Normalny" : "Odwrotny";
        }

        #region Events

       #region program 

        private void normalnyToolStripMenuItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Normalny" maps to true and "Odwrotny" to false. These must match the combo items
            // exactly.
            if( ChangeGateDirection != null && 
                normalnyToolStripMenuItem.ComboBox.SelectedItem.ToString() == "Normalny" )
                    ChangeGateDirection(true);
            else 
                if (ChangeGateDirection != null &&
                    normalnyToolStripMenuItem.ComboBox.SelectedItem.ToString() == "Odwrotny")
                    ChangeGateDirection(false);                    
        }

        #endregion

        private void tsmenuDostawaLista_Click(object sender, EventArgs e)
        {
            CallAction(ShowSupplyList);
        }

        private void tsmenuDostawaRejestracja_Click(object sender, EventArgs e)
        {
            CallAction(NewSupply);
        }

        private void tsmenuSpedycjaLista_Click(object sender, EventArgs e)
        {
            CallAction(ShowShippingList);
        }

        private void tsmenuSpedycjaRejestracja_Click(object sender, EventArgs e)
        {
            CallAction(NewShip);
        }

        private void tsmenuNoticeList_Click(object sender, EventArgs e)
        {
            CallAction(ShowNoticeList);
        }

        private void tsmenuVehicleList_Click(object sender, EventArgs e)
        {
            CallAction(ShowVehicleList);
        }

        private void tsbtnEvacuationAlert_Click(object sender, EventArgs e)
        {
            if (EvacuationAlert != null)
                EvacuationAlert();
        }

        /// <summary>
        /// Marshals onto the UI thread; for example, 12 becomes the label text "12".
        /// </summary>
        internal void SetVehicleCount(int vehicle_count)
        {
            this.Invoke(new Action(() => { tslbVehicleCount.Text = vehicle_count.ToString(); }));
        }

        /// <summary>
        /// Fires every 1500 ms on the UI thread, but only after EnableTimer(true).
        /// </summary>
        private void timerVehicleCount_Tick(object sender, EventArgs e)
        {
            if (GetVehicleCount != null)
                GetVehicleCount();
        }

        private void tsmenuDBSettings_Click(object sender, EventArgs e)
        {
            CallAction(DBSettings);
        }
        

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes all forms and ends the message loop.
            Application.Exit();
        }

        #endregion

        internal void DisableMenuControls()
        {
            // Three blocking Invokes run in order; afterwards the menu bar, the toolbar and the
            // gate area are all disabled.
            this.Invoke(new Action(delegate { this.mainMenuStrip.Enabled = false; }));            
            this.Invoke(new Action(delegate { this.toolStripMainMenu.Enabled = false; }));
            this.Invoke(new Action(delegate { this.tblAction.Enabled = false; }));
        }
        

        internal void ShowNotify(string msg, string title, ToolTipIcon icon)
        {
            // Passes the arguments through Invoke so the balloon is configured on the UI thread.
            this.Invoke(new Action<string, string, ToolTipIcon>(ShowNotifyAction), msg, title, icon);
        }

        void ShowNotifyAction(string msg, string title, ToolTipIcon icon)
        {
            // Icon, text and title are set first, because ShowBalloonTip displays whatever is set
            // at the moment of the call.
            this.notifyIcon1.BalloonTipIcon = icon;
            this.notifyIcon1.BalloonTipText = msg;
            this.notifyIcon1.BalloonTipTitle = title;
            this.notifyIcon1.ShowBalloonTip(2000);
        }

        private void tsmenuMaxShow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void tsmenuImportData_Click(object sender, EventArgs e)
        {
            // Only admins may import. Creating NoticeDataImport is the whole action here; others
            // just get a message box.
            if (UserSession.Instance.IsAdmin)
            {
                new NoticeDataImport();
            }
            else
            {
                MessageBox.Show("Brak uprawnień do wykonania procedury!", 
                    "Brak uprawnień",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
            }

        }

        private void tsmenuProgramSecurity_Click(object sender, EventArgs e)
        {
            if (ShowUsers != null)
            {
                ShowUsers();
            }
        }

        internal void EnableTimer(bool enable)
        {
            // Both branches reduce to timerVehicleCount.Enabled = enable.
            if (enable)
                timerVehicleCount.Enabled = true;
            else
                timerVehicleCount.Enabled = false;
        }

        void SetProgramVersionLabel()
        {
            this.tsmenuSoftVersion.Text =
                Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }


        internal void DisableGUI()
        {
            // The steps run in this order on the UI thread: show "Niezalogowany", lock the menus,
            // switch the item back to login, then empty the panel.
            this.Invoke(new Action(() => { SetSessionInfo("Niezalogowany"); }));
            this.Invoke(new Action(() => { DisableAllControlsButLogin(); }));
            this.Invoke(new Action(() => { SetLoginBtnAction(true); }));
            this.Invoke(new Action(() => { ClearLayout(); }));
        }

        #region IShellView Members - UserControls

        internal void SetSessionInfo(string info)
        {
            tslbUserData.Text = info;
        }

        #endregion




        /// <summary>
        /// Reads and writes the menu strip directly, so it must run on the UI thread, as it does
        /// when called through DisableGUI.
        /// </summary>
        public void DisableAllControlsButLogin()
        {
            DisableMenuControls();
            // Re-enables the strip itself, then disables each top-level item. Only Program stays
            // usable; its dropdown items keep their own state, so Exit stays reachable too.
            mainMenuStrip.Enabled = true;

            foreach (ToolStripItem tmi in mainMenuStrip.Items)
            {
                tmi.Enabled = false;
            }
            

            //Logowanie jest zawsze dostępne !!!
            tsmenuProgram.Enabled = true;
            tsmenuLogout.Enabled = true;
        }

        /// <summary>
        /// Undoes DisableAllControlsButLogin. Only top-level menu items are re-enabled; nested
        /// items are not touched.
        /// </summary>
        public void EnableAllMenuControls()
        {
            this.Invoke(new Action(delegate { mainMenuStrip.Enabled = true; }));
            this.Invoke(new Action(delegate { toolStripMainMenu.Enabled = true; }));
            this.Invoke(new Action(delegate { tblAction.Enabled = true; }));
           
            foreach (ToolStripItem tmi in mainMenuStrip.Items)
            {
                tmi.Enabled = true;
            }
        }

        
        void SetDefaultLoginBtnAction()
        {
            this.tsmenuLogout.Click += new EventHandler(tsmenuLogin_Click);
            // Removing a handler that is not attached does nothing. A new EventHandler for the
            // same method compares equal, so -= finds the existing one.
            this.tsmenuLogout.Click -= new EventHandler(tsmenuLogout_Click);

            this.tsmenuLogout.Text = "Zaloguj";
        }

        /// <summary>
        /// Swaps which handler tsmenuLogout runs and its caption; login true means the item acts as
        /// login. The early return keeps each handler attached at most once, since a repeat call
        /// would otherwise add a second copy of the same handler.
        /// </summary>
        internal void SetLoginBtnAction(bool login)
        {
            // Returning early when the state is unchanged stops a second copy of the same handler
            // being added.
            if (_loginAction == login) return;

            if (!login)
            {
                tsmenuLogout.Click -= new EventHandler(tsmenuLogin_Click);
                tsmenuLogout.Click += new EventHandler(tsmenuLogout_Click);

                tsmenuLogout.Text = "Wyloguj";
            }
            else
                if (login)
                {
                    tsmenuLogout.Click += new EventHandler(tsmenuLogin_Click);
                    tsmenuLogout.Click -= new EventHandler(tsmenuLogout_Click);

                    tsmenuLogout.Text = "Zaloguj";
                }

            // Records the new state so the next call can compare against it.
            _loginAction = login;
        }

        private void tsmenuLogout_Click(object sender, EventArgs e)
        {
            // The dialog appears even if LogoutUser is unassigned, because the null check comes
            // after the answer.
            if(MessageBox.Show("Czy napewno zakończyć sesje?", "Koniec sesji",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes
                && LogoutUser != null)
            {
                LogoutUser();
            }
        }

        private void tsmenuLogin_Click(object sender, EventArgs e)
        {
            // The item shows "Zaloguj" while this handler is attached.
            if (LoginUser != null)
            {
                LoginUser();
            }
        }

        private void tsmenuProgramSettings_Click(object sender, EventArgs e)
        {
            // Creating the ProgramSettings presenter is the only step.
            new Presenter.ProgramSettings();
        }

        private void tsmenuReturnPackList_Click(object sender, EventArgs e)
        {
            if (ShowRetTransportList != null)
            {
                ShowRetTransportList();
            }
        }

        private void tsmenuOtherList_Click(object sender, EventArgs e)
        {
            if (ShowOtherVisitList != null)
            {
                ShowOtherVisitList();
            }
        }

        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the about box once its modal dialog closes.
            using (AboutBox ab = new AboutBox())
            {
                ab.ShowDialog();
            }
        }

        private void tsmenuVIPVehicle_Click(object sender, EventArgs e)
        {
            if (ShowVIPVehicleList != null)
            {
                ShowVIPVehicleList();
            }
        }

        private void tsmenuVIPPerson_Click(object sender, EventArgs e)
        {
            if (ShowVIPPersonList != null)
            {
                ShowVIPPersonList();
            }
        }

        #region IView members
        /// <summary>
        /// Maps IView.Load onto the form's own Load event.
        /// </summary>
        event EventHandler IView.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// The shell keeps no view state of its own, so saving is a no-op.
        /// </summary>
        public void SaveGUIProperties() { return; }
        #endregion ns
    }
}
