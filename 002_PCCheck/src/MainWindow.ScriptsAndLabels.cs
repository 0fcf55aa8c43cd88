/*
 * Handles the main window's side work: shutting down, the speed-test help bubble and restart
 * icons, the marker beside the active check row, resetting check slots, running the configured
 * scripts through cmd.exe, starting the launcher process and setting localized captions. Launcher
 * start and window closing share gl_LauncherWasAlreadyStarted, so StartLauncher or
 * StartLauncherFirstStart must run before closing for the launcher to be killed only when this
 * instance started it. All three script runners index the same gl_ScriptsShowWindow array by
 * position in their own list to choose a visible or hidden window. Most captions come from gls on
 * German default text, then ReplaceText with a key name.
 */
using System;
using System.IO;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Threading;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using System.Security.Principal;
using System.Management;
using System.ServiceProcess;
using System.Security.AccessControl;
using System.Text.RegularExpressions;

namespace PC_Check
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Opens the manual at the speed-test section by trying browsers in turn: Firefox, then
        /// Chrome, then Edge. Each failed start moves on to the next browser. A message is shown
        /// only when all three fail.
        /// </summary>
        private void TextBlockSpeedtestMore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string url = "";
            url = owndir.Replace(@"\", "/");
            url = url.Replace(" ", "%20");
            url = @"file:///" + url + @"\Manual\PC-Check-Manual.htm#speedtestexplanation";

            try  //people who have firefox installed
            {
                // Process.Start with a bare program name relies on Windows finding that program.
                // When it cannot, the call throws, which leads to the next browser.
                Process.Start("firefox", url);
            }
            catch (Exception Exc)
            {
                try // people who have chrome installed
                {
                    Process.Start("chrome", url);
                }
                catch (Exception)
                {
                    try // people who have edge installed
                    {
                        // Edge receives the plain Windows path with the anchor, not the file URL
                        // built above.
                        Process.Start("msedge", owndir + @"\Manual\PC-Check-Manual.htm#speedtestexplanation");
                    }
                    catch (Exception)
                    {
                        // Exc is the exception from the Firefox attempt, so its message is the one
                        // shown. The Chrome and Edge exceptions are discarded.
                        msg(Exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the bubble image dismisses it together with its text and its "more" link.
        /// </summary>
        private void ImageBubbleSpeedtest_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideBubble();
        }
        
        private void HideBubble()
        {
            ImageBubbleSpeedtest.Visibility = Visibility.Hidden;

            TextBoxBubbleSpeedtest.Visibility = Visibility.Hidden;
            TextBlockSpeedtestMore.Visibility = Visibility.Hidden;
        }
        
        /// <summary>
        /// Runs when the window closes. It stops worker threads, closes the output dialog and ends
        /// the launcher if this instance started it. It then ends the whole process, so the Closing
        /// event never returns to be cancelled.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Only threads whose state is exactly Running are aborted. A thread that is sleeping,
            // waiting or already finished is skipped here, and Environment.Exit below ends the
            // process in any case.
            if ((ThreadUniversalStatus != null)&&(ThreadUniversalStatus.ThreadState == System.Threading.ThreadState.Running))
            {
                ThreadUniversalStatus.Abort();
            }
            if ((ThreadUserAccount != null) && (ThreadUserAccount.ThreadState == System.Threading.ThreadState.Running))
            {
                ThreadUserAccount.Abort();
            }
            if ((ThreadSpeedtest != null) && (ThreadSpeedtest.ThreadState == System.Threading.ThreadState.Running))
            {
                ThreadSpeedtest.Abort();
            }
            if ((ThreadLockedOutStatus != null) && (ThreadLockedOutStatus.ThreadState == System.Threading.ThreadState.Running))
            {
                ThreadLockedOutStatus.Abort();
            }
            

            // Any exception from Close is swallowed so shutdown continues. That covers a dialog
            // that was never created and one that is already closed.
            try
            {
                dlgOutputDlgBox.Close();
            }
            catch (Exception)
            { }

            // The flag is false when StartLauncher or StartLauncherFirstStart found no launcher
            // running. /f forcibly ends every process with that image name.
            if (!gl_LauncherWasAlreadyStarted)
            {
                StartProcess("taskkill.exe", "/f /im PC-Check-Launcher.exe", false);
            }
            // Exit code 0 ends the process, including any threads that were not aborted above.
            System.Environment.Exit(0);
        }

        private bool IsIpv4Address(string MyAddress)
        {
            return Regex.IsMatch(MyAddress, "^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$");
        }

        /// <summary>
        /// Moves the highlight rectangle and left marker to the row for the zero-based position
        /// MyPos. Both are hidden when the position lies past the last configured check.
        /// </summary>
        private void ShowRectangleActive(int MyPos)
        {
            // After the increment the value is the one-based row. With gl_CheckCount 5, MyPos 4
            // becomes 5 and is shown, while MyPos 5 becomes 6 and hides the markers.
            MyPos ++;
            if (MyPos > gl_CheckCount)
            {
                RectangleActive.Visibility = Visibility.Hidden;
                ImageMarkerLeft.Visibility = Visibility.Hidden;
                return;
            }

            // Rows are 24 units apart below an offset of 110. MyPos 0 becomes row 1 at top 134,
            // and MyPos 2 becomes row 3 at top 182. The rectangle starts at left 48, the marker
            // image at left 22.
            RectangleActive.Margin = new Thickness(48, 110+(MyPos*24), 0, 0);
            ImageMarkerLeft.Margin = new Thickness(22, 110 + (MyPos * 24), 0, 0);

            RectangleActive.Visibility = Visibility.Visible;
            ImageMarkerLeft.Visibility = Visibility.Visible;
        }
        
        private void HideActiveMarkers()
        {
            RectangleActive.Visibility = Visibility.Hidden;
            ImageMarkerLeft.Visibility = Visibility.Hidden;
        }
        
        /// <summary>
        /// Resets the flag for the 24 check entries 1 to 24. Index 0, the speed test, keeps its
        /// value.
        /// </summary>
        private void DeleteAlwaysShowExplainButton()
        {
            // MyChecks needs at least 25 entries for index 24 to exist.
            for (int i = 1; i < 25; i++)
            {
                MyChecks[i].AlwaysShowExplainButton = false;
            }
        }
        
        /// <summary>
        /// Clicking hides the cancel button and clears gl_continuous. Any other code that reads
        /// that flag sees continuous mode as off from here on.
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            ButtonCancel.Visibility = Visibility.Hidden;
            gl_continuous = false;
            ShowContinuousAndSoundButton();
        }

        /// <summary>
        /// Shows the clickable restart icon only when idle: not in continuous mode, no checks
        /// running, the start button hidden and the speed-test description visible. A failed guard
        /// returns without touching the icon, so an icon that is already visible stays visible.
        /// </summary>
        private void ShowImageSpeedtestRestart()
        {
            if (gl_continuous)
            {
                return;
            }
            if (gl_ChecksAreCurrentlyRunning)
            {
                return;
            }
            if (ButtonSpeedtest.IsVisible)
            {
                return;
            }
            if (!TextBoxDescSpeedtest.IsVisible)
            {
                return;
            }

            Thickness HelpButtonMargin = ButtonSpeedtestWhat.Margin;
            // The icon sits 57 units left of and 2 units above the help button. A help button at
            // left 300, top 100 puts the icon at 243, 98.
            ImageRestartSpeedtest.Margin = new Thickness(HelpButtonMargin.Left - 57, HelpButtonMargin.Top - 2, 0, 0);

            // Besides the guards, the icon needs the repeat setting on, history pointer 0, the
            // progress animation hidden and old checks not deleted. If any of these is false, the
            // icon keeps its current visibility.
            if ((gl_ShowSpeedtestRepeatButton)&&(gl_HistoryFilesPointer == 0)&& (MediaElementProgressDetails.Visibility == Visibility.Hidden)&&(!gl_OldChecksWereDeleted))
            {
                ImageRestartSpeedtest.Visibility = Visibility.Visible;
            }
        }
        
        /// <summary>
        /// Uses the same guards and position as ShowImageSpeedtestRestart, for the inactive icon.
        /// Its final condition has no progress-animation test, so this icon can appear while the
        /// animation is visible.
        /// </summary>
        private void ShowImageSpeedtestRestartInactive()
        {
            if (gl_continuous)
            {
                return;
            }
            if (gl_ChecksAreCurrentlyRunning)
            {
                return;
            }
            if (ButtonSpeedtest.IsVisible)
            {
                return;
            }
            if (!TextBoxDescSpeedtest.IsVisible)
            {
                return;
            }

            Thickness HelpButtonMargin = ButtonSpeedtestWhat.Margin;
            ImageRestartSpeedtestInactive.Margin = new Thickness(HelpButtonMargin.Left - 57, HelpButtonMargin.Top - 2, 0, 0);

            if ((gl_ShowSpeedtestRepeatButton)&& (gl_HistoryFilesPointer == 0) && (!gl_OldChecksWereDeleted))
            {
                ImageRestartSpeedtestInactive.Visibility = Visibility.Visible;
            }
        }
        
        private void ImageRestartSpeedtest_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both calls run before the icon's visibility is read, so any change they make to
            // ImageRestartSpeedtest decides which branch follows.
            CheckForSpeedtestTimeElapsed();
            SetNetworkSpeedPosition((int)this.Height);
            
            // A visible active icon repeats the speed test, marked as a repetition and with the
            // support file treated as already copied. Otherwise the click only sets
            // gl_TimestampMechnismIsEnabled.
            if (ImageRestartSpeedtest.Visibility == Visibility.Visible)
            {
                gl_SpeedtestIsRepetition = true;
                gl_SupportFileAlreadyCopied = true; 
                RunSpeedtest();
                return;
            }
            else
            { 
                gl_TimestampMechnismIsEnabled = true;
                return;
            }
        }

        /// <summary>
        /// Resets the entry at index gl_CheckCount, which is the slot about to be filled, to the
        /// values of a new Check: empty texts, flags false, limits 0. Other entries are untouched.
        /// </summary>
        private void ClearCheckValues()
        {
            MyChecks[gl_CheckCount].LabelDescText = "";

            MyChecks[gl_CheckCount].ExplainHeadline = "";
            MyChecks[gl_CheckCount].ExplainText = "";
            MyChecks[gl_CheckCount].ExplainLink = "";
            MyChecks[gl_CheckCount].ExplainLink1Text = "";
            MyChecks[gl_CheckCount].ExplainLink2Text = "";
            MyChecks[gl_CheckCount].ExplainLink3Text = "";

            MyChecks[gl_CheckCount].ExplainLink1Program = "";
            MyChecks[gl_CheckCount].ExplainLink2Program = "";
            MyChecks[gl_CheckCount].ExplainLink3Program = "";

            MyChecks[gl_CheckCount].Host = "";
            MyChecks[gl_CheckCount].Service = "";
            MyChecks[gl_CheckCount].Process = "";
            MyChecks[gl_CheckCount].TcpPort = "";
            MyChecks[gl_CheckCount].AdGroup = "";
            MyChecks[gl_CheckCount].RegistryKey = "";
            MyChecks[gl_CheckCount].RegistryAttribute = "";
            MyChecks[gl_CheckCount].RegistryExpected = "";
            MyChecks[gl_CheckCount].Filename = "";
            MyChecks[gl_CheckCount].FileContent = "";
            MyChecks[gl_CheckCount].EventlogType = "";
            MyChecks[gl_CheckCount].EventlogSeverity = "";
            MyChecks[gl_CheckCount].EventlogTimerange = "";
            MyChecks[gl_CheckCount].EventlogIds = "";
            MyChecks[gl_CheckCount].Foldername = "";
            MyChecks[gl_CheckCount].Command = "";
            MyChecks[gl_CheckCount].ExpectedText = "";
            MyChecks[gl_CheckCount].AlternateOkText = "";
            MyChecks[gl_CheckCount].AlternateErrorText = "";

            MyChecks[gl_CheckCount].Url1 = "";
            MyChecks[gl_CheckCount].Url2 = "";
            MyChecks[gl_CheckCount].Url3 = "";

            MyChecks[gl_CheckCount].Drives = "";
            MyChecks[gl_CheckCount].Devices = "";

            MyChecks[gl_CheckCount].WindowTitle = "";
            MyChecks[gl_CheckCount].Wlans = "";
            MyChecks[gl_CheckCount].Certificates = "";

            MyChecks[gl_CheckCount].ExplainButtonsText = "";

            // The flags and limits are reset along with the texts. Without this, a reused slot
            // would keep the previous check's Reverse, WarningValue and ErrorValue.
            MyChecks[gl_CheckCount].Reverse = false;
            MyChecks[gl_CheckCount].WarningValue = 0;
            MyChecks[gl_CheckCount].ErrorValue = 0;
            MyChecks[gl_CheckCount].AlwaysShowExplainButton = false;
            MyChecks[gl_CheckCount].LargeWindow = false;
            MyChecks[gl_CheckCount].ShowUniversalWindow = false;
        }

        /// <summary>
        /// Runs each configured pre-run script through cmd.exe /c, one after another. No script's
        /// exit result is checked.
        /// </summary>
        private void RunPreRunScripts()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: RunPreRunScripts()");
            }
            // These flags are reset before any script starts, so the post-run and post-run-error
            // scripts count as not yet run for the coming pass.
            gl_PostRunScripts_Done = false;
            gl_PostRunErrorScripts_Done = false;

            // i tracks the position in gl_PreRunScripts and is raised for skipped entries too.
            // This keeps gl_ScriptsShowWindow[i] aligned with the script at the same position.
            int i = 0;
            foreach (string gl_PreRunScript in gl_PreRunScripts)
            {
                if (gl_PreRunScript == null)
                {
                    i++;
                    continue;
                }
                if (gl_PreRunScript == "")
                {
                    i++;
                    continue;
                }
                // A script that is blank after variable replacement ends the whole method with
                // return. Later scripts in the list are then not started and the end log line is
                // not written.
                string MyScript = ReplaceScriptVariables(gl_PreRunScript);
                if (MyScript.Trim() == "")
                {
                    return;
                }
                
                // Exceptions from starting a script are swallowed and i still advances, so the
                // next script is tried. The two ifs are exclusive, so each script is started
                // exactly once.
                try
                {
                    if (gl_ScriptsShowWindow[i])
                    {
                        StartProcess_WithWindow("cmd.exe", @"/c " + MyScript, false);
                    }
                    if (!gl_ScriptsShowWindow[i])
                    {
                        StartProcess("cmd.exe", @"/c " + MyScript, false);
                    }                  
                }
                catch (Exception)
                {}
                i++;
            }
            if (gl_loglevel > 1)
            {
                logg("method end: RunPreRunScripts()");
            }
        }

        /// <summary>
        /// Uses the same skipping, indexing and early return as RunPreRunScripts, for
        /// gl_PostRunScripts. Each script's line breaks are first joined into a single cmd line.
        /// </summary>
        private void RunPostRunScripts()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: RunPostRunScripts()");
            }
            int i = 0;
            foreach (string gl_PostRunScript in gl_PostRunScripts)
            {
                if (gl_PostRunScript == null)
                {
                    i++;
                    continue;
                }
                if (gl_PostRunScript == "")
                {
                    i++;
                    continue;
                }
                string MyScript = ReplaceScriptVariables(gl_PostRunScript);
                if (MyScript.Trim() == "")
                {
                    return;
                }
                string MyReplacement = " &" + "echo.";
                // Environment.NewLine is used as the regex pattern. CR LF holds no special regex
                // characters, so it matches literally and "a\r\nb" becomes "a &echo.b". A lone LF
                // is left unchanged.
                MyScript = Regex.Replace(MyScript, Environment.NewLine, MyReplacement, RegexOptions.IgnoreCase);
                try
                {
                    if (gl_ScriptsShowWindow[i])
                    {
                        StartProcess_WithWindow("cmd.exe", @"/c " + MyScript, false);
                    }
                    if (!gl_ScriptsShowWindow[i])
                    {
                        StartProcess("cmd.exe", @"/c " + MyScript, false);
                    }                   
                }
                catch (Exception)
                { }
                i++;
            }
            if (gl_loglevel > 1)
            {
                logg("method end: RunPostRunScripts()");
            }
        }        

        /// <summary>
        /// Runs gl_PostRunErrorScripts only when at least one entry in gl_result equals 1.
        /// Otherwise nothing is started and only the log lines are written.
        /// </summary>
        private void RunPostRunErrorScripts()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: RunPostRunErrorScripts()");
            }
            int j = 0;
            int i = 0;
            // j counts the entries equal to 1. Results 0, 1, 2, 1 give j = 2, and any j above 0
            // runs every non-empty script in the list.
            foreach (int gl_resultvalue in gl_result)
            {
                if (gl_resultvalue == 1) {j++;}
            }

            if (j > 0)
            {
                foreach (string gl_PostRunScript in gl_PostRunErrorScripts)
                {
                    if (gl_PostRunScript == null)
                    {
                        i++;
                        continue;
                    }
                    if (gl_PostRunScript == "")
                    {
                        i++;
                        continue;
                    }
                    string MyScript = ReplaceScriptVariables(gl_PostRunScript);
                    if (MyScript.Trim() == "")
                    {
                        return;
                    }
                    string MyReplacement = " &" + "echo.";
                    MyScript = Regex.Replace(MyScript, Environment.NewLine, MyReplacement, RegexOptions.IgnoreCase);

                    try
                    {
                        // The window flags come from the same gl_ScriptsShowWindow array as the
                        // other script lists, indexed by position in this list.
                        if (gl_ScriptsShowWindow[i])
                        {
                            StartProcess_WithWindow("cmd.exe", @"/c " + MyScript, false);
                        }
                        if (!gl_ScriptsShowWindow[i])
                        {
                            StartProcess("cmd.exe", @"/c " + MyScript, false);
                        }
                    }
                    catch (Exception)
                    { }
                    i++;
                }
            }
            if (gl_loglevel > 1)
            {
                logg("method end: RunPostRunErrorScripts()");
            }
        }
        
        /// <summary>
        /// When no launcher runs yet, it is started only if the all-users startup shortcut exists,
        /// and the flag is set to false either way, so closing the window will later kill the
        /// launcher. A launcher that already runs leaves the flag at true and keeps running.
        /// </summary>
        private void StartLauncherFirstStart()
        {
            // Process names are given without the .exe extension. Any running PC-Check-Launcher
            // counts, whatever folder it was started from.
            if (Process.GetProcessesByName("PC-Check-Launcher").Length < 1)
            {
                if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\StartUp\PC-Check-Launcher.lnk"))
                {
                    StartProcess(owndir + @"\bin\PC-Check-Launcher.exe", "", false);
                }
                gl_LauncherWasAlreadyStarted = false;
            }
        }

        /// <summary>
        /// Unlike StartLauncherFirstStart, this starts the launcher whenever its program file
        /// exists under owndir\bin. It also sets the flag to true when a launcher is already
        /// running.
        /// </summary>
        private void StartLauncher()
        {
            if (Process.GetProcessesByName("PC-Check-Launcher").Length < 1)
            {
                if (File.Exists(owndir + @"\bin\PC-Check-Launcher.exe"))
                {
                    StartProcess(owndir + @"\bin\PC-Check-Launcher.exe", "", false);
                }
                // The flag becomes false even when the file is missing and nothing was started, so
                // Window_Closing will still run taskkill.
                gl_LauncherWasAlreadyStarted = false;
                return;
            }
            gl_LauncherWasAlreadyStarted = true;
        }

        /// <summary>
        /// Sets the window's captions and tooltips. LabelSound, MenuItemSound, MenuItemInfo and the
        /// 24 OK tooltips skip gls and start from the text already on the control.
        /// TextBlockSpeedtestMore, TextBoxBubbleSpeedtest and LabelSpeedtestNotReachable get the
        /// gls result only, without ReplaceText.
        /// </summary>
        private void SetLabelsAndButtons()
        {
            if (gl_loglevel > 1)
            {
                logg("method begin: SetLabelsAndButtons()");
            }

            TextBoxOSDesc.Text = gls("Betriebssystem:");
            TextBoxOSDesc.Text = ReplaceText(TextBoxOSDesc.Text, "MainWindowOS");

            TextBoxUserDesc.Text = gls("Benutzer:");
            TextBoxUserDesc.Text = ReplaceText(TextBoxUserDesc.Text, "MainWindowUser");

            TextBoxIpDesc.Text = gls("IP-Adresse:");
            TextBoxIpDesc.Text = ReplaceText(TextBoxIpDesc.Text, "MainWindowIP");

            TextBoxInfo.Text = gls("Ergebnisse wurden in die Zwischenablage kopiert");
            TextBoxInfo.Text = ReplaceText(TextBoxInfo.Text, "MainWindowCopiedToClipboard");

            TextBlockSpeedtestMore.Text = gls("Mehr dazu...");

            ButtonCancel.Content = gls("Abbrechen");
            // Content is an object, so ToString turns the stored gls string back into text for
            // ReplaceText. The result is then stored as Content again.
            ButtonCancel.Content = ReplaceText(ButtonCancel.Content.ToString(), "CancelButtonDefault");

            ButtonRepeat.Content = gls("Test _wiederholen");
            ButtonRepeat.Content = ReplaceText(ButtonRepeat.Content.ToString(), "MainWindowButtonRepeat");

            ButtonClipboard.Content = gls("In _Zwischenablage");
            ButtonClipboard.Content = ReplaceText(ButtonClipboard.Content.ToString(), "MainWindowButtonClipboard");

            LabelUploadSettingsLink.Text = gls("Ändern");
            LabelUploadSettingsLink.Text = ReplaceText(LabelUploadSettingsLink.Text, "MainWindowUploadChangeLink");

            LabelContinuous.Content = gls("Fortlaufend ausführen");
            LabelContinuous.Content = ReplaceText(LabelContinuous.Content.ToString(), "MainWindowRunContinuously");

            // ToString on Content or ToolTip throws when the value is null. Controls read this way
            // need a value before this method runs.
            LabelSound.Content = ReplaceText(LabelSound.Content.ToString(), "MainWindowSound");
            
            TextBoxBubbleSpeedtest.Text = gls("Der Netzwerk-Speedtest ermittelt normalerweise die Netzwerk-Geschwindigkeit zwischen diesem Computer und Ihrem Fileserver. In diesem Fall wurde allerdings nur ein lokaler Speedtest durchgeführt. Dadurch können die Werte extrem hoch sein.");
            
            MenuItemPermanent.Header = gls("Checks fortlaufend ausführen (Strg-T)");
            MenuItemPermanent.Header = ReplaceText(MenuItemPermanent.Header.ToString(), "MainWindowMenuMoreContinuously");

            MenuItemSound.Header = ReplaceText(MenuItemSound.Header.ToString(), "MainWindowMenuMoreSound");

            MenuItemInfo.Header = ReplaceText(MenuItemInfo.Header.ToString(), "MainWindowMenuMoreInfo");

            MenuItemAbout.Header = gls("Über PC-Check...");
            MenuItemAbout.Header = ReplaceText(MenuItemAbout.Header.ToString(), "MainWindowMenuMoreAbout");

            LabelSpeedtestNotReachable.Content = gls("Speedtest-Ziel nicht erreichbar");

            ImagePointsAuswahl.ToolTip = gls("Mehr... (Alt-.)");
            ImagePointsAuswahl.ToolTip = ReplaceText(ImagePointsAuswahl.ToolTip.ToString(), "MainWindowTooltipMore");

            ImageCheck1OK.ToolTip = ReplaceText(ImageCheck1OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck2OK.ToolTip = ReplaceText(ImageCheck2OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck3OK.ToolTip = ReplaceText(ImageCheck3OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck4OK.ToolTip = ReplaceText(ImageCheck4OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck5OK.ToolTip = ReplaceText(ImageCheck5OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck6OK.ToolTip = ReplaceText(ImageCheck6OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck7OK.ToolTip = ReplaceText(ImageCheck7OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck8OK.ToolTip = ReplaceText(ImageCheck8OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck9OK.ToolTip = ReplaceText(ImageCheck9OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck10OK.ToolTip = ReplaceText(ImageCheck10OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck11OK.ToolTip = ReplaceText(ImageCheck11OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck12OK.ToolTip = ReplaceText(ImageCheck12OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck13OK.ToolTip = ReplaceText(ImageCheck13OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck14OK.ToolTip = ReplaceText(ImageCheck14OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck15OK.ToolTip = ReplaceText(ImageCheck15OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck16OK.ToolTip = ReplaceText(ImageCheck16OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck17OK.ToolTip = ReplaceText(ImageCheck17OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck18OK.ToolTip = ReplaceText(ImageCheck18OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck19OK.ToolTip = ReplaceText(ImageCheck19OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck20OK.ToolTip = ReplaceText(ImageCheck20OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck21OK.ToolTip = ReplaceText(ImageCheck21OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck22OK.ToolTip = ReplaceText(ImageCheck22OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck23OK.ToolTip = ReplaceText(ImageCheck23OK.ToolTip.ToString(), "MainWindowOkTooltip");
            ImageCheck24OK.ToolTip = ReplaceText(ImageCheck24OK.ToolTip.ToString(), "MainWindowOkTooltip");

            // Error tooltips are set in two passes: all 24 from gls first, then all 24 through
            // ReplaceText. Warning tooltips below follow the same pattern.
            ImageCheck1Error.ToolTip = gls("Kritisch");
            ImageCheck2Error.ToolTip = gls("Kritisch");
            ImageCheck3Error.ToolTip = gls("Kritisch");
            ImageCheck4Error.ToolTip = gls("Kritisch");
            ImageCheck5Error.ToolTip = gls("Kritisch");
            ImageCheck6Error.ToolTip = gls("Kritisch");
            ImageCheck7Error.ToolTip = gls("Kritisch");
            ImageCheck8Error.ToolTip = gls("Kritisch");
            ImageCheck9Error.ToolTip = gls("Kritisch");
            ImageCheck10Error.ToolTip = gls("Kritisch");
            ImageCheck11Error.ToolTip = gls("Kritisch");
            ImageCheck12Error.ToolTip = gls("Kritisch");
            ImageCheck13Error.ToolTip = gls("Kritisch");
            ImageCheck14Error.ToolTip = gls("Kritisch");
            ImageCheck15Error.ToolTip = gls("Kritisch");
            ImageCheck16Error.ToolTip = gls("Kritisch");
            ImageCheck17Error.ToolTip = gls("Kritisch");
            ImageCheck18Error.ToolTip = gls("Kritisch");
            ImageCheck19Error.ToolTip = gls("Kritisch");
            ImageCheck20Error.ToolTip = gls("Kritisch");
            ImageCheck21Error.ToolTip = gls("Kritisch");
            ImageCheck22Error.ToolTip = gls("Kritisch");
            ImageCheck23Error.ToolTip = gls("Kritisch");
            ImageCheck24Error.ToolTip = gls("Kritisch");

            ImageCheck1Error.ToolTip = ReplaceText(ImageCheck1Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck2Error.ToolTip = ReplaceText(ImageCheck2Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck3Error.ToolTip = ReplaceText(ImageCheck3Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck4Error.ToolTip = ReplaceText(ImageCheck4Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck5Error.ToolTip = ReplaceText(ImageCheck5Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck6Error.ToolTip = ReplaceText(ImageCheck6Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck7Error.ToolTip = ReplaceText(ImageCheck7Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck8Error.ToolTip = ReplaceText(ImageCheck8Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck9Error.ToolTip = ReplaceText(ImageCheck9Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck10Error.ToolTip = ReplaceText(ImageCheck10Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck11Error.ToolTip = ReplaceText(ImageCheck11Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck12Error.ToolTip = ReplaceText(ImageCheck12Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck13Error.ToolTip = ReplaceText(ImageCheck13Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck14Error.ToolTip = ReplaceText(ImageCheck14Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck15Error.ToolTip = ReplaceText(ImageCheck15Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck16Error.ToolTip = ReplaceText(ImageCheck16Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck17Error.ToolTip = ReplaceText(ImageCheck17Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck18Error.ToolTip = ReplaceText(ImageCheck18Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck19Error.ToolTip = ReplaceText(ImageCheck19Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck20Error.ToolTip = ReplaceText(ImageCheck20Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck21Error.ToolTip = ReplaceText(ImageCheck21Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck22Error.ToolTip = ReplaceText(ImageCheck22Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck23Error.ToolTip = ReplaceText(ImageCheck23Error.ToolTip.ToString(), "MainWindowErrorTooltip");
            ImageCheck24Error.ToolTip = ReplaceText(ImageCheck24Error.ToolTip.ToString(), "MainWindowErrorTooltip");

            ImageCheck1Warning.ToolTip = gls("Warnung");
            ImageCheck2Warning.ToolTip = gls("Warnung");
            ImageCheck3Warning.ToolTip = gls("Warnung");
            ImageCheck4Warning.ToolTip = gls("Warnung");
            ImageCheck5Warning.ToolTip = gls("Warnung");
            ImageCheck6Warning.ToolTip = gls("Warnung");
            ImageCheck7Warning.ToolTip = gls("Warnung");
            ImageCheck8Warning.ToolTip = gls("Warnung");
            ImageCheck9Warning.ToolTip = gls("Warnung");
            ImageCheck10Warning.ToolTip = gls("Warnung");
            ImageCheck11Warning.ToolTip = gls("Warnung");
            ImageCheck12Warning.ToolTip = gls("Warnung");
            ImageCheck13Warning.ToolTip = gls("Warnung");
            ImageCheck14Warning.ToolTip = gls("Warnung");
            ImageCheck15Warning.ToolTip = gls("Warnung");
            ImageCheck16Warning.ToolTip = gls("Warnung");
            ImageCheck17Warning.ToolTip = gls("Warnung");
            ImageCheck18Warning.ToolTip = gls("Warnung");
            ImageCheck19Warning.ToolTip = gls("Warnung");
            ImageCheck20Warning.ToolTip = gls("Warnung");
            ImageCheck21Warning.ToolTip = gls("Warnung");
            ImageCheck22Warning.ToolTip = gls("Warnung");
            ImageCheck23Warning.ToolTip = gls("Warnung");
            ImageCheck24Warning.ToolTip = gls("Warnung");

            ImageCheck1Warning.ToolTip = ReplaceText(ImageCheck1Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck2Warning.ToolTip = ReplaceText(ImageCheck2Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck3Warning.ToolTip = ReplaceText(ImageCheck3Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck4Warning.ToolTip = ReplaceText(ImageCheck4Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck5Warning.ToolTip = ReplaceText(ImageCheck5Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck6Warning.ToolTip = ReplaceText(ImageCheck6Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck7Warning.ToolTip = ReplaceText(ImageCheck7Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck8Warning.ToolTip = ReplaceText(ImageCheck8Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck9Warning.ToolTip = ReplaceText(ImageCheck9Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck10Warning.ToolTip = ReplaceText(ImageCheck10Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck11Warning.ToolTip = ReplaceText(ImageCheck11Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck12Warning.ToolTip = ReplaceText(ImageCheck12Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck13Warning.ToolTip = ReplaceText(ImageCheck13Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck14Warning.ToolTip = ReplaceText(ImageCheck14Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck15Warning.ToolTip = ReplaceText(ImageCheck15Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck16Warning.ToolTip = ReplaceText(ImageCheck16Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck17Warning.ToolTip = ReplaceText(ImageCheck17Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck18Warning.ToolTip = ReplaceText(ImageCheck18Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck19Warning.ToolTip = ReplaceText(ImageCheck19Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck20Warning.ToolTip = ReplaceText(ImageCheck20Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck21Warning.ToolTip = ReplaceText(ImageCheck21Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck22Warning.ToolTip = ReplaceText(ImageCheck22Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck23Warning.ToolTip = ReplaceText(ImageCheck23Warning.ToolTip.ToString(), "MainWindowWarningTooltip");
            ImageCheck24Warning.ToolTip = ReplaceText(ImageCheck24Warning.ToolTip.ToString(), "MainWindowWarningTooltip");

            ImageRestartSpeedtest.ToolTip = gls("Speedtest wiederholen");
            ImageRestartSpeedtest.ToolTip = ReplaceText(ImageRestartSpeedtest.ToolTip.ToString(), "MainWindowRepeatSpeedtestTooltip");

            // The five trailing spaces are added before ReplaceText runs, so they are part of the
            // text it receives.
            LabelPreparation.Content = gls("Checks werden vorbereitet...") + "     ";
            LabelPreparation.Content = ReplaceText(LabelPreparation.Content.ToString(), "MainWindowPreparing");

            if (gl_loglevel > 1)
            {
                logg("method end: SetLabelsAndButtons()");
            }

        }
        
        /// <summary>
        /// When the work area, which excludes the taskbar, is shorter than the window, the window
        /// moves to the top edge and the down arrow is shown. When the window fits, nothing changes
        /// here, so an arrow already shown stays visible.
        /// </summary>
        private void ShowArrows()
        {
            double ScreenHeight = SystemParameters.WorkArea.Height;
            double PrimaryScreenHeight = SystemParameters.PrimaryScreenHeight;
            
            if (ScreenHeight < Height)
            {
                Top = 0;
                ImageArowDown.Visibility = Visibility.Visible;
            }
        }
    }
}
