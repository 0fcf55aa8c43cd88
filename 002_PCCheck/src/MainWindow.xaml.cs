/*
 * Sets up and drives the main window of a PC checking tool. The constructor reads the settings
 * files, parses up to eight command-line arguments and creates the local working folders. It then
 * copies configuration files, from the config share when that path exists and from the local
 * install otherwise, and loads the localised texts. It builds 100 blank check slots and fills them
 * from the .cfg files, then starts the dispatcher timers and keyboard shortcuts and calls
 * RunChecks. The timer handlers share the gl_ fields as state: one polls for a file-based request
 * to run the checks, one keeps the speedtest controls consistent, and one steps the descriptions
 * onto the screen.
 */
using System;
using System.IO;
using System.Windows;
using System.Reflection;
using System.Diagnostics;
using System.ServiceProcess;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.ComponentModel;
using System.Management;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics.Eventing;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Control = System.Windows.Controls.Control;
using Image = System.Windows.Controls.Image;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using Orientation = System.Windows.Controls.Orientation;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using TextBox = System.Windows.Controls.TextBox;
using Timer = System.Timers.Timer;

namespace PC_Check
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Version string written to the log at startup when gl_loglevel is above 0.
        /// </summary>
        public string gl_version = "4.1.0.48";
        public int gl_loglevel = 0; // loglevel: 0 = nur das Allerwichtigste, 1 = mehr, 2 = sehr viel
        // 0=default
        // 1=some logs
        public string gl_Language = "german";
        /// <summary>
        /// When true, the constructor's last step calls SetLabelsReadWrite once all other setup is
        /// done.
        /// </summary>
        public bool gl_ForScreenshots = false;
        /// <summary>
        /// When true, SetLabelsForVideo runs at the very end of the constructor, after
        /// SetLabelsReadWrite if both flags are set.
        /// </summary>
        public bool gl_ForVideo = false;
        private string gl_LicenseState = "default-private";
        private int gl_LicenseDaysLeft = 30;
        private string gl_Architecture = "";
        /// <summary>
        /// Filled from Environment.Is64BitOperatingSystem in the constructor, so it describes the
        /// operating system and not this process.
        /// </summary>
        private bool gl_Architecture64bit = false;
        /// <summary>
        /// Taken from the USERNAME, COMPUTERNAME and USERDOMAIN environment variables. The domain
        /// is lower-cased before it is stored.
        /// </summary>
        public string own_username = "";
        public string own_hostname = "";
        public string own_domain = "";
        private bool gl_NetworkSpeedtest = false;

        /// <summary>
        /// Total CPU counter. It is created inside a try block, so it stays null if the counter
        /// cannot be opened.
        /// </summary>
        private PerformanceCounter cpuCounter;

        private string gl_CentralPath = "";

        /// <summary>
        /// The only change RunChecks makes is to set this back to 1.
        /// </summary>
        public int gl_RunCheckNumber = 1;
        /// <summary>
        /// Slot index into the portcheck_ arrays. It is still 0 when the constructor clears
        /// portcheck_returnvalue[0].
        /// </summary>
        private int gl_portcheck_number = 0;
        /// <summary>
        /// Filled with exactly 100 blank Check objects before CreateChecksFromConfigFiles runs. Its
        /// indices 0 to 99 therefore line up with the 100-slot Order and portcheck arrays.
        /// </summary>
        public List<Check> MyChecks = new List<Check>();
        /// <summary>
        /// Parallel arrays with one slot per check position. The same index refers to the same
        /// check in each of them, so all of them must be changed together.
        /// </summary>
        public int[] OrderNumber = new Int32[100];
        public string[] OrderFilename = new string[100];
        public bool[] OrderNetworkSpeedtest = new Boolean[100];
        public string[] OrderMode = new string[100];
        public string[] OrderScope = new string[100];
        public bool[] OrderActive = new Boolean[100];
        /// <summary>
        /// Per-user roaming folder. The constructor creates it along with its Files and Backup
        /// subfolders, and the .cfg files are counted and copied here.
        /// </summary>
        public string userconfigpath = Environment.ExpandEnvironmentVariables("%APPDATA%") + "\\PC-Check";
        /// <summary>
        /// Per-user local folder. It is the same path as gl_SpeedtestLocalPath, which the
        /// constructor builds again from LOCALAPPDATA.
        /// </summary>
        public string localresultpath = Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") + "\\PC-Check";
        public string owndir = "";
        private string gl_ConfigShare = "";

        /// <summary>
        /// Parallel arrays holding the host, port, timeout, running flag and return value of each
        /// port check, indexed like gl_portcheck_number.
        /// </summary>
        public int[] portcheck_timeout = new Int32[100];
        public int[] portcheck_port = new Int32[100];
        public string[] portcheck_host = new string[100];
        public bool[] portcheck_timer_running = new bool[100];
        public string[] portcheck_returnvalue = new string[100];

        /// <summary>
        /// A second set of parallel port-check arrays. Its host and port fields come in _ic and _wa
        /// pairs and share one timeout, running flag and return value per index.
        /// </summary>
        public int[] portcheck_timeout_ic = new Int32[100];
        public int[] portcheck_port_ic = new Int32[100];
        public int[] portcheck_port_wa = new Int32[100];
        public string[] portcheck_host_ic = new string[100];
        public string[] portcheck_host_wa = new string[100];
        public bool[] portcheck_timer_running_ic = new bool[100];
        public string[] portcheck_returnvalue_ic = new string[100];

        /// <summary>
        /// Shared busy flag. While it is true, the 5-second poll ignores run requests and the 500
        /// ms tick hides the restart-speedtest images.
        /// </summary>
        private bool gl_ChecksAreCurrentlyRunning = false;

        /// <summary>
        /// Parallel 100-slot result and detail texts, one slot per check position.
        /// </summary>
        public string[] resvar = new string[100];
        public string[] resvardetails = new string[100];

        public string own_ipaddress = "";
        public string own_macaddress = "";
        public string own_gatewayoripaddress = "";
        public string own_defaultgateway = "";

        /// <summary>
        /// Holds the progress element's margin as read straight after the XAML is loaded, before
        /// any code moves it.
        /// </summary>
        private Thickness MediaElementProgressOriginalThickness;

        private string gl_SupportFile = "";
        private string gl_LocalSupportFile = "";

        /// <summary>
        /// While it is true, the 5-second poll will not start a new run.
        /// </summary>
        private bool gl_SpeedtestIsCurrentlyRunning = false;

        private string gl_SpeedtestRemotePath = "";
        public string gl_SpeedtestLocalPath = "";

        private bool gl_ConfigFileProvided = false;
        private bool gl_NetworkSpeedtestRequiredFromAnyCheck = false;
        private int gl_CheckDelay = 50;

        private string gl_ResultShare = "";
        private string gl_SpeedtestShare = "";

        /// <summary>
        /// Fixed buffer of 10000 device text lines.
        /// </summary>
        public string[] DevicesTxt = new String[10000];

        /// <summary>
        /// The upload settings link margin, captured in the constructor in the same way as the
        /// progress margin.
        /// </summary>
        private Thickness gl_LabelUploadSettingsLinkThickness;
        private string gl_AccountPasswordExpiredDate = "";
        private string gl_AccountPasswordExpiredDateColor = "";
        private string gl_AccountExpiredDate = "";
        private string gl_AccountExpiredDateColor = "";
        private string gl_AccountChangeable = "";
        private string gl_AccountChangeableColor = "";
        private string gl_AccountPasswordLastSet = "";
        private string gl_AccountAllowedTime = "";
        private string gl_AccountAllowedWorkstations = "";
        private bool gl_AccountActive = true;
        private string gl_AccountActiveColor = "";
        private bool gl_TimestampMechnismIsEnabled = true;

        private string gl_UserButton1Text = "";
        private string gl_UserButton1Program = "";
        private string gl_UserButton2Text = "";
        private string gl_UserButton2Program = "";
        private string gl_UserButton3Text = "";
        private string gl_UserButton3Program = "";
        private string gl_UserButton4Text = "";
        private string gl_UserButton4Program = "";
        private string gl_UserButton5Text = "";
        private string gl_UserButton5Program = "";
        private string gl_ExplainButtonsText = "";

        // output logfile
        public string gl_TextBoxLog = "";

        /// <summary>
        /// The last command-line argument longer than one character that is not a recognised flag.
        /// It is treated as the config file to use.
        /// </summary>
        private string args0 = "";

        /// <summary>
        /// Upload preference whose default is "yes". The -u and -nu switches set separate flags and
        /// leave this value unchanged.
        /// </summary>
        private String gl_UploadSetting = "yes";
        private bool gl_ShowUploadOptions = true;
        /// <summary>
        /// Continuous mode, switched on by -t. It blocks the file-triggered run and hides the
        /// restart-speedtest image.
        /// </summary>
        private bool gl_continuous = false;
        /// <summary>
        /// Set by -h. The window is then left as a minimised tool window with no taskbar entry and
        /// no splash screen.
        /// </summary>
        public bool gl_Hidden = false;
        /// <summary>
        /// Four times the value GetWaitTime returns for -w:. For example, GetWaitTime returning 5
        /// gives 20.
        /// </summary>
        public int gl_Waitx4 = 0;
        /// <summary>
        /// Four times the value GetWaitTime returns for -p:, plus 4. For example, a result of 5
        /// gives 24, and a result of 0 still gives 4.
        /// </summary>
        public int gl_Pausex4 = 0;
        public bool gl_ForceUploadByCommandline = false;
        /// <summary>
        /// Set when PC-Check-Designer.exe sits next to the executable. That in turn sets
        /// gl_ShowLines.
        /// </summary>
        private bool gl_DesignerFileExists = false;
        private bool gl_ShowLines = false;
        /// <summary>
        /// Description stepper. While it is above 0, each 30 ms tick displays that description
        /// number and then increments it. At 0 the stepper is idle.
        /// </summary>
        private int gl_ShowDescriptionCounter = 0;
        /// <summary>
        /// Together with gl_HistoryFilesPointer being 0, this gates the whole restart-speedtest
        /// block in the 500 ms tick.
        /// </summary>
        private bool gl_ShowSpeedtestRepeatButton = false;
        private string gl_RegistryResult = "";

        // for cpu usage check
        public int[] gl_result = new int[30];
        /// <summary>
        /// Thirty slots each for the short and the complete output of the universal checks.
        /// </summary>
        public string[] gl_UniversalCheck_Output = new String[30];
        public string[] gl_UniversalCheck_OutputComplete = new String[30];

        // for text replacements
        public List<string> gl_TextReplacements = new List<string>();
        /// <summary>
        /// Path from the PUBLIC environment variable. The request file polled every 5 seconds lives
        /// under its Documents\PC-Check folder.
        /// </summary>
        public string PublicFolder = "";
        public List<string> gl_CheckBelongsToConfigFile = new List<string>();

        // version-info
        private string gl_InfoConfigFileName1 = "";
        private string gl_InfoConfigFileName2 = "";
        private string gl_InfoTextAllgemein = "";

        private string gl_UserFullName = "";
        private string gl_LauncherSupportFile = "";
        public List<string> gl_PreRunScripts = new List<string>();
        public List<string> gl_PostRunScripts = new List<string>();
        public List<string> gl_PostRunErrorScripts = new List<string>();
        public List<bool> gl_ScriptsShowWindow = new List<bool>();
        private bool gl_CalledFromLauncher = false;
        public List<string> gl_HistoryFileNames = new List<string>();
        /// <summary>
        /// Position in the history file list. The 500 ms tick handles 0 differently from values
        /// above 0: only at 0 are the live speedtest controls managed.
        /// </summary>
        int gl_HistoryFilesPointer = 0;
        private bool gl_FirstClickHistoryBack = true;
        /// <summary>
        /// Command bound to Alt+Period in the constructor and handled by Shortcut_ClickAltPeriod.
        /// </summary>
        private RoutedCommand cmndSettingsAltPeriod = new RoutedCommand();
        private bool gl_AlsoRunSpeedtest = false;
        private bool gl_ForceNoUploadByCommandline = false;
        /// <summary>
        /// Unit and status words. The constructor resets each one to its German literal and then
        /// passes it through ReplaceText with its own key.
        /// </summary>
        private string gl_MbitText = " Mbit/s.";
        private string gl_GbDefault = " GB";
        private string gl_MbDefault = " MB";
        private string gl_MsDefault = " ms";
        private string gl_HoursDefault = " Stunden";
        private string gl_OkDefault = "OK";
        private string gl_ErrorDefault = "Fehler";
        private string gl_LockedDefault = "gesperrt";
        private string gl_ExistsDefault = "vorhanden";
        private string gl_NotExistsDefault = "nicht vorhanden";
        private string gl_YesDefault = "ja";
        private string gl_NoDefault = "nein";
        private string gl_NoResponseDefault = "nicht erreichbar";
        private string gl_PercentDefault = "%";
        private bool gl_OldChecksWereDeleted = false;
        /// <summary>
        /// Set to true by default, so starting universal checks is allowed unless some other code
        /// sets it to false.
        /// </summary>
        private bool gl_UniversalChecksAreAllowed = true; // = true -> it's allowed to start universal checks
        private string gl_RescueCurrentSpeedtest_ExplainText = "";
        private string gl_RescueCurrentSpeedtest_ExplainHeadline = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink1Program = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink1Text = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink2Program = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink2Text = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink3Program = "";
        private string gl_RescueCurrentSpeedtest_ExplainLink3Text = "";

        /// <summary>
        /// All of the startup work runs here on the UI thread, in a fixed order. Settings are read
        /// first, then the command line is parsed, then folders are created and configuration is
        /// copied. Localised texts and the checks are set up only after that, and the timers and
        /// shortcuts last. RunChecks is called only after the splash screen has been closed.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // The window starts as a minimised tool window with no taskbar entry. It becomes a
            // normal window only later, and only when -h was not given.
            WindowStyle = System.Windows.WindowStyle.ToolWindow;
            WindowState = WindowState.Minimized;
            this.ShowInTaskbar = false;

            SplashScreen MySplashScreen;

            // PC-Check.ini is read here once already, so that its language chooses the splash.
            owndir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            ReadIni("PC-Check.ini");

            // Any value other than "german" selects the English splash image.
            if (gl_Language == "german")
            {
                MySplashScreen = new SplashScreen("SplashScreen.png");
            }
            else
            {
                MySplashScreen = new SplashScreen("SplashScreen-english.png");
            }

            // Hides every control that is shown only in particular states, so that the first frame
            // shows none of them.
            ImageArowUp.Visibility = Visibility.Hidden;
            ImageArowDown.Visibility = Visibility.Hidden;
            LabelPreparation.Visibility = Visibility.Hidden;
            ImageInfoTestVersion.Visibility = Visibility.Hidden;
            LabelTestVersion.Visibility = Visibility.Hidden;
            RectangleTestVersion.Visibility = Visibility.Hidden;

            HideBubble();
            DeleteDescriptionTexts();

            ButtonCancel.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            TextBoxOldFileDate.Visibility = Visibility.Hidden;
            RectangleOldFile.Visibility = Visibility.Hidden;

            ContextMenuErstellen();

