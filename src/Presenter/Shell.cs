/*
 * Main presenter that runs the whole application. Its constructor sets up logging, stores a
 * machine identifier in settings and builds the main window. It then wires the menu and gate-panel
 * events, sets the gate directions and subscribes to database status, and finally blocks in
 * Application.Run until the window closes. On load a modal splash appears; its Shown event starts
 * a worker that tests the database. The worker's completion disposes the splash, and the Disposed
 * handler reports any failure, prepares the vehicle-count worker and enables the view timer before
 * login runs. SQLCONN_OK is shared connection state, set by the probe and by DBTool callbacks; it
 * gates the vehicle count query.
 */
using System;
using System.Diagnostics;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using log4net;
using Microsoft.Win32;
using ElbeRel.Model;
using ElbeRel.Model.User;
using ElbeRel.View;
using ElbeRel.View.Shell;

namespace ElbeRel.Presenter
{
	internal class Shell : PresenterBase<View.Shell.Shell>
	{
		public const string APP_CONFIG_FILE_LOG = "Log_config.xml";
		
		private static ILog _logger = LogManager.GetLogger(typeof(Shell));
		
		/// <summary>
		/// Built from the process working directory at type initialization, so the log config is
		/// looked up there rather than necessarily next to the executable.
		/// </summary>
		public static string APP_FOLDER = Environment.CurrentDirectory+"\\";
		
		/// <summary>
		/// Written by ValidSqlConnection on the splash worker thread and by SqlConnectionStatus.
		/// Read by the splash Disposed handler and the vehicle-count worker. Starts false, so the
		/// connection counts as down until a probe or callback reports otherwise.
		/// </summary>
		private bool SQLCONN_OK = false;
		
		private Splash _splash;
		private System.ComponentModel.BackgroundWorker bgWorkerSplash;
		private System.ComponentModel.BackgroundWorker bgWorkerVehicleCount;
		private System.Timers.Timer _checkSessionTmr;
		/// <summary>
		/// Interval in milliseconds: 3000 means the session is checked every 3 seconds.
		/// </summary>
		private readonly double CHECK_SESSION_TMR_INTVAL = 3000;
		
		public Shell()
		{
			// Logging is configured first so the log calls in SetMachineGUID and later go through
			// the loaded configuration.
			ConfigureLog4Net();
			
			SetMachineGUID();
			
			bgWorkerSplash = new System.ComponentModel.BackgroundWorker();
			bgWorkerSplash.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorker_DoWork);
			bgWorkerSplash.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
			
			// The view must exist before its events are wired and before InitGate sets the gate
			// panels.
			this.View = new View.Shell.Shell();
			
			this.View.Load += new EventHandler(View_Load);
			
			System.Windows.Forms.Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
			
			
			//Subscription to View actions
			SubscribeToShellViewAction();
			
			InitGate();

			DBTool.Instance.SqlConnectionStatus += SqlConnectionStatus;
			
			
			// Application.Run blocks, so the constructor returns only after the message loop ends;
			// everything the window needs must be wired above this line.
			System.Windows.Forms.Application.Run(this.View);
		}
		
		/// <summary>
		/// The timer is null if no session was ever created. The current session is ended before
		/// both settings stores are saved and the connection string is protected.
		/// </summary>
		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			if (_checkSessionTmr != null) {
				_checkSessionTmr.Stop();				
			}
			UserSession.Instance.EndSession();
			
