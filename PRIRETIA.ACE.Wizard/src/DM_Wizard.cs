/*
 * Runs a display setup wizard as a modal Windows Forms dialog that works against a separately
 * running "Runtime" component. Main either runs the wizard in this process behind a named mutex or
 * starts CLI.EXE instead. In-process, it connects to the published runtime and builds DM_Wizard.
 * ConnectToRuntime then picks one graphics adapter, finds that adapter's MMVideo, CV and TV
 * aspects, and returns a RuntimeConnectionResult that decides between showing the dialog and
 * showing an error message. The pages read shared state from the form, mainly adapterList,
 * firstPRIRETIASpecificAdapter, DisplayConnected and the aspect fields. Load subscribes to
 * runtime, caste and aspect notifications that refresh the current page, and Closed unsubscribes
 * them, so ConnectToRuntime and AddPages must run before ShowDialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.IO;
using PRIRETIA.ACE.LOG.Foundation;
using PRIRETIA.ACE.Wizard.Foundation;
using PRIRETIA.ACE.CLI.Foundation;
using PRIRETIA.ACE.CLI.Caste.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceProperty2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceCV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.DeviceTV2.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared;
using PRIRETIA.ACE.Skin;
using PRIRETIA.ACE.CLI.Aspect.CustomFormats.Graphics.Shared;
using PRIRETIA.ACE.CLI.Aspect.CustomFormatSelection.Graphics.Dashboard.Shared;
using PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared;

using MBRO = PRIRETIA.ACE.LOG.Foundation.IMBRO;

namespace PRIRETIA.ACE.Wizard
{
    /// <summary>
    /// The wizard form itself, and also the observer that the runtime calls back. Main publishes it
    /// under "Wizard.DisplayManager" so a second launch can reach it through IClient.Show.
    /// </summary>
    public class DM_Wizard : WizardForm, IObserveAspectValueChanges, IObserveCasteValueChanges, IObserveComponentExiting, IObserveSkinMolting, IClient, MBRO
    {
        /// <summary>
        /// Outcome of the instance ConnectToRuntime. Main maps each failure value to a log text and
        /// a localized message; only Success opens the wizard.
        /// </summary>
        public enum RuntimeConnectionResult
        {
            /// <summary>
            /// Set as soon as one named graphics adapter is added, but it can still be replaced by
            /// nonPRIRETIASpecificAdapter after the adapter loop.
            /// </summary>
            Success = 0,
            /// <summary>
            /// No active PRIRETIA-specific adapter was found among the named ones; Main's log text
            /// suggests Remote Desktop as one cause.
            /// </summary>
            nonPRIRETIASpecificAdapter,
            /// <summary>
            /// Chosen when the caste reports zero adapters while wmiSupport is true.
            /// </summary>
            noPRIRETIADriver,
            /// <summary>
            /// Chosen when the caste reports zero adapters and wmiSupport is false.
            /// </summary>
            noWMISupported,
            noSCaste,
            noICaste,
            /// <summary>
            /// Default result, also used when the runtime passed in is null or any exception
            /// escapes the connection steps.
            /// </summary>
            nonRuntime
        }

        /// <summary>
        /// The constructor picks FullScreenVideo only for an MMVideo launch; any other launch gets
        /// Desktop.
        /// </summary>
        public enum Views
        {
            Desktop,
            FullScreenVideo,
        }

        /// <summary>
        /// Taken from the first command-line argument in Main. None also decides that AddPages
        /// includes the first and fifth pages.
        /// </summary>
        public enum WizardLaunchFrom
        {
            None = 0,
            DisplayManager,
            MMVideo
        }

        #region Fields
        /// <summary>
        /// Last caste accepted by NotifyeeCasteValueChanges. It stays null until the first
        /// notification, so that first notification is always accepted. ConnectToRuntime uses a
        /// local of the same name and does not set this field.
        /// </summary>
        private SCaste sCaste = null;
        /// <summary>
        /// Counts DisplayConnected entries whose displayStatus is true. For example, statuses
        /// false, true, true give 2. A null or empty list gives 0.
        /// </summary>
        public int numDisplaySelected
        {
            get
            {
                int iRet = 0;
                if ((null != DisplayConnected) && 0 < DisplayConnected.Count)
                {
                    foreach (DISPLAYINFO di in DisplayConnected)
                    {
                        if ( di.displayStatus )
                            ++iRet;
                    }
                }
                return iRet;
            }
        }

        /// <summary>
        /// Set by Check2SelectedDevicesAllowable when the pair fits the controllers only in
        /// reversed order. It is reset on each call.
        /// </summary>
        private bool _swap2SelectedDeviceNeeded = false;
        public bool swap2SelectedDeviceNeeded
        {
            get { return this._swap2SelectedDeviceNeeded; }
        }

        /// <summary>
        /// Position in DisplayConnected of the first entry with displayStatus true, or -1 if there
        /// is none. This is a list position, not a displayIndex.
        /// </summary>
        public int firstSelectedDisplay
        {
            get
            {
                int iRet = -1;
                if ((null != DisplayConnected) && 0 < DisplayConnected.Count)
                {
                    for( int i = 0; i < DisplayConnected.Count; ++i )
                    {
                        DISPLAYINFO di = DisplayConnected[i] as DISPLAYINFO;
                        if ( di.displayStatus )
                        {
                            iRet = i;
                            break;
                        }
                    }
                }
                return iRet;
            }
        }

        /// <summary>
        /// Position of the second entry with displayStatus true. For example, statuses true, false,
        /// true give 2. It is -1 when fewer than two entries are selected.
        /// </summary>
        public int secondSelectedDisplay
        {
            get
            {
                int iRet = -1;
                if ((null != DisplayConnected) && 0 < DisplayConnected.Count)
                {
                    // Marks that the first selected entry has been passed, so the next selected
                    // one is the answer.
                    bool b1stSelected = false;
                    for (int i = 0; i < DisplayConnected.Count; ++i)
                    {

                        DISPLAYINFO di = DisplayConnected[i] as DISPLAYINFO;
                        if (di.displayStatus)
                        {
                            if (b1stSelected)
                            {
                                iRet = i;
                                break;
                            }
                            else
                            {
                                b1stSelected = true;
                            }
                        }
                    }
                }
                return iRet;
            }
        }

        /// <summary>
        /// Reads the link manner from the chosen adapter's current mapping. It returns Undefined
        /// when there is no adapter list or no chosen adapter.
        /// </summary>
        public PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM currMode
        {
            get
            {
                PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM manner = PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.Undefined;
                if ( (null != adapterList) 
                    && 0 <= this.firstPRIRETIASpecificAdapter )
                {
                    SGraphicsAdapter sga = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    // Reading this property also assigns Control.T to Control.L on the adapter's
                    // mapping object. CloneInfo then fills a new MAPPINGINFO from L, and the
                    // manner is read from that new object.
                    sga.displaysManagerInfo.mapping.Control.L = sga.displaysManagerInfo.mapping.Control.T;
                    PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MAPPINGINFO info_mapping = new PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MAPPINGINFO();
                    info_mapping.CloneInfo(sga.displaysManagerInfo.mapping.Control.L);
                    manner = info_mapping.linkInfo.manner;
                }

                return manner;
            }
        }	

        /// <summary>
        /// Result is 0, 1 or 2. It is 1 when exactly one display is active, that display is a CV
        /// display, populateUIArgs exists and the DeviceCV aspect is held. It is 2 in the same case
        /// when only DeviceCV2 was found. It is 0 otherwise. The observer uses 1 and 2 to decide
        /// which CV pages to refresh.
        /// </summary>
        public int iCVOn
        {
            get
            {
                int iRet = 0;
                int iDisplayActiveCount = 0;
                if ((null != DisplayConnected) && 0 < DisplayConnected.Count)
                {
                    foreach (DISPLAYINFO di in DisplayConnected)
                    {
                        if (di.displayStatus)
                        {
                            ++iDisplayActiveCount;

                            // An active CV display leaves iRet at 0 when ConnectToRuntime found
                            // neither CV aspect, because populateUIArgs is then null.
                            if (DISPLAYTYPE.CV == di.displayShowType)
                            {
                                if (null != populateUIArgs)
                                {
                                    // ConnectToRuntime tries DeviceCV first, so a non-null
                                    // sDeviceCV means the DeviceCV path was taken, and a null one
                                    // means the DeviceCV2 path.
                                    if (null != sDeviceCV)
                                    {
                                        iRet = 1;
                                    }
                                    else
                                        iRet = 2;
                                }
                            }
                        }
                    }
                }

                // none or more than one display devices involved selected
                // percudure of CV disable / enable needed!
                if (1 != iDisplayActiveCount )
                    iRet = 0;

                // Example: two active displays, one of them CV, give iDisplayActiveCount 2, so the
                // result is reset to 0 whatever the loop found.
                return iRet;
            }
        }

        // get total display devices count
        public int maxConnectedDisplays
        {
            // Number of entries in the chosen adapter's availableDisplays, which includes displays
            // that are not selected. It is 0 when no adapter was chosen.
            get
            {
                int iRet = 0;
                if (-1 != this.firstPRIRETIASpecificAdapter)
                {
                    SGraphicsAdapter sga = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    iRet = sga.displaysManagerInfo.availableDisplays.Length;
                }
                return iRet;
            }
        }

        // to indicate there is extend or clone mode to support mapping change
        public bool bMappingChangeSupported
        {
            // True when the chosen adapter supports extended, clone or stretch layout. All three
            // false, or no usable adapter, give false.
            get
            {
                bool bRet = false;
                if ((null != adapterList) && 0 < adapterList.Count && 0 <= firstPRIRETIASpecificAdapter)
                {
                    SGraphicsAdapter sga = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    bRet = (sga.displaysManagerExtendedSupported || sga.displaysManagerCloneSupported || sga.displaysManagerStretchSupported);
                }

                return bRet;
            }
        }

		/// <summary>
		/// Prefix of the settings key handed to PopulateUIArgs. For display index 3 the key becomes
		/// Dashboard\Graphics\DeviceCV.3.
		/// </summary>
		private const string     RegistryPrefixes            = @"Dashboard\Graphics\";
		/// <summary>
		/// Section name read by CheckIntegratedLCD when the driver registry does not enable the
		/// integrated LCD flag.
		/// </summary>
		private const string     Dashboard_Name              = "Dashboard";
        /// <summary>
        /// Looked up in the current directory, which the static constructor sets to the application
        /// base directory. A file found there wins over the embedded icon.
        /// </summary>
        private const string		BRANDING_ICON_FILE_NAME		= "branding.ico";

        /// <summary>
        /// Runtime bound in ConnectToRuntime. Load subscribes to its exit and skin events, and
        /// Closed unsubscribes and clears it.
        /// </summary>
        private IComponent iRuntime = null;

		/// <summary>
		/// Pages are created in AddPages. Observer callbacks use fourthPage, secondPage and the two
		/// format pages, so AddPages has to run before Load wires them.
		/// </summary>
		private FirstPage     firstPage     = null;
		private SecondPage    secondPage    = null;
		private ThirdPage     thirdPage     = null;
		private FourthPage    fourthPage    = null;
		private FifthPage     fifthPage     = null;
        private CVFormatPage  cvformatPage  = null;
        private CV2FormatPage cv2formatPage = null;

        /// <summary>
        /// Only one of sDeviceCV and sDeviceCV2 is normally set, because ConnectToRuntime asks for
        /// DeviceCV2 only when DeviceCV is missing for that display.
        /// </summary>
        private SDeviceCV sDeviceCV = null;
        private SDeviceCV2 sDeviceCV2 = null;

		/// <summary>
		/// Delegates are kept in fields so Closed can remove the same instances it added in Load.
		/// </summary>
		private NotifyCaste       notifyCasteValueChanges  = null;
		private CasteValueChanges myCasteValueChanges      = null;

		private NotifyAspect      notifyAspectValueChanges = null;
		private AspectValueChanges myAspectValueChanges    = null;

        private NotifyComponent notifyComponentExiting = null;
        private ComponentExiting myComponentExiting = null;

        private NotifySkin notifySkinMolting = null;
        private SkinMolting mySkinMolting = null;

        /// <summary>
        /// Built in SetupSkin with pbList. NotifyeeSkinMolting skips reapplying a skin when the
        /// factory is null.
        /// </summary>
        public PRIRETIA.ACE.Skin.SkinFactory skinFactory = null;

		/// <summary>
		/// Runtime adapter index chosen in ConnectToRuntime or RefreshSettings, or -1 when no
		/// active PRIRETIA-specific adapter exists. It indexes adapterList and is also passed to
		/// the caste as the adapter number. Several members check for -1 before indexing
		/// adapterList.
		/// </summary>
		public	int			firstPRIRETIASpecificAdapter = -1;
		/// <summary>
		/// Adapters with a non-empty name, in runtime order. RefreshSettings clears and refills it.
		/// </summary>
		public	ArrayList	adapterList             = new ArrayList();
        /// <summary>
        /// Passed to SkinFactory in SetupSkin; it is not filled by this class.
        /// </summary>
        public ArrayList pbList = new ArrayList();

        // Member variables about SGraphicsCaste
		public SGraphicsCaste	    sGraphicsCaste = null;
        /// <summary>
        /// Same caste object as sCaste.iCaste from ConnectToRuntime. RefreshSettings, the mapping
        /// checks and CheckIntegratedLCD all go through it.
        /// </summary>
        public IGraphicsCaste iGraphicsCaste = null;

		/// <summary>
		/// Built and merged by GetConnectedDisplay. Each entry's displayStatus is the selection
		/// flag that the counting properties read.
		/// </summary>
		public	ArrayList DisplayConnected   = new ArrayList();
        /// <summary>
        /// Chosen layout. NotifyeeCasteValueChanges re-applies extend on the fourth page when this
        /// is EXTENDED.
        /// </summary>
        public PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM DisplayModeSelected = PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.Undefined;

        public bool bLaunchACE = false;
        /// <summary>
        /// While true, observer callbacks still store newer aspects and casts but do not redraw any
        /// page.
        /// </summary>
        public bool bPagesOnSet = false;
        /// <summary>
        /// Set from the launch argument. None means the full page set, including the first and
        /// fifth pages.
        /// </summary>
        public WizardLaunchFrom LaunchedFrom = WizardLaunchFrom.None;
        public Views ViewSelected = Views.Desktop;

        // Member variables about SMMVideo
        public SMMVideo sMMVideoAspect = null;
        public SDeviceTV  sDeviceTV = null;
        public SDeviceTV2  sDeviceTV2 = null;
        /// <summary>
        /// Set when the chosen adapter exposes an MMVideo aspect.
        /// </summary>
        public bool bMMVideoSupported = false;

        /// <summary>
        /// Created only for a CV display whose DeviceCV or DeviceCV2 aspect exists. If several CV
        /// displays qualify, the last one in availableDisplays wins.
        /// </summary>
        public PopulateUIArgs populateUIArgs = null;
        /// <summary>
        /// Result of CheckIntegratedLCD, computed once during ConnectToRuntime.
        /// </summary>
        public bool bIntegratedLCD = false;

        #endregion

        #region Methods
		/// <summary>
		/// Exceptions from layout are logged and swallowed, so Main still gets an instance even if
		/// resource loading fails partway.
		/// </summary>
		public DM_Wizard(WizardLaunchFrom LaunchedFrom)
		{
			try
			{
				InitializeComponent();

                this.LaunchedFrom = LaunchedFrom;
                // Example: launched with MMVIDEO gives FullScreenVideo; DASHBOARD or no argument
                // gives Desktop.
                this.ViewSelected = (WizardLaunchFrom.MMVideo == LaunchedFrom) ? Views.FullScreenVideo : Views.Desktop;
            }
			catch(Exception e)
			{
                Services.Exception(e);
			}
		}

		/// <summary>
		/// Loads button and form layout from the form's resources, using the current UI culture,
		/// which Main sets before constructing the form. It also wires Load and Closed, which do
		/// the observer subscription and cleanup.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DM_Wizard));
			this.SuspendLayout();
			// 
			// m_backButton
			// 
			this.m_backButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_backButton.FlatStyle")));
			this.m_backButton.Location = ((System.Drawing.Point)(resources.GetObject("m_backButton.Location")));
			this.m_backButton.Name = "m_backButton";
			this.m_backButton.Size = ((System.Drawing.Size)(resources.GetObject("m_backButton.Size")));
			this.m_backButton.Text = resources.GetString("m_backButton.Text");
			// 
			// m_nextButton
			// 
			this.m_nextButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_nextButton.FlatStyle")));
			this.m_nextButton.Location = ((System.Drawing.Point)(resources.GetObject("m_nextButton.Location")));
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Size = ((System.Drawing.Size)(resources.GetObject("m_nextButton.Size")));
			this.m_nextButton.Text = resources.GetString("m_nextButton.Text");
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cancelButton.FlatStyle")));
			this.m_cancelButton.Location = ((System.Drawing.Point)(resources.GetObject("m_cancelButton.Location")));
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = ((System.Drawing.Size)(resources.GetObject("m_cancelButton.Size")));
			this.m_cancelButton.Text = resources.GetString("m_cancelButton.Text");
			// 
			// m_finishButton
			// 
			this.m_finishButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_finishButton.FlatStyle")));
			this.m_finishButton.Location = ((System.Drawing.Point)(resources.GetObject("m_finishButton.Location")));
			this.m_finishButton.Name = "m_finishButton";
			this.m_finishButton.Size = ((System.Drawing.Size)(resources.GetObject("m_finishButton.Size")));
			this.m_finishButton.Text = resources.GetString("m_finishButton.Text");
			// 
			// m_separator
			// 
			this.m_separator.Name = "m_separator";
			// 
			// DM_Wizard
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");

            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));

			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));

			this.Icon = GetBrandingIcon(resources);

			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DM_Wizard";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.DM_Wizard_Load);
			this.Closed += new System.EventHandler(this.DM_Wizard_Closed);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Runtime found by the static ConnectToRuntime. Main passes it to the instance
        /// ConnectToRuntime and reads its language and skin.
        /// </summary>
        public static IComponent iRT = null;
		static DM_Wizard()
		{
            // Makes Environment.CurrentDirectory point at the executable's folder before any
            // instance exists, because the branding icon and CLI.EXE are found relative to it.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
		}
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            // Kept outside the try block so finally can release it. It stays null when OldStyle is
            // false.
            Mutex    wizardMutex = null;	//the mutex object
            bool     bCreatedNew = false;
            string   strErr      = null;
            // Default message shown when an exception occurs before any case assigns a localized
            // text.
            string   strErrMsg   = "CATALYST Control Center Desktop Setup Wizard was unable to start. One possible reason is that the Runtime process is unavailable.";

            String[] sa = new String[1];
            sa[0] = "";
            // A true OldStyle setting runs the wizard in this process. Otherwise the else branch
            // starts CLI.EXE with the Wizard argument and this process does nothing more.
            if (Services.TRUE(Services.ReadSettingFromSystem(sa, "OldStyle")))
            {
                // bCreatedNew is the mutex's createdNew flag, so it is true only in the first process
                // that created "Wizard.DisplayManager". Only that process runs the wizard and
                // later releases the mutex.
                wizardMutex = new Mutex(false, "Wizard.DisplayManager", out bCreatedNew);

                if (bCreatedNew)
                {
                    // The creating process takes ownership here and holds it until the finally
                    // block. A later launch sees bCreatedNew false and never waits.
                    wizardMutex.WaitOne();
                }

                try
                {
                    if (bCreatedNew)
                    {
                        // Comparison is case-insensitive through ToUpper. Any other first
                        // argument, or none, leaves None.
                        WizardLaunchFrom LaunchedFrom = WizardLaunchFrom.None;
                        StringHolder sHolder = new StringHolder();
                        // Runs before the runtime lookups below, which go through Services.
                        // Services.Destroy in finally pairs with it.
                        Services.DefaultDomainInitialize(false, "DM_Wizard", ShellType.CCC);
                        if (0 < args.Length)
                        {
                            switch (args[0].ToUpper())
                            {
                                case "DASHBOARD": LaunchedFrom = WizardLaunchFrom.DisplayManager;
                                    break;
                                case "MMVIDEO": LaunchedFrom = WizardLaunchFrom.MMVideo;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Waits up to about three seconds for the runtime; on failure the
                        // nonRuntime message is shown.
                        if (ConnectToRuntime())
                        {
                            String sCultCode = iRT.Language.code;
                            // The culture is switched before the form is built so its resources
                            // load in the runtime's language.
                            if (Thread.CurrentThread.CurrentUICulture.Name != sCultCode)
                            {
                                Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCultCode, false);
                            }

                            DM_Wizard wizard = new DM_Wizard(LaunchedFrom);
                            if (null != wizard)
                            {
                                // Only Success opens the dialog. Each failure fills strErr for the
                                // log and strErrMsg for the warning dialog. A value with no case
                                // leaves strErr null, so nothing is shown.
                                RuntimeConnectionResult resultRuntimeConn = wizard.ConnectToRuntime(iRT);
                                switch (resultRuntimeConn)
                                {
                                    case DM_Wizard.RuntimeConnectionResult.Success:
                                        {
                                            // Publishing before ShowDialog lets a second launch
                                            // find this instance while the dialog is open.
                                            Services.PublishObject(wizard,  "Wizard.DisplayManager");

                                            if (WizardLaunchFrom.MMVideo == LaunchedFrom)
                                            {
                                                // For a video launch the wizard skips ahead. It
                                                // starts on FourthPage when the current mode is
                                                // EXTENDED, MIRROR or STRETCH, and on ThirdPage
                                                // otherwise, for example when the mode is Undefined.
                                                // This must be set before AddPages and ShowDialog.
                                                wizard.FirstLoadPage = (wizard.currMode != PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.EXTENDED
                                                                        && PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.MIRROR != wizard.currMode
                                                                        && PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.STRETCH != wizard.currMode) ? "ThirdPage" : "FourthPage";
                                            }

                                            // The pages are added after ConnectToRuntime because
                                            // several page constructors receive this wizard and
                                            // may read its adapter and aspect state.
                                            wizard.AddPages(wizard);
                                            // Blocks until the wizard closes; Closed has then
                                            // removed the runtime subscriptions.
                                            wizard.ShowDialog();
                                        }
                                        break;
                                    // The three lookup failures noSCaste, noICaste and nonRuntime
                                    // all show the same nonRuntime message and differ only in the
                                    // logged text.
                                    case DM_Wizard.RuntimeConnectionResult.nonPRIRETIASpecificAdapter:
                                        strErr = "No PRIRETIA Adapters - perhaps running under Remote Desktop?";
                                        strErrMsg = sHolder.lblStrMessage_nonPRIRETIASpecific.Text;
                                        break;
                                    case DM_Wizard.RuntimeConnectionResult.noPRIRETIADriver:
                                        strErr = "No PRIRETIA Driver";
                                        strErrMsg = sHolder.lblStrMessage_noPRIRETIADriver.Text;
                                        break;
                                    case DM_Wizard.RuntimeConnectionResult.noWMISupported:
                                        strErr = "No WMI Supported";
                                        strErrMsg = sHolder.lblStrMessage_noWMISupported.Text;
                                        break;
                                    case DM_Wizard.RuntimeConnectionResult.noSCaste:
                                        strErr = "No SCaste";
                                        strErrMsg = sHolder.lblStrMessage_nonRuntime.Text;
                                        break;
                                    case DM_Wizard.RuntimeConnectionResult.noICaste:
                                        strErr = "No SCaste.ICaste";
                                        strErrMsg = sHolder.lblStrMessage_nonRuntime.Text;
                                        break;
                                    case DM_Wizard.RuntimeConnectionResult.nonRuntime:
                                        strErr = "Connect to Runtime component failed!";
                                        strErrMsg = sHolder.lblStrMessage_nonRuntime.Text;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                strErr = "Create Form failed!";
                                strErrMsg = sHolder.lblStrMessage_nonRuntime.Text;
                            }
                        }
                        else
                        {
                            strErr = "Connect to Runtime component failed!";
                            strErrMsg = sHolder.lblStrMessage_nonRuntime.Text;
                        }
                    }
                    else
                    {
                        // A second process, which did not create the mutex, asks the first one's
                        // published wizard to come forward and then goes on to finally.
                        IClient iExist = Services.ConnectToObject("Wizard.DisplayManager") as IClient;
                        if ( null != iExist )
                        {
                            iExist.Show();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only the exception text is recorded; strErrMsg keeps whatever was set so
                    // far, which may be the default message.
                    strErr = e.Message;
                }
                finally
                {
                    // The dialog appears only when strErr is set, so a successful run or a
                    // second-instance launch closes silently.
                    if (null != strErr)
                    {
                        Services.LogError(strErr);

                        // The skin name falls back to "System Skin" when the runtime or its skin
                        // was never obtained.
                        String strSkinName = (null != iRT && null != iRT.Skin) ? iRT.Skin.skinName : "System Skin";

                        WarningDlg wd = new WarningDlg(strSkinName, strErrMsg);
                        wd.ShowDialog();
                    }

                    if (null != wizardMutex)
                    {
                        if (bCreatedNew)
                        {
                            // Only the creating process owns the mutex after WaitOne, so only it
                            // releases it.
                            wizardMutex.ReleaseMutex();
                        }
                    }

                    // Runs on every path through the in-process branch, including errors and the
                    // second-instance path.
                    Services.Destroy();
                }
            }
            else
            {
                ProcessStartInfo pInfo = new ProcessStartInfo();
                // Relies on the current directory set by the static constructor.
                pInfo.FileName = System.Environment.CurrentDirectory + "\\CLI.EXE";
                pInfo.Arguments = "Wizard";
                pInfo.WorkingDirectory = System.Environment.CurrentDirectory;

                // start the CATALYST Control Center
                Process.Start(pInfo);
            }
		}

        /// <summary>
        /// Tries once, then up to three more times one second apart, logging each retry. Example:
        /// the runtime appears on the second retry, so about two seconds pass and true is returned.
        /// Any exception from the lookup returns false.
        /// </summary>
        public static bool ConnectToRuntime()
        {
            try
            {
                iRT = Services.ConnectToObject("Runtime") as IComponent;
                int iTotal = 0;
                while (null == iRT && 3 > iTotal)
                {
                    ++iTotal;
                    Thread.Sleep(1000);
                    iRT = Services.ConnectToObject("Runtime") as IComponent;
                    Services.LogError("Retry to connect runtime : " + iTotal.ToString());
                }

                if (null == iRT)
                    return false;
            }
            catch (Exception e)
            {
                Services.Exception(e);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Binds the wizard to the runtime and discovers adapters and device aspects. The result
		/// defaults to nonRuntime, which is also the value for a null runtime or an exception.
		/// Success is set once at least one named graphics adapter is added. A later step can still
		/// overwrite it with nonPRIRETIASpecificAdapter.
		/// </summary>
		public RuntimeConnectionResult ConnectToRuntime(IComponent iRuntimeIn)
		{
			// nonRuntime stays the answer if iRuntimeIn is null, since none of the branches below
			// run.
			RuntimeConnectionResult result    = RuntimeConnectionResult.nonRuntime;

			try
			{
				if (null != iRuntimeIn)
				{
                    iRuntime = iRuntimeIn;

                    // Skinning is set up before caste discovery and does not depend on it.
                    if (null != iRuntimeIn.Skin )
                    {
                        SetupSkin(iRuntimeIn.Skin.skinName, pbList);
                    }

					SCaste	sCaste = iRuntimeIn.GetSCaste("Graphics");
                    // Set even when the caste is not an SGraphicsCaste; the zero-adapter branch
                    // reads wmiSupport from it.
                    sGraphicsCaste = sCaste as SGraphicsCaste;
					if (null != sCaste)
					{
						ICaste iCaste  = sCaste.iCaste;
						this.iGraphicsCaste = iCaste as IGraphicsCaste;
						if (null != iCaste)
						{
							// Adapters are indexed from 0 to numADAPTERS-1 in the caste; the loop
							// keeps i as that caste index.
							int numADAPTERS = iCaste.GetNumberOfAdapters();
							if (0 < numADAPTERS)
							{
								int intFirstPRIRETIASpecific = -1;

                                 
                                // First active PRIRETIA-specific adapter that also has at least
                                // two controllers; it takes priority over intFirstPRIRETIASpecific
                                // after the loop.
                                int intFirstCommonSpecific = -1;
                                 

								//Obtain SGraphicsAdapters
								for (int i=0; i<numADAPTERS; ++i)
								{
									//NOTE - you could combine the next two steps to save time
									SAdapter sAdapter = iCaste.GetSAdapter(i);

									if (null != sAdapter)
									{
										SGraphicsAdapter sGraphicsAdapter = sAdapter as SGraphicsAdapter;
										if (null != sGraphicsAdapter)
										{
											string strName = sAdapter.name;
											// Adapters with a null or empty name are logged and
											// left out of adapterList.
											if (null != strName && false == strName.Equals(String.Empty))
											{
                                                if (sGraphicsAdapter.PRIRETIASpecific && sGraphicsAdapter.active)
                                                {
                                                    if (-1 == intFirstPRIRETIASpecific)
                                                    {
                                                        intFirstPRIRETIASpecific = i;
                                                    }
                                                }
                                                // An active PRIRETIA-specific adapter with at least
                                                // two controllers is preferred, because two-display
                                                // layouts need both controllers. Example: adapter 0
                                                // is specific with 1 controller and adapter 1 is
                                                // specific with 2. Adapter 1 is chosen.
                                                if (sGraphicsAdapter.PRIRETIASpecific && sGraphicsAdapter.active && 2 <= sGraphicsAdapter.controllerCount)
                                                {
                                                    if (-1 == intFirstCommonSpecific)
                                                    {
                                                        intFirstCommonSpecific = i;
                                                    }
                                                }
												adapterList.Add(sAdapter);
												// Success means at least one named adapter was
												// listed; it is overwritten below if no suitable
												// adapter exists.
												result = RuntimeConnectionResult.Success;
											}
											else	//sadly, this means the driver/wmi did not supply strName
											{
												Services.LogError("Adapter " + i + " has no name");
											}
										}
										else	//Again, in this case, wmiSupport==false
										{
											Services.LogError("Could not get SGraphicsAdpater for adapter " + i);
										}
									}
									else
									{
										Services.LogError("Could not get SAdpater for adapter " + i);
									}
								}

                                // Example: adapters 0 and 1 are both active and specific, with 1
                                // and 2 controllers. intFirstPRIRETIASpecific is 0,
                                // intFirstCommonSpecific is 1, and 1 is kept.
                                if (-1 != intFirstCommonSpecific)
                                {
                                    this.firstPRIRETIASpecificAdapter = intFirstCommonSpecific;
                                }
                                else if (-1 != intFirstPRIRETIASpecific)
                                {
                                    this.firstPRIRETIASpecificAdapter = intFirstPRIRETIASpecific;
                                }
                                else
                                {
                                    this.firstPRIRETIASpecificAdapter = -1;
                                }

                                //If There was a proper adapter....				
								if (-1 != this.firstPRIRETIASpecificAdapter)
								{
                                    // Aspects are looked up on this one adapter only; other listed
                                    // adapters get no aspect discovery.
                                    SGraphicsAdapter sga = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;

                                    // The first step - for getting SMMVideo aspect
                                    SAspect saspect = sga.iAdapter.GetSAspect("MMVideo");
                                    if (null != saspect)
                                    {
                                        sMMVideoAspect = saspect as PRIRETIA.ACE.CLI.Aspect.MMVideo.Graphics.Shared.SMMVideo;
                                        bMMVideoSupported = true;
                                    }

                                    // Each display's aspect is requested by type prefix plus
                                    // displayIndex. For example, a CV display with index 2 is
                                    // requested as "DeviceCV.2".
                                    foreach (DISPLAYINFO di in sga.displaysManagerInfo.availableDisplays)
                                    {
                                        // The second step - for getting SDeviceCV
                                        if (SDeviceCV.DeviceType == di.displayShowType)
                                        {
                                            // DeviceCV is tried first and DeviceCV2 only if it is
                                            // missing. Either one sets populateUIArgs, which iCVOn
                                            // later uses to tell the two apart.
                                            saspect = (adapterList[firstPRIRETIASpecificAdapter] as SAdapter).iAdapter.GetSAspect("DeviceCV." + di.displayIndex.ToString());
                                            if (null != saspect)
                                            {
                                                sDeviceCV = saspect as SDeviceCV;

                                                // The settings key uses the same suffix as the
                                                // aspect name, so the stored settings match the
                                                // aspect that was found.
                                                populateUIArgs = new PopulateUIArgs( RegistryPrefixes + @"DeviceCV." + di.displayIndex.ToString() );
                                                if (null != populateUIArgs)
                                                {
                                                    populateUIArgs.sDeviceCV = sDeviceCV;
                                                    populateUIArgs.sGraphicsAdapter = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                                                    populateUIArgs.AdapterList = adapterList;
                                                }
                                            }
                                            else
                                            {
                                                saspect = (adapterList[firstPRIRETIASpecificAdapter] as SAdapter).iAdapter.GetSAspect("DeviceCV2." + di.displayIndex.ToString());
                                                if (null != saspect)
                                                {
                                                    sDeviceCV2 = saspect as SDeviceCV2;

                                                    populateUIArgs = new PopulateUIArgs(RegistryPrefixes + @"DeviceCV2." + di.displayIndex.ToString());
                                                    if (null != populateUIArgs)
                                                    {
                                                        populateUIArgs.sDeviceCV2 = sDeviceCV2;
                                                        populateUIArgs.sGraphicsAdapter = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                                                        populateUIArgs.AdapterList = adapterList;
                                                    }
                                                }
                                            }
                                        }
                                        else if (SDeviceTV.DeviceType == di.displayShowType && (null == saspect || sMMVideoAspect == saspect)) // there is only one TV device available if DeviceCV not exist
                                        {
                                            // The TV branch runs only while saspect is null or
                                            // still the MMVideo aspect, so once any CV or TV
                                            // aspect has been found, later TV displays are not
                                            // looked up. DeviceTV2 is preferred over DeviceTV.
                                            saspect = (adapterList[firstPRIRETIASpecificAdapter] as SAdapter).iAdapter.GetSAspect("DeviceTV2." + di.displayIndex.ToString());
                                            if (null != saspect)
                                            {
                                                sDeviceTV2 = saspect as SDeviceTV2;
                                            }
                                            else
                                            {
                                                saspect = (adapterList[firstPRIRETIASpecificAdapter] as SAdapter).iAdapter.GetSAspect("DeviceTV." + di.displayIndex.ToString());
                                                if (null != saspect)
                                                {
                                                    sDeviceTV = saspect as SDeviceTV;
                                                }
                                            }
                                        }
                                    } // end of foreach( DISPLAYINFO di in sga. displaysManagerInfo.availableDisplays

                                    // Reads the adapter's integrated LCD flag now that
                                    // firstPRIRETIASpecificAdapter is final.
                                    bIntegratedLCD = CheckIntegratedLCD();

                                    // Called only after adapter and aspect discovery has succeeded
                                    // for a chosen adapter.
                                    iRuntime.Detect();
								}
								else
								{
									// Named adapters exist but none is active and
									// PRIRETIA-specific, so Main shows the no-adapter message.
									result = RuntimeConnectionResult.nonPRIRETIASpecificAdapter;
								}
							}
							else	//There were no adapters - a driver was not installed
							{
								// Zero adapters are reported as a driver problem when WMI is
								// available, and as missing WMI otherwise.
								if (sGraphicsCaste.wmiSupport)
									result = RuntimeConnectionResult.noPRIRETIADriver;
								else
									result = RuntimeConnectionResult.noWMISupported;
							}
						}
						else
						{
							result = RuntimeConnectionResult.noICaste;
						}
					}
					else
					{
						result = RuntimeConnectionResult.noSCaste;
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions overwrite any earlier result, including Success.
				result = RuntimeConnectionResult.nonRuntime;
				Services.Exception(e);
			}

			return result;
		}

		/// <summary>
		/// Rebuilds adapterList and firstPRIRETIASpecificAdapter with the same selection rule as
		/// ConnectToRuntime, but does not touch aspects, populateUIArgs or DisplayConnected. It is
		/// called from NotifyeeCasteValueChanges after a newer caste arrives.
		/// </summary>
		public void RefreshSettings()
		{
            // Cleared first so adapters that have gone are not kept. If the caste is missing or
            // has no adapters, the list stays empty and firstPRIRETIASpecificAdapter keeps its
            // previous value.
            adapterList.Clear();

            if (null != iGraphicsCaste)
            {
                int numADAPTERS = iGraphicsCaste.GetNumberOfAdapters();

                if (0 < numADAPTERS)
                {
                    int intFirstPRIRETIASpecific = -1;
                    int intFirstCommonSpecific = -1;

                    //Obtain SGraphicsAdapters
                    for (int i = 0; i < numADAPTERS; ++i)
                    {
                        //NOTE - you could combine the next two steps to save time
                        SAdapter sAdapter = iGraphicsCaste.GetSAdapter(i);

                        if (null != sAdapter)
                        {
                            SGraphicsAdapter sGraphicsAdapter = sAdapter as SGraphicsAdapter;
                            if (null != sGraphicsAdapter)
                            {
                                string strName = sAdapter.name;
                                if (null != strName && false == strName.Equals(String.Empty))
                                {
                                    if (sGraphicsAdapter.PRIRETIASpecific && sGraphicsAdapter.active)
                                    {
                                        if (-1 == intFirstPRIRETIASpecific)
                                        {
                                            intFirstPRIRETIASpecific = i;
                                        }
                                    }

                                    // Same preference as in ConnectToRuntime: an active specific
                                    // adapter with two or more controllers wins over the first
                                    // active specific one.
                                    if (sGraphicsAdapter.PRIRETIASpecific && sGraphicsAdapter.active && 2 <= sGraphicsAdapter.controllerCount)
                                    {
                                        if (-1 == intFirstCommonSpecific)
                                        {
                                            intFirstCommonSpecific = i;
                                        }
                                    }

                                    adapterList.Add(sAdapter);
                                }
                                else	//sadly, this means the driver/wmi did not supply strName
                                {
                                    Services.LogError("Adapter " + i + " has no name");
                                }
                            }
                            else	//Again, in this case, wmiSupport==false
                            {
                                Services.LogError("Could not get SGraphicsAdpater for adapter " + i);
                            }
                        }
                        else
                        {
                            Services.LogError("Could not get SAdpater for adapter " + i);
                        }
                    }

                    if (-1 != intFirstCommonSpecific)
                    {
                        this.firstPRIRETIASpecificAdapter = intFirstCommonSpecific;
                    }
                    else if (-1 != intFirstPRIRETIASpecific)
                    {
                        this.firstPRIRETIASpecificAdapter = intFirstPRIRETIASpecific;
                    }
                    else
                    {
                        this.firstPRIRETIASpecificAdapter = -1;
                    }
                }
                else
                {
                    // No adapters is only logged here; no result is reported to the caller.
                    Services.LogError("Runtime Graphics Caste has no adapters");
                }
            }
            else
	        {
	            Services.LogError("No SCaste.ICaste");
	        }
            return;
		}

		/// <summary>
		/// Builds the list of connected displays from the chosen adapter's current mapping and
		/// merges it into DisplayConnected. It returns true when the list was first filled or when
		/// displays appeared or disappeared. Entries that survive keep their displayStatus, so the
		/// user's selection is preserved across refreshes. An exception returns false and leaves
		/// DisplayConnected as it was, or partly updated.
		/// </summary>
		public bool GetConnectedDisplay()
		{
			bool bRet = false;
            bool bConnected = false;
            ArrayList arr = new ArrayList();
            ArrayList tmp = new ArrayList();
		    try
		    {
                // With no chosen adapter, arr stays empty. That still replaces an empty
                // DisplayConnected and returns true.
                if (-1 != this.firstPRIRETIASpecificAdapter)
                {
                    // first, get those connected including "off" status
                    SGraphicsAdapter sga = adapterList[firstPRIRETIASpecificAdapter] as SGraphicsAdapter;
                    // As in currMode, this writes Control.T into Control.L on the adapter before
                    // CloneInfo fills info_mapping from L.
                    sga.displaysManagerInfo.mapping.Control.L = sga.displaysManagerInfo.mapping.Control.T;
                    PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MAPPINGINFO info_mapping = new PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MAPPINGINFO();
                    info_mapping.CloneInfo(sga.displaysManagerInfo.mapping.Control.L);

                    // Copies the adapter's display array into a list so it can be searched and
                    // indexed by position.
                    ArrayList available = new ArrayList(sga.displaysManagerInfo.availableDisplays);

                    // Controllers 0 and 1 are the only ones read. Entries come out in controller
                    // order, first controller's displays before the second's.
                    for (int i = 0; i < 2; ++i)
                    {
                        ArrayList controllerDisplays = null;
                        if(0 == i)
                            controllerDisplays = info_mapping.firstController;
                        else if(1 == i)
                            controllerDisplays = info_mapping.secondController;
                        else
                            continue;

                        // Null slots in a controller list are skipped; each non-null slot holds a
                        // display index.
                        for (int j = 0; j < controllerDisplays.Count; ++j)
                        {
                            if (null != controllerDisplays[j])
                            {
                                // If no available display has that index, a default DISPLAYINFO is
                                // still added for the slot.
                                DISPLAYINFO entry = new DISPLAYINFO();
                                foreach (DISPLAYINFO di in available)
                                {
                                    if (di.displayIndex == (int)controllerDisplays[j])
                                    {
                                        entry.displayIndex = di.displayIndex;
                                        entry.displayName = di.displayName;
                                        entry.displayStatus = di.displayStatus;
                                        entry.displayType = di.displayType;
                                        entry.displayShowType = di.displayShowType;
                                        break;
                                    }
                                }
                                // Status and name come from the available display, so a display
                                // mapped to a controller carries its current on state.
                                arr.Add(entry);
                            }
                        }
                    }

                    // second, get those "off" ones that not listed in registry
                    ArrayList offList = info_mapping.offConnectedDisplays;
                    // Displays connected but switched off are appended with displayStatus false.
                    // Each offList value is used as a position in availableDisplays, not matched
                    // against displayIndex.
                    for (int i = 0; i < offList.Count; ++i )
                    {
                        DISPLAYINFO entry = new DISPLAYINFO();
                        DISPLAYINFO di = (DISPLAYINFO)available[(int)offList[i]];
                        entry.displayIndex = di.displayIndex;
                        entry.displayStatus = false;
                        entry.displayShowType = di.displayShowType;

                        arr.Add(entry);
                    }
                }
                // First call: the fresh list is taken as is and reported as a change.
                if (0 == DisplayConnected.Count)
                {
                    DisplayConnected = arr;
                    bRet = true;
                }
                else if ( !DisplayConnected.Equals(arr) )
                {
                    // Existing records still present in arr are kept (same object, with the name
                    // updated) in tmp. A record missing from arr marks a change and is dropped.
                    foreach (DISPLAYINFO record in DisplayConnected)
                    {
                        bConnected = false;
                        foreach (DISPLAYINFO e in arr)
                        {
                            if( record.displayIndex == e.displayIndex)
                            {
                                // The name is updated on the existing object even when nothing is
                                // added or removed, so renames apply without replacing the list.
                                record.displayName = e.displayName;
                                tmp.Add(record);
                                bConnected = true;
                                break;
                            }
                        }
                        if( !bConnected )
                        {
                            bRet = true;
                        }
                     }
                     // New display indices not yet in DisplayConnected are appended after the kept
                     // records. Example: old indices 1 and 2, new 2 and 3, give tmp = old record 2
                     // then new record 3, and the method returns true.
                     foreach (DISPLAYINFO record in arr)
                     {
                        bConnected = false;
                        foreach (DISPLAYINFO e in DisplayConnected)
                        {
                            if( record.displayIndex == e.displayIndex)
                            {
                                bConnected = true;
                            }
                        }
                        if (!bConnected)
                        {
                            tmp.Add(record);
                            bRet = true;
                        }
                     }
                     // Without additions or removals the old list object stays, with names
                     // refreshed in place.
                     if( bRet )
                        DisplayConnected = tmp;
                }
            }
		    catch (Exception e)
            {
                Services.Exception(e);
                bRet = false;
            }
			return bRet;
		}

        /// <summary>
        /// Tests whether two chosen displays can be driven together, first in the given order and
        /// then swapped. Example: if (4, 1) fails but (1, 4) fits, the result is true and
        /// swap2SelectedDeviceNeeded becomes true. If both orders fail, the result is false and the
        /// flag stays false.
        /// </summary>
        public bool Check2SelectedDevicesAllowable(int firstSelectedIndex, int secondSelectedIndex)
        {
            bool bRet = false;

            this._swap2SelectedDeviceNeeded = false;

            if (_Check2SelectedDevicesAllowable(firstSelectedIndex, secondSelectedIndex))
                bRet = true;
            else if (_Check2SelectedDevicesAllowable(secondSelectedIndex, firstSelectedIndex))
            {
                // The swap flag tells the caller to exchange the two displays before applying
                // them.
                bRet = true;
                this._swap2SelectedDeviceNeeded = true;
            }

            return bRet;
        }

		/// <summary>
		/// Creates all seven pages every time, because observer handlers use several of them. Only
		/// the pages for the launch mode are added to the form's Controls.
		/// </summary>
		public void AddPages(DM_Wizard dm_Wizard)
		{
			firstPage     = new FirstPage();
			secondPage    = new SecondPage(dm_Wizard);
			thirdPage     = new ThirdPage(dm_Wizard);
			fourthPage    = new FourthPage(dm_Wizard);
			fifthPage     = new FifthPage();
			cvformatPage  = new CVFormatPage(dm_Wizard);
			cv2formatPage = new CV2FormatPage(dm_Wizard);

            // A launch from DisplayManager or MMVideo leaves out the first and fifth pages; a
            // plain launch adds all pages in order.
            if (WizardLaunchFrom.None != LaunchedFrom)
            {
			    this.Controls.AddRange(new Control[]{secondPage, thirdPage, fourthPage, cvformatPage, cv2formatPage});
            }
            else
            {
			    this.Controls.AddRange(new Control[]{firstPage, secondPage, thirdPage, fourthPage, fifthPage, cvformatPage, cv2formatPage});
            }
		}
		#endregion

		#region Private Methods
        /// <summary>
        /// Creates the skin factory for this form with pbList and loads the named skin. It returns
        /// false and logs when construction or Initialize throws.
        /// </summary>
        private bool SetupSkin(String skinName, ArrayList pbList)
        {
            try
            {
                skinFactory = new SkinFactory(this, null, pbList);
                if (null != skinFactory)
                {
                    skinFactory.Initialize(skinName);
                }
            }
            catch (Exception e)
            {
                Services.Exception(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks one ordering of the pair. The caste is asked for controller 0's possible mappings
        /// with the second display passed in the list argument, and any returned list must contain
        /// the first display. Only if that holds is controller 1 asked with the first display
        /// passed, and a returned list must contain the second display. Both must succeed; a null
        /// caste or an exception gives false.
        /// </summary>
        private bool _Check2SelectedDevicesAllowable(int firstSelectedIndex, int secondSelectedIndex)
        {
            bool bRet = false;

            try
            {
                if (null != iGraphicsCaste)
                {
                    bool bFirstMappable = false;
                    bool bSecondMappable = false;

                    ArrayList outDisplayList = new ArrayList();
                    ArrayList arr = null;

                    // The list argument holds the other display of the pair for this query.
                    outDisplayList.Add(secondSelectedIndex);

                    // Each element of arr is itself an ArrayList of display indices.
                    iGraphicsCaste.GetControllerAllPossibleMapping(firstPRIRETIASpecificAdapter, 0, outDisplayList, out arr);
                    if (0 != arr.Count)
                    {

                        for (int i = 0; i < arr.Count; ++i)
                        {

                            ArrayList ar = (ArrayList)arr[i];
                            if (ar.Contains(firstSelectedIndex))
                            {

                                bFirstMappable = true;

                                break;
                            }
                        }
                    }

                    outDisplayList.Clear();
                    arr = null;

                    // The controller 1 query is skipped when controller 0 cannot take the first
                    // display, since the pair already fails.
                    if (bFirstMappable)
                    {
                        outDisplayList.Add(firstSelectedIndex);

                        // The same adapter index that indexes adapterList is passed as the caste's
                        // adapter number here.
                        iGraphicsCaste.GetControllerAllPossibleMapping(firstPRIRETIASpecificAdapter, 1, outDisplayList, out arr);
                        if (0 != arr.Count)
                        {

                            for (int i = 0; i < arr.Count; ++i)
                            {

                                ArrayList ar = (ArrayList)arr[i];
                                if (ar.Contains(secondSelectedIndex))
                                {
                                    bSecondMappable = true;

                                    break;
                                }
                            }
                        }
                    }

                    if (bFirstMappable)
                    {
                        if (bSecondMappable)
                            bRet = true;
                    }

                    outDisplayList = null;
                    arr    = null;
                }
                else
                {
                    Services.LogError("IGraphicsCaste is null.");
                }
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }

            return bRet; 
        }

        /// <summary>
        /// True when the driver registry value for the integrated LCD is "1" or "true" in any
        /// letter case. For example, "TRUE" gives true, while "yes" or a missing value moves on to
        /// the system setting under the Dashboard section, checked the same way. Exceptions are
        /// logged and give false.
        /// </summary>
        private bool CheckIntegratedLCD()
        {
            bool bRet = false;

            try
            {
                // Read for the chosen adapter; ConnectToRuntime calls this only after that adapter
                // is set.
                string strUse = iGraphicsCaste.ReadRegistryFromDriverPath(this.firstPRIRETIASpecificAdapter, SGraphicsCaste.integratedLCD_Name);
                if (null != strUse)
                {
                    strUse = strUse.ToLower();
                    switch (strUse)
                    {
                        case "1":
                        case "true":
                            bRet = true;
                            break;
                        default:
                            break;
                    }
                }
                // The system setting is consulted only when the driver value did not already
                // enable the flag.
                if (!bRet)
                {
                    String[] sa = new String[1];
                    sa[0] = Dashboard_Name;
                    strUse = Services.ReadSettingFromSystem(sa, SGraphicsCaste.integratedLCD_Name);
                    if (null != strUse)
                    {
                        strUse = strUse.ToLower();
                        switch (strUse)
                        {
                            case "1":
                            case "true":
                                bRet = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }

            return bRet;
        }

        /// <summary>
        /// Prefers branding.ico from the current directory over the icon embedded in resources. It
        /// returns null if neither is available or loading throws, in which case the form keeps no
        /// icon from this call.
        /// </summary>
        private Icon GetBrandingIcon(System.Resources.ResourceManager resources)
        {
            Icon iRet = null;

            try
            {
                // Built from the current directory, which the static constructor sets to the
                // application base folder.
                String resFile = Environment.CurrentDirectory + "\\" + BRANDING_ICON_FILE_NAME;

                if (File.Exists(resFile))
                {
                    iRet = new Icon(resFile);
                }
                else if (null != resources)
                {
                    iRet = (System.Drawing.Icon)resources.GetObject("$this.Icon");
                }
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }

            return iRet;
        }

		#endregion

		#region Overriden Method
		/// <summary>
		/// Reached through IClient when a second launch finds this published wizard. It brings the
		/// existing window back up instead of opening another one.
		/// </summary>
		public void Show()
		{
            // SW_MINIMIZE followed by SW_SHOWNORMAL returns the window to its normal size and
            // position even if it was minimized, before base.Show runs.
            User32API.ShowWindow(this.Handle, User32API.SW_MINIMIZE);
            User32API.ShowWindow(this.Handle, User32API.SW_SHOWNORMAL);
            base.Show();
		}
        #endregion

		#region Observer Pattern

        // Notified by changes in aspect value
        public void NotifyeeAspectValueChanges(SAspect newSAspect)
        {
            // A null newSAspect throws on GetType; the exception is caught and logged like any
            // other.
            try
            {
                // The aspect is routed by comparing its runtime type with the stored aspect of
                // each kind. A kind that was never found stays null, so its notifications are
                // ignored.
                Type t = newSAspect.GetType();

                if (null != sDeviceCV && t.Equals(sDeviceCV.GetType()))
                {
                    // Only newer aspects replace the stored one, so repeated or out-of-order
                    // notifications change nothing.
                    if (newSAspect.isNewerThan(sDeviceCV))
                    {
                        sDeviceCV = newSAspect as SDeviceCV;
                        if (null != populateUIArgs)
                            populateUIArgs.sDeviceCV = sDeviceCV;

                        // CV refreshes apply only when iCVOn reports DeviceCV for the single
                        // active display.
                        if (!bPagesOnSet && 1 == iCVOn)
                        {
                            //If "Change Display Settings" was selected OR we are coming BACK to this page
                            if (fourthPage.Name.Equals(CurrentPage.Name))
                            {
                                //Add modes to CV related combo ListBoxes
                                fourthPage.RefreshCVModes();
                            }

                            // The CV format page is rearranged only when it is the page showing.
                            if (cvformatPage.Name.Equals(CurrentPage.Name))
                                cvformatPage.ArrangeUI();
                        }
                    }
                }
                else if (null != sDeviceCV2 && t.Equals(sDeviceCV2.GetType()))
                {
                    if (newSAspect.isNewerThan(sDeviceCV2))
                    {
                        sDeviceCV2 = newSAspect as SDeviceCV2;
                        if (null != populateUIArgs)
                            populateUIArgs.sDeviceCV2 = sDeviceCV2;

                        // CV2 refreshes apply only when iCVOn reports the DeviceCV2 path for the
                        // single active display.
                        if (!bPagesOnSet && 2 == iCVOn)
                        {
                            //If "Change Display Settings" was selected OR we are coming BACK to this page
                            if (fourthPage.Name.Equals(CurrentPage.Name))
                            {
                                //Add modes to CV related combo ListBoxes
                                fourthPage.RefreshCV2Modes();
                            }

                            if (cv2formatPage.Name.Equals(CurrentPage.Name))
                                cv2formatPage.ArrangeUI();
                        }
                    }
                }
                else if (null != sMMVideoAspect && t.Equals(sMMVideoAspect.GetType()))
                {
                    // MMVideo updates refresh the fourth page only; they do not depend on iCVOn.
                    if (newSAspect.isNewerThan(sMMVideoAspect))
                    {
                        sMMVideoAspect = newSAspect as SMMVideo;
                        // While bPagesOnSet is true, the newer aspect is stored but no page is
                        // redrawn.
                        if (!bPagesOnSet)
                        {
                            //If "Change Display Settings" was selected OR we are coming BACK to this page
                            if (fourthPage.Name.Equals(CurrentPage.Name))
                                fourthPage.RefreshOTMMode();
                        }
                    }
                }
                else if (null != sDeviceTV && t.Equals(sDeviceTV.GetType()))
                {
                    // DeviceTV and DeviceTV2 both end in the same fourth-page video mode refresh.
                    if (newSAspect.isNewerThan(sDeviceTV))
                    {
                        sDeviceTV = newSAspect as SDeviceTV;
                        if (!bPagesOnSet)
                        {
                            // If "Change Display Settings" was selected OR we are coming BACK to this page
                            if (fourthPage.Name.Equals(CurrentPage.Name))
                                fourthPage.RefreshTVVideoMode();
                        }
                    }
                }
                else if (null != sDeviceTV2 && t.Equals(sDeviceTV2.GetType()))
                {
                    if (newSAspect.isNewerThan(sDeviceTV2))
                    {
                        sDeviceTV2 = newSAspect as SDeviceTV2;
                        if (!bPagesOnSet)
                        {
                            // If "Change Display Settings" was selected OR we are coming BACK to this page
                            if (fourthPage.Name.Equals(CurrentPage.Name))
                                fourthPage.RefreshTVVideoMode();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Services.Exception(e);
            }
        }

        		// Notified by changes in caste value
		public void NotifyeeCasteValueChanges(SCaste newSCaste)
		{			
			try
			{
                // The first notification is always taken because the field starts null; later ones
                // must be newer.
                if (null == sCaste || newSCaste.isNewerThan(sCaste))
                {
                    sCaste = newSCaste;
                    sGraphicsCaste = sCaste as SGraphicsCaste;
                    // Rebuilds the adapter list before any page redraws, since the pages read
                    // adapterList and firstPRIRETIASpecificAdapter.
                    RefreshSettings();

                    // Only the second or fourth page reacts to caste changes, and only when it is
                    // the current page.
                    if (!bPagesOnSet)
                    {
                        // If "Change Display Settings" was selected OR we are coming BACK to this page
                        if (this.secondPage.Name.Equals(CurrentPage.Name))
                        {
                            secondPage.ArrangeUI(); // Rearrange UI, in case list of displays has been changed.
                        }
                        else if (fourthPage.Name.Equals(CurrentPage.Name))
                        {
                            fourthPage.ArrangeUI();

                            // Rearranging the fourth page could reset its layout controls, so
                            // extend is applied again when EXTENDED was chosen.
                            if (PRIRETIA.ACE.ACE.Graphics.DisplaysManager.Shared.MANNERISM.EXTENDED == this.DisplayModeSelected)
                                fourthPage.SetExtend();
                        }
                    }
                }
			}
			catch (Exception e)
			{
                Services.Exception(e);
			}
		}

		// Notified by skin changes
		public void NotifyeeSkinMolting(Flesh newSkin)
		{
			try
			{
                // The skin file path is built as name\name.uis; for example, skin "Blue" gives
                // Blue\Blue.uis.
                if(null != skinFactory)
                    skinFactory.ApplySkin(newSkin.skinName + "\\" + newSkin.skinName + ".uis" );
			}
			catch (Exception e)
			{
				Services.Exception(e);
			}
		}

		// Notified by the Runtime application that it is merciless killing us!
		public void NotifyeeComponentExiting()
		{
			try
			{
				// Exiting is skipped once the form is disposing or disposed. Application.Exit
				// closes the application's open forms, which ends the wizard's dialog.
				if (null != this && false == this.IsDisposed && false == this.Disposing )
					System.Windows.Forms.Application.Exit();
			}
			catch (Exception e)
			{
                Services.Exception(e);
			}
		}
		#endregion

		/// <summary>
		/// Wires all notifications once the form loads. A single NotifyAspect delegate is shared by
		/// every aspect that was found, so each aspect event goes through the same handler. Pages
		/// must already exist, since the handler objects receive them.
		/// </summary>
		private void DM_Wizard_Load(object sender, System.EventArgs e)
		{
            if (null != sDeviceCV)
            {
                // The shared handler is bound to cvformatPage when a CV or MMVideo aspect creates
                // it first, and to fourthPage when only TV aspects exist.
                this.myAspectValueChanges = new AspectValueChanges(this, this.cvformatPage);
                this.notifyAspectValueChanges = new NotifyAspect(this.myAspectValueChanges.NotifyAspectValueChanges);
                this.sDeviceCV.iAspect.AspectValueChanges += this.notifyAspectValueChanges;
            }

            if (null != sDeviceCV2)
            {
                // When both CV aspects exist, the handler created for DeviceCV is shared.
                if (null == myAspectValueChanges)
                    this.myAspectValueChanges = new AspectValueChanges(this, this.cvformatPage);
                if ( null == this.notifyAspectValueChanges)
                    this.notifyAspectValueChanges = new NotifyAspect(this.myAspectValueChanges.NotifyAspectValueChanges);
                this.sDeviceCV2.iAspect.AspectValueChanges += this.notifyAspectValueChanges;
            }

            if (null != sMMVideoAspect)
            {
                if (null == myAspectValueChanges)
                    this.myAspectValueChanges = new AspectValueChanges(this, this.cvformatPage);
                if ( null == this.notifyAspectValueChanges)
                    this.notifyAspectValueChanges = new NotifyAspect(this.myAspectValueChanges.NotifyAspectValueChanges);
                this.sMMVideoAspect.iAspect.AspectValueChanges += this.notifyAspectValueChanges;
            }

            if (null != sDeviceTV)
            {
                // Reached with a null handler only when no CV, CV2 or MMVideo aspect was found.
                if (null == myAspectValueChanges)
                    this.myAspectValueChanges = new AspectValueChanges(this, this.fourthPage);
                if ( null == this.notifyAspectValueChanges)
                    this.notifyAspectValueChanges = new NotifyAspect(this.myAspectValueChanges.NotifyAspectValueChanges);
                this.sDeviceTV.iAspect.AspectValueChanges += this.notifyAspectValueChanges;
            }

            if (null != sDeviceTV2)
            {
                if (null == myAspectValueChanges)
                    this.myAspectValueChanges = new AspectValueChanges(this, this.fourthPage);
                if ( null == this.notifyAspectValueChanges)
                    this.notifyAspectValueChanges = new NotifyAspect(this.myAspectValueChanges.NotifyAspectValueChanges);
                this.sDeviceTV2.iAspect.AspectValueChanges += this.notifyAspectValueChanges;
            }

            // Caste changes go to NotifyeeCasteValueChanges through this helper bound to
            // fourthPage.
            if (null != iGraphicsCaste)
            {
                this.myCasteValueChanges = new CasteValueChanges(this, this.fourthPage);
                this.notifyCasteValueChanges = new NotifyCaste(this.myCasteValueChanges.NotifyCasteValueChanges);
                iGraphicsCaste.CasteValueChanges += this.notifyCasteValueChanges;
            }

            // Runtime exit and skin change events are subscribed only when a runtime was bound.
            if (null != iRuntime)
            {
                // Notification for runtime exiting
                this.myComponentExiting = new ComponentExiting(this);
                this.notifyComponentExiting = new NotifyComponent(this.myComponentExiting.NotifyComponentExiting);
                iRuntime.ComponentExiting += this.notifyComponentExiting;

                // Notification for skin molting
                this.mySkinMolting = new SkinMolting(this, this.secondPage);
                this.notifySkinMolting = new NotifySkin(this.mySkinMolting.NotifySkinMolting);
                iRuntime.SkinMolting += this.notifySkinMolting;
            }
		}

        /// <summary>
        /// Removes exactly the delegates that Load added, so the runtime stops calling into a
        /// closed form.
        /// </summary>
        private void DM_Wizard_Closed(object sender, System.EventArgs e)
        {
            // Each aspect that Load subscribed is still non-null here, and the same shared
            // delegate is removed from it.
            if (null != sDeviceCV)
            {
                sDeviceCV.iAspect.AspectValueChanges -= notifyAspectValueChanges;
            }

            if (null != sDeviceCV2)
            {
                sDeviceCV2.iAspect.AspectValueChanges -= notifyAspectValueChanges;
            }

            if (null != sMMVideoAspect)
            {
                this.sMMVideoAspect.iAspect.AspectValueChanges -= this.notifyAspectValueChanges;
            }

            if (null != sDeviceTV)
            {
                this.sDeviceTV.iAspect.AspectValueChanges -= this.notifyAspectValueChanges;
            }

            if (null != sDeviceTV2)
            {
                this.sDeviceTV2.iAspect.AspectValueChanges -= this.notifyAspectValueChanges;
            }

            if (null != iGraphicsCaste)
            {
                iGraphicsCaste.CasteValueChanges -= notifyCasteValueChanges;
            }

            if (null != iRuntime)
            {
                iRuntime.ComponentExiting -= notifyComponentExiting;
                iRuntime.SkinMolting -= notifySkinMolting;

                // Cleared so no later code reaches the runtime through this form.
                iRuntime = null;
            }
        }
	}
}
