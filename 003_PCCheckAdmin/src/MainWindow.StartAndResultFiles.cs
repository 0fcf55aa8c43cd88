/*
 * Lists the check results that clients leave as host---user---date.result files in a shared
 * folder, and shows the full details of the selected one. The constructor reads the settings,
 * localizes the texts, builds the list columns, loads the list once and starts two
 * DispatcherTimers that drive the window afterward. The 2-second tick reloads the list when the
 * count of result files changes, follows a pending remote check request and switches the
 * no-network blockade. The 200 ms tick runs the short countdowns for the info text, the bubbles,
 * the refresh marker and the filter delay. Einlesen builds the rows from file names only;
 * selecting a row makes ListViewPC_SelectionChanged open that file, read its header through
 * GetValue and pass each line after "<results>" to PutValuesInLine, which fills MyChecks and the
 * 24 check slots. Most shared state is held in counter fields, each counted in ticks of the timer
 * that lowers it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using System.DirectoryServices.AccountManagement;
using System.Security.Cryptography;
using System.Threading;
using System.Net.NetworkInformation;
using System.Text;

namespace PC_Check_Admin
{

    public partial class MainWindow : Window
    {

        /// <summary>
        /// Cleared and refilled by Einlesen on every reload; its rows carry Hostname, Username and
        /// Date, which the columns from SpaltenErstellen bind to and the default view sorts on.
        /// </summary>
        private ObservableCollection<PcData> _PcCollection = new ObservableCollection<PcData>();

        public string gl_version = "4.1.0.48";
        /// <summary>
        /// Compared with "german" to choose the splash image; the constructor calls ReadIni before
        /// that comparison, so the ini value decides and this is only the starting value.
        /// </summary>
        public string gl_Language = "german";

        // Properties
        public string AktuellerPC               = "";
        public string AktuellerUser             = "";
        /// <summary>
        /// Holds the selected date in file-name form, made by ReplaceColonByMinus, so AktuellerPC,
        /// AktuellerUser and this value together rebuild the selected result file's name.
        /// </summary>
        public string AktuellesDatum            = "";
        /// <summary>
        /// Folder of the running executable, cut at the last backslash of the assembly path;
        /// Progress.gif is loaded from here. It stays "" if that path has no backslash.
        /// </summary>
        public string owndir                    = "";

        /// <summary>
        /// The constructor fills it with 25 empty entries: index 0 takes the networkspeed line and
        /// indexes 1 to 24 the check slots, as PutValuesInLine assigns them.
        /// </summary>
        public List<Check> MyChecks             = new List<Check>();

        /// <summary>
        /// Folder scanned for *.result files by Einlesen and the 2-second timer, opened per
        /// selection, and the base of the Launcher flag path.
        /// </summary>
        public string gl_ResultShare             = "";
        private string gl_Button1Text            = "";
        private string gl_Button2Text            = "";
        private string gl_Button3Text            = "";
        private string gl_Button4Text            = "";
        private string gl_Button5Text            = "";
        private string gl_Button6Text            = "";
        private string gl_Button1Function        = "";
        private string gl_Button2Function        = "";
        private string gl_Button3Function        = "";
        private string gl_Button4Function        = "";
        private string gl_Button5Function        = "";
        private string gl_Button6Function        = "";
        private string gl_Button1Program         = "";
        private string gl_Button2Program         = "";
        private string gl_Button3Program         = "";
        private string gl_Button4Program         = "";
        private string gl_Button5Program         = "";
        private string gl_Button6Program         = "";

        /// <summary>
        /// Countdown in 200 ms ticks for the green refresh marker. Einlesen sets 5, the fast timer
        /// counts it down and clears the fill at 0, then parks it at -1 so the clearing runs once
        /// per reload.
        /// </summary>
        private int gl_RectangleIsGreenCounter = -1;
        /// <summary>
        /// Local folder under LOCALAPPDATA; the constructor creates it before anything writes
        /// there.
        /// </summary>
        public  string gl_LocalResultShare = Environment.GetEnvironmentVariable("LOCALAPPDATA") + "\\PC-Check";

        /// <summary>
        /// Given the Ctrl+F gesture and bound to Shortcut_ClickCtrlF in the constructor.
        /// </summary>
        private RoutedCommand cmndSettingsCtrlF = new RoutedCommand();

        private string gl_AccountPasswordExpiredDate   = "";
        private string gl_AccountExpiredDate           = "";
        private string gl_AccountChangeable            = "";
        private string gl_AccountPasswordLastSet       = "";
        private string gl_AccountAllowedTime           = "";
        private string gl_AccountAllowedWorkstations   = "";
        public  string own_username = "";
        public  string own_hostname = "";
        /// <summary>
        /// Stored lowercased by the constructor, so comparisons against it need lowercase text.
        /// </summary>
        public  string own_domain   = "";
        private string gl_UserFullName                 = "";
        private string gl_AccountPasswordExpiredDateColor = "";
        private string gl_AccountExpiredDateColor         = "";
        private string gl_AccountActiveColor              = "";
        private bool   gl_AccountActive                    = true;
        private bool   gl_NetUserCommandResult             = true;
        private string gl_AccountChangeableColor           = "";

        public string PublicFolder = "";

        /// <summary>
        /// Given the Alt+period gesture in the constructor, the "Alt-." shortcut named in the
        /// ImagePointsAuswahl tooltip.
        /// </summary>
        private RoutedCommand cmndSettingsAltPeriod = new RoutedCommand();

        private string gl_SelectedComputer                = "";
        private string gl_SelectedUser                    = "";
        public  string gl_ConfigShare                      = "";

        /// <summary>
        /// Base name of the flag file for a pending remote check request; the 2-second timer
        /// deletes &lt;share&gt;\Launcher\&lt;name&gt;.flag when the client never answers, and
        /// searches it for "---" when the client does answer.
        /// </summary>
        private string gl_LauncherRequestedFile            = "";

        /// <summary>
        /// When false, the constructor does not start the thread that runs CreateDomainUserList.
        /// </summary>
        public bool gl_DomainSupport = true;
        public List<string> gl_DomainUserList = new List<string>();
        /// <summary>
        /// Full path of the result file behind the selected row, set on each selection change.
        /// </summary>
        public string gl_AktuelleConfigDatei = "";

        private string gl_SubnetMask = "255.255.255.0";

        // Delegated Admins
        private string gl_DelegatedAdminInclude = "*";
        private string gl_DelegatedAdminExclude = "";

        public List<string> gl_NetworkList = new List<string>();

        public MainWindow()
        {
            // Must run first, because every named control used below is created by it.
            InitializeComponent();

            // The ini sets gl_Language, which the splash and every text below depend on.
            string pfad = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The folder is everything before the last backslash; example: an assembly at
            // "C:\Tools\App.exe" gives owndir "C:\Tools".
            int pos = pfad.LastIndexOf("\\");
            if (pos > -1)
            {
                owndir = pfad.Substring(0, pos);
            }

            own_username = Environment.GetEnvironmentVariable("USERNAME");
            own_hostname = Environment.GetEnvironmentVariable("COMPUTERNAME");
            // TextBoxLoggedOnUser below shows this lowercased form together with the user name.
            own_domain   = Environment.GetEnvironmentVariable("USERDOMAIN").ToLower();

            PublicFolder = Environment.GetEnvironmentVariable("PUBLIC");

            // Explain and the window size write into this folder, also where PC-Check never ran.
            try
            {
                // CreateDirectory does nothing when the folder exists; a failure only shows its
                // message and construction goes on.
                Directory.CreateDirectory(gl_LocalResultShare);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            ReadIni();

            // Splashscreen anzeigen
            SplashScreen splashscreen;
            if (gl_Language == "german")
            {
                splashscreen = new SplashScreen("SplashScreenAdmin.png");
            }
            else
            {
                splashscreen = new SplashScreen("SplashScreenAdmin-english.png");
            }
            // Show(false) keeps the splash open until the explicit Close near the end of the
            // constructor, so it covers the file scan and the column setup.
            splashscreen.Show(false);

            LabelOsDesc.Content = gls("Betriebssystem:");
            LabelUserDesc.Content = gls("Benutzer:");
            LabelIpAddressDesc.Content = gls("IP-Adresse:");
            LabelMacAddressDesc.Content = gls("Mac-Adresse:");
            LabelDownload.Content = gls("Download:");
            LabelUpload.Content = gls("Upload:");
            ButtonClipboard.Content = gls("In _Zwischenablage");
            MenuItemHelp.Header = gls("Hilfe");
            MenuItemEnhancement.Header = gls("Verbesserungsvorschlag...");
            MenuItemAbout.Header = gls("Über PC-Check-Admin...");
            MenuItemRunPcCheck.Header = gls("PC-Check starten");
            MenuItemRunAdmin.Header = gls("PC-Check Admin starten");
            MenuItemRunDesigner.Header = gls("PC-Check Designer starten");

            TextBlockBubbleAdmin1.Text = gls("1 weiterer Tipp");

            ImagePCAdmin.Visibility = Visibility.Hidden;

            TextBoxInfo.Visibility = Visibility.Hidden;
            HideLabels();
            HideBackgrounds();
            TextBoxFilter.Visibility = Visibility.Hidden;
            ImageX.Visibility = Visibility.Hidden;

            TextBoxComputer.Text = gls("Daten werden eingelesen...");

            ButtonClipboard.ToolTip = gls("Die Ergebnisse als Text in die Zwischenablage kopieren"); 

            TextBoxBubbleAdmin1.Text = gls("Hier werden alle netzwerkweit durchgeführten Checks angezeigt. Der neueste erscheint automatisch oben.") + System.Environment.NewLine + System.Environment.NewLine + gls("Und hier sieht man die Ergebnisse. Genau so, wie sie der Anwender / die Anwenderin auch sieht.");
            TextBoxBubbleAdmin2.Text = gls("Hier können weitere Buttons konfiguriert werden, die den Administratoren die Arbeit erleichtern. Zum Beispiel ein direkter Aufruf Ihrer Fernsteuerungssoftware.");
            // The bubble texts are set first and hidden at once; ShowBubblesIfNeccesary near the
            // end and the fast timer's bubble countdown decide when they appear.
            HideBubblesNow();

            ImageX.ToolTip = gls("Filter entfernen");
            ImageRefresh.ToolTip = gls("Aktualisieren");
            ImagePointsAuswahl.ToolTip = gls("Mehr... (Alt-.)");

            // The error and warning icons of all 24 slots get localized tooltips here; which icon
            // a slot shows is chosen later through ShowErrorImage and ShowWarningImage in
            // PutValuesInLine.
            ImageCheck1Error.ToolTip = gls("Kritisch");
            ImageCheck2Error.ToolTip = gls("Kritisch");
            ImageCheck3Error.ToolTip = gls("Kritisch");
            ImageCheck4Error.ToolTip = gls("Kritisch");
            ImageCheck5Error.ToolTip = gls("Kritisch");
            ImageCheck6Error.ToolTip = gls("Kritisch");
            ImageCheck7Error.ToolTip = gls("Kritisch");
            ImageCheck8Error.ToolTip = gls("Kritisch");
            ImageCheck9Error.ToolTip = gls("Kritisch");
            ImageCheck10Error.ToolTip = gls("Kritisch");
            ImageCheck11Error.ToolTip = gls("Kritisch");
            ImageCheck12Error.ToolTip = gls("Kritisch");
            ImageCheck13Error.ToolTip = gls("Kritisch");
            ImageCheck14Error.ToolTip = gls("Kritisch");
            ImageCheck15Error.ToolTip = gls("Kritisch");
            ImageCheck16Error.ToolTip = gls("Kritisch");
            ImageCheck17Error.ToolTip = gls("Kritisch");
            ImageCheck18Error.ToolTip = gls("Kritisch");
            ImageCheck19Error.ToolTip = gls("Kritisch");
            ImageCheck20Error.ToolTip = gls("Kritisch");
            ImageCheck21Error.ToolTip = gls("Kritisch");
            ImageCheck22Error.ToolTip = gls("Kritisch");
            ImageCheck23Error.ToolTip = gls("Kritisch");
            ImageCheck24Error.ToolTip = gls("Kritisch");

            ImageCheck1Warning.ToolTip = gls("Warnung");
            ImageCheck2Warning.ToolTip = gls("Warnung");
            ImageCheck3Warning.ToolTip = gls("Warnung");
            ImageCheck4Warning.ToolTip = gls("Warnung");
            ImageCheck5Warning.ToolTip = gls("Warnung");
            ImageCheck6Warning.ToolTip = gls("Warnung");
            ImageCheck7Warning.ToolTip = gls("Warnung");
            ImageCheck8Warning.ToolTip = gls("Warnung");
            ImageCheck9Warning.ToolTip = gls("Warnung");
            ImageCheck10Warning.ToolTip = gls("Warnung");
            ImageCheck11Warning.ToolTip = gls("Warnung");
            ImageCheck12Warning.ToolTip = gls("Warnung");
            ImageCheck13Warning.ToolTip = gls("Warnung");
            ImageCheck14Warning.ToolTip = gls("Warnung");
            ImageCheck15Warning.ToolTip = gls("Warnung");
            ImageCheck16Warning.ToolTip = gls("Warnung");
            ImageCheck17Warning.ToolTip = gls("Warnung");
            ImageCheck18Warning.ToolTip = gls("Warnung");
            ImageCheck19Warning.ToolTip = gls("Warnung");
            ImageCheck20Warning.ToolTip = gls("Warnung");
            ImageCheck21Warning.ToolTip = gls("Warnung");
            ImageCheck22Warning.ToolTip = gls("Warnung");
            ImageCheck23Warning.ToolTip = gls("Warnung");
            ImageCheck24Warning.ToolTip = gls("Warnung");

            ContextMenuErstellen();

            TextBoxLoggedOnUser.Text = own_domain + "\\" + own_username;

            // For one fixed domain name the enhancement menu item is disabled for the logged-on
            // user.
            if (own_domain.ToLower() == "zenriro")
            {
                MenuItemEnhancement.IsEnabled = false;
            }

            CopyNetworksTxt();
            ReadNetworksTxt();

            CreateButtons();
            ShowIcons();
            HideNumbers();

            // Index 0 is kept for the networkspeed line and 1 to 24 for the visible slots, hence
            // 25 entries for 24 checks; Type "" marks an entry that no result line has filled.
            for (int t = 0; t < 25; t++) // 25 Checks
            {
                MyChecks.Add(new Check());
                MyChecks[t].Type = "";
            }

            MediaElementProgressDetails.Visibility = Visibility.Hidden;
            // The source is set now, but the element stays hidden; the fast timer hides it again
            // whenever the labels are shown.
            MediaElementProgressDetails.Source = new System.Uri(owndir + "\\Progress.gif");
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
            TextBoxSpeedtestDownload.Text = "";
            TextBoxSpeedtestUpload.Text = "";

            HideImages();

            ImageSpeedtestOK.Visibility = Visibility.Hidden;

            // Runs before the first Einlesen, which lists files in gl_ResultShare.
            CheckForResultShareExistence();

            // The columns must exist before Einlesen fills the list, and this call removes column
            // 0, so it must run only once.
            SpaltenErstellen();
            Einlesen();

            ((System.Windows.Data.CollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(ListViewPC.ItemsSource)).SortDescriptions.Add(new System.ComponentModel.SortDescription("Date", System.ComponentModel.ListSortDirection.Descending));

            // Polls every 2 seconds: reload on a changed file count, the status of a remote check
            // request and the no-network blockade.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 2000); // alle 2000ms
            dispatcherTimer.Start();

            // Runs every 200 ms for the short countdowns: info text, bubbles, the first selection,
            // the refresh marker and the filter delay.
            DispatcherTimer dispatcherTimer100 = new DispatcherTimer();
            dispatcherTimer100.Tick += new EventHandler(dispatcherTimer100_Tick);
            dispatcherTimer100.Interval = new TimeSpan(0, 0, 0, 0, 200); // alle 200ms
            dispatcherTimer100.Start();

            // Shortcut
            cmndSettingsCtrlF.InputGestures.Add(new KeyGesture(Key.F, ModifierKeys.Control));
            // The command binding routes the gesture to Shortcut_ClickCtrlF for the whole window.
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(cmndSettingsCtrlF, Shortcut_ClickCtrlF));

            // Shortcut
            cmndSettingsAltPeriod.InputGestures.Add(new KeyGesture(Key.OemPeriod, ModifierKeys.Alt));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(cmndSettingsAltPeriod, Shortcut_ClickAltPeriod));

            ButtonsAusblenden();

            TextBoxPath.Text = gl_ResultShare;

            // A zero TimeSpan closes the splash at once, with no fade.
            splashscreen.Close(new TimeSpan(0, 0, 0, 0));

            if (gl_ForScreenshots)
            {
                SetLabelsReadWrite();
            }

            ShowBubblesIfNeccesary();

            ListViewPC.Focus();

            // The domain user list is built on its own thread so the window opens without waiting
            // for it; a thread just created is always Unstarted, so only gl_DomainSupport decides
            // whether it runs.
            ThreadCreateDomainUserList = new Thread(() => { CreateDomainUserList(); });
            if (ThreadCreateDomainUserList.ThreadState == ThreadState.Unstarted)
            {
                if (gl_DomainSupport)
                {
                    ThreadCreateDomainUserList.Start();
                }
            }

            ReadWindowSize();

            CreateContextMenu();

        }

        /// <summary>
        /// Runs every 2 seconds on the UI thread, as a DispatcherTimer does, so it can use controls
        /// directly; every counter handled here counts these 2-second ticks.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            FillTextBoxComputerUser();

            // Countdown while waiting for a client to answer a check request: each tick lowers it,
            // an odd remaining value appends a waiting line, so one line appears every 4 seconds,
            // and reaching 0 means no answer came.
            if (gl_CheckRequestCounter > 0)
            {
                gl_CheckRequestCounter -= 1;
                if (gl_CheckRequestCounter > 0)
                {
                    if (gl_CheckRequestCounter % 2 == 1)
                    {
                        dlgLauncherDlgBox.TextBoxStatus.Text = dlgLauncherDlgBox.TextBoxStatus.Text + System.Environment.NewLine + gls("Warten auf Client...");
                    }
                }
                else
                {
                    // On time-out the dialog shows the error text and image, is scheduled to
                    // close, the request ends and its .flag file in the Launcher folder is
                    // deleted.
                    dlgLauncherDlgBox.TextBoxStatus.Text = dlgLauncherDlgBox.TextBoxStatus.Text + System.Environment.NewLine + gls("Keine Reaktion des Clients. Möglicherweise ist der Computer");
                    dlgLauncherDlgBox.TextBoxStatus.Text = dlgLauncherDlgBox.TextBoxStatus.Text + System.Environment.NewLine + gls("ausgeschaltet oder es ist kein Benutzer angemeldet.");
                    dlgLauncherDlgBox.ImageError.Visibility = Visibility.Visible;
                    // Set to 6 before the block below lowers it in this same tick to 5, so the
                    // dialog closes five ticks later, about 10 seconds.
                    gl_CheckRunningCounter = 6;
                    gl_RequestCheckIsRunning = false;
                    DeleteFileSafe(gl_ResultShare + "\\Launcher\\" + gl_LauncherRequestedFile + ".flag");
                }
            }

            if (gl_CheckRunningCounter > 0)
            {
                gl_CheckRunningCounter -= 1;
                if (gl_CheckRunningCounter <= 0)
                {
                    // Closes the launcher dialog when the countdown reaches 0; afterwards the
                    // counter stays at 0 and this block idles.
                    if (dlgLauncherDlgBox != null)
                    {
                        dlgLauncherDlgBox.Close();
                    }
                }
            }

            if (gl_RequestCheckIsRunning)
            {
                // A file from the client answering the request ends the wait; zeroing the request
                // counter below keeps the time-out branch from running.
                if (RequestCheckFileExists())
                {
                    dlgLauncherDlgBox.TextBoxStatus.Text = dlgLauncherDlgBox.TextBoxStatus.Text + System.Environment.NewLine + gls("Client antwortet. Checks werden durchgeführt...");
                    int passt = gl_LauncherRequestedFile.LastIndexOf("---");
                    if (passt > -1)
                    {
                        string absender = gl_LauncherRequestedFile.Substring(0, passt) + "---*.running";
                    }
                    dlgLauncherDlgBox.ImageOK.Visibility = Visibility.Visible;
                    gl_CheckRequestCounter = 0;
                    // Set after this tick's decrement, so 3 closes the dialog on the third
                    // following tick, about 6 seconds; with a speed test, 7 gives about 14
                    // seconds.
                    gl_CheckRunningCounter = 3;
                    if (gl_RequestAlsoSpeedtest)
                    {
                        gl_CheckRunningCounter = 7;
                    }
                    gl_RequestCheckIsRunning = false;
                }
            }

            try
            {
                // Only the number of *.result files is compared, so adding or removing a file
                // triggers a reload but rewriting one with the same count does not. On tick 0 no
                // reload runs, as the constructor has already loaded the list.
                gl_files_in_resultshare = System.IO.Directory.GetFiles(gl_ResultShare, "*.result").Length;
                if (gl_TimerCounter > 0 && gl_files_in_resultshare != gl_files_in_resultshare_old)
                {
                    Einlesen();
                }
                gl_files_in_resultshare_old = gl_files_in_resultshare;
                // A successful listing shows the share answers again, so a blockade set earlier is
                // lifted.
                if (gl_NoNetworkBlockade)
                {
                    DisableNoNetworkBlockade();
                }
            }
            catch (Exception)
            {
                // Any exception from the listing, such as an unreachable share, counts as a failed
                // tick; once five failures are counted the blockade is switched on.
                gl_NoNetworkAvailable += 1;
                if (gl_NoNetworkAvailable >= 5)
                {
                    EnableNoNetworkBlockade();
                }
            }
            // Raised after the file check, so the reload condition sees 0 only on the very first
            // tick.
            gl_TimerCounter += 1;

        }

        /// <summary>
        /// Runs every 200 ms; each counter here counts these ticks, so 5 ticks are about 1 second.
        /// </summary>
        private void dispatcherTimer100_Tick(object sender, EventArgs e)
        {

            // Info text countdown: the text is hidden on the tick that reaches 0; a counter
            // already at 0 leaves the visibility as it is.
            if (gl_TextBoxInfoVisible > 0)
            {
                gl_TextBoxInfoVisible -= 1;
                if (gl_TextBoxInfoVisible == 0)
                {
                    TextBoxInfo.Visibility = Visibility.Hidden;
                }
            }

            if (gl_ShowBubblesCounter > 0)
            {
                gl_ShowBubblesCounter -= 1;
                if (gl_ShowBubblesCounter == 0)
                {
                    ShowBubblesNow();
                }
            }

            // True once, on the sixth tick (counter values 0 to 5), about 1 second after start: it
            // selects the top row of the Date-sorted view, or reports that there is no data.
            if (gl_TimerCounter100 == 5)
            {
                if (ListViewPC.Items.Count > 0)
                {
                    ListViewPC.SelectedIndex = 0;
                }
                else
                {
                    TextBoxComputer.Text = gls("Keine Daten vorhanden");
                }
            }

            // Set by ListViewPC_SelectionChanged; the labels appear on the next tick, after the
            // handler has filled the details, and the progress animation is hidden at the same
            // moment.
            if (gl_LabelsMustBeShown)
            {
                MediaElementProgressDetails.Visibility = Visibility.Hidden;
                ShowLabels();
                gl_LabelsMustBeShown = false;
            }

            // Example: Einlesen sets 5; ticks take it to 4, 3, 2, 1, 0, and the tick that reaches
            // 0 clears the fill and sets -1, so the green marker lasts about 1 second and is
            // cleared only once.
            if (gl_RectangleIsGreenCounter > 0)
            {
                gl_RectangleIsGreenCounter -= 1;
            }
            if (gl_RectangleIsGreenCounter == 0)
            {
                gl_RectangleIsGreenCounter -= 1;
                RectangleRefresh.Fill = System.Windows.Media.Brushes.Transparent;
            }

            // Delay before filtering: the reload runs on the tick that brings the counter to 1, so
            // a value of N waits N-1 ticks; setting it again before it reaches 1 postpones the
            // reload, and the next tick takes it to 0.
            if (gl_FilterTextChangedCounter > 0)
            {
                gl_FilterTextChangedCounter -= 1;
                if (gl_FilterTextChangedCounter == 1)
                {
                    Einlesen();

                    // After filtering, the view scrolls to the first row and selects it; with no
                    // match the descriptions and results are cleared instead.
                    if (ListViewPC.Items.Count > 0)
                    {
                        ListViewPC.ScrollIntoView(ListViewPC.Items[0]);
                        ListViewPC.SelectedIndex = 0;
                    }
                    else
                    {
                        HideDescriptions();
                        HideResults();
                    }
                }
            }

            gl_TimerCounter100 += 1;

        }

        /// <summary>
        /// Builds the rows from the names of the *.result files alone; no file content is read
        /// here.
        /// </summary>
        private void Einlesen()
        {
            string name_check = "";
            string s_hostname = "";
            string s_username = "";
            string s_datum = "";
            string as_hostname = "";
            string as_username = "";
            string as_datum = "";
            int lines = 0;

            gl_ChecksInFileSystemCount = 0;

            // Remembers the selected row, the last one if several are selected, so it can be
            // selected again after the rebuild.
            foreach (PcData pd in ListViewPC.SelectedItems)
            {
                as_hostname = pd.Hostname;
                as_username = pd.Username;
                as_datum = pd.Date;
            }

            _PcCollection.Clear();

            try
            {
                foreach (string currentFile in System.IO.Directory.GetFiles(gl_ResultShare, "*.result"))
                {

                    // ResultFileIsAllowed decides per file whether it appears; a refused file is
                    // not counted in gl_ChecksInFileSystemCount either.
                    if (ResultFileIsAllowed(currentFile))
                    {

                        int pos = currentFile.LastIndexOf("\\");
                        s_hostname = currentFile.Substring(pos + 1);

                        // Removes the 7 characters of ".result". Example:
                        // "PC01---user1---X.result" gives host "PC01", user "user1" and date part
                        // "X" in the steps below.
                        s_hostname = s_hostname.Remove(s_hostname.Length - 7);
                        // A name lacking either "---" makes a Substring call throw, which ends the
                        // whole loop in the catch below.
                        pos = s_hostname.IndexOf("---");
                        name_check = s_hostname.Substring(pos + 3);
                        s_hostname = s_hostname.Substring(0, pos);

                        pos = name_check.IndexOf("---");
                        s_datum = name_check.Substring(pos + 3);
                        name_check = name_check.Substring(0, pos);

                        // Minus signs of the date part become colons for display;
                        // ReplaceColonByMinus turns them back when the file is opened.
                        s_datum = ReplaceMinusByColon(s_datum);

                        // An empty filter text or a visible ImageFilter lets every file through;
                        // otherwise the trimmed filter text must occur, ignoring case, in host,
                        // user or date.
                        if (TextBoxFilter.Text == "" || ImageFilter.Visibility == Visibility.Visible)
                        {
                            _PcCollection.Add(new PcData() { Hostname = s_hostname, Username = name_check, Date = s_datum });
                            lines += 1;
                        }
                        else
                        {
                            if (s_hostname.ToLower().Contains(TextBoxFilter.Text.Trim().ToLower()) || name_check.ToLower().Contains(TextBoxFilter.Text.Trim().ToLower()) || s_datum.ToLower().Contains(TextBoxFilter.Text.Trim().ToLower()))
                            {
                                _PcCollection.Add(new PcData() { Hostname = s_hostname, Username = name_check, Date = s_datum });
                                lines += 1;
                            }
                        }

                        // Counts each allowed file whether the filter matched or not, while lines
                        // counts only the rows added.
                        gl_ChecksInFileSystemCount += 1;

                    }

                }
            }
            catch (Exception ex)
            {
                // A read error stops the scan; rows added before it stay in the list and the
                // message is shown.
                msg("Reading: " + ex.Message);
            }

            int s_line = 0;
            // Walks the sorted view, not _PcCollection, so the position found is the one
            // SelectedIndex expects; if the remembered row is gone, no index is set here.
            foreach (PcData pd in ListViewPC.Items)
            {
                if (pd.Hostname == as_hostname && pd.Username == as_username && pd.Date == as_datum)
                {
                    ListViewPC.SelectedIndex = s_line;
                    break;
                }
                s_line += 1;
            }

            // Green marker for a finished reload; the fast timer clears it after 5 ticks.
            RectangleRefresh.Fill = System.Windows.Media.Brushes.LightGreen;
            gl_RectangleIsGreenCounter = 5;
            // Shows only the rows that passed the filter, not all files in the share.
            LabelCheckCount.Content = lines.ToString() + gls(" Ergebnis(se)");

        }

        public void msg(string text)
        {
            MessageBox.Show(text);
        }

        /// <summary>
        /// Replaces the grid's first column with three clickable columns; each header click goes to
        /// SortClickListViewPC with the Tag set on that header.
        /// </summary>
        private void SpaltenErstellen()
        {
            // Removing column 0 again on a second call would drop one of the new columns, so this
            // runs once, from the constructor.
            GridViewPC.Columns.RemoveAt(0);

            GridViewColumn gvcolumn_hostname = new GridViewColumn();
            GridViewColumnHeader gvch_column_hostname = new GridViewColumnHeader();
            gvch_column_hostname.Click += new RoutedEventHandler(SortClickListViewPC);
            gvch_column_hostname.Content = "Computer";
            gvch_column_hostname.FontSize = 11;
            gvcolumn_hostname.Width      = 94;
            gvch_column_hostname.Tag      = gls("Hostname");
            gvcolumn_hostname.Header  = gvch_column_hostname;
            gvcolumn_hostname.DisplayMemberBinding = new Binding("Hostname");
            GridViewPC.Columns.Add(gvcolumn_hostname);

            GridViewColumn gvcolumn_username = new GridViewColumn();
            GridViewColumnHeader gvch_column_username = new GridViewColumnHeader();
            gvch_column_username.Click += new RoutedEventHandler(SortClickListViewPC);
            gvch_column_username.Content = gls("Benutzer");
            gvch_column_username.FontSize = 11;
            gvcolumn_username.Width      = 98;
            gvch_column_username.Tag     = "Username";
            gvcolumn_username.Header = gvch_column_username;
            gvcolumn_username.DisplayMemberBinding = new Binding("Username");
            GridViewPC.Columns.Add(gvcolumn_username);

            GridViewColumn gvcolumn_date = new GridViewColumn();
            GridViewColumnHeader gvch_column_date = new GridViewColumnHeader();
            gvch_column_date.Click += new RoutedEventHandler(SortClickListViewPC);
            gvch_column_date.Content = gls("Datum");
            gvch_column_date.FontSize = 11;
            gvch_column_date.Tag = "Date";
            gvcolumn_date.Header = gvch_column_date;
            // The date column gets no Width and so takes its automatic width.
            gvcolumn_date.DisplayMemberBinding = new Binding("Date");
            GridViewPC.Columns.Add(gvcolumn_date);

        }

        private void ListViewPC_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Clears the detail area, then reads the selected result file line by line: header lines
        /// up to "&lt;results&gt;" go through GetValue, later lines go to PutValuesInLine by their
        /// position.
        /// </summary>
        private void ListViewPC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            TextBoxSpeedtestDownload.Text = "";
            TextBoxSpeedtestUpload.Text = "";

            MediaElementProgressDetails.Visibility = Visibility.Hidden;
            HideLabels();
            HideNumbers();
            HideBackgrounds();
            // The fast timer shows the labels on its next tick, after the details below are
            // filled.
            gl_LabelsMustBeShown = true;

            string selected_hostname = "";
            string selected_username = "";
            string selected_datum = "";

            string osversion = "";
            string user = "";
            string ip = "";
            string mac = "";
            string requester = "user";
            string button1 = "";
            string button2 = "";
            string button3 = "";
            string button4 = "";
            string button5 = "";
            string button6 = "";

            // Because the return follows the hiding steps, losing the selection leaves the detail
            // area emptied.
            if (ListViewPC.SelectedItems.Count == 0)
            {
                return;
            }

            ButtonClipboard.IsEnabled = true;

            // Takes the last selected row when several are selected.
            foreach (PcData pd in ListViewPC.SelectedItems)
            {
                selected_hostname = pd.Hostname;
                selected_username = pd.Username;
                selected_datum    = pd.Date;
            }

            TextBoxComputer.Text = selected_hostname;

            HideImages();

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

            TextBoxDescCheck1.Text = "";
            TextBoxDescCheck2.Text = "";
            TextBoxDescCheck3.Text = "";
            TextBoxDescCheck4.Text = "";
            TextBoxDescCheck5.Text = "";
            TextBoxDescCheck6.Text = "";
            TextBoxDescCheck7.Text = "";
            TextBoxDescCheck8.Text = "";
            TextBoxDescCheck9.Text = "";
            TextBoxDescCheck10.Text = "";
            TextBoxDescCheck11.Text = "";
            TextBoxDescCheck12.Text = "";
            TextBoxDescCheck13.Text = "";
            TextBoxDescCheck14.Text = "";
            TextBoxDescCheck15.Text = "";
            TextBoxDescCheck16.Text = "";
            TextBoxDescCheck17.Text = "";
            TextBoxDescCheck18.Text = "";
            TextBoxDescCheck19.Text = "";
            TextBoxDescCheck20.Text = "";
            TextBoxDescCheck21.Text = "";
            TextBoxDescCheck22.Text = "";
            TextBoxDescCheck23.Text = "";
            TextBoxDescCheck24.Text = "";

            LabelExplanationButtons();

            AktuellerPC = selected_hostname;
            gl_SelectedComputer = selected_hostname;
            AktuellerUser = selected_username;
            gl_SelectedUser = selected_username;
            // Colons go back to minus signs so the three values rebuild the file name that
            // Einlesen parsed.
            AktuellesDatum = ReplaceColonByMinus(selected_datum);

            DateTime nochmaldate = System.DateTime.Now;
            string datum = "";
            try
            {
                // DateTime.Parse follows the current culture; a date text it cannot read shows the
                // exception message and leaves TextBoxDate empty.
                nochmaldate = DateTime.Parse(selected_datum);
                datum = nochmaldate.ToLongDateString() + " " + nochmaldate.ToLongTimeString();
            }
            catch (Exception exc){ MessageBox.Show(exc.Message); }
            TextBoxDate.Text = datum;

            gl_AktuelleConfigDatei = gl_ResultShare + "\\" + AktuellerPC + "---" + AktuellerUser + "---" + AktuellesDatum + ".result";

            try
            {

                int counter = 0;
                string checkname = "";
                bool lookForChecks = false;

                System.IO.StreamReader myFile = new System.IO.StreamReader(gl_ResultShare + "\\" + AktuellerPC + "---" + AktuellerUser + "---" + AktuellesDatum + ".result", System.Text.Encoding.Default);
                while (myFile.Peek() != -1)
                {
                    counter++;
                    checkname = myFile.ReadLine();

                    // The "<results>" line switches to result mode and resets counter, so the next
                    // line gets 1: the n-th line after the marker fills slot n. Example: a ping
                    // line, then a networkspeed line, then a disk line puts ping in slot 1, the
                    // speed into MyChecks[0] and disk in slot 3, leaving slot 2 empty.
                    if (checkname == "<results>")
                    {
                        lookForChecks = true;
                        counter = 0;
                    }
                    else
                    {
                        if (lookForChecks == false)
                        {

                            // Each header line is tested against every key; a matching key takes
                            // the new value and the others keep theirs, so the last line for a key
                            // wins and absent keys keep the defaults, such as "user" for
                            // requester.
                            osversion   = GetValue(checkname, "osversion", osversion);
                            user        = GetValue(checkname, "user", user);
                            ip          = GetValue(checkname, "ipaddress", ip);
                            mac         = GetValue(checkname, "macaddress", mac);
                            requester   = GetValue(checkname, "requester", requester);
                            button1     = GetValue(checkname, "button1", button1);
                            button2     = GetValue(checkname, "button2", button2);
                            button3     = GetValue(checkname, "button3", button3);
                            button4     = GetValue(checkname, "button4", button4);
                            button5     = GetValue(checkname, "button5", button5);
                            button6     = GetValue(checkname, "button6", button6);

                        }

                        if (lookForChecks == true)
                        {
                            PutValuesInLine(checkname, counter);
                        }
                    }

                }
                myFile.Close();
            }
            catch (Exception)
            {
            }
            TextBoxOsVersion.Text = osversion;
            TextBoxUser.Text = user;
            TextBoxIpAddress.Text = ip;
            // GetLocation gets the IP text as read; a non-empty answer is appended after a
            // separator.
            string city = GetLocation(ip);
            if (city != "")
            {
                TextBoxIpAddress.Text = TextBoxIpAddress.Text + "  |  " + city;
            }
            TextBoxMacAddress.Text = mac;
            ButtonUser1.Content = button1;
            ButtonUser2.Content = button2;
            ButtonUser3.Content = button3;
            ButtonUser4.Content = button4;
            ButtonUser5.Content = button5;
            // Only buttons with non-blank text are made visible here.
            if (button1.Trim() != "") { ButtonUser1.Visibility = Visibility.Visible; }
            if (button2.Trim() != "") { ButtonUser2.Visibility = Visibility.Visible; }
            if (button3.Trim() != "") { ButtonUser3.Visibility = Visibility.Visible; }
            if (button4.Trim() != "") { ButtonUser4.Visibility = Visibility.Visible; }
            if (button5.Trim() != "") { ButtonUser5.Visibility = Visibility.Visible; }

            // Both speed boxes start in opaque #FF0072C6; a missing value uses the same color with
            // alpha 0x77, roughly half transparent.
            TextBoxSpeedtestDownload.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF0072C6");
            TextBoxSpeedtestUpload.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF0072C6");
            // Still empty means no networkspeed line was read, as PutValuesInLine writes these
            // boxes only for that line; the details button is then disabled.
            if (TextBoxSpeedtestDownload.Text == "")
            {
                ButtonSpeedtestWhat.IsEnabled = false;
                TextBoxSpeedtestDownload.Text = gls("keine Daten");
                TextBoxSpeedtestDownload.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#770072C6");
            }
            else
            {
                ButtonSpeedtestWhat.IsEnabled = true;
            }
            if (TextBoxSpeedtestUpload.Text == "")
            {
                TextBoxSpeedtestUpload.Text = gls("keine Daten");
                TextBoxSpeedtestUpload.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#770072C6");
            }

            ImagePC.Visibility      = Visibility.Hidden;
            ImagePCAdmin.Visibility = Visibility.Hidden;
            // requester comes from the header with default "user"; any other value shows neither
            // icon.
            if (requester == "user")
            {
                ImagePC.Visibility = Visibility.Visible;
            }
            if (requester == "admin")
            {
                ImagePCAdmin.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads one "key:|:value" header line of a result file. If the key before the first ":|:"
        /// matches MyKey case-insensitively, the text after it is taken; otherwise MyOldValue is
        /// kept. A trailing ":|:" is cut off. Example: "user:|:meier" with "user" gives "meier".
        /// </summary>
        private string GetValue(string MyLine, string MyKey, string MyOldValue)
        {
            string myvalue = MyOldValue;
            int pos1 = MyLine.IndexOf(":|:");
            // pos1 > 0 needs a non-empty key before the separator; a line with no ":|:", or
            // starting with it, leaves MyOldValue.
            if (pos1 > 0)
            {
                if ((MyLine.Substring(0, pos1).Trim().ToLower()) == MyKey.ToLower())
                {
                    myvalue = MyLine.Substring(pos1 + 3);
                }
                // Only the part before the last ":|:" is kept, and only when that separator is not
                // at index 0; example: "user:|:a:|:b" with key "user" gives "a". This step also
                // runs on MyOldValue when the key did not match.
                int pos2 = myvalue.LastIndexOf(":|:");
                if (pos2 > 0)
                {
                    myvalue = myvalue.Substring(0, pos2);
                }
            }
            return myvalue;
        }

        /// <summary>
        /// Shows one result line in check slot MySlot (1..24). The line has the form
        /// type:|:result:|:status:|:title:|:explainHeadline:|:explainText:|:link1Text:|:link1Program:|:link2Text:|:link2Program:|:link3Text:|:link3Program
        /// and status is ok, warn or error. The networkspeed line (result "<down>X<up>Y") goes
        /// into the speed test boxes and MyChecks[0] instead of a slot.
        /// </summary>
        private void PutValuesInLine(string MyLine, int MySlot)
        {
            string[] MyFields = MyLine.Split(new string[] { ":|:" }, StringSplitOptions.None);
            // A line with fewer than 4 fields (type, result, status, title) is ignored, so its
            // slot stays empty.
            if (MyFields.Length < 4) { return; }

            string MyResult = MyFields[1];
            if (MyFields[0] == "internetconnection")
            {
                // Only the text after the last '|' is shown, as in the clipboard text.
                int mypos = MyResult.LastIndexOf("|");
                if (mypos > -1) { MyResult = MyResult.Substring(mypos + 1); }
            }
            // "<timeout>" is shown as the localized unreachable text and "0 ms" as "<1 ms".
            if (MyResult == "<timeout>") { MyResult = gls("nicht erreichbar"); }
            if (MyResult == "0 ms") { MyResult = "<1 ms"; }

            int MyIndex = MySlot;
            if (MyFields[0] == "networkspeed") { MyIndex = 0; }
            // Slots above 24 are dropped, so a 25th result line shows nothing; 0 passes only for
            // networkspeed, since the caller's slots start at 1.
            if (MyIndex < 0 || MyIndex > 24) { return; }

            // Explain fields a line lacks become "" through GetField, so a line with just the
            // first 4 fields still fills its entry.
            MyChecks[MyIndex].Type = MyFields[0];
            MyChecks[MyIndex].LabelDescText = MyFields[3];
            MyChecks[MyIndex].LabelResultText = MyResult;
            MyChecks[MyIndex].ExplainHeadline = GetField(MyFields, 4);
            MyChecks[MyIndex].ExplainText = GetField(MyFields, 5);
            MyChecks[MyIndex].ExplainLink1Text = GetField(MyFields, 6);
            MyChecks[MyIndex].ExplainLink1Program = GetField(MyFields, 7);
            MyChecks[MyIndex].ExplainLink2Text = GetField(MyFields, 8);
            MyChecks[MyIndex].ExplainLink2Program = GetField(MyFields, 9);
            MyChecks[MyIndex].ExplainLink3Text = GetField(MyFields, 10);
            MyChecks[MyIndex].ExplainLink3Program = GetField(MyFields, 11);

            if (MyIndex == 0)
            {
                // "<down>50 Mbit<up>10 Mbit" gives "50 Mbit" and "10 Mbit".
                string MyDown = MyResult;
                string MyUp = "";
                int posup = MyResult.IndexOf("<up>");
                if (posup > -1)
                {
                    MyDown = MyResult.Substring(0, posup);
                    MyUp = MyResult.Substring(posup + 4);
                }
                // The speed line shows its title and values in the speed test boxes, sets the OK
                // image only for "ok", and returns before the slot controls are used.
                TextBoxSpeedtest.Text = MyFields[3];
                TextBoxSpeedtestDownload.Text = MyDown.Replace("<down>", "").Trim();
                TextBoxSpeedtestUpload.Text = MyUp.Trim();
                if (MyFields[2] == "ok") { ImageSpeedtestOK.Visibility = Visibility.Visible; }
                return;
            }

            TextBox[] MyDescBoxes = { TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6, TextBoxDescCheck7, TextBoxDescCheck8,
                TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12, TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16,
                TextBoxDescCheck17, TextBoxDescCheck18, TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24 };
            TextBox[] MyResultBoxes = { TextBoxResultCheck1, TextBoxResultCheck2, TextBoxResultCheck3, TextBoxResultCheck4, TextBoxResultCheck5, TextBoxResultCheck6, TextBoxResultCheck7, TextBoxResultCheck8,
                TextBoxResultCheck9, TextBoxResultCheck10, TextBoxResultCheck11, TextBoxResultCheck12, TextBoxResultCheck13, TextBoxResultCheck14, TextBoxResultCheck15, TextBoxResultCheck16,
                TextBoxResultCheck17, TextBoxResultCheck18, TextBoxResultCheck19, TextBoxResultCheck20, TextBoxResultCheck21, TextBoxResultCheck22, TextBoxResultCheck23, TextBoxResultCheck24 };
            Image[] MyNumbers = { ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6, ImageNumber7, ImageNumber8,
                ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12, ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16,
                ImageNumber17, ImageNumber18, ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24 };
            Button[] MyButtons = { ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6, ButtonCheck7, ButtonCheck8,
                ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12, ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16,
                ButtonCheck17, ButtonCheck18, ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24 };

            // Slot n uses element n-1 of each control array, so slot 1 fills TextBoxDescCheck1 and
            // TextBoxResultCheck1.
            MyDescBoxes[MyIndex - 1].Text = MyFields[3];
            MyResultBoxes[MyIndex - 1].Text = MyResult;
            MyNumbers[MyIndex - 1].Visibility = Visibility.Visible;
            MyButtons[MyIndex - 1].IsEnabled = true;

            // ShowErrorImage swaps the number for its red version.
            gl_RunCheckNumber = MyIndex;
            // The status image methods take the slot from gl_RunCheckNumber, so it is set before
            // any of them runs; a status other than ok, warn or error sets no image.
            if (MyFields[2] == "ok") { ShowOKImage(); }
            if (MyFields[2] == "warn") { ShowWarningImage(); }
            if (MyFields[2] == "error") { ShowErrorImage(); }
        }

        /// <summary>
        /// Field i of a result line; "" where an older line has fewer fields.
        /// </summary>
        private string GetField(string[] MyFields, int i)
        {
            if (i < MyFields.Length) { return MyFields[i]; }
            return "";
        }

    }

}
