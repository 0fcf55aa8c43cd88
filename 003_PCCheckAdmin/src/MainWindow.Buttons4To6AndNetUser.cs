/*
 * Runs user-configured commands for action buttons 4 to 6, and also holds the clipboard report,
 * the list filter box, the result-share fallback, domain account queries and the help and about
 * handlers. Each button has two entry points. The direct one uses gl_SelectedComputer and
 * gl_SelectedUser. The "Addon" one first lets the user edit the target computer and user in an
 * AdminActionDlgBox. Both pass the raw command to SpecialButton. If SpecialButton does not handle
 * it, they substitute %computername% and %username%, expand the rest with ReplaceVariables, split
 * it with GetProgramPart and launch it through ProcessStart. RunNetUserCommand writes its findings
 * into shared gl_Account* fields plus gl_NetUserCommandResult, which other code reads after it
 * returns.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Text;
using System.DirectoryServices.AccountManagement;


namespace PC_Check_Admin
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs button 4's command against the computer and user selected in the main window, with
        /// no dialog. AktuellerPC and AktuellerUser are updated before the empty-command check, so
        /// even an unconfigured button changes the current target.
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button4Program;
            string mystandardprogram = program;
            string mystandardargs = "";
            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;
            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;


            // An empty command makes the button do nothing.
            if (gl_Button4Program.Length < 1)
            {
                return;
            }

            // SpecialButton receives the command with its placeholders and tags intact, so it can
            // recognise tag commands such as <requestcheck>. When it returns true it has handled
            // the action itself, and nothing is launched here.
            if (SpecialButton(program, mycomputer, myuser) == true)
            {
                return;
            }

            // Both placeholders are matched case-insensitively and replaced before
            // ReplaceVariables runs. By then they are gone, so they take the selected computer and
            // user rather than whatever ReplaceVariables would supply.
            program = Regex.Replace(program, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", myuser, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            // The arguments are whatever text remains once the program part is removed. Example:
            // if GetProgramPart returns "mstsc.exe" for "mstsc.exe /v:PC01", the arguments become
            // " /v:PC01", leading space included.
            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            // ProcessStart already reports its own failures in a message box; this outer catch
            // only keeps any other exception from reaching the UI.
            try
            {
                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same command as Button4_Click, but the user confirms or edits the target computer and
        /// user in a dialog first. The dialog's boxes are pre-filled with what ReplaceVariables
        /// currently yields for the two bare placeholders.
        /// </summary>
        private void Button4Addon_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button4Program;
            string mystandardprogram = program;
            string mystandardargs = "";

            if (gl_Button4Program.Length < 1)
            {
                return;
            }

            // A text box is disabled when the command does not use its value, so the user cannot
            // edit input that would be ignored.
            bool mydisablecomputertextbox = DisableComputerTextBox(program);
            bool mydisableusertextbox = DisableUserTextBox(program);

            AdminActionDlgBox dlg1 = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), mydisablecomputertextbox, mydisableusertextbox);
            dlg1.Title = gls("Aktion ausführen");
            dlg1.LabelText1.Content = gls("Aktion '") + gl_Button4Text + gls("' ausführen");

            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.LabelComputer.Content = gls("Computer");
            dlg1.LabelUser.Content = gls("Benutzer");
            dlg1.ButtonOK.Content = gls("Ausführen");
            dlg1.ButtonCancel.Content = gls("Abbrechen");

            // The computer box gets focus with its text selected, so typing replaces the
            // pre-filled name.
            dlg1.TextBoxComputer.Focus();
            dlg1.TextBoxComputer.SelectAll();

            // This only applies when the whole command is <requestcheck> (any case) and terminal
            // server optimization is off; the user box is then preset to "AllUsers".
            if (gl_Button4Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlg1.TextBoxUser.Text = "AllUsers";
            }

            dlg1.ShowDialog();

            // A cancelled dialog stops here, before SpecialButton or any launch.
            if (dlg1.DialogResult == false)
            {
                return;
            }

            // From here on, the values typed into the dialog replace the selected computer and
            // user for SpecialButton and for placeholder substitution.
            if (SpecialButton(program, dlg1.TextBoxComputer.Text, dlg1.TextBoxUser.Text) == true)
            {
                return;
            }

            program = Regex.Replace(program, "%computername%", dlg1.TextBoxComputer.Text, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", dlg1.TextBoxUser.Text, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            try
            {
                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as Button4_Click, using button 5's command.
        /// </summary>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button5Program;
            string mystandardprogram = program;
            string mystandardargs = "";
            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;
            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;

            if (gl_Button5Program.Length < 1)
            {
                return;
            }

            if (SpecialButton(program, mycomputer, myuser) == true)
            {
                return;
            }

            program = Regex.Replace(program, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", myuser, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            try
            {
                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as Button4Addon_Click, using button 5's command and label.
        /// </summary>
        private void Button5Addon_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button5Program;
            string mystandardprogram = program;
            string mystandardargs = "";

            if (gl_Button5Program.Length < 1)
            {
                return;
            }

            bool mydisablecomputertextbox = DisableComputerTextBox(program);
            bool mydisableusertextbox = DisableUserTextBox(program);

            AdminActionDlgBox dlg1 = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), mydisablecomputertextbox, mydisableusertextbox);
            dlg1.Title = gls("Aktion ausführen");
            dlg1.LabelText1.Content = gls("Aktion '") + gl_Button5Text + gls("' ausführen");

            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.LabelComputer.Content = gls("Computer");
            dlg1.LabelUser.Content = gls("Benutzer");
            dlg1.ButtonOK.Content = gls("Ausführen");
            dlg1.ButtonCancel.Content = gls("Abbrechen");

            dlg1.TextBoxComputer.Focus();
            dlg1.TextBoxComputer.SelectAll();

            // The "AllUsers" preset follows the same rule as for button 4.
            if (gl_Button5Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlg1.TextBoxUser.Text = "AllUsers";
            }

            dlg1.ShowDialog();

            if (dlg1.DialogResult == false)
            {
                return;
            }

            if (SpecialButton(program, dlg1.TextBoxComputer.Text, dlg1.TextBoxUser.Text) == true)
            {
                return;
            }

            program = Regex.Replace(program, "%computername%", dlg1.TextBoxComputer.Text, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", dlg1.TextBoxUser.Text, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            try
            {
                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as Button4_Click, using button 6's command.
        /// </summary>
        private void Button6_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button6Program;
            string mystandardprogram = program;
            string mystandardargs = "";
            string mycomputer = gl_SelectedComputer;
            string myuser = gl_SelectedUser;
            AktuellerPC = gl_SelectedComputer;
            AktuellerUser = gl_SelectedUser;

            if (gl_Button6Program.Length < 1)
            {
                return;
            }

            if (SpecialButton(program, mycomputer, myuser) == true)
            {
                return;
            }

            program = Regex.Replace(program, "%computername%", mycomputer, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", myuser, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            try
            {

                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as Button4Addon_Click, using button 6's command and label.
        /// </summary>
        private void Button6Addon_Click(object sender, RoutedEventArgs e)
        {
            string program = "";
            program = gl_Button6Program;
            string mystandardprogram = program;
            string mystandardargs = "";

            if (gl_Button6Program.Length < 1)
            {
                return;
            }

            bool mydisablecomputertextbox = DisableComputerTextBox(program);
            bool mydisableusertextbox = DisableUserTextBox(program);

            AdminActionDlgBox dlg1 = new AdminActionDlgBox(ReplaceVariables("%computername%"), ReplaceVariables("%username%"), mydisablecomputertextbox, mydisableusertextbox);
            dlg1.Title = gls("Aktion ausführen");
            dlg1.LabelText1.Content = gls("Aktion '") + gl_Button6Text + gls("' ausführen");

            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.ButtonOK.Content = gls("_Ausführen");
            dlg1.LabelComputer.Content = gls("Computer");
            dlg1.LabelUser.Content = gls("Benutzer");
            dlg1.ButtonOK.Content = gls("Ausführen");
            dlg1.ButtonCancel.Content = gls("Abbrechen");

            dlg1.TextBoxComputer.Focus();
            dlg1.TextBoxComputer.SelectAll();

            // The "AllUsers" preset follows the same rule as for button 4.
            if (gl_Button6Program.ToLower() == "<requestcheck>" && gl_TerminalServerOptimization == false)
            {
                dlg1.TextBoxUser.Text = "AllUsers";
            }

            dlg1.ShowDialog();

            if (dlg1.DialogResult == false)
            {
                return;
            }

            if (SpecialButton(program, dlg1.TextBoxComputer.Text, dlg1.TextBoxUser.Text) == true)
            {
                return;
            }

            program = Regex.Replace(program, "%computername%", dlg1.TextBoxComputer.Text, RegexOptions.IgnoreCase);
            program = Regex.Replace(program, "%username%", dlg1.TextBoxUser.Text, RegexOptions.IgnoreCase);
            program = ReplaceVariables(program);

            mystandardprogram = GetProgramPart(program);
            mystandardargs = program.Replace(mystandardprogram, "");

            try
            {
                ProcessStart(mystandardprogram, mystandardargs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns true (disable) unless the command contains %computername%, &lt;wakeonlan&gt;,
        /// &lt;showdevicetool&gt; or &lt;requestcheck&gt;, matched case-insensitively.
        /// </summary>
        private bool DisableComputerTextBox(string MyText)
        {
            // The checks are independent, so any single match enables the box; several matches
            // give the same result as one.
            bool mydisable = true;
            if (MyText.ToLower().Contains("%computername%") == true)
            {
                mydisable = false;
            }

            if (MyText.ToLower().Contains("<wakeonlan>") == true)
            {
                mydisable = false;
            }

            if (MyText.ToLower().Contains("<showdevicetool>") == true)
            {
                mydisable = false;
            }

            if (MyText.ToLower().Contains("<requestcheck>") == true)
            {
                mydisable = false;
            }

            return mydisable;
        }

        /// <summary>
        /// Counterpart for the user box: it returns true (disable) unless the command contains
        /// %username%, &lt;showuserinfo&gt; or &lt;requestcheck&gt;, in any case.
        /// &lt;requestcheck&gt; is the only tag that enables both boxes.
        /// </summary>
        private bool DisableUserTextBox(string MyText)
        {
            bool mydisable = true;
            if (MyText.ToLower().Contains("%username%") == true)
            {
                mydisable = false;
            }

            if (MyText.ToLower().Contains("<showuserinfo>") == true)
            {
                mydisable = false;
            }

            if (MyText.ToLower().Contains("<requestcheck>") == true)
            {
                mydisable = false;
            }

            return mydisable;
        }

        /// <summary>
        /// Starts befehl with argumente without the shell and without a console window. Because
        /// UseShellExecute is false, befehl must name an executable, not a document or URL. With
        /// wait set, the calling thread blocks until the program exits, which freezes the window
        /// when this is called from a UI handler. A failure is shown in a message box and not
        /// rethrown.
        /// </summary>
        public void StartProcess(string befehl, string argumente, bool wait)
        {

            try
            {
                Process Proc = new Process();
                ProcessStartInfo start = new ProcessStartInfo();
                Proc.StartInfo = start;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.FileName = befehl;
                start.WindowStyle = ProcessWindowStyle.Normal;
                start.Arguments = argumente;
                Proc.Start();
                if (wait == true)
                {
                    Proc.WaitForExit();
                }
                // Close only releases the Process object; the started program keeps running unless
                // wait already let it finish.
                Proc.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Identical to StartProcess except CreateNoWindow is false, so console programs get a
        /// visible window.
        /// </summary>
        public void StartProcess_WithWindow(string befehl, string argumente, bool wait)
        {

            try
            {
                Process Proc = new Process();
                ProcessStartInfo start = new ProcessStartInfo();
                Proc.StartInfo = start;
                start.CreateNoWindow = false;
                start.UseShellExecute = false;
                start.FileName = befehl;
                start.WindowStyle = ProcessWindowStyle.Normal;
                start.Arguments = argumente;
                Proc.Start();
                if (wait == true)
                {
                    Proc.WaitForExit();
                }
                Proc.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a plain-text summary of the current result file (gl_AktuelleConfigDatei) and puts
        /// it on the clipboard. The confirmation text is shown before the file is read.
        /// </summary>
        private void ButtonClipboard_Click(object sender, RoutedEventArgs e)
        {
            TextBoxInfo.Text = gls("Ergebnisse wurden in die Zwischenablage kopiert");
            TextBoxInfo.Visibility = Visibility.Visible;
            gl_TextBoxInfoVisible = 10;

            string title = "";
            try
            {
                string line = "";
                // Encoding.Default reads the file in the system's default code page, and lines are
                // processed one at a time until Peek reports the end.
                StreamReader sr = new StreamReader(gl_AktuelleConfigDatei, Encoding.Default);
                while (sr.Peek() != -1)
                {
                    line = sr.ReadLine();


                    // The header values are copied without their prefix. 11 and 7 are the lengths
                    // of "computer:|:" and "user:|:".
                    if (line.StartsWith("computer:|:") == true)
                    {
                        title = title + line.Substring(11) + Environment.NewLine;
                    }
                    else if (line.StartsWith("user:|:") == true)
                    {
                        title = title + line.Substring(7) + Environment.NewLine;
                    }
                    else if (line.StartsWith("ipaddress:|:") == true)
                    {
                        // The ipaddress line's own value is not used. The IP address and date
                        // currently shown in the window are written instead, followed by a
                        // separator line.
                        title = title + TextBoxIpAddress.Text + Environment.NewLine
                                      + TextBoxDate.Text + Environment.NewLine + "------------" + Environment.NewLine;

                    }
                    else
                    {

                        // Any other line is split on ":|:". Field 1 is the result, field 2 the
                        // status keyword and field 3 the label. Lines with fewer than four fields
                        // are left out of the report.
                        string[] strSeperator = { ":|:" };

                        String[] strSplitted = line.Split(strSeperator, System.StringSplitOptions.None);


                        if (strSplitted.Length > 3)
                        {

                            // An unknown status keyword leaves StatusText empty, so that entry
                            // starts with ": ". Example: "x:|:12 ms:|:ok:|:Ping" becomes "OK: Ping
                            // --> 12 ms".
                            string StatusText = "";
                            if (strSplitted[2] == "error")
                            {
                                StatusText = gls("FEHLER");
                            }
                            if (strSplitted[2] == "warn")
                            {
                                StatusText = gls("WARNUNG");
                            }
                            if (strSplitted[2] == "ok")
                            {
                                StatusText = "OK";
                            }

                            // Network speed gets a separator and no status prefix, and its markers
                            // become labels. Example: "<down>50<up>10" turns into "Download:
                            // 50||Upload: 10".
                            if (line.StartsWith("networkspeed:|:") == true)
                            {
                                string Result = strSplitted[1];

                                Result = Result.Replace("<down>", "Download: ");
                                Result = Result.Replace("<up>", "||Upload: ");

                                title = title + "------------" + Environment.NewLine;
                                title = title + strSplitted[3] + " --> " + Result + Environment.NewLine;


                            }
                            else
                            {
                                string Result = strSplitted[1];

                                // For the internet connection entry only the text after the last
                                // "|" is kept, so "a|b|c" is reported as "c"; a value without "|"
                                // stays whole.
                                if (line.StartsWith("internetconnection:|:") == true)
                                {
                                    int mypos = Result.LastIndexOf("|");
                                    if (mypos > -1)
                                    {
                                        Result = Result.Substring(mypos + 1);
                                    }
                                }

                                title = title + StatusText + ": " + strSplitted[3] + " --> " + Result + Environment.NewLine;

                            }

                        }
                    }

                }
                sr.Close();
            }
            catch (Exception ex)
            {
                // A read error is reported, but the text gathered up to that point is still copied
                // below.
                MessageBox.Show("READ: " + ex.Message);
            }

            // The leading space keeps values such as " 10 ms" untouched while " 0 ms" is shown as
            // " <1 ms".
            title = title.Replace(" 0 ms", " <1 ms");
            put_in_clipboard(title);
        }
     

        /// <summary>
        /// An empty text clears the clipboard instead of setting it. Exceptions from
        /// Clipboard.SetText, such as when another process holds the clipboard, are swallowed, so a
        /// failed copy goes unreported.
        /// </summary>
        private void put_in_clipboard(string text)
        {

            if (text == "")
            {
                Clipboard.Clear();
                return;
            }

            for (int i = 0; i < 1; i++)
            {
                try
                {
                    Clipboard.SetText(text);
                    break;
                }
                catch
                {
                }
                Thread.Sleep(10);
            }

        }




       
        /// <summary>
        /// The hand cursor while over the refresh image marks it as clickable; MouseLeave restores
        /// the arrow.
        /// </summary>
        private void ImageRefresh_MouseEnter(object sender, MouseEventArgs e)
        {

            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void ImageRefresh_MouseLeave(object sender, MouseEventArgs e)
        {

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Releasing the mouse on the refresh image reloads the list through Einlesen.
        /// </summary>
        private void ImageRefresh_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Einlesen();
        }

        /// <summary>
        /// Typing only sets gl_FilterTextChangedCounter to 4; no reload happens in this handler.
        /// </summary>
        private void TextBoxFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            gl_FilterTextChangedCounter = 4;
        }

        /// <summary>
        /// If gl_ResultShare cannot be confirmed within pathExists' timeout, the user is warned and
        /// gl_ResultShare is switched to gl_LocalResultShare. The switch lasts for all later code
        /// that reads the field. The local folder is created when missing, and a creation failure
        /// is only shown, not rethrown.
        /// </summary>
        private void CheckForResultShareExistence()
        {
            if (pathExists(gl_ResultShare) == false)
            {
                MessageBox.Show(gls("Der Pfad '") + gl_ResultShare + gls("' wurde nicht gefunden.") + System.Environment.NewLine + System.Environment.NewLine
                                + gls("Es wird auf den lokalen Pfad für Ergebnisdateien zugegriffen."),
                                "PC-Check Admin", MessageBoxButton.OK, MessageBoxImage.Warning);
                gl_ResultShare = gl_LocalResultShare;


                if (Directory.Exists(gl_LocalResultShare) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(gl_LocalResultShare);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }


            }
        }

        /// <summary>
        /// Runs Directory.Exists on a separate thread so an unreachable network path cannot block
        /// the caller for more than 5 seconds (5 * 1000 ms). On timeout the result is false.
        /// Otherwise it is whatever the thread wrote, so the initial true is never returned
        /// unchanged.
        /// </summary>
        public bool pathExists(string path)
        {
            bool exists = true;

            Thread t = new Thread(() =>
            {
                exists = Directory.Exists(path);
            });
            t.Start();
            if (!t.Join(5 * 1000)) { exists = false; t.Abort(); }

            return exists;
        }

        private void ImageFilter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ShowFilter();
        }

        private void ImageX_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideFilter();
        }

        private void ShowFilter()
        {
            // The ping icon's right margin grows by 102 to make room for the filter box, once per
            // opening of the filter. HideFilter subtracts the same 102.
            if (TextBoxFilter.Visibility != Visibility.Visible)
            {
                ImagePing.Margin = new Thickness(ImagePing.Margin.Left, ImagePing.Margin.Top, ImagePing.Margin.Right + 102, 0);
            }
            // The filter icon is swapped for the close icon, and the box gets focus with its text
            // selected so a new filter can be typed at once.
            ImageFilter.Visibility = Visibility.Hidden;
            ImageX.Visibility = Visibility.Visible;
            TextBoxFilter.Visibility = Visibility.Visible;
            TextBoxFilter.Focus();
            TextBoxFilter.SelectAll();
            // Filter text kept from an earlier use is applied right away through Einlesen. The
            // first entry is selected, or the description and result panels are hidden when
            // nothing matches.
            if (TextBoxFilter.Text != "")
            {
                Einlesen();
                if (ListViewPC.Items.Count > 0)
                {
                    ListViewPC.SelectedIndex = 0;
                }
                else
                {
                    HideDescriptions();
                    HideResults();
                }
            }
        }

        /// <summary>
        /// Hides the box but keeps its text, so reopening restores the last filter. It gives back
        /// the 102 pixels ShowFilter added to the ping icon's margin, then reloads and selects the
        /// first entry if there is one.
        /// </summary>
        private void HideFilter()
        {
            ImageFilter.Visibility = Visibility.Visible;
            ImageX.Visibility = Visibility.Hidden;
            TextBoxFilter.Visibility = Visibility.Hidden;
            ImagePing.Margin = new Thickness(ImagePing.Margin.Left, ImagePing.Margin.Top, ImagePing.Margin.Right - 102, 0);
            Einlesen();
            if (ListViewPC.Items.Count > 0)
            {
                ListViewPC.SelectedIndex = 0;
            }
        }

        private void Shortcut_ClickCtrlF(object sender, RoutedEventArgs e)
        {
            ShowFilter();
        }

        /// <summary>
        /// Escape closes the filter only when the box can take focus. UIElement.Focus returns false
        /// for a hidden element, so Escape with the filter already closed does not run HideFilter
        /// again.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (TextBoxFilter.Focus() == true)
                {
                    HideFilter();
                }
            }
        }

        /// <summary>
        /// Hides the five user buttons and gives each the same tooltip.
        /// </summary>
        private void ButtonsAusblenden()
        {
            ButtonUser1.ToolTip = gls("Dieser Button steht nur dem Benutzer zur Verfügung");
            ButtonUser2.ToolTip = gls("Dieser Button steht nur dem Benutzer zur Verfügung");
            ButtonUser3.ToolTip = gls("Dieser Button steht nur dem Benutzer zur Verfügung");
            ButtonUser4.ToolTip = gls("Dieser Button steht nur dem Benutzer zur Verfügung");
            ButtonUser5.ToolTip = gls("Dieser Button steht nur dem Benutzer zur Verfügung");
            ButtonUser1.Visibility = Visibility.Hidden;
            ButtonUser2.Visibility = Visibility.Hidden;
            ButtonUser3.Visibility = Visibility.Hidden;
            ButtonUser4.Visibility = Visibility.Hidden;
            ButtonUser5.Visibility = Visibility.Hidden;

        }

        private void TextBoxFilter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBoxFilter.SelectAll();
        }

        /// <summary>
        /// Double-clicking the path box opens its text in explorer.exe without waiting for it.
        /// </summary>
        private void TextBoxPath_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            StartProcess("explorer.exe", TextBoxPath.Text, false);
        }

        /// <summary>
        /// Looks up AktuellerUser in the current domain. It returns true only when the account is
        /// found and locked out. A missing user, no reachable domain or any other exception all
        /// give false.
        /// </summary>
        private bool GetLockedOutStatus()
        {
            bool MyResult = false;

            try
            {
                PrincipalContext context = new PrincipalContext(ContextType.Domain);

                UserPrincipal user = UserPrincipal.FindByIdentity(context, AktuellerUser);

                if (user != null)
                {

                    string site = user.DisplayName;

                    if (user.IsAccountLockedOut() == true)
                    {
                        MyResult = true;
                    }

                }
                return MyResult;
            }
            catch (Exception)
            {
            }
            return MyResult;

        }

        /// <summary>
        /// Runs "net user &lt;name&gt; /domain" for AktuellerUser and reads the values from fixed
        /// line positions of its output. Each value is stored in a gl_Account* field, paired with a
        /// display colour of "green", "red" or "yellow". Callers should check
        /// gl_NetUserCommandResult afterwards, because on failure the fields hold only the defaults
        /// set here or whatever was parsed before the error.
        /// </summary>
        private void RunNetUserCommand()
        {
            // The flag starts true and is cleared on the not-found paths and in the catch. The
            // per-user values are reset to "not read" so a previous user's values do not carry
            // over.
            gl_NetUserCommandResult = true;
            gl_AccountExpiredState = false;
            gl_AccountPasswordExpiredState = false;
            gl_AccountActive = true;
            gl_UserFullName = "";
            gl_AccountPasswordExpiredDateColor = "";
            gl_AccountExpiredDateColor = "";
            gl_AccountChangeableColor = "";
            try
            {
                string cmdResult = string.Empty;
                string errorDetails = string.Empty;
                DateTime now = DateTime.Now;


                // Double quotes are stripped from the name so it stays one quoted argument to
                // net.exe.
                ProcessStartInfo pstartinfo = new ProcessStartInfo("net.exe", "user \"" + AktuellerUser.Replace("\"", "") + "\" /domain");
                pstartinfo.RedirectStandardOutput = true;
                pstartinfo.RedirectStandardError = true;
                pstartinfo.WindowStyle = ProcessWindowStyle.Normal;
                pstartinfo.UseShellExecute = false;
                pstartinfo.CreateNoWindow = true;
                // Standard output is decoded as code page 850 instead of the process default, so
                // non-ASCII characters in net.exe's output, such as umlauts, read correctly.
                pstartinfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                Process Proc = Process.Start(pstartinfo);
                // Both output streams are read to the end before waiting for exit, so the parsed
                // text is complete once WaitForExit returns.
                using (StreamReader readerOut = Proc.StandardOutput)
                {
                    cmdResult = readerOut.ReadToEnd();
                }
                using (StreamReader readerError = Proc.StandardError)
                {
                    errorDetails = readerError.ReadToEnd();
                }
                Proc.WaitForExit();
                Proc.Close();

                // For any user other than the logged-on one (own_username, compared
                // case-insensitively), these three codes in the error text count as "user not
                // found". For the user's own account the code goes on. Codes 1722 and 1355 then
                // fill the fields with "<nicht ermittelbar>" and return with the result flag still
                // true, and code 3755 falls through to normal parsing.
                if ((errorDetails.Contains("1722") == true) || (errorDetails.Contains("1355") == true) || (errorDetails.Contains("3755") == true))
                {
                    if (AktuellerUser.ToLower() != own_username.ToLower())
                    {
                        msg(gls("Benutzername '") + AktuellerUser + gls("' konnte nicht gefunden werden."));
                        gl_NetUserCommandResult = false;
                        return;
                    }
                }

                if (errorDetails.Contains("1722") == true)
                {
                    gl_AccountPasswordExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountChangeable = gls("<nicht ermittelbar>");
                    gl_AccountPasswordLastSet = gls("<nicht ermittelbar>");
                    gl_AccountAllowedTime = gls("<nicht ermittelbar>");
                    gl_AccountAllowedWorkstations = gls("<nicht ermittelbar>");
                    return;
                }
                if (errorDetails.Contains("1355") == true)
                {
                    gl_AccountPasswordExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountChangeable = gls("<nicht ermittelbar>");
                    gl_AccountPasswordLastSet = gls("<nicht ermittelbar>");
                    gl_AccountAllowedTime = gls("<nicht ermittelbar>");
                    gl_AccountAllowedWorkstations = gls("<nicht ermittelbar>");
                    return;
                }

                // Covers the English and German wording of net.exe's unknown-user error; the
                // result flag is cleared so callers ignore the fields.
                if (errorDetails.ToLower().Contains("the user name could not be found") == true
                    || errorDetails.ToLower().Contains("benutzername konnte nicht gefunden werden") == true)
                {
                    msg(gls("Benutzername '") + AktuellerUser + gls("' konnte nicht gefunden werden."));
                    gl_NetUserCommandResult = false;
                    return;
                }



                // Splitting on Environment.NewLine keeps empty lines, so the fixed indexes below
                // match the output's exact line layout.
                string[] strSeperator = { Environment.NewLine };
                String[] strSplitted = cmdResult.Split(strSeperator, System.StringSplitOptions.None);

                int startColumn = GetNetUserStartColumn(strSplitted[2]);


                gl_UserFullName = strSplitted[3].Substring(startColumn);

                //Text "Password Expired" "Kennwort läuft ab"
                string checktext = strSplitted[11].Substring(startColumn);
                // "nie" or "never" anywhere in the text means the password does not expire.
                // Otherwise the text is parsed, and an unparsable date becomes one year from now
                // via GetDate, which leaves it green and not expired.
                if ((checktext.ToLower().Contains("nie") == false) && (checktext.ToLower().Contains("never") == false))
                {
                    DateTime passwordExpiredDate = GetDate(checktext);
                    gl_AccountPasswordExpiredDateColor = "green";
                    // The stored text comes from DateTime.ToString, so it is formatted in the
                    // current culture rather than copied from net.exe.
                    gl_AccountPasswordExpiredDate = passwordExpiredDate.ToString();
                    if (now > passwordExpiredDate)
                    {
                        gl_AccountPasswordExpiredState = true;
                        gl_AccountPasswordExpiredDateColor = "red";
                    }
                    else
                    {
                        gl_AccountPasswordExpiredState = false;
                    }
                }
                else
                {
                    gl_AccountPasswordExpiredDate = gls("nie");
                    gl_AccountPasswordExpiredState = false;
                    gl_AccountPasswordExpiredDateColor = "green";
                }


                //Text "Account_Expires" "Konto läuft ab"
                checktext = strSplitted[8].Substring(startColumn);
                // The colour starts green and turns red only for a parsed date already in the
                // past. For "nie"/"never" the expired state keeps the false set at the top of the
                // method.
                gl_AccountExpiredDateColor = "green";
                if ((checktext.ToLower().Contains("nie") == false) && (checktext.ToLower().Contains("never") == false))
                {
                    DateTime accountExpiredDate = GetDate(checktext);
                    gl_AccountExpiredDate = accountExpiredDate.ToString();
                    if (now > accountExpiredDate)
                    {
                        gl_AccountExpiredState = true;
                        gl_AccountExpiredDateColor = "red";
                    }
                    else
                    {
                        gl_AccountExpiredState = false;
                    }

                }
                else
                {
                    gl_AccountExpiredDate = gls("nie");
                }

                //Text "Account active"
                checktext = strSplitted[7].Substring(startColumn);
                gl_AccountActiveColor = "green";
                // The account counts as inactive when the text contains "nein" or "no" in any
                // case; any other text counts as active.
                if ((checktext.ToLower().Contains("nein") == false) && (checktext.ToLower().Contains("no") == false))
                {
                    gl_AccountActive = true;
                }
                else
                {
                    gl_AccountActive = false;
                    gl_AccountActiveColor = "red";
                }

                //Password Changeable
                gl_AccountChangeable = strSplitted[12].Substring(startColumn);
                // A changeable date still in the future shows yellow and a past one green. An
                // unparsable text becomes one year from now in GetDate, so it also shows yellow.
                DateTime AccountChangeableDate = GetDate(gl_AccountChangeable);
                if (now > AccountChangeableDate)
                {
                    gl_AccountChangeableColor = "green";
                }
                else
                {
                    gl_AccountChangeableColor = "yellow";
                }

                //Password Last Set
                gl_AccountPasswordLastSet = strSplitted[10].Substring(startColumn);

                //Logon Hours Allowed
                gl_AccountAllowedTime = strSplitted[22].Substring(startColumn);

                //Workstations Allowed
                gl_AccountAllowedWorkstations = strSplitted[16].Substring(startColumn);

            }
            catch (Exception ex)
            {
                // Any parse error, including output with too few lines for the fixed indexes, is
                // shown and clears the result flag. Fields assigned before the error keep their
                // new values.
                msg(ex.Message);
                gl_NetUserCommandResult = false;
            }

        }

        /// <summary>
        /// Parses text with DateTime.TryParse in the current culture. On failure it returns the
        /// current time plus one year, so callers comparing against now treat unparsable dates as
        /// still in the future.
        /// </summary>
        private DateTime GetDate(string text)
        {

            DateTime now = DateTime.Now;
            DateTime date = now;
            date = date.AddYears(1);
            DateTime parsedDate;
            if (DateTime.TryParse(text, out parsedDate))
            {
                date = parsedDate;
            }
            return date;
        }

        /// <summary>
        /// Finds where the value starts on a net.exe output line: the first run of three spaces,
        /// plus any further spaces after it. Example: "Ab    cd" has "   " at index 2; the rest "
        /// cd" has one more leading space, so the result is 2 + 3 + 1 = 6, the position of "c". A
        /// line without three spaces in a row gives -1.
        /// </summary>
        private int GetNetUserStartColumn(string MyLine)
        {
            int mystartpos = -1;
            int mypos = MyLine.IndexOf("   ");
            if (mypos > -1)
            {
                string lastpart = MyLine.Substring(mypos + 3);
                int mylen1 = lastpart.Length;
                int mylen2 = lastpart.TrimStart().Length;
                int startspacecount = mylen1 - mylen2;
                mystartpos = mypos + 3 + startspacecount;

            }
            return mystartpos;
        }

        /// <summary>
        /// Launches the program with its arguments through Process.Start. A failure is reported
        /// with the program name appended and is not rethrown, so callers' own catch blocks do not
        /// see it.
        /// </summary>
        private void ProcessStart(string MyProgram, string MyArgs)
        {
            try
            {
                Process.Start(MyProgram, MyArgs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " (" + MyProgram + ")");
            }
        }
        /// <summary>
        /// The Help menu opens the HTML manual, not the PDF.
        /// </summary>
        private void MenuItemHelp_Click(object sender, RoutedEventArgs e)
        {
            ShowHtmlManual();
        }

        /// <summary>
        /// Opens PC-Check-Anleitung.pdf from owndir at the given page. If GetAcrobatReaderExe finds
        /// a viewer, the page is passed on its command line as "/A page=N". Otherwise a file URL
        /// with a "#page=N" fragment is handed to Process.Start.
        /// </summary>
        private void ShowPdfHelp(int page)
        {
            string adobe_exe = "";

            adobe_exe = GetAcrobatReaderExe();

            if (adobe_exe != "")
            {
                try
                {
                    Process Prozess = new Process();
                    Prozess.StartInfo.FileName = adobe_exe;
                    Prozess.StartInfo.Arguments = "/A page=" + page.ToString() + " \"" + owndir + "\\PC-Check-Anleitung.pdf\"";
                    Prozess.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    Process Prozess = new Process();
                    Prozess.StartInfo.FileName = "file:///" + owndir + "/PC-Check-Anleitung.pdf#page=" + page.ToString();
                    Prozess.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Searches the default value of each subkey under the machine's App Paths registry key for
        /// a path ending in "acrord32.exe" (any case) and returns the first match. If none matches
        /// it returns an empty string. Subkeys without a default value throw on ToString and are
        /// skipped by the catch.
        /// </summary>
        public string GetAcrobatReaderExe()
        {
            int myresult = 0;
            string myresultstring = "";

            string registryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";

            using (Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath))
            {
                foreach (String keyName in rkey.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey key = rkey.OpenSubKey(keyName))
                    {
                        try
                        {
                            string myvalue = key.GetValue("").ToString();
                            if (myvalue.ToLower().EndsWith("acrord32.exe") == true)
                            {
                                return myvalue;
                            }
                            else
                            {
                                myresult = myresult + 1;
                            }

                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
            return myresultstring;
        }

        private void MenuItemAbout_Click(object sender, RoutedEventArgs e)
        {
            AboutDlgBox dlg1 = new AboutDlgBox();
            dlg1.Title = gls("Über PC-Check Admin");
            dlg1.ButtonOK.Content = gls("_OK");
            dlg1.TextBoxMessage1.Text = "PC-Check Admin " + gl_version;
            dlg1.LabelCopyright.Content = "© 2023 Northwind Tools";
            dlg1.TextBlockMoreTools.Text = gls("Weitere Tools");
            if (own_domain.ToLower() == "zenriro")
            {
                dlg1.LabelCopyright.Content = "von Jan Beispiel 11/2022";
                dlg1.TextBlockMoreTools.Visibility = Visibility.Hidden;
            }
            dlg1.TextBlockMoreTools.Text = gls("Weitere Tools...");
            dlg1.ShowDialog();

            if (dlg1.DialogResult.HasValue)
            {
                bool result = dlg1.DialogResult.Value;
            }
        }
    }
}
