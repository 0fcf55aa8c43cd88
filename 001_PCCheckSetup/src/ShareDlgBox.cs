/*
 * Runs the share-setup dialog. It builds up to three local folders, turns them into network shares
 * and can fill the speed-test share with generated files. The three create buttons each run a
 * chain of console commands (net.exe, cmd.exe, cacls.exe) one after another and wait for each one.
 * The speed-test button instead hands file generation to a worker thread, which reports back
 * through the Dispatcher to update the progress bar and show the closing dialog. Every create
 * handler writes this machine's name into TextBoxComputer, which in turn rewrites servername.txt
 * beside the executable. All visible text goes through GetLanguageString, which maps the German
 * source strings to English unless the main window's language is "german".
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.IO;

namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für ShareDlgBox.xaml
    /// </summary>
    public partial class ShareDlgBox : Window
    {
        /// <summary>
        /// Polled by the one-second timer: when true, the next tick clears it and disables the
        /// share buttons. In the code here it is only ever cleared, never set.
        /// </summary>
        bool gl_DisableShareButtons = false;
        /// <summary>
        /// Folder of the running assembly, without a trailing backslash. It is the source of the
        /// Designer files and the target of servername.txt, and stays empty if the assembly path
        /// has no backslash.
        /// </summary>
        public string owndir = "";
        /// <summary>
        /// Worker thread that writes the speed-test files. The speed-test click handler checks it
        /// so only one generation run can be in progress.
        /// </summary>
        public Thread ThreadCreateSpeedtestFiles;

        public ShareDlgBox()
        {
            InitializeComponent();

            // Uses the application's main window as the owner, which keeps this dialog tied to and
            // above it.
            Owner = Application.Current.MainWindow;

            this.Height = 560;
            // The progress label and bar stay hidden until a speed-test share is created.
            LabelGenerating.Visibility = Visibility.Hidden;
            ProgressBar1.Visibility = Visibility.Hidden;

            // Each caption passes its German text through GetLanguageString. The text must match a
            // key there exactly, or it is shown in German.
            LabelCreateHeadline.Content = GetLanguageString("Erstellen der Freigaben ConfigShare$, ResultShare$ und Speedtest$");
            TextBox1Create.Text = GetLanguageString("Die Freigaben können auf diesem oder einem anderen Computer erstellt werden. ");
            TextBox2Create.Text = GetLanguageString("Falls Sie die Freigaben auf diesem Rechner erstellen möchten, können Sie das automatisiert tun. Das angegebene Verzeichnis wird dabei jeweils erstellt.");
            LabelFolder1.Content = GetLanguageString("Verzeichnis:");
            LabelFolder2.Content = GetLanguageString("Verzeichnis:");
            LabelFolder3.Content = GetLanguageString("Verzeichnis:");
            LabelShare1.Content = GetLanguageString("Freigabe:");
            LabelShare2.Content = GetLanguageString("Freigabe:");
            LabelShare3.Content = GetLanguageString("Freigabe:");
            TextBox3Create.Text = GetLanguageString("Falls Sie die Freigaben auf einem anderen Rechner erstellen möchten, können Sie dieses Setup auf dem betreffenden Rechner starten oder die Freigaben manuell einrichten.");
            TextBox4Create.Text = GetLanguageString("Testen Sie die neu erstellten Freigaben.");
            LabelCreate2.Content = GetLanguageString("Computer, auf dem sich die Freigaben befinden:");
            TextBox5Create.Text = GetLanguageString("Bitte geben Sie hier den Computernamen ein, auf dem Sie die Freigaben erstellt haben. Der Computername wird für den weiteren Verlauf des Setups und zum Testen der Freigaben benötigt. Bitte nur den Computernamen ohne Prefix oder Suffix angeben.");
            this.Title = GetLanguageString("Freigaben erstellen");
            ButtonFreigabeErstellen1.Content = GetLanguageString("Freigabe jetzt erstellen");
            ButtonFreigabeErstellen2.Content = GetLanguageString("Freigabe jetzt erstellen");
            ButtonFreigabeErstellen3.Content= GetLanguageString("Freigabe jetzt erstellen");
            ButtonManuell.Content = GetLanguageString("Freigaben manuell erstellen");
            LabelAlternativ.Content = GetLanguageString("alternativ:");
            ButtonFreigabeTesten.Content = GetLanguageString("Freigaben testen");
            ButtonZurueckTop.Content = GetLanguageString("Zurück");


            // This assignment replaces the one made earlier. Its text has no trailing space, so it
            // matches a translation key and is the value the user sees.
            TextBox1Create.Text = GetLanguageString("Die Freigaben können auf diesem oder einem anderen Computer erstellt werden."); ;


            // Takes the folder part of the assembly location by cutting at the last backslash. For
            // example, C:\Setup\PCCheckSetup.exe gives C:\Setup.
            string pathApp = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int n = pathApp.LastIndexOf("\\");
            if (n > -1)
                owndir = pathApp.Substring(0, n);
             // A one-second DispatcherTimer runs its Tick on the UI thread, so the handler can
             // change button state directly.
             System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0,0,1);
            dispatcherTimer.Start();
        }

        /// <summary>
        /// Runs once per second and acts only when gl_DisableShareButtons is set. Resetting the
        /// flag first makes each request disable the buttons once.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (gl_DisableShareButtons == true)
            {
                gl_DisableShareButtons = false;
                DisableShareButtons();
            }
        }

        /// <summary>
        /// Builds the configuration share: it recreates the share, creates the folder with Backup
        /// and Files subfolders, grants Change rights, and copies the sample config and images from
        /// Designer. The commands run in a fixed order, each waiting for the last. Exit codes are
        /// not checked, so the success dialog appears whatever the commands did.
        /// </summary>
        private void ButtonFreigabeErstellen_Click(object sender, RoutedEventArgs e)
        {
            // Quotes are stripped because every command below wraps the path in its own double
            // quotes.
            string strVerzeichnis = TextBoxVerzeichnis.Text.Replace("\"", "");
            string strShare = TextBoxShare.Text.Replace("\"", "");

            string strPfad = owndir;
            // Removes any existing share with this name first, so a repeated run can create it
            // again with the current folder. /yes answers net.exe's confirmation prompt.
            StartProcess("net.exe", "share " + strShare + " /d /yes", true); // Direkt aufrufen, da Systemaufruf
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\\Backup\"", true);
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\\Files\"", true);
            // Both the German and the English group name are passed, because the name that exists
            // depends on the Windows language. The call with the name that does not exist fails
            // without stopping the sequence.
            StartProcessNoWindow("cacls.exe", "\"" + strVerzeichnis + "\"" + " /E /G \"Authentifizierte Benutzer\":C", true);
            StartProcessNoWindow("cacls.exe", "\"" + strVerzeichnis + "\"" + " /E /G \"Authenticated Users\":C", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\default.cfg\" \"" + strVerzeichnis + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\LanguageSettings-Sample.conf\" \"" + strVerzeichnis + "\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\CableAndWlan.jpg\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\Ping.png\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\PingDefaultGateway.png\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\Printer.png\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\TaskManager.png\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\Kameras.png\" \"" + strVerzeichnis + "\\Files\"", true);
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\Cameras.png\" \"" + strVerzeichnis + "\\Files\"", true);
            // The wildcard copy also picks up any other PNG files in Designer, beyond those named
            // one by one above.
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\*.png\" \"" + strVerzeichnis + "\\Files\"", true);
            // The share is created once with the English and once with the German name of the
            // Everyone group, for the same language reason as the cacls calls.
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strVerzeichnis + "\" /grant:Everyone,CHANGE", true);
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strVerzeichnis + "\" /grant:Jeder,CHANGE", true);
            // Writing the local computer name into TextBoxComputer fires
            // TextBoxComputer_TextChanged, which saves it to servername.txt.
            string computername = Environment.GetEnvironmentVariable("COMPUTERNAME");
            TextBoxComputer.Text = computername;
            StartProcessNoWindow("cmd.exe", "/c copy \"" + strPfad + "\\Designer\\default.cfg\" \"" + strVerzeichnis + "\"", true);


            // The dialog hides its cancel button, so the user can only confirm. The result is read
            // but not used further.
            UniversalDlgBox DlgBox = new UniversalDlgBox();

            DlgBox.ButtonCancel.Visibility = System.Windows.Visibility.Hidden;

            DlgBox.Title = GetLanguageString("Freigabe erstellt");
            DlgBox.TextBoxText.Text = GetLanguageString("Die Freigabe wurde auf diesem Computer erfolgreich erstellt.\n\nÜber 'Freigaben testen' können Sie die Funktionstüchtigkeit überprüfen.");
            DlgBox.ShowDialog();
            if (DlgBox.DialogResult.HasValue)
            {
                Boolean dialogResult = DlgBox.DialogResult.Value;
            }
        }

        /// <summary>
        /// Builds the result share the same way, with Launcher and Backup subfolders and read
        /// rights for Everyone/Jeder. No files are copied into it.
        /// </summary>
        private void ButtonFreigabeErstellenResultShare_Click(object sender, RoutedEventArgs e)
        {
            string strVerzeichnis = TextBoxVerzeichnis2.Text.Replace("\"", "");
            string strShare = TextBoxShare2.Text.Replace("\"", "");

            string strPfad = owndir;
            StartProcess("net.exe", "share " + strShare + " /d /yes", true); // Direkt aufrufen, da Systemaufruf
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\"", true);
            // The md calls run in sequence, and each waits for the one before it to finish.
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\\Launcher\"", true);
            StartProcessNoWindow("cmd.exe", "/c md \"" + strVerzeichnis + "\\Backup\"", true);
            StartProcessNoWindow("cacls.exe", "\"" + strVerzeichnis + "\"" + " /E /G Jeder:R", true);
            StartProcessNoWindow("cacls.exe", "\"" + strVerzeichnis + "\"" + " /E /G Everyone:R", true);
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strVerzeichnis + "\" /grant:Everyone,CHANGE", true);
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strVerzeichnis + "\" /grant:Jeder,CHANGE", true);
            string computername = Environment.GetEnvironmentVariable("COMPUTERNAME");
            TextBoxComputer.Text = computername;


            UniversalDlgBox DlgBox = new UniversalDlgBox();

            DlgBox.ButtonCancel.Visibility = System.Windows.Visibility.Hidden;

            DlgBox.Title = GetLanguageString("Freigabe erstellt");
            DlgBox.TextBoxText.Text = GetLanguageString("Die Freigabe wurde auf diesem Computer erfolgreich erstellt.\n\nÜber 'Freigaben testen' können Sie die Funktionstüchtigkeit überprüfen.");
            DlgBox.ShowDialog();
            if (DlgBox.DialogResult.HasValue)
            {
                Boolean dialogResult = DlgBox.DialogResult.Value;
            }
        }

        /// <summary>
        /// Writes a text file of random numbers, 12943 lines per MB step, each line being five
        /// random doubles scaled by 1e14. The real size depends on the length of each number's
        /// string form. It runs on the worker thread and updates the UI only through
        /// Dispatcher.Invoke. Any exception ends the file and is reported in a message box.
        /// </summary>
        public void CreateRandomTextFile(string MyFilename, int MB)
        {
            try
            {
                string strData = "";
                int count = 0;

                // Deletes any older file first. File.Delete does not throw when the file is
                // missing.
                File.Delete(MyFilename);
                Random random = new Random();
                using (StreamWriter outputFile = new StreamWriter(MyFilename))
                {
                    outputFile.WriteLine("");
                    outputFile.WriteLine("PC-Check Speedtestfile " + MB.ToString() + " MB");
                    outputFile.WriteLine("");

                    // One outer pass per requested megabyte.
                    for (int i = 0; i < MB; i += 1)
                    {
                        count = count + 1;
                        // count runs 1, 2, 0, 1, 2, 0…, so two of every three megabytes move the
                        // bar by one. For MB=5 the bar moves four times, at i=0, 1, 3 and 4.
                        if (count == 3)
                        {
                            count = 0;
                        }
                        else
                        {
                            // Controls belong to the UI thread, so the update is marshalled there.
                            // Invoke is synchronous, so the worker waits until it is done.
                            this.Dispatcher.Invoke((Action)(() =>
                            {
                                ProgressBar1.Value = ProgressBar1.Value + 1;
                                // The label is built from two translated pieces around the current
                                // bar value. For example, a value of 12 gives "…(12%). Please
                                // wait...".
                                LabelGenerating.Content = GetLanguageString("Speedtest-Dateien werden erzeugt (") + ProgressBar1.Value.ToString() + GetLanguageString("%). Bitte warten...");
                            }));
                        }

                        // Writes a fixed 12943 lines for each megabyte step.
                        for (double j = 0; j < 12943; j += 1)
                        {
                            strData = "";
                            for (int k = 0; k < 5; k++)
                            {
                                var r = random.Next(0, 100);
                                var bill = (long)(1E+14);
                                // Five scaled random doubles are joined with no separator to form
                                // one line.
                                strData = strData + (random.NextDouble() * bill).ToString();
                            }
                            outputFile.WriteLine(strData);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Shown from the worker thread. The text is not passed through GetLanguageString,
                // so it always appears in German.
                MessageBox.Show("Die Speedtest-Dateien konnten nicht erzeugt werden." + System.Environment.NewLine + System.Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Locks all share actions, including test and manual, while speed-test files are being
        /// written.
        /// </summary>
        private void DisableShareButtons()
        {
            ButtonFreigabeErstellen1.IsEnabled = false;
            ButtonFreigabeErstellen2.IsEnabled = false;
            ButtonFreigabeErstellen3.IsEnabled = false;
            ButtonFreigabeTesten.IsEnabled = false;
            ButtonManuell.IsEnabled = false;
        }

        /// <summary>
        /// Counterpart of DisableShareButtons. It is called on the UI thread after the closing
        /// dialog of a speed-test run.
        /// </summary>
        private void EnableShareButtons()
        {
            ButtonFreigabeErstellen1.IsEnabled = true;
            ButtonFreigabeErstellen2.IsEnabled = true;
            ButtonFreigabeErstellen3.IsEnabled = true;
            ButtonFreigabeTesten.IsEnabled = true;
            ButtonManuell.IsEnabled = true;
        }

        /// <summary>
        /// Runs on ThreadCreateSpeedtestFiles and writes the 1, 5, 128 and 32 MB files in that
        /// order. Each progress update keeps counting from where the previous file left off,
        /// because the bar is reset only in the click handler.
        /// </summary>
        private void CreateSpeedtestFiles(string pfad)
        {
            CreateRandomTextFile(pfad + "\\Speedtest1MB.txt", 1);
            // The buttons are disabled only after the 1 MB file is done. Until then, the IsAlive
            // check in the click handler is what stops a second run.
            this.Dispatcher.Invoke((Action)(() =>
            {
                DisableShareButtons();
            }));
            CreateRandomTextFile(pfad + "\\Speedtest5MB.txt", 5);
            this.Dispatcher.Invoke((Action)(() =>
            {
            }));
            CreateRandomTextFile(pfad + "\\Speedtest128MB.txt", 128);
            this.Dispatcher.Invoke((Action)(() =>
            {
            }));
            CreateRandomTextFile(pfad + "\\Speedtest32MB.txt", 32);
            this.Dispatcher.Invoke((Action)(() =>
            {
            }));

            // Final step on the UI thread: sets the bar to 100 and shows a modal confirmation. The
            // worker stays blocked until the user closes it, then the buttons are enabled again
            // and the label is hidden.
            this.Dispatcher.Invoke((Action)(() =>
            {
                ProgressBar1.Value = 100;
                UniversalDlgBox DlgBox = new UniversalDlgBox();
                DlgBox.ButtonCancel.Visibility = System.Windows.Visibility.Hidden;
                DlgBox.Title = GetLanguageString("Freigabe erstellt");
                DlgBox.TextBoxText.Text = GetLanguageString("Die Freigabe wurde auf diesem Computer erfolgreich erstellt.\n\nÜber 'Freigaben testen' können Sie die Funktionstüchtigkeit überprüfen.");
                DlgBox.ShowDialog();
                if (DlgBox.DialogResult.HasValue)
                {
                    Boolean dialogResult = DlgBox.DialogResult.Value;
                }

                EnableShareButtons();
                LabelGenerating.Visibility = System.Windows.Visibility.Hidden;
            }));
        }

        /// <summary>
        /// Sets up the speed-test share synchronously on the UI thread, then starts the worker that
        /// fills it.
        /// </summary>
        private void ButtonFreigabeErstellenSpeedtest_Click(object sender, RoutedEventArgs e)
        {
            // Ignores the click while a previous generation thread is still running.
            if (ThreadCreateSpeedtestFiles != null && ThreadCreateSpeedtestFiles.IsAlive)
                return;
            LabelGenerating.Visibility = System.Windows.Visibility.Visible;
            ProgressBar1.Visibility = System.Windows.Visibility.Visible;
            // Progress starts at zero for each new run. CreateRandomTextFile adds to this value
            // for all four files.
            ProgressBar1.Value = 0;

            // The worker thread receives this folder through the lambda below.
            string strPfad = TextBoxVerzeichnis3.Text.Replace("\"", "");
            string strShare = TextBoxShare3.Text.Replace("\"", "");
            // Same recreate-share order as the other handlers: delete the old share, create the
            // folder, set rights for both group names, share with Change for both group names.
            StartProcess("net.exe", "share " + strShare + " /d /yes", true); // Direkt aufrufen, da Systemaufruf
            StartProcessNoWindow("cmd.exe", "/c md \"" + strPfad + "\"", true);
            StartProcessNoWindow("cacls.exe", "\"" + strPfad + "\"" + " /E /G Jeder:R", true);
            StartProcessNoWindow("cacls.exe", "\"" + strPfad + "\"" + " /E /G Everyone:R", true);
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strPfad + "\" /grant:Everyone,CHANGE", true);
            StartProcessNoWindow("net.exe", "share " + strShare + "=\"" + strPfad + "\" /grant:Jeder,CHANGE", true);
            string computername = Environment.GetEnvironmentVariable("COMPUTERNAME");
            TextBoxComputer.Text = computername;

            // The thread runs CreateSpeedtestFiles with the folder captured from this call.
            ThreadCreateSpeedtestFiles = new Thread(() =>
            {
                CreateSpeedtestFiles(strPfad);
            });
            // A thread just constructed is in the Unstarted state, so this condition holds and
            // Start runs.
            if (ThreadCreateSpeedtestFiles.ThreadState != ThreadState.Running)
                ThreadCreateSpeedtestFiles.Start();
        }

        /// <summary>
        /// Runs a command with a visible console window and optionally waits for it to exit. Close
        /// frees the Process handle but does not stop the program.
        /// </summary>
        public void StartProcess(string befehl, string argumente, Boolean wait)
        {
            System.Diagnostics.Process PrFi1 = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo PrFi1StartInfo = new System.Diagnostics.ProcessStartInfo();
            PrFi1.StartInfo = PrFi1StartInfo;
            // CreateNoWindow is false, so a console is shown. With UseShellExecute false, FileName
            // is launched directly instead of through the shell.
            PrFi1StartInfo.CreateNoWindow = false;
            PrFi1StartInfo.UseShellExecute = false;
            PrFi1StartInfo.FileName = befehl;
            PrFi1StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            PrFi1StartInfo.Arguments = argumente;
            PrFi1.Start();
            // With wait set, the UI thread blocks until the command ends. Every call here passes
            // true, which keeps the command chains in order.
            if (wait == true)
                PrFi1.WaitForExit();
            PrFi1.Close();
        }

        /// <summary>
        /// Same as StartProcess, but CreateNoWindow is true, so console tools run without a visible
        /// window.
        /// </summary>
        public void StartProcessNoWindow(string befehl, string argumente, Boolean wait)
        {
            System.Diagnostics.Process PrFi1 = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo PrFi1StartInfo = new System.Diagnostics.ProcessStartInfo();
            PrFi1.StartInfo = PrFi1StartInfo;
            PrFi1StartInfo.CreateNoWindow = true;
            PrFi1StartInfo.UseShellExecute = false;
            PrFi1StartInfo.FileName = befehl;
            PrFi1StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            PrFi1StartInfo.Arguments = argumente;
            PrFi1.Start();
            if (wait == true)
                PrFi1.WaitForExit();
            PrFi1.Close();
        }

        /// <summary>
        /// Opens the manual share instructions as a modal dialog. Its result is not used.
        /// </summary>
        private void ButtonManuell_Click(object sender, RoutedEventArgs e)
        {
            ShareManualDlgBox DlgBox = new ShareManualDlgBox();
            DlgBox.ShowDialog();
            if (DlgBox.DialogResult.HasValue)
            {
                Boolean dialogResult = DlgBox.DialogResult.Value;
            }
        }

        /// <summary>
        /// Tests the shares on the computer named in TextBoxComputer by handing ShareTestDlgBox the
        /// three UNC paths.
        /// </summary>
        private void ButtonFreigabeTesten_Click(object sender, RoutedEventArgs e)
        {
            // Trimming makes an entry of only whitespace count as empty. The paths below still use
            // the untrimmed text.
            if (TextBoxComputer.Text.Trim() == "")
            {
                MessageBox.Show(GetLanguageString("Bitte tragen Sie den Namen des Computers ein, auf dem sich die Freigaben befinden."));
                return;
            }

            ShareTestDlgBox DlgBox = new ShareTestDlgBox(TextBoxComputer.Text);
            // Builds \\computer\share from the name box and each share box. For example, PC01 and
            // ConfigShare$ give \\PC01\ConfigShare$.
            DlgBox.TextBoxShare1.Text = "\\\\" + TextBoxComputer.Text + "\\" + TextBoxShare.Text;
            DlgBox.TextBoxShare2.Text = "\\\\" + TextBoxComputer.Text + "\\" + TextBoxShare2.Text;
            DlgBox.TextBoxShare3.Text = "\\\\" + TextBoxComputer.Text + "\\" + TextBoxShare3.Text;


            DlgBox.ShowDialog();
            if (DlgBox.DialogResult.HasValue)
            {
                Boolean dialogResult = DlgBox.DialogResult.Value;
            }
        }

        /// <summary>
        /// Fires on every edit, including programmatic ones, so servername.txt always holds the
        /// current contents of the box.
        /// </summary>
        private void TextBoxComputer_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextdateiErzeugen(owndir + "\\servername.txt", TextBoxComputer.Text);
        }

        /// <summary>
        /// Overwrites the file with the given text plus a newline, in the system's default ANSI
        /// encoding. Any write error is silently ignored.
        /// </summary>
        private void TextdateiErzeugen(string name, string inhalt)
        {
            try
            {
                System.IO.StreamWriter sw;
                sw = new System.IO.StreamWriter(name, false, System.Text.Encoding.Default);
                sw.WriteLine(inhalt);
                sw.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes only this dialog. Shares and files already created stay in place.
        /// </summary>
        private void ButtonZurueck_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Translates a German UI string to English by exact comparison against a fixed list. When
        /// PCCheck_Language is "german", or no entry matches, it returns the input unchanged. For
        /// example, "Verzeichnis:" becomes "Directory:".
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            string sTranslated = ToTranslate;


            // Reads the language setting from the application's main window, which is expected to
            // be a MainWindow.
            MainWindow MainWindowInstance = ((MainWindow)Application.Current.MainWindow);
            if (MainWindowInstance.PCCheck_Language == "german")
                return ToTranslate;

            // Each key must match character for character, including spaces and punctuation.
            // Otherwise the German text falls through unchanged.
            if (ToTranslate == "Erstellen der Freigaben ConfigShare$, ResultShare$ und Speedtest$")
            {
                sTranslated = "Create the ConfigShare$, ResultShare$, and Speedtest$ shares.";
                return sTranslated;
            }
            if (ToTranslate == "Die Freigaben können auf diesem oder einem anderen Computer erstellt werden.")
            {
                sTranslated = "The shares can be created on this or another computer.";
                return sTranslated;
            }
            if (ToTranslate == "Falls Sie die Freigaben auf diesem Rechner erstellen möchten, können Sie das automatisiert tun. Das angegebene Verzeichnis wird dabei jeweils erstellt.")
            {
                sTranslated = "If you want to create the shares on this machine, you can do it automatically. The specified directory is created in each case.";
                return sTranslated;
            }
            if (ToTranslate == "Verzeichnis:")
            {
                sTranslated = "Directory:";
                return sTranslated;
            }

            if (ToTranslate == "Falls Sie die Freigaben auf einem anderen Rechner erstellen möchten, können Sie dieses Setup auf dem betreffenden Rechner starten oder die Freigaben manuell einrichten.")
            {
                sTranslated = "If you want to create the shares on another computer, you can start this setup on that computer or set up the shares manually.";
                return sTranslated;
            }
            if (ToTranslate == "Testen Sie die neu erstellten Freigaben.")
            {
                sTranslated = "Test the newly created shares.";
                return sTranslated;
            }
            if (ToTranslate == "Computer, auf dem sich die Freigaben befinden:")
            {
                sTranslated = "Computer on which the shares are located:";
                return sTranslated;
            }
            if (ToTranslate == "Bitte geben Sie hier den Computernamen ein, auf dem Sie die Freigaben erstellt haben. Der Computername wird für den weiteren Verlauf des Setups und zum Testen der Freigaben benötigt. Bitte nur den Computernamen ohne Prefix oder Suffix angeben.")
            {
                sTranslated = "Please enter here the computer name on which you have created the shares. The computer name is required for the further course of the setup and for testing the shares. Please enter only the computer name without prefix or suffix.";
                return sTranslated;
            }
            if (ToTranslate == "Freigaben erstellen")
            {
                sTranslated = "Create shares";
                return sTranslated;
            }
            if (ToTranslate == "Freigabe jetzt erstellen")
            {
                sTranslated = "Create share now";
                return sTranslated;
            }
            if (ToTranslate == "Freigaben manuell erstellen")
            {
                sTranslated = "Create shares manually";
                return sTranslated;
            }
            if (ToTranslate == "alternativ:")
            {
                sTranslated = "alternatively:";
                return sTranslated;
            }
            if (ToTranslate == "Freigaben testen")
            {
                sTranslated = "Test shares";
                return sTranslated;
            }
            if (ToTranslate == "Zurück")
            {
                sTranslated = "Back";
                return sTranslated;
            }
            if (ToTranslate == "Freigabe erstellt")
            {
                sTranslated = "Share created";
                return sTranslated;
            }
            if (ToTranslate == "Die Freigabe wurde auf diesem Computer erfolgreich erstellt.\n\nÜber 'Freigaben testen' können Sie die Funktionstüchtigkeit überprüfen.")
            {
                sTranslated = "The share has been successfully created on this computer.\n\nUsing 'Test shares' you can check the functionality.";
                return sTranslated;
            }
            if (ToTranslate == "Speedtest-Dateien werden erzeugt (")
            {
                sTranslated = "Speedtest files are created (";
                return sTranslated;
            }
            if (ToTranslate == "%). Bitte warten...")
            {
                sTranslated = "%). Please wait...";
                return sTranslated;
            }
            if (ToTranslate == "Die Speedtest-Dateien konnten nicht erzeugt werden.")
            {
                sTranslated = "The speedtest files could not be generated.";
                return sTranslated;
            }
            if (ToTranslate == "Bitte tragen Sie den Namen des Computers ein, auf dem sich die Freigaben befinden.")
            {
                sTranslated = "Please enter the name of the computer where the shares are located.";
                return sTranslated;
            }
            if (ToTranslate == "Folgende Freigaben werden getestet:")
            {
                sTranslated = "The following share will be tested:";
                return sTranslated;
            }
            if (ToTranslate == "Freigabe:")
            {
                sTranslated = "Share:";
                return sTranslated;
            }
            if (ToTranslate == "Testen der Freigaben")
            {
                sTranslated = "Test shares";
                return sTranslated;
            }
            if (ToTranslate == "Starten")
            {
                sTranslated = "Start";
                return sTranslated;
            }


            // An empty string maps to itself, which is the same result as the fallback below.
            if (ToTranslate == "")
            {
                sTranslated = "";
                return sTranslated;
            }




            // No match: the original German text is returned.
            return sTranslated;
        }
    }
}
