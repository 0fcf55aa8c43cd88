/*
 * Handles the designer window's check-edit buttons, reads the settings file, fills %…% tokens,
 * starts configured programs and parses the lines of a check definition. ReadIni passes every line
 * of the file through GetIniLine and stores the results in the shared gl_ fields. Button1 to
 * Button5 take their gl_ButtonNProgram setting through ReplaceVariables and GetProgramPart before
 * starting it. ReplaceAvailableVariables fills tokens from one MyChecks entry, and GetLine,
 * GetLineWithEqual, IsCheckLineBegin and GetCheckTypeFromLine split "key: value", "key=value" and
 * "[check:type]" lines. Every check dialog that is confirmed sets gl_ChangesHaveBeenMade.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Input;
using Microsoft.Win32;
using System.Threading;
using System.Text.RegularExpressions;


namespace PcCheckDesigner
{
    public partial class MainWindow : Window
    {
        private void ButtonCheck13_Click(object sender, RoutedEventArgs e)
        {
            // The number is passed to both ShowMarker and EditDlgBox, so the marker and the dialog
            // refer to the same check; the handlers for 14 to 24 follow the same pattern and
            // differ only in this value.
            int MyCheckNumber = 13;

            ShowMarker(MyCheckNumber);
            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            // ShowDialog is modal, so DialogResult is read only after the dialog has closed.
            MyDlgBox.ShowDialog();

            // DialogResult stays null when the dialog is closed without setting it, so it is cast
            // to bool only after HasValue is checked; only a true result refreshes the
            // descriptions and marks the design as changed, and false or null leaves both alone.
            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    // The flag is set only after DisplayDescriptions has shown the edited text,
                    // and only on a confirmed dialog, so a cancelled edit never marks the design
                    // as changed.
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck14_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 14;

            ShowMarker(MyCheckNumber);
            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck15_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 15;

            ShowMarker(MyCheckNumber);
            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck16_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 16;

            ShowMarker(MyCheckNumber);

            // Each handler builds a new EditDlgBox, so nothing from a previous edit of this check
            // stays in the dialog object; the empty second argument is passed the same way by
            // every handler.
            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck17_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 17;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck18_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 18;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck19_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 19;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck20_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 20;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        private void ButtonCheck21_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 21;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        private void ButtonCheck22_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 22;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        private void ButtonCheck23_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 23;

            ShowMarker(MyCheckNumber);

            EditDlgBox myDlgBox = new EditDlgBox(MyCheckNumber, "");
            myDlgBox.ShowDialog();

            if (myDlgBox.DialogResult.HasValue)
            {
                if ((bool)myDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheck24_Click(object sender, RoutedEventArgs e)
        {
            int MyCheckNumber = 24;

            ShowMarker(MyCheckNumber);

            EditDlgBox MyDlgBox = new EditDlgBox(MyCheckNumber, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }


        private void ButtonCheckNetworkSpeedtest_Click(object sender, RoutedEventArgs e)
        {
            // Uses 0 as the check number, unlike the numbered checks, and calls no ShowMarker
            // before opening the dialog.
            EditDlgBox MyDlgBox = new EditDlgBox(0, "");
            MyDlgBox.ShowDialog();

            if (MyDlgBox.DialogResult.HasValue)
            {
                if ((bool)MyDlgBox.DialogResult)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Reads the settings file line by line; GetIniLine is tried for every known key on every
        /// line, so the order of keys in the file does not matter, and when a key appears twice the
        /// later line wins because the previous value is passed back in as oldvalue.
        /// </summary>
        private void ReadIni(string IniName)
        {
            string MyLine = "";

            // Starts as "default" so a file without a language key leaves gl_Language as it was.
            string mylanguage = "default";
            
            string resultshare = "";
            string usesecondscreen = "";

            // A missing file only shows a message; the StreamReader below then throws, the empty
            // catch swallows it, and the code after the try still runs with the local defaults.
            if (!File.Exists(owndir + @"\" + IniName))
            {
                MessageBox.Show(this.gls("Folgende Datei wurde nicht gefunden: ") +
                                    Environment.NewLine + Environment.NewLine +
                                    owndir + @"\" + IniName, "PC-Check Designer", MessageBoxButton.OK,
                                    MessageBoxImage.Exclamation);
            }
            try
            {
                // Encoding.Default reads the file in the system's default code page, which affects
                // how non-ASCII characters in button texts and paths come through.
                StreamReader IniFile = new StreamReader(owndir + @"\" + IniName, Encoding.Default);
                while (IniFile.Peek() != -1)
                {
                    MyLine = IniFile.ReadLine();
                    // Blank or whitespace-only lines are skipped before any key matching.
                    if (MyLine.Trim() != "")
                    {
                        #region
                        // Keys match case-insensitively and with outer blanks ignored, so
                        // "Language = EN" sets mylanguage to "EN".
                        mylanguage = GetIniLine(MyLine, "language", mylanguage);
                        resultshare = GetIniLine(MyLine, "resultshare", resultshare);
                        // gl_ConfigShare and the button fields are written directly, while
                        // language, resultshare and usesecondscreen go through locals and are
                        // applied after the file has been closed.
                        gl_ConfigShare = GetIniLine(MyLine, "configshare", gl_ConfigShare);
                        gl_Button1Text = GetIniLine(MyLine, "button1text", gl_Button1Text);
                        gl_Button1Function = GetIniLine(MyLine, "button1function", gl_Button1Function);
                        gl_Button1Program = GetIniLine(MyLine, "button1program", gl_Button1Program);

                        gl_Button2Text = GetIniLine(MyLine, "button2text", gl_Button2Text);
                        gl_Button2Function = GetIniLine(MyLine, "button2function", gl_Button2Function);
                        gl_Button2Program = GetIniLine(MyLine, "button2program", gl_Button2Program);

                        gl_Button3Text = GetIniLine(MyLine, "button3text", gl_Button3Text);
                        gl_Button3Function = GetIniLine(MyLine, "button3function", gl_Button3Function);
                        gl_Button3Program = GetIniLine(MyLine, "button3program", gl_Button3Program);

                        gl_Button4Text = GetIniLine(MyLine, "button4text", gl_Button4Text);
                        gl_Button4Function = GetIniLine(MyLine, "button4function", gl_Button4Function);
                        gl_Button4Program = GetIniLine(MyLine, "button4program", gl_Button4Program);

                        gl_Button5Text = GetIniLine(MyLine, "button5text", gl_Button5Text);
                        gl_Button5Function = GetIniLine(MyLine, "button5function", gl_Button5Function);
                        gl_Button5Program = GetIniLine(MyLine, "button5program", gl_Button5Program);

                        usesecondscreen = GetIniLine(MyLine, "usesecondscreen", usesecondscreen);
                        #endregion
                    }
                }

                // Close is reached only when reading succeeds; on an exception the reader is left
                // to the empty catch.
                IniFile.Close();
            }
            catch(Exception)
            {}


            // Only the word "yes", in any case and with blanks around it, turns the second screen
            // on; any other value, including a missing key, leaves gl_UseSecondScreen unchanged
            // and never sets it to false.
            if (usesecondscreen.ToLower().Trim() == "yes")
            {
                gl_UseSecondScreen = true;
            }
            // Overwritten on every call, so a file without a resultshare key sets gl_ResultShare
            // to an empty string.
            gl_ResultShare = resultshare;

            // An empty "language=" keeps the default German, as in PC-Check.
            if (mylanguage.Trim() != "" && mylanguage != "default")
            {
                // Stored trimmed and in lower case, so "language= EN " becomes "en".
                gl_Language = mylanguage.Trim().ToLower();
            }
            
        }

        /// <summary>
        /// Returns the text after the first '=' when the part before it matches value1, ignoring
        /// case and outer blanks; otherwise returns oldvalue. The value itself is trimmed, so
        /// "button1text = Start" yields "Start" without a leading blank. A line starting with '='
        /// (index 0) never matches.
        /// </summary>
        private string GetIniLine(string line1, string value1, string oldvalue)
        {
            // The previous value is returned unchanged when the key does not match, which lets
            // ReadIni call this for every key on every line without losing what earlier lines set.
            string myvalue = oldvalue;
            int lastequal = 0;

            // IndexOf finds the first '=', so a value may itself contain '=': "button1program=cmd
            // /c set a=1" gives the value "cmd /c set a=1".
            lastequal = line1.IndexOf("=");
            if ((lastequal > 0) && ((line1.Substring(0, lastequal)).Trim().ToLower() == value1.ToLower()))
            {
                myvalue = line1.Substring(lastequal + 1).Trim();
            }

            return myvalue;
        }

        /// <summary>
        /// Splits a command line into its program part. A line starting with a quote returns the
        /// first quoted part, quotes included, so "\"C:\\a b\\x.exe\"
        /// \"arg\"" returns only the quoted program path. Otherwise the program part ends
        /// at the first blank; with no blank the whole string is returned.
        /// </summary>
        private string GetProgramPart(string MyString)
        {
            string MyProgram = MyString;

            // The leading-blank check uses TrimStart, but the regex and the returned text work on
            // the untrimmed string.
            if (MyString.TrimStart().StartsWith(@""""))
            {

                // The lazy pattern stops at the second quote, so the first match is the program in
                // quotes; the loop breaks after that first match, and a line with one unmatched
                // quote returns the whole string unchanged.
                foreach (Match MyMatch in Regex.Matches(MyString, @""".*?"""))
                {
                    MyProgram = MyMatch.ToString();
                    break;
                }
            }
            else
            {
                // For "notepad.exe C:\a.txt" the blank is at index 11, so the result is
                // "notepad.exe".
                int space = MyString.IndexOf(" ");
                if (space > -1)
                {
                    MyProgram = MyString.Substring(0, space);
                }
            }

            return MyProgram;
        }


        /// <summary>
        /// Replaces %username%, %computername% and %files% case-insensitively, so "%USERNAME%"
        /// matches too; the first two come from the fields own_username and own_hostname, not from
        /// the environment variables of the same names.
        /// </summary>
        public string ReplaceVariables(string MyLine)
        {
            string myline = MyLine;

            if (MyLine.ToLower().Contains("%username%"))
            {
                // The first replacement starts from the untouched input; each later one works on
                // myline so that earlier replacements are kept.
                myline = Regex.Replace(MyLine, @"%username%", own_username, RegexOptions.IgnoreCase);  
            } 
            // The Contains checks test the original input in lower case, so a token counts only if
            // the caller's text held it.
            if (MyLine.ToLower().Contains("%computername%"))
            {
                myline = Regex.Replace(myline, @"%computername%", own_hostname, RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%files%"))
            {
                // Only %APPDATA% is expanded through the environment; the result is that folder
                // followed by \PC-Check\Files, for example "%files%\log.txt" turns into
                // "<APPDATA>\PC-Check\Files\log.txt".
                myline = Regex.Replace(myline, @"%files%", System.Environment.ExpandEnvironmentVariables("%APPDATA%") + @"\PC-Check\Files", RegexOptions.IgnoreCase);
            }

            return myline;
        }

        /// <summary>
        /// Fills tokens from the settings of check MyNumber, which must be a valid index into
        /// MyChecks; a token whose field is null stays in the text, while the warning and error
        /// values are converted with ToString and are not null-checked.
        /// </summary>
        private string ReplaceAvailableVariables(string MyLine, int MyNumber)
        {
            string myline = MyLine;

            if (MyLine.ToLower().Contains("%warningvalue%"))
            {
                myline = Regex.Replace(myline, @"%warningvalue%", MyChecks[MyNumber].WarningValue.ToString(), RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%errorvalue%"))
            {
                myline = Regex.Replace(myline, @"%errorvalue%", MyChecks[MyNumber].ErrorValue.ToString(), RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Service != null) && (MyLine.ToLower().Contains("%service%")))
            {
                myline = Regex.Replace(myline, @"%service%", MyChecks[MyNumber].Service, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Host != null) && (MyLine.ToLower().Contains("%host%")))
            {
                myline = Regex.Replace(myline, @"%host%", MyChecks[MyNumber].Host, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].TcpPort != null) && (MyLine.ToLower().Contains("%tcpport%")))
            {
                myline = Regex.Replace(myline, @"%tcpport%", MyChecks[MyNumber].TcpPort, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Process != null) && (MyLine.ToLower().Contains("%process%")))
            {
                myline = Regex.Replace(myline, @"%process%", MyChecks[MyNumber].Process, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Drives != null) && (MyLine.ToLower().Contains("%drives%")))
            {
                myline = Regex.Replace(myline, @"%drives%", MyChecks[MyNumber].Drives, RegexOptions.IgnoreCase);
            }
            // %drive% and %drives% both take the Drives field; "%drive%" is not part of
            // "%drives%", so the two replacements do not touch each other.
            if ((MyChecks[MyNumber].Drives != null) && (MyLine.ToLower().Contains("%drive%")))
            {
                myline = Regex.Replace(myline, @"%drive%", MyChecks[MyNumber].Drives, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].WindowTitle != null) && (MyLine.ToLower().Contains("%windowtitle%")))
            {
                myline = Regex.Replace(myline, @"%windowtitle%", MyChecks[MyNumber].WindowTitle, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Wlans != null) && (MyLine.ToLower().Contains("%wlan%")))
            {
                myline = Regex.Replace(myline, @"%wlan%", MyChecks[MyNumber].Wlans, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Certificates != null) && (MyLine.ToLower().Contains("%certificates%")))
            {
                myline = Regex.Replace(myline, @"%certificates%", MyChecks[MyNumber].Certificates, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Filename != null) && (MyLine.ToLower().Contains("%filename%")))
            {
                myline = Regex.Replace(myline, @"%filename%", MyChecks[MyNumber].Filename, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].FileContent != null) && (MyLine.ToLower().Contains("%filecontent%")))
            {
                myline = Regex.Replace(myline, @"%filecontent%", MyChecks[MyNumber].FileContent, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Foldername != null) && (MyLine.ToLower().Contains("%foldername%")))
            {
                myline = Regex.Replace(myline, @"%foldername%", MyChecks[MyNumber].Foldername, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Url1 != null) && (MyLine.ToLower().Contains("%url1%")))
            {
                myline = Regex.Replace(myline, @"%url1%", MyChecks[MyNumber].Url1, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Url2 != null) && (MyLine.ToLower().Contains("%url2%")))
            {
                myline = Regex.Replace(myline, @"%url2%", MyChecks[MyNumber].Url2, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Url3 != null) && (MyLine.ToLower().Contains("%url3%")))
            {
                myline = Regex.Replace(myline, @"%url3%", MyChecks[MyNumber].Url3, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].EventlogIds != null) && (MyLine.ToLower().Contains("%eventids%")))
            {
                myline = Regex.Replace(myline, @"%eventids%", MyChecks[MyNumber].EventlogIds, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].EventlogType != null) && (MyLine.ToLower().Contains("%eventlog%")))
            {
                myline = Regex.Replace(myline, @"%eventlog%", MyChecks[MyNumber].EventlogType, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].EventlogSeverity != null) && (MyLine.ToLower().Contains("%eventseverity%")))
            {
                myline = Regex.Replace(myline, @"%eventseverity%", MyChecks[MyNumber].EventlogSeverity, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].EventlogTimerange != null) && (MyLine.ToLower().Contains("%eventtimerange%")))
            {
                myline = Regex.Replace(myline, @"%eventtimerange%", MyChecks[MyNumber].EventlogTimerange, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Command != null) && (MyLine.ToLower().Contains("%command%")))
            {
                myline = Regex.Replace(myline, @"%command%", MyChecks[MyNumber].Command, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].ExpectedText != null) && (MyLine.ToLower().Contains("%expectedtext%")))
            {
                myline = Regex.Replace(myline, @"%expectedtext%", MyChecks[MyNumber].ExpectedText, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].Devices != null) && (MyLine.ToLower().Contains("%device%")))
            {
                myline = Regex.Replace(myline, @"%device%", MyChecks[MyNumber].Devices, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].AdGroup != null) && (MyLine.ToLower().Contains("%adgroup%")))
            {
                myline = Regex.Replace(myline, @"%adgroup%", MyChecks[MyNumber].AdGroup, RegexOptions.IgnoreCase);
            }
            // %website% is another name for %url1% and takes the same Url1 value.
            if ((MyChecks[MyNumber].Url1 != null) && (MyLine.ToLower().Contains("%website%")))
            {
                myline = Regex.Replace(myline, @"%website%", MyChecks[MyNumber].Url1, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].RegistryKey != null) && (MyLine.ToLower().Contains("%registrykey%")))
            {
                myline = Regex.Replace(myline, @"%registrykey%", MyChecks[MyNumber].RegistryKey, RegexOptions.IgnoreCase);
            }
            // The token is %registryentry% but the value comes from RegistryAttribute.
            if ((MyChecks[MyNumber].RegistryAttribute != null) && (MyLine.ToLower().Contains("%registryentry%")))
            {
                myline = Regex.Replace(myline, @"%registryentry%", MyChecks[MyNumber].RegistryAttribute, RegexOptions.IgnoreCase);
            }
            if ((MyChecks[MyNumber].RegistryExpected != null) && (MyLine.ToLower().Contains("%registryexpectedvalue%")))
            {
                myline = Regex.Replace(myline, @"%registryexpectedvalue%", MyChecks[MyNumber].RegistryExpected, RegexOptions.IgnoreCase);
            }

            return myline;
        }




        /// <summary>
        /// For a setting such as "notepad.exe %files%\log.txt", ReplaceVariables expands the path,
        /// GetProgramPart gives "notepad.exe", and the remainder "
        /// &lt;APPDATA&gt;\PC-Check\Files\log.txt" becomes the argument string, leading blank
        /// included; Button2 to Button5 repeat this with their own setting.
        /// </summary>
        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            string myprogram = this.gl_Button1Program;
            string myargument = myprogram;
            string restofthings = "";

            // Variables are replaced before splitting, so a token in the program path is expanded
            // before the program part is cut off at the first blank or quote.
            myprogram = this.ReplaceVariables(myprogram);
            myargument = this.GetProgramPart(myprogram);
            // The arguments are whatever is left after every occurrence of the program part is
            // removed from the expanded line.
            restofthings = myprogram.Replace(myargument, "");

            // Process.Start throws if the program cannot be found or the setting is empty; the
            // message is shown instead.
            try
            {
                // Process.Start(string, string) is called with the quotes from GetProgramPart
                // still around a quoted program path.
                Process.Start(myargument, restofthings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            string myprogram = this.gl_Button2Program;
            string myargument = myprogram;
            string restofthings = "";

            myprogram = this.ReplaceVariables(myprogram);
            myargument = this.GetProgramPart(myprogram);
            restofthings = myprogram.Replace(myargument, "");

            try
            {
                Process.Start(myargument, restofthings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            string myprogram = this.gl_Button3Program;
            string myargument = myprogram;
            string restofthings = "";

            myprogram = this.ReplaceVariables(myprogram);
            myargument = this.GetProgramPart(myprogram);
            restofthings = myprogram.Replace(myargument, "");

            try
            {
                Process.Start(myargument, restofthings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            string myprogram = this.gl_Button4Program;
            string myargument = myprogram;
            string restofthings = "";

            myprogram = this.ReplaceVariables(myprogram);
            myargument = this.GetProgramPart(myprogram);
            restofthings = myprogram.Replace(myargument, "");

            try
            {
                Process.Start(myargument, restofthings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            string myprogram = this.gl_Button5Program;
            string myargument = myprogram;
            string restofthings = "";

            myprogram = this.ReplaceVariables(myprogram);
            myargument = this.GetProgramPart(myprogram);
            restofthings = myprogram.Replace(myargument, "");

            try
            {
                Process.Start(myargument, restofthings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Starts befehl directly without the shell, so befehl must name an executable rather than
        /// a document; with wait true the calling thread blocks until the program ends, which
        /// freezes the window when called from a UI handler.
        /// </summary>
        public void StartProcess(string befehl, string argumente, bool wait)
        {
            try
            {
                System.Diagnostics.Process prc1 = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info1 = new System.Diagnostics.ProcessStartInfo();
                prc1.StartInfo = info1;
                // CreateNoWindow only takes effect because UseShellExecute is false; a console
                // program then runs without a visible console window.
                info1.CreateNoWindow = true;
                info1.UseShellExecute = false;
                info1.FileName = befehl;
                info1.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                info1.Arguments = argumente;

                prc1.Start();
                if (wait) prc1.WaitForExit();
                // Close releases the Process object only; when wait is false the started program
                // keeps running.
                prc1.Close();
            }
            catch (Exception e)
            {
                // Any failure while starting, for example a missing file, is shown as a message
                // box instead of being thrown to the caller.
                MessageBox.Show(e.Message);
            }
        }



        private void put_in_clipboard(string text)
        {
            //Eingabe wurde restlos gelöscht
            if (text == "")
            {
                // An empty text clears the clipboard instead of setting it, since
                // Clipboard.SetText does not accept an empty string.
                Clipboard.Clear();
                return;
            }
            for (int i = 0; i < 1; i++)
            {
                try
                {
                    // Clipboard.SetText can throw while another process has the clipboard open;
                    // the exception is caught and the method ends after a short sleep.
                    Clipboard.SetText(text);
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(10);
                }
            }
        }

        private void ImageRefresh_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The cursor is set on the whole window, not on the image, so MouseLeave must reset it
            // to the arrow.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }


        private void ImageRefresh_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void ImageRefresh_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The refresh image acts as a button: releasing the mouse over it calls Einlesen.
            Einlesen();
        }

        /// <summary>
		/// Read line after ":"
		/// </summary>
		private string GetLine(string line1, string value1, string oldvalue)
		{
			string myvalue = oldvalue;
			int lastdoublepoint = 0;

			lastdoublepoint = line1.IndexOf(":");
			if ((lastdoublepoint > 0) && ((line1.Substring(0, lastdoublepoint)).Trim().ToLower() == value1.ToLower()))
			{
				// Unlike GetLineWithEqual, the value is not trimmed, so "name: Foo" returns " Foo"
				// with its leading blank.
				myvalue = line1.Substring(lastdoublepoint + 1);
			}

			return myvalue;
		}

        /// <summary>
        /// Read line after "="
        /// </summary>
        private string GetLineWithEqual(string line1, string value1, string oldvalue)
		{
			string myvalue = oldvalue;
			int lastequal = 0;

			lastequal = line1.IndexOf("=");
			// A line that starts with '=' has index 0 and never matches, the same as a line with
			// no '=' at all.
			if ((lastequal > 0) && ((line1.Substring(0, lastequal)).Trim().ToLower() == value1.ToLower()))
			{
                myvalue = line1.Substring(lastequal + 1).Trim();
			}

			return myvalue;
		}

        /// <summary>
		/// Tests if text contains CheckLineBegin e.g. [check:drive]
		/// </summary>
		private bool IsCheckLineBegin(string text1)
		{
            // After trimming, "[check:drive]" and "[ check: ping ]" match, "[check:]" does not
            // because .+ needs at least one character, and "[check :ping]" does not because no
            // blank is allowed between "check" and the colon.
            text1 = text1.Trim();
            string pattern = @"^ *\[ *check:.+\]$";
            return Regex.IsMatch(text1, pattern, RegexOptions.IgnoreCase);
		}

        private string GetCheckTypeFromLine(string MyLine)
        {
            // gets the type "ping" from line [check: ping ]
            string myresult = "";
            // The first colon splits the line, so "[check: ping ]" leaves " ping ]", which becomes
            // "ping ]", loses its "]" to "ping ", and ends as "ping"; a line without a colon
            // returns an empty string.
            int lastdoublepoint = MyLine.IndexOf(":");
            if (lastdoublepoint > -1)
            {
                myresult = MyLine.Substring(lastdoublepoint + 1);
                myresult = myresult.Trim();
                // Only one closing bracket is removed, and only when it is the last character
                // after trimming.
                if (myresult.EndsWith("]"))
                {
                    myresult = myresult.Substring(0, myresult.Length - 1);
                }
                myresult = myresult.Trim();
                // Lower-casing lets callers compare against lower-case type names whatever the
                // case in the file.
                myresult = myresult.ToLower();
            }

            return myresult;
        }

        /// <summary>
        /// Empties the 24 description boxes, one per check; every box is cleared no matter which
        /// checks are in use.
        /// </summary>
        private void DeleteDescriptions()
        {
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
        }
    }
}
