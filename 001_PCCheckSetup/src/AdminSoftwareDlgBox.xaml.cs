/*
 * Runs the dialog that installs the PC-Check Admin GUI and Designer GUI on this machine, with
 * every visible text passed through GetLanguageString for German or English. On opening, the share
 * boxes are prefilled from an existing client PC-Check.ini. Each install button picks a target
 * folder under Program Files, copies the executable and its .config with cmd's copy command,
 * writes a matching .ini from the share boxes, and puts a shortcut on the public desktop. The
 * Designer step also seeds the ConfigShare with sample configuration files, never overwriting ones
 * already there.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using IWshRuntimeLibrary;

namespace PC_Check_Setup
{
    public partial class AdminSoftwareDlgBox : Window
    {
        /// <summary>
        /// Casts the application's main window once, when the dialog is constructed. It throws
        /// InvalidCastException if that window is not a MainWindow. The dialog relies on it for
        /// owndir, PublicFolder, PCCheck_Language and StartProcess.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;

        public AdminSoftwareDlgBox()
        {
            // Owner is set before InitializeComponent, so the dialog belongs to the main window
            // from the start.
            Owner = Application.Current.MainWindow;
            InitializeComponent();

            // Every caption goes through GetLanguageString. A text with no entry there keeps its
            // German wording even when English is selected.
            Title = GetLanguageString("Admin-Software installieren");

            LabelStep1.Content = GetLanguageString("Schritt 3a - Admin-GUI installieren");
            LabelStep2.Content = GetLanguageString("Schritt 3b - Designer-GUI installieren");
            TextBoxStep1.Text = GetLanguageString("Die Admin-GUI dient dem Administrator als Anzeige- und Analysetool für die Netzwerkweit durchgeführten Checks. Mit diesem Schritt wird die GUI auf diesen Rechner kopiert.");
            TextBoxStep2.Text = GetLanguageString("Mit der Designer-GUI kann der Administrator Checks erstellen und modifizieren und die Anwendung der Checks im Netzwerk steuern. Mit diesem Schritt wird die GUI auf diesen Rechner kopiert.");
            LabelFolder1.Content = GetLanguageString("Freigabe ResultShare:");
            LabelFolder2.Content = GetLanguageString("Freigabe ConfigShare:");
            TextBoxStep1b.Text = GetLanguageString("Geben Sie hier die ResultShare-Freigabe an, die Sie im ersten Schritt erstellt haben. Die ResultShare-Freigabe wird für die Datei PC-Check-Admin.ini benötigt.");
            TextBoxStep3.Text = GetLanguageString("Geben Sie die ConfigShare-Freigabe an, die Sie im ersten Schritt erstellt haben. Die ConfigShare-Freigabe wird für die Datei PC-Check-Designer.ini benötigt.");

            Button1Durchfuehren.Content = GetLanguageString("Jetzt installieren");
            Button2Durchfuehren.Content = GetLanguageString("Jetzt installieren");
            ButtonOK.Content = GetLanguageString("Zurück");

            // Both client locations are checked in turn. If both ini files exist, the x86 one is
            // read second and its values win.
            if (File.Exists("C:\\Program Files\\PC-Check\\PC-Check.ini"))
            {
                TextBoxenFuellen("C:\\Program Files\\PC-Check\\PC-Check.ini");
            }
            if (File.Exists("C:\\Program Files (x86)\\PC-Check\\PC-Check.ini"))
            {
                TextBoxenFuellen("C:\\Program Files (x86)\\PC-Check\\PC-Check.ini");
            }
        }

        /// <summary>
        /// Scans an ini file line by line and keeps, for each share box, the value of the last
        /// matching key. Any read error is swallowed, so the boxes just keep what they had. Section
        /// headers need no special case, because "[General]" has no "=" and GetLine leaves the box
        /// unchanged.
        /// </summary>
        private void TextBoxenFuellen(string MyFile)
        {
            try
            {
                string tmp = "";

                //Dateien öffnen zum lesen
                StreamReader tr = new StreamReader(MyFile, Encoding.Default);

                //InifileReader
                while (tr.Peek() != -1)
                {
                    // ReadLine is only reached while Peek shows more data, so tmp is never null
                    // here.
                    tmp = tr.ReadLine();

                    if (tmp != "")
                    {
                        // Every line is offered to both keys. A line that matches neither key
                        // returns the current box text, so that text stays as it was.
                        TextBoxResultShare.Text = GetLine(tmp, "ResultShare", TextBoxResultShare.Text);
                        TextBoxConfigShare.Text = GetLine(tmp, "ConfigShare", TextBoxConfigShare.Text);
                    }
                }
                // Close runs only when the whole loop finishes without an exception.
                tr.Close();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Returns the text after the first "=" when the part before it equals value1, ignoring
        /// case and surrounding spaces. Otherwise it returns oldvalue. For example, line
        /// "resultshare = \\srv\res" with value1 "ResultShare" gives " \\srv\res", keeping the
        /// leading space.
        /// </summary>
        private string GetLine(string line1, string value1, string oldvalue)
        {
            string tmpreturnvalue = oldvalue;
            int tmpposi = line1.IndexOf("=");
            // tmpposi > 0 rejects a line with no "=" (IndexOf gives -1) and a line that starts
            // with "=" (an empty key).
            if ((tmpposi > 0) && (line1.Substring(0, tmpposi).Trim().ToLower() == value1.ToLower()))
            {
                // The value is not trimmed and keeps any further "=". For example,
                // "ConfigShare=a=b" yields "a=b".
                tmpreturnvalue = line1.Substring(tmpposi + 1);
            }
            return tmpreturnvalue;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window when it was opened with ShowDialog and
            // reports true to the caller.
            DialogResult = true;
        }

        /// <summary>
        /// Installs the Admin GUI. Nothing happens unless PC-Check-Admin.exe is in the Admin
        /// subfolder of the main window's owndir. Any exception not handled inside ends the handler
        /// silently through the outer catch.
        /// </summary>
        private void Button1Durchfuehren_Click(object sender, RoutedEventArgs e)
        {
            // This is the default target, used when only the 64-bit-style client folder exists.
            string zielverzeichnis = "C:\\Program Files\\PC-Check";

            try
            {
                if (File.Exists(myMainWindow.owndir + "\\Admin\\PC-Check-Admin.exe"))
                {
                    // Only when neither client folder exists does the user have to confirm. A
                    // folder is then created: the x86 one if "C:\Program Files (x86)" exists,
                    // otherwise the plain Program Files one.
                    if ((!Directory.Exists("C:\\Program Files\\PC-Check")) && (!Directory.Exists("C:\\Program Files (x86)\\PC-Check")))
                    {
                        if (MessageBox.Show(GetLanguageString("Der PC-Check Client wurde auf diesem Computer nicht gefunden.") + Environment.NewLine + Environment.NewLine + GetLanguageString("Admin-GUI trotzdem installieren?"), GetLanguageString("Installation bestätigen"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                        {
                            return;
                        }
                        if (Directory.Exists("C:\\Program Files (x86)"))
                        {
                            zielverzeichnis = "C:\\Program Files (x86)\\PC-Check";
                        }
                        try
                        {
                            Directory.CreateDirectory(zielverzeichnis);
                        }
                        catch (Exception iop_ex)
                        {
                            // A failed CreateDirectory is only shown. Processing goes on, and the
                            // ini write below then reports the failure and returns.
                            MessageBox.Show(iop_ex.Message);
                        }

                    }
                    // When the x86 client folder exists, it overrides the earlier choice, even if
                    // the plain Program Files folder also exists. For example, if both exist, the
                    // target is "C:\Program Files (x86)\PC-Check".
                    if (Directory.Exists("C:\\Program Files (x86)\\PC-Check"))
                    {
                        zielverzeichnis = "C:\\Program Files (x86)\\PC-Check";
                    }
                    // Each path is wrapped in quotes because both Program Files paths contain
                    // spaces.
                    myMainWindow.StartProcess("cmd.exe", "/c copy \"" + myMainWindow.owndir + "\\Admin\\PC-Check-Admin.exe\" \"" + zielverzeichnis + "\"", true);
                    myMainWindow.StartProcess("cmd.exe", "/c copy \"" + myMainWindow.owndir + "\\Admin\\PC-Check-Admin.exe.config\" \"" + zielverzeichnis + "\"", true);
                    try
                    {
                        // append false truncates any existing PC-Check-Admin.ini, so a reinstall
                        // rewrites it fully from the current box texts. The encoding is the same
                        // Encoding.Default that TextBoxenFuellen uses to read.
                        StreamWriter myWriter = new StreamWriter(zielverzeichnis + "\\PC-Check-Admin.ini", false, Encoding.Default);
                        myWriter.WriteLine("[General]");
                        myWriter.WriteLine("");
                        myWriter.WriteLine("ResultShare=" + TextBoxResultShare.Text);
                        myWriter.WriteLine("ConfigShare=" + TextBoxConfigShare.Text);
                        myWriter.WriteLine("");
                        myWriter.WriteLine("Button1Text=Ping");
                        myWriter.WriteLine("Button1Function=RunProgram");
                        // %computername% is left as literal text in the ini. The Admin GUI is the
                        // one to read these button entries.
                        myWriter.WriteLine("Button1Program=cmd.exe /k ping.exe -t %computername%");
                        myWriter.WriteLine("");
                        // The whole "key=value" line goes through GetLanguageString. It has no
                        // entry there, so the German caption is written in either language.
                        myWriter.WriteLine(GetLanguageString("Button2Text=Computerverwaltung"));
                        myWriter.WriteLine("Button2Function=RunProgram");
                        myWriter.WriteLine("Button2Program=compmgmt.msc /computer=%computername%");
                        myWriter.WriteLine("");
                        myWriter.WriteLine(GetLanguageString("Button3Text=Benutzer-Info"));
                        myWriter.WriteLine("Button3Function=RunProgram");
                        // Entries in angle brackets are written literally. They are not command
                        // lines for cmd.
                        myWriter.WriteLine("Button3Program=<ShowUserInfo>");
                        myWriter.WriteLine("");
                        myWriter.WriteLine(GetLanguageString("Button4Text=Check anfordern"));
                        myWriter.WriteLine("Button4Function=RunProgram");
                        myWriter.WriteLine("Button4Program=<RequestCheck>");
                        myWriter.WriteLine("");
                        myWriter.Close();
                    }
                    catch (Exception iop_ex)
                    {
                        // Ends the install here. The shortcut and success dialog only appear once
                        // the ini has been written, though the executables may already have been
                        // copied.
                        MessageBox.Show(GetLanguageString("Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis ") + zielverzeichnis + Environment.NewLine + Environment.NewLine + iop_ex.Message);
                        return;
                    }

                    // Shortcut auf dem Desktop anlegen
                    IWshShell shell = new WshShell();
                    // PublicFolder comes from the main window, and the link goes in its Desktop
                    // subfolder. Save writes the link file under this fixed name, replacing a link
                    // of the same name.
                    IWshShortcut o_ShellLink = shell.CreateShortcut(myMainWindow.PublicFolder + "\\Desktop\\PC-Check Admin.lnk") as IWshShortcut;
                    string sicon = zielverzeichnis + "\\PC-Check-Admin.exe";
                    // The icon is taken from the installed executable, so it resolves only once
                    // the copy above has succeeded.
                    o_ShellLink.IconLocation = sicon;
                    o_ShellLink.Arguments = "";
                    o_ShellLink.TargetPath = zielverzeichnis + "\\PC-Check-Admin.exe";
                    // In Windows Script Host, window style 1 opens the program in a normal window.
                    o_ShellLink.WindowStyle = 1;
                    o_ShellLink.Description = "PC-Check Admin";
                    o_ShellLink.WorkingDirectory = zielverzeichnis;
                    o_ShellLink.Save();

                    UniversalDlgBox tmpBox = new UniversalDlgBox();
                    // Hiding the cancel button leaves the dialog with only the confirming button,
                    // since it just reports success.
                    tmpBox.ButtonCancel.Visibility = Visibility.Hidden;
                    tmpBox.Title = GetLanguageString("Admin-GUI kopiert");
                    tmpBox.TextBoxText.Text = GetLanguageString("Die Admin-GUI (PC-Check-Admin.exe) wurde erfolgreich installiert.");
                    tmpBox.ShowDialog();
                    if (tmpBox.DialogResult != null)
                    {
                        if (tmpBox.DialogResult.Value == true)
                        {
                        }
                    }

                }
                else
                {
                    // This message is the only feedback when the source executable is missing. No
                    // folder, ini or shortcut is created.
                    MessageBox.Show(GetLanguageString("Datei 'PC-Check-Admin.exe' fehlt."));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Installs the Designer GUI the same way the Admin GUI is installed, with the same folder
        /// choice and confirmation rules, but from the Designer subfolder. Its ini holds only
        /// ConfigShare. Afterwards it also copies configuration files to the ConfigShare.
        /// </summary>
        private void Button2Durchfuehren_Click(object sender, RoutedEventArgs e)
        {
            string zielverzeichnis = "C:\\Program Files\\PC-Check";

            try
            {
                if (File.Exists(myMainWindow.owndir + "\\Designer\\PC-Check-Designer.exe"))
                {
                    // Same rule as the Admin step: confirm and create a folder only when no client
                    // folder exists.
                    if ((!Directory.Exists("C:\\Program Files\\PC-Check")) && (!Directory.Exists("C:\\Program Files (x86)\\PC-Check")))
                    {
                        if (MessageBox.Show(GetLanguageString("Der PC-Check Client wurde auf diesem Computer nicht gefunden.") + Environment.NewLine + Environment.NewLine + GetLanguageString("Designer-GUI trotzdem installieren?"), GetLanguageString("Installation bestätigen"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                        {
                            return;
                        }
                        if (Directory.Exists("C:\\Program Files (x86)"))
                        {
                            zielverzeichnis = "C:\\Program Files (x86)\\PC-Check";
                        }
                        try
                        {
                            Directory.CreateDirectory(zielverzeichnis);
                        }
                        catch (Exception iop_ex)
                        {
                            MessageBox.Show(iop_ex.Message);
                        }
                    }
                    if (Directory.Exists("C:\\Program Files (x86)\\PC-Check"))
                    {
                        zielverzeichnis = "C:\\Program Files (x86)\\PC-Check";
                    }
                    
                    myMainWindow.StartProcess("cmd.exe", "/c copy \"" + myMainWindow.owndir + "\\Designer\\PC-Check-Designer.exe\" \"" + zielverzeichnis + "\"", true);
                    myMainWindow.StartProcess("cmd.exe", "/c copy \"" + myMainWindow.owndir + "\\Designer\\PC-Check-Designer.exe.config\" \"" + zielverzeichnis + "\"", true);
                    try
                    {
                        // append false replaces any existing PC-Check-Designer.ini. Only the
                        // ConfigShare box is written; ResultShare is not used here.
                        StreamWriter myWriter = new StreamWriter(zielverzeichnis + "\\PC-Check-Designer.ini", false, Encoding.Default);
                        myWriter.WriteLine("[General]");
                        myWriter.WriteLine("");
                        myWriter.WriteLine("ConfigShare=" + TextBoxConfigShare.Text);
                        myWriter.Close();
                    }
                    catch (Exception iop_ex)
                    {
                        MessageBox.Show(GetLanguageString("Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis ") + zielverzeichnis + Environment.NewLine + Environment.NewLine + iop_ex.Message);
                        // Returning here also skips the sample-file copies at the end of the
                        // method.
                        return;
                    }

                    // Shortcut auf dem Desktop anlegen
                    IWshShell shell = new WshShell();
                    IWshShortcut o_ShellLink = shell.CreateShortcut(myMainWindow.PublicFolder + "\\Desktop\\PC-Check Designer.lnk") as IWshShortcut;
                    string sicon = zielverzeichnis + "\\PC-Check-Designer.exe";
                    o_ShellLink.IconLocation = sicon;
                    o_ShellLink.Arguments = "";
                    o_ShellLink.TargetPath = zielverzeichnis + "\\PC-Check-Designer.exe";
                    o_ShellLink.WindowStyle = 1;
                    o_ShellLink.Description = "PC-Check Designer";
                    o_ShellLink.WorkingDirectory = zielverzeichnis;
                    o_ShellLink.Save();

                    UniversalDlgBox tmpBox = new UniversalDlgBox();
                    tmpBox.ButtonCancel.Visibility = Visibility.Hidden;
                    tmpBox.Title = GetLanguageString("Designer-GUI kopiert");
                    tmpBox.TextBoxText.Text = GetLanguageString("Die Designer-GUI (PC-Check-Designer.exe) wurde erfolgreich installiert.");
                    tmpBox.ShowDialog();
                    // The result is read, but nothing is done with it either way.
                    if (tmpBox.DialogResult != null)
                    {
                        if (tmpBox.DialogResult.Value == true)
                        {
                        }
                    }

                }
                else
                {
                    MessageBox.Show(GetLanguageString("Datei 'PC-Check-Designer.exe' fehlt."));
                }
                // These copies come after the if/else, so they run whether or not the Designer
                // executable was found. default.cfg is taken from the bin subfolder of the chosen
                // install folder, not from owndir.
                CopyFileQuiet(zielverzeichnis + "\\bin\\default.cfg", TextBoxConfigShare.Text + "\\default.cfg");
                // The two sample files come from owndir's Designer folder. CopyFileQuiet keeps any
                // copy already on the share.
                CopyFileQuiet(myMainWindow.owndir + "\\Designer\\Konfigurations-Beispiele.icfg", TextBoxConfigShare.Text + "\\Konfigurations-Beispiele.icfg");
                CopyFileQuiet(myMainWindow.owndir + "\\Designer\\Examples.icfg", TextBoxConfigShare.Text + "\\Examples.icfg");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies only where the target is missing and ignores every failure, for example an
        /// existing target, a missing source, an empty or unreachable share, or missing rights.
        /// </summary>
        private void CopyFileQuiet(string sourceFile, string targetFile)
        {
            try
            {
                // overwrite false makes File.Copy throw when the target exists, which is what
                // leaves existing share files untouched.
                File.Copy(sourceFile, targetFile, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a German text to English by exact, case-sensitive string match. A text with no
        /// entry comes back unchanged, so German shows through in English mode.
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            string returnstring = ToTranslate;
            // Only the exact value "german" returns the German text. Any other value, including
            // null, goes on to the English table.
            if (myMainWindow.PCCheck_Language == "german")
            {
                return ToTranslate;
            }

            if (ToTranslate == "Der PC-Check Client wurde auf diesem Computer nicht gefunden.")
            {
                returnstring = "The PC-Check Client was not found on this computer.";
                return returnstring;
            }
            if (ToTranslate == "Admin-GUI trotzdem installieren?")
            {
                returnstring = "Install Admin GUI anyway?";
                return returnstring;
            }
            if (ToTranslate == "Installation bestätigen")
            {
                returnstring = "Confirm installation";
                return returnstring;
            }
            // This key ends with a space, matching the text that both install handlers pass in
            // before appending the folder.
            if (ToTranslate == "Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis ")
            {
                returnstring = "The installation did NOT work. You may not have write access to the folder ";
                return returnstring;
            }

            if (ToTranslate == "Admin-GUI kopiert")
            {
                returnstring = "Installed Admin GUI";
                return returnstring;
            }
            if (ToTranslate == "Die Admin-GUI (PC-Check-Admin.exe) wurde erfolgreich installiert.")
            {
                returnstring = "The Admin GUI (PC-Check-Admin.exe) has been successfully installed.";
                return returnstring;
            }

            if (ToTranslate == "Datei 'PC-Check-Admin.exe' fehlt.")
            {
                returnstring = "File 'PC-Check-Admin.exe' is missing.";
                return returnstring;
            }

            if (ToTranslate == "Designer-GUI trotzdem installieren?")
            {
                returnstring = "Install Designer GUI anyway?";
                return returnstring;
            }
            if (ToTranslate == "Die Installation hat NICHT funktioniert. Möglicherweise besitzen Sie keine Schreibrechte im Verzeichnis")
            {
                returnstring = "The installation did NOT work. You may not have write access to the directory";
                return returnstring;
            }

            if (ToTranslate == "Die Designer-GUI (PC-Check-Designer.exe) wurde erfolgreich installiert.")
            {
                returnstring = "The Designer GUI (PC-Check-Designer.exe) has been successfully installed.";
                return returnstring;
            }

            if (ToTranslate == "Admin-Software installieren")
            {
                returnstring = "Admin software installation";
                return returnstring;
            }

            if (ToTranslate == "Schritt 3a - Admin-GUI installieren")
            {
                returnstring = "Step 3a - Install Admin GUI";
                return returnstring;
            }

            if (ToTranslate == "Die Admin-GUI dient dem Administrator als Anzeige- und Analysetool für die Netzwerkweit durchgeführten Checks. Mit diesem Schritt wird die GUI auf diesen Rechner kopiert.")
            {
                returnstring = "The Admin GUI serves the administrator as a display and analysis tool for the network-wide checks. This step copies the GUI to this machine.";
                return returnstring;
            }

            if (ToTranslate == "Freigabe ResultShare:")
            {
                returnstring = "Share ResultShare:";
                return returnstring;
            }
            if (ToTranslate == "Geben Sie hier die ResultShare-Freigabe an, die Sie im ersten Schritt erstellt haben. Die ResultShare-Freigabe wird für die Datei PC-Check-Admin.ini benötigt.")
            {
                returnstring = "Enter the ResultShare share that you created in the first step here. The ResultShare share is required for the PC-Check-Admin.ini file.";
                return returnstring;
            }

            if (ToTranslate == "Schritt 3b - Designer-GUI installieren")
            {
                returnstring = "Step 3b - Install Designer GUI";
                return returnstring;
            }

            if (ToTranslate == "Mit der Designer-GUI kann der Administrator Checks erstellen und modifizieren und die Anwendung der Checks im Netzwerk steuern. Mit diesem Schritt wird die GUI auf diesen Rechner kopiert.")
            {
                returnstring = "With the Designer GUI, the administrator can create and modify checks and control the application of the checks in the network. This step copies the GUI to this machine.";
                return returnstring;
            }

            if (ToTranslate == "Freigabe ConfigShare:")
            {
                returnstring = "Share ConfigShare:";
                return returnstring;
            }
            if (ToTranslate == "Geben Sie die ConfigShare-Freigabe an, die Sie im ersten Schritt erstellt haben. Die ConfigShare-Freigabe wird für die Datei PC-Check-Designer.ini benötigt.")
            {
                returnstring = "Specify the ConfigShare share you created in the first step. The ConfigShare share is needed for the PC-Check-Designer.ini file.";
                return returnstring;
            }

            // Both install buttons use this one entry for their caption.
            if (ToTranslate == "Jetzt installieren")
            {
                returnstring = "Install now";
                return returnstring;
            }

            if (ToTranslate == "Zurück")
            {
                returnstring = "Back";
                return returnstring;
            }

            if (ToTranslate == "Designer-GUI kopiert")
            {
                returnstring = "Installed Designer GUI";
                return returnstring;
            }

            if (ToTranslate == "Datei 'PC-Check-Designer.exe' fehlt.")
            {
                 returnstring = "File 'PC-Check-Designer.exe' missing.";
                 return returnstring;
            }

            if (ToTranslate == "")
            {
                returnstring = "";
                return returnstring;
            }

            if (ToTranslate == "")
            {
                returnstring = "";
                return returnstring;
            }

            if (ToTranslate == "")
            {
                returnstring = "";
                return returnstring;
            }

            // Fallback for any text without an entry: the original German string is returned.
            return returnstring;
        }
    }
}
