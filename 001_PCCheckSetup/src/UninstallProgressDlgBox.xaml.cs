/*
 * Runs the PC-Check uninstallation as a chain of steps driven by a one-second DispatcherTimer, so
 * the dispatcher can repaint the label and progress bar between steps. The constructor logs the
 * start and starts the timer. Each tick then advances the string field InstallStatus by at most
 * one stage. The second tick kills running PC-Check processes and removes the MSI package, the
 * third deletes the desktop shortcuts, the fourth deletes the program and data folders, and the
 * fifth closes the dialog. Commands run through the main window's StartProcessNoWindow helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.Security.Cryptography;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für UninstallProgressDlgBox.xaml
    /// </summary>
    public partial class UninstallProgressDlgBox : Window
    {
        #region C L A S S - V A R I A B L E S

        /// <summary>
        /// The field initializer runs before the constructor body, so the application's main window
        /// must already be a MainWindow when this dialog is created, or the cast throws.
        /// </summary>
        public MainWindow myMainWindow = ((MainWindow)System.Windows.Application.Current.MainWindow);
        /// <summary>
        /// Counts timer ticks from 0. Only the value 2 is acted on, and it starts the uninstall
        /// chain.
        /// </summary>
        private int gl_counter;
        /// <summary>
        /// Moves through "preparation", "uninstallclientsoftware_ended",
        /// "uninstalladminsoftware_ended" and "deletefolders_ended", in that order.
        /// </summary>
        private string InstallStatus = "preparation";
        #endregion C L A S S - V A R I A B L E S


        #region C O N S T R U C T O R

        public UninstallProgressDlgBox()
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;

            // Begin
            myMainWindow.logg("============================================");
            myMainWindow.logg("Starting PC-Check Uninstall...");

            // Clear the action label
            LabelAction.Content = "";
            
            // Start timer for automatic timer-controlled uninstallation
            System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // The timer is a local variable, so nothing in the class can stop it later.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);//(hours, minutes, seconds)
            dispatcherTimer.Start();
        }

        #endregion C O N S T R U C T O R

        #region E V E N T S

        /// <summary>
        /// Called every second by the timer. Runs the uninstallation step by step.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            gl_counter++;

            string own_hostname = myMainWindow.own_hostname;

            // Runs on the first tick. It also runs on the second, but there the counter block
            // below overwrites the label.
            if (InstallStatus == "preparation")
            {
                LabelAction.Content = GetLanguageString("Client-Software wird deinstalliert...");
            }

            // Reached on the fifth tick, one second after the folders are deleted, so the 99%
            // state stays visible for one tick.
            if (InstallStatus == "deletefolders_ended")
            {
                Close();
            }

            // The stages are tested in reverse order of execution, so a stage set later in a tick
            // is not picked up by an earlier check in the same tick. On tick 3, for example, the
            // block below sets "uninstalladminsoftware_ended" after this check has already failed,
            // so folder deletion waits for tick 4.
            if (InstallStatus == "uninstalladminsoftware_ended")
            {
                LabelAction.Content = GetLanguageString("Deinstallation wird abgeschlossen...");
                ProgressBarInstallation.Value = 99;

                // Delete Clientdirectory
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del /f /s /q \"" + myMainWindow.PublicFolder + "\\PC-Check\"", true);
                // del /f /s /q removes every file in the tree, read-only ones too, without
                // prompting. rd /S /Q then removes the directory tree that is left.
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c rd /S /Q \"" + myMainWindow.PublicFolder + "\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del /f /s /q \"C:\\Program Files (x86)\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c rd /S /Q \"C:\\Program Files (x86)\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del /f /s /q \"C:\\Program Files\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c rd /S /Q \"C:\\Program Files\\PC-Check\"", true);
                // cmd.exe expands %appdata% and %localappdata%, so these paths resolve for the
                // account the process runs under.
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del /f /s /q \"%appdata%\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c rd /S /Q \"%appdata%\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del /f /s /q \"%localappdata%\\PC-Check\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c rd /S /Q \"%localappdata%\\PC-Check\"", true);
                InstallStatus = "deletefolders_ended";
            }

            // Reached on tick 3, after the counter block has set this stage.
            if (InstallStatus == "uninstallclientsoftware_ended")
            {
                LabelAction.Content = GetLanguageString("Verzeichnisse werden gelöscht...");
                ProgressBarInstallation.Value = 60;

                // Delete shortcuts on desktop for admin and designer
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del \"" + myMainWindow.PublicFolder + "\\Desktop\\PC-Check Admin.lnk\"", true);
                myMainWindow.StartProcessNoWindow("cmd.exe", "/c del \"" + myMainWindow.PublicFolder + "\\Desktop\\PC-Check Designer.lnk\"", true);

                InstallStatus = "uninstalladminsoftware_ended";
            }
            
            // Fires only on the second tick, leaving a one-second pause after the dialog appears.
            if (gl_counter == 2)
            {
                LabelAction.Content = GetLanguageString("PC-Check Admin und Designer werden deinstalliert...");
                ProgressBarInstallation.Value = 30;

                // Kill programms
                myMainWindow.StartProcessNoWindow("taskkill.exe", "/F /T /IM pc-check.exe", true);
                // /F forces termination, /T also ends child processes, and /IM selects processes
                // by image name. The PC-Check programs are stopped before msiexec removes their
                // package.
                myMainWindow.StartProcessNoWindow("taskkill.exe", "/F /T /IM pc-check-admin.exe", true);
                myMainWindow.StartProcessNoWindow("taskkill.exe", "/F /T /IM pc-check-designer.exe", true);

                // Uninstall PC-Check
                try
                {
                    String switches = " /qn";
                    // Both branches build the same command, so the result does not depend on this
                    // check.
                    if (Directory.Exists("C:\\Program Files (x86)"))
                    {
                        // /x uninstalls the package, and /qn runs msiexec with no user interface.
                        // Example: if owndir is "D:\Setup", the arguments are /x
                        // "D:\Setup\Client\PC-Check.msi" /qn.
                        String arguments = "/x " + "\"" + myMainWindow.owndir + "\\Client\\PC-Check.msi" + "\"" + switches;

                        myMainWindow.logg("Starting: msiexec.exe " + arguments);
                        myMainWindow.StartProcessNoWindow("msiexec.exe", arguments, true);
                    }
                    else
                    {
                        String arguments = "/x " + "\"" + myMainWindow.owndir + "\\Client\\PC-Check.msi" + "\"" + switches;

                        myMainWindow.logg("Starting: msiexec.exe " + arguments);
                        myMainWindow.StartProcessNoWindow("msiexec.exe", arguments, true);
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }

                InstallStatus = "uninstallclientsoftware_ended";
            }
        }

        #endregion E V E N T S


        #region L A N G U A G E

        /// <summary>
        /// Uses the same lookup as the other dialogs: "german" returns the input unchanged,
        /// otherwise the first exact key match returns its English text. Only the four status texts
        /// used by this dialog have entries.
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            //this function returns the string in the current PC_Check_Language
            //if there is no language entry in the dictionary according to the PC_Check_Language, we return the string itself
            string translation = ToTranslate;
            //if the current language is german, we return the normal string as the normal string is german
            if (((MainWindow)System.Windows.Application.Current.MainWindow).PCCheck_Language == "german") { return ToTranslate; }
            //here we check the string that we currently have with all the strings of the dictionary

            //dialogbox deletion progress
            if (ToTranslate == "Client-Software wird deinstalliert...") { translation = "Uninstalling client software..."; return translation; }
            if (ToTranslate == "Deinstallation wird abgeschlossen...") { translation = "Completing uninstallation..."; return translation; }
            if (ToTranslate == "Verzeichnisse werden gelöscht...") { translation = "Deleting folders..."; return translation; }
            if (ToTranslate == "PC-Check Admin und Designer werden deinstalliert...") { translation = "Uninstalling PC-Check Admin and Designer..."; return translation; }

            // return the string in the current language
            return translation;
        }

        #endregion L A N G U A G E
    }
}
