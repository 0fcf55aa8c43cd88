/*
 * Main window of a designer for PC-check configuration files, which are the *cfg files in a
 * configuration share. The constructor follows a fixed order: it reads the ini and shows the
 * splash, fills the combo boxes, the 101 check slots and the check texts, probes the share and
 * write access, reads the file list and sorts it, and then starts two DispatcherTimers. Both
 * timers tick on the UI thread, so they share the gl_ fields without locking. The one-second tick
 * autosaves pending edits and polls the share's file count, and it raises a blockade after five
 * failed polls in a row. The 200 ms tick drives the save icon, the first selection, deferred label
 * display and the refresh highlight.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.IO;
using System.Threading;
using System.Windows.Media.Animation;

namespace PcCheckDesigner
{
   public partial class MainWindow : System.Windows.Window
   {

      #region Global definitions
      public string gl_version = "4.1.0.48";
      public string gl_Language = "german";
 
      /// <summary>
      /// Backing list for the PC list view; the getter below rebuilds it only if something has set
      /// it to null.
      /// </summary>
      private ObservableCollection<PcData> _PcCollection = new ObservableCollection<PcData>();

      public ObservableCollection<PcData> PcCollection
      {
         get
         {
            if (_PcCollection == null)
            {
               _PcCollection = new ObservableCollection<PcData>();
            }

            return _PcCollection;
         }
      }

      public string AktuelleConfig     = "";
      public string AktuellerUser      = "";
      public string  AktuellesDatum     = "";
      public string owndir = "";
      /// <summary>
      /// Filled with 101 empty checks (indexes 0 to 100) in the constructor, so index-based access
      /// in that range needs no bounds growth.
      /// </summary>
      public List<Check> MyChecks = new List<Check>();

      private string gl_CentralPath    = "";
      private string gl_ResultShare    = "";

      // Button description
      private string gl_Button1Text    = "";
      private string gl_Button2Text    = "";
      private string gl_Button3Text    = "";
      private string gl_Button4Text    = "";
      private string gl_Button5Text    = "";

      private string gl_Button1Function   = "";
      private string gl_Button2Function   = "";
      private string gl_Button3Function   = "";
      private string gl_Button4Function   = "";
      private string gl_Button5Function   = "";

      private string gl_Button1Program    = "";
      private string gl_Button2Program    = "";
      private string gl_Button3Program    = "";
      private string gl_Button4Program    = "";
      private string gl_Button5Program    = "";

      public string gl_Text_CpuUsage               = "";
      public string gl_Text_HardDisk               = "";
      public string gl_Text_UserAccount            = "";
      public string gl_Text_Universal              = "";
      public string gl_Text_FileExists             = "";
      public string gl_Text_FileContent            = "";
      public string gl_Text_Eventlog               = "";
      public string gl_Text_FolderExists           = "";
      public string gl_Text_FreeRam                = "";
      public string gl_Text_Ping                   = "";
      public string gl_Text_LastReboot             = "";
      public string gl_Text_DrivesExist            = "";
      public string gl_Text_DevicesExist           = "";
      public string gl_Text_TcpPort                = "";
      public string gl_Text_UpdatesInstalled       = "";
      public string gl_Text_PingDefaultgateway     = "";
      public string gl_Text_ServiceRunning         = "";
      public string gl_Text_ProcessExists          = "";
      public string gl_Text_UserInAdGroup          = "";
      public string gl_Text_UserIsLocalAdmin       = "";
      public string gl_Text_InternetConnection     = "";
      public string gl_Text_WebsiteAnswers         = "";
      public string gl_Text_WlanExists             = "";
      public string gl_Text_CertificateExists      = "";
      public string gl_Text_RegistryKeyExists      = "";
      public string gl_Text_RegistryValueIs        = "";

      public int gl_RunCheckNumber                 = 0;
      /// <summary>
      /// Current and previous count of *cfg files in the share; the one-second tick compares them
      /// to decide when to re-read the list.
      /// </summary>
      private int gl_files_in_configshare          = 0;
      private int gl_files_in_configshare_old      = 0;
      /// <summary>
      /// Number of one-second ticks so far; while it is 0 the poll only records a baseline count.
      /// </summary>
      private int gl_TimerCounter                  = 0;
      /// <summary>
      /// Number of 200 ms ticks so far; the value 5 triggers the one-time selection of the first
      /// list entry.
      /// </summary>
      private int gl_TimerCounter100               = 0;
      /// <summary>
      /// Countdown in 200 ms ticks for the refresh rectangle; -1 means idle. For example, a value
      /// of 3 goes 2, 1, 0 and is cleared to transparent on the third tick, then drops back to -1.
      /// </summary>
      private int gl_RectangleIsGreenCounter       = -1;
      /// <summary>
      /// Set elsewhere to ask the 200 ms tick to show the labels; the tick clears it after one
      /// display so it acts once per request.
      /// </summary>
      private bool gl_LabelsMustBeShown            = false;

      private int gl_ChecksInFileSystemCount       = 0;
      public string gl_ConfigShare                 = "";
      private bool gl_active                       = true;
      private int gl_order                         = 999;
      private string gl_scope                      = "";
      private string gl_scope_value                = "";
      public string gl_Mode                        = "";

      private int gl_CheckCount                    = 0;
      private bool gl_NetworkSpeedtestIsDeactivated = false;

      public int gl_Count;
      private bool gl_FileIsBeeingDeleted = false;

      private bool gl_DontFire_SelectionChanged = true;
      /// <summary>
      /// While true, each one-second tick calls SaveConfig; it is reset at the end of construction
      /// so that setup work is not saved as a user edit.
      /// </summary>
      private bool gl_ChangesHaveBeenMade = false;

      public string gl_UserButton1Text             = "";
      public string gl_UserButton1Program          = "";
      public string gl_UserButton2Text             = "";
      public string gl_UserButton2Program          = "";
      public string gl_UserButton3Text             = "";
      public string gl_UserButton3Program          = "";
      public string gl_UserButton4Text             = "";
      public string gl_UserButton4Program          = "";
      public string gl_UserButton5Text             = "";
      public string gl_UserButton5Program          = "";

      public string gl_ExplainButtonsText          = "";

      private Thickness gl_ImageCheckIconThickness = new Thickness();

      public Check ClipboardCheck = new Check();

      public string gl_LocalConfigShare            = "";

      public string own_domain                     = "";

      public string gl_SpeedtestLocalPath          = "";
      public bool gl_ShowPreMarker                 = true;

      private bool gl_ScopeChangeDetectedViaTextChange = false;
      private bool gl_ScopeChangeDetectedViaKeyDown = false;

      public bool gl_NoWriteAccess                 = false;
      /// <summary>
      /// Counts failed share polls and is not reset in the tick; once it reaches 5 the UI is
      /// switched into the no-network blockade.
      /// </summary>
      public int gl_NoNetworkAvailable             = 0;
      public bool gl_NoNetworkBlockade             = false;
      public bool gl_LargeWindow                   = false;

      public bool gl_sich_CheckBoxContinuous       = false;
      public bool gl_sich_CheckBoxHidden           = false;
      public bool gl_sich_CheckBoxUpload           = false;
      public bool gl_sich_CheckBoxPreventUpload    = false;
      public bool gl_sich_CheckBoxWait             = false;
      public bool gl_sich_CheckBoxPause            = false;
      public string gl_sich_TextBoxWait            = "";
      public string gl_sich_TextBoxPause           = "";

      public bool gl_ScriptsShowWindow             = false;

      private bool gl_UseSecondScreen              = false;
      private bool gl_ForScreenshots               = false;
      private RoutedCommand cmndSettingsAltPeriod  = new RoutedCommand();

      public string own_username                        = "";
      public string own_hostname                        = "";

      private bool gl_SavedManually                     = false;

      #endregion

      #region Another language
      public string gl_PreRunScript                     = "";
      public string gl_PostRunScript                    = "";
      public string gl_PostRunErrorScript               = "";

      public string gl_Text_WindowExists            = "";
      #endregion




      private GridViewColumnHeader _CurSortCol;
      private SortAdorner _CurAdorner;
      public MainWindow()
      {
         InitializeComponent();
         InitializeLayout();

         // Determining the Path to executable without Filename
         var thisExePath                              =  System.Reflection.Assembly.GetExecutingAssembly().Location;
         // With no backslash in the assembly path, owndir stays empty. For example,
         // C:\Tools\Designer.exe gives C:\Tools, and Progress.gif is then loaded from
         // C:\Tools\Progress.gif.
         var lastBackslashpos                         =  thisExePath.LastIndexOf(@"\");
         if (lastBackslashpos > -1)
         {
            owndir                                    =  thisExePath.Substring(0, lastBackslashpos);
         }

      #region Read Ini
         // Must come before the splash, the labels, the combo box items, the check texts and the
         // share checks, since gls and gl_ConfigShare depend on the language and paths set by the ini.
         ReadIni("PC-Check-Designer.ini");
      #endregion

         #region Splashscreen
         // The splash image is picked from gl_Language as read from the ini. The splash stays
         // open until the end of construction and is then closed with no fade.
         SplashScreen mySS = new SplashScreen("SplashScreenDesigner.png");
         // Any language value other than exactly "german" selects the English image, so the first
         // SplashScreen created above is only a default that one of these branches replaces.
         if (gl_Language == "german")
         {
            mySS = new SplashScreen("SplashScreenDesigner.png");
         }
         else
         {
            mySS = new SplashScreen("SplashScreenDesigner-english.png");
         }
         mySS.Show(false);
         #endregion

         // Labels start hidden; SetLabelsAndButtons then fills their texts, and ShowLabels brings
         // them back later through gl_LabelsMustBeShown.
         HideLabels();
         SetLabelsAndButtons();

         #region Anfangslabel, TextBox Info und  MarkerLeft/Right auf Hidden setzen
         ImageNewConfigEntered.Visibility             =  Visibility.Hidden;
         ImageAddCheckEntered.Visibility              =  Visibility.Hidden;
         ImageAddCheckEnteredTop.Visibility           =  Visibility.Hidden;
         TextBoxInfo.Visibility                       =  Visibility.Hidden;
         TextBlockManualMore.Visibility               =  Visibility.Hidden;
         HideNumbers();
         ImageMarkerLeft.Visibility                   =  Visibility.Hidden;
         ImageMarkerRight.Visibility                  =  Visibility.Hidden;
         ImagePreMarkerLeft.Visibility                =  Visibility.Hidden;
         ImagePreMarkerRight.Visibility               =  Visibility.Hidden;
         TextBoxConfig.Text                           =  gls("Daten werden eingelesen...");
         #endregion

         #region ComboBox beschicken (ComboBoxScope, ComboBoxMode)
         // Item order fixes each scope's SelectedIndex, so any code that reads the scope by index
         // depends on this order; "Computer" is added without gls.
         ComboBoxScope.Items.Add(gls("immer"));
         ComboBoxScope.Items.Add(gls("Benutzer"));
         ComboBoxScope.Items.Add("Computer");
         ComboBoxScope.Items.Add(gls("AD-Gruppen"));
         ComboBoxScope.Items.Add(gls("IP-Adressen"));
         ComboBoxScope.Items.Add(gls("Datei existiert"));
         ComboBoxScope.Items.Add(gls("Datei existiert nicht"));
         ComboBoxScope.Items.Add(gls("Verzeichnis existiert"));
         ComboBoxScope.Items.Add(gls("Verzeichnis existiert nicht"));
         ComboBoxScope.SelectedIndex = 0;

         ComboBoxMode.Items.Add(gls("Ersetzen"));
         ComboBoxMode.Items.Add(gls("Hinzufügen"));
         #endregion

         ContextMenuErstellen();

         RichTextBoxInfo.Visibility                   =  Visibility.Hidden;
         ImagePointsAuswahl.Visibility                =  Visibility.Hidden;

         // If LOCALAPPDATA is unset, string concatenation treats null as empty and the path
         // becomes just "\PC-Check".
         gl_LocalConfigShare                          =  Environment.GetEnvironmentVariable("LOCALAPPDATA") + "\\PC-Check";
         // The domain is lowercased so that the domain comparison below and any later use of
         // own_domain are not case-sensitive.
         own_domain                                   =  Environment.GetEnvironmentVariable("USERDOMAIN").ToLower();
         own_username                                 =  Environment.GetEnvironmentVariable("USERNAME");
         own_hostname                                 =  Environment.GetEnvironmentVariable("COMPUTERNAME");
         TextBoxLoggedOnUser.Text                     =  own_domain + "\\" + own_username;
         // For one particular domain the enhancement menu entry is disabled.
         if (own_domain.ToLower() == "zenriro")
         {
            MenuItemEnhancement.IsEnabled             =  false;
         }

      #region Create Check-Array
         for (int x = 0; x < 101; x++)
         {
            MyChecks.Add(new Check());
            // An empty Type marks a slot as unused.
            MyChecks[x].Type                          =  "";
         }

         // Check type display names come from gls so they follow the language read from the ini;
         // "Ping" is used unchanged in every language.
         gl_Text_UserAccount                          =  gls("Benutzerkonto");
         gl_Text_FileExists                           =  gls("Datei vorhanden");
         gl_Text_FileContent                          =  gls("Datei-Inhalt");
         gl_Text_Eventlog                             =  gls("Ereignis vorhanden");
         gl_Text_ServiceRunning                       =  gls("Dienst läuft");
         gl_Text_FreeRam                              =  gls("Freier Arbeitsspeicher");
         gl_Text_HardDisk                             =  gls("Freier Festplattenspeicher");
         gl_Text_DevicesExist                         =  gls("Gerät vorhanden");
         gl_Text_InternetConnection                   =  gls("Internetverbindung funktioniert");
         gl_Text_DrivesExist                          =  gls("Laufwerke vorhanden");
         gl_Text_LastReboot                           =  gls("Letzter Reboot");
         gl_Text_UserInAdGroup                        =  gls("Mitglied einer AD-Gruppe");
         gl_Text_UserIsLocalAdmin                     =  gls("Mitglied der lokalen Administratorengruppe");
         gl_Text_Ping                                 =  "Ping";
         gl_Text_PingDefaultgateway                   =  gls("Ping auf Standard-Gateway");
         gl_Text_ProcessExists                        =  gls("Prozess vorhanden");
         gl_Text_CpuUsage                             =  gls("Prozessorauslastung");
         gl_Text_TcpPort                              =  gls("TCP-Port antwortet");
         gl_Text_UpdatesInstalled                     =  gls("Updates installiert");
         gl_Text_WebsiteAnswers                       =  gls("Website antwortet");
         gl_Text_RegistryKeyExists                    =  gls("Registry-Schlüssel vorhanden");
         gl_Text_RegistryValueIs                      =  gls("Registry-Wert");
         gl_Text_Universal                            =  gls("Universal-Check");
         gl_Text_FolderExists                         =  gls("Verzeichnis vorhanden");
         gl_Text_WindowExists                         =  gls("Fenster vorhanden");
         gl_Text_WlanExists                           =  gls("WLAN vorhanden");
         gl_Text_CertificateExists                    =  gls("Zertifikat vorhanden");
      #endregion

         MediaElementProgressDetails.Visibility       =  Visibility.Hidden;

         // The progress animation is loaded from the executable's folder found above, not from the
         // working directory.
         MediaElementProgressDetails.Source           =  new Uri(owndir + "\\" +  @"Progress.gif");

         // Both probes rely on the paths set by ReadIni; CheckWriteAccess sets gl_NoWriteAccess,
         // which is used further down to switch to read-only mode.
         CheckForConfigShareExistence();
         CheckWriteAccess();

         TextBoxPath.Text                             =  gl_ConfigShare;

         SpaltenErstellen();
         // Einlesen fills PcCollection from the share; the sort description added next orders the
         // view by Configname.
         Einlesen();

         // ListViewPC.ItemsSource is PcCollection, set in InitializeLayout; its default view is
         // sorted by name.
         CollectionViewSource.GetDefaultView(ListViewPC.ItemsSource).SortDescriptions.Add(new SortDescription("Configname", ListSortDirection.Ascending));

      #region Timer
      //// dispatcherTimer_Tick wird jede Sekunde aufgerufen
         var dispatcherTimer                          =  new System.Windows.Threading.DispatcherTimer();
         dispatcherTimer.Tick                         += 
            new EventHandler(dispatcherTimer_Tick);
         // 1000 ms interval; the handler polls the share and autosaves pending edits.
         dispatcherTimer.Interval                     =  new TimeSpan(0, 0, 0, 0, 1000);
         dispatcherTimer.Start();

      //// dispatcherTimer100_Tick wird jede Fünftel-Sekunde aufgerufen
         var dispatcherTimer100                       =  new System.Windows.Threading.DispatcherTimer();
         dispatcherTimer100.Tick                      += 
            new EventHandler(dispatcherTimer100_Tick);
         // 200 ms interval, so the tick count of 5 checked in the handler falls about one second
         // after start.
         dispatcherTimer100.Interval                  =  new TimeSpan(0, 0, 0, 0, 200);
         dispatcherTimer100.Start();
      #endregion
      
         // Construction steps above may have set the flag through change handlers; clearing it
         // here stops the first tick from saving an unchanged configuration.
         gl_ChangesHaveBeenMade                       =  false;


         // A zero TimeSpan closes the splash at once, without a fade.
         mySS.Close(new TimeSpan(0, 0, 0, 0, 0));

         TextBlockNewCheck.Visibility                 = Visibility.Hidden;
         ImageAddCheckEntered.Visibility              = Visibility.Hidden;



         ImageAddCheck.Visibility                     = Visibility.Hidden;

         // Read-only settings are applied after the UI is built, so they override the visibility
         // set above.
         if (gl_NoWriteAccess)
         {
            // read-only setzen
            DoReadOnlySettings();
         }

         if (gl_ForScreenshots)
         {
            // Beschriftungen sichtbar machen, wenn für Dokumentation
            SetLabelsReadWrite();
         }

         // Alt+period is bound as a window command so that it fires whatever control has focus.
         cmndSettingsAltPeriod.InputGestures.Add(new KeyGesture(Key.OemPeriod,ModifierKeys.Alt));
         this.CommandBindings.Add(new CommandBinding(cmndSettingsAltPeriod, Shortcut_ClickAltPeriod));

         #region Load Speedtest Fallback local
         // Same folder as gl_LocalConfigShare; failure to create it is ignored and construction
         // goes on.
         gl_SpeedtestLocalPath = System.Environment.GetEnvironmentVariable("LOCALAPPDATA") + "\\PC-Check";
         if (!Directory.Exists(gl_SpeedtestLocalPath))
         {
            try
            {
               Directory.CreateDirectory(this.gl_SpeedtestLocalPath);
            }
            catch (Exception)
            {
            }
         }
         #endregion
         
         CreateContextMenu();
         // The stored window size is applied last, after all content is in place.
         ReadWindowSize();
      }
      /// <summary>
      /// Runs once per second on the UI thread. It autosaves pending changes, hides the pre-marker
      /// when the mouse leaves the list band and detects files added to or removed from the share.
      /// It also tracks whether the share can be reached.
      /// </summary>
      private void dispatcherTimer_Tick(object sender, EventArgs e)
      {           

         if (gl_ChangesHaveBeenMade)
         {

         SaveConfig();

         // After the save the plain save icon is shown; if the flag is still true, the next 200 ms
         // tick switches back to the green icon.
         ImageSave.Visibility                         =  Visibility.Visible;
         ImageSaveGreen.Visibility                    =  Visibility.Hidden;
         }

         if (gl_ShowPreMarker == true)
         {
            var mousePosition                         =  Mouse.GetPosition(Application.Current.MainWindow);

            // The band is exclusive at both ends: Y = 300 keeps the markers, while Y = 220 or Y =
            // 700 hides them. Positions are relative to the main window.
            if (!(mousePosition.Y > 220) || !(mousePosition.Y < 680))
            {
               HidePreMarker();
            }
         }

         #region File exists
         try
         {

            // Only the number of matching files is compared, so an edit that leaves the count the
            // same does not trigger a re-read. An unreachable share throws and falls into the
            // catch.
            gl_files_in_configshare                   =  Directory.GetFiles(gl_ConfigShare, "*cfg").Length;
            if (gl_TimerCounter > 0)
            {
               // For example, a count going from 12 to 13 re-reads the list; a file replaced by
               // another (12 to 12) does not.
               if (gl_files_in_configshare != gl_files_in_configshare_old)
               {
                  Einlesen();
               }
            }
            gl_files_in_configshare_old               =  gl_files_in_configshare;

            // A successful poll lifts a blockade raised by earlier failures.
            if (gl_NoNetworkBlockade)
            {
               DisableNoNetworkBlockade();
            }


         }
         catch (Exception)
         {
            gl_NoNetworkAvailable++;

            // At one poll per second, the blockade starts after about five seconds of failed
            // polls.
            if (gl_NoNetworkAvailable >= 5)
            {
               EnableNoNetworkBlockade();
            }
         }
         #endregion
         
         // Counted after the poll, so the baseline check above sees 0 only on the very first tick.
         gl_TimerCounter++;


      }
      /// <summary>
      /// Runs every 200 ms on the UI thread. It drives the green save icon, the one-time initial
      /// selection, deferred label display and the refresh highlight countdown.
      /// </summary>
      private void dispatcherTimer100_Tick(object sender, EventArgs e)
      {
         // The green icon marks unsaved changes; it is never shown when the share is read-only.
         if (gl_ChangesHaveBeenMade == true && gl_NoWriteAccess == false)
         {
         ImageSave.Visibility                         =  Visibility.Hidden;
         ImageSaveGreen.Visibility                    =  Visibility.Visible;
         }

         // Runs once, on the sixth 200 ms tick (about one second after start), so that the list
         // filled by Einlesen and sorted by the view is in place before the first item is
         // selected. With an empty list the editor switches to the "no data" state instead;
         // ListViewPC_SelectionChanged shows rename and delete again once a file is selected.
         if (gl_TimerCounter100 == 5)
         {
            if (ListViewPC.Items.Count > 0)
            {
               // Selecting index 0 raises SelectionChanged, which loads the first configuration in
               // the sorted view.
               ListViewPC.SelectedIndex               =  0;
            }
            else
            {
               TextBoxConfig.Text                     =  gls("Keine Daten vorhanden");
               LabelNewFile.Visibility                =  Visibility.Visible;
               TextBlockNewCheckTop.Visibility        =  Visibility.Hidden;
               ImageAddCheckTop.Visibility            =  Visibility.Hidden;
               ImageAddCheckEnteredTop.Visibility     =  Visibility.Hidden;
               ImageRenameFile.Visibility             =  Visibility.Hidden;
               ImageDeleteFile.Visibility             =  Visibility.Hidden;
            }
         }

         if (gl_LabelsMustBeShown == true)
         {
            // Hides the progress animation and shows the labels in the same tick, so the two do
            // not overlap.
            MediaElementProgressDetails.Visibility    =  Visibility.Hidden;
            ShowLabels();
            gl_LabelsMustBeShown                      =  false;
         }

         if (gl_RectangleIsGreenCounter > 0)
         {
            gl_RectangleIsGreenCounter--;
         }
         // Checked after the decrement, so the fill is cleared in the same tick that reaches 0,
         // and the counter then goes to -1 so this runs only once.
         if (gl_RectangleIsGreenCounter == 0)
         {
            gl_RectangleIsGreenCounter--;
            RectangleRefresh.Fill = Brushes.Transparent;
         }


         // Incremented last, so the check for 5 above matches exactly one tick.
         gl_TimerCounter100++;
      }
   }
}
