using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using Microsoft.Win32;


namespace PC_Check
{
    /// <summary>
    /// The runners of the check types that the Designer offers and the engine does not run itself.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs MyChecks[n] by its Type for the check types that the run engine does not run
        /// itself. Sets MyChecks[n].LabelResultText (and ResultDouble where the result is a
        /// number) and returns "ok", "warn" or "error"; null for a type it does not know.
        /// Lists of single results (drives, windows, devices, ...) go to resvardetails[n]
        /// (%resultdetails%). A failing source gives its message as the result and "error".
        /// </summary>
        private string RunOtherCheckType(int n)
        {
            Check c = MyChecks[n];
            resvardetails[n] = "";
            try
            {
                if (c.Type == "useraccount") { return CheckUserAccount(n); }
                if (c.Type == "userislocaladmin") { return CheckUserIsLocalAdmin(n); }
                if (c.Type == "fileexists") { return CheckPathExists(n, File.Exists(CheckPath(c.Filename, n))); }
                if (c.Type == "folderexists") { return CheckPathExists(n, Directory.Exists(CheckPath(c.Foldername, n))); }
                if (c.Type == "filecontent") { return CheckFileContent(n); }
                if (c.Type == "drivesexist") { return CheckDrivesExist(n); }
                if (c.Type == "harddisk") { return CheckHarddisk(n); }
                if (c.Type == "servicerunning") { return CheckServiceRunning(n); }
                if (c.Type == "processexists") { return CheckProcessExists(n); }
                if (c.Type == "windowexists") { return CheckWindowExists(n); }
                if (c.Type == "eventlog") { return CheckEventlog(n); }
                if (c.Type == "registryvalue") { return CheckRegistryValue(n); }
                if (c.Type == "registrykeyexists") { return CheckRegistryKeyExists(n); }
                if (c.Type == "freeram") { return CheckFreeRam(n); }
                if (c.Type == "lastreboot") { return CheckLastReboot(n); }
                if (c.Type == "updatesinstalled") { return CheckUpdatesInstalled(n); }
                if (c.Type == "devicesexist") { return CheckDevicesExist(n); }
                if (c.Type == "wlanexists") { return CheckWlanExists(n); }
                if (c.Type == "certificateexists") { return CheckCertificateExists(n); }
                if (c.Type == "internetconnection") { return CheckInternetConnection(n); }
                if (c.Type == "websiteanswers") { return CheckWebsiteAnswers(n); }
                if (c.Type == "universal") { return CheckUniversal(n); }
                return null;
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("Check " + n + " " + c.Type + ": " + ex.Message); }
                c.LabelResultText = ex.Message;
                return "error";
            }
        }

        #region helpers of the runners
        /// <summary>
        /// A check value from the cfg (not trimmed there, null when never set) with its %variables%
        /// replaced.
        /// </summary>
        private string CheckValue(string MyValue, int n)
        {
            if (MyValue == null) { return ""; }
            return ReplaceVariables(MyValue.Trim(), n).Trim();
        }

        /// <summary>
        /// A path from the cfg, quotes allowed: %variables% of PC-Check first, then those of the
        /// environment.
        /// </summary>
        private string CheckPath(string MyValue, int n)
        {
            return Environment.ExpandEnvironmentVariables(CheckValue(MyValue, n).Trim('"').Trim());
        }

        /// <summary>
        /// The comma-separated entries of a check value (drives, window titles, devices, WLANs).
        /// </summary>
        private List<string> CheckList(string MyValue, int n)
        {
            List<string> MyList = new List<string>();
            foreach (string MyPart in CheckValue(MyValue, n).Split(','))
            {
                if (MyPart.Trim() != "") { MyList.Add(MyPart.Trim()); }
            }
            return MyList;
        }

        /// <summary>
        /// Case-insensitive comparison where a * at the start and/or the end stands for any text.
        /// </summary>
        private bool CheckWildcardMatch(string MyText, string MyPattern)
        {
            string MyLowText = "";
            if (MyText != null) { MyLowText = MyText.Trim().ToLower(); }
            string MyLowPattern = MyPattern.Trim().ToLower();
            bool MyAnyStart = MyLowPattern.StartsWith("*");
            bool MyAnyEnd = MyLowPattern.EndsWith("*");
            MyLowPattern = MyLowPattern.Trim('*');
            if (MyAnyStart && MyAnyEnd) { return MyLowText.Contains(MyLowPattern); }
            if (MyAnyStart) { return MyLowText.EndsWith(MyLowPattern); }
            if (MyAnyEnd) { return MyLowText.StartsWith(MyLowPattern); }
            return MyLowText == MyLowPattern;
        }

        /// <summary>
        /// Per pattern: whether one of the texts fits it (see CheckWildcardMatch).
        /// </summary>
        private List<bool> CheckWildcardFound(List<string> MyPatterns, List<string> MyTexts)
        {
            List<bool> MyFound = new List<bool>();
            foreach (string MyPattern in MyPatterns)
            {
                bool MyFits = false;
                foreach (string MyText in MyTexts)
                {
                    if (CheckWildcardMatch(MyText, MyPattern)) { MyFits = true; }
                }
                MyFound.Add(MyFits);
            }
            return MyFound;
        }

        /// <summary>
        /// Whether MyText holds the expected text, case-insensitive: "a||b" is a or b, "a&&b" is a
        /// and b, "REGEX:..." a regular expression.
        /// </summary>
        private bool CheckTextMatches(string MyText, string MyExpected)
        {
            string MyPattern = "";
            if (MyExpected != null) { MyPattern = MyExpected.Trim(); }
            if (MyPattern.ToUpper().StartsWith("REGEX:"))
            {
                return Regex.IsMatch(MyText, MyPattern.Substring(6), RegexOptions.IgnoreCase);
            }
            string MyLowText = MyText.ToLower();
            foreach (string MyOr in Regex.Split(MyPattern, @"\|\|"))
            {
                // every non-empty part of "a&&b" has to be in the text
                bool MyAnyWord = false;
                bool MyAllFound = true;
                foreach (string MyAnd in Regex.Split(MyOr, "&&"))
                {
                    string MyWord = MyAnd.Trim().ToLower();
                    if (MyWord == "") { continue; }
                    MyAnyWord = true;
                    if (!MyLowText.Contains(MyWord)) { MyAllFound = false; }
                }
                if (MyAnyWord && MyAllFound) { return true; }
            }
            return false;
        }

        /// <summary>
        /// The part of MyText that the expected text found: the regex match, or the lines holding
        /// one of the words.
        /// </summary>
        private string CheckMatchedText(string MyText, string MyExpected)
        {
            string MyPattern = "";
            if (MyExpected != null) { MyPattern = MyExpected.Trim(); }
            if (MyPattern.ToUpper().StartsWith("REGEX:"))
            {
                Match MyMatch = Regex.Match(MyText, MyPattern.Substring(6), RegexOptions.IgnoreCase);
                if (MyMatch.Success) { return MyMatch.Value; }
                return "";
            }
            List<string> MyWords = new List<string>();
            foreach (string MyPart in Regex.Split(MyPattern, @"\|\||&&"))
            {
                if (MyPart.Trim() != "") { MyWords.Add(MyPart.Trim().ToLower()); }
            }
            List<string> MyLines = new List<string>();
            foreach (string line in MyText.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                bool MyLineFits = false;
                foreach (string MyWord in MyWords)
                {
                    if (line.ToLower().Contains(MyWord)) { MyLineFits = true; }
                }
                if (MyLineFits) { MyLines.Add(line.Trim()); }
            }
            return string.Join(Environment.NewLine, MyLines);
        }

        /// <summary>
        /// For values where less is worse (free MB or GB): below the error limit is an error, below
        /// the warning limit a warning.
        /// </summary>
        private string CheckStatusBelowLimits(Check c, double MyValue)
        {
            if (MyValue < c.ErrorValue) { return "error"; }
            if (MyValue < c.WarningValue) { return "warn"; }
            return "ok";
        }

        /// <summary>
        /// Writes "&lt;item&gt;&lt;found or missing text&gt;" per entry to resvardetails[n] and sets the
        /// result text: exists, does not exist, or incomplete. True when all entries are found.
        /// </summary>
        private bool CheckListResult(int n, List<string> MyItems, List<bool> MyFound, string MyFoundText, string MyMissingText)
        {
            StringBuilder MyDetails = new StringBuilder();
            int MyMissing = 0;
            for (int i = 0; i < MyItems.Count; i++)
            {
                if (MyFound[i]) { MyDetails.Append(MyItems[i] + MyFoundText); }
                else
                {
                    MyDetails.Append(MyItems[i] + MyMissingText);
                    MyMissing++;
                }
            }
            resvardetails[n] = MyDetails.ToString();

            if (MyMissing == 0) { MyChecks[n].LabelResultText = gl_ExistsDefault; }
            else if (MyMissing == MyFound.Count) { MyChecks[n].LabelResultText = gl_NotExistsDefault; }
            else { MyChecks[n].LabelResultText = gls("unvollständig"); }
            return MyMissing == 0;
        }

        /// <summary>
        /// Runs a program without a window and returns its output and error output, read in the
        /// console code page. After MyTimeoutMs the program is ended and the output so far counts
        /// (exit code -1).
        /// </summary>
        private string CheckRunProcess(string MyFile, string MyArguments, int MyTimeoutMs, out int MyExitCode)
        {
            MyExitCode = -1;
            StringBuilder MyOutput = new StringBuilder();
            Encoding MyEncoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
            ProcessStartInfo MyStartInfo = new ProcessStartInfo(MyFile, MyArguments);
            MyStartInfo.UseShellExecute = false;
            MyStartInfo.CreateNoWindow = true;
            MyStartInfo.RedirectStandardOutput = true;
            MyStartInfo.RedirectStandardError = true;
            MyStartInfo.StandardOutputEncoding = MyEncoding;
            MyStartInfo.StandardErrorEncoding = MyEncoding;

            using (Process MyProcess = new Process())
            {
                MyProcess.StartInfo = MyStartInfo;
                // Data null marks the end of a stream
                ManualResetEvent MyOutputEnd = new ManualResetEvent(false);
                ManualResetEvent MyErrorEnd = new ManualResetEvent(false);
                MyProcess.OutputDataReceived += (s, e) => { if (e.Data == null) { MyOutputEnd.Set(); } else { lock (MyOutput) { MyOutput.AppendLine(e.Data); } } };
                MyProcess.ErrorDataReceived += (s, e) => { if (e.Data == null) { MyErrorEnd.Set(); } else { lock (MyOutput) { MyOutput.AppendLine(e.Data); } } };
                MyProcess.Start();
                MyProcess.BeginOutputReadLine();
                MyProcess.BeginErrorReadLine();
                if (MyProcess.WaitForExit(MyTimeoutMs))
                {
                    MyExitCode = MyProcess.ExitCode;
                    // A program started by the command ("start ...") may keep the streams open;
                    // its output is not waited for longer than 5 seconds.
                    MyOutputEnd.WaitOne(5000);
                    MyErrorEnd.WaitOne(5000);
                }
                else
                {
                    if (gl_loglevel > 0) { logg("Timeout: " + MyFile + " " + MyArguments); }
                    try { MyProcess.Kill(); }
                    catch (Exception) { }
                }
            }
            lock (MyOutput) { return MyOutput.ToString(); }
        }

        /// <summary>
        /// Runs one of the port-connect callbacks (PortcheckTimerCallback_ic1..3, _wa) for MyHost and
        /// MyPort in slot MyIndex of the _ic arrays and waits for its answer as the engine waits for
        /// a tcpport check (20 ticks of 250 ms). Returns the connect time in ms, "&lt;timeout&gt;" or "".
        /// </summary>
        private string CheckRunPortcheck(int MyIndex, string MyHost, int MyPort, bool MyWebsite, ParameterizedThreadStart MyCallback)
        {
            portcheck_returnvalue_ic[MyIndex] = "";
            portcheck_timer_running_ic[MyIndex] = false;
            if (MyWebsite)
            {
                portcheck_host_wa[MyIndex] = MyHost;
                portcheck_port_wa[MyIndex] = MyPort;
            }
            else
            {
                portcheck_host_ic[MyIndex] = MyHost;
                portcheck_port_ic[MyIndex] = MyPort;
            }
            gl_portcheck_number_ic = MyIndex;

            Thread MyThread = new Thread(MyCallback);
            MyThread.IsBackground = true;
            MyThread.Start();
            DateTime MyEnd = DateTime.Now.AddMilliseconds(20 * 250);
            while ((portcheck_returnvalue_ic[MyIndex] == null || portcheck_returnvalue_ic[MyIndex] == "") && MyThread.IsAlive && DateTime.Now < MyEnd)
            {
                Thread.Sleep(50);
            }
            string MyValue = "";
            if (portcheck_returnvalue_ic[MyIndex] != null) { MyValue = portcheck_returnvalue_ic[MyIndex]; }
            if (MyValue == "" && MyThread.IsAlive)
            {
                // The callbacks read the shared gl_portcheck_number_ic until they end, so the next
                // port check waits until the connect attempt has given up.
                MyThread.Join(30000);
            }
            try
            {
                if (tcpclnt_ic[MyIndex] != null) { tcpclnt_ic[MyIndex].Close(); tcpclnt_ic[MyIndex] = null; }
            }
            catch (Exception) { }
            return MyValue;
        }

        /// <summary>
        /// The host name of a website entry: "https://www.x.de/a" gives "www.x.de".
        /// </summary>
        private string CheckHostOfUrl(string MyUrl)
        {
            string MyHost = MyUrl.Trim();
            int MyPos = MyHost.IndexOf("://");
            if (MyPos >= 0) { MyHost = MyHost.Substring(MyPos + 3); }
            MyPos = MyHost.IndexOfAny(new char[] { '/', '?' });
            if (MyPos >= 0) { MyHost = MyHost.Substring(0, MyPos); }
            return MyHost;
        }

        /// <summary>
        /// Reads a property of a late-bound COM object or calls its method.
        /// </summary>
        private object CheckComCall(object MyObject, string MyName, BindingFlags MyKind, params object[] MyArgs)
        {
            try
            {
                return MyObject.GetType().InvokeMember(MyName, MyKind, null, MyObject, MyArgs);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException != null) { throw ex.InnerException; }
                throw;
            }
        }
        #endregion

        #region user and account
        /// <summary>
        /// Locked, deactivated or expired account and expired password of the logged-on domain
        /// user. The lookups fill the gl_Account* fields that the account dialog shows; they run on
        /// ThreadLockedOutStatus and ThreadUserAccount, 15 seconds at most each, as in ShowUserInfo.
        /// Without a domain the result is "not determinable".
        /// </summary>
        private string CheckUserAccount(int n)
        {
            Check c = MyChecks[n];
            string MyNotDeterminable = gls("<nicht ermittelbar>");
            gl_AccountPasswordExpiredDateColor = "";
            gl_AccountExpiredDateColor = "";
            gl_AccountActive = true;

            bool MyLocked = false;
            bool MyNetUser = false;
            ThreadLockedOutStatus = new Thread(() => { MyLocked = GetLockedOutStatus(); });
            ThreadLockedOutStatus.IsBackground = true;
            ThreadLockedOutStatus.Start();
            ThreadUserAccount = new Thread(() => { MyNetUser = RunNetUserCommand(); });
            ThreadUserAccount.IsBackground = true;
            ThreadUserAccount.Start();
            ThreadLockedOutStatus.Join(15000);
            if (!ThreadUserAccount.Join(15000)) { MyNetUser = false; }

            if (MyLocked)
            {
                c.LabelResultText = gl_LockedDefault;
                return "error";
            }
            if (!MyNetUser || gl_AccountExpiredDate == MyNotDeterminable)
            {
                c.LabelResultText = MyNotDeterminable;
                return "warn";
            }
            if (!gl_AccountActive)
            {
                c.LabelResultText = gls("Konto deaktiviert");
                return "error";
            }
            if (gl_AccountExpiredDateColor == "red")
            {
                c.LabelResultText = gls("Konto abgelaufen");
                return "error";
            }
            if (gl_AccountPasswordExpiredDateColor == "red")
            {
                c.LabelResultText = gls("Kennwort abgelaufen");
                return "error";
            }
            c.LabelResultText = gl_OkDefault;
            return "ok";
        }

        /// <summary>
        /// Whether PC-Check runs with the rights of the local administrators (with UAC only when
        /// started "as administrator", as the Designer's explanation says).
        /// </summary>
        private string CheckUserIsLocalAdmin(int n)
        {
            Check c = MyChecks[n];
            bool MyAdmin;
            using (WindowsIdentity MyIdentity = WindowsIdentity.GetCurrent())
            {
                MyAdmin = new WindowsPrincipal(MyIdentity).IsInRole(WindowsBuiltInRole.Administrator);
            }
            if (MyAdmin) { c.LabelResultText = gls("ist Administrator"); }
            else { c.LabelResultText = gls("kein Administrator"); }
            return GetReverseState(c, MyAdmin);
        }
        #endregion

        #region files, folders, drives
        /// <summary>
        /// fileexists and folderexists: exists is ok, unless Reverse.
        /// </summary>
        private string CheckPathExists(int n, bool MyExists)
        {
            MyChecks[n].LabelResultText = gl_NotExistsDefault;
            if (MyExists) { MyChecks[n].LabelResultText = gl_ExistsDefault; }
            return GetReverseState(MyChecks[n], MyExists);
        }

        /// <summary>
        /// Whether the file holds the text (see CheckTextMatches); a missing file is an error.
        /// </summary>
        private string CheckFileContent(int n)
        {
            Check c = MyChecks[n];
            string MyFile = CheckPath(c.Filename, n);
            if (!File.Exists(MyFile))
            {
                c.LabelResultText = MyFile + gls(": nicht gefunden");
                return "error";
            }
            string MyText;
            // log files are often held open by their writer
            using (FileStream MyStream = new FileStream(MyFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader MyReader = new StreamReader(MyStream, Encoding.Default, true))
            {
                MyText = MyReader.ReadToEnd();
            }
            bool MyFound = CheckTextMatches(MyText, c.FileContent);
            c.LabelResultText = gl_NotExistsDefault;
            if (MyFound) { c.LabelResultText = gl_ExistsDefault; }
            return GetReverseState(c, MyFound);
        }

        /// <summary>
        /// Whether every drive of the list ("H:,O:,P:") is there and reachable.
        /// </summary>
        private string CheckDrivesExist(int n)
        {
            Check c = MyChecks[n];
            List<string> MyDrives = CheckList(c.Drives, n);
            List<bool> MyFound = new List<bool>();
            for (int i = 0; i < MyDrives.Count; i++)
            {
                string MyDrive = MyDrives[i].TrimEnd('\\');
                if (Regex.IsMatch(MyDrive, "^[A-Za-z]:?$"))
                {
                    MyDrives[i] = MyDrive.Substring(0, 1).ToUpper();
                    MyFound.Add(Directory.Exists(MyDrives[i] + ":\\"));
                }
                else
                {
                    MyFound.Add(Directory.Exists(MyDrive));
                }
            }
            bool MyAll = CheckListResult(n, MyDrives, MyFound, gls(": --> vorhanden<br>"), gls(": --> fehlt<br>"));
            return GetReverseState(c, MyAll);
        }

        /// <summary>
        /// Free space of the drive in GB against the limits (less is worse).
        /// </summary>
        private string CheckHarddisk(int n)
        {
            Check c = MyChecks[n];
            string MyDrive = CheckValue(c.Drives, n);
            DriveInfo MyInfo = new DriveInfo(MyDrive);
            if (!MyInfo.IsReady)
            {
                c.LabelResultText = MyDrive + gls(": nicht gefunden");
                return "error";
            }
            double MyGb = MyInfo.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0;
            c.ResultDouble = Math.Round(MyGb, 1);
            c.LabelResultText = c.ResultDouble.ToString() + gl_GbDefault;
            return CheckStatusBelowLimits(c, MyGb);
        }
        #endregion

        #region services, processes, windows
        /// <summary>
        /// Whether the service (service name or display name, quotes allowed) runs.
        /// </summary>
        private string CheckServiceRunning(int n)
        {
            Check c = MyChecks[n];
            string MyName = CheckValue(c.Service, n).Trim('"').Trim();
            ServiceController[] MyServices = ServiceController.GetServices();
            try
            {
                ServiceController MyService = null;
                foreach (ServiceController s in MyServices)
                {
                    if (MyService == null && (string.Equals(s.ServiceName, MyName, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s.DisplayName, MyName, StringComparison.OrdinalIgnoreCase)))
                    {
                        MyService = s;
                    }
                }
                if (MyService == null)
                {
                    c.LabelResultText = gl_NotExistsDefault;
                    return GetReverseState(c, false);
                }
                bool MyRunning = MyService.Status == ServiceControllerStatus.Running;
                if (MyRunning) { c.LabelResultText = gls("gestartet"); }
                else { c.LabelResultText = gls("nicht gestartet"); }
                return GetReverseState(c, MyRunning);
            }
            finally
            {
                foreach (ServiceController s in MyServices) { s.Dispose(); }
            }
        }

        /// <summary>
        /// Whether a process of that name (without .exe) runs.
        /// </summary>
        private string CheckProcessExists(int n)
        {
            Check c = MyChecks[n];
            string MyName = CheckValue(c.Process, n);
            if (MyName.ToLower().EndsWith(".exe")) { MyName = MyName.Substring(0, MyName.Length - 4); }
            Process[] MyProcesses = Process.GetProcessesByName(MyName);
            bool MyExists = MyProcesses.Length > 0;
            foreach (Process p in MyProcesses) { p.Dispose(); }
            c.LabelResultText = gl_NotExistsDefault;
            if (MyExists) { c.LabelResultText = gl_ExistsDefault; }
            return GetReverseState(c, MyExists);
        }

        /// <summary>
        /// Whether every window title of the list is open (* at the start or end allowed).
        /// </summary>
        private string CheckWindowExists(int n)
        {
            Check c = MyChecks[n];
            List<string> MyTitles = new List<string>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.MainWindowTitle != "") { MyTitles.Add(p.MainWindowTitle); }
                }
                catch (Exception) { }
                p.Dispose();
            }
            List<string> MyPatterns = CheckList(c.WindowTitle, n);
            List<bool> MyFound = CheckWildcardFound(MyPatterns, MyTitles);
            bool MyAll = CheckListResult(n, MyPatterns, MyFound, gls(" --> vorhanden<br>"), gls(" --> fehlt<br>"));
            return GetReverseState(c, MyAll);
        }
        #endregion

        #region event log and registry
        /// <summary>
        /// Searches the event log (Anwendung/Application, Security, System) for the events of the
        /// ids ("*" = all) and severity (Alle/Any, Information, Warnung/Warning, Fehler/Error) of the
        /// last EventlogTimerange hours. Found is an error, unless Reverse. The newest event goes
        /// to %resultdetails%.
        /// </summary>
        private string CheckEventlog(int n)
        {
            Check c = MyChecks[n];
            string MyLog = CheckValue(c.EventlogType, n);
            if (MyLog.ToLower() == "anwendung") { MyLog = "Application"; }

            List<string> MyConditions = new List<string>();
            string MySeverity = CheckValue(c.EventlogSeverity, n).ToLower();
            if (MySeverity == "information") { MyConditions.Add("(Level=0 or Level=4)"); }
            if (MySeverity == "warnung" || MySeverity == "warning") { MyConditions.Add("Level=3"); }
            if (MySeverity == "fehler" || MySeverity == "error") { MyConditions.Add("(Level=1 or Level=2)"); }

            List<string> MyIds = new List<string>();
            foreach (string MyId in CheckList(c.EventlogIds, n))
            {
                if (MyId != "*") { MyIds.Add("EventID=" + Int32.Parse(MyId)); }
            }
            if (MyIds.Count > 0)
            {
                MyConditions.Add("(" + string.Join(" or ", MyIds) + ")");
            }
            double MyHours = double.Parse(CheckValue(c.EventlogTimerange, n));
            MyConditions.Add("TimeCreated[timediff(@SystemTime) <= " + ((long)(MyHours * 3600000)).ToString(CultureInfo.InvariantCulture) + "]");

            EventLogQuery MyQuery = new EventLogQuery(MyLog, PathType.LogName, "*[System[" + string.Join(" and ", MyConditions) + "]]");
            MyQuery.ReverseDirection = true;
            int MyCount = 0;
            using (EventLogReader MyReader = new EventLogReader(MyQuery))
            {
                EventRecord MyRecord;
                while ((MyRecord = MyReader.ReadEvent()) != null)
                {
                    using (MyRecord)
                    {
                        if (MyCount == 0)
                        {
                            string MyMessage = "";
                            try { MyMessage = MyRecord.FormatDescription(); }
                            catch (Exception) { }
                            resvardetails[n] = MyRecord.TimeCreated + " - ID " + MyRecord.Id + " - " + MyRecord.ProviderName + ": " + MyMessage;
                        }
                        MyCount++;
                    }
                }
            }
            c.ResultDouble = MyCount;
            c.LabelResultText = gl_NotExistsDefault;
            if (MyCount > 0) { c.LabelResultText = gl_ExistsDefault + " (" + MyCount + ")"; }
            return GetReverseState(c, MyCount == 0);
        }

        /// <summary>
        /// Opens "HKEY_LOCAL_MACHINE\..." or "HKLM\..." (also HKCU, HKCR, HKU, HKCC) in the
        /// registry view of the operating system; null when the key is not there.
        /// </summary>
        private RegistryKey CheckOpenRegistryKey(string MyPath)
        {
            string MyHiveName = MyPath.Trim().ToUpper();
            string MySubKey = "";
            int MyPos = MyPath.IndexOf('\\');
            if (MyPos >= 0)
            {
                MyHiveName = MyPath.Substring(0, MyPos).Trim().ToUpper();
                MySubKey = MyPath.Substring(MyPos + 1).Trim('\\');
            }
            RegistryHive MyHive;
            if (MyHiveName == "HKEY_LOCAL_MACHINE" || MyHiveName == "HKLM") { MyHive = RegistryHive.LocalMachine; }
            else if (MyHiveName == "HKEY_CURRENT_USER" || MyHiveName == "HKCU") { MyHive = RegistryHive.CurrentUser; }
            else if (MyHiveName == "HKEY_CLASSES_ROOT" || MyHiveName == "HKCR") { MyHive = RegistryHive.ClassesRoot; }
            else if (MyHiveName == "HKEY_USERS" || MyHiveName == "HKU") { MyHive = RegistryHive.Users; }
            else if (MyHiveName == "HKEY_CURRENT_CONFIG" || MyHiveName == "HKCC") { MyHive = RegistryHive.CurrentConfig; }
            else { return null; }
            RegistryView MyView = RegistryView.Default;
            if (gl_Architecture64bit) { MyView = RegistryView.Registry64; }
            RegistryKey MyBase = RegistryKey.OpenBaseKey(MyHive, MyView);
            if (MySubKey == "") { return MyBase; }
            RegistryKey MyKey = MyBase.OpenSubKey(MySubKey);
            MyBase.Dispose();
            return MyKey;
        }

        /// <summary>
        /// Compares the registry entry with the expected value (case-insensitive); the value found
        /// is the result.
        /// </summary>
        private string CheckRegistryValue(int n)
        {
            Check c = MyChecks[n];
            object MyValue = null;
            using (RegistryKey MyKey = CheckOpenRegistryKey(CheckValue(c.RegistryKey, n)))
            {
                if (MyKey != null) { MyValue = MyKey.GetValue(CheckValue(c.RegistryAttribute, n)); }
            }
            if (MyValue == null)
            {
                gl_RegistryResult = "";
                c.LabelResultText = gl_NotExistsDefault;
                return GetReverseState(c, false);
            }
            if (MyValue is string[]) { gl_RegistryResult = string.Join(",", (string[])MyValue); }
            else if (MyValue is byte[]) { gl_RegistryResult = BitConverter.ToString((byte[])MyValue).Replace("-", ""); }
            else { gl_RegistryResult = Convert.ToString(MyValue, CultureInfo.InvariantCulture); }
            c.LabelResultText = gl_RegistryResult;
            bool MyEqual = string.Equals(gl_RegistryResult.Trim(), CheckValue(c.RegistryExpected, n), StringComparison.OrdinalIgnoreCase);
            return GetReverseState(c, MyEqual);
        }

        private string CheckRegistryKeyExists(int n)
        {
            Check c = MyChecks[n];
            bool MyExists;
            using (RegistryKey MyKey = CheckOpenRegistryKey(CheckValue(c.RegistryKey, n)))
            {
                MyExists = MyKey != null;
            }
            c.LabelResultText = gl_NotExistsDefault;
            if (MyExists) { c.LabelResultText = gl_ExistsDefault; }
            return GetReverseState(c, MyExists);
        }
        #endregion

        #region memory, reboot, updates
        /// <summary>
        /// Free physical memory in MB (WMI) against the limits (less is worse).
        /// </summary>
        private string CheckFreeRam(int n)
        {
            Check c = MyChecks[n];
            double MyMb = -1;
            using (ManagementObjectSearcher MySearcher = new ManagementObjectSearcher("SELECT FreePhysicalMemory FROM Win32_OperatingSystem"))
            {
                foreach (ManagementObject MyObject in MySearcher.Get())
                {
                    MyMb = Convert.ToDouble(MyObject["FreePhysicalMemory"]) / 1024.0;
                    MyObject.Dispose();
                }
            }
            if (MyMb < 0) { throw new ManagementException("Win32_OperatingSystem"); }
            c.ResultDouble = Math.Round(MyMb);
            c.LabelResultText = c.ResultDouble.ToString() + gl_MbDefault;
            return CheckStatusBelowLimits(c, MyMb);
        }

        /// <summary>
        /// Hours since the last boot (WMI) against the limits (more is worse).
        /// </summary>
        private string CheckLastReboot(int n)
        {
            Check c = MyChecks[n];
            string MyBoot = null;
            using (ManagementObjectSearcher MySearcher = new ManagementObjectSearcher("SELECT LastBootUpTime FROM Win32_OperatingSystem"))
            {
                foreach (ManagementObject MyObject in MySearcher.Get())
                {
                    MyBoot = Convert.ToString(MyObject["LastBootUpTime"]);
                    MyObject.Dispose();
                }
            }
            if (MyBoot == null) { throw new ManagementException("Win32_OperatingSystem"); }
            double MyHours = Math.Floor((DateTime.Now - ManagementDateTimeConverter.ToDateTime(MyBoot)).TotalHours);
            c.ResultDouble = MyHours;
            c.LabelResultText = MyHours.ToString() + gl_HoursDefault;
            return GetStatusFromValue(c, MyHours);
        }

        /// <summary>
        /// Asks Windows Update (the Microsoft.Update.Session COM object) for the software updates
        /// that are not installed; their titles go to %resultdetails%. Can take a minute.
        /// </summary>
        private string CheckUpdatesInstalled(int n)
        {
            Check c = MyChecks[n];
            object MySession = Activator.CreateInstance(Type.GetTypeFromProgID("Microsoft.Update.Session", true));
            object MySearcher = CheckComCall(MySession, "CreateUpdateSearcher", BindingFlags.InvokeMethod);
            object MyResult = CheckComCall(MySearcher, "Search", BindingFlags.InvokeMethod, "IsInstalled=0 and Type='Software' and IsHidden=0");
            object MyUpdates = CheckComCall(MyResult, "Updates", BindingFlags.GetProperty);
            int MyCount = Convert.ToInt32(CheckComCall(MyUpdates, "Count", BindingFlags.GetProperty));
            List<string> MyTitles = new List<string>();
            for (int i = 0; i < MyCount; i++)
            {
                object MyUpdate = CheckComCall(MyUpdates, "Item", BindingFlags.GetProperty, i);
                MyTitles.Add(Convert.ToString(CheckComCall(MyUpdate, "Title", BindingFlags.GetProperty)));
            }
            resvardetails[n] = string.Join("<br>", MyTitles);
            c.ResultDouble = MyCount;
            c.LabelResultText = gl_YesDefault;
            if (MyCount > 0) { c.LabelResultText = gl_NoDefault + " (" + MyCount + ")"; }
            return GetReverseState(c, MyCount == 0);
        }
        #endregion

        #region devices, WLANs, certificates
        /// <summary>
        /// Whether every device of the list is there and working: a text of its name or hardware
        /// id (Win32_PnPEntity). Missing, deactivated (code 22) and any other problem code are
        /// named. All devices are written to %LOCALAPPDATA%\PC-Check\MyDevices.txt, which the
        /// Designer shows.
        /// </summary>
        private string CheckDevicesExist(int n)
        {
            Check c = MyChecks[n];
            List<string[]> MyEntries = new List<string[]>();
            using (ManagementObjectSearcher MySearcher = new ManagementObjectSearcher("SELECT Name, PNPDeviceID, ConfigManagerErrorCode FROM Win32_PnPEntity"))
            {
                foreach (ManagementObject MyObject in MySearcher.Get())
                {
                    string MyName = Convert.ToString(MyObject["Name"]);
                    if (MyName == "") { MyName = gls("Unbekanntes Gerät"); }
                    MyEntries.Add(new string[] { MyName, Convert.ToString(MyObject["PNPDeviceID"]), Convert.ToString(MyObject["ConfigManagerErrorCode"]) });
                    MyObject.Dispose();
                }
            }

            Array.Clear(DevicesTxt, 0, DevicesTxt.Length);
            for (int i = 0; i < MyEntries.Count && i < DevicesTxt.Length; i++)
            {
                DevicesTxt[i] = MyEntries[i][0] + " | " + MyEntries[i][1];
            }
            List<string> MyDeviceLines = new List<string>();
            foreach (string MyLine in DevicesTxt)
            {
                if (MyLine != null) { MyDeviceLines.Add(MyLine); }
            }
            try
            {
                File.WriteAllLines(localresultpath + "\\MyDevices.txt", MyDeviceLines, Encoding.Default);
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("MyDevices.txt: " + ex.Message); }
            }

            List<string> MyProblems = new List<string>();
            StringBuilder MyDetails = new StringBuilder();
            foreach (string MyDevice in CheckList(c.Devices, n))
            {
                string MyLow = MyDevice.ToLower();
                // error code 0 = working, 22 = deactivated
                bool MyMatch = false, MyWorking = false, MyDeactivated = false;
                foreach (string[] e in MyEntries)
                {
                    if (e[0].ToLower().Contains(MyLow) || e[1].ToLower().Contains(MyLow))
                    {
                        MyMatch = true;
                        if (e[2] == "0") { MyWorking = true; }
                        if (e[2] == "22") { MyDeactivated = true; }
                    }
                }
                string MyProblem = "";
                if (!MyMatch) { MyProblem = gls(": nicht gefunden"); }
                else if (!MyWorking && MyDeactivated) { MyProblem = gls(": deaktiviert"); }
                else if (!MyWorking) { MyProblem = gls(": Installationsproblem"); }
                if (MyProblem == "") { MyDetails.Append(MyDevice + gls(": --> vorhanden<br>")); }
                else
                {
                    MyProblems.Add(MyDevice + MyProblem);
                    MyDetails.Append(MyDevice + MyProblem + "<br>");
                }
            }
            resvardetails[n] = MyDetails.ToString();
            c.LabelResultText = gls("gefunden");
            if (MyProblems.Count > 0) { c.LabelResultText = string.Join(", ", MyProblems); }
            return GetReverseState(c, MyProblems.Count == 0);
        }

        /// <summary>
        /// Whether every SSID of the list (* at the start or end allowed) is in reach, from
        /// "netsh wlan show networks". Without any network the output of netsh (e.g. the WLAN
        /// service does not run) is the result.
        /// </summary>
        private string CheckWlanExists(int n)
        {
            Check c = MyChecks[n];
            int MyExitCode;
            string MyOutput = CheckRunProcess("netsh.exe", "wlan show networks", 30000, out MyExitCode);
            List<string> MySsids = new List<string>();
            foreach (Match MyMatch in Regex.Matches(MyOutput, @"^\s*SSID\s+\d+\s*:[ \t]?(.*?)\s*$", RegexOptions.Multiline))
            {
                MySsids.Add(MyMatch.Groups[1].Value);
            }
            if (MySsids.Count == 0 && MyExitCode != 0)
            {
                // the first line of netsh's output, e.g. that the WLAN service does not run
                c.LabelResultText = "netsh " + MyExitCode;
                foreach (string line in MyOutput.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.Trim() != "")
                    {
                        c.LabelResultText = line.Trim();
                        break;
                    }
                }
                return "error";
            }
            List<string> MyPatterns = CheckList(c.Wlans, n);
            List<bool> MyFound = CheckWildcardFound(MyPatterns, MySsids);
            bool MyAll = CheckListResult(n, MyPatterns, MyFound, gls(" --> vorhanden<br>"), gls(" --> fehlt<br>"));
            return GetReverseState(c, MyAll);
        }

        /// <summary>
        /// Whether a certificate whose subject fits (* at the start or end allowed) is in a store of
        /// the user or the computer and valid today.
        /// </summary>
        private string CheckCertificateExists(int n)
        {
            Check c = MyChecks[n];
            string MyPattern = CheckValue(c.Certificates, n);
            DateTime MyNow = DateTime.Now;
            bool MyFound = false;
            bool MyValid = false;
            int MyOpened = 0;
            Exception MyError = null;
            foreach (StoreLocation MyLocation in new StoreLocation[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                foreach (StoreName MyName in Enum.GetValues(typeof(StoreName)))
                {
                    if (MyName == StoreName.Disallowed) { continue; }
                    X509Store MyStore = new X509Store(MyName, MyLocation);
                    try
                    {
                        MyStore.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                        MyOpened++;
                        foreach (X509Certificate2 MyCertificate in MyStore.Certificates)
                        {
                            if (CheckWildcardMatch(MyCertificate.Subject, MyPattern))
                            {
                                MyFound = true;
                                if (MyNow >= MyCertificate.NotBefore && MyNow <= MyCertificate.NotAfter) { MyValid = true; }
                            }
                            MyCertificate.Reset();
                        }
                    }
                    catch (Exception ex)
                    {
                        MyError = ex;
                    }
                    finally
                    {
                        MyStore.Close();
                    }
                }
            }
            if (MyOpened == 0 && MyError != null) { throw MyError; }

            string MyState = gls(" --> fehlt oder abgelaufen<br>");
            if (MyFound) { MyState = gls(" --> ungültiger Zeitstempel<br>"); }
            if (MyValid) { MyState = gls(" --> vorhanden<br>"); }
            resvardetails[n] = MyPattern + MyState;
            c.LabelResultText = MyState.Replace(" --> ", "").Replace("<br>", "").Trim();
            if (MyValid) { c.LabelResultText = gl_ExistsDefault; }
            return GetReverseState(c, MyValid);
        }
        #endregion

        #region internet and websites
        /// <summary>
        /// Connects to Url1, then Url2, then Url3 on TcpPort until one answers (the port-connect
        /// callbacks _ic1.._ic3); the connect time in ms against the limits (more is worse). No
        /// answer at all is an error. The time per site goes to %resultdetails%.
        /// </summary>
        private string CheckInternetConnection(int n)
        {
            Check c = MyChecks[n];
            int MyPort = Int32.Parse(CheckValue(c.TcpPort, n));
            string[] MyUrls = { CheckValue(c.Url1, n), CheckValue(c.Url2, n), CheckValue(c.Url3, n) };
            ParameterizedThreadStart[] MyCallbacks = { PortcheckTimerCallback_ic1, PortcheckTimerCallback_ic2, PortcheckTimerCallback_ic3 };
            StringBuilder MyDetails = new StringBuilder();
            for (int i = 0; i < 3; i++)
            {
                if (MyUrls[i] == "") { continue; }
                string MyValue = CheckRunPortcheck(n * 3 + i, CheckHostOfUrl(MyUrls[i]), MyPort, false, MyCallbacks[i]);
                double MyMs;
                if (Double.TryParse(MyValue, out MyMs))
                {
                    MyDetails.Append(MyUrls[i] + ": " + MyMs + gl_MsDefault + "<br>");
                    resvardetails[n] = MyDetails.ToString();
                    c.ResultDouble = MyMs;
                    c.LabelResultText = MyMs.ToString() + gl_MsDefault;
                    return GetStatusFromValue(c, MyMs);
                }
                MyDetails.Append(MyUrls[i] + ": " + gl_NoResponseDefault + "<br>");
            }
            resvardetails[n] = MyDetails.ToString();
            c.LabelResultText = gl_NoResponseDefault;
            return "error";
        }

        /// <summary>
        /// Connects to the website (Url1) on TcpPort (the port-connect callback _wa); the connect
        /// time in ms against the limits (more is worse). No answer is an error.
        /// </summary>
        private string CheckWebsiteAnswers(int n)
        {
            Check c = MyChecks[n];
            int MyPort = Int32.Parse(CheckValue(c.TcpPort, n));
            string MyValue = CheckRunPortcheck(n * 3, CheckHostOfUrl(CheckValue(c.Url1, n)), MyPort, true, PortcheckTimerCallback_wa);
            double MyMs;
            if (Double.TryParse(MyValue, out MyMs))
            {
                c.ResultDouble = MyMs;
                c.LabelResultText = MyMs.ToString() + gl_MsDefault;
                return GetStatusFromValue(c, MyMs);
            }
            c.LabelResultText = gl_NoResponseDefault;
            return "error";
        }
        #endregion

        #region universal
        /// <summary>
        /// Runs the command through cmd.exe (on ThreadUniversalStatus, one minute at most) and looks
        /// for the expected text in its output (see CheckTextMatches). Found is ok, unless Reverse;
        /// the result is the alternate OK or error text (or OK / Fehler). The output is kept for
        /// %output% (the lines found) and %outputcomplete%, and shown in OutputDlgBox with
        /// ShowUniversalWindow. Where PC-Check.ini does not allow universal checks, ReadConfigFile
        /// has skipped the section.
        /// </summary>
        private string CheckUniversal(int n)
        {
            Check c = MyChecks[n];
            string MyCommand = CheckValue(c.Command, n);
            string MyOutput = "";
            int MyExitCode;
            ThreadUniversalStatus = new Thread(() => { MyOutput = CheckRunProcess("cmd.exe", "/c " + MyCommand, 60000, out MyExitCode); });
            ThreadUniversalStatus.IsBackground = true;
            ThreadUniversalStatus.Start();
            ThreadUniversalStatus.Join();

            gl_UniversalCheck_OutputComplete[n] = MyOutput.Trim();
            gl_UniversalCheck_Output[n] = CheckMatchedText(MyOutput, c.ExpectedText);
            string MyState = GetReverseState(c, CheckTextMatches(MyOutput, c.ExpectedText));

            string MyText = c.AlternateErrorText;
            if (MyState == "ok") { MyText = c.AlternateOkText; }
            if (MyText == null || MyText.Trim() == "")
            {
                MyText = gl_ErrorDefault;
                if (MyState == "ok") { MyText = gl_OkDefault; }
            }
            c.LabelResultText = ReplaceVariables(MyText.Trim(), n);

            if (c.ShowUniversalWindow)
            {
                CheckShowUniversalOutput(MyCommand, MyOutput);
            }
            return MyState;
        }

        /// <summary>
        /// Adds the command and its output to OutputDlgBox (one per run) and shows it.
        /// </summary>
        private void CheckShowUniversalOutput(string MyCommand, string MyOutput)
        {
            if (dlgOutputDlgBox == null) { dlgOutputDlgBox = new OutputDlgBox(); }
            try
            {
                dlgOutputDlgBox.Show();
            }
            catch (InvalidOperationException)
            {
                // closed by the user: a new box
                dlgOutputDlgBox = new OutputDlgBox();
                dlgOutputDlgBox.Show();
            }
            dlgOutputDlgBox.TextBoxOutput.AppendText("> " + MyCommand + Environment.NewLine + MyOutput.TrimEnd() + Environment.NewLine + Environment.NewLine);
            dlgOutputDlgBox.TextBoxOutput.ScrollToEnd();
        }
        #endregion
    }
}
