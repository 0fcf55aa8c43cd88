/*
 * Drives a WPF setup window that installs the application either on this computer alone or across
 * a network in three steps: server shares, the client MSI package, and the admin and designer
 * GUIs. The window locates every bundled payload file relative to owndir, the folder of the
 * running assembly, and shows all texts through GetLanguageString, which keeps German or maps it
 * to English according to PCCheck_Language. Step 1 fills the gl_*Share fields with UNC paths, and
 * step 2 turns them into msiexec properties, so step 1 has to run first for those values to reach
 * the installer. Helper methods copy files and create folders through cmd.exe, write ini files,
 * create desktop shortcuts through Windows Script Host and append to a log file. A three-second
 * timer keeps checking the program folders so that the start button appears once the executables
 * exist, and after thirty minutes it shows a help contact instead.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Threading;
using System.Reflection;



namespace PC_Check_Setup {
	public partial class MainWindow : Window
	{

        /// <summary>
        /// Set from the COMPUTERNAME environment variable in the constructor.
        /// </summary>
        public string own_hostname = "";
        /// <summary>
        /// Folder of the running assembly, without a trailing backslash; the Client, Admin and
        /// Designer payload folders, servername.txt, the PDFs and the installation log are all
        /// found by appending "\\name" to it. It stays empty if the assembly location contains no
        /// backslash.
        /// </summary>
        public string owndir = "";
        /// <summary>
        /// Value of the PUBLIC environment variable; desktop shortcuts are saved to its Desktop
        /// subfolder, and a product folder under it counts as an existing installation in the
        /// constructor.
        /// </summary>
        public string PublicFolder = "";
        /// <summary>
        /// Any value other than "german" switches GetLanguageString to its English table, hides the
        /// video link, picks the English topology PDF and contact page, and moves an image in the
        /// uninstall dialog. As a field initializer it is already set when the constructor starts
        /// translating labels.
        /// </summary>
        public string PCCheck_Language = "german";

        /// <summary>
        /// Set once in the constructor; dispatcherTimer3000_Tick measures elapsed minutes from it
        /// to decide when to show the contact hint.
        /// </summary>
        public DateTime gl_starttime;

        /// <summary>
        /// UNC paths of the three shares in the form \\computer\share, empty until
        /// Button1Durchfuehren_Click fills them; Button2Durchfuehren_Click passes each non-empty
        /// one to the MSI as a property.
        /// </summary>
        public string gl_ConfigShare = "";
        public string gl_ResultShare = "";
        public string gl_SpeedtestShare = "";

        /// <summary>
        /// Builds the initial window state. InitializeComponent must run first because every later
        /// statement touches controls from the XAML. The start button and the contact hint start
        /// hidden and are only revealed by the three-second timer.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Taken before the timers start, so the thirty-minute contact threshold counts from
            // the moment the window was constructed.
            gl_starttime = DateTime.Now;

            ButtonStart.Visibility      = Visibility.Hidden;
            LabelContact.Visibility     = Visibility.Hidden;
            TextBlockContact.Visibility = Visibility.Hidden;

 
            // Each text goes through GetLanguageString, so the German literal here must match a
            // key in that method character for character, or it is shown untranslated.
            LabelHeadline.Content       = GetLanguageString("Garnelor PC-Check® - Installation");
            RadioButtonSingle.Content   = GetLanguageString("Einzelplatz-Installation");
            RadioButtonNetwork.Content  = GetLanguageString("Netzwerk-Installation");
            TextboxStepSingleInstall.Text = GetLanguageString("Führen Sie eine Einzelplatz-Installation auf diesem Computer durch. Damit können Sie sich einen Überblick verschaffen oder die Installation produktiv nutzen. Sie können die Installation auch später in eine Netzwerk-Installation umwandeln.");
            ButtonSingleInstall.Content = GetLanguageString("Jetzt durchführen...");
            ButtonSingleUninstall.Content = GetLanguageString("Alles deinstallieren...");
            TextBlockTopology.Text      = GetLanguageString("Topologie-Übersicht (PDF)");
            TextBlockVideo.Text         = GetLanguageString("Video 'PC-Check Übersicht'");
            ButtonStart.Content         = GetLanguageString("PC-Check starten");
 
            LabelStep1Headline.Content  = GetLanguageString("Schritt 1: Erstellen der zentralen Freigaben (auf dem Server)");
            LabelStep2Headline.Content  = GetLanguageString("Schritt 2: Installieren der Client-Software (auf dem Arbeitsplatz-Rechner)");
            LabelStep3Headline.Content  = GetLanguageString("Schritt 3: Installieren der Administrator-Software (auf dem Arbeitsplatz-Rechner)");
            TextboxStep1.Text           = GetLanguageString("PC-Check benötigt als Server lediglich drei zentrale Freigaben mit Namen ConfigShare$, ResultShare$ und Speedtest$. Sie können diesen Schritt direkt auf dem vorgesehenen Server durchführen - falls es sich um einen Windows-Server handelt. Falls nicht, können Sie die Freigaben auch manuell erstellen.");
            TextboxStep2.Text           = GetLanguageString("PC-Check läuft mit Benutzerrechten auf den Arbeitsplatz-Rechnern. Auf den Rechnern wird ein MSI-Paket installiert. Das MSI-Paket eignet sich auch zur flächendeckenden Installation mit Ihrer Softwareverteilung. ");
            TextboxStep3.Text			= GetLanguageString("Der Administrator hat zwei Benutzeroberflächen, um die Ergebnisse der Checks zu analysieren (Admin) und Checks zu erstellen/modifizieren (Designer). Mit diesem Schritt werden die beiden Oberflächen auf diesen Computer kopiert.");

            Button1Durchfuehren.Content = GetLanguageString("Jetzt durchführen...");
            Button2Durchfuehren.Content = GetLanguageString("Jetzt durchführen...");
            Button3Durchfuehren.Content = GetLanguageString("Jetzt durchführen...");

            LabelAdminClient.Content    = GetLanguageString("Admin-Client");

            LabelContact.Content        = GetLanguageString("Benötigen Sie Hilfe bei der Installation?                                      ");
            TextBlockContact.Text       = GetLanguageString("Kontaktieren Sie uns...");

            // Only the German video link is offered; in English mode the text block is hidden,
            // although its click handler would still work.
            if (PCCheck_Language != "german")
            {
                TextBlockVideo.Visibility = Visibility.Hidden;
            }


            own_hostname    = System.Environment.GetEnvironmentVariable("COMPUTERNAME");
            PublicFolder    = System.Environment.GetEnvironmentVariable("PUBLIC");

            // Cuts the assembly path at its last backslash to get its folder, e.g.
            // "C:\\Setup\\Setup.exe" has its last backslash at index 8, so owndir becomes
            // "C:\\Setup".
            string lStr_dll = Assembly.GetExecutingAssembly().Location;
            int    lInt_pos = lStr_dll.LastIndexOf("\\");
            if (lInt_pos > -1)   {
                owndir = lStr_dll.Substring(0,lInt_pos);
            }

            // Checking the single radio button fires RadioButtonSingle_Checked, which sets the
            // rectangle visibilities of the single-seat mode.
            RadioButtonSingle.IsChecked = true;

            // A one-second timer whose tick handler has an empty body.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick    += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0,0,1);
            dispatcherTimer.Start();

            // Runs dispatcherTimer3000_Tick every three seconds on the UI thread for the whole
            // lifetime of the window; it is never stopped.
            DispatcherTimer dispatcherTimer3000 = new DispatcherTimer();
            dispatcherTimer3000.Tick     += new EventHandler(dispatcherTimer3000_Tick);
            dispatcherTimer3000.Interval  = new TimeSpan(0,0,3);
            dispatcherTimer3000.Start();

            // Uninstall is enabled only if one of the program folders or the product folder under
            // the public profile already exists; otherwise ButtonSingleInstall_Click enables it
            // after a single-seat install.
            ButtonSingleUninstall.IsEnabled = false;
            if (   (Directory.Exists("C:\\Program Files (x86)\\PC-Check"))
                || (Directory.Exists("C:\\Program Files\\PC-Check"))
                || (Directory.Exists("C:\\Program Files\\PC-Check"))
                || (Directory.Exists(PublicFolder + "\\PC-Check")) )
            {
                ButtonSingleUninstall.IsEnabled = true;
            }
        }

        /// <summary>
        /// Tick handler of the one-second timer; it has no body, so those ticks change nothing.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Polls the file system every three seconds. The start button is shown only when both the
        /// main executable and the designer executable exist, each in either program folder. Once
        /// more than thirty minutes have passed, the contact label and link are shown and the start
        /// button is hidden again on every tick, so after that point the hide wins over the show
        /// above.
        /// </summary>
        private void dispatcherTimer3000_Tick(object sender, EventArgs e)
        {
            if ( File.Exists("C:\\Program Files\\PC-Check\\PC-Check.exe") || File.Exists("C:\\Program Files (x86)\\PC-Check\\PC-Check.exe") )
            {
                if ( File.Exists("C:\\Program Files\\PC-Check\\PC-Check-Designer.exe") || File.Exists("C:\\Program Files (x86)\\PC-Check\\PC-Check-Designer.exe"))
                {
                    ButtonStart.Visibility      = Visibility.Visible;
                }
            }

            double  lInt_min;
            // TotalMinutes is fractional, e.g. 30 minutes and 3 seconds gives 30.05, which already
            // passes the check below.
            lInt_min = (DateTime.Now - gl_starttime).TotalMinutes;
            if (lInt_min > 30)
            {
                LabelContact.Visibility     = Visibility.Visible;
                TextBlockContact.Visibility = Visibility.Visible;
                ButtonStart.Visibility      = Visibility.Hidden;
            }
        }


        /// <summary>
        /// Step 1: opens the share dialog prefilled with the server name from servername.txt next
        /// to the assembly, then stores the three share paths it returns in the gl_*Share fields.
        /// </summary>
        private void Button1Durchfuehren_Click(object    sender, RoutedEventArgs e)
        {
            ShareDlgBox lDlg_ShareDlgBox = new ShareDlgBox();
            lDlg_ShareDlgBox.TextBoxComputer.Text = ServerNameHolen();

            lDlg_ShareDlgBox.ShowDialog();
            if (lDlg_ShareDlgBox.DialogResult.HasValue)
            {
                bool lBool_ok = lDlg_ShareDlgBox.DialogResult.Value;
            }

            // The three UNC paths are rebuilt as \\computer\share even when the dialog was
            // cancelled, but only from a non-blank, trimmed computer name; otherwise they keep
            // their values. Button2Durchfuehren_Click reads these fields later.
            string lStr_Computer = lDlg_ShareDlgBox.TextBoxComputer.Text.Trim();
            if (lStr_Computer != "")
            {
                // With computer "srv1" and share text "ConfigShare$", the C# literal "\\\\"
                // produces two backslashes, giving \\srv1\ConfigShare$. Share texts are not
                // trimmed, only the computer name is.
                gl_ConfigShare      = "\\\\" + lStr_Computer + "\\" + lDlg_ShareDlgBox.TextBoxShare.Text;
                gl_ResultShare      = "\\\\" + lStr_Computer + "\\" + lDlg_ShareDlgBox.TextBoxShare2.Text;
                gl_SpeedtestShare   = "\\\\" + lStr_Computer + "\\" + lDlg_ShareDlgBox.TextBoxShare3.Text;
            }
        }


        /// <summary>
        /// Step 2: asks for a server name and then runs the client MSI through msiexec. A non-blank
        /// server name takes priority over the step-1 share fields.
        /// </summary>
        private void Button2Durchfuehren_Click(object    sender, RoutedEventArgs e)
        {
            string lStr_ComputerName = ServerNameHolen();

            UniversalDlgBox lDlg_UniversalDlgBox = new UniversalDlgBox();
            lDlg_UniversalDlgBox.Title = GetLanguageString("Servername");
            lDlg_UniversalDlgBox.TextBoxText.Text = 
                 GetLanguageString("Falls der Name des PC-Check Servers bereits feststeht, können Sie ihn hier angeben. Das vereinfacht die Installation des MSI-Paketes.")
                 + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine 
                 + GetLanguageString("Beim PC-Check Server handelt es sich um den Server, der die Freigaben ConfigShare$ und ResultShare$ bereitstellt.");

            lDlg_UniversalDlgBox.LabelInput.Content      = GetLanguageString("Servername:");
            lDlg_UniversalDlgBox.LabelNoSuffix.Content   = GetLanguageString("Ohne Suffix angeben. Beispiel: Fileserver1");
            lDlg_UniversalDlgBox.ButtonCancel.Content    = GetLanguageString("Abbrechen");
            // Repositions the OK and Cancel buttons of the shared dialog for this use, where the
            // input row is shown as well.
            lDlg_UniversalDlgBox.ButtonOK.Margin         = new Thickness(343, 149, 0, 0);
            lDlg_UniversalDlgBox.ButtonCancel.Margin     = new Thickness(423, 149, 0, 0);

            lDlg_UniversalDlgBox.TextBoxInput.Text       = lStr_ComputerName;

            lDlg_UniversalDlgBox.LabelInput.Visibility    = Visibility.Visible;
            lDlg_UniversalDlgBox.TextBoxInput.Visibility  = Visibility.Visible;
            lDlg_UniversalDlgBox.LabelNoSuffix.Visibility  = Visibility.Visible;

            // Focus is requested before ShowDialog so that the input box holds the keyboard focus
            // when the dialog opens.
            lDlg_UniversalDlgBox.TextBoxInput.Focus();
            lDlg_UniversalDlgBox.ShowDialog();
            // Anything other than an explicit true result, such as Cancel or closing the window,
            // ends the method without running msiexec.
            if ((lDlg_UniversalDlgBox.DialogResult.HasValue == false) || (lDlg_UniversalDlgBox.DialogResult.Value == false))
            {
                return;
            }
            lStr_ComputerName = lDlg_UniversalDlgBox.TextBoxInput.Text.Trim();


            // Builds MSI public properties from the step-1 shares, removing double quotes so that
            // a value cannot close the quoting early. With gl_ConfigShare \\srv\ConfigShare$ the
            // first part is  PCCHECK_CONFIG_SHARE="\\srv\ConfigShare$". Empty fields add nothing,
            // so without step 1 the string stays empty.
            string lStr_CmdLineArgument = "";
            if (gl_ConfigShare != "")
            {
                lStr_CmdLineArgument = " PCCHECK_CONFIG_SHARE=\"" + gl_ConfigShare.Replace("\"", "") + "\"";
            }
            if (gl_ResultShare != "")
            {
                lStr_CmdLineArgument = lStr_CmdLineArgument + " PCCHECK_RESULT_SHARE=\"" + gl_ResultShare.Replace("\"", "") + "\"";
            }
            if (gl_SpeedtestShare != "")
            {
                lStr_CmdLineArgument = lStr_CmdLineArgument + " PCCHECK_SPEEDTEST_SHARE=\"" + gl_SpeedtestShare.Replace("\"", "") + "\"";
            }


            // The package path is quoted because owndir may contain spaces; if the package is
            // absent only a message box is shown.
            if ( File.Exists(owndir + "\\Client\\PC-Check.msi") )
            {
                if (lStr_ComputerName.Trim() == "")  {
                    // A blank server name falls back to the step-1 properties, which may be empty,
                    // so msiexec then receives only "-i" and the package. With wait set to true
                    // the UI thread blocks until msiexec exits.
                    StartProcess("msiexec.exe", "-i \"" + owndir + "\\Client\\PC-Check.msi\"" + lStr_CmdLineArgument, true);
                } else {
                    // A given server name overrides the step-1 values with the three fixed share
                    // names on that server, e.g. Fileserver1 yields
                    // PCCHECK_CONFIG_SHARE="\\Fileserver1\ConfigShare$" and the matching
                    // ResultShare$ and Speedtest$ properties.
                    string lStr_Server = lStr_ComputerName.Replace("\"", "");
                    string lStr_param = " PCCHECK_CONFIG_SHARE=\"\\\\" + lStr_Server + "\\" + "ConfigShare$\" PCCHECK_RESULT_SHARE=\"\\\\" + lStr_Server + "\\" + "ResultShare$\" PCCHECK_SPEEDTEST_SHARE=\"\\\\" + lStr_Server + "\\" + "Speedtest$\""; 
                    StartProcess("msiexec.exe", "-i \"" + owndir + "\\Client\\PC-Check.msi\"" + lStr_param, true);
                }
            } else {
                MessageBox.Show(GetLanguageString("Datei 'PC-Check.msi' fehlt."));
            }
        }


        /// <summary>
        /// Step 3: shows the admin-software dialog modally; whatever it installs happens inside
        /// that dialog, and its result changes nothing in this window.
        /// </summary>
        private void Button3Durchfuehren_Click(object    sender, RoutedEventArgs e)
        {
            AdminSoftwareDlgBox lDlg_AdminSoftwareDlgBox = new AdminSoftwareDlgBox();

            lDlg_AdminSoftwareDlgBox.ShowDialog();
            if (lDlg_AdminSoftwareDlgBox.DialogResult.HasValue)
            {
                bool lBool_ok = lDlg_AdminSoftwareDlgBox.DialogResult.Value;
            }
        }


        /// <summary>
        /// Returns the last line of servername.txt in owndir, or "" when the file does not exist or
        /// cannot be read. Both the share dialog and the server-name dialog are prefilled from it.
        /// </summary>
        public string ServerNameHolen()
        {
            string lStr_ServerName = "";

            if (File.Exists(owndir + "\\servername.txt"))
            {
                lStr_ServerName = TextAusDateiLesen(owndir + "\\servername.txt");
            }

            return lStr_ServerName;
        }


        /// <summary>
        /// Starts an executable directly instead of through the shell, because UseShellExecute is
        /// false, with a visible window. When wait is true the calling thread, here the UI thread,
        /// blocks until the process exits. Close only releases the Process object and does not end
        /// the started program. An exception from Start, such as a missing executable, reaches the
        /// caller.
        /// </summary>
        public void StartProcess(string befehl, string argumente, Boolean wait) {
            System.Diagnostics.Process    lPro_Process = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo lPsi_StartInfo = new System.Diagnostics.ProcessStartInfo();
            lPro_Process.StartInfo = lPsi_StartInfo;
            lPsi_StartInfo.CreateNoWindow   = false; 
            lPsi_StartInfo.UseShellExecute  = false; 
            lPsi_StartInfo.FileName = befehl;
            lPsi_StartInfo.WindowStyle  = System.Diagnostics.ProcessWindowStyle.Normal;
            lPsi_StartInfo.Arguments    = argumente;
            lPro_Process.Start();
            if (wait == true) {
                lPro_Process.WaitForExit();
			}
            lPro_Process.Close();
        }


        /// <summary>
        /// Same as StartProcess, but CreateNoWindow suppresses the console window, so the cmd.exe
        /// md and copy commands run silently. Callers pass wait as true so that each command
        /// finishes before the next, which ensures a folder exists before files are copied into it.
        /// Exit codes are not checked, so a failed md or copy is not noticed here.
        /// </summary>
        public void StartProcessNoWindow(string befehl, string argumente, Boolean wait) {
            System.Diagnostics.Process    lPro_Process = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo lPsi_StartInfo = new System.Diagnostics.ProcessStartInfo();
            lPro_Process.StartInfo = lPsi_StartInfo;
            lPsi_StartInfo.CreateNoWindow   = true;
            lPsi_StartInfo.UseShellExecute  = false; 
            lPsi_StartInfo.FileName = befehl;
            lPsi_StartInfo.WindowStyle  = System.Diagnostics.ProcessWindowStyle.Normal;
            lPsi_StartInfo.Arguments    = argumente;
            lPro_Process.Start();
            if (wait == true) {
                lPro_Process.WaitForExit();
			}
            lPro_Process.Close();
        }


        /// <summary>
        /// Reads the file line by line and keeps only the last line read; Peek returns -1 at the
        /// end of the stream. An empty file gives "", and so does "srv1" followed by a blank line,
        /// because the blank line is read last. Encoding.Default is the system ANSI code page on
        /// .NET Framework. On any exception the method returns whatever line was last read before
        /// the failure, or "".
        /// </summary>
        private static string TextAusDateiLesen(string datei)
        {
            string lStr_Buffer = "";
            try
            {
                StreamReader objStreamReader = new StreamReader(datei, Encoding.Default);
                while (objStreamReader.Peek() != -1)
                {
                    lStr_Buffer = objStreamReader.ReadLine();
                }
                objStreamReader.Close();
            }
            catch (System.Exception)
            {
            }

            return lStr_Buffer;
        }


        public string GetSubnetMask()
        {
            try {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
                    foreach (UnicastIPAddressInformation uniAddress in ni.GetIPProperties().UnicastAddresses) {
                        if (uniAddress.Address.AddressFamily == AddressFamily.InterNetwork) {
							string myNicName = ni.Name.ToLower();
                            if (myNicName.Contains("lan"))
							{
	                            return uniAddress.IPv4Mask.ToString();
							}
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            return "255.255.255.0";
        }


        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }


        /// <summary>
        /// Opens the topology PDF bundled next to the assembly, German or English by file name.
        /// Setting only FileName leaves UseShellExecute at its .NET Framework default of true, so
        /// the file opens in its registered viewer; any failure, such as a missing file or no
        /// viewer, is shown as a message box.
        /// </summary>
        private void TextBlockTopology_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            if (PCCheck_Language == "german")
            {
                try
                {
                    string lStr_Datei = owndir + "\\PC-Check-Topologie.pdf";

                    System.Diagnostics.Process lPro_Process = new System.Diagnostics.Process();
                    lPro_Process.StartInfo.FileName = lStr_Datei;
                    lPro_Process.Start();

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            } else {
                try
                {
                    string lStr_Datei = owndir + "\\PC-Check Topology.pdf";

                    System.Diagnostics.Process lPro_Process = new System.Diagnostics.Process();
                    lPro_Process.StartInfo.FileName = lStr_Datei;
                    lPro_Process.Start();

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }       
        }


        /// <summary>
        /// Shows a hand cursor while the mouse is over the link text; the cursor is set on the
        /// whole window and is put back by the MouseLeave handler.
        /// </summary>
        private void TextBlockTopology_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }


        private void TextBlockTopology_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }


        /// <summary>
        /// Starts the main executable from whichever program folder has it, without waiting. The
        /// two checks are independent, so if it exists in both folders, both copies are started.
        /// </summary>
        private void ButtonStart_Click(object sender, RoutedEventArgs e)
        {
             if (File.Exists("C:\\Program Files (x86)\\PC-Check\\PC-Check.exe") )
             {
                StartProcess("C:\\Program Files (x86)\\PC-Check\\PC-Check.exe", "", false);
             }

             if (File.Exists("C:\\Program Files\\PC-Check\\PC-Check.exe") )
             {
                StartProcess("C:\\Program Files\\PC-Check\\PC-Check.exe", "", false);
             }
        }


        /// <summary>
        /// Opens the language-specific help page through the shell, which hands the URL to the
        /// default browser.
        /// </summary>
        private void TextBlockContact_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PCCheck_Language == "german")
            {
                MainWindow mw = (MainWindow)Application.Current.MainWindow;
                System.Diagnostics.Process.Start("https://www.vendor.example/pc-check-frage");
            }
            else
            {
                MainWindow mw = (MainWindow)Application.Current.MainWindow;
                System.Diagnostics.Process.Start("https://www.vendor-software.example/pc-check-question");
            }
        }


        /// <summary>
        /// Network mode shows Rectangle2 and hides the two single-seat rectangles;
        /// RadioButtonSingle_Checked does the reverse, so the two handlers must stay mirror images
        /// of each other.
        /// </summary>
        private void RadioButtonNetwork_Checked(object sender, RoutedEventArgs e)
        {
            Rectangle1.Visibility = Visibility.Hidden;
            Rectangle1b.Visibility = Visibility.Hidden;
            Rectangle2.Visibility = Visibility.Visible;
        }


        private void RadioButtonSingle_Checked(object sender, RoutedEventArgs e)
        {
            Rectangle2.Visibility = Visibility.Hidden;
            Rectangle1.Visibility = Visibility.Visible;
            Rectangle1b.Visibility = Visibility.Visible;
        }


        /// <summary>
        /// Creates a config share folder at the given path with Backup and Files subfolders and
        /// copies the bundled Designer defaults into it. Every step is a separate, waited cmd.exe
        /// call, so md runs before the copies into the folder, and a failing step does not stop the
        /// ones after it.
        /// </summary>
        public void EinzelplatzConfigShareErstellen(string MyPfad)
        {
            string lStr_Pfad = MyPfad;

            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\"", true);

            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\\Backup\"", true);
            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\\Files\"", true);

            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\default.cfg\" \"" + lStr_Pfad + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\Konfigurations-Beispiele.icfg\" \"" + lStr_Pfad + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\Examples.icfg\" \"" + lStr_Pfad + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\LanguageSettings-Sample.conf\" \"" + lStr_Pfad + "\"", true);
            // Picture files go into the Files subfolder created above; the wildcard copy at the
            // end then copies every .png from the Designer payload, including the named ones
            // again.
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\CableAndWlan.jpg\" \"" + lStr_Pfad + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\Ping.png\" \"" + lStr_Pfad + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\PingDefaultGateway.png\" \"" + lStr_Pfad + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\Printer.png\" \"" + lStr_Pfad + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\TaskManager.png\" \"" + lStr_Pfad + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\*.png\" \"" + lStr_Pfad + "\\Files\"", true);
        }


        /// <summary>
        /// Creates the result folder and its Launcher subfolder in that order; md on an existing
        /// folder only makes cmd.exe report an error, which is ignored.
        /// </summary>
        public void EinzelplatzResultShareErstellen(string MyPfad)
        {
            string lStr_Pfad = MyPfad;

            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\"", true);

            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\\Launcher\"", true);
        }


        /// <summary>
        /// Creates only the speed-test folder; nothing is copied into it.
        /// </summary>
        public void EinzelplatzSpeedtestShareErstellen(string MyPfad)
        {
            string lStr_Pfad = MyPfad;

            StartProcessNoWindow("cmd.exe", "/c md \"" + lStr_Pfad + "\"", true);
        }



        /// <summary>
        /// Writes a text file of MB blocks, each 12943 lines, each line five random doubles scaled
        /// to the range 0 to 10^14 and concatenated without separators. Because line length varies
        /// with the digits printed, the size is only roughly proportional to MB. Any existing file
        /// is deleted first; MB of zero or less leaves an empty file. Every exception is swallowed,
        /// so failure leaves a partial file or none.
        /// </summary>
        public void CreateRandomTextFile(string MyFilename, int MB)
        {
            try
            {
                string lStr_line;
                int    lInt_i2;

                lInt_i2 = 0;
                File.Delete(MyFilename);
                Random lRandom = new Random();
                using (StreamWriter  objStreamWriter = new StreamWriter(MyFilename))
                {
                    for (int i = 0; i < MB; i++)
                    {
                        lInt_i2++;
                        if (lInt_i2==3)
                        {
                            lInt_i2 = 0;
                        }
                        for (double k = 0; k < 12943; k++)
                        {
                            lStr_line = "";
                            for (int j = 0; j < 5; j++)
                            {
                                int myRandomValue = lRandom.Next(0,100);
                                long myValue      = Convert.ToInt64("100000000000000");
                                lStr_line = lStr_line + (lRandom.NextDouble()*myValue).ToString();
                            }
                            
                            objStreamWriter.WriteLine(lStr_line);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Installs the admin GUI into the program folder, writes its ini with the given share
        /// paths, creates a shortcut on the public desktop and logs the result. If no program
        /// folder exists yet, the user is asked to confirm, with a fixed German text, and a folder
        /// is created. Errors other than a failed ini write are swallowed by the outer catch
        /// without a log entry.
        /// </summary>
        public void EinzelplatzInstallAdminClient(string MyResultShare, string MyConfigShare)
        {
            string lStr_PCCheckDir = "C:\\Program Files\\PC-Check";
		
            try
            {
                if (File.Exists(owndir + "\\Admin\\PC-Check-Admin.exe"))
                {
                    // Both program folders missing means no client installation was found;
                    // answering No here leaves the method before anything is copied.
                    if (   (Directory.Exists("C:\\Program Files\\PC-Check") == false)
                        && (Directory.Exists("C:\\Program Files (x86)\\PC-Check") == false) )
                    {
                        if (MessageBox.Show("Der PC-Check Client wurde auf diesem Computer nicht gefunden." + Environment.NewLine + Environment.NewLine + "Admin-GUI trotzdem installieren?", "Installation bestätigen", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                        {
                            return;
                        }

                        // On a 64-bit system the x86 program folder is chosen and created just below.
                        if (Directory.Exists("C:\\Program Files (x86)")) 
                        {
                            lStr_PCCheckDir = "C:\\Program Files (x86)\\PC-Check";
                        }

                        // A failure to create the folder is only shown, not returned on, so the
                        // copies then fail silently and the ini write below throws, which is
                        // logged.
                        try
                        {
                            Directory.CreateDirectory(lStr_PCCheckDir);
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }



                    // Independent of the branch above, an existing x86 program folder always wins,
                    // so an installation already there is updated in place.
                    if (Directory.Exists("C:\\Program Files (x86)\\PC-Check")) 
                    {
                        lStr_PCCheckDir = "C:\\Program Files (x86)\\PC-Check";
                    }

                    StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Admin\\PC-Check-Admin.exe\" \"" + lStr_PCCheckDir + "\"", true);
                    StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Admin\\PC-Check-Admin.exe.config\" \"" + lStr_PCCheckDir + "\"", true);

                    try
                    {
                        StreamWriter writer;
                        // Opening the writer with append set to false replaces any existing ini
                        // completely. The literal %computername% is written as is and is not
                        // expanded by this code.
                        writer = new StreamWriter(lStr_PCCheckDir + "\\PC-Check-Admin.ini", false, System.Text.Encoding.Default);
                        writer.WriteLine("[General]");
                        writer.WriteLine("");
                        writer.WriteLine("ResultShare=" + MyResultShare);
                        writer.WriteLine("ConfigShare=" + MyConfigShare);
                        writer.WriteLine("");
                        writer.WriteLine("Button1Text=Ping");
                        writer.WriteLine("Button1Function=RunProgram");
                        writer.WriteLine("Button1Program=cmd.exe /k ping.exe -t %computername%");
                        writer.WriteLine("");
                        // Only these Button text lines pass through GetLanguageString, whose keys
                        // include the "ButtonNText=" prefix so that the whole ini line is swapped
                        // in English mode.
                        writer.WriteLine(GetLanguageString("Button2Text=Computerverwaltung"));
                        writer.WriteLine("Button2Function=RunProgram");
                        writer.WriteLine("Button2Program=compmgmt.msc /computer=%computername%");
                        writer.WriteLine("");
                        writer.WriteLine(GetLanguageString("Button3Text=Benutzer-Info"));
                        writer.WriteLine("Button3Function=RunProgram");
                        writer.WriteLine("Button3Program=<ShowUserInfo>");
                        writer.WriteLine("");
                        writer.WriteLine(GetLanguageString("Button4Text=Check anfordern"));
                        writer.WriteLine("Button4Function=RunProgram");
                        writer.WriteLine("Button4Program=<RequestCheck>");
                        writer.WriteLine("");
                        writer.Close();
                    }
                    catch (System.Exception ex)
                    {
                        // A failed ini write is logged and ends the method, so no shortcut is
                        // created.
                        logg("PC-Check-Admin.exe installation failed - possibly missing write permission in " + lStr_PCCheckDir + Environment.NewLine + Environment.NewLine + ex.Message);
                        return;
                    }

                    // Creates a .lnk on the public desktop through Windows Script Host COM;
                    // WindowStyle 1 opens the target in a normal window. Saving overwrites a
                    // shortcut of the same name.
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut link;
                    link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(PublicFolder + "\\Desktop\\" + "PC-Check Admin.lnk");
                    string MyIcon = lStr_PCCheckDir + "\\PC-Check-Admin.exe";
                    link.IconLocation  = MyIcon;
                    link.Arguments     = "";
                    link.TargetPath    = lStr_PCCheckDir + "\\PC-Check-Admin.exe";
                    link.WindowStyle   = 1;
                    link.Description   = "PC-Check Admin";
                    link.WorkingDirectory = lStr_PCCheckDir;
                    link.Save();

                    logg("Admin GUI (PC-Check-Admin.exe) copied successfully.");
                }
                else
                {
                    logg("File 'PC-Check-Admin.exe' missing.");
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Same flow as EinzelplatzInstallAdminClient for the designer GUI, but its ini holds only
        /// ConfigShare, a failed ini write shows a message box instead of logging, and a
        /// default.cfg is finally copied into MyDir.
        /// </summary>
        public void EinzelplatzInstallDesignerClient(string MyDir)
        {
            string lStr_PCCheckDir = "C:\\Program Files\\PC-Check";
		
            try
            {
                if (File.Exists(owndir + "\\Designer\\PC-Check-Designer.exe"))
                {
                    if (   (Directory.Exists("C:\\Program Files\\PC-Check") == false)
                        && (Directory.Exists("C:\\Program Files (x86)\\PC-Check") == false) )
                    {
                        if (MessageBox.Show("Der PC-Check Client wurde auf diesem Computer nicht gefunden." + Environment.NewLine + Environment.NewLine + "Designer-GUI trotzdem installieren?", "Installation bestätigen", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                        {
                            return;
                        }

                        if (Directory.Exists("C:\\Program Files (x86)")) 
                        {
                            lStr_PCCheckDir = "C:\\Program Files (x86)\\PC-Check";
                        }

                        try
                        {
                            Directory.CreateDirectory(lStr_PCCheckDir);
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }



                    // As in the admin installer, an existing x86 program folder overrides the
                    // default target.
                    if (Directory.Exists("C:\\Program Files (x86)\\PC-Check")) 
                    {
                        lStr_PCCheckDir = "C:\\Program Files (x86)\\PC-Check";
                    }

                    StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\PC-Check-Designer.exe\" \"" + lStr_PCCheckDir + "\"", true);
                    StartProcessNoWindow("cmd.exe", "/c copy \"" + owndir + "\\Designer\\PC-Check-Designer.exe.config\" \"" + lStr_PCCheckDir + "\"", true);

                    try
                    {
                        StreamWriter writer;
                        writer = new StreamWriter(lStr_PCCheckDir + "\\PC-Check-Designer.ini", false, System.Text.Encoding.Default);
                        writer.WriteLine("[General]");
                        writer.WriteLine("");
                        writer.WriteLine("ConfigShare=" + MyDir);
                        writer.Close();
                    }
                    catch (System.Exception ex)
                    {
                        // This message is built from a fixed German text and is not passed through
                        // GetLanguageString.
                        MessageBox.Show("Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis " + lStr_PCCheckDir + Environment.NewLine + Environment.NewLine + ex.Message);
                        return;
                    }

                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut link;
                    link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(PublicFolder + "\\Desktop\\" + "PC-Check Designer.lnk");
                    string MyIcon = lStr_PCCheckDir + "\\PC-Check-Designer.exe";
                    link.IconLocation  = MyIcon;
                    link.Arguments     = "";
                    link.TargetPath    = lStr_PCCheckDir + "\\PC-Check-Designer.exe";
                    link.WindowStyle   = 1;
                    link.Description   = "PC-Check Designer";
                    link.WorkingDirectory = lStr_PCCheckDir;
                    link.Save();
                    
                    logg("Designer GUI (PC-Check-Designer.exe) copied successfully.");
                }
                else
                {
                    logg("File 'PC-Check-Designer.exe' missing.");
                }

                // Runs after both branches, so it also runs when the designer executable is
                // missing; in that case lStr_PCCheckDir is still the default folder under Program
                // Files. Answering No to the confirmation skips it, because that path returns
                // first.
                StartProcessNoWindow("cmd.exe", "/c copy \"" + lStr_PCCheckDir + "\\bin\\default.cfg\" \"" + MyDir + "\\default.cfg\"", true);
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Appends one line to PC-Check-Installation.log in owndir: short date, long time, four
        /// spaces, then the text, formatted by the current culture. The file is created if missing;
        /// any failure, such as a read-only setup folder, drops the entry silently.
        /// </summary>
        public void logg(string logtext)
        {
            DateTime    timestamp  = DateTime.Now;
            try
            {
                StreamWriter writer;
                writer = new StreamWriter(owndir + "\\PC-Check-Installation.log", true, System.Text.Encoding.Default);
                writer.WriteLine(timestamp.ToShortDateString() + " " + timestamp.ToLongTimeString() + "    " + logtext);
                writer.Close();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Shows the single-seat confirmation dialog; on OK it shows the progress dialog modally,
        /// then the success dialog, then enables uninstall. The success dialog follows whenever the
        /// progress dialog closes, because no result is checked in between.
        /// </summary>
        private void ButtonSingleInstall_Click(object sender, RoutedEventArgs e)
        {
            SingleInstallDlgBox lDlg_SingleInstallDlgBox = new SingleInstallDlgBox();
            lDlg_SingleInstallDlgBox.Title          = GetLanguageString("Einzelplatz-Installation");
            lDlg_SingleInstallDlgBox.TextBoxWelcome.Text = GetLanguageString("Einzelplatz-Installation");
            lDlg_SingleInstallDlgBox.TextboxExplain.Text = 
                GetLanguageString("Bei der Einzelplatz-Installation wird folgendes auf diesem Computer durchgeführt:") + Environment.NewLine + Environment.NewLine
              + GetLanguageString("● Installation der Client-Software") + Environment.NewLine
              + GetLanguageString("● Installation der Admin- und Designer-Software") + Environment.NewLine + Environment.NewLine
              + GetLanguageString("Sie haben die Möglichkeit, die Installation über die Schaltfläche 'Alles deinstallieren' jederzeit wieder zu entfernen.");
            lDlg_SingleInstallDlgBox.ButtonOK.Content= GetLanguageString("Installation starten");
            lDlg_SingleInstallDlgBox.ButtonCancel.Content= GetLanguageString("Abbrechen");

            lDlg_SingleInstallDlgBox.ShowDialog();
            // Cancel or closing the dialog leaves the window unchanged.
            if (lDlg_SingleInstallDlgBox.DialogResult.HasValue)
            {
                if (lDlg_SingleInstallDlgBox.DialogResult.Value)
                {
                    InstallProgressDlgBox lDlg_InstallProgressDlgBox = new InstallProgressDlgBox();
                    lDlg_InstallProgressDlgBox.ShowDialog();

                    InstallSuccessDlgBox lDlg_InstallSuccessDlgBox = new InstallSuccessDlgBox();
                    lDlg_InstallSuccessDlgBox.Title          = GetLanguageString("Installation erfolgreich");
                    lDlg_InstallSuccessDlgBox.TextBoxWelcome.Text = GetLanguageString("Installation erfolgreich");
                    lDlg_InstallSuccessDlgBox.TextboxExplain.Text = GetLanguageString("Die Installation war erfolgreich. Sie haben jetzt den PC-Check Client, Admin und Designer auf diesem Computer installiert.") + Environment.NewLine + Environment.NewLine + GetLanguageString("Das könnten Sie als Nächstes tun: ");
                    lDlg_InstallSuccessDlgBox.TextBoxRun.Text        = GetLanguageString("PC-Check starten und Ihren ersten Check ausführen.");
                    lDlg_InstallSuccessDlgBox.ButtonCancel.Content   = GetLanguageString("Beenden");
                    lDlg_InstallSuccessDlgBox.ShowDialog();

                    ButtonSingleUninstall.IsEnabled = true;
                }
            }
        }


        /// <summary>
        /// Confirms a full uninstall, then shows the progress and success dialogs and disables the
        /// uninstall button. The start button is hidden here, but the three-second timer shows it
        /// again if both executables still exist.
        /// </summary>
        private void ButtonSingleUninstall_Click(object sender, RoutedEventArgs e)
        {
            UninstallDlgBox lDlg_UninstallDlgBox = new UninstallDlgBox();
            lDlg_UninstallDlgBox.Title          = GetLanguageString("PC-Check deinstallieren");
            lDlg_UninstallDlgBox.TextBoxWelcome.Text = GetLanguageString("Deinstallation");
            lDlg_UninstallDlgBox.TextboxExplain.Text = GetLanguageString("Wenn Sie fortfahren, wird PC-Check mit allen Komponenten restlos deinstalliert. Alle durchgeführten Checks und alle Konfigurationen werden gelöscht.");
            lDlg_UninstallDlgBox.ButtonOK.Content= GetLanguageString("Alles entfernen");
            lDlg_UninstallDlgBox.ButtonCancel.Content= GetLanguageString("Abbrechen");


            // In English mode the image in the uninstall dialog is moved 40 units to the left; its
            // right and bottom margins are reset to 0 at the same time.
            if (PCCheck_Language != "german")
            {
                Thickness th = lDlg_UninstallDlgBox.ImageboxRun.Margin;
                lDlg_UninstallDlgBox.ImageboxRun.Margin = new Thickness(th.Left-40, th.Top, 0, 0);         
            }

            lDlg_UninstallDlgBox.ShowDialog();
            if (lDlg_UninstallDlgBox.DialogResult.HasValue)
            {
                if (lDlg_UninstallDlgBox.DialogResult.Value)
                {
                    UninstallProgressDlgBox lDlg_UninstallProgressDlgBox = new UninstallProgressDlgBox();
                    lDlg_UninstallProgressDlgBox.Title      = GetLanguageString("PC-Check entfernen");
                    lDlg_UninstallProgressDlgBox.LabelText.Content = GetLanguageString("Deinstallation wird durchgeführt");
                    lDlg_UninstallProgressDlgBox.ShowDialog();

                    UninstallSuccessDlgBox lDlg_UninstallSuccessDlgBox = new UninstallSuccessDlgBox();
                    ButtonStart.Visibility          = Visibility.Hidden;
                    lDlg_UninstallSuccessDlgBox.Title          = GetLanguageString("Deinstallation erfolgreich");
                    lDlg_UninstallSuccessDlgBox.TextBoxWelcome.Text = GetLanguageString("Deinstallation erfolgreich");
                    lDlg_UninstallSuccessDlgBox.TextboxExplain.Text = GetLanguageString("Die Deinstallation war erfolgreich. PC-Check wurde entfernt.");
                    lDlg_UninstallSuccessDlgBox.ButtonCancel.Content   = GetLanguageString("Beenden");
                    lDlg_UninstallSuccessDlgBox.ShowDialog();

                    ButtonSingleUninstall.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// Opens the video page through the shell. Both branches open the same address, and in
        /// English mode the link is hidden by the constructor anyway.
        /// </summary>
        private void TextBlockVideo_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PCCheck_Language == "german")
            {
                MainWindow mw = (MainWindow)Application.Current.MainWindow;
                System.Diagnostics.Process.Start("https://www.vendor.example/pc-check-video");
            }
            else
            {
                MainWindow mw = (MainWindow)Application.Current.MainWindow;
                System.Diagnostics.Process.Start("https://www.vendor.example/pc-check-video");
            }
        }


        /// <summary>
        /// Translates a German UI string for non-German mode by exact, case-sensitive comparison
        /// against a fixed list, returning the English text of the first equal key. In German mode
        /// the input is returned at once. An unknown key returns the input unchanged, so a caller
        /// whose literal differs by a single character or space still shows German. Because the
        /// first match wins, an entry added below an existing equal key has no effect.
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            string lStr_Buffer = ToTranslate;

            if (PCCheck_Language == "german")
            {
                return ToTranslate;
            }
            // The headline key maps to itself, so the product title stays the same in both
            // languages.
            if (ToTranslate == "Garnelor PC-Check® - Installation")
            {
                lStr_Buffer = "Garnelor PC-Check® - Installation";
                return lStr_Buffer;
            }
            if (ToTranslate == "Schritt 1: Erstellen der zentralen Freigaben (auf dem Server)")
            {
                lStr_Buffer = "Step 1: Create the central shares (on the server)";
                return lStr_Buffer;
            }
            if (ToTranslate == "Schritt 2: Installieren der Client-Software (auf dem Arbeitsplatz-Rechner)")
            {
                lStr_Buffer = "Step 2: Install the client software (on the workstation)";
                return lStr_Buffer;
            }
            if (ToTranslate == "Schritt 3: Installieren der Administrator-Software (auf dem Arbeitsplatz-Rechner)")
            {
                lStr_Buffer = "Step 3: Install the administrator software (on the workstation)";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check benötigt als Server lediglich drei zentrale Freigaben mit Namen ConfigShare$, ResultShare$ und Speedtest$. Sie können diesen Schritt direkt auf dem vorgesehenen Server durchführen - falls es sich um einen Windows-Server handelt. Falls nicht, können Sie die Freigaben auch manuell erstellen.")
            {
                lStr_Buffer = "PC-Check only needs three central shares named ConfigShare$, ResultShare$ and Speedtest$ as server. You can perform this step directly on the designated server - if it is a Windows server. If not, you can also create the shares manually.";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check läuft mit Benutzerrechten auf den Arbeitsplatz-Rechnern. Auf den Rechnern wird ein MSI-Paket installiert. Das MSI-Paket eignet sich auch zur flächendeckenden Installation mit Ihrer Softwareverteilung. ")
            {
                lStr_Buffer = "PC-Check runs with user rights on the workstation computers. An MSI package is installed on the computers. The MSI package is also suitable for enterprise-wide installation with your software distribution. ";
                return lStr_Buffer;
            }
            if (ToTranslate == "Der Administrator hat zwei Benutzeroberflächen, um die Ergebnisse der Checks zu analysieren (Admin) und Checks zu erstellen/modifizieren (Designer). Mit diesem Schritt werden die beiden Oberflächen auf diesen Computer kopiert.")
            {
                lStr_Buffer = "The administrator has two user graphical user interfaces to analyze the results of the checks (Admin) and create/modify checks (Designer). This step copies the two GUIs to this computer.";
                return lStr_Buffer;
            }
            // One key serves all four "Jetzt durchführen..." buttons, so changing it changes all
            // of them.
            if (ToTranslate == "Jetzt durchführen...")
            {
                lStr_Buffer = "Start now...";
                return lStr_Buffer;
            }
            if (ToTranslate == "Falls der Name des PC-Check Servers bereits feststeht, können Sie ihn hier angeben. Das vereinfacht die Installation des MSI-Paketes.")
            {
                lStr_Buffer = "If the name of the PC-Check server is already fixed, you can specify it here. This simplifies the installation of the MSI package.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Beim PC-Check Server handelt es sich um den Server, der die Freigaben ConfigShare$ und ResultShare$ bereitstellt.")
            {
                lStr_Buffer = "The PC-Check Server is the server that provides the ConfigShare$ and ResultShare$ shares.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Datei 'PC-Check.msi' fehlt.")
            {
                lStr_Buffer = "File 'PC-Check.msi' is missing.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Admin-GUI trotzdem installieren?")
            {
                lStr_Buffer = "Install Admin GUI anyway?";
                return lStr_Buffer;
            }
            if (ToTranslate == "Installation bestätigen")
            {
                lStr_Buffer = "Confirm installation";
                return lStr_Buffer;
            }
            if (ToTranslate == "Der PC-Check Client wurde auf diesem Computer nicht gefunden.")
            {
                lStr_Buffer = "PC-Check Client was not found on this computer.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Designer - GUI trotzdem installieren?")
            {
                lStr_Buffer = "Install Designer GUI anyway?";
                return lStr_Buffer;
            }
            if (ToTranslate == "Führen Sie eine Einzelplatz-Installation auf diesem Computer durch. Damit können Sie sich einen Überblick verschaffen oder die Installation produktiv nutzen. Sie können die Installation auch später in eine Netzwerk-Installation umwandeln.")
            {
                lStr_Buffer = "Perform a standalone installation on this computer. This allows you to get an overview or use the installation productively. You can also convert the installation into a network installation later.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Alles deinstallieren...")
            {
                lStr_Buffer = "Uninstall everything...";
                return lStr_Buffer;
            }
            if (ToTranslate == "Einzelplatz-Installation")
            {
                lStr_Buffer = "Standalone installation";
                return lStr_Buffer;
            }
            if (ToTranslate == "Netzwerk-Installation")
            {
                lStr_Buffer = "Network installation";
                return lStr_Buffer;
            }
            if (ToTranslate == "Topologie-Übersicht (PDF)")
            {
                lStr_Buffer = "Topology overview (PDF)";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check starten")
            {
                lStr_Buffer = "Run PC-Check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis.")
            {
                lStr_Buffer = "The installation did NOT work. You may not have write permissions in the directory.";
                return lStr_Buffer;
            }

            if (ToTranslate == "Bei der Einzelplatz-Installation wird folgendes auf diesem Computer durchgeführt:")
            {
                lStr_Buffer = "The following is performed on this computer during standalone installation:";
                return lStr_Buffer;
            }
            if (ToTranslate == "● Installation der Client-Software")
            {
                lStr_Buffer = "● Installation of the client software";
                return lStr_Buffer;
            }
            if (ToTranslate == "● Installation der Admin- und Designer-Software")
            {
                lStr_Buffer = "● Installation of the admin and designer software";
                return lStr_Buffer;
            }
            if (ToTranslate == "Sie haben die Möglichkeit, die Installation über die Schaltfläche 'Alles deinstallieren' jederzeit wieder zu entfernen.")
            {
                lStr_Buffer = "You have the option to remove the installation at any time via the 'Uninstall everything' button.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Installation starten")
            {
                lStr_Buffer = "Install now";
                return lStr_Buffer;
            }
            if (ToTranslate == "Abbrechen")
            {
                lStr_Buffer = "Cancel";
                return lStr_Buffer;
            }
            if (ToTranslate == "Installation erfolgreich")
            {
                lStr_Buffer = "Installation successful";
                return lStr_Buffer;
            }
            if (ToTranslate == "Die Installation war erfolgreich. Sie haben jetzt den PC-Check Client, Admin und Designer auf diesem Computer installiert.")
            {
                lStr_Buffer = "The installation was successful. You have now installed PC-Check Client, Admin and Designer on this computer.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Das könnten Sie als Nächstes tun: ")
            {
                lStr_Buffer = "That's what you could do next: ";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check starten und Ihren ersten Check ausführen.")
            {
                lStr_Buffer = "Start PC-Check and run your first check.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Beenden")
            {
                lStr_Buffer = "Finish";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check deinstallieren")
            {
                lStr_Buffer = "Uninstall PC-Check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Deinstallation")
            {
                lStr_Buffer = "Uninstall";
                return lStr_Buffer;
            }
            if (ToTranslate == "Wenn Sie fortfahren, wird PC-Check mit allen Komponenten restlos deinstalliert. Alle durchgeführten Checks und alle Konfigurationen werden gelöscht.")
            {
                lStr_Buffer = "If you continue, PC-Check will be completely uninstalled with all components. All checks that have been performed and all configurations will be deleted.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Alles entfernen")
            {
                lStr_Buffer = "Remove everything";
                return lStr_Buffer;
            }
            if (ToTranslate == "Abbrechen")
            {
                lStr_Buffer = "Cancel";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check entfernen")
            {
                lStr_Buffer = "Uninstall PC-Check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Deinstallation wird durchgeführt")
            {
                lStr_Buffer = "Uninstalling PC-Check";
                return lStr_Buffer;
            }
            // The trailing spaces are part of both key and value; they pad the label, and a caller
            // that trims them loses the translation.
            if (ToTranslate == "Benötigen Sie Hilfe bei der Installation?                                      ")
            {
                lStr_Buffer = "Do you need help with the installation?                                      ";
                return lStr_Buffer;
            }
            if (ToTranslate == "Kontaktieren Sie uns...")
            {
                lStr_Buffer = "Please contact us...";
                return lStr_Buffer;
            }
            if (ToTranslate == "Deinstallation erfolgreich")
            {
                lStr_Buffer = "Uninstall successful";
                return lStr_Buffer;
            }
            if (ToTranslate == "Die Deinstallation war erfolgreich. PC-Check wurde entfernt.")
            {
                lStr_Buffer = "Uninstall was successful. PC-Check has been removed.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Beenden")
            {
                lStr_Buffer = "Finish";
                return lStr_Buffer;
            }
            if (ToTranslate == "Servername")
            {
                lStr_Buffer = "Server name";
                return lStr_Buffer;
            }
            if (ToTranslate == "Falls der Name des PC-Check Servers bereits feststeht, können Sie ihn hier angeben. Das vereinfacht die Installation des MSI-Paketes.")
            {
                lStr_Buffer = "If the name of the PC-Check Server has already been determined, you can enter it here. This simplifies the installation of the MSI package.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Beim PC-Check Server handelt es sich um den Server, der die Freigaben ConfigShare$ und ResultShare$ bereitstellt.")
            {
                lStr_Buffer = "The PC-Check Server is the server that provides the ConfigShare$ and ResultShare$ shares.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Servername:")
            {
                lStr_Buffer = "Server name:";
                return lStr_Buffer;
            }
            if (ToTranslate == "Ohne Suffix angeben. Beispiel: Fileserver1")
            {
                lStr_Buffer = "Specify without suffix. Example: Fileserver1";
                return lStr_Buffer;
            }
            // These keys are whole ini lines, matching how the admin installer passes
            // "ButtonNText=..." lines, so each English result is still a valid key=value line.
            if (ToTranslate == "Button2Text=Computerverwaltung")
            {
                lStr_Buffer = "Button2Text=Computer Mgmt.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Button3Text=Benutzer-Info")
            {
                lStr_Buffer = "Button3Text=User info";
                return lStr_Buffer;
            }
            if (ToTranslate == "Button4Text=Check anfordern")
            {
                lStr_Buffer = "Button4Text=Request check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Es wurde eine bereits vorhandene PC-Check-Installation gefunden. Soll die Installation trotzdem durchgeführt werden?")
            {
                lStr_Buffer = "An already existing PC Check installation was found. Should the installation be performed anyway?";
                return lStr_Buffer;
            }
            if (ToTranslate == "Datei 'PC-Check.msi' fehlt.")
            {
                lStr_Buffer = "File 'PC-Check.msi' missing.";
                return lStr_Buffer;
            }
            if (ToTranslate == "Admin-Client")
            {
                lStr_Buffer = "Admin Client";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check installieren")
            {
                lStr_Buffer = "Install PC-Check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Installation wird durchgeführt")
            {
                lStr_Buffer = "Installing PC-Check";
                return lStr_Buffer;
            }
            if (ToTranslate == "Freigaben werden erstellt...")
            {
                lStr_Buffer = "Creating shares...";
                return lStr_Buffer;
            }
            if (ToTranslate == "Client-Software wird installiert...")
            {
                lStr_Buffer = "Installing client software...";
                return lStr_Buffer;
            }
            if (ToTranslate == "PC-Check Admin und Designer werden installiert...")
            {
                lStr_Buffer = "Installing PC-Check Admin and Designer...";
                return lStr_Buffer;
            }
            if (ToTranslate == "Installation wird abgeschlossen...")
            {
                lStr_Buffer = "Completing installation...";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }
            if (ToTranslate == "")
            {
                lStr_Buffer = "";
                return lStr_Buffer;
            }

            // Fallback for unmatched input: lStr_Buffer still holds the original text, so unknown
            // strings appear in German.
            return lStr_Buffer;
        }
    }
}
