/*
 * Loads the tool's settings from an INI file in owndir and turns configured buttons into actions.
 * A per-account file is used when it exists; otherwise the shared one is used. ReadIni fills the
 * gl_ fields that CreateButtons and the click handlers read afterwards, so it has to run first. A
 * plain button click uses the selected computer and user. An Addon click first asks for both in an
 * AdminActionDlgBox. Either way, the configured command is either handled by SpecialButton (user
 * info, wake-on-LAN, device tool, check request) or split into program and arguments and started
 * after %computername% and %username% are replaced.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Text.RegularExpressions;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using Microsoft.Win32;

namespace PC_Check_Admin
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Reads the INI file line by line and offers every line to every key. A key that appears
        /// twice therefore ends with its last value, and a key that is missing leaves its field as
        /// it was before the call.
        /// </summary>
        private void ReadIni()
        {
            string iniline = "";
            // "default" marks that no language line was seen, so gl_Language is only changed when
            // the file actually names a language.
            string tempstring1 = "default";
            // The remaining temporaries start empty, so a missing key yields "" for the result
            // share and config share, and no change for the three yes/no switches.
            string tempstring2 = "";
            string tempstring3 = "";
            string tempstring4 = "";
            string tempstring5 = "";
            string tempstring6 = "";

            // With own_username "admin1" this looks for "PC-Check-Admin-admin1.ini" first.
            string myinifile = "PC-Check-Admin-" + own_username + ".ini";

            // Falls es ein Benutzerkonto-spezifische INI-Datei gibt, einlesen
            //*****************************************************************
            Boolean inifileispresent = false;

            if (File.Exists(owndir + @"\" + myinifile))
            {
                inifileispresent = true;
            }

            if (inifileispresent == false)
            {

                // Falls back to the shared file when no per-account file exists.
                myinifile = "PC-Check-Admin.ini";
                if (File.Exists(owndir + @"\" + myinifile) == false)
                {
                    // Only warns and continues. The StreamReader below then throws, and the empty
                    // catch swallows that, so the method still reaches the assignments after the
                    // try.
                    MessageBox.Show(gls("Folgende Datei wurde nicht gefunden: ") + Environment.NewLine + Environment.NewLine + owndir + @"\" + myinifile, "PC-Check Admin", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            // INI-Datei einlesen
            //*******************************************************************
            try
            {
                // Text is decoded with Encoding.Default, so the file has to be saved in that
                // encoding for non-ASCII button texts to display correctly.
                System.IO.StreamReader mySR = new System.IO.StreamReader(owndir + @"\" + myinifile, Encoding.Default);

                // Peek returns -1 at end of stream, which ends the loop.
                while (mySR.Peek() != -1)
                {
                    iniline = mySR.ReadLine();
                    // Blank lines are skipped. Lines without "=" pass through GetIniLine
                    // unchanged, so comments and section headers need no special handling.
                    if (iniline.Trim() == "") { continue; }
                    
                    // Each call returns either the value from this line, if the line names that
                    // key, or the value passed in, so only the matching variable changes per line.
                    tempstring1 = GetIniLine(iniline, "language", tempstring1);
                    tempstring2 = GetIniLine(iniline, "resultshare", tempstring2);
                    tempstring3 = GetIniLine(iniline, "configshare", tempstring3);
                    
                    tempstring4 = GetIniLine(iniline, "TerminalServerOptimization", tempstring4);
                    tempstring5 = GetIniLine(iniline, "domainsupport", tempstring5);
                    tempstring6 = GetIniLine(iniline, "usesecondscreen", tempstring6);
                    
                    // The gl_ fields are updated in place, so their earlier values survive when
                    // the file has no such key.
                    gl_SubnetMask = GetIniLine(iniline, "subnetmask", gl_SubnetMask);
                    gl_DelegatedAdminInclude = GetIniLine(iniline, "delegatedadmininclude", gl_DelegatedAdminInclude);
                    gl_DelegatedAdminExclude = GetIniLine(iniline, "delegatedadminexclude", gl_DelegatedAdminExclude);
                    
                    gl_Button1Text = GetIniLine(iniline, "button1text", gl_Button1Text);
                    gl_Button1Function = GetIniLine(iniline, "button1function", gl_Button1Function);
                    gl_Button1Program = GetIniLine(iniline, "button1program", gl_Button1Program);
                    
                    gl_Button2Text = GetIniLine(iniline, "button2text", gl_Button2Text);
                    gl_Button2Function = GetIniLine(iniline, "button2function", gl_Button2Function);
                    gl_Button2Program = GetIniLine(iniline, "button2program", gl_Button2Program);
                    
                    gl_Button3Text = GetIniLine(iniline, "button3text", gl_Button3Text);
                    gl_Button3Function = GetIniLine(iniline, "button3function", gl_Button3Function);
                    gl_Button3Program = GetIniLine(iniline, "button3program", gl_Button3Program);
                    
                    gl_Button4Text = GetIniLine(iniline, "button4text", gl_Button4Text);
                    gl_Button4Function = GetIniLine(iniline, "button4function", gl_Button4Function);
                    gl_Button4Program = GetIniLine(iniline, "button4program", gl_Button4Program);
                    
                    gl_Button5Text = GetIniLine(iniline, "button5text", gl_Button5Text);
                    gl_Button5Function = GetIniLine(iniline, "button5function", gl_Button5Function);
                    gl_Button5Program = GetIniLine(iniline, "button5program", gl_Button5Program);
                    
                    gl_Button6Text = GetIniLine(iniline, "button6text", gl_Button6Text);
                    gl_Button6Function = GetIniLine(iniline, "button6function", gl_Button6Function);
                    gl_Button6Program = GetIniLine(iniline, "button6program", gl_Button6Program);
                }

                mySR.Close();

                // These switches only move away from their existing value: "yes" (any case,
                // trimmed) turns optimization on and "no" turns domain support off. Any other text
                // leaves them as they were.
                if (tempstring4.ToLower().Trim() == "yes") { gl_TerminalServerOptimization = true; }
                if (tempstring5.ToLower().Trim() == "no") { gl_DomainSupport = false; }
            }

            catch (Exception)
            {
            }

            // Runs outside the try, so after a failed read both shares are set to "". RequestCheck
            // then builds flag paths beginning with "\Launcher\".
            gl_ResultShare = tempstring2;
            // Only "yes" turns the second screen on; nothing here turns it off.
            if (tempstring6.ToLower().Trim() == "yes") { gl_UseSecondScreen = true; }
            gl_ConfigShare = tempstring3;

            // An empty "language=" keeps German, as in PC-Check.
            if (tempstring1 != "default" && tempstring1.Trim() != "")
            {
                // The stored value is trimmed and lowercased, so "language= EN " becomes "en".
                gl_Language = tempstring1.Trim().ToLower();
            }
        }

        /// <summary>
        /// Each of the six buttons is hidden first and shown, with its configured text, only when
        /// that text is non-empty. Its Addon companion follows the same rule. The program setting
        /// is not checked here, so a button with text but no program is visible, but its click
        /// handler returns at once.
        /// </summary>
        private void CreateButtons()
        {
            Button1.Visibility = Visibility.Hidden;
            Button1Addon.Visibility = Visibility.Hidden;

            // Button1
            //********************************
            Button1.Visibility = Visibility.Hidden;

            if (gl_Button1Text != "")
            {
                Button1.Visibility = Visibility.Visible;
                Button1.Content = gl_Button1Text;
                Button1Addon.Visibility = Visibility.Visible;
            }

            // Button2
            //********************************
            Button2.Visibility = Visibility.Hidden;
            Button2Addon.Visibility = Visibility.Hidden;

            if (gl_Button2Text != "")
            {
                Button2.Visibility = Visibility.Visible;
                Button2.Content = gl_Button2Text;
                Button2Addon.Visibility = Visibility.Visible;
            }

            // Button3
            //********************************
            Button3.Visibility = Visibility.Hidden;
            Button3Addon.Visibility = Visibility.Hidden;

            if (gl_Button3Text != "")
            {
                Button3.Visibility = Visibility.Visible;
                Button3.Content = gl_Button3Text;
                Button3Addon.Visibility = Visibility.Visible;
            }

            // Button4
            //********************************
            Button4.Visibility = Visibility.Hidden;
            Button4Addon.Visibility = Visibility.Hidden;

            if (gl_Button4Text != "")
            {
                Button4.Visibility = Visibility.Visible;
                Button4.Content = gl_Button4Text;
                Button4Addon.Visibility = Visibility.Visible;
            }

            // Button5
            //********************************
            Button5.Visibility = Visibility.Hidden;
            Button5Addon.Visibility = Visibility.Hidden;

            if (gl_Button5Text != "")
            {
                Button5.Visibility = Visibility.Visible;
                Button5.Content = gl_Button5Text;
                Button5Addon.Visibility = Visibility.Visible;
            }

            // Button6
            //********************************
            Button6.Visibility = Visibility.Hidden;
            Button6Addon.Visibility = Visibility.Hidden;

            if (gl_Button6Text != "")
            {
                Button6.Visibility = Visibility.Visible;
                Button6.Content = gl_Button6Text;
                Button6Addon.Visibility = Visibility.Visible;
            }

        }

        // Werte aus der INI-Datei bekommen
        private string GetIniLine(string line1, string value1, string oldvalue)
        {
            // Without a match, the caller's previous value is returned unchanged.
            string sretval = oldvalue;

            int ipos = -1;
            ipos = line1.IndexOf("=");

            // ipos > 0 rejects both lines without "=" (-1) and lines starting with "=" (empty
            // key).
            if (ipos > 0)
            {
                // Both sides are lowercased, so callers may pass keys in mixed case such as
                // "TerminalServerOptimization". A commented line like ";button1text=x" has the key
                // ";button1text" and never matches.
                if (line1.Substring(0, ipos).Trim().ToLower() == value1.ToLower())
                {
                    // The value is returned trimmed, so "button1program = ping.exe" yields
                    // "ping.exe" and its program part is found.
                    sretval = line1.Substring(ipos + 1).Trim();
                }
            }

            return sretval;
        }

        /// <summary>
        /// Returns the program portion of a command line. The callers remove that portion from the
        /// line to get the arguments.
        /// </summary>
        public string GetProgramPart(string MyString)
        {
            string myresult = MyString;
            // A quoted program path is kept with its quotes. Only the first quoted part is
            // taken, so for "\"C:\Tools\x.exe\" \"pc1\"" the result is "\"C:\Tools\x.exe\"" and the
            // quoted argument stays out of it.
            if (MyString.TrimStart().StartsWith("\""))
            {
                // The lazy pattern stops at the first closing quote. If that quote is missing
                // there is no match, and the whole string is returned.
                foreach (Match s in Regex.Matches(MyString, "\".*?\""))
                {
                    myresult = s.ToString();
                    break;
                }
            }
            else
            {
                // An unquoted command ends at the first space, so "ping.exe -t pc1" gives
                // "ping.exe". A command without spaces is returned whole.
                int iblank = MyString.IndexOf(" ");
                if (iblank > -1)
                {
                    myresult = MyString.Substring(0, iblank);
                }
            }
            return myresult;
        }

        /// <summary>
        /// Replaces the two placeholders with the current AktuellerUser and AktuellerPC values,
        /// case-insensitively, so "%UserName%" also matches. Null or whitespace-only input returns
        /// "".
        /// </summary>
        public string ReplaceVariables(string MyLine)
        {
            string myline = MyLine;
            if (MyLine == null) { return ""; }
            if (MyLine.Trim() == "") { return ""; }

            // The Contains test uses the original text; the replacement is applied to the working
            // copy.
            if (MyLine.ToLower().Contains("%username%"))
            {
                myline = System.Text.RegularExpressions.Regex.Replace(myline, "%username%", AktuellerUser, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            if (MyLine.ToLower().Contains("%computername%"))
            {
                myline = System.Text.RegularExpressions.Regex.Replace(myline, "%computername%", AktuellerPC, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            return myline;
        }

        /// <summary>
        /// Returns true when the command, trimmed and case-insensitive, is exactly one of the four
        /// tags. Callers then stop instead of starting a process. A tag with extra text, such as
        /// "&lt;wakeonlan&gt; x", is not recognised and would be started as a program.
        /// </summary>
        private Boolean SpecialButton(string MyString, string MyComputer, string MyUser)
        {
            Boolean Success = false;

            // Benutzerinformationen werden angezeigt
            if (MyString.ToLower().Trim() == "<showuserinfo>")
            {
                Success = true;
                ShowUserInfo(MyUser);

            }

            // Rechner wird via Wake on Lan aufgeweckt
            if (MyString.ToLower().Trim() == "<wakeonlan>")
            {
                Success = true;
                // The MAC address comes from the main window's TextBoxMacAddress, not from the
                // configured command.
                WakeOnLan(MyComputer, TextBoxMacAddress.Text);
            }

            // Peripherie-Tool wird gestartet (USB-Devices)
            if (MyString.ToLower().Trim() == "<showdevicetool>")
            {
                Success = true;
                ShowDeviceTool(MyComputer);
            }

            // Check wird für eine Anzahl von Tagen angefordert
            if (MyString.ToLower().Trim() == "<requestcheck>")
            {
                Success = true;

                RequestCheckDlgBox dlgapp = new RequestCheckDlgBox();
                dlgapp.Title = gls("Check anfordern ");
                dlgapp.TextBoxWelcome.Text = gls("Check anfordern ");
                dlgapp.ButtonOK.Content = gls("Check anfordern ");
                dlgapp.ButtonCancel.Content = gls("Abbrechen");
                dlgapp.CheckBoxSpeedtest.Content = gls("Netzwerk-Speedtest durchführen");
                dlgapp.TextBoxExplanation.Text = gls("Sie haben hier die Möglichkeit, einen Check im Hintergrund anzufordern. Für den Benutzer ist der Check nicht sichtbar. Auf dem Client muss dafür der Prozess PC-Check-Launcher.exe gestartet sein.");

                // Pre-checks the box with the previous choice, so the speedtest option is
                // remembered between requests in one session.
                if (gl_RequestAlsoSpeedtest == true)
                {
                    dlgapp.CheckBoxSpeedtest.IsChecked = true;
                }

                dlgapp.ShowDialog();

                // DialogResult is nullable. Only an explicit true, from the OK path, sends the
                // request.
                if (dlgapp.DialogResult == true)
                {
                    Boolean myspeedtest = false;
                    if (dlgapp.CheckBoxSpeedtest.IsChecked == true)
                    {
                        // Stores the choice for the next dialog and passes it on for this request.
                        gl_RequestAlsoSpeedtest = true;
                        myspeedtest = true;
                    }
                    else
                    {
                        gl_RequestAlsoSpeedtest = false;
                    }

                    RequestCheck(MyComputer, MyUser, myspeedtest);
                }
            }

            return Success;
        }

        /// <summary>
        /// Writes a request flag file to the result share and shows a status dialog. The flag file
        /// is named computer---user.flag in gl_ResultShare\Launcher, with one line stating whether
        /// a speedtest is wanted.
        /// </summary>
        private void RequestCheck(string MyComputer, string MyUser, Boolean MySpeedtest)
        {
            // Without terminal server optimization, the request is always made for "AllUsers",
            // whatever user was passed in.
            if (gl_TerminalServerOptimization == false)
            {
                MyUser = "AllUsers";
            }
            // A blank user also becomes "AllUsers". So computer "PC1" with user "" gives the file
            // "PC1---AllUsers.flag".
            if (MyUser.Trim() == "")
            {
                MyUser = "AllUsers";
            }

            // Keeps the base name, without folder and extension, of the flag being requested.
            gl_LauncherRequestedFile = MyComputer + "---" + MyUser;

            if (MySpeedtest == false)
            {
                // Write errors are ignored, and FillRequestFlagFile is called with the same path
                // and line whether or not the write succeeded.
                try { File.WriteAllText(gl_ResultShare + @"\Launcher\" + MyComputer + "---" + MyUser + ".flag", "Speedtest=no " + Environment.NewLine, Encoding.Default); } catch (Exception) { }
                FillRequestFlagFile(gl_ResultShare + @"\Launcher\" + MyComputer + "---" + MyUser + ".flag", "Speedtest=no ");
            }
            else
            {
                // Same as the branch above, but the line written is "Speedtest=yes ".
                try { File.WriteAllText(gl_ResultShare + @"\Launcher\" + MyComputer + "---" + MyUser + ".flag", "Speedtest=yes " + Environment.NewLine, Encoding.Default); } catch (Exception) { }
                FillRequestFlagFile(gl_ResultShare + @"\Launcher\" + MyComputer + "---" + MyUser + ".flag", "Speedtest=yes ");
            }


            // The dialog is created for this computer and kept in a field.
            dlgLauncherDlgBox = new LauncherDlgBox(MyComputer);

            dlgLauncherDlgBox.Title = gls("Checks anfordern");
            dlgLauncherDlgBox.TextBoxStatus.Text = "Computer: " + MyComputer;
            dlgLauncherDlgBox.TextBoxStatus.Text += Environment.NewLine + gls("Benutzer: ") + MyUser;
            dlgLauncherDlgBox.TextBoxStatus.Text += Environment.NewLine + gls("Checks werden angefordert (im Hintergrund)...");
            // Both result images start hidden, so neither success nor failure is shown while the
            // request is pending.
            dlgLauncherDlgBox.ImageOK.Visibility = Visibility.Hidden;
            dlgLauncherDlgBox.ImageError.Visibility = Visibility.Hidden;
            dlgLauncherDlgBox.Owner = this;
            dlgLauncherDlgBox.Title = gls("Check anfordern");
            dlgLauncherDlgBox.ButtonOK.Content = gls("Schließen");

            // These three values must be set before ShowDialog, because the modal dialog blocks
            // this method until it is closed. Anything polling them needs to see them while the
            // dialog is up. A close countdown left over from an earlier request is cleared.
            gl_RequestCheckIsRunning = true;
            gl_CheckRequestCounter = 20;
            gl_CheckRunningCounter = 0;

            // Dialogbox anzeigen und auf Eingaben warten
            dlgLauncherDlgBox.ShowDialog();
        }

        /// <summary>
        /// Sets AktuellerPC and starts bin\DeviceTool.exe with the computer name as its argument.
        /// If the executable is absent, nothing happens and no message is shown.
        /// </summary>
        private void ShowDeviceTool(string MyComputer)
        {
            AktuellerPC = MyComputer;
            if (File.Exists(owndir + @"\bin\DeviceTool.exe"))
            {
                StartProcess(owndir + @"\bin\DeviceTool.exe", AktuellerPC, false);
            }
        }

        /// <summary>
        /// Resolves the computer through DNS, computes the directed broadcast address for
        /// gl_SubnetMask, and runs bin\wol.exe through cmd.exe in a window, followed by a
        /// continuous ping of the computer.
        /// </summary>
        private void WakeOnLan(string MyComputer, string MyMacAddress)
        {
            string mybroadcast = "";

            AktuellerPC = MyComputer;

            // Only the first address returned by DNS is used. An unresolvable name or an
            // unparsable gl_SubnetMask stops the wake-up without a message.
            try
            {
                // If DNS returns an IPv6 address first while the mask is IPv4, GetBroadcastAddress
                // throws on the length mismatch, and the catch ends the wake-up.
                System.Net.IPAddress MyAdress = System.Net.IPAddress.Parse(System.Net.Dns.GetHostByName(AktuellerPC).AddressList[0].ToString());
                System.Net.IPAddress MyMask = System.Net.IPAddress.Parse(gl_SubnetMask);
            
                mybroadcast = GetBroadcastAddress(MyAdress, MyMask).ToString();
            }
            catch (Exception) { return; }

            // The MAC address may contain only hex digits and ":", "-" or ".". The computer name
            // may contain only word characters, "." and "-". Both are pasted into the cmd.exe line
            // below, so characters such as "&", "|" or quotes cannot get into it. Empty strings
            // pass these patterns.
            if (!Regex.IsMatch(MyMacAddress, @"^[0-9A-Fa-f:\-\.]*$") || !Regex.IsMatch(AktuellerPC, @"^[\w\.\-]*$")) { return; }

            if (File.Exists(owndir + @"\bin\wol.exe"))
            {
                StartProcess_WithWindow("cmd.exe", "/c " + "\"" + owndir + @"\bin\wol.exe" + "\" " + MyMacAddress + " " + mybroadcast + " >NUL & echo Waking up " + AktuellerPC + ": wol.exe " + MyMacAddress + " " + mybroadcast + " & ping.exe -t " + AktuellerPC, false);
            }
        }

        public System.Net.IPAddress GetBroadcastAddress(System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // An IPv4 address has 4 bytes and an IPv6 address 16, so mixing the two families is
            // rejected.
            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Length of IP address and subnet mask do not match.");

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
            }
            return new System.Net.IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Shows a dialog with the account state of a user and a traffic-light rating for each
        /// line. AktuellerUser is set first because GetLockedOutStatus and RunNetUserCommand are
        /// called without a user argument.
        /// </summary>
        public void ShowUserInfo(string MyUser)
        {
            AktuellerUser = MyUser;
            Boolean AccountIsLocked = GetLockedOutStatus();
            string AccountStatus = "";

            UserInfoDlgBox dlgapp = new UserInfoDlgBox();

            // Alle Ampeln auf ausgeblendet setzen
            dlgapp.RectangleGreen1.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen1b.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen2.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen3.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen4.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen5.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen6.Visibility = Visibility.Hidden;
            dlgapp.RectangleGreen7.Visibility = Visibility.Hidden;

            dlgapp.RectangleYellow1.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow1b.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow2.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow3.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow4.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow5.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow6.Visibility = Visibility.Hidden;
            dlgapp.RectangleYellow7.Visibility = Visibility.Hidden;

            dlgapp.RectangleRed1.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed1b.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed2.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed3.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed4.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed5.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed6.Visibility = Visibility.Hidden;
            dlgapp.RectangleRed7.Visibility = Visibility.Hidden;


            // Dialogbox erstellen

            RunNetUserCommand();

            // If the account query failed, the method returns without showing the dialog.
            if (!gl_NetUserCommandResult) { return; }

            dlgapp.Title = gls("Benutzerkonto");
            dlgapp.TextBoxNoDomain.Text = gls("Möglicherweise sind Sie nicht mit einer Domäne verbunden.");

            dlgapp.ButtonCancel.Content = gls("Schließen");

            //Benutzerkonto
            if (gl_UserFullName.Trim() == "") { gl_UserFullName = gls("<nicht ermittelbar>"); }
            dlgapp.TextBoxFullname.Text = gls("Anzeigename: ") + gl_UserFullName;
            // Later checks override earlier ones, so the priority is: account expired, then
            // password expired, then locked, then OK. A locked account with an expired password
            // shows the password-expired status.
            if (AccountIsLocked == false) { AccountStatus = "OK"; }
            if (AccountIsLocked == true) { AccountStatus = gls("gesperrt"); }
            if (gl_AccountPasswordExpiredState) { AccountStatus = gls("Kennwort abgelaufen"); }
            if (gl_AccountExpiredState) { AccountStatus = gls("Konto abgelaufen"); }

            string Accountactive = gls("ja");
            if (!gl_AccountActive) { Accountactive = gls("nein"); }

            dlgapp.TextBoxHeadline.Text = gls("Information zu Benutzerkonto ") + AktuellerUser;

            dlgapp.TextBoxUserAccount.Text = gls("Benutzerkonto: ") + AccountStatus + Environment.NewLine +
                gls("Benutzerkonto aktiv: ") + Accountactive + Environment.NewLine +
                gls("Benutzerkonto läuft ab: ") + gl_AccountExpiredDate + Environment.NewLine +
                gls("Kennwort läuft ab: ") + gl_AccountPasswordExpiredDate + Environment.NewLine +
                gls("Letztes Setzen des Kennworts: ") + gl_AccountPasswordLastSet + Environment.NewLine +
                gls("Kennwort änderbar ab: ") + gl_AccountChangeable + Environment.NewLine +
                gls("Erlaubte Anmeldezeiten: ") + gl_AccountAllowedTime + Environment.NewLine +
                gls("Erlaubte Arbeitsstationen: ") + gl_AccountAllowedWorkstations;

            // Ampeln einstellem - Benutzerkonto
            if (AccountStatus.ToLower().Contains("ok")) { dlgapp.RectangleGreen1.Visibility = Visibility.Visible; }
            else { dlgapp.RectangleRed1.Visibility = Visibility.Visible; }

            if (gl_AccountActive) { dlgapp.RectangleGreen1b.Visibility = Visibility.Visible; }
            if (!gl_AccountActive) { dlgapp.RectangleRed1b.Visibility = Visibility.Visible; }

            // Any color value other than "green" or "red" leaves both lights of this row hidden.
            if (gl_AccountExpiredDateColor == "green") { dlgapp.RectangleGreen2.Visibility = Visibility.Visible; }
            if (gl_AccountExpiredDateColor == "red") { dlgapp.RectangleRed2.Visibility = Visibility.Visible; }

            if (gl_AccountPasswordExpiredDateColor == "green") { dlgapp.RectangleGreen3.Visibility = Visibility.Visible; }
            if (gl_AccountPasswordExpiredDateColor == "red") { dlgapp.RectangleRed3.Visibility = Visibility.Visible; }

            // Light 4 is green unless the last-set text contains the marker for a value that could
            // not be determined. The marker fragment goes through gls, so it matches the
            // translated text.
            dlgapp.RectangleGreen4.Visibility = Visibility.Visible;
            if (gl_AccountPasswordLastSet.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleGreen4.Visibility = Visibility.Hidden; }

            if (gl_AccountChangeableColor == "green") { dlgapp.RectangleGreen5.Visibility = Visibility.Visible; }
            if (gl_AccountChangeableColor == "yellow") { dlgapp.RectangleYellow5.Visibility = Visibility.Visible; }

            // "all" in the allowed logon times means no restriction (green). Anything else is a
            // restriction (yellow), unless the value could not be determined, in which case no
            // light is shown.
            if (gl_AccountAllowedTime.ToLower().Contains("all")) { dlgapp.RectangleGreen6.Visibility = Visibility.Visible; }

            if (!gl_AccountAllowedTime.ToLower().Contains("all")) { dlgapp.RectangleYellow6.Visibility = Visibility.Visible; }
            if (gl_AccountAllowedTime.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleYellow6.Visibility = Visibility.Hidden; }

            // Same rule as the logon times, applied to the allowed workstations.
            if (gl_AccountAllowedWorkstations.ToLower().Contains("all")) { dlgapp.RectangleGreen7.Visibility = Visibility.Visible; }

            if (!gl_AccountAllowedWorkstations.ToLower().Contains("all")) { dlgapp.RectangleYellow7.Visibility = Visibility.Visible; }
            if (gl_AccountAllowedWorkstations.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleYellow7.Visibility = Visibility.Hidden; }

            // The "no domain" hint appears when any account line in the text box reads as not
            // determinable.
            if (dlgapp.TextBoxUserAccount.Text.Contains(gls("<nicht ermittelbar>"))) { dlgapp.TextBoxNoDomain.Visibility = Visibility.Visible; }
            else { dlgapp.TextBoxNoDomain.Visibility = Visibility.Hidden; }

            // Ampel im Header einstellen
            dlgapp.ImageCheckOK.Visibility = Visibility.Visible;
            dlgapp.ImageCheckWarning.Visibility = Visibility.Hidden;
            dlgapp.ImageCheckError.Visibility = Visibility.Hidden;

            if (dlgapp.RectangleYellow1.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow1b.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow2.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow3.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow4.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow5.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow6.Visibility == Visibility.Visible ||
                dlgapp.RectangleYellow7.Visibility == Visibility.Visible)
            {
                dlgapp.ImageCheckOK.Visibility = Visibility.Hidden;
                dlgapp.ImageCheckWarning.Visibility = Visibility.Visible;
                dlgapp.ImageCheckError.Visibility = Visibility.Hidden;
            }

            if (dlgapp.RectangleRed1.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed1b.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed2.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed3.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed4.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed5.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed6.Visibility == Visibility.Visible ||
                dlgapp.RectangleRed7.Visibility == Visibility.Visible)
            {
                dlgapp.ImageCheckOK.Visibility = Visibility.Hidden;
                dlgapp.ImageCheckWarning.Visibility = Visibility.Hidden;
                dlgapp.ImageCheckError.Visibility = Visibility.Visible;
            }

            dlgapp.ShowDialog();
            if (dlgapp.DialogResult.HasValue)
            {
                Boolean mybool = dlgapp.DialogResult.Value;
            }
        }

        /// <summary>
        /// Runs the first button's command for the computer and user selected in the main window.
        /// Both are also stored in AktuellerPC and AktuellerUser for ReplaceVariables and the
        /// special actions.
        /// </summary>
        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            string myCommand = gl_Button1Program;
            string started = myCommand;
            string para = "";

            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;

            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;

            // A button without a configured program does nothing.
            if (gl_Button1Program.Length < 1) { return; }
            if (SpecialButton(myCommand, mycomputer, myuser)) { return; }

            // Placeholders are replaced before the split, so "ping.exe -t %computername%" for PC1
            // becomes "ping.exe -t PC1".
            myCommand = Regex.Replace(myCommand, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            myCommand = Regex.Replace(myCommand, "%username%", myuser, RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            // For that example, started is "ping.exe" and para is " -t PC1". The leading space
            // stays in the arguments.
            started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                // Any start failure is discarded, and no message is shown.
                err1.ToString();
            }
        }

        /// <summary>
        /// Asks for computer and user before running the first button's command. The dialog is
        /// prefilled with the current AktuellerPC and AktuellerUser.
        /// </summary>
        private void Button1Addon_Click(object sender, RoutedEventArgs e)
        {
            string myCommandtemp = gl_Button1Program;
            string myCommand = myCommandtemp;
            string para = "";

            if (gl_Button1Program.Length < 1) { return; }

            // Both helpers receive the raw command, before any placeholder is replaced.
            Boolean my_disable_computer = DisableComputerTextBox(myCommandtemp);
            Boolean my_disable_user = DisableUserTextBox(myCommandtemp);

            AdminActionDlgBox dlgapp = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), my_disable_computer, my_disable_user);
            // Without domain support, the user lookup button in the dialog is disabled.
            if (gl_DomainSupport == false) { dlgapp.ButtonUsers.IsEnabled = false; }

            dlgapp.Title = gls("Aktion ausführen");
            dlgapp.LabelText1.Content = gls("Aktion '") + gl_Button1Text + gls("' ausführen");
            dlgapp.ButtonOK.Content = gls("_Ausführen");
            dlgapp.LabelComputer.Content = gls("Computer");
            dlgapp.LabelUser.Content = gls("Benutzer");
            dlgapp.ButtonOK.Content = gls("Ausführen");
            dlgapp.ButtonCancel.Content = gls("Abbrechen");

            // Focusing the computer box and selecting its text means typing replaces the prefilled
            // name.
            dlgapp.TextBoxComputer.Focus();
            dlgapp.TextBoxComputer.SelectAll();

            // Prefills "AllUsers" for a check request when optimization is off. This matches what
            // RequestCheck will use anyway. The comparison is exact and untrimmed.
            if (gl_Button1Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlgapp.TextBoxUser.Text = "AllUsers";
            }

            dlgapp.ShowDialog();

            // Cancel, or closing the window, yields false and aborts.
            if (dlgapp.DialogResult == false) { return; }
            // Special actions get the values typed in the dialog, not the main-window selection.
            if (SpecialButton(myCommand, dlgapp.TextBoxComputer.Text, dlgapp.TextBoxUser.Text)) { return; }

            // The typed values replace the placeholders; ReplaceVariables then handles whatever
            // placeholders remain using the current values.
            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%computername%", dlgapp.TextBoxComputer.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%username%", dlgapp.TextBoxUser.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            // The command is split into program and arguments as in Button1_Click, so a quoted
            // program path keeps its quotes.
            string started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                err1.ToString();
            }
        }

        /// <summary>
        /// Same flow as Button1_Click, using the second button's configured program.
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            string myCommand = gl_Button2Program;
            string started = myCommand;
            string para = "";

            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;

            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;

            // The empty-program check runs after AktuellerPC and AktuellerUser are set, so even an
            // unconfigured click updates them.
            if (gl_Button2Program.Length < 1) { return; }
            if (SpecialButton(myCommand, mycomputer, myuser)) { return; }

            myCommand = Regex.Replace(myCommand, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            myCommand = Regex.Replace(myCommand, "%username%", myuser, RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                err1.ToString();
            }
        }

        /// <summary>
        /// Same flow as Button1Addon_Click for the second button. The user lookup button stays
        /// enabled here regardless of domain support.
        /// </summary>
        private void Button2Addon_Click(object sender, RoutedEventArgs e)
        {
            string myCommandtemp = gl_Button2Program;
            string myCommand = myCommandtemp;
            string para = "";

            if (gl_Button2Program.Length < 1) { return; }

            Boolean my_disable_computer = DisableComputerTextBox(myCommandtemp);
            Boolean my_disable_user = DisableUserTextBox(myCommandtemp);

            AdminActionDlgBox dlgapp = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), my_disable_computer, my_disable_user);

            dlgapp.Title = gls("Aktion ausführen");
            dlgapp.LabelText1.Content = gls("Aktion '") + gl_Button2Text + gls("' ausführen");
            dlgapp.ButtonOK.Content = gls("_Ausführen");
            dlgapp.ButtonOK.Content = gls("_Ausführen");
            dlgapp.LabelComputer.Content = gls("Computer");
            dlgapp.LabelUser.Content = gls("Benutzer");
            dlgapp.ButtonOK.Content = gls("Ausführen");
            dlgapp.ButtonCancel.Content = gls("Abbrechen");

            dlgapp.TextBoxComputer.Focus();
            dlgapp.TextBoxComputer.SelectAll();

            if (gl_Button2Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlgapp.TextBoxUser.Text = "AllUsers";
            }

            dlgapp.ShowDialog();

            // Only an explicit false from the dialog stops the action.
            if (dlgapp.DialogResult == false) { return; }
            if (SpecialButton(myCommand, dlgapp.TextBoxComputer.Text, dlgapp.TextBoxUser.Text)) { return; }

            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%computername%", dlgapp.TextBoxComputer.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%username%", dlgapp.TextBoxUser.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            string started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                err1.ToString();
            }
        }

        /// <summary>
        /// Same flow as Button1_Click, using the third button's configured program.
        /// </summary>
        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            string myCommand = gl_Button3Program;
            string started = myCommand;
            string para = "";

            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;

            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;

            if (gl_Button3Program.Length < 1) { return; }
            if (SpecialButton(myCommand, mycomputer, myuser)) { return; }

            myCommand = Regex.Replace(myCommand, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            myCommand = Regex.Replace(myCommand, "%username%", myuser, RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                err1.ToString();
            }
        }

        /// <summary>
        /// Same flow as Button1Addon_Click for the third button, with the dialog prefilled from the
        /// current computer and user.
        /// </summary>
        private void Button3Addon_Click(object sender, RoutedEventArgs e)
        {
            string myCommandtemp = gl_Button3Program;
            string myCommand = myCommandtemp;
            string para = "";

            if (gl_Button3Program.Length < 1) { return; }

            Boolean my_disable_computer = DisableComputerTextBox(myCommandtemp);
            Boolean my_disable_user = DisableUserTextBox(myCommandtemp);

            AdminActionDlgBox dlgapp = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), my_disable_computer, my_disable_user);

            dlgapp.Title = gls("Aktion ausführen");
            dlgapp.LabelText1.Content = gls("Aktion '") + gl_Button3Text + gls("' ausführen");
            dlgapp.ButtonOK.Content = gls("_Ausführen");
            dlgapp.ButtonOK.Content = gls("_Ausführen");
            dlgapp.LabelComputer.Content = gls("Computer");
            dlgapp.LabelUser.Content = gls("Benutzer");
            dlgapp.ButtonOK.Content = gls("Ausführen");
            dlgapp.ButtonCancel.Content = gls("Abbrechen");

            dlgapp.TextBoxComputer.Focus();
            dlgapp.TextBoxComputer.SelectAll();

            // The "AllUsers" prefill applies only when the whole configured program is the
            // request-check tag.
            if (gl_Button3Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlgapp.TextBoxUser.Text = "AllUsers";
            }

            dlgapp.ShowDialog();

            if (dlgapp.DialogResult == false) { return; }
            if (SpecialButton(myCommand, dlgapp.TextBoxComputer.Text, dlgapp.TextBoxUser.Text)) { return; }

            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%computername%", dlgapp.TextBoxComputer.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            myCommand = System.Text.RegularExpressions.Regex.Replace(myCommand, "%username%", dlgapp.TextBoxUser.Text, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            myCommand = ReplaceVariables(myCommand);

            string started = GetProgramPart(myCommand);
            para = myCommand.Replace(started, "");
            try
            {
                // ProcessStart receives the program part and the remaining arguments, with the
                // leading space included.
                ProcessStart(started, para);
            }
            catch (Exception err1)
            {
                err1.ToString();
            }
        }
    }
}
