/*
 * Runs the configured checks of the PC-Check window and reports them. A timer tick handler moves
 * through one check per tick and records each outcome both on screen and as a line in
 * gl_ResultLines. At the end of a run it writes those lines to a local result file, may copy that
 * file to the result share, and arms the continuous cycle. The network speed test runs on a
 * background thread, marshals its progress and result back through the Dispatcher, and rewrites
 * the same result file with a networkspeed line. The order matters: StartCheckRun clears state
 * before check 1, FinishCheckRun writes the file before uploading, and SpeedtestFinished edits the
 * file only after it exists. The user account dialog collects domain data on two worker threads
 * before it is shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace PC_Check
{
    /// <summary>
    /// The check run: dispatcherTimer_Tick runs the configured checks one per tick, shows each
    /// row, writes the result file, uploads it and drives the repeat and continuous cycles; plus
    /// the network speed test and the user account information.
    /// </summary>
    public partial class MainWindow : Window
    {
        // result lines of the current run, "<type>:|:<result>:|:<ok|warn|error>" + GetAppendix
        List<string> gl_ResultLines = new List<string>();
        // ticks a tcpport check has waited for its callback; 0 = no port check pending
        int gl_PortcheckWaitTicks = 0;
        /// <summary>
        /// Holds the one-shot timer created by StartPortcheck, so the only reference to it lives in
        /// this field while the port check callback is pending.
        /// </summary>
        System.Threading.Timer gl_PortcheckTimer;
        // the result file of this run goes to the ResultShare
        bool gl_UploadThisRun = false;
        /// <summary>
        /// MinValue makes the first CheckForSpeedtestTimeElapsed see an elapsed time far above any
        /// pause, so a speed test is allowed before any has run.
        /// </summary>
        DateTime gl_SpeedtestLastRun = DateTime.MinValue;
        // a repeat (button or F5) asked for during the speed test; SpeedtestFinished starts it
        bool gl_RepeatAfterSpeedtest = false;
        /// <summary>
        /// Re-entrance guard for dispatcherTimer_Tick. Modal dialogs opened inside a tick (the
        /// upload question, the first-start dialog) keep the WPF message loop running, so further
        /// ticks can arrive while the handler is still on the stack; those ticks return at once.
        /// </summary>
        bool gl_EngineBusy = false;

        #region engine
        /// <summary>
        /// The 250 ms engine. Order of work: the repeat cycle (RepeatChecks_Part2, then Part3),
        /// a pending tcpport check, the -w wait, then one check per tick from gl_RunCheckNumber 1
        /// to gl_CheckCount, then the end of the run. gl_RunCheckNumber 0 means idle; then the
        /// continuous cycle (-t) counts the -p pause down, while no speed test copies, and starts
        /// the next run.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (gl_EngineBusy) { return; }
            // Set before the try, and cleared in the finally, so every return path inside releases
            // the guard.
            gl_EngineBusy = true;
            try
            {
                // The repeat cycle takes precedence over everything else. Part2 and Part3 each get
                // a tick of their own, and the return keeps any check from running in the same
                // tick.
                if (gl_RepeatChecksNow)
                {
                    gl_RepeatChecksNow = false;
                    RepeatChecks_Part2();
                    return;
                }
                if (gl_RepeatChecksPart3Now)
                {
                    gl_RepeatChecksPart3Now = false;
                    RepeatChecks_Part3();
                    return;
                }

                // While a port check is pending, every tick goes to WaitForPortcheck.
                // gl_RunCheckNumber therefore stays on the tcpport check until its row is shown.
                if (gl_PortcheckWaitTicks > 0)
                {
                    WaitForPortcheck();
                    return;
                }

                // gl_RunCheckNumber below 1 means no run is in progress.
                if (gl_RunCheckNumber < 1)
                {
                    // The countdown stops while checks or a speed test run, and it is not
                    // decremented once it reaches 0. With gl_Count = 40 set by FinishCheckRun, the
                    // 40th idle tick brings it to 0 and calls RepeatChecks_Part1; the count then
                    // waits at 0 until the next FinishCheckRun arms it again.
                    if (gl_continuous && !gl_ChecksAreCurrentlyRunning && !gl_SpeedtestIsCurrentlyRunning && gl_Count > 0)
                    {
                        gl_Count--;
                        if (gl_Count == 0) { RepeatChecks_Part1(); }
                    }
                    return;
                }

                // The -w wait delays the start of the run one tick at a time. With gl_Waitx4 = 8,
                // ticks one to eight only count down, and the ninth tick starts check 1.
                if (gl_Waitx4 > 0)
                {
                    gl_Waitx4--;
                    return;
                }

                // Only for check 1, and only when no run is marked as running, so StartCheckRun
                // happens once per run. The same tick then goes on to run check 1.
                if (gl_RunCheckNumber == 1 && !gl_ChecksAreCurrentlyRunning)
                {
                    StartCheckRun();
                }

                // At most 24 rows exist on screen. With gl_CheckCount = 30, checks 1 to 24 run,
                // and on the tick where gl_RunCheckNumber reaches 25 the run is finished.
                if (gl_RunCheckNumber <= gl_CheckCount && gl_RunCheckNumber <= 24)
                {
                    RunSingleCheck(gl_RunCheckNumber);
                    return;
                }

                // Reached on the tick after the last check; FinishCheckRun resets
                // gl_RunCheckNumber to 0, which makes later ticks idle.
                FinishCheckRun();
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns and any
                // exception, so the next tick is not blocked.
                gl_EngineBusy = false;
            }
        }

        /// <summary>
        /// Prepares the window and the result buffers for a new run; it runs inside the first
        /// check's tick, before that check.
        /// </summary>
        private void StartCheckRun()
        {
            if (gl_loglevel > 0) { logg("Starting checks: " + gl_CheckCount); }
            gl_ChecksAreCurrentlyRunning = true;
            LabelPreparation.Visibility = Visibility.Hidden;
            ButtonRepeat.IsEnabled = false;
            ButtonClipboard.IsEnabled = false;
            // Clears 25 slots. Slot 0 belongs to the speed test (MyChecks[0]) and slots 1 to 24 to
            // the rows; -1 marks a slot that has no result yet.
            for (int ix = 0; ix < 25; ix++) { gl_result[ix] = -1; resvardetails[ix] = ""; }
            // Without this, the result file written by FinishCheckRun would also contain the lines
            // of earlier runs.
            gl_ResultLines.Clear();
            HideImages();
            HideBackgrounds();
            HideButtons();
            HideResults();
            ImageInfoDefaultGateway.Visibility = Visibility.Hidden;
            ShowArrows();
            // The pre-run scripts run before check 1 in the same tick, so checks see their
            // effects.
            RunPreRunScripts();
        }

        /// <summary>
        /// Runs check MyNumber by its type. tcpport only starts here and ends in
        /// WaitForPortcheck; every type the engine does not run itself goes to RunOtherCheckType.
        /// </summary>
        private void RunSingleCheck(int MyNumber)
        {
            // Row controls are zero-based, while check numbers start at 1, hence MyNumber - 1 here
            // and in ShowCheckResult.
            ShowRectangleActive(MyNumber - 1);
            Check c = MyChecks[MyNumber];
            // Resets the values a check type might leave unset, so a row never shows the text or
            // number of the previous run.
            c.LabelResultText = "";
            c.ResultDouble = 0;
            string MyState;
            try
            {
                if (c.Type == "tcpport")
                {
                    // When the port check starts, this tick ends without ShowCheckResult and
                    // without advancing; WaitForPortcheck does both later. A port that is not a
                    // number falls through and is treated as no response.
                    if (StartPortcheck(MyNumber)) { return; }
                    // No response counts as an error, or as ok when the check is reversed.
                    MyState = GetReverseState(c, false);
                    c.LabelResultText = gl_NoResponseDefault;
                }
                else if (c.Type == "ping")
                {
                    MyState = PingHost(MyNumber, c.Host.Trim());
                }
                else if (c.Type == "pingdefaultgateway")
                {
                    MyState = PingDefaultGateway(MyNumber);
                }
                else if (c.Type == "userinadgroup")
                {
                    bool MyMember = CurrentUserIsInAdGroup(c.AdGroup.Trim());
                    if (MyMember) { c.LabelResultText = gls("ist in Gruppe"); }
                    else { c.LabelResultText = gls("nicht in Gruppe"); }
                    // With Reverse, membership of the group makes the check fail and
                    // non-membership makes it pass.
                    MyState = GetReverseState(c, MyMember);
                }
                else if (c.Type == "cpuusage")
                {
                    MyState = CheckCpuUsage(MyNumber);
                }
                else
                {
                    // RunOtherCheckType returns null for a type it does not know; such a row
                    // becomes a warning with the not-determinable text instead of an error.
                    MyState = RunOtherCheckType(MyNumber);
                    if (MyState == null)
                    {
                        c.LabelResultText = gls("<nicht ermittelbar>");
                        MyState = "warn";
                        if (gl_loglevel > 0) { logg("Unknown check type: " + c.Type); }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a check type shows its message as the row's result and marks
                // the row as an error, so the run continues with the next check.
                c.LabelResultText = ex.Message;
                MyState = "error";
            }
            ShowCheckResult(MyNumber, MyState);
            // Advancing here lets the next tick run the next check. Every path above that did not
            // return reaches this line exactly once.
            gl_RunCheckNumber++;
        }

        /// <summary>
        /// A yes/no check is ok when its condition holds; Reverse turns that round.
        /// </summary>
        private string GetReverseState(Check c, bool MyCondition)
        {
            // Example: a reversed check whose condition is false (a host that is not reachable)
            // returns "ok".
            if (c.Reverse) { MyCondition = !MyCondition; }
            if (MyCondition) { return "ok"; }
            return "error";
        }

        /// <summary>
        /// For values where more is worse (milliseconds, percent): above the error limit is an
        /// error, above the warning limit a warning. A limit of 0 or less is not set.
        /// </summary>
        private string GetStatusFromValue(Check c, double MyValue)
        {
            // The error limit is tested first, so a value above both limits is an error. A value
            // equal to a limit does not exceed it. With WarningValue 100 and ErrorValue 300, 80
            // gives ok, 150 gives warn and 350 gives error.
            if (c.ErrorValue > 0 && MyValue > c.ErrorValue) { return "error"; }
            if (c.WarningValue > 0 && MyValue > c.WarningValue) { return "warn"; }
            return "ok";
        }

        /// <summary>
        /// Shows the row of check MyNumber (result text, image, background, explain button where
        /// AlwaysShowExplainButton or a warning/error asks for it) and keeps its result line.
        /// </summary>
        private void ShowCheckResult(int MyNumber, string MyState)
        {
            Check c = MyChecks[MyNumber];
            // Keeps the Replace calls below from failing on a check type that set no result text.
            if (c.LabelResultText == null) { c.LabelResultText = ""; }
            TextBoxesResultCheck()[MyNumber - 1].Text = c.LabelResultText;

            if (MyState == "ok")
            {
                ShowOKImage(MyNumber);
                RectanglesGreen()[MyNumber - 1].Visibility = Visibility.Visible;
            }
            else if (MyState == "warn")
            {
                ShowWarningImage(MyNumber);
                RectanglesYellow()[MyNumber - 1].Visibility = Visibility.Visible;
            }
            else
            {
                // Any state other than ok or warn is stored as "error", so each result line
                // carries one of three states, which is what DisplayOldResultFile expects.
                MyState = "error";
                ShowErrorImage(MyNumber);
                RectanglesRed()[MyNumber - 1].Visibility = Visibility.Visible;
            }

            // Ok rows get their explain button only when AlwaysShowExplainButton is set; warnings
            // and errors always get one.
            if (c.AlwaysShowExplainButton || MyState != "ok") { ShowSingleButton(MyNumber); }

            // Newlines are flattened because each check must stay on a single line of the result
            // file.
            string MyResult = c.LabelResultText.Replace(Environment.NewLine, " ").Replace("\n", " ");
            // Fields are joined with ":|:". Everything after the state comes from the appendix:
            // DisplayOldResultFile reads field 3 as the row description and fields 4 to 11 as the
            // explain headline, text and links. Newlines in the appendix become "[newline]" so the
            // line stays whole.
            gl_ResultLines.Add(c.Type + ":|:" + MyResult + ":|:" + MyState + ReplaceVariables(GetAppendix(MyNumber), MyNumber).Replace(Environment.NewLine, "[newline]"));
            if (gl_loglevel > 0) { logg("Check " + MyNumber + " " + c.Type + ": " + MyResult + " (" + MyState + ")"); }
        }

        private void ShowOKImage(int MyNumber)
        {
            // gl_result codes used here: 0 for ok, 2 for a warning.
            gl_result[MyNumber] = 0;
            ImagesCheckWarning()[MyNumber - 1].Visibility = Visibility.Hidden;
            ImagesCheckError()[MyNumber - 1].Visibility = Visibility.Hidden;
            ImagesCheckOK()[MyNumber - 1].Visibility = Visibility.Visible;
            if (gl_Sound && gl_SoundOnSuccess) { PlayLowTone(); }
        }

        private void ShowWarningImage(int MyNumber)
        {
            gl_result[MyNumber] = 2;
            ImagesCheckOK()[MyNumber - 1].Visibility = Visibility.Hidden;
            ImagesCheckError()[MyNumber - 1].Visibility = Visibility.Hidden;
            ImagesCheckWarning()[MyNumber - 1].Visibility = Visibility.Visible;
            // A warning plays the high tone when warnings are to sound like errors; otherwise it
            // plays the low success tone, if success sounds are on.
            if (gl_Sound && gl_TreatWarningLikeErrorSound) { PlayHighTone(); }
            else if (gl_Sound && gl_SoundOnSuccess) { PlayLowTone(); }
        }

        /// <summary>
        /// The end of a run: writes the result file, uploads it, shows the buttons of the idle
        /// window, offers the speed test, runs the post-run scripts, arms the continuous cycle and,
        /// after the first run following the setup, shows the welcome dialog.
        /// </summary>
        private void FinishCheckRun()
        {
            HideActiveMarkers();
            // Switches the engine back to idle first; from here on, ticks only serve the
            // continuous countdown and the repeat flags.
            gl_RunCheckNumber = 0;
            // Written before the upload below and before any speed test adds its networkspeed line
            // to the same file.
            WriteResultFile();
            gl_ChecksAreCurrentlyRunning = false;

            ButtonRepeat.Visibility = Visibility.Visible;
            ButtonRepeat.IsEnabled = true;
            ButtonClipboard.IsEnabled = true;
            ImagePointsAuswahl.Visibility = Visibility.Visible;
            ImagePointsAuswahl.IsEnabled = true;
            ImageBack.Visibility = Visibility.Visible;
            ImageForward.Visibility = Visibility.Visible;
            ImageDeleteHistory.Visibility = Visibility.Visible;
            // History pointer 0 is the run just finished. Back is enabled only when at least one
            // older file exists besides it.
            gl_HistoryFilesPointer = 0;
            gl_FirstClickHistoryBack = true;
            ReadHistoryFileNames();
            ImageBack.IsEnabled = gl_HistoryFilenamesCount > 1;
            ImageForward.IsEnabled = false;
            ShowUserButtons();
            ButtonSpeedtest.IsEnabled = true;

            // Kept in a field so that SpeedtestFinished can upload the file once more with the
            // speed line added.
            gl_UploadThisRun = GetUploadDecision();
            if (gl_UploadThisRun) { UploadResultFile(); }

            CheckSpeedtestRequirements();
            if (CheckForSpeedtestTimeElapsed()) { ShowImageSpeedtestRestart(); }
            else { ShowImageSpeedtestRestartInactive(); }

            RunPostRunScripts();
            RunPostRunErrorScripts();

            // Arms the countdown of the idle ticks with at least 4 ticks. For example, gl_Pausex4
            // = 0 still gives 4, and gl_Pausex4 = 40 gives 40.
            if (gl_continuous) { gl_Count = Math.Max(gl_Pausex4, 4); }
            if (gl_loglevel > 0) { logg("Checks done, result file " + gl_LocalSupportFile); }
            // Comes last, after the file, the upload and the scripts, so the dialog appears on a
            // finished window.
            ShowFirstStartDlgBox();
        }
        #endregion

        #region check types of the engine: tcpport, ping, pingdefaultgateway, cpuusage
        /// <summary>
        /// Starts PortcheckTimerCallback for Host:TcpPort on a timer thread. False when the port
        /// is no number.
        /// </summary>
        private bool StartPortcheck(int MyNumber)
        {
            int MyPort;
            // Returning false leaves the check to RunSingleCheck, which reports it as no response.
            if (!Int32.TryParse(MyChecks[MyNumber].TcpPort.Trim(), out MyPort)) { return false; }
            // Resets the per-check slots that the callback fills, so WaitForPortcheck cannot read
            // a result left from an earlier run.
            portcheck_host[MyNumber] = MyChecks[MyNumber].Host.Trim();
            portcheck_port[MyNumber] = MyPort;
            portcheck_returnvalue[MyNumber] = "";
            portcheck_timer_running[MyNumber] = false;
            portcheck_timeout[MyNumber] = 0;
            // WaitForPortcheck reads only this number, so one port check can be pending at a time.
            gl_portcheck_number = MyNumber;
            // A nonzero count marks the check as pending; dispatcherTimer_Tick routes the next
            // ticks to WaitForPortcheck.
            gl_PortcheckWaitTicks = 1;
            // A due time of 0 and a period of Timeout.Infinite run the callback once, right away,
            // on a thread-pool thread.
            gl_PortcheckTimer = new System.Threading.Timer(PortcheckTimerCallback, null, 0, Timeout.Infinite);
            return true;
        }

        /// <summary>
        /// Waits tick by tick for the port check's result, at most portcheck_timeout ticks (the
        /// callback sets 20, i.e. 5 seconds); no answer by then counts as "&lt;timeout&gt;".
        /// </summary>
        private void WaitForPortcheck()
        {
            int n = gl_portcheck_number;
            string MyValue = portcheck_returnvalue[n];
            // Until the callback has set its own timeout, the wait is limited to 20 ticks.
            int MyTimeout = 20;
            if (portcheck_timeout[n] > 0) { MyTimeout = portcheck_timeout[n]; }
            // The count starts at 1 in StartPortcheck. With a limit of 20 and no answer, 19 more
            // ticks pass before the check ends as no response.
            if ((MyValue == null || MyValue == "") && gl_PortcheckWaitTicks < MyTimeout)
            {
                gl_PortcheckWaitTicks++;
                return;
            }
            // Ends the pending state, so the following ticks resume the normal check sequence.
            gl_PortcheckWaitTicks = 0;
            // Closing the connection may fail if it is already broken; such errors are ignored so
            // the result still gets shown.
            try { if (tcpclnt[n] != null) { tcpclnt[n].Close(); tcpclnt[n] = null; } }
            catch (Exception) { }

            Check c = MyChecks[n];
            double MyMs;
            string MyState;
            // Only a numeric answer counts as a response time in ms; an empty value, "<timeout>"
            // or other text goes to the no-response branch.
            if (MyValue != null && MyValue != "<timeout>" && Double.TryParse(MyValue, out MyMs))
            {
                c.ResultDouble = MyMs;
                c.LabelResultText = MyMs.ToString() + gl_MsDefault;
                // A reversed port check expects no answer, so any answer is an error. Otherwise
                // the ms value is judged against the limits.
                MyState = "error";
                if (!c.Reverse) { MyState = GetStatusFromValue(c, MyMs); }
            }
            else
            {
                c.LabelResultText = gl_NoResponseDefault;
                MyState = GetReverseState(c, false);
            }
            ShowCheckResult(n, MyState);
            gl_RunCheckNumber++;
        }

        /// <summary>
        /// Pings MyHost once (2 seconds at most): the round trip in ms against the limits, or
        /// "not reachable" as an error.
        /// </summary>
        private string PingHost(int MyNumber, string MyHost)
        {
            Check c = MyChecks[MyNumber];
            try
            {
                using (Ping MyPing = new Ping())
                {
                    // One echo request with a timeout of 2000 ms; this blocks the UI thread for up
                    // to that time.
                    PingReply MyReply = MyPing.Send(MyHost, 2000);
                    if (MyReply.Status == IPStatus.Success)
                    {
                        c.ResultDouble = MyReply.RoundtripTime;
                        c.LabelResultText = MyReply.RoundtripTime.ToString() + gl_MsDefault;
                        // A reversed ping check expects no reply, so a reply is an error
                        // regardless of its time.
                        if (c.Reverse) { return "error"; }
                        return GetStatusFromValue(c, MyReply.RoundtripTime);
                    }
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("Ping " + MyHost + ": " + ex.Message); }
            }
            // Reached for any reply status other than Success and after an exception; a reversed
            // check then passes.
            c.LabelResultText = gl_NoResponseDefault;
            return GetReverseState(c, false);
        }

        /// <summary>
        /// Pings the default gateway; without one the adapter address is pinged and the info image
        /// of the row says so.
        /// </summary>
        private string PingDefaultGateway(int MyNumber)
        {
            // Uses the gateway-or-address value first, and the adapter's own IP address when that
            // is empty.
            string MyTarget = own_gatewayoripaddress;
            if (MyTarget == "") { MyTarget = own_ipaddress; }
            // Whenever the target is not the default gateway itself, the info image explains that
            // the adapter address was pinged.
            if (MyTarget != own_defaultgateway)
            {
                string MyGateway = own_defaultgateway;
                if (MyGateway == "") { MyGateway = "0.0.0.0"; }
                ImageInfoDefaultGateway.ToolTip = gls("Die IP-Adresse des Standardgateways war ") + MyGateway +
                    gls(". Deswegen wurde ein Ping auf die Adapteradresse durchgeführt. Dabei handelt es sich nicht um einen Fehler.");
                // Places the info image on the check's row, 24 pixels per row from a top of 110.
                // For check 3 the top margin is 110 + 72 + 3 = 185.
                ImageInfoDefaultGateway.Margin = new Thickness(ImageInfoDefaultGateway.Margin.Left, 110 + (MyNumber * 24) + 3, 0, 0);
                ImageInfoDefaultGateway.Visibility = Visibility.Visible;
            }
            // Neither a gateway nor an IP address is known, so there is nothing to ping and the
            // check is reported as no response.
            if (MyTarget == "")
            {
                MyChecks[MyNumber].LabelResultText = gl_NoResponseDefault;
                return GetReverseState(MyChecks[MyNumber], false);
            }
            return PingHost(MyNumber, MyTarget);
        }

        private string CheckCpuUsage(int MyNumber)
        {
            Check c = MyChecks[MyNumber];
            // Without a CPU counter the value cannot be read, and the check counts as an error.
            if (cpuCounter == null)
            {
                c.LabelResultText = gls("<nicht ermittelbar>");
                return "error";
            }
            // Rounded to whole percent, so 37.6 shows as 38 and is compared with the limits as 38.
            double MyValue = Math.Round(cpuCounter.NextValue());
            c.ResultDouble = MyValue;
            c.LabelResultText = MyValue.ToString() + gl_PercentDefault;
            return GetStatusFromValue(c, MyValue);
        }
        #endregion

        #region result file and upload
        /// <summary>
        /// Writes this run's result file to %LOCALAPPDATA%\PC-Check in the form the Admin reads:
        /// "key:|:value" header lines, "&lt;results&gt;", one line per check.
        /// </summary>
        private void WriteResultFile()
        {
            try
            {
                // false overwrites any older file of the same name; Encoding.Default is the system
                // ANSI code page, which DisplayOldResultFile and AddSpeedtestToResultFile also
                // use.
                StreamWriter sw = new StreamWriter(gl_LocalSupportFile, false, Encoding.Default);
                sw.WriteLine("computer:|:" + own_hostname);
                sw.WriteLine("user:|:" + own_domain + "\\" + own_username);
                sw.WriteLine("osversion:|:" + TextBoxOsVersion.Text);
                sw.WriteLine("ipaddress:|:" + own_ipaddress);
                sw.WriteLine("macaddress:|:" + own_macaddress);
                // Records whether the run was started from the launcher (admin) or by the user.
                if (gl_CalledFromLauncher) { sw.WriteLine("requester:|:admin"); }
                else { sw.WriteLine("requester:|:user"); }
                sw.WriteLine("button1:|:" + gl_UserButton1Text);
                sw.WriteLine("button2:|:" + gl_UserButton2Text);
                sw.WriteLine("button3:|:" + gl_UserButton3Text);
                sw.WriteLine("button4:|:" + gl_UserButton4Text);
                sw.WriteLine("button5:|:" + gl_UserButton5Text);
                // Separates the header lines from the result lines; DisplayOldResultFile switches
                // its parsing at this exact line.
                sw.WriteLine("<results>");
                foreach (string line in gl_ResultLines) { sw.WriteLine(line); }
                sw.Close();
            }
            catch (Exception ex)
            {
                // A failed write is only logged. The upload that follows then copies whatever file
                // is present, or logs its own error.
                if (gl_loglevel > 0) { logg("WriteResultFile: " + ex.Message); }
            }
        }

        /// <summary>
        /// -nu never uploads, -u always; a continuous run only with -u; otherwise the upload
        /// setting: yes, no, or ask through SendConfirmDlgBox (a hidden run does not ask and uploads).
        /// </summary>
        private bool GetUploadDecision()
        {
            // The order of these tests decides conflicts: -nu beats -u, and -u beats the
            // continuous rule and the setting.
            if (gl_ForceNoUploadByCommandline) { return false; }
            if (gl_ForceUploadByCommandline) { return true; }
            if (gl_continuous) { return false; }
            if (gl_UploadSetting == "no") { return false; }
            if (gl_UploadSetting == "ask" && !gl_Hidden)
            {
                // Once confirmed, the user is not asked again. Without a result share nothing is
                // asked, and the stored answer is returned as it stands.
                if (!gl_UploadConfirmedForThisCheck && gl_ResultShare.Trim() != "")
                {
                    SendConfirmDlgBox dlg = new SendConfirmDlgBox();
                    dlg.Title = gls("Ermittelte Werte hochladen");
                    dlg.TextBoxDescription.Text = gls("Sollen die ermittelten Werte dem internen IT-Support zur Verfügung gestellt werden?") +
                        Environment.NewLine + Environment.NewLine + gls("Hinweis: Es werden nur die hier sichtbaren Daten übertragen. Der IT-Support wird NICHT darüber informiert, dass Sie ihm die Werte zur Verfügung gestellt haben.");
                    dlg.ButtonOK.Content = gls("Hochladen");
                    dlg.ButtonCancel.Content = gls("Abbrechen");
                    // ShowDialog returns a nullable bool, so closing the dialog counts the same as
                    // Cancel.
                    gl_UploadConfirmedForThisCheck = dlg.ShowDialog() == true;
                }
                return gl_UploadConfirmedForThisCheck;
            }
            // Reached for "yes", for any other setting value, and for "ask" in a hidden run.
            return true;
        }

        /// <summary>
        /// Copies the local result file to the ResultShare under the same name.
        /// </summary>
        private void UploadResultFile()
        {
            // An empty or unreachable share skips the upload without logging.
            if (gl_ResultShare.Trim() == "") { return; }
            if (!pathExists(gl_ResultShare)) { return; }
            try
            {
                // Overwrites an earlier upload of the same name on the share.
                File.Copy(gl_LocalSupportFile, gl_ResultShare + "\\" + gl_SupportFile, true);
                if (gl_loglevel > 0) { logg("Uploaded to " + gl_ResultShare + "\\" + gl_SupportFile); }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("Upload: " + ex.Message); }
            }
        }
        #endregion

        #region old result files
        /// <summary>
        /// Shows a result file of the history in the rows, with its date; pointer 0 is the
        /// current run.
        /// </summary>
        private void DisplayOldResultFile(string MyFile)
        {
            HideImages();
            HideBackgrounds();
            HideButtons();
            HideResults();
            DeleteDescriptionTexts();
            HideNumbers();
            TextBoxSpeedtestDownloadResult.Text = gls("keine Daten");
            // Cleared because the selected file may contain no networkspeed line.
            TextBoxSpeedtestUploadResult.Text = "";

            string osversion = "", user = "", ip = "";
            int MyRow = 0;
            bool MyResults = false;
            try
            {
                StreamReader sr = new StreamReader(MyFile, Encoding.Default);
                // Reads to the end of the file.
                while (sr.Peek() != -1)
                {
                    string line = sr.ReadLine();
                    if (line == "<results>") { MyResults = true; continue; }
                    if (!MyResults)
                    {
                        // Header lines before the <results> marker supply only the OS version, the
                        // user and the IP address.
                        osversion = GetValue(line, "osversion", osversion);
                        user = GetValue(line, "user", user);
                        ip = GetValue(line, "ipaddress", ip);
                        continue;
                    }
                    string[] f = line.Split(new string[] { ":|:" }, StringSplitOptions.None);
                    // Lines with fewer than four fields are skipped; a line needs at least type,
                    // result, state and description.
                    if (f.Length < 4) { continue; }
                    // Stays 0 for a networkspeed line, so explain texts on that line go to
                    // MyChecks[0], the speed test slot.
                    int n = 0;
                    if (f[0] == "networkspeed")
                    {
                        // "<down>50 Mbit<up>10 Mbit"
                        string MySpeed = f[1];
                        // For "<down>50 Mbit<up>10 Mbit", the part before <up> becomes "50 Mbit"
                        // after <down> is removed, and the part after the 4 characters of <up>
                        // becomes "10 Mbit". Without <up>, the whole value is shown as the
                        // download speed.
                        int MyUp = MySpeed.IndexOf("<up>");
                        TextBoxSpeedtestDownloadResult.Text = MySpeed.Replace("<down>", "");
                        TextBoxSpeedtestUploadResult.Text = "";
                        if (MyUp > -1)
                        {
                            TextBoxSpeedtestDownloadResult.Text = MySpeed.Substring(0, MyUp).Replace("<down>", "");
                            TextBoxSpeedtestUploadResult.Text = MySpeed.Substring(MyUp + 4);
                        }
                    }
                    else
                    {
                        // Rows are numbered by their order in the file, not by the number of the
                        // check that wrote them.
                        MyRow++;
                        // Lines beyond the 24th row are read but not shown.
                        if (MyRow > 24) { continue; }
                        n = MyRow;
                        MyChecks[n].LabelResultText = f[1];
                        TextBoxesDescCheck()[n - 1].Text = f[3];
                        TextBoxesResultCheck()[n - 1].Text = f[1];
                        ImagesNumber()[n - 1].Visibility = Visibility.Visible;
                        if (f[2] == "ok")
                        {
                            ImagesCheckOK()[n - 1].Visibility = Visibility.Visible;
                            RectanglesGreen()[n - 1].Visibility = Visibility.Visible;
                        }
                        else if (f[2] == "warn")
                        {
                            ImagesCheckWarning()[n - 1].Visibility = Visibility.Visible;
                            RectanglesYellow()[n - 1].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ImagesCheckError()[n - 1].Visibility = Visibility.Visible;
                            RectanglesRed()[n - 1].Visibility = Visibility.Visible;
                        }
                        // The file does not keep AlwaysShowExplainButton, so stored ok rows never
                        // get an explain button.
                        if (f[2] != "ok") { ShowSingleButton(n); }
                    }
                    // More than five fields means the explain headline and text are present.
                    if (f.Length > 5)
                    {
                        MyChecks[n].ExplainHeadline = f[4];
                        MyChecks[n].ExplainText = f[5];
                    }
                    // All three link pairs are taken only when the line has at least twelve
                    // fields.
                    if (f.Length > 11)
                    {
                        MyChecks[n].ExplainLink1Text = f[6]; MyChecks[n].ExplainLink1Program = f[7];
                        MyChecks[n].ExplainLink2Text = f[8]; MyChecks[n].ExplainLink2Program = f[9];
                        MyChecks[n].ExplainLink3Text = f[10]; MyChecks[n].ExplainLink3Program = f[11];
                    }
                }
                // Not reached when reading throws; the catch only logs, and the header values read
                // so far are still shown below.
                sr.Close();
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("DisplayOldResultFile: " + ex.Message); }
            }

            TextBoxOsVersion.Text = osversion;
            TextBoxUser.Text = user;
            TextBoxIpAddress.Text = ip;
            TextBoxOldFileDate.Text = "";
            // The date shown for an old file is its creation time.
            if (File.Exists(MyFile)) { TextBoxOldFileDate.Text = File.GetCreationTime(MyFile).ToString(); }
            TextBoxOldFileDate.Visibility = Visibility.Hidden;
            RectangleOldFile.Visibility = Visibility.Hidden;
            // The date and its frame are shown only for older files; pointer 0 is the current run.
            if (gl_HistoryFilesPointer > 0)
            {
                TextBoxOldFileDate.Visibility = Visibility.Visible;
                RectangleOldFile.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region speed test
        /// <summary>
        /// True when the speedtestpause (seconds) has passed since the last speed test; until then
        /// the inactive restart image tells how long to wait.
        /// </summary>
        private bool CheckForSpeedtestTimeElapsed()
        {
            // With the timestamp mechanism off, the speed test can be repeated at any time.
            if (!gl_TimestampMechnismIsEnabled) { return true; }
            // Seconds still to wait. With a pause of 300 s and a last run 120.4 s ago, 179.6 s
            // remain; the tooltip shows "180 Sek." and the method returns false.
            double MySeconds = gl_SpeedtestPause - (DateTime.Now - gl_SpeedtestLastRun).TotalSeconds;
            if (MySeconds <= 0)
            {
                ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
                return true;
            }
            ImageRestartSpeedtestInactive.ToolTip = gls("Speedtest wiederholen (in ") + Math.Ceiling(MySeconds).ToString() + gls(" Sek.)");
            return false;
        }

        /// <summary>
        /// Starts the speed test on ThreadSpeedtest: SpeedtestNMB.txt of the SpeedtestShare is
        /// copied down and up again, from 1 MB up to the size that takes two seconds.
        /// </summary>
        private void RunSpeedtest()
        {
            // A second start while the thread runs is ignored.
            if (gl_SpeedtestIsCurrentlyRunning) { return; }
            // Set on the UI thread before the thread starts, so a click arriving in between
            // already sees it.
            gl_SpeedtestIsCurrentlyRunning = true;
            HideSpeedtest();
            HideBubble();
            LabelSpeedtestNotReachable.Visibility = Visibility.Hidden;
            TextBoxSpeedtestDownloadResult.Text = gls("läuft (1 MB)");
            TextBoxSpeedtestUploadResult.Text = "";
            MediaElementProgressDetails.Visibility = Visibility.Visible;
            MediaElementProgressDetails.Position = new TimeSpan(0);
            MediaElementProgressDetails.Play();

            // Copied into locals, so the thread works with the values at start time rather than
            // reading the fields later.
            string MyRemote = gl_SpeedtestRemotePath;
            string MyLocal = gl_SpeedtestLocalPath;
            // The upload name includes the computer name and the user name, so each computer and
            // user writes a file of its own on the share.
            string MyUploadName = own_hostname + "-" + own_username + "-Speedtest.tmp";
            ThreadSpeedtest = new Thread(() => SpeedtestThread(MyRemote, MyLocal, MyUploadName));
            // A background thread does not keep the process alive if the window closes during the
            // test.
            ThreadSpeedtest.IsBackground = true;
            ThreadSpeedtest.Start();
        }

        private void SpeedtestThread(string MyRemote, string MyLocal, string MyUploadName)
        {
            // -1 means no measurement; SpeedtestFinished treats any negative value as an
            // unreachable destination.
            double MyDown = -1, MyUp = -1;
            try
            {
                // Without Speedtest1MB.txt on the share, nothing is copied and both values stay
                // -1.
                if (MyRemote.Trim() != "" && File.Exists(MyRemote + "\\Speedtest1MB.txt"))
                {
                    string MyFile = "";
                    // Sizes rise until one copy takes long enough to measure; a size missing on
                    // the share stops the loop, and the file last copied is used for the upload.
                    foreach (int MySize in new int[] { 1, 5, 32, 128, 640 })
                    {
                        string MyName = "Speedtest" + MySize + "MB.txt";
                        if (!File.Exists(MyRemote + "\\" + MyName)) { break; }
                        // Invoke runs the label update on the UI thread and waits for it, since
                        // the controls belong to that thread.
                        Dispatcher.Invoke(new Action<int>(ShowSpeedtestRunning), MySize);
                        MyFile = MyLocal + "\\" + MyName;
                        MyDown = MeasureCopy(MyRemote + "\\" + MyName, MyFile);
                        // MySize * 8 / MyDown estimates the copy time in seconds at the measured
                        // speed. At 20 Mbit/s the 5 MB file gives 40 / 20 = 2 and stops the loop;
                        // at 100 Mbit/s, 1 MB gives 0.08 and 5 MB gives 0.4, and 32 MB gives 2.56,
                        // which stops.
                        if (MySize * 8 / MyDown >= 2) { break; }
                    }
                    // The upload uses the same file that was last downloaded, so both directions
                    // are measured with the same size.
                    MyUp = MeasureCopy(MyFile, MyRemote + "\\" + MyUploadName);
                    File.Delete(MyRemote + "\\" + MyUploadName);
                    File.Delete(MyFile);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one during the upload or the clean-up, reports the
                // download as -1, so the whole test counts as not reachable.
                MyDown = -1;
                if (gl_loglevel > 0) { logg("Speedtest: " + ex.Message); }
            }
            // Reports back on the UI thread in every case, including when no share is set.
            Dispatcher.Invoke(new Action<double, double, string>(SpeedtestFinished), MyDown, MyUp, MyRemote);
        }

        /// <summary>
        /// Shows the size of the file being copied down.
        /// </summary>
        private void ShowSpeedtestRunning(int MySize)
        {
            TextBoxSpeedtestDownloadResult.Text = gls("läuft (" + MySize + " MB)");
        }

        /// <summary>
        /// Copies a file and returns the speed in Mbit/s, one decimal.
        /// </summary>
        private double MeasureCopy(string MySource, string MyDestination)
        {
            Stopwatch MyWatch = Stopwatch.StartNew();
            File.Copy(MySource, MyDestination, true);
            MyWatch.Stop();
            // A copy measured as 0 s is counted as 1 ms, so the division below stays finite.
            double MySeconds = Math.Max(MyWatch.Elapsed.TotalSeconds, 0.001);
            // Bits divided by 1,000,000 and by the seconds. For example, 5,000,000 bytes copied in
            // 2 s give 40 / 2 = 20.0 Mbit/s.
            return Math.Round(new FileInfo(MySource).Length * 8 / 1000000.0 / MySeconds, 1);
        }

        /// <summary>
        /// Shows the speeds, puts the networkspeed line into the result file if it still exists and
        /// then uploads it once more if this run was uploaded; a share that is no UNC path was
        /// only a local test. A repeat asked for meanwhile starts at the end.
        /// </summary>
        private void SpeedtestFinished(double MyDown, double MyUp, string MyRemote)
        {
            gl_SpeedtestIsCurrentlyRunning = false;
            // Starts the pause that CheckForSpeedtestTimeElapsed measures, also after a failed
            // test.
            gl_SpeedtestLastRun = DateTime.Now;
            MediaElementProgressDetails.Stop();
            MediaElementProgressDetails.Visibility = Visibility.Hidden;
            // Error labels and the bubble are shown only while the speed test block is visible.
            bool MyBlockShown = TextBoxDescSpeedtest.Visibility == Visibility.Visible;

            if (MyDown < 0 || MyUp < 0)
            {
                TextBoxSpeedtestDownloadResult.Text = "";
                TextBoxSpeedtestUploadResult.Text = "";
                if (MyBlockShown) { LabelSpeedtestNotReachable.Visibility = Visibility.Visible; }
                if (gl_loglevel > 0) { logg("Speedtest destination not available: " + MyRemote); }
            }
            else
            {
                TextBoxSpeedtestDownloadResult.Text = MyDown.ToString() + gl_MbitText;
                TextBoxSpeedtestUploadResult.Text = MyUp.ToString() + gl_MbitText;
                // Stored in slot 0 in the same "<down>…<up>…" form that DisplayOldResultFile
                // splits.
                MyChecks[0].LabelResultText = "<down>" + MyDown.ToString() + gl_MbitText + "<up>" + MyUp.ToString() + gl_MbitText;
                MyChecks[0].ResultDouble = MyDown;
                AddSpeedtestToResultFile("networkspeed:|:" + MyChecks[0].LabelResultText + ":|:ok" + ReplaceVariables(GetAppendix(0), 0).Replace(Environment.NewLine, "[newline]"));
                // The file is uploaded again at most once, only if the run itself was uploaded and
                // its file still exists. The flag is set even when no upload happens, so later
                // speed tests do not upload.
                if (!gl_SupportFileAlreadyCopied && gl_UploadThisRun && File.Exists(gl_LocalSupportFile))
                {
                    UploadResultFile();
                }
                gl_SupportFileAlreadyCopied = true;
                // A destination that does not start with "\\" is no network share, and the bubble
                // says the result reflects only a local copy.
                if (MyBlockShown && !MyRemote.StartsWith("\\\\"))
                {
                    ImageBubbleSpeedtest.Visibility = Visibility.Visible;
                    TextBoxBubbleSpeedtest.Visibility = Visibility.Visible;
                    TextBlockSpeedtestMore.Visibility = Visibility.Visible;
                }
            }
            ShowImageSpeedtestRestartInactive();
            ImageRestartSpeedtest.Margin = new Thickness(ButtonSpeedtestWhat.Margin.Left - 57, ButtonSpeedtestWhat.Margin.Top - 2, 0, 0);
            // A repeat asked for while the speed test ran starts only now, so the run and the test
            // do not overlap.
            if (gl_RepeatAfterSpeedtest) { gl_RepeatAfterSpeedtest = false; RepeatChecks_Part1(); }
        }

        private void AddSpeedtestToResultFile(string MyLine)
        {
            try
            {
                // an older networkspeed line of this run is replaced; a result file deleted with
                // the history is not made again
                List<string> MyLines = new List<string>();
                // When the file is missing, nothing is written, and the speed line is not added.
                if (File.Exists(gl_LocalSupportFile))
                {
                    foreach (string line in File.ReadAllLines(gl_LocalSupportFile, Encoding.Default))
                    {
                        if (!line.StartsWith("networkspeed:|:")) { MyLines.Add(line); }
                    }
                    // The new speed line goes to the end of the file, after the check lines.
                    MyLines.Add(MyLine);
                    File.WriteAllLines(gl_LocalSupportFile, MyLines, Encoding.Default);
                }
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("Speedtest result: " + ex.Message); }
            }
        }
        #endregion

        #region user account information
        /// <summary>
        /// Opens UserInfoDlgBox for the logged-on user, the &lt;showuserinfo&gt; link of the explain
        /// dialog. The domain lookups run on ThreadUserAccount and ThreadLockedOutStatus, 15 seconds
        /// at most each.
        /// </summary>
        public void ShowUserInfo()
        {
            // Written by the two threads and read only after the joins below.
            bool AccountIsLocked = false;
            bool MyNetUserResult = false;
            ThreadLockedOutStatus = new Thread(() => { AccountIsLocked = GetLockedOutStatus(); });
            ThreadLockedOutStatus.IsBackground = true;
            ThreadLockedOutStatus.Start();
            ThreadUserAccount = new Thread(() => { MyNetUserResult = RunNetUserCommand(); });
            ThreadUserAccount.IsBackground = true;
            ThreadUserAccount.Start();
            // Both lookups run at the same time, so the UI thread waits here up to 15 s for each.
            // A lock status not yet known by then stays false.
            ThreadLockedOutStatus.Join(15000);
            // A net user lookup that has not finished in time counts as failed, and no dialog is
            // shown.
            if (!ThreadUserAccount.Join(15000)) { MyNetUserResult = false; }
            if (!MyNetUserResult) { return; }

            string AccountStatus = "";
            UserInfoDlgBox dlgapp = new UserInfoDlgBox();
            // Index i of the three arrays is one row of the dialog, 0 to 7 from top to bottom.
            Rectangle[] MyGreen = { dlgapp.RectangleGreen1, dlgapp.RectangleGreen1b, dlgapp.RectangleGreen2, dlgapp.RectangleGreen3,
                dlgapp.RectangleGreen4, dlgapp.RectangleGreen5, dlgapp.RectangleGreen6, dlgapp.RectangleGreen7 };
            Rectangle[] MyYellow = { dlgapp.RectangleYellow1, dlgapp.RectangleYellow1b, dlgapp.RectangleYellow2, dlgapp.RectangleYellow3,
                dlgapp.RectangleYellow4, dlgapp.RectangleYellow5, dlgapp.RectangleYellow6, dlgapp.RectangleYellow7 };
            Rectangle[] MyRed = { dlgapp.RectangleRed1, dlgapp.RectangleRed1b, dlgapp.RectangleRed2, dlgapp.RectangleRed3,
                dlgapp.RectangleRed4, dlgapp.RectangleRed5, dlgapp.RectangleRed6, dlgapp.RectangleRed7 };
            for (int i = 0; i < 8; i++)
            {
                MyGreen[i].Visibility = Visibility.Hidden;
                MyYellow[i].Visibility = Visibility.Hidden;
                MyRed[i].Visibility = Visibility.Hidden;
            }

            dlgapp.Title = gls("Benutzerkonto");
            dlgapp.TextBoxNoDomain.Text = gls("Möglicherweise sind Sie nicht mit einer Domäne verbunden.");
            dlgapp.ButtonCancel.Content = gls("Schließen");

            if (gl_UserFullName.Trim() == "") { gl_UserFullName = gls("<nicht ermittelbar>"); }
            dlgapp.TextBoxFullname.Text = gls("Anzeigename: ") + gl_UserFullName;
            // Later lines override earlier ones: an expired account beats an expired password,
            // which beats a lock.
            AccountStatus = "OK";
            if (AccountIsLocked) { AccountStatus = gls("gesperrt"); }
            if (gl_AccountPasswordExpiredDateColor == "red") { AccountStatus = gls("Kennwort abgelaufen"); }
            if (gl_AccountExpiredDateColor == "red") { AccountStatus = gls("Konto abgelaufen"); }

            string Accountactive = gls("nein");
            if (gl_AccountActive) { Accountactive = gls("ja"); }
            dlgapp.LabelHeadline.Content = gls("Information zu Benutzerkonto ") + own_username;
            dlgapp.TextBoxUserAccount.Text = gls("Benutzerkonto: ") + AccountStatus + Environment.NewLine +
                gls("Benutzerkonto aktiv: ") + Accountactive + Environment.NewLine +
                gls("Benutzerkonto läuft ab: ") + gl_AccountExpiredDate + Environment.NewLine +
                gls("Kennwort läuft ab: ") + gl_AccountPasswordExpiredDate + Environment.NewLine +
                gls("Letztes Setzen des Kennworts: ") + gl_AccountPasswordLastSet + Environment.NewLine +
                gls("Kennwort änderbar ab: ") + gl_AccountChangeable + Environment.NewLine +
                gls("Erlaubte Anmeldezeiten: ") + gl_AccountAllowedTime + Environment.NewLine +
                gls("Erlaubte Arbeitsstationen: ") + gl_AccountAllowedWorkstations;

            // The first row is green only when the status stayed "OK".
            if (AccountStatus.ToLower().Contains("ok")) { dlgapp.RectangleGreen1.Visibility = Visibility.Visible; }
            else { dlgapp.RectangleRed1.Visibility = Visibility.Visible; }
            if (gl_AccountActive) { dlgapp.RectangleGreen1b.Visibility = Visibility.Visible; }
            else { dlgapp.RectangleRed1b.Visibility = Visibility.Visible; }
            if (gl_AccountExpiredDateColor == "green") { dlgapp.RectangleGreen2.Visibility = Visibility.Visible; }
            if (gl_AccountExpiredDateColor == "red") { dlgapp.RectangleRed2.Visibility = Visibility.Visible; }
            if (gl_AccountPasswordExpiredDateColor == "green") { dlgapp.RectangleGreen3.Visibility = Visibility.Visible; }
            if (gl_AccountPasswordExpiredDateColor == "red") { dlgapp.RectangleRed3.Visibility = Visibility.Visible; }
            dlgapp.RectangleGreen4.Visibility = Visibility.Visible;
            // The password-last-set row loses its green mark when its value is the
            // not-determinable text.
            if (gl_AccountPasswordLastSet.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleGreen4.Visibility = Visibility.Hidden; }
            if (gl_AccountChangeableColor == "green") { dlgapp.RectangleGreen5.Visibility = Visibility.Visible; }
            if (gl_AccountChangeableColor == "yellow") { dlgapp.RectangleYellow5.Visibility = Visibility.Visible; }
            // Only values containing "all" are green; other known values are yellow, and
            // not-determinable values get no colour.
            if (gl_AccountAllowedTime.ToLower().Contains("all")) { dlgapp.RectangleGreen6.Visibility = Visibility.Visible; }
            else if (!gl_AccountAllowedTime.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleYellow6.Visibility = Visibility.Visible; }
            if (gl_AccountAllowedWorkstations.ToLower().Contains("all")) { dlgapp.RectangleGreen7.Visibility = Visibility.Visible; }
            else if (!gl_AccountAllowedWorkstations.ToLower().Contains(gls("ermittelbar"))) { dlgapp.RectangleYellow7.Visibility = Visibility.Visible; }

            dlgapp.TextBoxNoDomain.Visibility = Visibility.Hidden;
            // The hint about a missing domain appears whenever any value in the text could not be
            // determined.
            if (dlgapp.TextBoxUserAccount.Text.Contains(gls("<nicht ermittelbar>"))) { dlgapp.TextBoxNoDomain.Visibility = Visibility.Visible; }

            bool MyAnyYellow = false, MyAnyRed = false;
            for (int i = 0; i < 8; i++)
            {
                if (MyYellow[i].Visibility == Visibility.Visible) { MyAnyYellow = true; }
                if (MyRed[i].Visibility == Visibility.Visible) { MyAnyRed = true; }
            }
            dlgapp.ImageCheckOK.Visibility = Visibility.Hidden;
            dlgapp.ImageCheckWarning.Visibility = Visibility.Hidden;
            dlgapp.ImageCheckError.Visibility = Visibility.Hidden;
            // The overall image follows the worst row: red beats yellow, and yellow beats ok.
            if (MyAnyRed) { dlgapp.ImageCheckError.Visibility = Visibility.Visible; }
            else if (MyAnyYellow) { dlgapp.ImageCheckWarning.Visibility = Visibility.Visible; }
            else { dlgapp.ImageCheckOK.Visibility = Visibility.Visible; }

            dlgapp.ShowDialog();
        }

        /// <summary>
        /// Looks the logged-on user up in the domain; any error counts as "not locked".
        /// </summary>
        private bool GetLockedOutStatus()
        {
            try
            {
                // Uses the domain of the current computer; any failure, such as no domain, ends in
                // the catch and counts as not locked.
                PrincipalContext context = new PrincipalContext(ContextType.Domain);
                UserPrincipal user = UserPrincipal.FindByIdentity(context, own_username);
                if (user != null && user.IsAccountLockedOut()) { return true; }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Fills the gl_Account* fields from "net user &lt;user&gt; /domain". Without a domain every
        /// value is "&lt;nicht ermittelbar&gt;". False when nothing can be shown.
        /// </summary>
        private bool RunNetUserCommand()
        {
            try
            {
                DateTime now = DateTime.Now;
                // Quotes are removed from the user name, so the name stays a single quoted
                // argument.
                ProcessStartInfo pstartinfo = new ProcessStartInfo("net.exe", "user \"" + own_username.Replace("\"", "") + "\" /domain");
                pstartinfo.RedirectStandardOutput = true;
                pstartinfo.RedirectStandardError = true;
                pstartinfo.UseShellExecute = false;
                pstartinfo.CreateNoWindow = true;
                // net.exe writes its console output in an OEM code page; decoding with 850 keeps
                // umlauts in the output readable.
                pstartinfo.StandardOutputEncoding = Encoding.GetEncoding(850);
                Process Proc = Process.Start(pstartinfo);
                string cmdResult = Proc.StandardOutput.ReadToEnd();
                string errorDetails = Proc.StandardError.ReadToEnd();
                Proc.WaitForExit();
                Proc.Close();

                // When the error output contains either of these codes, every value becomes the
                // not-determinable text, and true is still returned, so the dialog is shown.
                if (errorDetails.Contains("1722") || errorDetails.Contains("1355"))
                {
                    gl_AccountPasswordExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountExpiredDate = gls("<nicht ermittelbar>");
                    gl_AccountChangeable = gls("<nicht ermittelbar>");
                    gl_AccountPasswordLastSet = gls("<nicht ermittelbar>");
                    gl_AccountAllowedTime = gls("<nicht ermittelbar>");
                    gl_AccountAllowedWorkstations = gls("<nicht ermittelbar>");
                    return true;
                }

                // The values are read from fixed line numbers of the net user output. An output
                // shorter than expected, or a missing column, throws and ends in the catch, which
                // returns false.
                string[] strSplitted = cmdResult.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                int startColumn = GetNetUserStartColumn(strSplitted[2]);
                gl_UserFullName = strSplitted[3].Substring(startColumn);

                string checktext = strSplitted[11].Substring(startColumn);
                gl_AccountPasswordExpiredDateColor = "green";
                gl_AccountPasswordExpiredDate = gls("nie");
                // "nie" or "never" means no expiry, and the row stays green.
                if (!checktext.ToLower().Contains("nie") && !checktext.ToLower().Contains("never"))
                {
                    DateTime passwordExpiredDate = GetDate(checktext);
                    gl_AccountPasswordExpiredDate = passwordExpiredDate.ToString();
                    // An expiry date already in the past turns the row red.
                    if (now > passwordExpiredDate) { gl_AccountPasswordExpiredDateColor = "red"; }
                }

                checktext = strSplitted[8].Substring(startColumn);
                gl_AccountExpiredDateColor = "green";
                gl_AccountExpiredDate = gls("nie");
                if (!checktext.ToLower().Contains("nie") && !checktext.ToLower().Contains("never"))
                {
                    DateTime accountExpiredDate = GetDate(checktext);
                    gl_AccountExpiredDate = accountExpiredDate.ToString();
                    if (now > accountExpiredDate) { gl_AccountExpiredDateColor = "red"; }
                }

                checktext = strSplitted[7].Substring(startColumn);
                // The account counts as inactive when the value contains "nein" or "no".
                gl_AccountActive = !checktext.ToLower().Contains("nein") && !checktext.ToLower().Contains("no");
                gl_AccountActiveColor = "red";
                if (gl_AccountActive) { gl_AccountActiveColor = "green"; }

                gl_AccountChangeable = strSplitted[12].Substring(startColumn);
                gl_AccountChangeableColor = "yellow";
                // Stays yellow until the date from which the password may be changed has passed.
                // An unreadable date counts as one year ahead and keeps the row yellow.
                if (now > GetDate(gl_AccountChangeable)) { gl_AccountChangeableColor = "green"; }
                gl_AccountPasswordLastSet = strSplitted[10].Substring(startColumn);
                gl_AccountAllowedTime = strSplitted[22].Substring(startColumn);
                gl_AccountAllowedWorkstations = strSplitted[16].Substring(startColumn);
                return true;
            }
            catch (Exception ex)
            {
                if (gl_loglevel > 0) { logg("net user: " + ex.Message); }
                // BeginInvoke only queues the message for the UI thread, which is blocked in
                // ShowUserInfo's Join; waiting for it with Invoke would stall this thread until
                // that join times out.
                Dispatcher.BeginInvoke(new Action<string>(msg), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses with the current culture; an unreadable date counts as one year ahead.
        /// </summary>
        private DateTime GetDate(string text)
        {
            DateTime parsedDate;
            // Parses with the current culture, which is how net user prints its dates.
            if (DateTime.TryParse(text, out parsedDate)) { return parsedDate; }
            // A date one year ahead keeps comparisons against now on the not-yet-passed side.
            return DateTime.Now.AddYears(1);
        }

        /// <summary>
        /// The column where the values of "net user" start: after the first run of three blanks.
        /// </summary>
        private int GetNetUserStartColumn(string MyLine)
        {
            // Example: in "Key     value", the three blanks start at index 3. The remaining part "
            // value" has 2 more leading blanks, so the result is 3 + 3 + 2 = 8, the index of "v".
            int mypos = MyLine.IndexOf("   ");
            // -1 makes the callers' Substring throw, which RunNetUserCommand handles in its catch.
            if (mypos < 0) { return -1; }
            string lastpart = MyLine.Substring(mypos + 3);
            return mypos + 3 + (lastpart.Length - lastpart.TrimStart().Length);
        }
        #endregion
    }
}