// Timer um Updates an GUI-Elementen dynamisch darzustellen
            System.Windows.Threading.DispatcherTimer dispatcherTimer1 = new System.Windows.Threading.DispatcherTimer();
            // Every 500 ms this keeps the info box countdown and the speedtest button visibility
            // in step with the current state.
            dispatcherTimer1.Tick += new EventHandler(dispatcherTimer1_Tick);
            dispatcherTimer1.Interval = new TimeSpan(0, 0, 0, 0, 500);
            dispatcherTimer1.Start();

            // Array.Resize gives the local variable a new array of length 8. Shorter command lines
            // are padded with nulls, which are then replaced by "", and any arguments beyond the
            // eighth are dropped. App.mArgs itself keeps its original array.
            string[] args = App.mArgs;

            Array.Resize(ref args, 8);
            if (args[0] == null) { args[0] = ""; }
            if (args[1] == null) { args[1] = ""; }
            if (args[2] == null) { args[2] = ""; }
            if (args[3] == null) { args[3] = ""; }
            if (args[4] == null) { args[4] = ""; }
            if (args[5] == null) { args[5] = ""; }
            if (args[6] == null) { args[6] = ""; }
            if (args[7] == null) { args[7] = ""; }

            // -q is recognised only as the first argument. It force-kills every PC-Check.exe
            // process and exits before any other setup.
            if (args[0].Trim().ToLower() == "-q")
            {
                StartProcess("taskkill.exe", "/f /im PC-Check.exe", false);
                Environment.Exit(0);
            }

            // Each recognised flag is blanked once it matches. The checks that follow in the same
            // pass, and the config-file loop below, then see an empty string. For example, "-h"
            // becomes "" and so cannot be taken as a file name.
            for (int ix = 0; ix < 8; ix++)
            {
                if (args[ix].Trim().ToLower() == "-t")
                {
                    gl_continuous = true;
                    // "kontinuierliche Prüfung"-Button anzeigen:
                    ShowContinuousAndSoundButton();
                    args[ix] = "";
                    ButtonCancel.Visibility = Visibility.Visible;
                }
                if (args[ix].Trim().ToLower() == "-h")
                {
                    gl_Hidden = true;
                    args[ix] = "";
                }
                if (args[ix].Trim().ToLower() == "-u")
                {
                    gl_ForceUploadByCommandline = true;
                    args[ix] = "";
                }
                if (args[ix].Trim().ToLower() == "-nu")
                {
                    gl_ForceNoUploadByCommandline = true;
                    args[ix] = "";
                }
                // Prefixes are compared on the trimmed, lower-cased text, but Substring(3) takes
                // its value from the untrimmed argument. For example, "-w:10" passes "10" to
                // GetWaitTime.
                if (args[ix].Trim().ToLower().StartsWith("-w:"))
                {
                    gl_Waitx4 = (GetWaitTime(args[ix].Substring(3)) * 4);
                    args[ix] = "";
                }
                if (args[ix].Trim().ToLower().StartsWith("-p:"))
                {
                    gl_Pausex4 = (GetWaitTime(args[ix].Substring(3)) * 4)+4;
                    args[ix] = "";
                }
                // These two flags are prefix matches. Any argument that starts with -l or -s
                // therefore sets its flag, including longer words.
                if (args[ix].Trim().ToLower().StartsWith("-l"))
                {
                    gl_CalledFromLauncher = true;
                    args[ix] = "";
                }
                if (args[ix].Trim().ToLower().StartsWith("-s"))
                {
                    gl_AlsoRunSpeedtest = true;
                    args[ix] = "";
                }
            }

            // The splash screen is shown only in the visible mode. It is closed just before
            // RunChecks, once all setup has finished.
            if (gl_Hidden == false)
            {
                this.Visibility = Visibility.Visible;
                MySplashScreen.Show(false);
                WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
                WindowState = WindowState.Normal;
                this.ShowInTaskbar = true;
            }

            // Only the first six slots are scanned, and a later match replaces an earlier one. For
            // example, "net.cfg -h other.cfg" leaves args0 as "other.cfg" with
            // gl_ConfigFileProvided true.
            for (int ixi = 0; ixi < 6; ixi++)
            {
                if (args[ixi].Length > 1)
                {
                    gl_ConfigFileProvided = true;

                    args0 = args[ixi];
                }
            }

            portcheck_returnvalue[gl_portcheck_number] = "";

            // Marks gl_result slots 0 to 24 as -1. Slots 25 to 29 keep the int default of 0.
            for (int ix = 0; ix < 25; ix++)
            {
                gl_result[ix] = -1;
            }

            gl_Architecture64bit = Environment.Is64BitOperatingSystem;

            ImageInfoDefaultGateway.Visibility = Visibility.Hidden;
            SpeedtestAusblenden();
            HideNumbers();
            HideTrenner();
            HideInfos();
            RichTextBoxInfo.Visibility = Visibility.Hidden;

            // Both margins are read here, before anything changes the layout, so the margins
            // defined in the XAML remain available.
            MediaElementProgressOriginalThickness = MediaElementProgressDetails.Margin;
            gl_LabelUploadSettingsLinkThickness = LabelUploadSettingsLink.Margin;

            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            own_username = Environment.GetEnvironmentVariable("USERNAME");
            own_hostname = Environment.GetEnvironmentVariable("COMPUTERNAME");
            own_domain = Environment.GetEnvironmentVariable("USERDOMAIN").ToLower();
            PublicFolder = Environment.GetEnvironmentVariable("PUBLIC");

            // Optionen.ini in lokalen Ordner lesen:

            ReadOptionsIni();

            // OS, IP und MAC ermitteln:
            SetOsAndIp();

            LabelSpeedtestNotReachable.Visibility = Visibility.Hidden;
            TextBoxInfo.Visibility = Visibility.Hidden;

            // Built from LOCALAPPDATA, so it is the same folder as localresultpath.
            gl_SpeedtestLocalPath = Environment.GetEnvironmentVariable("LOCALAPPDATA") + "\\PC-Check";

            // Each folder is created only if it is missing, inside its own try block. A failure on
            // one folder does not prevent the attempt on the next.
            if (!Directory.Exists(gl_SpeedtestLocalPath))
            {
                try
                {
                    Directory.CreateDirectory(gl_SpeedtestLocalPath);
                }
                catch (Exception e3)
                {

                }
            }

            if (!Directory.Exists(userconfigpath))
            {
                try
                {
                    // Directory.Exists returns false when a plain file has the same path, and
                    // CreateDirectory would then fail. Deleting any such file first lets the
                    // folder be created.
                    File.Delete(Environment.GetEnvironmentVariable("APPDATA") + "\\PC-Check");
                }
                catch (Exception e3)
                {

                }

                try
                {
                    Directory.CreateDirectory(userconfigpath);
                }
                catch (Exception e3)
                {

                }
            }

            if (!Directory.Exists(userconfigpath + "\\Files"))
            {
                try
                {
                    Directory.CreateDirectory(userconfigpath + "\\Files");
                }
                catch (Exception e3)
                {

                }
            }

            if (!Directory.Exists(localresultpath))
            {
                try
                {
                    Directory.CreateDirectory(localresultpath);
                }
                catch (Exception e3)
                {

                }
            }

            if (!Directory.Exists(userconfigpath + "\\Backup"))
            {
                try
                {
                    Directory.CreateDirectory(userconfigpath + "\\Backup");
                }
                catch (Exception e3)
                {

                }
            }

            if (gl_loglevel > 1)
            {
                logg("localresultpath: " + localresultpath);
            }

            ButtonSpeedtest.IsEnabled = false;
            MediaElementProgressDetails.Visibility = Visibility.Hidden;
            ButtonRepeat.Visibility = Visibility.Hidden;
            ImagePointsAuswahl.Visibility = Visibility.Hidden;
            ImageGridMenu.Visibility = Visibility.Hidden;
            ImageBack.Visibility = Visibility.Hidden;
            ImageForward.Visibility = Visibility.Hidden;
            ImageDeleteHistory.Visibility = Visibility.Hidden;
            ImageForward.IsEnabled = false;

            HideUserButtons();

            // owndir is rebuilt as everything before the last backslash of the assembly path. If
            // there is no backslash, the value set at the top of the constructor is kept.
            string exe_path = System.Reflection.Assembly.GetExecutingAssembly().Location;

            int lidx = exe_path.LastIndexOf("\\");

            if (lidx > -1)
            {
                owndir = exe_path.Substring(0, lidx);
            }

            if (gl_loglevel > 1)
            {
                logg("exe_path: " + exe_path);
            }

            // The Designer check is made against owndir, so it looks in the folder holding the
            // running assembly.
            gl_DesignerFileExists = File.Exists(owndir + "\\PC-Check-Designer.exe");

            if (gl_DesignerFileExists == true)
            {
                gl_ShowLines = true;
            }

            // Options are loaded in several passes: ReadOptionsIni reads the local options first,
            // then PC-Check.ini from the program folder and then Options.ini, so a value set in a
            // later file overrides one from an earlier file.
            ReadIni("PC-Check.ini");
            ReadOptionsIni();

            // Called after the second round of settings reads, so the buttons reflect any options
            // loaded there.
            ShowContinuousAndSoundButton();

            // Each startup value is logged only when gl_loglevel is above 0. The paths and share
            // names are logged after both ReadIni and ReadOptionsIni have run, so the log shows
            // their final values.
            if (gl_loglevel > 0)
            {
                logg("============================================");
            }
            if (gl_loglevel > 0)
            {
                logg("Starting PC-Check Version " + gl_version);
            }
            if (gl_loglevel > 0)
            {
                logg("Loglevel: " + gl_loglevel);
            }
            if (gl_loglevel > 0)
            {
                logg("OS: " + TextBoxOsVersion.Text);
            }
            if (gl_loglevel > 0)
            {
                logg("Host: " + own_hostname);
            }
            if (gl_loglevel > 0)
            {
                logg("User: " + own_username);
            }
            if (gl_loglevel > 0)
            {
                logg("Domain: " + own_domain);
            }
            if (gl_loglevel > 0)
            {
                logg("IP: " + own_ipaddress);
            }
            if (gl_loglevel > 0)
            {
                logg("MAC: " + own_macaddress);
            }
            if (gl_loglevel > 0)
            {
                logg("Options.ini is " + userconfigpath + "\\Options.ini");
            }
            if (gl_loglevel > 0)
            {
                logg("PC-Check.ini is " + owndir + "\\PC-Check.ini");
            }
            if (gl_loglevel > 0)
            {
                logg("UploadSetting: " + gl_UploadSetting);
            }
            if (gl_loglevel > 0)
            {
                logg("ForceUploadByCommandline: " + gl_ForceUploadByCommandline);
            }
            if (gl_loglevel > 0)
            {
                logg("ForceNoUploadByCommandline: " + gl_ForceNoUploadByCommandline);
            }
            if (gl_loglevel > 0)
            {
                logg("ConfigShare: " + gl_ConfigShare);
            }
            if (gl_loglevel > 0)
            {
                logg("ResultShare: " + gl_ResultShare);
            }
            if (gl_loglevel > 0)
            {
                logg("SpeedtestShare: " + gl_SpeedtestShare);
            }
            if (gl_loglevel > 0)
            {
                logg("userconfigpath: " + userconfigpath);
            }
            if (gl_loglevel > 0)
            {
                logg("localresultpath: " + localresultpath);
            }
            if (gl_loglevel > 0)
            {
                logg("ShowSpeedtestRepeatButton: " + gl_ShowSpeedtestRepeatButton);
            }
            if (gl_loglevel > 0)
            {
                logg("----------------");
            }

            // A reachable config share is the source of configuration: files are copied, cleaned
            // with CfgsBereinigen and then extra files are copied. Without the share, only the
            // local-install copy runs.
            if (pathExists(gl_ConfigShare) == true)
            {
                CopyConfigFiles();
                CfgsBereinigen();
                CopyFiles();
            }
            else
            {
                CopyFiles_LocalInstall();
            }
            // Loads the replacement table that every ReplaceText call after this line relies on,
            // so it must come before the unit and label texts are set.
            ReadTextReplacements("LanguageSettings.conf");


            gl_MbitText = ReplaceText(gl_MbitText, "MainWindowMbitText");

            // Reassigning the literal just before ReplaceText guarantees that the lookup starts
            // from the built-in default, whatever the field held after the settings reads.
            gl_MbDefault = " MB";
            gl_MbDefault = ReplaceText(gl_MbDefault, "MegaByteDefault");

            gl_GbDefault = " GB";
            gl_GbDefault = ReplaceText(gl_GbDefault, "GigaByteDefault");

            gl_MsDefault = " ms";
            gl_MsDefault = ReplaceText(gl_MsDefault, "MilliSecondDefault");

            gl_HoursDefault = " Stunden";
            gl_HoursDefault = ReplaceText(gl_HoursDefault, "HoursDefault");

            gl_OkDefault= "OK";
            gl_OkDefault = ReplaceText(gl_OkDefault, "OkDefault");

            gl_ErrorDefault = "Fehler";
            gl_ErrorDefault = ReplaceText(gl_ErrorDefault, "ErrorDefault");

            gl_LockedDefault = "gesperrt";
            gl_LockedDefault = ReplaceText(gl_LockedDefault, "LockedDefault");

            gl_ExistsDefault = "vorhanden";
            gl_ExistsDefault = ReplaceText(gl_ExistsDefault, "ExistsDefault");

            gl_NotExistsDefault = "nicht vorhanden";
            gl_NotExistsDefault = ReplaceText(gl_NotExistsDefault, "NotExistsDefault");

            gl_YesDefault = "ja";
            gl_YesDefault = ReplaceText(gl_YesDefault, "YesDefault");

            gl_NoDefault = "nein";
            gl_NoDefault = ReplaceText(gl_NoDefault, "NoDefault");

            gl_NoResponseDefault = "nicht erreichbar";
            gl_NoResponseDefault = ReplaceText(gl_NoResponseDefault, "NoResponseDefault");

            gl_PercentDefault = "%";
            gl_PercentDefault = ReplaceText(gl_PercentDefault, "PercentDefault");

            SetLabelsAndButtons();

            SetUploadText();

            // The tooltip is first translated with gls, and the result is then passed through
            // ReplaceText under its own key, so a replacement entry can override it.
            ButtonRepeat.ToolTip = gls("Checks erneut durchführen (F5)");
            ButtonRepeat.ToolTip = ReplaceText(ButtonRepeat.ToolTip.ToString(), "MainWindowButtonRepeatTooltip");

            ButtonClipboard.ToolTip = gls("Die Ergebnisse als Text in die Zwischenablage kopieren");
            ButtonClipboard.ToolTip = ReplaceText(ButtonClipboard.ToolTip.ToString(), "MainWindowButtonClipboardTooltip");

            ImageDeleteHistory.ToolTip = gls("Check-Historie löschen");
            Title = ReplaceText(Title, "MainWindowTitle");
            
            // Counts the .cfg files in the user config folder. If the folder cannot be listed, the
            // exception is caught and the count stays 0.
            int exeFileCounter = 0;

            try
            {
                foreach (string file in Directory.GetFiles(userconfigpath, "*.cfg"))
                {
                    exeFileCounter += 1;
                }
            }
            catch (Exception eee)
            {
            }

            // Only when no user .cfg exists are the ones shipped in owndir\bin copied in. Existing
            // user configs are therefore never overwritten here.
            if (exeFileCounter == 0)
            {
                StartProcess("cmd.exe", "/c copy \"" + owndir + "\\bin\\*.cfg\" \"" + userconfigpath + "\"", true);
            }

            // The remote speedtest and result paths take the share values as they stand after the
            // settings reads and the config copy.
            gl_SpeedtestRemotePath = gl_SpeedtestShare;
            gl_CentralPath = gl_ResultShare;

            if (gl_loglevel > 1)
            {
                logg("Add blank checks");
            }

            // Exactly 100 slots are created with an empty Type. These slots must exist before
            // CreateChecksFromConfigFiles runs, and SetGuiSize is called only after the checks
            // exist.
            for (int ix = 0; ix < 100; ix++)
            {
                MyChecks.Add(new Check());

                MyChecks[ix].Type = "";

            }

            CreateChecksFromConfigFiles();
            SetGuiSize();

            // Initialize the performance counter
            // note : this relate to "Performance monitor" (start-control-performance monitor-CPU usage)
            //        it looks OK matching the counter.rawvalue (single loop processing)
            // to check the cpu usage result "_Total" or one of the "0", "1", "2", "3" etc...
            try
            {
                // The "% Processor Time" counter needs two samples. The first NextValue call
                // returns 0 and primes it, so a later read gives a real percentage. A failure is
                // logged and leaves cpuCounter null.
                cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                cpuCounter.NextValue();
            }
            catch (Exception e2)
            {
                logg(e2.Message);
            }

            TextBoxSpeedtestDownload.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUpload.Visibility = Visibility.Hidden;

            TextBoxComputer.Text = own_hostname;
            TextBoxUser.Text = own_domain + "\\" + own_username;

            // All 24 result boxes and both speedtest result boxes start out empty.
            TextBoxResultCheck1.Text = "";
            TextBoxResultCheck2.Text = "";
            TextBoxResultCheck3.Text = "";
            TextBoxResultCheck4.Text = "";
            TextBoxResultCheck5.Text = "";
            TextBoxResultCheck6.Text = "";
            TextBoxResultCheck7.Text = "";
            TextBoxResultCheck8.Text = "";
            TextBoxResultCheck9.Text = "";
            TextBoxResultCheck10.Text = "";
            TextBoxResultCheck11.Text = "";
            TextBoxResultCheck12.Text = "";
            TextBoxResultCheck13.Text = "";
            TextBoxResultCheck14.Text = "";
            TextBoxResultCheck15.Text = "";
            TextBoxResultCheck16.Text = "";
            TextBoxResultCheck17.Text = "";
            TextBoxResultCheck18.Text = "";
            TextBoxResultCheck19.Text = "";
            TextBoxResultCheck20.Text = "";
            TextBoxResultCheck21.Text = "";
            TextBoxResultCheck22.Text = "";
            TextBoxResultCheck23.Text = "";
            TextBoxResultCheck24.Text = "";
            TextBoxSpeedtestDownloadResult.Text = "";
            TextBoxSpeedtestUploadResult.Text = "";

            TextBoxSpeedtestDownloadResult.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUploadResult.Visibility = Visibility.Hidden;
            
            HideImages();
            HideBackgrounds();
            HideButtons();

            // Timer um Updates an GUI-Elementen dynamisch darzustellen
            System.Windows.Threading.DispatcherTimer dispatcherTimer_gui = new System.Windows.Threading.DispatcherTimer();
            // DispatcherTimer ticks run on the UI thread, so all four handlers can change controls
            // directly. The intervals are 500 ms, 250 ms, 30 ms and 5 s.
            dispatcherTimer_gui.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer_gui.Interval = new TimeSpan(0, 0, 0, 0, 250);
            dispatcherTimer_gui.Start();
            // Timer um die Beschreibung mit Delay einzublenden
            System.Windows.Threading.DispatcherTimer dispatcherTimer_ShowDescription = new System.Windows.Threading.DispatcherTimer();
            // Drives the description stepper. It fires every 30 ms but does nothing while
            // gl_ShowDescriptionCounter is 0.
            dispatcherTimer_ShowDescription.Tick += new EventHandler(ShowDescriptionTimer_Tick);
            dispatcherTimer_ShowDescription.Interval = new TimeSpan(0, 0, 0, 0, 30);
            dispatcherTimer_ShowDescription.Start();
            // Timer um Benutzerbefehl (des Admins) : soll redcheck durchführen zu entdecken, wurde die checks aus einem anderen System (einer Konsole) gelauncht
            System.Windows.Threading.DispatcherTimer dispatcherTimerOverConsole = new System.Windows.Threading.DispatcherTimer();
            // Every 5 seconds this polls for a run request file placed under the public documents
            // folder.
            dispatcherTimerOverConsole.Tick += new EventHandler(dispatcherTimer10_Tick);
            dispatcherTimerOverConsole.Interval = new TimeSpan(0, 0, 0, 0, 5000);
            dispatcherTimerOverConsole.Start();


            // DisplayDescriptions is called with "single" after the support file name has been
            // created.
            CreateSupportFileName();
            DisplayDescriptions("single");

            // The continuous button stays visible only when -t was given.
            if (gl_continuous == false)
            {
                HideContinousButton();
            }

            // Registers Alt+Period, F5, Ctrl+T and Ctrl+S as window commands, each bound to its
            // own handler.
            cmndSettingsAltPeriod.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.OemPeriod, ModifierKeys.Alt ));
            CommandBindings.Add(new CommandBinding(cmndSettingsAltPeriod, Shortcut_ClickAltPeriod));
            cmndRepeatF5.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.F5));
            CommandBindings.Add(new CommandBinding(cmndRepeatF5, Shortcut_ClickF5));
            cmndContinuousCtrlT.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.T, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmndContinuousCtrlT, Shortcut_ClickCtrlT));
            cmndSoundCtrlS.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.S, ModifierKeys.Control));
            CommandBindings.Add(new CommandBinding(cmndSoundCtrlS, Shortcut_ClickCtrlS));

            LauncherStarten();

            // Closed with a zero fade time, so the splash disappears at once before RunChecks.
            MySplashScreen.Close(new TimeSpan(0));

            // Called last, after the timers and shortcuts are in place.
            RunChecks();

            // The screenshot and video label changes are made after RunChecks, so they apply to
            // the state it leaves.
            if (gl_ForScreenshots == true)
            {
                SetLabelsReadWrite();
            }

            if (gl_ForVideo == true)
            {
                SetLabelsForVideo();
            }
        }

        /// <summary>
        /// Resets gl_RunCheckNumber to 1, which is the only state it changes. When gl_loglevel is
        /// above 1, it logs its start and end.
        /// </summary>
        private void RunChecks()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: RunChecks()");
            }

            gl_RunCheckNumber = 1;

            if (gl_loglevel > 1)
            {
                logg("method end: RunChecks()");
            }
        }

        /// <summary>
        /// Starts a repeat run when a file named "&lt;host&gt;-&lt;user&gt;-RunCheckNow.txt" exists
        /// under Public\Documents\PC-Check. This happens only while no checks or speedtest are
        /// running and continuous mode is off.
        /// </summary>
        private void dispatcherTimer10_Tick(object sender, EventArgs e)
        {
            if(gl_ChecksAreCurrentlyRunning == false 
                && gl_SpeedtestIsCurrentlyRunning == false 
                && gl_continuous == false 
                && File.Exists(PublicFolder + "\\Documents\\PC-Check\\" + own_hostname + "-" + own_username + "-RunCheckNow.txt") == true)
            {
                try
                {
                    // The file is deleted before the run starts so that the next tick does not
                    // start it again. If the delete fails, the file remains and can set off
                    // another run on a later idle tick.
                    File.Delete(PublicFolder + "\\Documents\\PC-Check\\" + own_hostname + "-" + own_username + "-RunCheckNow.txt");
                }
                catch (Exception eee)
                {
                }

                RepeatChecks_Part1();
            }
        }

        /// <summary>
        /// Runs every 500 ms. Each step can change the visibility set by an earlier step, so the
        /// later steps take priority within the same tick.
        /// </summary>
        private void dispatcherTimer1_Tick(object sender, EventArgs e)
        {

            // The "copied to the clipboard" info counts down from 10 ticks, i.e. 5 seconds.
            if (gl_TextBoxInfoVisible > 0)
            {
                gl_TextBoxInfoVisible -= 1;
                if (gl_TextBoxInfoVisible == 0)
                {
                    TextBoxInfo.Visibility = Visibility.Hidden;
                }
            }

            // A visible speedtest button always hides the "What" button, so the two never show
            // together.
            if (ButtonSpeedtest.Visibility == Visibility.Visible)
            {
                ButtonSpeedtestWhat.Visibility = Visibility.Hidden;
            }

            // While a history entry is selected, the "What" button is shown only if a download
            // result exists, that is, if the result text differs from the translated "keine
            // Daten".
            if (gl_HistoryFilesPointer > 0 && ButtonSpeedtest.Visibility == Visibility.Hidden)
            {
                if (TextBoxSpeedtestDownloadResult.Text != gls("keine Daten"))
                {
                    ButtonSpeedtestWhat.Visibility = Visibility.Visible;
                }
                else
                {
                    ButtonSpeedtestWhat.Visibility = Visibility.Hidden;
                }
            }

            // This block runs only for the live view with the repeat option enabled. The restart
            // image is shown first, and it is then hidden again if progress is showing, checks are
            // running or preparation is visible.
            if (gl_HistoryFilesPointer == 0 && gl_ShowSpeedtestRepeatButton == true)
            {
                // Every condition must hold: no checks running, the speedtest time has elapsed,
                // the start button is hidden, continuous mode is off, old checks were not deleted
                // and the speedtest description is visible.
                if (gl_ChecksAreCurrentlyRunning == false && CheckForSpeedtestTimeElapsed() == true && ButtonSpeedtest.Visibility == Visibility.Hidden && gl_continuous == false && gl_OldChecksWereDeleted == false && TextBoxDescSpeedtest.Visibility == Visibility.Visible)
                {
                    ImageRestartSpeedtest.Visibility = Visibility.Visible;
                }

                if (TextBoxSpeedtestDownloadResult.Visibility == Visibility.Visible)
                {
                    if (TextBoxSpeedtestDownloadResult.Text != gls("keine Daten"))
                    {
                        if (ButtonSpeedtest.Visibility == Visibility.Hidden)
                        {
                            ButtonSpeedtestWhat.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        ButtonSpeedtestWhat.Visibility = Visibility.Hidden;
                    }
                }

                if (MediaElementProgressDetails.Visibility == Visibility.Visible)
                {
                    ButtonSpeedtestWhat.Visibility = Visibility.Hidden;

                    ImageRestartSpeedtest.Visibility = Visibility.Hidden;
                    ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
                }
                if (gl_ChecksAreCurrentlyRunning == true)
                {
                    ImageRestartSpeedtest.Visibility = Visibility.Hidden;
                    ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
                }
                if (LabelPreparation.Visibility == Visibility.Visible)
                {
                    ImageRestartSpeedtest.Visibility = Visibility.Hidden;
                    ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
                }
            }

            if (gl_HistoryFilesPointer == 0)
            {
                if (LabelSpeedtestNotReachable.Visibility == Visibility.Visible)
                {
                    ButtonSpeedtestWhat.Visibility = Visibility.Hidden;
                }

                // The speedtest button is hidden when neither the global setting nor any check
                // requires a speedtest.
                if (gl_NetworkSpeedtest == false && gl_NetworkSpeedtestRequiredFromAnyCheck == false)
                {
                    ButtonSpeedtest.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Every 30 ms, while the counter is above 0, it displays the description with that number
        /// and moves on to the next. For example, starting at 1 shows descriptions 1, 2 and 3 about
        /// 30 ms apart.
        /// </summary>
        private void ShowDescriptionTimer_Tick(object sender, EventArgs e)
        {
            if (gl_ShowDescriptionCounter > 0)
            {
                DisplayDescription(gl_ShowDescriptionCounter);
                gl_ShowDescriptionCounter += 1;
            }
        }
    }
}
