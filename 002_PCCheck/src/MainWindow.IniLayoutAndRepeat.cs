/*
 * Loads settings from two INI files and shows or hides the speedtest area, probing network paths
 * on a worker thread with a timeout. Checks Active Directory group membership by walking nested
 * groups, with a per-group member cache for offline use. Sizes the window from the number of
 * checks, and splits a user-started repeat of all checks into three parts that are not chained by
 * calls: Part1 ends by setting gl_RepeatChecksNow and Part2 by setting gl_RepeatChecksPart3Now,
 * marking the next part as due. Also turns the local support file into readable text for the
 * clipboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.DirectoryServices.AccountManagement;
using System.Windows.Threading;
using System.DirectoryServices;
using System.ServiceProcess;
using System.Management;
using System.Reflection;

namespace PC_Check
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set on the first pass through CheckSpeedtestRequirements and cleared by
        /// RepeatChecks_Part3, so the speedtest path is probed once per run of checks.
        /// </summary>
        bool gl_SpeedtestRequirementsChecked;
        /// <summary>
        /// Shared result of the recursive group lookup: CurrentUserIsInAdGroup clears it,
        /// GetNestedGroupName and CheckInCacheFiles only ever set it to true, and the caller reads
        /// it once the recursion returns.
        /// </summary>
        bool gl_IsMemberOfGroup;
        /// <summary>
        /// Lower-case "domain\group" keys of the nested groups on the current recursion path; each
        /// key is removed when its branch returns. The starting group itself is never added.
        /// </summary>
        HashSet<string> gl_NestedGroupPath = new HashSet<string>();

        /// <summary>
        /// Cleared by RepeatChecks_Part3 at the start of each repeated run.
        /// </summary>
        bool gl_SupportFileAlreadyCopied;

        /// <summary>
        /// ReadIni sets this to 60 and replaces it only when speedtestpause parses as an integer.
        /// </summary>
        int gl_SpeedtestPause;

        /// <summary>
        /// Reset to 0 by RepeatChecks_Part2.
        /// </summary>
        public int gl_Count;


        /// <summary>
        /// Set to 10 each time the clipboard button shows TextBoxInfo.
        /// </summary>
        int gl_TextBoxInfoVisible;
        /// <summary>
        /// Cleared by RepeatChecks_Part2 at the start of each repeated run.
        /// </summary>
        bool gl_UploadConfirmedForThisCheck;
        /// <summary>
        /// Raised at the end of RepeatChecks_Part1 to mark RepeatChecks_Part2 as due.
        /// </summary>
        bool gl_RepeatChecksNow;

        /// <summary>
        /// Set by ReadOptionsIni when Options.ini gives upload=yes/no/ask. ReadIni then leaves
        /// gl_UploadSetting alone, so the per-user choice wins only if ReadOptionsIni runs first.
        /// </summary>
        bool gl_UpLoadSetByOptionsCfg;


        /// <summary>
        /// These three change only on an exact "yes" or "no" (any case, trimmed) in Options.ini;
        /// any other value keeps what they held.
        /// </summary>
        bool gl_Sound;
        bool gl_SoundOnSuccess;
        bool gl_TreatWarningLikeErrorSound;

        /// <summary>
        /// Raised at the end of RepeatChecks_Part2 to mark RepeatChecks_Part3 as due.
        /// </summary>
        bool gl_RepeatChecksPart3Now;

        /// <summary>
        /// Closed and replaced by a new instance every time RepeatChecks_Part1 runs.
        /// </summary>
        OutputDlgBox dlgOutputDlgBox;

        /// <summary>
        /// Cleared by RepeatChecks_Part1.
        /// </summary>
        bool gl_SpeedtestIsRepetition;

        #region CheckSpeedtestRequirements
        /// <summary>
        /// Shows the speedtest area when a check needs it and the mode is not continuous,
        /// optionally starts a speedtest, and on the first call of a run checks whether the
        /// speedtest destination can be reached.
        /// </summary>
        private void CheckSpeedtestRequirements()
        {
            if (this.gl_loglevel > 1) { logg("method begin: CheckSpeedtestRequirements()"); }

            // Both operands are plain bools, so the non-short-circuit & gives the same result as
            // &&.
            if (gl_NetworkSpeedtestRequiredFromAnyCheck & gl_continuous == false)
            { 
                SpeedtestEinblenden();
            }

            if (gl_continuous == false & gl_AlsoRunSpeedtest)
            {
                // Placed before the reachability probe below, so starting the speedtest does not
                // depend on that probe's outcome.
                RunSpeedtest();
            }
            

            // Hiding runs after the show step, so when no check needs the speedtest the area ends
            // up hidden even if it was shown earlier.
            if (gl_NetworkSpeedtestRequiredFromAnyCheck == false)
            {
                SpeedtestAusblenden();
            }

            if (gl_SpeedtestRequirementsChecked == false)
            {
                gl_SpeedtestRequirementsChecked = true;

                // pathExists can block this call for up to 3 seconds when the share does not
                // answer.
                if (pathExists(gl_SpeedtestRemotePath))
                { CheckForSpeedtestTimeElapsed(); }
                
                else {
                    // The "not reachable" label is shown only while the speedtest description is
                    // visible, so an area hidden above stays empty.
                    if (this.TextBoxDescSpeedtest.Visibility == Visibility.Visible)
                    {
                        this.LabelSpeedtestNotReachable.Visibility = Visibility.Visible;
                        this.TextBoxSpeedtestDownloadResult.Text = "";
                        if (this.gl_loglevel > 0) { logg("Speedtest destination not available: " + gl_SpeedtestRemotePath); }                                                    
                    }

                    // The result box is hidden first and shown again only when gl_NetworkSpeedtest
                    // is set, so its final state depends on that flag alone.
                    this.TextBoxSpeedtestDownloadResult.Visibility = Visibility.Hidden;
                    if (this.gl_NetworkSpeedtest) { this.TextBoxSpeedtestDownloadResult.Visibility = Visibility.Visible; }
                }
            }

            if (this.gl_loglevel > 1) { logg("method end: CheckSpeedtestRequirements()"); }
        }
        #endregion


        #region pathExists
        /// <summary>
        /// Runs Directory.Exists on a separate thread and waits at most 3000 ms for it, so an
        /// unresponsive network share cannot hang the caller. A share that does not answer within 3
        /// seconds yields false; Directory.Exists itself returns false instead of throwing for
        /// empty or invalid paths and access errors.
        /// </summary>
        public bool pathExists(string path)
        {
            bool exists = true;
            Thread t = new Thread(() => {
                exists = System.IO.Directory.Exists(path);
            });
            t.Start();
            if (!t.Join(3000))
            {
                // On timeout both log lines are written: this one and the "Path exists: False"
                // line below.
                if (this.gl_loglevel > 0) { logg("Path NOT found: " + path); }
                exists = false;
                t.Abort();
            }
            if (this.gl_loglevel > 0) { logg("Path exists: " + exists.ToString() + " --> " + path); }
            return exists;
        }
        #endregion


        #region MediaElementProgressDetails_MediaEnded
        /// <summary>
        /// Loops the progress animation: each time the media ends it restarts at one second rather
        /// than zero, so the first second of the clip plays only on the first pass.
        /// </summary>
        private void MediaElementProgressDetails_MediaEnded(object sender, RoutedEventArgs e)
        {
            MediaElementProgressDetails.Position = new TimeSpan(0,0,1);
            MediaElementProgressDetails.Play();
        }    
        #endregion


        #region SpeedtestFilesExist
        /// <summary>
        /// Returns true only when Speedtest1MB.txt lies directly in gl_SpeedtestRemotePath. Unlike
        /// pathExists there is no timeout, so a slow share blocks here.
        /// </summary>
        private bool SpeedtestFilesExist()
        {
            if (this.gl_loglevel > 1) { logg("method begin: SpeedtestFilesExist()"); }

            bool MyResult = false;
            if (System.IO.File.Exists(gl_SpeedtestRemotePath + @"\Speedtest1MB.txt")) { MyResult = true; }
                        
            if (this.gl_loglevel > 1) { logg("method end: SpeedtestFilesExist()"); }
            return MyResult;
        }
        #endregion


        #region GetAppendix
        /// <summary>
        /// Builds the text appended to a result line: ten fields, each preceded by ":|:", in the
        /// order title, headline, explain text, then text and program of links 1 to 3. Example:
        /// title "Disk", headline "H", text "a" + NewLine + "b", all links null gives
        /// ":|:Disk:|:H:|:a[newline]b" followed by six ":|:" with nothing between them.
        /// </summary>
        private string GetAppendix(int MyRunCheckNumber)
        {
            string MyTitle = MyChecks[MyRunCheckNumber].LabelDescText;
            // Only title, headline and explain text fall back to "<empty>"; null link fields are
            // concatenated as empty strings.
            if (MyTitle == null) { MyTitle = "<empty>"; }

            string MyExplainHeadline = MyChecks[MyRunCheckNumber].ExplainHeadline;
            if (MyExplainHeadline == null) { MyExplainHeadline = "<empty>"; }

            string MyExplainText = MyChecks[MyRunCheckNumber].ExplainText;
            if (MyExplainText == null) { MyExplainText = "<empty>"; }

            // Check number 0 takes the speedtest rescue texts. They are also written back into
            // MyChecks[0], so later readers of that check see them too, not just this appendix.
            if (MyRunCheckNumber == 0 && gl_RescueCurrentSpeedtest_ExplainText != "")
            {
                MyExplainText = gl_RescueCurrentSpeedtest_ExplainText;
                MyExplainHeadline = gl_RescueCurrentSpeedtest_ExplainHeadline;

                MyChecks[MyRunCheckNumber].ExplainText = gl_RescueCurrentSpeedtest_ExplainText;
                MyChecks[MyRunCheckNumber].ExplainHeadline = gl_RescueCurrentSpeedtest_ExplainHeadline;
                MyChecks[MyRunCheckNumber].ExplainLink1Program = gl_RescueCurrentSpeedtest_ExplainLink1Program;
                MyChecks[MyRunCheckNumber].ExplainLink1Text = gl_RescueCurrentSpeedtest_ExplainLink1Text;
                MyChecks[MyRunCheckNumber].ExplainLink2Program = gl_RescueCurrentSpeedtest_ExplainLink2Program;
                MyChecks[MyRunCheckNumber].ExplainLink2Text = gl_RescueCurrentSpeedtest_ExplainLink2Text;
                MyChecks[MyRunCheckNumber].ExplainLink3Program = gl_RescueCurrentSpeedtest_ExplainLink3Program;
                MyChecks[MyRunCheckNumber].ExplainLink3Text = gl_RescueCurrentSpeedtest_ExplainLink3Text;
            }

            // Line breaks become "[newline]" so the appendix stays on a single line;
            // GetFriendlyResults reads the support file line by line and splits on ":|:". The
            // headline is not escaped this way.
            MyExplainText = MyExplainText.Replace(Environment.NewLine, "[newline]");

            return ":|:" + MyTitle + ":|:" + MyExplainHeadline + ":|:" + MyExplainText + ":|:" +
                MyChecks[MyRunCheckNumber].ExplainLink1Text + ":|:" + MyChecks[MyRunCheckNumber].ExplainLink1Program + ":|:" +
                MyChecks[MyRunCheckNumber].ExplainLink2Text + ":|:" + MyChecks[MyRunCheckNumber].ExplainLink2Program + ":|:" +
                MyChecks[MyRunCheckNumber].ExplainLink3Text + ":|:" + MyChecks[MyRunCheckNumber].ExplainLink3Program;
        }
        #endregion


        #region ReadIni
        /// <summary>
        /// Reads owndir\IniName with the system ANSI code page. Every non-blank line is offered to
        /// each key, and GetIniLine returns a new value only on an exact key match, so the last
        /// occurrence of a key wins. If the file is missing or unreadable the exception is
        /// swallowed and the defaults below are used.
        /// </summary>
        private void ReadIni(string IniName)
        {
            if (this.gl_loglevel > 1) { logg("method begin: ReadIni()"); }

            string line;
            string MyLanguage = "default";
            string MyResultsShare = "";
            string MyConfigShare = "";
            string MySpeedtestShare = "";
            string MySpeedtestPause = "";
            string MyShowUploadOptions = "";
            string MyShowSpeedtestRepeatButton = "";
            string MyUploadOption = "";
            string MyAllowUniversalChecksByrequest = "";
            string MyAllowUniversalChecks = "";
            string MyLogLevel = "0";

            try
            {
                StreamReader myReader = new StreamReader(owndir + @"\" + IniName, System.Text.Encoding.Default);
                while (myReader.Peek() != -1)
                {
                    line = myReader.ReadLine();
                    if (line.Trim() != "")
                    {
                        MyLanguage = GetIniLine(line, "language", MyLanguage);
                        MyResultsShare = GetIniLine(line, "resultshare", MyResultsShare);
                        // configshare goes straight into gl_ConfigShare, so a missing key keeps
                        // whatever it already held rather than clearing it.
                        this.gl_ConfigShare = GetIniLine(line, "configshare", this.gl_ConfigShare).Trim();
                        MySpeedtestShare = GetIniLine(line, "speedtestshare", MySpeedtestShare);
                        MySpeedtestPause = GetIniLine(line, "speedtestpause", MySpeedtestPause);
                        MyShowUploadOptions = GetIniLine(line, "showuploadoptions", MyShowUploadOptions);
                        MyShowSpeedtestRepeatButton = GetIniLine(line, "showspeedtestrepeatbutton", MyShowSpeedtestRepeatButton);
                        MyUploadOption = GetIniLine(line, "uploadoption", MyUploadOption);
                        MyAllowUniversalChecksByrequest = GetIniLine(line, "allowuniversalchecksbyrequest", MyAllowUniversalChecksByrequest);
                        // No clash with "allowuniversalchecksbyrequest": GetIniLine compares the
                        // whole key, not a prefix.
                        MyAllowUniversalChecks = GetIniLine(line, "allowuniversalchecks", MyAllowUniversalChecks);
                        MyLogLevel = GetIniLine(line, "loglevel", MyLogLevel);
                    }
                }
                myReader.Close();
            }
            catch (Exception) { }


            // "language=german" keeps the German texts; any other language takes the English
            // branch of gls. Without the key the built-in default stays.
            if (MyLanguage.Trim() != "" && MyLanguage.Trim().ToLower() != "default") { gl_Language = MyLanguage.Trim().ToLower(); }

            // Values keep their surrounding whitespace from GetIniLine until they are trimmed
            // here.
            gl_ResultShare = MyResultsShare.Trim();
            gl_SpeedtestShare = MySpeedtestShare.Trim();
            // The default is set before the parse below, so a missing or non-numeric value leaves
            // 60. Int32.Parse accepts surrounding spaces, so "speedtestpause= 30" gives 30, while
            // an empty string throws and is ignored.
            gl_SpeedtestPause = 60;

            // Only "no" changes this flag and only "yes" changes the next one; other values keep
            // the current setting.
            if (MyShowUploadOptions.ToLower().Trim() == "no") { this.gl_ShowUploadOptions = false; }

            if (MyShowSpeedtestRepeatButton.ToLower().Trim() == "yes") { gl_ShowSpeedtestRepeatButton = true; }

            // Only "1" or "2" raise the level. "0" or anything else leaves gl_loglevel unchanged,
            // and the "method begin" line above was logged with the level in force before the file
            // was read.
            if (MyLogLevel.Trim() == "1") { this.gl_loglevel = 1; }
            if (MyLogLevel.Trim() == "2") { this.gl_loglevel = 2; }


            // Neither branch ever re-enables universal checks. allowuniversalchecks=no disables
            // them outright; allowuniversalchecksbyrequest=no disables them only when
            // gl_CalledFromLauncher is set.
            if (MyAllowUniversalChecks.ToLower().Trim() == "no")
            {
                gl_UniversalChecksAreAllowed = false;
            }
            else if (MyAllowUniversalChecksByrequest.ToLower().Trim() == "no" && gl_CalledFromLauncher)
            {
                gl_UniversalChecksAreAllowed = false;
            }
            

            // Skipped when Options.ini already set the upload choice. Otherwise an unknown value
            // keeps the current setting, and gl_Hidden forces "yes" whatever the file says.
            if (!gl_UpLoadSetByOptionsCfg)
            {
                if (MyUploadOption.ToLower().Trim() == "yes") { this.gl_UploadSetting = "yes"; }
                if (MyUploadOption.ToLower().Trim() == "no") { this.gl_UploadSetting = "no"; }
                if (MyUploadOption.ToLower().Trim() == "ask") { this.gl_UploadSetting = "ask"; }
                if (this.gl_Hidden) { this.gl_UploadSetting = "yes"; }
            }
            
            try
            {
                gl_SpeedtestPause = Int32.Parse(MySpeedtestPause);
            }
            catch (Exception) { }

            if (this.gl_loglevel > 1) { logg("method end: ReadIni()"); }
        }//end of method ReadIni
        #endregion


        #region ReadOptionsIni
        /// <summary>
        /// Reads the per-user userconfigpath\Options.ini the same way ReadIni reads its file: last
        /// occurrence of each key wins, and errors leave every setting unchanged. Each setting
        /// changes only on a recognised value.
        /// </summary>
        private void ReadOptionsIni()
        {
            if (this.gl_loglevel > 1) { logg("method begin: ReadOptionsIni()"); }

            string line;
            string MyUploadOption = "";
            string MySound = "";
            string MySoundOnSuccess = "";
            string MyTreatWarningLikeErrorSound = "";
            string MyShowLines = "";

            try
            {
                StreamReader myReader = new StreamReader(userconfigpath + @"\Options.ini", System.Text.Encoding.Default);
                while (myReader.Peek() != -1)
                {
                    line = myReader.ReadLine();
                    if (line.Trim() != "")
                    {
                        MyUploadOption = GetIniLine(line, "upload", MyUploadOption);
                        MySound = GetIniLine(line, "sound", MySound);
                        MySoundOnSuccess = GetIniLine(line, "soundonsuccess", MySoundOnSuccess);
                        MyTreatWarningLikeErrorSound = GetIniLine(line, "treatwarninglikeerrorsound", MyTreatWarningLikeErrorSound);
                        MyShowLines = GetIniLine(line, "showlines", MyShowLines);
                    }
                }
                myReader.Close();
            }
            catch (Exception) { }


            // A recognised upload value also sets gl_UpLoadSetByOptionsCfg, which makes a later
            // ReadIni leave gl_UploadSetting alone.
            if (MyUploadOption.ToLower().Trim() == "yes") { gl_UploadSetting = "yes"; gl_UpLoadSetByOptionsCfg = true; }
            if (MyUploadOption.ToLower().Trim() == "no") { gl_UploadSetting = "no"; gl_UpLoadSetByOptionsCfg = true; }
            if (MyUploadOption.ToLower().Trim() == "ask") { gl_UploadSetting = "ask"; gl_UpLoadSetByOptionsCfg = true; }
            if (MySound.ToLower().Trim() == "yes") { gl_Sound = true; }
            if (MySound.ToLower().Trim() == "no") { gl_Sound = false; }
            if (MySoundOnSuccess.ToLower().Trim() == "yes") { gl_SoundOnSuccess = true; }
            if (MySoundOnSuccess.ToLower().Trim() == "no") { gl_SoundOnSuccess = false; }
            if (MyTreatWarningLikeErrorSound.ToLower().Trim() == "yes") { gl_TreatWarningLikeErrorSound = true; }
            if (MyTreatWarningLikeErrorSound.ToLower().Trim() == "no") { gl_TreatWarningLikeErrorSound = false; }
            if (MyShowLines.ToLower().Trim() == "yes") { gl_ShowLines = true; }
            if (MyShowLines.ToLower().Trim() == "no") { gl_ShowLines = false; }

            if (this.gl_loglevel > 1) { logg("method end: ReadOptionsIni()"); }
        }//end of method ReadOptionsIni
        #endregion


        #region GetIniLine
        /// <summary>
        /// Returns the value of line1 if its key matches value1, otherwise oldvalue. The key is the
        /// text before the first "=", trimmed and compared without regard to case; the value is
        /// everything after that "=", untrimmed. Example: "Language = german" with value1
        /// "language" returns " german", and "x=1=2" with "x" returns "1=2".
        /// </summary>
        string GetIniLine(string line1, string value1, string oldvalue)
        {
            string mynewvalue = oldvalue;
            int MyIndexOf = line1.IndexOf("=");

            // A line without "=" (-1) or starting with "=" (0) never matches, so the old value is
            // kept.
            if (MyIndexOf > 0)
            {
                if (line1.Substring(0, MyIndexOf).Trim().ToLower() == value1.ToLower())
                {
                    mynewvalue = line1.Substring(MyIndexOf + 1);
                }
            }
            return mynewvalue;
        }
        #endregion


        #region GetProgramPart
        /// <summary>
        /// Extracts the program part of a command line. A string starting with a quote returns the
        /// first quoted section with its quotes; otherwise it returns everything up to the first
        /// space. Example: "notepad.exe a.txt" gives "notepad.exe". A quote that is never closed
        /// produces no regex match, and the whole trimmed string is returned.
        /// </summary>
        public string GetProgramPart(string MyString)
        {
            MyString = MyString.Trim();
            string MyResult = MyString;

            if (MyString.TrimStart().StartsWith("\""))
            { 

                //Quotes are used
                MatchCollection mc = Regex.Matches(MyString, "\"([^\"]*)\"");
                foreach (var item in mc)
                {
                    // Only the first match is used; a match's ToString is its full text, so the
                    // quotes stay part of the result.
                    MyResult = item.ToString();
                    break;
                }
       
            }
            else
            {
                int MyIndex = MyString.IndexOf(" ");
                if (MyIndex > -1) { MyResult = MyString.Substring(0, MyIndex); }
            }
                


            return MyResult;
            
        }
        #endregion


        #region CurrentUserIsInAdGroup
        /// <summary>
        /// determines whether or not the user is member of an AD group
        /// </summary>
        /// <param name="MyAdGroup">DOMAIN\GROUPNAME</param>
        /// <returns></returns>
        bool CurrentUserIsInAdGroup(string MyAdGroup)
        {
            if (this.gl_loglevel > 1) { logg("method begin: CurrentUserIsInAdGroup()"); }
            
            gl_IsMemberOfGroup = false;

            // The text is split at the first backslash and both parts are trimmed: "CORP\Staff"
            // gives domain "CORP" and group "Staff". Without a backslash the whole text is the
            // group name, looked up in own_domain.
            int myIndex = MyAdGroup.IndexOf("\\");

            if (myIndex > -1)
            {
                string DomainFromParams = MyAdGroup.Substring(0, myIndex).Trim();
                string GroupFromParams = MyAdGroup.Substring(myIndex + 1).Trim();
                GetNestedGroupName(DomainFromParams, GroupFromParams);
            }
            else
            {
                GetNestedGroupName(this.own_domain, MyAdGroup);
            }

            // GetNestedGroupName returns nothing itself; the answer is the shared flag it may have
            // set, read only after the whole recursion has finished.
            bool MyResult = gl_IsMemberOfGroup;
            if (this.gl_loglevel > 1) { logg("method end: CurrentUserIsInAdGroup()"); }
            return MyResult;

        }//end of method CurrentUserIsInAdGroup
        #endregion


        #region GetNestedGroupName
        /// <summary>
        /// Walks the group's direct members recursively. Each member that is itself a group is
        /// searched the same way in the same domain. gl_IsMemberOfGroup is only ever set to true
        /// here. The caller resets it before the first call.
        /// </summary>
        private void GetNestedGroupName(string domain, string groupName)
        {
            // Collects each direct member's SamAccountName, one per line, for the cache file
            // written at the end. When the group is not found, this stays empty and the cache
            // written below holds only a blank line.
            string mymembers = "";

            try
            {
                // Failing to reach the domain or to find the group throws, which leads to the
                // offline cache check in the catch block.
                using (var context = new PrincipalContext(ContextType.Domain, domain))
                {
                    using (var grp = GroupPrincipal.FindByIdentity(context, IdentityType.Name, groupName))
                    {
                        if (grp != null)
                        {
                            // Only direct members are requested, and nested groups are expanded by
                            // hand, so each group on the path gets its own cache file with its own
                            // member list.
                            foreach (Principal p in grp.GetMembers(false))
                            {
                                string theuser = p.SamAccountName;
                                mymembers = mymembers + theuser + Environment.NewLine;

                                // A match is recorded but the loop continues, so the full member
                                // list still reaches the cache.
                                if (theuser.Trim().ToLower() == this.own_username.Trim().ToLower())
                                {
                                    gl_IsMemberOfGroup = true;
                                }

                                if (p is GroupPrincipal)
                                {
                                    // A nested group is looked up by its SamAccountName, used as a
                                    // Name identity in the same domain as its parent. A group
                                    // already on the current lookup path is skipped, so groups
                                    // that contain each other do not recurse without end.
                                    string MyGroupKey = domain.Trim().ToLower() + "\\" + theuser.Trim().ToLower();
                                    // HashSet.Add returns false for a key already on the path,
                                    // which cuts cycles.
                                    if (gl_NestedGroupPath.Add(MyGroupKey))
                                    {
                                        GetNestedGroupName(domain, theuser);
                                        // The key is removed after the branch returns, so a group
                                        // reached again along a different branch is expanded
                                        // again. Only cycles are cut, not repeats.
                                        gl_NestedGroupPath.Remove(MyGroupKey);
                                    }
                                }
                            }
                        }// if (grp != null)
                    }//using group
                 }//using domain
            }//end try
            catch (Exception)
            {
                // With a non-blank group name the method returns from here and no cache is
                // written. Offline, only the member list cached for this group itself is read;
                // caches written for its nested groups are not followed.
                if (groupName.Trim() != "")
                {
                    if (this.gl_loglevel > 0) { logg("Checking offline for domain " + domain + " and group " + groupName); }
                    if (!CheckInCacheFiles(domain, groupName))
                    {
                        // A cache miss leaves the flag as it was, so a membership found by an
                        // earlier lookup is kept.
                        return;
                    }
                    else
                    {
                        gl_IsMemberOfGroup = true;
                        return;
                    }
                }
            }//end catch

            // Reached after a successful lookup, or after a failure with a blank group name. It
            // overwrites this group's cache with the member list gathered above.
            CreateAdFile(domain, groupName, mymembers);
        }//end of method GetNestedGroupName
        #endregion


        #region CheckInCacheFiles
        /// <summary>
        /// Looks for own_username, trimmed and case-insensitive, as a whole line in
        /// userconfigpath\domain___groupName.cache and sets the shared membership flag on the first
        /// match. A missing or unreadable file gives false.
        /// </summary>
        private bool CheckInCacheFiles(string domain, string groupName)
        {
            bool MyResult = false;
            if (gl_loglevel > 0) { logg("CheckInCacheFiles: " + domain + " " + groupName); }
            try
            {
                StreamReader readanytext1 = new StreamReader(this.userconfigpath + @"\" + domain + "___" + groupName + ".cache", System.Text.Encoding.Default);
                while (readanytext1.Peek() != -1)
                {
                    string theuser;
                    theuser = readanytext1.ReadLine();
                    if (theuser.Trim().ToLower() == this.own_username.Trim().ToLower())
                    {
                        gl_IsMemberOfGroup = true;
                        MyResult = true;
                        break;
                    }
                }
                readanytext1.Close();
            }
            catch (Exception) { }
            return MyResult;
        }//end of method CheckInCacheFiles
        #endregion


        #region CreateAdFile
        /// <summary>
        /// Overwrites userconfigpath\domain___groupName.cache, the same name CheckInCacheFiles
        /// reads. WriteLine adds one more line break after the member list, which ends with one
        /// already, so the file ends in a blank line. Write errors are swallowed.
        /// </summary>
        private void CreateAdFile(string domain, string groupName, string MyMembers)
        {
            try
            {
                StreamWriter sw = new StreamWriter(userconfigpath + @"\" + domain + "___" + groupName + ".cache", false, System.Text.Encoding.Default);
                sw.WriteLine(MyMembers);
                sw.Close();
            }
            catch (Exception) { }
        }
        #endregion


        #region SetGuiSize
        /// <summary>
        /// Sets the window height from gl_CheckCount and moves the speedtest area to the new
        /// bottom. Up to 8 checks keep 518; each check from 9 to 23 adds 24, so 12 checks give 518
        /// + 4 * 24 = 614. 24 or more checks give 892, which is only 14 more than 23 checks.
        /// </summary>
        private void SetGuiSize()
        {
            if (this.gl_loglevel > 1) { logg("method begin: SetGuiSize()"); }

            // Any count not matched below, including negative values, falls under the first block
            // and keeps 518.
            this.Height = 518;
            if (this.gl_CheckCount < 7)
            {
                int BaseValue = 518;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }
         

            if (this.gl_CheckCount == 7)
            {
                int BaseValue = 518;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }


            if (this.gl_CheckCount == 8)
            {
                int BaseValue = 518;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }


            if (this.gl_CheckCount == 9)
            {
                int BaseValue = 542;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }



            if (this.gl_CheckCount == 10)
            {
                int BaseValue = 566;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }


            if (this.gl_CheckCount == 11)
            {
                int BaseValue = 590;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount == 12)
            {
                int BaseValue = 614;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }


            if (this.gl_CheckCount == 13)
            {
                int BaseValue = 638;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount == 14)
            {
                int BaseValue = 662;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }


            if (this.gl_CheckCount == 15)
            {
                int BaseValue = 686;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            // From here on the tests are >= and not else-if, so for larger counts every lower
            // block also runs and the last matching one wins. Example: 20 checks run the 16 to 20
            // blocks and end at 806, calling SetNetworkSpeedPosition five times.
            if (this.gl_CheckCount >= 16)
            {
                int BaseValue = 710;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount >= 17)
            {
                int BaseValue = 734;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount >= 18)
            {
                int BaseValue = 758;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount >= 19)
            {
                int BaseValue = 782;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount >= 20)
            {
                int BaseValue = 806;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_CheckCount >= 21)
            {
                int BaseValue = 830;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }
            if (this.gl_CheckCount >= 22)
            {
                int BaseValue = 854;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }
            if (this.gl_CheckCount >= 23)
            {
                int BaseValue = 878;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }
            if (this.gl_CheckCount >= 24)
            {
                int BaseValue = 892;
                this.Height = BaseValue;
                SetNetworkSpeedPosition(BaseValue);
            }

            if (this.gl_loglevel > 1) { logg("method end: SetGuiSize()"); }
        }
        #endregion


        #region SetNetworkSpeedPosition
        /// <summary>
        /// Places the speedtest controls at fixed offsets above the window's lower edge, keeping
        /// each control's left, right and bottom margins. For BaseValue 518 the working value is
        /// 508, so the download label gets top 358, the upload label top 384 and the separator line
        /// Y 293.
        /// </summary>
        private void SetNetworkSpeedPosition(int BaseValue)
        {
            BaseValue = BaseValue - 10;

            Thickness mt;

            mt = this.RectangleNetworkSpeedLine.Margin; this.RectangleNetworkSpeedLine.Margin = new Thickness(mt.Left, BaseValue - 166, mt.Right, mt.Bottom);

            mt = this.TextBoxDescSpeedtest.Margin;
            this.LineTrenner.Y1 = BaseValue - 215;
            this.LineTrenner.Y2 = BaseValue - 215;
            this.TextBoxDescSpeedtest.Margin = new Thickness(mt.Left, BaseValue - 152, mt.Right, mt.Bottom);

            mt = this.ButtonSpeedtest.Margin; this.ButtonSpeedtest.Margin = new Thickness(mt.Left, BaseValue - 148, mt.Right, mt.Bottom);

            mt = this.TextBoxSpeedtestDownload.Margin; this.TextBoxSpeedtestDownload.Margin = new Thickness(mt.Left, BaseValue - 150, mt.Right, mt.Bottom);

            mt = this.TextBoxSpeedtestDownloadResult.Margin; this.TextBoxSpeedtestDownloadResult.Margin = new Thickness(mt.Left, BaseValue - 151, mt.Right, mt.Bottom);

            // The progress animation and the "not reachable" label are placed relative to the
            // download label's margin just set above, so they must come after that assignment.
            mt = this.TextBoxSpeedtestDownload.Margin;
            this.MediaElementProgressDetails.Margin = new Thickness(mt.Left + 285, mt.Top - 2, mt.Right, mt.Bottom);

            this.LabelSpeedtestNotReachable.Margin = new Thickness(mt.Left + 232, mt.Top - 3, mt.Right, mt.Bottom);

            mt = this.ButtonSpeedtestWhat.Margin; this.ButtonSpeedtestWhat.Margin = new Thickness(mt.Left, BaseValue - 148, mt.Right, mt.Bottom);

            mt = this.TextBoxSpeedtestUpload.Margin; this.TextBoxSpeedtestUpload.Margin = new Thickness(mt.Left, BaseValue - 124, mt.Right, mt.Bottom);

            mt = this.TextBoxSpeedtestUploadResult.Margin; this.TextBoxSpeedtestUploadResult.Margin = new Thickness(mt.Left, BaseValue - 125, mt.Right, mt.Bottom);

            // The five user buttons sit 70 below the description's new top (426 for BaseValue
            // 518), and their right and bottom margins are reset to 0.
            mt = this.TextBoxDescSpeedtest.Margin;
            Thickness mt2 = this.ButtonUser1.Margin;
            this.ButtonUser1.Margin = new Thickness(mt2.Left, mt.Top + 70, 0, 0);
            mt2 = this.ButtonUser2.Margin;
            this.ButtonUser2.Margin = new Thickness(mt2.Left, mt.Top + 70, 0, 0);
            mt2 = this.ButtonUser3.Margin;
            this.ButtonUser3.Margin = new Thickness(mt2.Left, mt.Top + 70, 0, 0);
            mt2 = this.ButtonUser4.Margin;
            this.ButtonUser4.Margin = new Thickness(mt2.Left, mt.Top + 70, 0, 0);
            mt2 = this.ButtonUser5.Margin;
            this.ButtonUser5.Margin = new Thickness(mt2.Left, mt.Top + 70, 0, 0);
        }
        #endregion


        #region ButtonRepeat_Click
        /// <summary>
        /// While a speedtest runs, the repeat is only recorded in gl_RepeatAfterSpeedtest and
        /// RepeatChecks_Part1 is not started.
        /// </summary>
        private void ButtonRepeat_Click(object sender, RoutedEventArgs e)
        {
            if (gl_SpeedtestIsCurrentlyRunning) { gl_RepeatAfterSpeedtest = true; return; }
            RepeatChecks_Part1();
        }
        #endregion


        #region RepeatChecks_Part1
        /// <summary>
        /// First part of a repeat: clears the previous run's display and state, disables the
        /// controls that could interfere, and prepares a fresh output dialog.
        /// </summary>
        void RepeatChecks_Part1()
        {
            if (this.gl_loglevel > 1) { logg("method begin: RepeatChecks_Part1()"); }

            gl_OldChecksWereDeleted = false;

            RectangleOldFile.Visibility = Visibility.Hidden;
            TextBoxOldFileDate.Visibility = Visibility.Hidden;

            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            gl_SpeedtestIsRepetition = false;

            this.ImageBack.IsEnabled = false;
            this.ImageForward.IsEnabled = false;

            try
            {
                // Closing an earlier dialog may throw, for example if it was already closed; that
                // is ignored so a new dialog is always created.
                if (dlgOutputDlgBox != null) { dlgOutputDlgBox.Close(); }
            }
            catch (Exception) { }
            dlgOutputDlgBox = new OutputDlgBox();


            if (this.gl_loglevel > 0) { logg("----------------------------"); }
            if (this.gl_loglevel > 0) { logg("Repeat test by user..."); }

            DeleteAlwaysShowExplainButton();
            HideActiveMarkers();
            HideBubble();
            HideNumbers();
            HideImages();
            HideTrenner();
            HideInfos();
            HideBackgrounds();
            HideButtons();
            HideUserButtons();
            HideResults();
            HideBackgrounds();
            DeleteDescriptions();


            LabelPreparation.Visibility = Visibility.Visible;
            ButtonRepeat.IsEnabled = false;



            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ButtonUser1.IsEnabled = false;
            ButtonUser2.IsEnabled = false;
            ButtonUser3.IsEnabled = false;
            ButtonUser4.IsEnabled = false;
            ButtonUser5.IsEnabled = false;


            // The script lists are emptied so that reloading the configs in RepeatChecks_Part2
            // does not add to the previous run's entries.
            gl_PreRunScripts.Clear();
            gl_PostRunScripts.Clear();
            gl_PostRunErrorScripts.Clear();
            gl_ScriptsShowWindow.Clear();

            ButtonSpeedtest.Visibility = Visibility.Hidden;
            RectangleNetworkSpeedLine.Visibility = Visibility.Hidden;
            LineTrenner.Visibility = Visibility.Hidden;
            TextBoxDescSpeedtest.Text = "";
            LabelSpeedtestNotReachable.Visibility = Visibility.Hidden;



            gl_RepeatChecksNow = true;


            if (this.gl_loglevel > 1) { logg("method end: RepeatChecks_Part1()"); }
        }//end of method RepeatChecks_Part1
        #endregion


        #region RepeatChecks_Part2
        /// <summary>
        /// Second part of a repeat: resets the counters, reloads configs when the share is
        /// reachable, rebuilds the checks and lays out the window for them.
        /// </summary>
        void RepeatChecks_Part2()
        {
            if (this.gl_loglevel > 1) { logg("method begin: RepeatChecks_Part2()"); }

            gl_UploadConfirmedForThisCheck = false;
            // Cleared here so that only the rebuilt checks decide whether the speedtest area is
            // needed in CheckSpeedtestRequirements.
            gl_NetworkSpeedtestRequiredFromAnyCheck = false;
            gl_TimestampMechnismIsEnabled = true;

            gl_CountChecksOverall = 0;
            gl_CheckCount = 0;
            gl_Count = 0;
            gl_RunCheckNumber = 0;

            HideTrenner();
            HideInfos();
            SpeedtestAusblenden();
            HideUserButtons();

            LineTrenner.Visibility = Visibility.Visible;

            SetOsAndIp();
            if (gl_ForVideo) { SetLabelsForVideo(); }

            // As at the start, only when the share answers within the pathExists timeout: configs
            // and Files are copied, cfgs no longer on it moved to Backup. Else the copies are used.
            if (pathExists(gl_ConfigShare))
            { CopyConfigFiles(); CfgsBereinigen(); CopyFiles(); }

            CreateChecksFromConfigFiles();

            HideResults();

            // SetGuiSize uses gl_CheckCount as it stands after CreateChecksFromConfigFiles; if
            // that count is still the 0 set above, the height is 518.
            SetGuiSize();
            DisplayDescriptions("single");

            gl_RepeatChecksPart3Now = true;

            if (this.gl_loglevel > 1) { logg("method end: RepeatChecks_Part2()"); }
        }//end of method RepeatChecks_Part2
        #endregion


        #region RepeatChecks_Part3
        /// <summary>
        /// Third part of a repeat: resets the per-run flags so the speedtest probe and the support
        /// file handling start over, and begins numbering at check 1.
        /// </summary>
        void RepeatChecks_Part3()
        {
            if (this.gl_loglevel > 1) { logg("method begin: RepeatChecks_Part3()"); }
            
            ImageGridMenu.Visibility = Visibility.Hidden;
            HideUserButtons();
            CreateSupportFileName();
            ButtonSpeedtest.IsEnabled = false;
            ImagePointsAuswahl.IsEnabled = false;
            gl_SpeedtestRequirementsChecked = false;
            gl_SupportFileAlreadyCopied = false;
            // RepeatChecks_Part2 left this at 0; GetAppendix gives number 0 the speedtest rescue
            // texts.
            gl_RunCheckNumber = 1;

            if (gl_loglevel > 1) { logg("method end: RepeatChecks_Part3()"); }
        }//end of method RepeatChecks_Part3
        #endregion




        #region ButtonClipboard_Click
        /// <summary>
        /// Copies a readable summary of the results to the clipboard and shows TextBoxInfo with
        /// gl_TextBoxInfoVisible set to 10.
        /// </summary>
        private void ButtonClipboard_Click(object sender, RoutedEventArgs e)
        {
            string MyFriendlyResults = GetFriendlyResults();
            TextBoxInfo.Visibility = Visibility.Visible;
            this.gl_TextBoxInfoVisible = 10;

            put_in_clipboard(MyFriendlyResults);
          
        }//end of method ButtonClipboard_Click
        #endregion

        #region GetFriendlyResults
        /// <summary>
        /// Turns gl_LocalSupportFile into readable lines. Computer, OS version, user and IP address
        /// lines lose their prefix, and a dash line follows the IP address. Every other line needs
        /// at least four ":|:" fields: result in field 1, status in 2, title in 3. If a line ends
        /// with GetAppendix's text after key, result and status, field 3 is that appendix's title.
        /// An unreadable file gives the text gathered so far, possibly empty.
        /// </summary>
        private string GetFriendlyResults()
        {
            if (this.gl_loglevel > 1) { logg("method begin: GetFriendlyResults()"); }
            
            string myresult = "";

            try
            {
                string line;
                StreamReader myReader = new StreamReader(this.gl_LocalSupportFile, System.Text.Encoding.Default);
                while (myReader.Peek() != -1)
                {
                    line = myReader.ReadLine();

                    // Each prefix length is cut exactly: "computer:|:" is 11 characters,
                    // "osversion:|:" and "ipaddress:|:" 12, "user:|:" 7.
                    if (line.StartsWith("computer:|:"))
                    {
                        myresult = myresult + line.Substring(11) + Environment.NewLine;
                    }
                    else if (line.StartsWith("osversion:|:"))
                    {
                        myresult = myresult + line.Substring(12) + Environment.NewLine;
                    }
                    else if (line.StartsWith("user:|:"))
                    {
                        myresult = myresult + line.Substring(7) + Environment.NewLine;
                    }
                    else if (line.StartsWith("ipaddress:|:"))
                    {
                        myresult = myresult + line.Substring(12) + Environment.NewLine + "------------" + Environment.NewLine;
                    }
                    else
                    {
                        string[] stringSeparators = new string[] { ":|:" };
                        string[] result;
                        result = line.Split(stringSeparators, StringSplitOptions.None);
                        if (result.Length > 3)
                        {
                            string MyStatus = "";
                            // Only "error", "warn" and "ok" get a status word; any other value
                            // leaves it empty, and the line then starts with ": ".
                            if (result[2] == "error") {MyStatus = gls("FEHLER");}
                            if (result[2] == "warn") { MyStatus = gls("WARNUNG"); }
                            if (result[2] == "ok") { MyStatus = "OK"; }

                            // Speed lines carry no status word. Example: "networkspeed:|:<down>50
                            // Mbit/s<up>10 Mbit/s:|:ok:|:Speed" becomes a dash line and then
                            // "Speed --> Download: 50 Mbit/s||Upload: 10 Mbit/s".
                            if (line.StartsWith("networkspeed:|:"))
                            {
                                string MySpeedTestResult = result[1];
                                MySpeedTestResult = MySpeedTestResult.Replace("<down>", "Download: ");
                                MySpeedTestResult = MySpeedTestResult.Replace("<up>", "||Upload: ");

                                myresult = myresult + "------------" + Environment.NewLine;
                                myresult = myresult + result[3] + " --> " + MySpeedTestResult + Environment.NewLine;
                            }
                            else
                            {
                                string MyResult = result[1];

                                // For the internet connection only the text after the last "|" is
                                // kept: "a|b|c" becomes "c".
                                if (line.StartsWith("internetconnection:|:"))
                                {
                                    int MyIndex = MyResult.LastIndexOf("|");
                                    if (MyIndex > -1) { MyResult = MyResult.Substring(MyIndex + 1); }
                                }

                                myresult = myresult + MyStatus + ": " + result[3] + " --> " + MyResult + Environment.NewLine;
                            }
                            
                        }//if (result.Length > 3) 

                    }//if (line.StartsWith("computer:|:"))
                }//while loop

                myReader.Close();
            }
            catch (Exception) { }

            // Applied to the whole text, so any " 0 ms" becomes " <1" followed by gl_MsDefault.
            myresult = myresult.Replace(" 0 ms", " <1" + gl_MsDefault);


            if (this.gl_loglevel > 1) { logg("method end: GetFriendlyResults()"); }
            
            return myresult;
        }//end of method GetFriendlyResults
        #endregion


        #region put_in_clipboard
        /// <summary>
        /// An empty text clears the clipboard instead of copying.
        /// </summary>
        private void put_in_clipboard(string text)
        {
            if (text == "") 
            { 
                Clipboard.Clear();
                return;
            }


            // The loop runs exactly once: a single SetText attempt, with any failure, such as the
            // clipboard being held open elsewhere, swallowed. The sleep is reached only after a
            // failed attempt.
            for (int i = 0; i < 1; i++)
            {
                try
                {
                    Clipboard.SetText(text);
                    break;
                }
                catch (Exception) { }

                Thread.Sleep(10);
            }
        }//end of method put_in_clipboard
        #endregion


    }//end of class MainWindow
}//end of namespace
