using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;
using System.Threading;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für InstallProgressDlgBox.xaml
    /// </summary>
    public partial class InstallProgressDlgBox : Window
    {
        #region C L A S S - V A R I A B L E S

        public MainWindow myMainWindow = ((MainWindow)System.Windows.Application.Current.MainWindow);
        private int gl_counter;
        private string InstallStatus = "preparation";
        private DispatcherTimer dispatcherTimer;
        private Thread ThreadCreateSpeedtestFiles;
        #endregion C L A S S - V A R I A B L E S


        #region C O N S T R U C T O R

        /// <summary>
        /// The single-seat installation is driven entirely by the timer started here, one stage
        /// per tick, as UninstallProgressDlgBox does the uninstall.
        /// </summary>
        public InstallProgressDlgBox()
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;

            Title               = myMainWindow.GetLanguageString("PC-Check installieren");
            LabelText.Content   = myMainWindow.GetLanguageString("Installation wird durchgeführt");

            // Begin
            myMainWindow.logg("============================================");
            myMainWindow.logg("Starting PC-Check single installation...");

            LabelAction.Content = myMainWindow.GetLanguageString("Freigaben werden erstellt...");

            // Start timer for automatic timer-controlled installation
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);//(hours, minutes, seconds)
            dispatcherTimer.Start();
        }

        #endregion C O N S T R U C T O R

        #region E V E N T S

        /// <summary>
        /// Called every second by the timer. Runs the installation step by step: the local shares
        /// under %PUBLIC%\PC-Check, the client package, Admin and Designer, then the first-start
        /// marker. The label of each step is set at the end of the step before it.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            gl_counter++;

            // The timer rests while a step runs, so a message box of a step cannot let the
            // next tick start the same step again.
            dispatcherTimer.Stop();

            string lStr_Folder      = myMainWindow.PublicFolder + "\\PC-Check";
            string lStr_ConfigShare = lStr_Folder + "\\ConfigShare";
            string lStr_ResultShare = lStr_Folder + "\\ResultShare";
            string lStr_Speedtest   = lStr_Folder + "\\Speedtest";

            // Closes once the speed-test files are written as well
            if ((InstallStatus == "installadminsoftware_ended") && (ThreadCreateSpeedtestFiles.IsAlive == false))
            {
                myMainWindow.logg("PC-Check single installation finished.");
                Close();
                return;
            }

            if (InstallStatus == "installclientsoftware_ended")
            {
                myMainWindow.EinzelplatzInstallAdminClient(lStr_ResultShare, lStr_ConfigShare);
                myMainWindow.EinzelplatzInstallDesignerClient(lStr_ConfigShare);

                // First-start marker, read and deleted by PC-Check and PC-Check Admin
                try
                {
                    StreamWriter writer;
                    writer = new StreamWriter(lStr_Folder + "\\InstalledFromSetup.txt", false, System.Text.Encoding.Default);
                    writer.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString());
                    writer.Close();
                }
                catch (Exception ee)
                {
                    myMainWindow.logg("InstalledFromSetup.txt could not be written: " + ee.Message);
                }

                LabelAction.Content = myMainWindow.GetLanguageString("Installation wird abgeschlossen...");
                ProgressBarInstallation.Value = 99;
                InstallStatus = "installadminsoftware_ended";
            }

            if (InstallStatus == "createshares_ended")
            {
                // Install the client with its shares pointed at the local folders
                if (File.Exists(myMainWindow.owndir + "\\Client\\PC-Check.msi"))
                {
                    String arguments = "-i \"" + myMainWindow.owndir + "\\Client\\PC-Check.msi\""
                                     + " PCCHECK_CONFIG_SHARE=\"" + lStr_ConfigShare + "\" PCCHECK_RESULT_SHARE=\"" + lStr_ResultShare + "\" PCCHECK_SPEEDTEST_SHARE=\"" + lStr_Speedtest + "\"";

                    myMainWindow.logg("Starting: msiexec.exe " + arguments);
                    myMainWindow.StartProcess("msiexec.exe", arguments, true);
                }
                else
                {
                    myMainWindow.logg("File 'PC-Check.msi' missing.");
                }

                LabelAction.Content = myMainWindow.GetLanguageString("PC-Check Admin und Designer werden installiert...");
                ProgressBarInstallation.Value = 70;
                InstallStatus = "installclientsoftware_ended";
            }

            // Runs only once, because gl_counter passes 2 a single time.
            if (gl_counter == 2)
            {
                myMainWindow.EinzelplatzConfigShareErstellen(lStr_ConfigShare);
                myMainWindow.EinzelplatzResultShareErstellen(lStr_ResultShare);
                myMainWindow.EinzelplatzSpeedtestShareErstellen(lStr_Speedtest);
                myMainWindow.logg("Local shares created in " + lStr_Folder);

                // The speed-test files are written by a worker thread meanwhile
                ThreadCreateSpeedtestFiles = new Thread(() =>
                {
                    myMainWindow.CreateRandomTextFile(lStr_Speedtest + "\\Speedtest1MB.txt", 1);
                    myMainWindow.CreateRandomTextFile(lStr_Speedtest + "\\Speedtest5MB.txt", 5);
                    myMainWindow.CreateRandomTextFile(lStr_Speedtest + "\\Speedtest128MB.txt", 128);
                    myMainWindow.CreateRandomTextFile(lStr_Speedtest + "\\Speedtest32MB.txt", 32);
                });
                ThreadCreateSpeedtestFiles.Start();

                LabelAction.Content = myMainWindow.GetLanguageString("Client-Software wird installiert...");
                ProgressBarInstallation.Value = 30;
                InstallStatus = "createshares_ended";
            }

            dispatcherTimer.Start();
        }

        #endregion E V E N T S
    }
}