			Properties.Settings.Default.Save();
			Settings.GUI.Default.Save();
			DBUtilities.ProtectConnectionString();
		}
		
		/// <summary>
		/// ShowDialog returns only after the splash has been disposed by the worker's completion
		/// handler. CallLogin therefore runs after the connection check, the failure message and
		/// the vehicle-count setup.
		/// </summary>
		private void View_Load(object sender, EventArgs e)
		{
			_splash = new Splash();
			_splash.ShowInTaskbar=false;
			_splash.Shown += new EventHandler(_splash_Shown);
			_splash.Disposed += new EventHandler(_splash_Disposed);
			
			_splash.ShowDialog();
			CallLogin();
		}
		
		/// <summary>
		/// Runs on the worker thread; the connection probe is its only work.
		/// </summary>
		private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			
			_splash.AppendMessage("Próba podłączenia do bazy danych ...", true);
			CheckDatabaseConnection();

		}
		
		/// <summary>
		/// RunWorkerCompleted is raised back on the thread that started the worker. Disposing the
		/// modal splash ends its ShowDialog call in View_Load.
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			_splash.Dispose();
		}
		
		/// <summary>
		/// Starting the worker on Shown, not in View_Load, lets the splash be visible before
		/// messages are appended to it.
		/// </summary>
		private void _splash_Shown(object sender, EventArgs e)
		{
			bgWorkerSplash.RunWorkerAsync();
		}
		
		/// <summary>
		/// Runs whether or not the probe succeeded. The vehicle-count worker is created before the
		/// view timer is enabled because GetVehicleCount uses it.
		/// </summary>
		private void _splash_Disposed(object sender, EventArgs e)
		{
			if (!SQLCONN_OK) {
				MessageBox.Show("Brak połączenia z bazą danych!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			CreateBGWorkerVehicleCount();
			View.EnableTimer(true);
		}
		
		/// <summary>
		/// On failure, the error is logged and shown on the splash, and the menu is disabled. On
		/// success nothing further happens here.
		/// </summary>
		private void CheckDatabaseConnection()
		{
			string msg;
            if (!ValidSqlConnection(out msg))
            {
	            _logger.Error(msg);               
	            _splash.AppendMessage(msg, false);               
	            View.DisableMenuControls();	            
            }

		}

		/// <summary>
		/// Opens and immediately closes the connection as a probe. If DataContext is null, msg
		/// stays empty and the returned flag keeps its previous value, false at startup. The result
		/// is the shared field, so it also reflects the outcome for other readers.
		/// </summary>
		private bool ValidSqlConnection(out string msg)
		{
			msg = "";
            if (this.DataContext != null)
            {
                try
                {
                    DataContext.Connection.Open();
                    DataContext.Connection.Close();
                    SQLCONN_OK = true;                 
                    msg = "OK";
                }
                catch (Exception ex)
                {
                	msg = ex.Message;                	
                	SQLCONN_OK = false;
                    this.View.ShowNotify("Brak połączenia z bazą danych!", "Błąd", System.Windows.Forms.ToolTipIcon.Error);
                }
            }
            
            
            return SQLCONN_OK;
		}
		
		/// <summary>
		/// Callback from DBTool. Only a false status logs and notifies the user; true just marks
		/// the connection usable again.
		/// </summary>
		private void SqlConnectionStatus(bool status)
		{
			if (status == true) {
				SQLCONN_OK = true;
			} 
			else
			{
				SQLCONN_OK = false;
				_logger.Error("Brak połączenia z bazą danych!");
				this.View.ShowNotify("Brak połączenia z bazą danych!", "Błąd", System.Windows.Forms.ToolTipIcon.Error);
			}
		}
		
		/// <summary>
		/// ConfigureAndWatch also reloads the configuration when the file changes. If the file is
		/// missing, the user is warned and logging stays unconfigured; the constructor ignores the
		/// return value.
		/// </summary>
		private bool ConfigureLog4Net()
		{          
			string path = APP_FOLDER + APP_CONFIG_FILE_LOG;
            if (File.Exists(path))
            {
                log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(path));
                _logger.Info("Log Engine configured!");
                return true;
            }
            else
            {
                using ( ALMessageBox alMsgBox = new ALMessageBox() )
                {
                    alMsgBox.ShowMessage("Brak pliku konfiguracyjnego. Zapisywanie informacji o zdarzeniach i błędach nie będzie możliwe!", "Uwaga", System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
			return false;
		}
		
		/// <summary>
		/// Returns early when ClientGUID already holds a value. Otherwise it takes the Windows
		/// MachineGuid from the registry, or a value from GUUID.GetNewGUID when that value is
		/// absent, and saves it at once.
		/// </summary>
		private void SetMachineGUID()
		{
			try {
				if (string.IsNullOrEmpty(Properties.Settings.Default.ClientGUID.ToString()) || Properties.Settings.Default.ClientGUID.ToString() == "00000000-0000-0000-0000-000000000000")
				{
					_logger.Info("Set Machine GUID");
				} 
				else
				{
					_logger.Info("Machine GUID OK");
					return;
				}
				
				Guid code;
				
				// The key is opened once for both checks; if the key itself is missing, nothing is
				// stored and ClientGUID stays unset, so the check repeats on the next start.
				using (RegistryKey cryptography = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
				if (cryptography != null)
				{
					if (cryptography.GetValue("MachineGuid") != null)
					{
						// The Guid constructor throws on a malformed string; the outer catch logs
						// and swallows that like any other error, so startup continues.
						code = new Guid(cryptography.GetValue("MachineGuid").ToString());
					} 
					else
					{
						code = GUUID.GetNewGUID();						
					}
					
					Properties.Settings.Default.ClientGUID = code;
					
					Properties.Settings.Default.Save();
					
					_logger.Info("New Machine GUID: " + code.ToString() );
				}
				
			} catch (Exception ex) {
				_logger.Error(ex.Message);
			}
		}
		
		private void SubscribeToShellViewAction()
		{
			
			//
			//Menu -> TransportDeliveryGroup
			//
			View.ShowSupplyList += new Action(ShowSupplyList);
			View.NewSupply += new Action(NewSupply);
			View.ShowShippingList += new Action(ShowShippingList);
			View.NewShip += new Action(NewShip);
			
			//
			//Menu -> EvidenceGroup
			//
			View.ShowNoticeList += new Action(ShowNoticeList);
			View.ShowVehicleList += new Action(ShowVehicleList);
			// Raised by the view; the timer enabled in _splash_Disposed drives the periodic count.
			View.GetVehicleCount += new Action(GetVehicleCount);
			View.EvacuationAlert += new Action(CallEvacuationAlert);
            
			//
			//Menu -> UserGroup
			//
			View.ShowUsers += new Action(ShowUsersList);
			View.LoginUser += new Action(CallLogin);
			View.LogoutUser += new Action(LogoutUser);
			
			//
			//Menu -> ReturnTransportGroup
			//
			View.ShowRetTransportList += new Action(ShowReturnTransportList);
			
			//
			//Menu -> OtherVisitGroup
			//
			View.ShowOtherVisitList += new Action(ShowOtherVisitList);
			
			//
			//Menu -> VIPGroup
			//
			View.ShowVIPPersonList += new Action(ShowVIPPersonList);
			View.ShowVIPVehicleList += new Action(ShowVIPVehicleList);
			
			
			//
			//GATE 1 & GATE 2
			//			
			View.GATE_PANEL_1.SupplyIN	+= new Action<int>(SupplyEntryOnGate);
			View.GATE_PANEL_1.SupplyOUT += new Action<int>(SupplyExitOnGate);
			View.GATE_PANEL_2.SupplyIN	+= new Action<int>(SupplyEntryOnGate);
			View.GATE_PANEL_2.SupplyOUT +=new Action<int>(SupplyExitOnGate);

			View.GATE_PANEL_1.ShippingIN += new Action<int>(ShippingEntryOnGate);
			View.GATE_PANEL_1.ShippingOUT += new Action<int>(ShippingExitOnGate);
			View.GATE_PANEL_2.ShippingIN += new Action<int>(ShippingEntryOnGate);
			View.GATE_PANEL_2.ShippingOUT += new Action<int>(ShippingExitOnGate);
			
			View.GATE_PANEL_1.OtherVisitIN  += new Action<int>(OtherVisitEntryOnGate);
			View.GATE_PANEL_1.OtherVisitOUT += new Action<int>(OtherVisitExitOnGate);
			View.GATE_PANEL_2.OtherVisitIN  += new Action<int>(OtherVisitEntryOnGate);
			View.GATE_PANEL_2.OtherVisitOUT += new Action<int>(OtherVisitExitOnGate);
			
			View.GATE_PANEL_1.ReturnTransportIN  += new Action<int>(RetTransportEntryOnGate);
			View.GATE_PANEL_1.ReturnTransportOUT += new Action<int>(RetTransportExitOnGate);
			View.GATE_PANEL_2.ReturnTransportIN  += new Action<int>(RetTransportEntryOnGate);
			View.GATE_PANEL_2.ReturnTransportOUT += new Action<int>(RetTransportExitOnGate);
			
			View.GATE_PANEL_1.CarStatusIN += new Action<int>(CarStatusEntryOnGate);
			View.GATE_PANEL_1.CarStatusOUT += new Action<int>(CarStatusExitOnGate);
			View.GATE_PANEL_2.CarStatusIN += new Action<int>(CarStatusEntryOnGate);
			View.GATE_PANEL_2.CarStatusOUT += new Action<int>(CarStatusExitOnGate);
		}

		public virtual void SetStatusMessageLabel(string message)
		{
			View.SetStatusLabelMessage(message);
		}
		
		private void ActionISPrValid( bool val )
		{
			if (val == true) {
				return;
			}
			
			View.DisableMenuControls();
			
			using ( ALMessageBox msg = new ALMessageBox() )
			{
				string message = "Nie można odnaleźć zestawu zależnego Microsoft.Windows.Common-Controls,language=\"&#x2a;\",processorArchitecture=\"amd64\",publicKeyToken=\"6595b64144ccf1df\",type=\"win32\",version=\"6.0.0.0\".";
				msg.ShowMessage(message, "Błąd", MessageBoxIcon.Hand);

			}
			
		}
		
		/// <summary>
		/// With no administrator, the user may open the user list to create one. Cancel returns
		/// without showing the login dialog. Login continues after UserList whether or not an
		/// administrator now exists.
		/// </summary>
		private void CallLogin()
		{
			try {
				if (DataContext.UPRS_User.Count(x => x.IsAdmin == true) == 0 ) {
					if (System.Windows.Forms.MessageBox.Show("Brak użytkownika typu administrator! Utwórz nowego", "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK) {
						new ElbeRel.Presenter.User.UserList();
					} else {
						return;
					}
				}				
			} catch (Exception ex) {
				// A failing query, for example with the database unreachable, logs a warning and
				// skips login, leaving the controls as they were.
				_logger.Warn(ex.Message, ex);
				return;
			}
			
			
			User.UserLogin ul = new User.UserLogin();
			
			int uid;
			if ( ul.LoginUser(out uid) ) {
				
				// An existing session for the same user id is replaced only on Yes. No, like a
				// failed login, leaves only the login control enabled.
				if (UserSession.Instance.IsTheyActiveSession(uid)) {
					
					if (System.Windows.Forms.MessageBox.Show("Istnieją aktywne sesje dla użytkownika. Czy zakończyć trwające sesję?", "Błąd sesji", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
						
						UserSession.Instance.EndSession(uid);						
						CreateUserSession(uid);
						
					} else {
						View.DisableAllControlsButLogin();
						View.SetLoginBtnAction(true);
						return;
					}
				} else {					
					CreateUserSession(uid);
				}
			} else {
				View.DisableAllControlsButLogin();
				View.SetLoginBtnAction(true);
			}
			
		}
		
		/// <summary>
		/// On success it updates the session label, enables the menus, switches the login button to
		/// logout and starts a new session-check timer. On failure it shows the message returned by
		/// CreateSession. Callers ignore the return value.
		/// </summary>
		private bool CreateUserSession(int uid)
		{
			string message;
			if ( UserSession.Instance.CreateSession(uid, out message) ) {
				View.SetSessionInfo("Zalogowany jako: " + UserSession.Instance.UName);
				View.EnableAllMenuControls();
				View.SetLoginBtnAction(false);
				
				InitCheckSessionTimer();
				
				return true;
			} else {
				
				using ( ALMessageBox msg = new ALMessageBox() )
				{
					msg.ShowMessage(message, "Informacja", MessageBoxIcon.Warning);
				}

				View.DisableAllControlsButLogin();
			}
			return false;
		}
		
		/// <summary>
		/// Stops the timer started by CreateUserSession and returns the view to the logged-out
		/// state. If EndSession reports failure, nothing is reset and an error box is shown
		/// instead.
		/// </summary>
		private void LogoutUser()
		{
			if ( UserSession.Instance.EndSession() ) {
				_checkSessionTmr.Stop();
				
				View.SetSessionInfo("Niezalogowany");
				View.SetLoginBtnAction(true);
				View.DisableAllControlsButLogin();
				
				View.ClearLayout();
				
			} else {
				
				using ( ALMessageBox msg = new ALMessageBox() )
				{
					msg.ShowMessage("Wystąpił problem podczas wylogowywania!", "Błąd", MessageBoxIcon.Hand);
				}
			}
		}

		private void InitCheckSessionTimer()
		{
			
			// System.Timers.Timer raises Elapsed on a thread-pool thread and repeats until
			// stopped. A new instance is created for each session.
			_checkSessionTmr = new System.Timers.Timer(CHECK_SESSION_TMR_INTVAL);
			_checkSessionTmr.Elapsed += new System.Timers.ElapsedEventHandler(_checkSessionTmr_Elapsed);
			_checkSessionTmr.Start();
			
		}
		
		private void _checkSessionTmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (!UserSession.Instance.SessionValid()) {
				// The timer is stopped before the blocking MessageBox, so no further ticks raise
				// another invalid-session box every 3 seconds while it is open.
				_checkSessionTmr.Stop();
				
				_logger.Info("Wykryto nieprawidłową sesje dla użytkownika: " + UserSession.Instance.ULogin);
				
				MessageBox.Show(
					"Sesja dla użytkownika: " + UserSession.Instance.ULogin + " została zakończona. Nastąpi wylogowanie z programu.","Błąd sesji",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				
				View.DisableGUI();
				
			}
		}
		
		//
		//Bramy
		//
		
		private void InitGate()
		{
			// These numbers are what the panels pass to the gate handlers. Panel 2 always gets the
			// opposite of panel 1. For example, GateNormalDirection true gives panel 1 true and
			// panel 2 false, and the same pairing applies to the order panels.
			View.GATE_PANEL_1.GateNo = 1;
			View.GATE_PANEL_2.GateNo = 2;
			
			View.GATE_PANEL_1.ChangeDirection(Properties.Settings.Default.GateNormalDirection);
			View.GATE_PANEL_2.ChangeDirection(!Properties.Settings.Default.GateNormalDirection);

			View.GATE_ORDER_1.ChangeDirection(Properties.Settings.Default.GateNormalDirection);
			View.GATE_ORDER_2.ChangeDirection(!Properties.Settings.Default.GateNormalDirection);
			
			View.SetComboGateSetting(Properties.Settings.Default.GateNormalDirection);
		
			View.ChangeGateDirection += ChangeGateDirection;
		}
		
		/// <summary>
		/// Does nothing when the requested direction equals the saved one. Otherwise it applies the
		/// same opposite pairing as InitGate and persists the setting immediately.
		/// </summary>
		private void ChangeGateDirection(bool normaldirection)
		{
			// The method name is read from the current stack frame, so the log line names
			// whichever handler made the call.
			_logger.Debug(string.Format("Call: {0}, NormalDirection: {1}", new StackFrame().GetMethod().Name, normaldirection));
			
			_logger.Info("Zmiana kierunku dla bram. Normalny [?]: " + normaldirection);
			
			if (Properties.Settings.Default.GateNormalDirection != normaldirection) {
				View.GATE_PANEL_1.ChangeDirection(normaldirection);
				View.GATE_PANEL_2.ChangeDirection(!normaldirection);

				View.GATE_ORDER_1.ChangeDirection(normaldirection);
				View.GATE_ORDER_2.ChangeDirection(!normaldirection);
				
				Properties.Settings.Default.GateNormalDirection = normaldirection;
				Properties.Settings.Default.Save();
			}
			
		}
		
		//
		//TransportDeliveryGroup Actions
		//
		private void ShowSupplyList()
		{
			Supply.SupplyList  supplyList = new ElbeRel.Presenter.Supply.SupplyList();
			View.Display(supplyList.View);
		}
		
		private void NewSupply()
		{

			new Supply.NewSupply();		
			View.RefreshUserControl();

		}
		
		private void SupplyEntryOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));
			// Each gate handler creates the presenter for that action with the gate number, then
			// refreshes whatever control the shell is displaying.
			new Supply.SupplyAction( Supply.SupplyAction.ActionType.In, gateNo );		
			View.RefreshUserControl();
		}
		
		private void SupplyExitOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));
			new Supply.SupplyAction( Supply.SupplyAction.ActionType.Out, gateNo );		
			View.RefreshUserControl();
		}
		
		private void ShowShippingList()
		{
			Shipping.ShippingList  shippingList = new ElbeRel.Presenter.Shipping.ShippingList();
			View.Display(shippingList.View);	
		}
		
		private void NewShip()
		{
			
		}
		
		private void ShippingEntryOnGate(int gate)
		{
			new Shipping.NewShipping( gate );
			View.RefreshUserControl();
		}
		
		private void ShippingExitOnGate(int gate)
		{
			new Shipping.ShippingExit( gate );
			View.RefreshUserControl();
		}
		
		//
		// Evidence Actions
		//
		
		private void ShowNoticeList()
		{
			Notice.NoticeList noticeList = new ElbeRel.Presenter.Notice.NoticeList();
			View.Display(noticeList.View);	
		}
		
		private void ShowVehicleList()
		{
			Vehicle.VehicleList vehicleList = new ElbeRel.Presenter.Vehicle.VehicleList();
			View.Display(vehicleList.View);
		}
		
		private void CreateBGWorkerVehicleCount()
		{
			bgWorkerVehicleCount = new System.ComponentModel.BackgroundWorker();
			bgWorkerVehicleCount.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerVehicleCount_DoWork);
			bgWorkerVehicleCount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorkerVehicleCount_RunWorkerCompleted);
			
		}
		
		private void bgWorkerVehicleCount_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// If the worker left Result null (connection down or query failed), Convert.ToInt32
			// returns 0, so the view shows 0.
			View.SetVehicleCount( Convert.ToInt32( e.Result));
		}
		
		private void bgWorkerVehicleCount_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The count query is skipped while the connection is flagged down, so a lost database
			// doesn't produce an error on every tick.
			if ( SQLCONN_OK ) {
				try {
					e.Result = DataContext.UPRS_Vehicle.Count();
				} catch (Exception ex) {
					_logger.Error(ex.Message);
				}
				
			}
		}		
		 
		/// <summary>
		/// Each tick of the view timer starts one count unless the previous one is still running.
		/// </summary>
		private void GetVehicleCount()
		{
			// Calling RunWorkerAsync on a busy worker throws InvalidOperationException, so the
			// IsBusy check is needed.
			if (!bgWorkerVehicleCount.IsBusy) {
				bgWorkerVehicleCount.RunWorkerAsync();
			}
		}
		
		//
		//ReturnTransport Actions
		//
		private void ShowReturnTransportList()
		{
			ReturnTransport.ReturnTransportList retTransportList = 
					new ElbeRel.Presenter.ReturnTransport.ReturnTransportList();
			View.Display(retTransportList.View);			
		}
		
		private void RetTransportEntryOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));
			new ReturnTransport.NewReturnTransport(  gateNo );		
			View.RefreshUserControl();
		}
		
		private void RetTransportExitOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));
			// Exit goes through RetTransportAction with ActionType.Out, while entry uses its own
			// NewReturnTransport presenter.
			new ReturnTransport.RetTransportAction( gateNo, VDRS_BRIVOTOData.ActionType.Out );		
			View.RefreshUserControl();
		}
		
		//
		//OtherVisit Actions
		//
		private void OtherVisitEntryOnGate(int gateno)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateno));
			new OtherVisit.NewVisit(gateno);		
			View.RefreshUserControl();
		}
		
		private void OtherVisitExitOnGate(int gateno)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateno));
			new OtherVisit.VisitAction(gateno, VDRS_BRIVOTOData.ActionType.Out);		
			View.RefreshUserControl();
		}
		
		private void ShowOtherVisitList()
		{
			OtherVisit.OtherVisitList  otherVisitList = new ElbeRel.Presenter.OtherVisit.OtherVisitList();
			View.Display(otherVisitList.View);	
		}
		
		//
		//VIPPerson Actions
		//
		private void ShowVIPPersonList()
		{
			VIP.VIPPersonList vipList = new ElbeRel.Presenter.VIP.VIPPersonList();
			View.Display(vipList.View);	
		}
		
		//
		//VIPVehicle Actions
		//
		private void ShowVIPVehicleList()
		{
			VIP.VIPVehicleList vipList = new ElbeRel.Presenter.VIP.VIPVehicleList();
			View.Display(vipList.View);	
		}
		
		//
		//CarStatus Actions
		//
		private void CarStatusEntryOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));

			// VehicleRegister supplies a licence plate for this gate and direction. The quick
			// status view opens only for a non-empty plate, but the refresh always runs.
			var vReg = new VehicleRegister(gateNo, VDRS_BRIVOTOData.ActionType.In);
			var licPlate = vReg.GetLicPlate();
			if (!string.IsNullOrEmpty(licPlate)) {
				new ElbeRel.Presenter.VehicleStatus.QuickVehicleStatus(licPlate);
			}
			
			View.RefreshUserControl();
		}
		
		private void CarStatusExitOnGate(int gateNo)
		{
			_logger.Debug(string.Format("Call: {0}, gateno: {1}", new StackFrame().GetMethod().Name, gateNo));
			
			var vReg = new VehicleRegister(gateNo, VDRS_BRIVOTOData.ActionType.Out);
			var licPlate = vReg.GetLicPlate();
			if (!string.IsNullOrEmpty(licPlate)) {
				new ElbeRel.Presenter.VehicleStatus.QuickVehicleStatus(licPlate);
			}
			
			View.RefreshUserControl();
		}
		
		//
		//UserActions
		//
		private void ShowUsersList()
		{
			// Non-admins are refused here, while CallLogin opens the user list without this check
			// only when no administrator exists yet.
			if (UserSession.Instance.IsAdmin) {
				new User.UserList();
			} else {
				System.Windows.Forms.MessageBox.Show("Brak uprawnień do wykonania procedury!","Brak uprawnień",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		
		//
		//EvacuationAlert
		//
		private void CallEvacuationAlert()
		{
			new Vehicle.AlertEvacuation();
		}
	}
}
