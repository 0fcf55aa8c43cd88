/*
 * Loads check definitions from config files into the shared MyChecks array, expands placeholders
 * in script lines, times TCP connects for port checks and gathers local network and OS details.
 * ReadConfigFile walks a file line by line: a section header claims the next MyChecks slot, and
 * the key lines that follow fill that slot, while file-wide settings are appended once per file to
 * global lists. The port-check callbacks work on slot-indexed arrays chosen by gl_portcheck_number
 * or gl_portcheck_number_ic, so the caller must set that index and the host and port before a
 * callback runs. Each callback leaves either a millisecond count or "<timeout>" in the slot's
 * return value. GetOwnIp fills own_defaultgateway and own_gatewayoripaddress, and
 * ReplaceScriptVariables later puts the latter in place of %gateway%.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.DirectoryServices.AccountManagement;
using System.Deployment.Application;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.DirectoryServices;



namespace PC_Check
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Slot index read by the _wa and _ic callbacks on every array access, so changing it while
        /// a callback runs makes the rest of that callback use another slot.
        /// </summary>
        int gl_portcheck_number_ic = 0;
        /// <summary>
        /// Index of the last MyChecks slot filled. The first section header raises it from 0 to 1,
        /// so regular checks start at slot 1 and slot 0 is left for the network speed test
        /// settings. ReadConfigFile never resets it, so checks from later files follow those of
        /// earlier ones.
        /// </summary>
        int gl_CheckCount = 0;
        /// <summary>
        /// Counts regular checks over all files read. A networkspeedtest section never adds to it,
        /// and nothing in the shown code lowers it.
        /// </summary>
        public int gl_CountChecksOverall = 0;
        
        /// <summary>
        /// Returns the line with each known placeholder replaced, matched case-insensitively; null
        /// and empty input both give "". Each test looks at the original MyLine, not at the partly
        /// replaced result, so a placeholder that only shows up inside an earlier replacement value
        /// is left alone unless the original line also holds it.
        /// </summary>
        public string ReplaceScriptVariables(string MyLine)
        {
            if (MyLine == null)
            {
                return "";
            }
            if (MyLine == "")
            {
                return "";
            }


            string returnvalue = MyLine;

            // The lower-case test matches the IgnoreCase replace, so "%UserName%" and "%USERNAME%"
            // are both found and replaced.
            if (MyLine.ToLower().Contains("%username%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%username%", own_username, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%computername%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%computername%", own_hostname, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%gateway%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%gateway%", own_gatewayoripaddress, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%localappdata%"))
            {
                // ExpandEnvironmentVariables returns the real folder path of the current user; the
                // script token itself is matched in any case.
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%localappdata%", System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (MyLine.ToLower().Contains("%appdata%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%appdata%", System.Environment.ExpandEnvironmentVariables("%APPDATA%"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }


            if (MyLine.ToLower().Contains("%files%"))
            {
                // Expands to the PC-Check\Files folder under the roaming AppData path, for example
                // "...\AppData\Roaming\PC-Check\Files".
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%files%", System.Environment.ExpandEnvironmentVariables("%APPDATA%") + @"\PC-Check" + @"\Files", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }


            if (MyLine.ToLower().Contains("%pccheckdir%"))
            {
                // owndir goes through ExpandEnvironmentVariables, so any %VAR% inside that path is
                // expanded before it is put into the line.
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%pccheckdir%", System.Environment.ExpandEnvironmentVariables(owndir), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }


            // The results text is built and escaped on every call, even when the line has no
            // %allresults%.
            string myfriendlyresults = GetFriendlyResults();
            // Double quotes become single quotes and ( ) > < | get a leading caret, the cmd.exe
            // escape character, so the text does not act as grouping, redirection or a pipe inside
            // a command line. For example, Ping (ok) > 5 becomes Ping ^(ok^) ^> 5.
            myfriendlyresults = System.Text.RegularExpressions.Regex.Replace(myfriendlyresults, "\"", "'", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            myfriendlyresults = myfriendlyresults.Replace("(", "^(");
            myfriendlyresults = myfriendlyresults.Replace(")", "^)");
            myfriendlyresults = myfriendlyresults.Replace(">", "^>");
            myfriendlyresults = myfriendlyresults.Replace("<", "^<");
            myfriendlyresults = myfriendlyresults.Replace("|", "^|");

            if (MyLine.ToLower().Contains("%allresults%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%allresults%", myfriendlyresults, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }


            // Short date and long time follow the current culture. Colons become dashes and
            // slashes become dots so the text fits a file name: a time of 12:30:15 becomes
            // 12-30-15, and a date with slashes gets dots. Other separators and any AM/PM suffix
            // stay as they are.
            string current_timestamp = (System.DateTime.Now.ToShortDateString() + "_" + System.DateTime.Now.ToLongTimeString()).Replace(":", "-");
            current_timestamp = current_timestamp.Replace("/", ".");
            if (MyLine.ToLower().Contains("%timestamp%"))
            {
                returnvalue = System.Text.RegularExpressions.Regex.Replace(returnvalue, "%timestamp%", current_timestamp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }


            return returnvalue;
        }

        /// <summary>
        /// Reads one config file and appends its checks after those already in MyChecks. The file
        /// is decoded with Encoding.Default, the system ANSI code page. File-wide keys such as
        /// mode, user buttons and scripts are looked up on every line, inside a section or not.
        /// Check keys only take effect after a section header, through addTocount or
        /// readnetworkspeedtest.
        /// </summary>
        private void ReadConfigFile(string MyFileName)
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: ReadConfigFile()");
            }

            // Raw text of per-section options. The code converts it to flags or numbers only after
            // each key line is read.
            string MyWarning = "";
            string MyError = "";
            string MyExplainButtonAllways = "";

            string MyExplainWindowLarge = "";
            string MyShowUniversalWindow = "";
            // Reset at each section header, like MyShowUniversalWindow, MyWarning and MyError, so
            // a value from one check does not carry over into the next.
            string myreverse = "";

            // Only used, upper-cased, in the message written to the info box after the file is
            // read.
            string mymode = "";

            // Per-file script settings. They are collected over the whole file and appended once
            // after the loop, so each script list gets one entry for each file read without error.
            string myprerun = "";
            string mypostrun = "";
            string mypostruneror = "";
            string myshowscriptwindow = "";


            try
            {
                string line = "";

                int tmp_CountChecksLocal = 0;

                // addTocount is true while the lines belong to a regular check and sends key lines
                // into MyChecks[gl_CheckCount]. readnetworkspeedtest sends them into slot 0
                // instead. Both start false, so lines before the first header change no check.
                bool addTocount = false;
                bool readnetworkspeedtest = false;


                // A missing or unreadable file throws here and lands in the catch below, which
                // shows the message and calls LoadDefaultConfig.
                StreamReader file = new StreamReader(MyFileName, System.Text.Encoding.Default);
                // Peek returns -1 at end of stream, so the loop reads every line, including a last
                // line without a newline.
                while (file.Peek() != -1)
                {

                    line = file.ReadLine();

                    mymode = GetLineWithEqual_only_when_value(line, "mode", mymode);


                    gl_UserButton1Text = GetLineWithEqual_only_when_value(line, "userbutton1text", gl_UserButton1Text);
                    gl_UserButton1Program = GetLineWithEqual_only_when_value(line, "userbutton1program", gl_UserButton1Program);

                    gl_UserButton2Text = GetLineWithEqual_only_when_value(line, "userbutton2text", gl_UserButton2Text);
                    gl_UserButton2Program = GetLineWithEqual_only_when_value(line, "userbutton2program", gl_UserButton2Program);

                    gl_UserButton3Text = GetLineWithEqual_only_when_value(line, "userbutton3text", gl_UserButton3Text);
                    gl_UserButton3Program = GetLineWithEqual_only_when_value(line, "userbutton3program", gl_UserButton3Program);

                    gl_UserButton4Text = GetLineWithEqual_only_when_value(line, "userbutton4text", gl_UserButton4Text);
                    gl_UserButton4Program = GetLineWithEqual_only_when_value(line, "userbutton4program", gl_UserButton4Program);

                    gl_UserButton5Text = GetLineWithEqual_only_when_value(line, "userbutton5text", gl_UserButton5Text);
                    gl_UserButton5Program = GetLineWithEqual_only_when_value(line, "userbutton5program", gl_UserButton5Program);

                    gl_ExplainButtonsText = GetLineWithEqual(line, "explainbuttonstext", gl_ExplainButtonsText);


                    myprerun = GetLineWithEqual(line, "prerunscript", myprerun);
                    mypostrun = GetLineWithEqual(line, "postrunscript", mypostrun);
                    mypostruneror = GetLineWithEqual(line, "postrunerrorscript", mypostruneror);
                    myshowscriptwindow = GetLineWithEqual(line, "scriptsshowwindow", myshowscriptwindow);

                    if (IsCheckLineBegin(line))
                    {
                        // When universal checks are disabled, a section of type universal takes no
                        // slot, and its lines are skipped until the next section.
                        if (gl_UniversalChecksAreAllowed == false && GetCheckTypeFromLine(line) == "universal")
                        {
                            if (gl_loglevel > 0)
                            {
                                logg("Universal checks not allowed by .ini");
                            }
                            addTocount = false;
                            readnetworkspeedtest = false;
                        }
                        else
                        {
                            // Claims the next slot. MyChecks must hold more slots than the total
                            // number of checks across all files; an index past its end throws and
                            // lands in the outer catch.
                            gl_CheckCount = gl_CheckCount + 1;
                            // The type is set before ClearCheckValues runs. The per-section raw
                            // strings are cleared next so options from the previous section do not
                            // leak into this one.
                            MyChecks[gl_CheckCount].Type = GetCheckTypeFromLine(line);
                            ClearCheckValues();
                            myreverse = "";
                            MyShowUniversalWindow = "";
                            MyWarning = "";
                            MyError = "";

                            // A speed-test section hands its slot back by lowering the count
                            // again, and its settings go to slot 0. For example, at gl_CheckCount
                            // 3 the header raises it to 4, tags slot 4 as networkspeedtest and
                            // lowers it back to 3, so the next regular section reuses slot 4 and
                            // overwrites that type.
                            if (MyChecks[gl_CheckCount].Type == "networkspeedtest")
                            {
                                if (gl_NetworkSpeedtest == true)
                                {
                                    readnetworkspeedtest = true;
                                }
                                // addTocount is false even when gl_NetworkSpeedtest is off; in
                                // that case readnetworkspeedtest also stays false and every key of
                                // the section is ignored.
                                addTocount = false;
                                gl_CheckCount = gl_CheckCount - 1;
                            }
                            else
                            {
                                // One entry per regular check, added in slot order, naming the
                                // file the check came from.
                                gl_CheckBelongsToConfigFile.Add(MyFileName);
                                addTocount = true;
                                readnetworkspeedtest = false;
                                // tmp_CountChecksLocal counts only this file's checks, for the
                                // summary message at the end.
                                tmp_CountChecksLocal = tmp_CountChecksLocal + 1;
                                gl_CountChecksOverall = gl_CountChecksOverall + 1;
                            }

                        }
                    }
                    else
                    {
                        // These two flags are reset on every line. Only "true" sets a property;
                        // ClearCheckValues set it to false at the section start.
                        MyExplainButtonAllways = "False";
                        MyExplainWindowLarge = "False";

                        if (addTocount == true)
                        {
                            // GetLine gets the current value as its fallback, so each key line
                            // updates only the property it names and leaves the rest of the slot
                            // as it was.
                            MyChecks[gl_CheckCount].LabelDescText = GetLine(line, "title", MyChecks[gl_CheckCount].LabelDescText);
                            MyChecks[gl_CheckCount].ExplainHeadline = GetLine(line, "explainheadline", MyChecks[gl_CheckCount].ExplainHeadline);
                            MyChecks[gl_CheckCount].ExplainText = GetLine(line, "explaintext", MyChecks[gl_CheckCount].ExplainText);
                            MyChecks[gl_CheckCount].ExplainLink = GetLine(line, "explainlink", MyChecks[gl_CheckCount].ExplainLink);
                            MyChecks[gl_CheckCount].ExplainLink1Text = GetLine(line, "explainlink1text", MyChecks[gl_CheckCount].ExplainLink1Text);
                            MyChecks[gl_CheckCount].ExplainLink2Text = GetLine(line, "explainlink2text", MyChecks[gl_CheckCount].ExplainLink2Text);
                            MyChecks[gl_CheckCount].ExplainLink3Text = GetLine(line, "explainlink3text", MyChecks[gl_CheckCount].ExplainLink3Text);

                            MyChecks[gl_CheckCount].ExplainLink1Program = GetLine(line, "explainlink1program", MyChecks[gl_CheckCount].ExplainLink1Program);
                            MyChecks[gl_CheckCount].ExplainLink2Program = GetLine(line, "explainlink2program", MyChecks[gl_CheckCount].ExplainLink2Program);
                            MyChecks[gl_CheckCount].ExplainLink3Program = GetLine(line, "explainlink3program", MyChecks[gl_CheckCount].ExplainLink3Program);

                            MyChecks[gl_CheckCount].Host = GetLine(line, "host", MyChecks[gl_CheckCount].Host);
                            MyChecks[gl_CheckCount].Service = GetLine(line, "service", MyChecks[gl_CheckCount].Service);
                            MyChecks[gl_CheckCount].Process = GetLine(line, "process", MyChecks[gl_CheckCount].Process);
                            MyChecks[gl_CheckCount].TcpPort = GetLine(line, "tcpport", MyChecks[gl_CheckCount].TcpPort);
                            MyChecks[gl_CheckCount].AdGroup = GetLine(line, "adgroup", MyChecks[gl_CheckCount].AdGroup);
                            MyChecks[gl_CheckCount].RegistryKey = GetLine(line, "registrykey", MyChecks[gl_CheckCount].RegistryKey);
                            MyChecks[gl_CheckCount].RegistryAttribute = GetLine(line, "registryattribute", MyChecks[gl_CheckCount].RegistryAttribute);
                            MyChecks[gl_CheckCount].RegistryExpected = GetLine(line, "registryexpected", MyChecks[gl_CheckCount].RegistryExpected);

                            MyChecks[gl_CheckCount].Filename = GetLine(line, "filename", MyChecks[gl_CheckCount].Filename);
                            MyChecks[gl_CheckCount].FileContent = GetLine(line, "filecontent", MyChecks[gl_CheckCount].FileContent);
                            MyChecks[gl_CheckCount].EventlogType = GetLine(line, "eventlogtype", MyChecks[gl_CheckCount].EventlogType);
                            MyChecks[gl_CheckCount].EventlogSeverity = GetLine(line, "eventlogseverity", MyChecks[gl_CheckCount].EventlogSeverity);
                            MyChecks[gl_CheckCount].EventlogTimerange = GetLine(line, "eventlogtimerange", MyChecks[gl_CheckCount].EventlogTimerange);
                            MyChecks[gl_CheckCount].EventlogIds = GetLine(line, "eventlogids", MyChecks[gl_CheckCount].EventlogIds);

                            MyChecks[gl_CheckCount].Foldername = GetLine(line, "foldername", MyChecks[gl_CheckCount].Foldername);

                            MyChecks[gl_CheckCount].Command = GetLine(line, "command", MyChecks[gl_CheckCount].Command);
                            MyChecks[gl_CheckCount].ExpectedText = GetLine(line, "expectedtext", MyChecks[gl_CheckCount].ExpectedText);
                            MyChecks[gl_CheckCount].AlternateOkText = GetLine(line, "alternateoktext", MyChecks[gl_CheckCount].AlternateOkText);
                            MyChecks[gl_CheckCount].AlternateErrorText = GetLine(line, "alternateerrortext", MyChecks[gl_CheckCount].AlternateErrorText);
                            MyChecks[gl_CheckCount].Url1 = GetLine(line, "url1", MyChecks[gl_CheckCount].Url1);
                            MyChecks[gl_CheckCount].Url2 = GetLine(line, "url2", MyChecks[gl_CheckCount].Url2);
                            MyChecks[gl_CheckCount].Url3 = GetLine(line, "url3", MyChecks[gl_CheckCount].Url3);
                            MyChecks[gl_CheckCount].Drives = GetLine(line, "drives", MyChecks[gl_CheckCount].Drives);
                            MyChecks[gl_CheckCount].Devices = GetLine(line, "devices", MyChecks[gl_CheckCount].Devices);
                            MyChecks[gl_CheckCount].WindowTitle = GetLine(line, "windowtitle", MyChecks[gl_CheckCount].WindowTitle);
                            MyChecks[gl_CheckCount].Wlans = GetLine(line, "wlan", MyChecks[gl_CheckCount].Wlans);
                            MyChecks[gl_CheckCount].Certificates = GetLine(line, "certificates", MyChecks[gl_CheckCount].Certificates);
                            // Copied on every line of the section from the file-wide value current
                            // at that line. An explainbuttonstext line that comes after a section
                            // has ended does not reach that section's check.
                            MyChecks[gl_CheckCount].ExplainButtonsText = gl_ExplainButtonsText;

                            MyExplainButtonAllways = GetLine(line, "alwaysshowexplainbutton", MyExplainButtonAllways);
                            MyExplainWindowLarge = GetLine(line, "largewindow", MyExplainWindowLarge);
                            MyShowUniversalWindow = GetLine(line, "showuniversalwindow", MyShowUniversalWindow);
                            myreverse = GetLine(line, "reverse", myreverse);


                            MyWarning = GetLine(line, "warning", MyWarning);
                            MyError = GetLine(line, "error", MyError);


                            if (MyExplainButtonAllways.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].AlwaysShowExplainButton = true;
                            }
                            if (MyExplainWindowLarge.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].LargeWindow = true;
                            }
                            // Showing the universal window is turned off again when started from
                            // the launcher or in hidden mode, so those runs never get that window
                            // even when the file asks for it.
                            if (MyShowUniversalWindow.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].ShowUniversalWindow = true;

                                if (gl_CalledFromLauncher == true)
                                {
                                    MyChecks[gl_CheckCount].ShowUniversalWindow = false;
                                }
                                if (gl_Hidden == true)
                                {
                                    MyChecks[gl_CheckCount].ShowUniversalWindow = false;
                                }

                            }
                            // An explicit "false" clears the flag. Any other value leaves whatever
                            // ClearCheckValues or an earlier line set.
                            if (MyShowUniversalWindow.Trim().ToLower() == "false")
                            {
                                MyChecks[gl_CheckCount].ShowUniversalWindow = false;
                            }

                            // Only "true" or "false", after trimming and ignoring case, change
                            // Reverse; any other text leaves it unchanged.
                            if (myreverse.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].Reverse = true;
                            }
                            if (myreverse.Trim().ToLower() == "false")
                            {
                                MyChecks[gl_CheckCount].Reverse = false;
                            }


                            // An empty or non-numeric threshold leaves the 0 of ClearCheckValues.
                            // Parsing uses the current culture, so "1.5" and "1,5" depend on the
                            // locale.
                            try
                            {
                                MyChecks[gl_CheckCount].WarningValue = double.Parse(MyWarning);
                            }
                            catch (System.Exception)
                            {
                            }

                            try
                            {
                                // Same as the warning threshold above: a failed parse keeps the
                                // earlier value.
                                MyChecks[gl_CheckCount].ErrorValue = double.Parse(MyError);
                            }
                            catch (System.Exception)
                            {
                            }


                        }

                        // A speed-test section fills only the text, link and largewindow fields of
                        // slot 0; the other keys are ignored.
                        if (readnetworkspeedtest == true)
                        {
                            MyChecks[0].LabelDescText = GetLine(line, "title", MyChecks[0].LabelDescText);
                            MyChecks[0].ExplainHeadline = GetLine(line, "explainheadline", MyChecks[0].ExplainHeadline);
                            MyChecks[0].ExplainText = GetLine(line, "explaintext", MyChecks[0].ExplainText);
                            MyChecks[0].ExplainLink = GetLine(line, "explainlink", MyChecks[0].ExplainLink);
                            MyChecks[0].ExplainLink1Text = GetLine(line, "explainlink1text", MyChecks[0].ExplainLink1Text);
                            MyChecks[0].ExplainLink2Text = GetLine(line, "explainlink2text", MyChecks[0].ExplainLink2Text);
                            MyChecks[0].ExplainLink3Text = GetLine(line, "explainlink3text", MyChecks[0].ExplainLink3Text);

                            MyChecks[0].ExplainLink1Program = GetLine(line, "explainlink1program", MyChecks[0].ExplainLink1Program);
                            MyChecks[0].ExplainLink2Program = GetLine(line, "explainlink2program", MyChecks[0].ExplainLink2Program);
                            MyChecks[0].ExplainLink3Program = GetLine(line, "explainlink3program", MyChecks[0].ExplainLink3Program);

                            // Reset to "no" on every line because it still holds "False" from the
                            // line start. Without the reset, every speed-test line that has no
                            // largewindow key would match "false" and clear LargeWindow.
                            MyExplainWindowLarge = "no";
                            MyExplainWindowLarge = GetLine(line, "largewindow", MyExplainWindowLarge);
                            if (MyExplainWindowLarge.Trim().ToLower() == "true")
                            {
                                MyChecks[0].LargeWindow = true;
                            }
                            if (MyExplainWindowLarge.Trim().ToLower() == "false")
                            {
                                MyChecks[0].LargeWindow = false;
                            }
                        }

                    }

                }
                // Reached only when reading completes. The lists below then get exactly one entry
                // each for this file.
                file.Close();

                gl_PreRunScripts.Add(myprerun);
                gl_PostRunScripts.Add(mypostrun);
                gl_PostRunErrorScripts.Add(mypostruneror);
                // Only the text "true" shows script windows; a missing or other value adds false.
                if (myshowscriptwindow.ToLower().Trim() == "true")
                {
                    gl_ScriptsShowWindow.Add(true);
                }
                else
                {
                    gl_ScriptsShowWindow.Add(false);
                }

                mymode = mymode.ToUpper();

                // Reports the upper-cased mode, the file name and the number of regular checks
                // taken from this file.
                LoggToInfoTextBox(mymode + " - " + MyFileName + gls(" wurde angewendet - ") + tmp_CountChecksLocal.ToString() + " Check(s)");

            }
            catch (System.Exception exc)
            {
                // Any exception in reading or parsing, such as a missing file or a slot index past
                // the array end, shows the message and falls back to LoadDefaultConfig. In that
                // case the script lists get no entry for this file.
                MessageBox.Show("Read: " + exc.Message);
                LoadDefaultConfig();
            }


            if (gl_loglevel > 1)
            {
                logg("method end: ReadConfigFile()");
            }
        }

        /// <summary>
        /// Connects to the host and port of slot gl_portcheck_number and stores the connect time in
        /// milliseconds as text, or "&lt;timeout&gt;". The running flag lets only the first call
        /// per slot do the work; this method never clears it, so later timer ticks for that slot
        /// return at once. The timer state argument o is not used.
        /// </summary>
        private void PortcheckTimerCallback(Object o)
        {
            if (portcheck_timer_running[gl_portcheck_number] == false)
            {
                portcheck_timer_running[gl_portcheck_number] = true;

                portcheck_timeout[gl_portcheck_number] = 20;
                if (portcheck_timeout[gl_portcheck_number] < 1)
                {
                    portcheck_timeout[gl_portcheck_number] = 10;
                }

                // Cleared before the work starts; the guard below then lets only the first
                // finished attempt write a result.
                portcheck_done[gl_portcheck_number] = false;

                string ipaddress = portcheck_host[gl_portcheck_number];
                // IPv4 literals are used directly, and other names are resolved through DNS,
                // taking the first address returned. A failed lookup sleeps half a second and
                // returns without writing portcheck_returnvalue, so the slot keeps its previous
                // value.
                if (IsIpv4Address(ipaddress) == true)
                {
                    ipaddress = portcheck_host[gl_portcheck_number];
                }
                else
                {
                    try
                    {
                        ipaddress = Dns.GetHostEntry(portcheck_host[gl_portcheck_number]).AddressList[0].ToString();
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(500);
                        return;
                    }
                }

                if (gl_loglevel >= 1)
                {
                    logg("IP address is: " + ipaddress);
                }

                


                // The span measured covers only the TcpClient constructor, which resolves nothing
                // more here and makes a blocking connect.
                DateTime startTcp = DateTime.Now;

                try
                {
                    // The connected client is stored in tcpclnt for this slot and stays open after
                    // this method returns.
                    tcpclnt[gl_portcheck_number] = new TcpClient(ipaddress, portcheck_port[gl_portcheck_number]);
                }
                catch (Exception)
                {
                    // Any connect failure, whether refused, unreachable or a timeout from the OS,
                    // is recorded the same way as "<timeout>".
                    portcheck_returnvalue[gl_portcheck_number] = "<timeout>";
                    return;
                }


                TimeSpan difference = DateTime.Now - startTcp;
                // The whole span in full milliseconds; a connect of 1.2 s reports 1200. Zero
                // becomes 1, so a value of 0 never looks like "no result".
                double aPortcheckValue = Math.Floor(difference.TotalMilliseconds);

                if (aPortcheckValue == 0)
                {
                    aPortcheckValue = 1;
                }

                if (portcheck_done[gl_portcheck_number] == false)
                {
                    portcheck_done[gl_portcheck_number] = true;
                    portcheck_returnvalue[gl_portcheck_number] = aPortcheckValue.ToString();
                    // After writing the result the callback thread waits half a second before it
                    // returns.
                    Thread.Sleep(500);
                }

            }

            return;
        }

        /// <summary>
        /// Same flow as PortcheckTimerCallback, but the host and port come from the _wa arrays
        /// while the running, done, timeout, client and return-value state comes from the _ic
        /// arrays, all at index gl_portcheck_number_ic. The host is always passed through
        /// Dns.GetHostEntry, and a failed lookup writes "&lt;timeout&gt;".
        /// </summary>
        private void PortcheckTimerCallback_wa(Object o)
        {
            if (portcheck_timer_running_ic[gl_portcheck_number_ic] == false)
            {
                portcheck_timer_running_ic[gl_portcheck_number_ic] = true;

                portcheck_timeout_ic[gl_portcheck_number_ic] = 20;
                if (portcheck_timeout_ic[gl_portcheck_number_ic] < 1)
                {
                    portcheck_timeout_ic[gl_portcheck_number_ic] = 10;
                }

                System.Net.IPAddress MyDns = null;

                portcheck_done_ic[gl_portcheck_number_ic] = false;

                try
                {
                    MyDns = Dns.GetHostEntry(portcheck_host_wa[gl_portcheck_number_ic]).AddressList[0];
                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    Thread.Sleep(500);
                    return;
                }

                DateTime startTcp = DateTime.Now;

                try
                {
                    // The client stays open in tcpclnt_ic; the _ic callbacks below close it right
                    // after connecting.
                    tcpclnt_ic[gl_portcheck_number_ic] = new TcpClient(MyDns.ToString(), portcheck_port_wa[gl_portcheck_number_ic]);
                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    return;
                }


                TimeSpan difference = DateTime.Now - startTcp;
                double aPortcheckValue = Math.Floor(difference.TotalMilliseconds);

                if (aPortcheckValue == 0)
                {
                    aPortcheckValue = 1;
                }

                if (portcheck_done_ic[gl_portcheck_number_ic] == false)
                {
                    portcheck_done_ic[gl_portcheck_number_ic] = true;
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = aPortcheckValue.ToString();

                    Thread.Sleep(500);
                }

            }

            return;
        }

        /// <summary>
        /// Uses host and port from the _ic arrays. After connecting it closes the stream and the
        /// client before stopping the clock, so the time reported includes the close. A failed
        /// lookup or connect writes "&lt;timeout&gt;".
        /// </summary>
        private void PortcheckTimerCallback_ic1(Object o)
        {
            if (portcheck_timer_running_ic[gl_portcheck_number_ic] == false)
            {
                portcheck_timer_running_ic[gl_portcheck_number_ic] = true;

                portcheck_timeout_ic[gl_portcheck_number_ic] = 20;
                if (portcheck_timeout_ic[gl_portcheck_number_ic] < 1)
                {
                    portcheck_timeout_ic[gl_portcheck_number_ic] = 10;
                }

                System.Net.IPAddress MyDns = null;

                portcheck_done_ic[gl_portcheck_number_ic] = false;

                try
                {
                    MyDns = Dns.GetHostEntry(portcheck_host_ic[gl_portcheck_number_ic]).AddressList[0];
                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    Thread.Sleep(500);
                    return;
                }

                DateTime startTcp = DateTime.Now;

                try
                {
                    tcpclnt_ic[gl_portcheck_number_ic] = new TcpClient(MyDns.ToString(), portcheck_port_ic[gl_portcheck_number_ic]);

                    // Closing inside the try means a failure while closing is also reported as
                    // "<timeout>".
                    tcpclnt_ic[gl_portcheck_number_ic].GetStream().Close();
                    tcpclnt_ic[gl_portcheck_number_ic].Close();

                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    return;
                }


                TimeSpan difference = DateTime.Now - startTcp;
                double aPortcheckValue = Math.Floor(difference.TotalMilliseconds);

                if (aPortcheckValue == 0)
                {
                    aPortcheckValue = 1;
                }

                if (portcheck_done_ic[gl_portcheck_number_ic] == false)
                {
                    portcheck_done_ic[gl_portcheck_number_ic] = true;
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = aPortcheckValue.ToString();

                    Thread.Sleep(500);
                }

            }

            return;
        }

        /// <summary>
        /// Same flow as PortcheckTimerCallback_ic1 on the same _ic slot state; it also logs "Host
        /// unknown" when the lookup fails and logging is on.
        /// </summary>
        private void PortcheckTimerCallback_ic2(Object o)
        {
            if (portcheck_timer_running_ic[gl_portcheck_number_ic] == false)
            {
                portcheck_timer_running_ic[gl_portcheck_number_ic] = true;

                portcheck_timeout_ic[gl_portcheck_number_ic] = 20;
                if (portcheck_timeout_ic[gl_portcheck_number_ic] < 1)
                {
                    portcheck_timeout_ic[gl_portcheck_number_ic] = 10;
                }

                System.Net.IPAddress MyDns = null;

                portcheck_done_ic[gl_portcheck_number_ic] = false;

                try
                {
                    MyDns = Dns.GetHostEntry(portcheck_host_ic[gl_portcheck_number_ic]).AddressList[0];
                }
                catch (Exception)
                {
                    if (gl_loglevel > 0)
                    {
                        logg("Host unknown");
                    }

                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    Thread.Sleep(500);
                    return;
                }

                DateTime startTcp = DateTime.Now;

                try
                {
                    tcpclnt_ic[gl_portcheck_number_ic] = new TcpClient(MyDns.ToString(), portcheck_port_ic[gl_portcheck_number_ic]);

                    tcpclnt_ic[gl_portcheck_number_ic].GetStream().Close();
                    tcpclnt_ic[gl_portcheck_number_ic].Close();

                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    return;
                }


                TimeSpan difference = DateTime.Now - startTcp;
                double aPortcheckValue = Math.Floor(difference.TotalMilliseconds);

                if (aPortcheckValue == 0)
                {
                    aPortcheckValue = 1;
                }

                if (portcheck_done_ic[gl_portcheck_number_ic] == false)
                {
                    portcheck_done_ic[gl_portcheck_number_ic] = true;
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = aPortcheckValue.ToString();

                    Thread.Sleep(500);
                }

            }

            return;
        }

        /// <summary>
        /// Same body as PortcheckTimerCallback_ic2, working on the same arrays and on the slot
        /// given by gl_portcheck_number_ic.
        /// </summary>
        private void PortcheckTimerCallback_ic3(Object o)
        {
            if (portcheck_timer_running_ic[gl_portcheck_number_ic] == false)
            {
                portcheck_timer_running_ic[gl_portcheck_number_ic] = true;

                portcheck_timeout_ic[gl_portcheck_number_ic] = 20;
                if (portcheck_timeout_ic[gl_portcheck_number_ic] < 1)
                {
                    portcheck_timeout_ic[gl_portcheck_number_ic] = 10;
                }

                System.Net.IPAddress MyDns = null;

                portcheck_done_ic[gl_portcheck_number_ic] = false;

                try
                {
                    MyDns = Dns.GetHostEntry(portcheck_host_ic[gl_portcheck_number_ic]).AddressList[0];
                }
                catch (Exception)
                {
                    if (gl_loglevel > 0)
                    {
                        logg("Host unknown");
                    }

                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    Thread.Sleep(500);
                    return;
                }

                DateTime startTcp = DateTime.Now;

                try
                {
                    tcpclnt_ic[gl_portcheck_number_ic] = new TcpClient(MyDns.ToString(), portcheck_port_ic[gl_portcheck_number_ic]);

                    tcpclnt_ic[gl_portcheck_number_ic].GetStream().Close();
                    tcpclnt_ic[gl_portcheck_number_ic].Close();

                }
                catch (Exception)
                {
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = "<timeout>";
                    return;
                }


                TimeSpan difference = DateTime.Now - startTcp;
                double aPortcheckValue = Math.Floor(difference.TotalMilliseconds);

                if (aPortcheckValue == 0)
                {
                    aPortcheckValue = 1;
                }

                if (portcheck_done_ic[gl_portcheck_number_ic] == false)
                {
                    portcheck_done_ic[gl_portcheck_number_ic] = true;
                    portcheck_returnvalue_ic[gl_portcheck_number_ic] = aPortcheckValue.ToString();

                    Thread.Sleep(500);
                }

            }

            return;
        }

        public string GetOwnIp()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: GetOwnIp()");
            }

            string aipaddress = "0.0.0.0";
            try
            {
                IPAddress[] dns = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                foreach (IPAddress dnsip in dns)
                {
                    if (dnsip.AddressFamily.ToString() == "InterNetwork")
                        dnsip.ToString();
                }


                // Uses the first IPv4 gateway of an interface that is up and not loopback. If
                // there is none, the gateway stays empty and the local IP is used below.
                var ip =
                    NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.OperationalStatus == OperationalStatus.Up)
                        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                        .Select(g => g?.Address)
                        .Where(a => a != null)
                        .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                if (ip != null)
                {
                    // Written only when a gateway is found; otherwise own_defaultgateway keeps
                    // whatever value it already had.
                    own_defaultgateway = ip.ToString();
                }

                // Connecting a UDP socket sends no packet. It only makes the OS pick a route, so
                // LocalEndPoint shows the address of the interface that would carry traffic to
                // 8.8.8.8. The port number plays no part in choosing it.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    socket.Connect("8.8.8.8", 65530);
                    IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                    aipaddress = endPoint.Address.ToString();
                }
            }
            catch (Exception)
            {
            }

            own_gatewayoripaddress = own_defaultgateway;
            if (own_defaultgateway == "0.0.0.0" || own_defaultgateway == "")
            {
                own_gatewayoripaddress = aipaddress;
            }

            if (gl_loglevel > 1)
            {
                logg("method end: GetOwnIp()");
            }

            return aipaddress;
        }

        /// <summary>
        /// Builds a readable OS name from the Windows NT CurrentVersion registry values:
        /// ProductName, then a release label, then the bitness. For example, ProductName "Windows
        /// 10 Pro", DisplayVersion "X1" and CurrentBuildNumber "22000" give "Windows 11 Pro X1 (64
        /// bit)". Each read is guarded, so a missing value only drops its part.
        /// </summary>
        string GetWin10Release()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: GetWin10Release()");
            }

            string ret = "";

            try
            {
                // Registry.GetValue returns the given default "" when the value is missing, and
                // null when the key is missing; ToString on null throws and is caught, leaving "".
                ret = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "").ToString();
            }
            catch (Exception)
            {
            }


            string myReleaseId = "";
            try
            {
                myReleaseId = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId", "").ToString();
            }
            catch (Exception)
            {
            }


            string myRDisplayVersion = "";
            try
            {
                myRDisplayVersion = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "DisplayVersion", "").ToString();
                // A DisplayVersion of two or more characters replaces ReleaseId, so the newer
                // label wins when both exist.
                if (myRDisplayVersion.Length > 1)
                {
                    myReleaseId = myRDisplayVersion;
                }
            }
            catch (Exception)
            {
            }



            if (myReleaseId.Length > 1)
            {
                ret = ret + " " + myReleaseId;
            }


            string myCurrentBuildNumber = "";
            try
            {
                myCurrentBuildNumber = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuildNumber", "").ToString();
                // The build number is appended only when no release label of two or more
                // characters was found, so the string never shows both.
                if (myReleaseId.Length < 2 && myCurrentBuildNumber.Length > 1)
                {
                    ret = ret + " " + myCurrentBuildNumber;
                }
            }
            catch (Exception)
            {
            }


            try
            {
                // A build number of 22000 or more renames "Windows 10" in the product name to
                // "Windows 11". A missing or non-numeric build number fails the parse, and the
                // name is kept.
                if (int.Parse(myCurrentBuildNumber) >= 22000)
                {
                    ret = ret.Replace("Windows 10", "Windows 11");
                }
            }
            catch (Exception)
            {
            }

            // gl_Architecture64bit must be set before this call. Exactly one of the two suffixes
            // is added.
            if (gl_Architecture64bit == false)
            {
                ret = ret + " (32 bit)";
            }

            if (gl_Architecture64bit == true)
            {
                ret = ret + " (64 bit)";
            }



            if (gl_loglevel > 1)
            {
                logg("method end: GetWin10Release()");
            }

            return ret;
        }

        /// <summary>
        /// return a timestamp like "2012-12-04 12-30-15"
        /// </summary>
        /// <returns></returns>
        string GetTimestamp()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: GetTimestamp()");
            }

            // Each part is padded to two digits where needed, so 7 becomes "07". Digits come from
            // int.ToString, so the result does not depend on date formats the way the %timestamp%
            // value of ReplaceScriptVariables does.
            string myYear = System.DateTime.Now.Year.ToString();
            string myMonth = System.DateTime.Now.Month.ToString();
            if (myMonth.Length == 1)
            {
                myMonth = "0" + myMonth;
            }
            string myDay = System.DateTime.Now.Day.ToString();
            if (myDay.Length == 1)
            {
                myDay = "0" + myDay;
            }
            string myHour = System.DateTime.Now.Hour.ToString();
            if (myHour.Length == 1)
            {
                myHour = "0" + myHour;
            }
            string myMinute = System.DateTime.Now.Minute.ToString();
            if (myMinute.Length == 1)
            {
                myMinute = "0" + myMinute;
            }
            string mySecond = System.DateTime.Now.Second.ToString();
            if (mySecond.Length == 1)
            {
                mySecond = "0" + mySecond;
            }

            // Dashes stand in for colons in the time, so the result can be used in file names.
            string mRet = (myYear + "-" + myMonth + "-" + myDay + " " + myHour + "-" + myMinute + "-" + mySecond);                    

            if (gl_loglevel > 1)
            {
                logg("method end: GetTimestamp()");
            }

            return mRet;
        }


    }
}
