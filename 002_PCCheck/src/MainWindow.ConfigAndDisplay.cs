/*
 * Copies the configuration from the ConfigShare, or from the program folder, into the user's
 * profile and builds the window's numbered checks from the *.cfg files there. It also drives the
 * 24 check rows, the separators, the speed-test block, the upload text and the user buttons.
 * CopyConfigFiles, CfgsBereinigen and CopyFiles (or CopyFiles_LocalInstall) bring the files in
 * place. CreateChecksFromConfigFiles then reads each file's header into the Order arrays, sorts
 * the files and lets ReadConfigFile fill MyChecks from slot 1 upward, while slot 0 feeds the
 * speed-test line. The display methods reach the rows through parallel control arrays where index
 * 0 is row 1, and ReplaceVariables fills the %name% placeholders of a check text each time it is
 * shown. Logging, process starts and tones are small helpers for the rest of the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;

namespace PC_Check
{
    /// <summary>
    /// Start, configuration, display and helper members of the main window.
    /// </summary>
    public partial class MainWindow : Window
    {
        int gl_HistoryFilenamesCount = 0;
        bool gl_LauncherWasAlreadyStarted = true;
        bool gl_PostRunScripts_Done = false;
        bool gl_PostRunErrorScripts_Done = false;
        bool gl_RescueSpeedtestDestinationReachableVisibility = false;
        bool gl_RescueSpeedtestExplanationVisibility = false;

        // Worker threads; Window_Closing aborts those still running.
        System.Threading.Thread ThreadUniversalStatus;
        System.Threading.Thread ThreadUserAccount;
        System.Threading.Thread ThreadSpeedtest;
        System.Threading.Thread ThreadLockedOutStatus;

        #region logging and messages
        /// <summary>
        /// Appends one timestamped line to PC-Check.log in %LOCALAPPDATA%\PC-Check, ANSI. The
        /// callers decide by gl_loglevel what is logged; a failed write is ignored.
        /// </summary>
        public void logg(string logtext)
        {
            // The time is taken once, before the write, and formatted with the current culture's
            // short date and long time patterns.
            DateTime now = DateTime.Now;
            try
            {
                // Opened in append mode and closed again for every line, so the log file is not
                // held open between calls; Encoding.Default is the system's default encoding.
                StreamWriter sw1 = new StreamWriter(localresultpath + "\\PC-Check.log", true, Encoding.Default);
                sw1.WriteLine(now.ToShortDateString() + " " + now.ToLongTimeString() + "    " + logtext);
                sw1.Close();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Keeps a line for the info dialog (gl_TextBoxLog) and logs it from log level 1.
        /// </summary>
        private void LoggToInfoTextBox(string logtext)
        {
            // The text only grows here; CreateChecksFromConfigFiles empties it at its start, so it
            // describes the last build of the checks.
            gl_TextBoxLog = gl_TextBoxLog + logtext + Environment.NewLine;
            if (gl_loglevel > 0) { logg(logtext); }
        }

        /// <summary>
        /// Shows a modal message box; the caller waits until the user closes it.
        /// </summary>
        public void msg(string text)
        {
            MessageBox.Show(text);
        }
        #endregion

        #region StartProcess
        /// <summary>
        /// Starts a program without a console window; with wait true the caller blocks until it
        /// ends. Errors are shown, not thrown.
        /// </summary>
        public void StartProcess(string befehl, string argumente, bool wait)
        {
            try
            {
                // UseShellExecute false is needed for CreateNoWindow to take effect; it also means
                // befehl is started as a program file and is not opened through a file
                // association.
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
                    // Blocks the calling thread until the program exits; from an event handler
                    // this is the UI thread, so the window does not react meanwhile.
                    Proc.WaitForExit();
                }
                // Close only releases this Process object; with wait false the started program
                // keeps running on its own.
                Proc.Close();
            }
            catch (Exception ex)
            {
                // A start failure, such as a missing program file, is logged from log level 1 and
                // always shown to the user.
                if (gl_loglevel > 0) { logg("StartProcess " + befehl + ": " + ex.Message); }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like StartProcess, but CreateNoWindow is false, so a console program started here
        /// gets its own visible console window.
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
                if (gl_loglevel > 0) { logg("StartProcess_WithWindow " + befehl + ": " + ex.Message); }
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region start: OS and IP, command line
        /// <summary>
        /// "-w:5" and "-p:5" pass "5"; anything that is not a whole number counts as 0.
        /// </summary>
        private int GetWaitTime(string MyValue)
        {
            int MyResult = 0;
            // Negative numbers are also turned into 0, so ":-3" gives 0; Trim lets " 5 " parse as
            // 5, while "5s" or "" give 0.
            if (!Int32.TryParse(MyValue.Trim(), out MyResult) || MyResult < 0) { MyResult = 0; }
            return MyResult;
        }

        /// <summary>
        /// Fills the OS line, the own IP address, gateway and MAC address.
        /// </summary>
        private void SetOsAndIp()
        {
            TextBoxOsVersion.Text = GetWin10Release();
            // The IP address is set first because the adapter search below finds the MAC address
            // by matching this text.
            own_ipaddress = GetOwnIp();
            own_macaddress = "";
            try
            {
                // Looks for the adapter whose unicast addresses include own_ipaddress, compared as
                // strings; if no adapter matches, own_macaddress stays empty.
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    bool MyFound = false;
                    foreach (UnicastIPAddressInformation MyAddress in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (MyAddress.Address.ToString() == own_ipaddress) { MyFound = true; }
                    }
                    if (MyFound)
                    {
                        // "AA-BB-CC-DD-EE-FF"
                        own_macaddress = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes());
                        // The first matching adapter wins; later adapters are not examined.
                        break;
                    }
                }
            }
            catch (Exception) { }
            // Runs even when the adapter search threw, since own_ipaddress was set before the try.
            TextBoxIpAddress.Text = own_ipaddress;
        }
        #endregion

        #region config files: copy and clean
        /// <summary>
        /// Copies the *.cfg files and LanguageSettings.conf of the ConfigShare into
        /// %APPDATA%\PC-Check, overwriting older copies.
        /// </summary>
        private void CopyConfigFiles()
        {
            try
            {
                // One try covers all copies, so the first file that fails ends the loop and only
                // its message is logged.
                foreach (string file in Directory.GetFiles(gl_ConfigShare, "*.cfg"))
                {
                    // Overwrite is true, so the user's copy is replaced whatever its date; a share
                    // copy always wins.
                    File.Copy(file, userconfigpath + "\\" + System.IO.Path.GetFileName(file), true);
                }
                if (File.Exists(gl_ConfigShare + "\\LanguageSettings.conf"))
                {
                    File.Copy(gl_ConfigShare + "\\LanguageSettings.conf", userconfigpath + "\\LanguageSettings.conf", true);
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("CopyConfigFiles: " + ex.Message); }
            }
        }

        /// <summary>
        /// Moves every local *.cfg that no longer stands on the ConfigShare into the Backup folder,
        /// so only the share's configuration is applied.
        /// </summary>
        private void CfgsBereinigen()
        {
            try
            {
                // The Backup folder below userconfigpath must already exist, since File.Copy does
                // not create folders; a failure ends the loop through the catch.
                foreach (string file in Directory.GetFiles(userconfigpath, "*.cfg"))
                {
                    string name = System.IO.Path.GetFileName(file);
                    // Files are matched by name only; a file that still exists on the share stays,
                    // and CopyConfigFiles refreshes its content.
                    if (!File.Exists(gl_ConfigShare + "\\" + name))
                    {
                        // Copy with overwrite followed by delete, so an earlier backup of the same
                        // name is replaced and does not block the move.
                        File.Copy(file, userconfigpath + "\\Backup\\" + name, true);
                        File.Delete(file);
                        if (gl_loglevel > 0) { logg("Config moved to Backup: " + name); }
                    }
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("CfgsBereinigen: " + ex.Message); }
            }
        }

        /// <summary>
        /// Copies the ConfigShare's Files folder (used by checks and scripts as %files%) into
        /// %APPDATA%\PC-Check\Files.
        /// </summary>
        private void CopyFiles()
        {
            // Same copy rules as CopyFolderFiles; the target is the folder that ReplaceVariables
            // hands out as %files%.
            CopyFolderFiles(gl_ConfigShare + "\\Files", userconfigpath + "\\Files");
        }

        /// <summary>
        /// Without a reachable ConfigShare the program folder is the source: its Files folder and
        /// LanguageSettings.conf are copied into %APPDATA%\PC-Check.
        /// </summary>
        private void CopyFiles_LocalInstall()
        {
            // Both copies run even when one fails, because each has its own error handling.
            CopyFolderFiles(owndir + "\\Files", userconfigpath + "\\Files");
            try
            {
                if (File.Exists(owndir + "\\LanguageSettings.conf"))
                {
                    File.Copy(owndir + "\\LanguageSettings.conf", userconfigpath + "\\LanguageSettings.conf", true);
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("CopyFiles_LocalInstall: " + ex.Message); }
            }
        }

        private void CopyFolderFiles(string MySource, string MyDestination)
        {
            try
            {
                // A missing source folder is no error: nothing is copied and nothing is logged.
                if (!Directory.Exists(MySource)) { return; }
                // Only the top-level files are copied; subfolders of MySource are not, and
                // MyDestination must already exist.
                foreach (string file in Directory.GetFiles(MySource))
                {
                    File.Copy(file, MyDestination + "\\" + System.IO.Path.GetFileName(file), true);
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("CopyFiles " + MySource + ": " + ex.Message); }
            }
        }
        #endregion

        #region text replacements (LanguageSettings.conf)
        /// <summary>
        /// Reads the "key=text" lines of the file in %APPDATA%\PC-Check. A missing file leaves the
        /// built-in texts.
        /// </summary>
        private void ReadTextReplacements(string MyFile)
        {
            // Cleared first so a second call replaces the earlier list; when the file cannot be
            // opened the list stays empty and ReplaceText returns the built-in texts.
            gl_TextReplacements.Clear();
            try
            {
                StreamReader myReader = new StreamReader(userconfigpath + "\\" + MyFile, Encoding.Default);
                // Peek returns -1 at the end of the stream, which ends the loop after the last
                // line.
                while (myReader.Peek() != -1)
                {
                    string line = myReader.ReadLine();
                    // IndexOf greater than 0 keeps only lines with at least one character before
                    // the first '='; a line starting with '=' or without '=' is skipped.
                    if (line.IndexOf("=") > 0) { gl_TextReplacements.Add(line); }
                }
                myReader.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the text configured for MyKey in LanguageSettings.conf, or MyText when the key
        /// is missing or empty. "[newline]" stands for a line break.
        /// </summary>
        public string ReplaceText(string MyText, string MyKey)
        {
            string MyResult = "";
            // Every stored line goes through GetIniLine with the result so far as its third
            // argument, so what a later line returns replaces what an earlier one gave.
            foreach (string line in gl_TextReplacements)
            {
                MyResult = GetIniLine(line, MyKey, MyResult);
            }
            // A result of only spaces counts as missing, so MyText is returned.
            if (MyResult.Trim() == "") { return MyText; }
            // A stored text "A[newline]B" comes back as A and B on two lines.
            return MyResult.Replace("[newline]", Environment.NewLine);
        }
        #endregion

        #region creating the checks
        /// <summary>
        /// Builds the checks from every *.cfg in %APPDATA%\PC-Check (or only from the config file
        /// given on the command line). The header keys the Designer writes decide: active=False and
        /// a scope that does not fit this user or computer drop a file, order= sorts the files,
        /// mode=replace discards the checks of the files applied before, networkspeedtest=True
        /// asks for the speed test. At most 24 checks are kept; none at all gives the default checks.
        /// </summary>
        private void CreateChecksFromConfigFiles()
        {
            // Entry and exit lines are logged only from log level 2.
            if (gl_loglevel > 1) { logg("method begin: CreateChecksFromConfigFiles()"); }

            // Resets everything that the file pass below fills, so a second call starts from
            // nothing and does not add to the checks of an earlier build.
            gl_CheckCount = 0;
            gl_CountChecksOverall = 0;
            gl_CheckBelongsToConfigFile.Clear();
            gl_NetworkSpeedtestRequiredFromAnyCheck = false;
            gl_UserButton1Text = ""; gl_UserButton1Program = "";
            gl_UserButton2Text = ""; gl_UserButton2Program = "";
            gl_UserButton3Text = ""; gl_UserButton3Program = "";
            gl_UserButton4Text = ""; gl_UserButton4Program = "";
            gl_UserButton5Text = ""; gl_UserButton5Program = "";
            gl_ExplainButtonsText = "";
            // Every slot's Type is emptied, so no slot keeps the type of a check from an earlier
            // build.
            for (int ix = 0; ix < MyChecks.Count; ix++) { MyChecks[ix].Type = ""; }
            gl_TextBoxLog = "";

            string[] MyFiles = new string[0];
            try
            {
                // A file named on the command line is the only source; quotes and spaces around it
                // are removed and it is resolved to a full path, e.g. "\"my.cfg\" " becomes my.cfg
                // in the current directory.
                if (gl_ConfigFileProvided) { MyFiles = new string[] { System.IO.Path.GetFullPath(args0.Trim().Trim('"')) }; }
                else { MyFiles = Directory.GetFiles(userconfigpath, "*.cfg"); }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("CreateChecksFromConfigFiles: " + ex.Message); }
            }

            // Files past the hundredth are ignored; the rest use positions 0 to MyCount-1 of the
            // Order arrays.
            int MyCount = Math.Min(MyFiles.Length, 100);
            for (int i = 0; i < MyCount; i++)
            {
                // The first pass reads only the headers, so order, scope and mode of every file
                // are known before any check is built.
                ReadConfigHeader(i, MyFiles[i]);
            }
            // sorted by order=, the same number by file name (insertion sort keeps the order of equals)
            int[] MyOrder = new int[MyCount];
            // Insertion sort of file positions: each new position i moves left past every placed
            // one it must precede. Orders 5, 1, 5 for files b, c, a give c, then a, then b, since
            // equal orders fall back to the name.
            for (int i = 0; i < MyCount; i++)
            {
                int j = i;
                // The test is strict, so a file is never moved past an equal one.
                while (j > 0 && ConfigFileComesFirst(i, MyOrder[j - 1]))
                {
                    MyOrder[j] = MyOrder[j - 1];
                    j--;
                }
                MyOrder[j] = i;
            }

            // The second pass applies the files in sorted order; each applied file appends its
            // checks after those already built.
            foreach (int i in MyOrder)
            {
                string MyName = System.IO.Path.GetFileName(OrderFilename[i]);
                // The active flag and the scope are ignored for a file given on the command line;
                // it is always applied.
                if (!gl_ConfigFileProvided && (!OrderActive[i] || !ScopeIsValid(OrderScope[i])))
                {
                    // Discarded files are listed in the info text and skipped without reading
                    // their checks.
                    LoggToInfoTextBox(gls("   verworfen: ") + MyName);
                    continue;
                }
                // Checks, scripts and the speed-test request of the files applied before are
                // dropped, so a replace file restarts the list; files sorted after it still add to
                // it.
                if (OrderMode[i] == "replace")
                {
                    gl_CheckCount = 0;
                    gl_CountChecksOverall = 0;
                    gl_CheckBelongsToConfigFile.Clear();
                    gl_PreRunScripts.Clear();
                    gl_PostRunScripts.Clear();
                    gl_PostRunErrorScripts.Clear();
                    gl_ScriptsShowWindow.Clear();
                    gl_NetworkSpeedtestRequiredFromAnyCheck = false;
                }
                // Holds this file's own speed-test flag while ReadConfigFile runs; the flag below
                // remembers whether any applied file asked for the test.
                gl_NetworkSpeedtest = OrderNetworkSpeedtest[i];
                if (OrderNetworkSpeedtest[i]) { gl_NetworkSpeedtestRequiredFromAnyCheck = true; }
                ReadConfigFile(OrderFilename[i]);
                LoggToInfoTextBox(gls("   angewendet: ") + MyName);
            }

            // Only 24 rows exist, so 30 configured checks are cut to 24 and the entries past the
            // 24th are removed from the config-file list as well.
            if (gl_CheckCount > 24)
            {
                gl_CheckCount = 24;
                gl_CountChecksOverall = 24;
                gl_CheckBelongsToConfigFile.RemoveRange(24, gl_CheckBelongsToConfigFile.Count - 24);
            }
            // Also reached when every file was discarded or no file exists.
            if (gl_CheckCount == 0)
            {
                LoadDefaultConfig();
            }
            // The final value is true when any file applied since the last replace file asked for
            // the speed test.
            gl_NetworkSpeedtest = gl_NetworkSpeedtestRequiredFromAnyCheck;

            if (gl_loglevel > 1) { logg("method end: CreateChecksFromConfigFiles()"); }
        }

        /// <summary>
        /// True when config file a is applied before config file b: lower order= first, then by name.
        /// </summary>
        private bool ConfigFileComesFirst(int a, int b)
        {
            // A lower order number always comes first, e.g. order 10 before order 999.
            if (OrderNumber[a] != OrderNumber[b]) { return OrderNumber[a] < OrderNumber[b]; }
            // Ordinal comparison that ignores case, on the full paths, so a.cfg sorts before B.cfg
            // in the same folder.
            return string.Compare(OrderFilename[a], OrderFilename[b], StringComparison.OrdinalIgnoreCase) < 0;
        }

        /// <summary>
        /// Reads the header lines of a config file (up to its first check section) into slot i of
        /// the Order arrays. Defaults: active, order 999, scope always, mode add, no speed test.
        /// </summary>
        private void ReadConfigHeader(int i, string MyFileName)
        {
            // The defaults hold when a key is missing or the file cannot be read.
            string myactive = "true";
            string myorder = "999";
            string myscope = "always";
            string mymode = "add";
            string myspeedtest = "false";
            try
            {
                StreamReader file = new StreamReader(MyFileName, Encoding.Default);
                while (file.Peek() != -1)
                {
                    string line = file.ReadLine();
                    // Stops at the first check section, so keys inside checks are not read as
                    // header keys.
                    if (IsCheckLineBegin(line)) { break; }
                    // The current value is passed as fallback, so a key missing from the line
                    // keeps its earlier value.
                    myactive = GetLineWithEqual_only_when_value(line, "active", myactive);
                    myorder = GetLineWithEqual_only_when_value(line, "order", myorder);
                    mymode = GetLineWithEqual_only_when_value(line, "mode", mymode);
                    myspeedtest = GetLineWithEqual_only_when_value(line, "networkspeedtest", myspeedtest);
                    // Scope is written with a colon ("scope: user=...") and is read apart from the
                    // keys with '='.
                    if (line.Trim().ToLower().StartsWith("scope:")) { myscope = GetLine(line, "scope", myscope).Trim(); }
                }
                file.Close();
            }
            catch (Exception ex)
            {
                // An unreadable file still fills its slot below with the defaults, so it is sorted
                // as order 999 and counts as active.
                if (gl_loglevel > 0) { logg("ReadConfigHeader " + MyFileName + ": " + ex.Message); }
            }
            OrderFilename[i] = MyFileName;
            // Only the word false, in any case, deactivates a file; any other value leaves it
            // active.
            OrderActive[i] = myactive.Trim().ToLower() != "false";
            // A non-numeric order such as "first" falls back to 999, the same as no order line.
            if (!Int32.TryParse(myorder.Trim(), out OrderNumber[i])) { OrderNumber[i] = 999; }
            OrderScope[i] = myscope;
            OrderMode[i] = mymode.Trim().ToLower();
            // Only the word true, in any case, asks for the speed test.
            OrderNetworkSpeedtest[i] = myspeedtest.Trim().ToLower() == "true";
        }

        /// <summary>
        /// Decides whether a config file's scope fits: always; user=, computer=, adgroup=,
        /// ipv4address= (a trailing * is a wildcard) with comma-separated values; fileexists=,
        /// filenotexists=, folderexists=, foldernotexists= with comma-separated paths.
        /// </summary>
        private bool ScopeIsValid(string MyScope)
        {
            string scope = MyScope.Trim();
            // An empty scope counts as always.
            if (scope == "" || scope.ToLower() == "always") { return true; }
            int MyIndex = scope.IndexOf("=");
            // No '=' (-1) or a '=' at the start (0) makes the scope invalid, so the file is
            // discarded.
            if (MyIndex < 1) { return false; }
            // The kind is compared in lower case, so "User=" and "user=" are the same.
            string MyKind = scope.Substring(0, MyIndex).Trim().ToLower();
            string MyValues = scope.Substring(MyIndex + 1);

            if (MyKind == "user" || MyKind == "computer" || MyKind == "adgroup" || MyKind == "ipv4address" || MyKind == "fileexists" || MyKind == "folderexists")
            {
                return ScopeAnyValueFits(MyKind, MyValues);
            }
            // The not-exists kinds reuse the existence test and negate it: filenotexists=a,b holds
            // only when neither a nor b exists.
            if (MyKind == "filenotexists" || MyKind == "foldernotexists")
            {
                return !ScopeAnyValueFits(MyKind, MyValues);
            }
            // An unknown kind is logged and discards the file.
            if (gl_loglevel > 0) { logg("Unknown scope: " + MyScope); }
            return false;
        }

        /// <summary>
        /// True when one of the comma-separated values fits this user, computer or path.
        /// </summary>
        private bool ScopeAnyValueFits(string MyKind, string MyValues)
        {
            foreach (string MyPart in MyValues.Split(','))
            {
                string v = MyPart.Trim();
                // Empty parts from double or trailing commas are skipped, so "user=,bob" only
                // tests bob.
                if (v == "") { continue; }
                // Environment variables such as %USERPROFILE% are expanded, but only the file and
                // folder tests use the expanded path; names and groups are compared as written.
                string MyPath = Environment.ExpandEnvironmentVariables(v);
                // User and computer names are compared without regard to case.
                if (MyKind == "user" && v.ToLower() == own_username.ToLower()) { return true; }
                if (MyKind == "computer" && v.ToLower() == own_hostname.ToLower()) { return true; }
                if (MyKind == "adgroup" && CurrentUserIsInAdGroup(v)) { return true; }
                if (MyKind == "ipv4address" && v.EndsWith("*") && own_ipaddress.StartsWith(v.TrimEnd('*'))) { return true; }
                // Without * the whole address must match exactly.
                if (MyKind == "ipv4address" && !v.EndsWith("*") && own_ipaddress == v) { return true; }
                if ((MyKind == "fileexists" || MyKind == "filenotexists") && File.Exists(MyPath)) { return true; }
                if ((MyKind == "folderexists" || MyKind == "foldernotexists") && Directory.Exists(MyPath)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// The six standard checks shown when no configuration gives any check.
        /// </summary>
        private void LoadDefaultConfig()
        {
            // Resets the counts so the defaults fill slots 1 to 6.
            gl_CheckCount = 0;
            gl_CountChecksOverall = 0;
            gl_CheckBelongsToConfigFile.Clear();

            // The last two numbers are the warning and error values; for cpuusage the error value
            // 80 lies above the warning value 60, for freeram (500, 200) and harddisk (5, 2) it
            // lies below.
            AddDefaultCheck("cpuusage", gls("Prozessor-Auslastung"), gls("Hohe Prozessorauslastung"), gls("Wenn der Prozessor dauerhaft stark ausgelastet ist, kann der Computer sehr langsam werden. Eine hohe Prozessorauslastung kann durch fehlerhafte Software oder einfach durch eine sehr rechenintensive Anwendung entstehen. Ihr Prozessor war gerade zu <b>%result%</b> ausgelastet.[newline][newline]<b>Was können Sie tun?</b>[newline]Meistens hilft ein Neustart des Computers. Wenn Sie es genauer wissen wollen, können Sie auch mit Hilfe des Task-Managers analysieren, welche Software für die hohe Auslastung verantwortlich ist."), 60, 80);
            AddDefaultCheck("freeram", gls("Freier Arbeitsspeicher"), gls("Wenig freier Arbeitsspeicher"), gls("Wenn Ihr Computer zu wenig freien Arbeitsspeicher hat, kann er sehr langsam werden. Ihr Computer hat aktuell <b>%result%</b> freien Arbeitsspeicher.[newline][newline]<b>Was können Sie tun?</b>[newline]Sie können nicht benötigte Anwendungen schließen, um wieder Arbeitsspeicher freizugeben. Richtig aufgeräumt wird allerdings nur mit einem Neustart des Computers. Falls das Problem wiederholt auftritt, sollte über eine Erweiterung des Arbeitsspeichers nachgedacht werden."), 500, 200);
            AddDefaultCheck("pingdefaultgateway", gls("Ping auf Standard-Gateway %gateway%"), gls("Ping auf Standard-Gateway %gateway%"), gls("Wenn Sie Ihr Standard-Gateway nicht erreichen können, haben Sie vermutlich ein lokales Netzwerkproblem.[newline][newline]<b>Was können Sie tun?</b>[newline]Überprüfen Sie Ihr Netzwerkkabel. Falls Sie über das WLAN verbunden sind, stellen Sie sicher, dass das WLAN sowohl auf Ihrem Gerät als auch auf Empfängerseite eingeschaltet ist."), 20, 100);
            AddDefaultCheck("useraccount", gls("Benutzerkonto %username%"), gls("Benutzerkonto"), gls("Wenn Ihr Benutzerkonto gesperrt oder Ihr Kennwort abgelaufen ist, kann es sein, dass Outlook und Intranet nicht mehr funktionieren.[newline][newline]<b>Was können Sie tun?</b>[newline][newline]<u>Bei gesperrtem Konto:</u> Eine Sperrung Ihres Benutzerkontos passiert nach mehrmaliger Falschanmeldung (falsches Kennwort). Das Konto wird automatisch nach 10 Minuten wieder entsperrt. Sie können dies auch beschleunigen, indem Sie den ServiceDesk anrufen.[newline][newline]<u>Bei abgelaufenem Kennwort:</u> Ändern Sie das Kennwort über Strg-Alt-Entf und 'Kennwort ändern'.[newline][newline]<span style=\"color: RoyalBlue\">Hinweis: Eine Sperrung des Kennwortes kommt häufig vor, wenn Sie gerade Ihr Kennwort geändert haben. Oft wird dann vergessen, das Kennwort an weiteren Stellen anzupassen, zum Beipiel am SmartPhone.<span>"), 0, 0);
            // AddDefaultCheck has already advanced gl_CheckCount, so these two lines set the check
            // just added, the user-account check.
            MyChecks[gl_CheckCount].ExplainLink1Text = gls("Informationen zu Benutzerkonto");
            MyChecks[gl_CheckCount].ExplainLink1Program = "<showuserinfo>";
            AddDefaultCheck("lastreboot", gls("Letzter Reboot vor"), gls("Letzter Reboot"), gls("Ihr Computer sollte jeden Abend nach Arbeitsende heruntergefahren werden. Das hat folgende Vorteile:[newline][newline]--> Er wird neu gestartet und ist wieder schnell[newline]--> Er verbraucht im ausgeschalteten Zustand keinen Strom[newline]--> Er ist im ausgeschalteten Zustand nicht angreifbar[newline][newline]Ihr Computer wurde vor <b>%result%</b> zuletzt neu gestartet.[newline][newline]<b>Was können Sie tun?</b>[newline]Den Computer jetzt neu starten."), 24, 48);
            AddDefaultCheck("harddisk", gls("Freier Festplattenspeicher"), gls("Wenig freier Festplattenspeicher"), gls("Eine Festplatte benötigt immer eine bestimmte Reserve an freiem Speicherplatz, um richtig zu funktionieren. Wenn die Festplatte C: zu wenig Reserve aufweist, funktioniert der Computer nicht mehr richtig und wird langsam. Ihre Festplatte hat aktuell nur noch <b>%result%</b> freien Speicherplatz.[newline][newline]<b>Was können Sie tun?</b>[newline]Evtl. können Sie größere Datenmengen von Ihrer Festplatte C: auf ein Netzlaufwerk verschieben. <u>Beachten Sie jedoch</u>, dass es kaum einen Effekt hat, wenn Sie einige Office- oder PDF-Dateien verschieben. Die Dateien sind dafür normalerweise zu klein. Meistens ist es sinnvoller, die Festplatte zu vergrößern bzw. zu ersetzen."), 5, 2);
            // Also sets the check just added, so the default disk check looks only at drive C:.
            MyChecks[gl_CheckCount].Drives = "C:";

            LoggToInfoTextBox(gls("Keine Checks gefunden - 6 Standard-Checks werden angezeigt..."));
        }

        private void AddDefaultCheck(string MyType, string MyTitle, string MyHeadline, string MyText, double MyWarning, double MyError)
        {
            // Both counters are advanced before writing, so the checks fill slots 1 upward and
            // slot 0 is left to the speed-test line.
            gl_CheckCount = gl_CheckCount + 1;
            gl_CountChecksOverall = gl_CountChecksOverall + 1;
            MyChecks[gl_CheckCount] = new Check();
            MyChecks[gl_CheckCount].Type = MyType;
            // Type is set before ClearCheckValues, and the texts and thresholds after it.
            ClearCheckValues();
            MyChecks[gl_CheckCount].LabelDescText = MyTitle;
            MyChecks[gl_CheckCount].ExplainHeadline = MyHeadline;
            MyChecks[gl_CheckCount].ExplainText = MyText;
            MyChecks[gl_CheckCount].WarningValue = MyWarning;
            MyChecks[gl_CheckCount].ErrorValue = MyError;
            // All default checks share the empty file name, so DisplayDescriptions shows no
            // separator between them.
            gl_CheckBelongsToConfigFile.Add("");
        }
        #endregion

        #region support file name
        /// <summary>
        /// Names this run's result file &lt;COMPUTER&gt;---&lt;USER&gt;---&lt;yyyy-MM-dd HH-mm-ss&gt;.result,
        /// kept in %LOCALAPPDATA%\PC-Check and copied under the same name to the ResultShare.
        /// </summary>
        private void CreateSupportFileName()
        {
            // Three hyphens separate computer, user and timestamp; gl_LocalSupportFile is the same
            // name inside localresultpath.
            gl_SupportFile = own_hostname + "---" + own_username + "---" + GetTimestamp() + ".result";
            gl_LocalSupportFile = localresultpath + "\\" + gl_SupportFile;
        }
        #endregion

        #region variables in texts
        /// <summary>
        /// Fills the %name% placeholders of a check text with the values of check MyNumber and of
        /// this computer. Null gives "". The values are inserted literally. %result% is the list
        /// of single results where a check keeps one (drives, windows, updates, ...), as the
        /// Designer's explanation texts show it, else the row's result.
        /// </summary>
        public string ReplaceVariables(string MyLine, int MyNumber)
        {
            // Null gives an empty string, and text without any % is returned unchanged without
            // building the value table.
            if (MyLine == null) { return ""; }
            if (MyLine.IndexOf("%") < 0) { return MyLine; }
            Check c = MyChecks[MyNumber];
            string MyResultText = resvardetails[MyNumber];
            // %result% prefers the check's detail list; when that is empty or null the row's
            // result text is used.
            if (string.IsNullOrEmpty(MyResultText)) { MyResultText = c.LabelResultText; }
            string MyOutput = "";
            string MyOutputComplete = "";
            // The output arrays are indexed only within their length; a check number past their
            // end gives an empty %output% and %outputcomplete%.
            if (MyNumber < gl_UniversalCheck_Output.Length) { MyOutput = gl_UniversalCheck_Output[MyNumber]; }
            if (MyNumber < gl_UniversalCheck_OutputComplete.Length) { MyOutputComplete = gl_UniversalCheck_OutputComplete[MyNumber]; }
            // %website% and %url1% give the same value, as do %drive% and %drives%; values are
            // read when the text is shown, not when the check is built.
            Dictionary<string, string> MyValues = new Dictionary<string, string>
            {
                { "%username%", own_username }, { "%computername%", own_hostname }, { "%gateway%", own_gatewayoripaddress },
                { "%result%", MyResultText }, { "%resultdetails%", resvardetails[MyNumber] },
                { "%warningvalue%", c.WarningValue.ToString() }, { "%errorvalue%", c.ErrorValue.ToString() },
                { "%host%", c.Host }, { "%tcpport%", c.TcpPort }, { "%service%", c.Service }, { "%process%", c.Process },
                { "%adgroup%", c.AdGroup }, { "%registrykey%", c.RegistryKey }, { "%registryentry%", c.RegistryAttribute },
                { "%registryexpectedvalue%", c.RegistryExpected }, { "%filename%", c.Filename }, { "%filecontent%", c.FileContent },
                { "%foldername%", c.Foldername }, { "%eventlog%", c.EventlogType }, { "%eventseverity%", c.EventlogSeverity },
                { "%eventids%", c.EventlogIds }, { "%eventtimerange%", c.EventlogTimerange }, { "%command%", c.Command },
                { "%expectedtext%", c.ExpectedText }, { "%website%", c.Url1 }, { "%url1%", c.Url1 }, { "%url2%", c.Url2 }, { "%url3%", c.Url3 },
                { "%drive%", c.Drives }, { "%drives%", c.Drives },
                { "%device%", c.Devices }, { "%windowtitle%", c.WindowTitle }, { "%wlan%", c.Wlans }, { "%certificate%", c.Certificates },
                { "%output%", MyOutput }, { "%outputcomplete%", MyOutputComplete },
                { "%files%", userconfigpath + "\\Files" }, { "%pccheckdir%", owndir },
                { "%localappdata%", Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") },
                { "%appdata%", Environment.ExpandEnvironmentVariables("%APPDATA%") }
            };
            string MyResult = MyLine;
            foreach (KeyValuePair<string, string> kv in MyValues)
            {
                string MyValue = "";
                // A null value, such as an unset host, replaces its placeholder with an empty
                // string.
                if (kv.Value != null) { MyValue = kv.Value; }
                // "$$" keeps a $ of the value literal
                MyResult = Regex.Replace(MyResult, Regex.Escape(kv.Key), MyValue.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }
            return MyResult;
        }
        #endregion

        #region display: descriptions, rows, separators
        /// <summary>
        /// The controls of the rows in arrays, index 0 = row 1 (the separators: the line below row
        /// 1 to 23), as the Designer keeps its rows.
        /// </summary>
        private TextBox[] TextBoxesDescCheck()
        {
            // A new array is built on every call; callers index it at once, row n at index n-1.
            return new TextBox[] { TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6, TextBoxDescCheck7, TextBoxDescCheck8,
                TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12, TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16,
                TextBoxDescCheck17, TextBoxDescCheck18, TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24 };
        }

        private TextBox[] TextBoxesResultCheck()
        {
            return new TextBox[] { TextBoxResultCheck1, TextBoxResultCheck2, TextBoxResultCheck3, TextBoxResultCheck4, TextBoxResultCheck5, TextBoxResultCheck6, TextBoxResultCheck7, TextBoxResultCheck8,
                TextBoxResultCheck9, TextBoxResultCheck10, TextBoxResultCheck11, TextBoxResultCheck12, TextBoxResultCheck13, TextBoxResultCheck14, TextBoxResultCheck15, TextBoxResultCheck16,
                TextBoxResultCheck17, TextBoxResultCheck18, TextBoxResultCheck19, TextBoxResultCheck20, TextBoxResultCheck21, TextBoxResultCheck22, TextBoxResultCheck23, TextBoxResultCheck24 };
        }

        private Image[] ImagesNumber()
        {
            return new Image[] { ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6, ImageNumber7, ImageNumber8,
                ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12, ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16,
                ImageNumber17, ImageNumber18, ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24 };
        }

        private Button[] ButtonsCheck()
        {
            return new Button[] { ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6, ButtonCheck7, ButtonCheck8,
                ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12, ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16,
                ButtonCheck17, ButtonCheck18, ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24 };
        }

        private Image[] ImagesCheckOK()
        {
            return new Image[] { ImageCheck1OK, ImageCheck2OK, ImageCheck3OK, ImageCheck4OK, ImageCheck5OK, ImageCheck6OK, ImageCheck7OK, ImageCheck8OK,
                ImageCheck9OK, ImageCheck10OK, ImageCheck11OK, ImageCheck12OK, ImageCheck13OK, ImageCheck14OK, ImageCheck15OK, ImageCheck16OK,
                ImageCheck17OK, ImageCheck18OK, ImageCheck19OK, ImageCheck20OK, ImageCheck21OK, ImageCheck22OK, ImageCheck23OK, ImageCheck24OK };
        }

        private Image[] ImagesCheckWarning()
        {
            return new Image[] { ImageCheck1Warning, ImageCheck2Warning, ImageCheck3Warning, ImageCheck4Warning, ImageCheck5Warning, ImageCheck6Warning, ImageCheck7Warning, ImageCheck8Warning,
                ImageCheck9Warning, ImageCheck10Warning, ImageCheck11Warning, ImageCheck12Warning, ImageCheck13Warning, ImageCheck14Warning, ImageCheck15Warning, ImageCheck16Warning,
                ImageCheck17Warning, ImageCheck18Warning, ImageCheck19Warning, ImageCheck20Warning, ImageCheck21Warning, ImageCheck22Warning, ImageCheck23Warning, ImageCheck24Warning };
        }

        private Image[] ImagesCheckError()
        {
            return new Image[] { ImageCheck1Error, ImageCheck2Error, ImageCheck3Error, ImageCheck4Error, ImageCheck5Error, ImageCheck6Error, ImageCheck7Error, ImageCheck8Error,
                ImageCheck9Error, ImageCheck10Error, ImageCheck11Error, ImageCheck12Error, ImageCheck13Error, ImageCheck14Error, ImageCheck15Error, ImageCheck16Error,
                ImageCheck17Error, ImageCheck18Error, ImageCheck19Error, ImageCheck20Error, ImageCheck21Error, ImageCheck22Error, ImageCheck23Error, ImageCheck24Error };
        }

        private Rectangle[] RectanglesGreen()
        {
            return new Rectangle[] { RectangleGreen1, RectangleGreen2, RectangleGreen3, RectangleGreen4, RectangleGreen5, RectangleGreen6, RectangleGreen7, RectangleGreen8,
                RectangleGreen9, RectangleGreen10, RectangleGreen11, RectangleGreen12, RectangleGreen13, RectangleGreen14, RectangleGreen15, RectangleGreen16,
                RectangleGreen17, RectangleGreen18, RectangleGreen19, RectangleGreen20, RectangleGreen21, RectangleGreen22, RectangleGreen23, RectangleGreen24 };
        }

        private Rectangle[] RectanglesYellow()
        {
            return new Rectangle[] { RectangleYellow1, RectangleYellow2, RectangleYellow3, RectangleYellow4, RectangleYellow5, RectangleYellow6, RectangleYellow7, RectangleYellow8,
                RectangleYellow9, RectangleYellow10, RectangleYellow11, RectangleYellow12, RectangleYellow13, RectangleYellow14, RectangleYellow15, RectangleYellow16,
                RectangleYellow17, RectangleYellow18, RectangleYellow19, RectangleYellow20, RectangleYellow21, RectangleYellow22, RectangleYellow23, RectangleYellow24 };
        }

        private Rectangle[] RectanglesRed()
        {
            return new Rectangle[] { RectangleRed1, RectangleRed2, RectangleRed3, RectangleRed4, RectangleRed5, RectangleRed6, RectangleRed7, RectangleRed8,
                RectangleRed9, RectangleRed10, RectangleRed11, RectangleRed12, RectangleRed13, RectangleRed14, RectangleRed15, RectangleRed16,
                RectangleRed17, RectangleRed18, RectangleRed19, RectangleRed20, RectangleRed21, RectangleRed22, RectangleRed23, RectangleRed24 };
        }

        /// <summary>
        /// Only 23 separators exist for 24 rows: RectangleTrenner n lies below row n, so index n-1
        /// is the line between rows n and n+1.
        /// </summary>
        private Rectangle[] RectanglesTrenner()
        {
            return new Rectangle[] { RectangleTrenner1, RectangleTrenner2, RectangleTrenner3, RectangleTrenner4, RectangleTrenner5, RectangleTrenner6, RectangleTrenner7, RectangleTrenner8,
                RectangleTrenner9, RectangleTrenner10, RectangleTrenner11, RectangleTrenner12, RectangleTrenner13, RectangleTrenner14, RectangleTrenner15, RectangleTrenner16,
                RectangleTrenner17, RectangleTrenner18, RectangleTrenner19, RectangleTrenner20, RectangleTrenner21, RectangleTrenner22, RectangleTrenner23 };
        }

        /// <summary>
        /// Shows the titles of all checks; "single" lets ShowDescriptionTimer_Tick show them one
        /// by one (the delay timer of the constructor), any other mode shows them at once. With
        /// gl_ShowLines the separators between checks of different config files are shown.
        /// </summary>
        private void DisplayDescriptions(string MyMode)
        {
            // Texts, numbers and separators are cleared first, so rows of a shorter new
            // configuration do not keep old titles.
            DeleteDescriptionTexts();
            HideNumbers();
            HideTrenner();
            TextBoxDescSpeedtest.Text = ReplaceVariables(MyChecks[0].LabelDescText, 0);

            if (MyMode == "single")
            {
                // Only sets the next row for ShowDescriptionTimer_Tick; no row is shown here.
                gl_ShowDescriptionCounter = 1;
            }
            else
            {
                for (int i = 1; i <= gl_CheckCount; i++) { DisplayDescription(i); }
            }

            if (gl_ShowLines)
            {
                // Compares each check's config file with the one before it; files A, A, B give a
                // change at i = 2, so separator 2, below row 2, is shown.
                for (int i = 1; i < gl_CheckCount && i < gl_CheckBelongsToConfigFile.Count; i++)
                {
                    if (gl_CheckBelongsToConfigFile[i - 1] != gl_CheckBelongsToConfigFile[i])
                    {
                        RectanglesTrenner()[i - 1].Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Shows row MyNumber: number, title and the explain button's text. Past the last check it
        /// ends the row-by-row display.
        /// </summary>
        private void DisplayDescription(int MyNumber)
        {
            // A number past the count or past 24 resets the counter, which ends the row-by-row
            // display; rows above 24 have no controls.
            if (MyNumber < 1 || MyNumber > gl_CheckCount || MyNumber > 24)
            {
                gl_ShowDescriptionCounter = 0;
                return;
            }
            // Row n uses control index n-1, and its title is filled with the values of check n.
            TextBoxesDescCheck()[MyNumber - 1].Text = ReplaceVariables(MyChecks[MyNumber].LabelDescText, MyNumber);
            ImagesNumber()[MyNumber - 1].Visibility = Visibility.Visible;
            string MyButtonText = MyChecks[MyNumber].ExplainButtonsText;
            // Null or blank button text falls back to the standard explain text.
            if (MyButtonText == null || MyButtonText.Trim() == "") { MyButtonText = gls("Was bedeutet das?"); }
            ButtonsCheck()[MyNumber - 1].Content = MyButtonText;
        }

        private void DeleteDescriptionTexts()
        {
            foreach (TextBox MyTextBox in TextBoxesDescCheck()) { MyTextBox.Text = ""; }
            TextBoxDescSpeedtest.Text = "";
        }

        /// <summary>
        /// Unlike DeleteDescriptionTexts, this also hides the numbers and stops the row-by-row
        /// display.
        /// </summary>
        private void DeleteDescriptions()
        {
            DeleteDescriptionTexts();
            HideNumbers();
            gl_ShowDescriptionCounter = 0;
        }

        private void HideNumbers()
        {
            // Hidden, not Collapsed, so the rows keep their place in the layout.
            foreach (Image MyImage in ImagesNumber()) { MyImage.Visibility = Visibility.Hidden; }
        }

        private void HideImages()
        {
            // The three state images of every row are hidden.
            foreach (Image MyImage in ImagesCheckOK()) { MyImage.Visibility = Visibility.Hidden; }
            foreach (Image MyImage in ImagesCheckWarning()) { MyImage.Visibility = Visibility.Hidden; }
            foreach (Image MyImage in ImagesCheckError()) { MyImage.Visibility = Visibility.Hidden; }
        }

        private void HideBackgrounds()
        {
            // The green, yellow and red backgrounds of every row are hidden.
            foreach (Rectangle MyRectangle in RectanglesGreen()) { MyRectangle.Visibility = Visibility.Hidden; }
            foreach (Rectangle MyRectangle in RectanglesYellow()) { MyRectangle.Visibility = Visibility.Hidden; }
            foreach (Rectangle MyRectangle in RectanglesRed()) { MyRectangle.Visibility = Visibility.Hidden; }
        }

        private void HideButtons()
        {
            foreach (Button MyButton in ButtonsCheck()) { MyButton.Visibility = Visibility.Hidden; }
        }

        private void HideResults()
        {
            foreach (TextBox MyTextBox in TextBoxesResultCheck()) { MyTextBox.Text = ""; }
        }

        private void HideTrenner()
        {
            foreach (Rectangle MyRectangle in RectanglesTrenner()) { MyRectangle.Visibility = Visibility.Hidden; }
        }

        private void HideInfos()
        {
            // Hides the info box of the separators and the gateway info image.
            RichTextBoxInfo.Visibility = Visibility.Hidden;
            ImageInfoDefaultGateway.Visibility = Visibility.Hidden;
        }

        private void HideUserButtons()
        {
            ButtonUser1.Visibility = Visibility.Hidden;
            ButtonUser2.Visibility = Visibility.Hidden;
            ButtonUser3.Visibility = Visibility.Hidden;
            ButtonUser4.Visibility = Visibility.Hidden;
            ButtonUser5.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the user buttons that the configuration gives a text.
        /// </summary>
        private void ShowUserButtons()
        {
            string[] MyTexts = { gl_UserButton1Text, gl_UserButton2Text, gl_UserButton3Text, gl_UserButton4Text, gl_UserButton5Text };
            Button[] MyButtons = { ButtonUser1, ButtonUser2, ButtonUser3, ButtonUser4, ButtonUser5 };
            for (int i = 0; i < 5; i++)
            {
                // Content and IsEnabled are reset for all five buttons, so one disabled earlier
                // works again when it reappears.
                MyButtons[i].Content = MyTexts[i];
                MyButtons[i].IsEnabled = true;
                // A null or blank text hides the button.
                if (MyTexts[i] != null && MyTexts[i].Trim() != "") { MyButtons[i].Visibility = Visibility.Visible; }
                else { MyButtons[i].Visibility = Visibility.Hidden; }
            }
        }

        /// <summary>
        /// A separator between checks of two config files tells the admin where each part comes
        /// from.
        /// </summary>
        private void RectangleTrenner_MouseEnter(object sender, MouseEventArgs e)
        {
            // The row comes from the control's name, e.g. RectangleTrenner3 gives 3; entry 2 is
            // then the check above the line and entry 3 the check below it.
            int i = Int32.Parse(((FrameworkElement)sender).Name.Substring("RectangleTrenner".Length));
            // Entry i must exist in the list, else nothing is shown.
            if (i >= gl_CheckBelongsToConfigFile.Count) { return; }
            gl_InfoConfigFileName1 = System.IO.Path.GetFileName(gl_CheckBelongsToConfigFile[i - 1]);
            gl_InfoConfigFileName2 = System.IO.Path.GetFileName(gl_CheckBelongsToConfigFile[i]);
            gl_InfoTextAllgemein = gls("\\b0 \\par \\par Sie können die Anordnung der Checks im PC-Check Designer über 'Reihenfolge' und 'Gültigkeit' bestimmen. \\par \\par Dieser Hinweis dient nur dem Admin zur besseren Übersicht. Er ist für Benutzer nicht sichtbar. Sie können ihn über das Drei-Punkte-Menü ... / Info ausblenden. ");
            // The translated pieces keep their RTF control words, so \b shows each file name in
            // bold and \par starts a new line.
            string MyRtf = "{\\rtf1\\ansi " + gls("\\fs18 \\par Checks oberhalb dieser Linie stammen von: \\b ") + gl_InfoConfigFileName1 +
                gls("\\b0 \\par Checks unterhalb dieser Linie stammen von: \\b ") + gl_InfoConfigFileName2 + gl_InfoTextAllgemein + "}";
            try
            {
                TextRange MyRange = new TextRange(RichTextBoxInfo.Document.ContentStart, RichTextBoxInfo.Document.ContentEnd);
                // Encoded with the system default encoding to match \ansi; a load failure leaves
                // the box's earlier content.
                MyRange.Load(new MemoryStream(Encoding.Default.GetBytes(MyRtf)), DataFormats.Rtf);
            }
            catch (Exception) { }
            Thickness mt = ((FrameworkElement)sender).Margin;
            // The box moves to 8 units below the hovered line and keeps its left margin.
            RichTextBoxInfo.Margin = new Thickness(RichTextBoxInfo.Margin.Left, mt.Top + 8, 0, 0);
            RichTextBoxInfo.Visibility = Visibility.Visible;
        }

        private void RectangleTrenner_MouseLeave(object sender, MouseEventArgs e)
        {
            RichTextBoxInfo.Visibility = Visibility.Hidden;
        }
        #endregion

        #region display: speed test block, labels, upload text
        private void SpeedtestEinblenden()
        {
            RectangleNetworkSpeedLine.Visibility = Visibility.Visible;
            TextBoxDescSpeedtest.Visibility = Visibility.Visible;
            // The title is filled again with the current values, and the button starts in its
            // start state.
            TextBoxDescSpeedtest.Text = ReplaceVariables(MyChecks[0].LabelDescText, 0);
            ButtonSpeedtest.Content = gls("_Starten");
            ButtonSpeedtest.Visibility = Visibility.Visible;
            ButtonSpeedtestWhat.Content = gls("Was bedeutet das?");
            // The download and upload texts stay hidden until a test has run.
            TextBoxSpeedtestDownload.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUpload.Visibility = Visibility.Hidden;
            TextBoxSpeedtestDownloadResult.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUploadResult.Visibility = Visibility.Hidden;
        }

        private void SpeedtestAusblenden()
        {
            RectangleNetworkSpeedLine.Visibility = Visibility.Hidden;
            TextBoxDescSpeedtest.Visibility = Visibility.Hidden;
            ButtonSpeedtest.Visibility = Visibility.Hidden;
            ButtonSpeedtestWhat.Visibility = Visibility.Hidden;
            TextBoxSpeedtestDownload.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUpload.Visibility = Visibility.Hidden;
            TextBoxSpeedtestDownloadResult.Visibility = Visibility.Hidden;
            TextBoxSpeedtestUploadResult.Visibility = Visibility.Hidden;
            // Unlike SpeedtestEinblenden, this also hides the progress animation, the
            // not-reachable label, both restart images and the bubble.
            MediaElementProgressDetails.Visibility = Visibility.Hidden;
            LabelSpeedtestNotReachable.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            HideBubble();
        }

        /// <summary>
        /// The status labels at the bottom: "continuous" while -t runs, "sound" while sounds are on.
        /// </summary>
        private void ShowContinuousAndSoundButton()
        {
            // Each label follows its own switch, so one can show while the other is hidden.
            if (gl_continuous) { LabelContinuous.Visibility = Visibility.Visible; }
            else { LabelContinuous.Visibility = Visibility.Hidden; }
            if (gl_Sound) { LabelSound.Visibility = Visibility.Visible; }
            else { LabelSound.Visibility = Visibility.Hidden; }
        }

        private void HideContinousButton()
        {
            LabelContinuous.Visibility = Visibility.Hidden;
            // Also hides the cancel button, unlike ShowContinuousAndSoundButton.
            ButtonCancel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Tells whether the results are uploaded (command line first, then the upload setting)
        /// and offers the link to change it where the options may be shown.
        /// </summary>
        private void SetUploadText()
        {
            string MySetting = gl_UploadSetting;
            // The no-upload switch is checked after the upload switch, so with both given the text
            // says never.
            if (gl_ForceUploadByCommandline) { MySetting = "yes"; }
            if (gl_ForceNoUploadByCommandline) { MySetting = "no"; }

            // Any setting other than "no" and "ask", including empty, shows the automatic upload
            // text.
            if (MySetting == "no") { TextBoxUploadSetting.Text = gls("Ermittelte Werte nie hochladen."); }
            else if (MySetting == "ask") { TextBoxUploadSetting.Text = gls("Vor dem Hochladen nachfragen."); }
            else { TextBoxUploadSetting.Text = gls("Ermittelte Werte automatisch hochladen."); }

            // Text and link are hidden first and shown below only when the conditions hold.
            TextBoxUploadSetting.Visibility = Visibility.Hidden;
            // The link gets its saved margin back each time.
            LabelUploadSettingsLink.Margin = gl_LabelUploadSettingsLinkThickness;
            LabelUploadSettingsLink.Visibility = Visibility.Hidden;
            // Without a ResultShare there is nothing to upload, so neither the text nor the link
            // appears.
            if (gl_ShowUploadOptions && gl_ResultShare.Trim() != "")
            {
                TextBoxUploadSetting.Visibility = Visibility.Visible;
                // The change link is left out when a command-line switch fixes the setting.
                if (!gl_ForceUploadByCommandline && !gl_ForceNoUploadByCommandline) { LabelUploadSettingsLink.Visibility = Visibility.Visible; }
            }
        }

        /// <summary>
        /// Screenshot mode: the header and the rows become editable.
        /// </summary>
        private void SetLabelsReadWrite()
        {
            TextBoxComputer.IsReadOnly = false;
            TextBoxUser.IsReadOnly = false;
            TextBoxOsVersion.IsReadOnly = false;
            TextBoxIpAddress.IsReadOnly = false;
            // All 24 title and result boxes become editable as well.
            foreach (TextBox MyTextBox in TextBoxesDescCheck()) { MyTextBox.IsReadOnly = false; }
            foreach (TextBox MyTextBox in TextBoxesResultCheck()) { MyTextBox.IsReadOnly = false; }
        }

        /// <summary>
        /// Video mode shows the sample user "mustermann" that the explain dialog names.
        /// </summary>
        private void SetLabelsForVideo()
        {
            // Only the user name is replaced; the domain stays the real one.
            TextBoxUser.Text = own_domain + "\\mustermann";
        }

        /// <summary>
        /// The "..." menu opens below its image, by right click or Alt+. (Shortcut_ClickAltPeriod).
        /// </summary>
        private void ContextMenuErstellen()
        {
            ImagePointsAuswahl.ContextMenu.PlacementTarget = ImagePointsAuswahl;
            // Opens below the image and not at the mouse position.
            ImagePointsAuswahl.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
        }

        private void Shortcut_ClickAltPeriod(object sender, RoutedEventArgs e)
        {
            var target = ImagePointsAuswahl;
            var cm = target.ContextMenu;
            // The target is set again before opening, so the menu opens below the image even when
            // ContextMenuErstellen has not run.
            cm.PlacementTarget = target;
            cm.IsOpen = true;
        }

        private void PlayHighTone()
        {
            // 1500 Hz for 200 ms.
            PlayTone(1500);
        }

        private void PlayLowTone()
        {
            // 500 Hz for 200 ms.
            PlayTone(500);
        }

        private void PlayTone(int MyFrequency)
        {
            // Console.Beep blocks while the tone plays, so it runs on a thread-pool thread and the
            // window keeps responding; any exception is ignored.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try { Console.Beep(MyFrequency, 200); }
                catch (Exception) { }
            });
        }
        #endregion
    }
}
