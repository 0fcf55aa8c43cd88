/*
 * Saves the designer's settings and its numbered checks to a line-based text file on the config
 * share. It also edits the in-memory list of check rows: adding through two dialogs, deleting by
 * shifting rows, and swapping neighbouring rows. MyChecks holds the rows by slot: slot 0 is the
 * network speed test entry, slots 1 to gl_Count are the numbered checks, and slot 100 is scratch
 * space for swaps. Each delete and swap ends in SaveConfig, and an add does when both dialogs are
 * confirmed, so the file follows the list; DisplayDescriptions redraws the rows from MyChecks.
 * SaveConfig reads order, active flag, scope and the speed-test box straight from the window's
 * controls, so it writes whatever they show at the time of the call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ServiceProcess;

namespace PcCheckDesigner
{
    public partial class MainWindow : Window
    {
        // *****************

        public bool SaveConfig()
        {
            // Without write access the method returns false at once, before any flag or field is
            // touched.
            if (gl_NoWriteAccess) return false;
            // A pending delete suppresses one save while DeleteCfgFile selects the next file. The
            // flag is cleared here, or by DeleteCfgFile itself when no save ran.
            if (gl_FileIsBeeingDeleted)
            {
                // Do nothing, file gets deleted.
                gl_FileIsBeeingDeleted = false;
                return false;
            }
            gl_ChangesHaveBeenMade = false;
            // The order text must parse as an int; otherwise nothing is written and false is
            // returned. The message is suppressed while gl_DontFire_SelectionChanged is set, so a
            // save triggered during a selection change fails silently.
            if (!(isInteger(TextBoxOrder.Text)))
            {
                if (!gl_DontFire_SelectionChanged) msg(gls("'Reihenfolge' muss eine ganze Zahl im Bereich 0 - 999 sein."));
                return false;
            }
            // isInteger has already accepted this text, so the parse cannot throw; the value goes
            // to the order= line.
            gl_order = int.Parse(TextBoxOrder.Text);
            // Only a checked box counts as active; unchecked and the indeterminate (null) state of
            // IsChecked both leave gl_active false.
            gl_active = false; if (CheckBoxActive.IsChecked == true) gl_active = true;
            // gl_scope stays empty when none of the prefix tests below matches, and the file then
            // gets a bare "scope:" line; gl_scope_value keeps the raw text box value either way.
            gl_scope = "";
            gl_scope_value = TextBoxScope.Text;
            // Every prefix test runs, in order, so a later match overwrites an earlier one. When
            // one key is a start of another, as 'datei existiert' is of 'datei existiert nicht',
            // the shorter test sets fileexists= first and the longer one then replaces it with
            // filenotexists=. A new longer prefix must therefore come after its shorter relative.
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("immer")))
            {
                gl_scope = "always";
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("benutzer")))
            {
                gl_scope = "user=" + TextBoxScope.Text;
            }
            // Unlike the other tests, "computer" is compared literally without going through gls.
            if (ComboBoxScope.Text.ToLower().StartsWith("computer"))
            {
                gl_scope = "computer=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("ad-gruppe")))
            {
                gl_scope = "adgroup=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("ip-adresse")))
            {
                gl_scope = "ipv4address=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("datei existiert")))
            {
                gl_scope = "fileexists=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("datei existiert nicht")))
            {
                gl_scope = "filenotexists=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("verzeichnis existiert")))
            {
                gl_scope = "folderexists=" + TextBoxScope.Text;
            }
            if (ComboBoxScope.Text.ToLower().StartsWith(gls("verzeichnis existiert nicht")))
            {
                gl_scope = "foldernotexists=" + TextBoxScope.Text;
            }

            // AktuelleConfig supplies the base name; only its extension is changed below, and only
            // the local copy, not AktuelleConfig itself.
            string MyFilename = AktuelleConfig;
            // Active files end in .cfg, inactive ones in .icfg; the test ignores case and the
            // rewrite writes the extension in lower case. Example: "net.ICFG" saved as active
            // becomes "net.cfg", and "net.cfg" saved as inactive becomes "net.icfg". A name with
            // neither extension is left as is.
            if (gl_active)
            {
                // Active, must end with: .cfg but not with .icfg
                if (MyFilename.ToLower().EndsWith(".cfg")) MyFilename = MyFilename.Substring(0, MyFilename.Length - 4) + ".cfg";
                // A name ending in ".icfg" never ends in ".cfg", because its last four characters
                // are "icfg", so in this branch only one of the two rewrites applies.
                if (MyFilename.ToLower().EndsWith(".icfg")) MyFilename = MyFilename.Substring(0, MyFilename.Length - 5) + ".cfg";
            }
            else
            {
                // Inactive, must end with: .icfg but not with .cfg
                if (MyFilename.ToLower().EndsWith(".cfg")) MyFilename = MyFilename.Substring(0, MyFilename.Length - 4) + ".icfg";
                // Here a .cfg name is turned into .icfg by the previous line and then matched
                // again by this one, which rewrites .icfg to the same .icfg and changes nothing.
                if (MyFilename.ToLower().EndsWith(".icfg")) MyFilename = MyFilename.Substring(0, MyFilename.Length - 5) + ".icfg";
            }

            // The path is gl_ConfigShare, a backslash and the adjusted name; the writer opens with
            // append set to false, so the file is truncated and written in full on every save. Any
            // exception from writing or from the deletes below is shown by msg and makes the
            // method return false.
            try
            {
                // overwrite every time (FALSE)
                StreamWriter MySw = new StreamWriter(gl_ConfigShare + "\\" + MyFilename, false, System.Text.Encoding.Default);
                // The header uses key=value lines, except scope, which is written with a colon;
                // the check blocks further down use Key:value throughout.
                MySw.WriteLine("");
                MySw.WriteLine("active=" + gl_active.ToString());
                MySw.WriteLine("order=" + gl_order.ToString());
                MySw.WriteLine("scope:" + gl_scope);
                // The box marks the speed test as switched off, so a checked box writes
                // networkspeedtest=False and an unchecked one writes True;
                // gl_NetworkSpeedtestIsDeactivated is set from the same box further down.
                if (CheckBoxSpeedtest.IsChecked == true) MySw.WriteLine("networkspeedtest=False"); else MySw.WriteLine("networkspeedtest=True");
                // Count= is the number of row entries that follow, rows written as [<empty>]
                // included.
                MySw.WriteLine("Count=" + gl_Count.ToString());
                // The mode line is written only for "add" or "replace", compared after trimming
                // and ignoring case; any other value, an empty one for example, leaves the line
                // out.
                if (gl_Mode.Trim().ToLower() == "add") MySw.WriteLine("mode=add");
                if (gl_Mode.Trim().ToLower() == "replace") MySw.WriteLine("mode=replace");
                MySw.WriteLine("");
                // Each of the five user buttons gets a text line and a program line, written even
                // when the values are empty.
                MySw.WriteLine("userbutton1text=" + gl_UserButton1Text);
                MySw.WriteLine("userbutton1program=" + gl_UserButton1Program);
                MySw.WriteLine("userbutton2text=" + gl_UserButton2Text);
                MySw.WriteLine("userbutton2program=" + gl_UserButton2Program);
                MySw.WriteLine("userbutton3text=" + gl_UserButton3Text);
                MySw.WriteLine("userbutton3program=" + gl_UserButton3Program);
                MySw.WriteLine("userbutton4text=" + gl_UserButton4Text);
                MySw.WriteLine("userbutton4program=" + gl_UserButton4Program);
                MySw.WriteLine("userbutton5text=" + gl_UserButton5Text);
                MySw.WriteLine("userbutton5program=" + gl_UserButton5Program);
                MySw.WriteLine("explainbuttonstext=" + gl_ExplainButtonsText);
                // The three script lines and the window flag are likewise written on every save,
                // whatever their value.
                MySw.WriteLine("prerunscript=" + gl_PreRunScript);
                MySw.WriteLine("postrunscript=" + gl_PostRunScript);
                MySw.WriteLine("postrunerrorscript=" + gl_PostRunErrorScript);
                MySw.WriteLine("scriptsshowwindow=" + gl_ScriptsShowWindow.ToString());
                MySw.WriteLine("");
                // Slots 1 to gl_Count are written in slot order, so the row order on screen after
                // swaps and deletes is the order in the file; slot 0 is written after this loop.
                for (int i = 1; i <= gl_Count; i++)
                {
                    // A slot whose Type is empty is written as the single marker line [<empty>]
                    // instead of a block, so it still takes its place in the sequence.
                    if (MyChecks[i].Type.Length > 0)
                    {
                        MySw.WriteLine("[Check:" + MyChecks[i].Type + "]");
                        MySw.WriteLine("Title:" + MyChecks[i].LabelDescText);
                        MySw.WriteLine("Warning:" + MyChecks[i].WarningValue);
                        MySw.WriteLine("Error:" + MyChecks[i].ErrorValue);
                        MySw.WriteLine("ExplainHeadline:" + MyChecks[i].ExplainHeadline);
                        // Line breaks in ExplainText become the literal token [newline] so the
                        // text stays on one line. The replaced text is stored back into
                        // MyChecks[i], so the check keeps the token form in memory after the save
                        // as well.
                        if (MyChecks[i].ExplainText != null) MyChecks[i].ExplainText = MyChecks[i].ExplainText.Replace(Environment.NewLine, "[newline]");
                        MySw.WriteLine("ExplainText:" + MyChecks[i].ExplainText);
                        MySw.WriteLine("ExplainLink:" + MyChecks[i].ExplainLink);
                        MySw.WriteLine("ExplainLink1Text:" + MyChecks[i].ExplainLink1Text);
                        MySw.WriteLine("ExplainLink2Text:" + MyChecks[i].ExplainLink2Text);
                        MySw.WriteLine("ExplainLink3Text:" + MyChecks[i].ExplainLink3Text);
                        MySw.WriteLine("ExplainLink1Program:" + MyChecks[i].ExplainLink1Program);
                        MySw.WriteLine("ExplainLink2Program:" + MyChecks[i].ExplainLink2Program);
                        MySw.WriteLine("ExplainLink3Program:" + MyChecks[i].ExplainLink3Program);
                        MySw.WriteLine("Host:" + MyChecks[i].Host);
                        MySw.WriteLine("TcpPort:" + MyChecks[i].TcpPort);
                        MySw.WriteLine("Service:" + MyChecks[i].Service);
                        MySw.WriteLine("Process:" + MyChecks[i].Process);
                        MySw.WriteLine("AdGroup:" + MyChecks[i].AdGroup);
                        MySw.WriteLine("RegistryKey:" + MyChecks[i].RegistryKey);
                        MySw.WriteLine("RegistryAttribute:" + MyChecks[i].RegistryAttribute);
                        MySw.WriteLine("RegistryExpected:" + MyChecks[i].RegistryExpected);
                        MySw.WriteLine("Filename:" + MyChecks[i].Filename);
                        MySw.WriteLine("FileContent:" + MyChecks[i].FileContent);
                        MySw.WriteLine("EventlogType:" + MyChecks[i].EventlogType);
                        MySw.WriteLine("EventlogSeverity:" + MyChecks[i].EventlogSeverity);
                        MySw.WriteLine("EventlogIds:" + MyChecks[i].EventlogIds);
                        MySw.WriteLine("EventlogTimerange:" + MyChecks[i].EventlogTimerange);
                        MySw.WriteLine("Foldername:" + MyChecks[i].Foldername);
                        MySw.WriteLine("WindowTitle:" + MyChecks[i].WindowTitle);
                        // The key is written as Wlan although the field is Wlans.
                        MySw.WriteLine("Wlan:" + MyChecks[i].Wlans);
                        MySw.WriteLine("Certificates:" + MyChecks[i].Certificates);
                        MySw.WriteLine("Command:" + MyChecks[i].Command);
                        MySw.WriteLine("ExpectedText:" + MyChecks[i].ExpectedText);
                        MySw.WriteLine("AlternateOkText:" + MyChecks[i].AlternateOkText);
                        MySw.WriteLine("AlternateErrorText:" + MyChecks[i].AlternateErrorText);
                        MySw.WriteLine("ShowUniversalWindow:" + MyChecks[i].ShowUniversalWindow.ToString());
                        MySw.WriteLine("Url1:" + MyChecks[i].Url1);
                        MySw.WriteLine("Url2:" + MyChecks[i].Url2);
                        MySw.WriteLine("Url3:" + MyChecks[i].Url3);
                        MySw.WriteLine("Drives:" + MyChecks[i].Drives);
                        MySw.WriteLine("Devices:" + MyChecks[i].Devices);
                        MySw.WriteLine("Reverse:" + MyChecks[i].Reverse.ToString());
                        MySw.WriteLine("AlwaysShowExplainButton:" + MyChecks[i].AlwaysShowExplainButton.ToString());
                        MySw.WriteLine("LargeWindow:" + MyChecks[i].LargeWindow.ToString());
                        // Writing Environment.NewLine through WriteLine emits two line breaks,
                        // leaving two empty lines after each block.
                        MySw.WriteLine(Environment.NewLine);
                    }
                    else
                    {
                        MySw.WriteLine("[<empty>]");
                    }
                }

                // Set inside the try, so the flag changes only when the write has got this far.
                gl_NetworkSpeedtestIsDeactivated = false;
                if (CheckBoxSpeedtest.IsChecked == true) gl_NetworkSpeedtestIsDeactivated = true;
                // The speed-test block always comes last and is built from slot 0; it carries only
                // the title, the explain fields and LargeWindow, with no Warning or Error values.
                MySw.WriteLine("[Check:networkspeedtest]");
                MySw.WriteLine("Title:" + MyChecks[0].LabelDescText);
                MySw.WriteLine("ExplainHeadline:" + MyChecks[0].ExplainHeadline);
                if (MyChecks[0].ExplainText != null) MyChecks[0].ExplainText = MyChecks[0].ExplainText.Replace(Environment.NewLine, "[newline]");
                MySw.WriteLine("ExplainText:" + MyChecks[0].ExplainText);
                MySw.WriteLine("ExplainLink:" + MyChecks[0].ExplainLink);
                MySw.WriteLine("ExplainLink1Text:" + MyChecks[0].ExplainLink1Text);
                MySw.WriteLine("ExplainLink2Text:" + MyChecks[0].ExplainLink2Text);
                MySw.WriteLine("ExplainLink3Text:" + MyChecks[0].ExplainLink3Text);
                MySw.WriteLine("ExplainLink1Program:" + MyChecks[0].ExplainLink1Program);
                MySw.WriteLine("ExplainLink2Program:" + MyChecks[0].ExplainLink2Program);
                MySw.WriteLine("ExplainLink3Program:" + MyChecks[0].ExplainLink3Program);
                MySw.WriteLine("LargeWindow:" + MyChecks[0].LargeWindow.ToString());

                // The deletes below run only after Close, so if writing fails the file with the
                // other extension is left in place.
                MySw.Close();
                gl_NoWriteAccess = false;

                // *****************************
                // if the file gets inactive: cfg becomes icfg
                if (MyFilename.EndsWith(".icfg"))
                {
                    // Switching to inactive leaves the older .cfg behind, so it is removed and
                    // only the .icfg remains. File.Delete does nothing when the file does not
                    // exist, so a name that was already inactive is unaffected.
                    File.Delete(gl_ConfigShare + "\\" + MyFilename.Replace(".icfg", ".cfg"));
                }
                // if the file gets active: icfg becomes cfg
                if (MyFilename.EndsWith(".cfg"))
                {
                    // The mirror case: saving "net.cfg" deletes "net.icfg", so a file made active
                    // replaces its inactive copy.
                    File.Delete(gl_ConfigShare + "\\" + MyFilename.Replace(".cfg", ".icfg"));
                }
                // *****************************
            }
            catch (Exception ex)
            {
                // On failure the method returns before Einlesen is called and before
                // gl_SavedManually is cleared.
                msg(ex.Message);
                return false;
            }

            // Only a save flagged by gl_SavedManually calls Einlesen. The flag is cleared
            // afterwards, so the next save, one from a swap for example, skips it unless the flag
            // is set again.
            if (gl_SavedManually) Einlesen();
            gl_SavedManually = false;
            // A failed write or delete is reported above and returns false, as do the
            // write-access, pending-delete and order guards.
            return true;
        }
        // *****************
        public bool isInteger(string val)
        {
            int result;
            // NumberStyles.Integer allows a leading sign and surrounding white space, but no
            // decimal or group separator. Examples: " 42 " and "-7" pass; "4.2", "" and a number
            // too large for an int fail, so the int.Parse calls after it cannot overflow.
            return int.TryParse(val, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.CurrentCulture, out result);
        }
        // *****************
        private void ButtonNew_Click(object sender, RoutedEventArgs e)
        {
            // Delegates to AddCheck, which owns the row limit, both dialogs and the save.
            AddCheck();
        }

        /// <summary>
        /// Adds a row by asking for a check type in NewCheckDlgBox and then opening EditDlgBox for
        /// that type; the file is saved only when both dialogs return true.
        /// </summary>
        private void AddCheck()
        {
            // 24 is the number of numbered rows; the delete and swap handlers below cover slots 1
            // to 24 as well.
            if (gl_Count >= 24) { msg(gls("Sie haben bereits 24 Checks konfiguriert.")); return; }
            // *********
            NewCheckDlgBox MyBox = new NewCheckDlgBox();
            // The 26 type choices are the display texts held in the gl_Text_ fields; Sort orders
            // them with the default culture-sensitive string comparison, and SelectedIndex 0
            // preselects whichever text sorts first.
            List<string> mylist = new List<string>{gl_Text_UserAccount,
                                                   gl_Text_FileExists,
                                                   gl_Text_FileContent,
                                                   gl_Text_ServiceRunning,
                                                   gl_Text_Eventlog,
                                                   gl_Text_WindowExists,
                                                   gl_Text_FreeRam,
                                                   gl_Text_HardDisk,
                                                   gl_Text_DevicesExist,
                                                   gl_Text_InternetConnection,
                                                   gl_Text_DrivesExist,
                                                   gl_Text_LastReboot,
                                                   gl_Text_UserInAdGroup,
                                                   gl_Text_UserIsLocalAdmin,
                                                   gl_Text_Ping,
                                                   gl_Text_PingDefaultgateway,
                                                   gl_Text_ProcessExists,
                                                   gl_Text_CpuUsage,
                                                   gl_Text_RegistryValueIs,
                                                   gl_Text_TcpPort,
                                                   gl_Text_UpdatesInstalled,
                                                   gl_Text_Universal,
                                                   gl_Text_FolderExists,
                                                   gl_Text_WebsiteAnswers,
                                                   gl_Text_WlanExists,
                                                   gl_Text_CertificateExists};
            mylist.Sort();
            foreach (string listitem1 in mylist)
            {
                MyBox.ComboBoxCheck.Items.Add(listitem1);
            }
            MyBox.ComboBoxCheck.SelectedIndex = 0;
            // *****
            MyBox.Title = gls("Neuer Check");
            MyBox.TextBoxCheck.Text = gls("Check erstellen");
            MyBox.LabelCheck.Content = gls("Welchen Check möchten Sie erstellen?");
            MyBox.ButtonCancel.Content = gls("Abbrechen");
            MyBox.TextBlockManual.Text = gls("Übersicht Checks");
            MyBox.ShowDialog();
            if (MyBox.DialogResult == true)
            {
                // The chosen type is read from the first dialog's gl_MyType and passed to
                // EditDlgBox together with 999 as its first argument.
                EditDlgBox MyBox1 = new EditDlgBox(999, MyBox.gl_MyType);
                MyBox1.ShowDialog();
                if (MyBox1.DialogResult == true)
                {
                    // ShowMarker gets gl_Count as it stands after the edit dialog returns.
                    // Cancelling either dialog saves nothing, but DisplayDescriptions runs in
                    // every case.
                    ShowMarker(gl_Count);
                    SaveConfig();
                }
            }
            DisplayDescriptions();
        }

        /// <summary>
        /// Removes row MyNr by moving every later row one slot up. Example: with gl_Count 5 and
        /// MyNr 2, rows 3, 4 and 5 are copied into slots 2, 3 and 4, slot 5 is cleared and gl_Count
        /// becomes 4.
        /// </summary>
        private void DeleteCheck(int MyNr)
        {
            for (int i = MyNr + 1; i <= gl_Count; i++)
            {
                // Fields are copied into the object one slot lower rather than moving references,
                // so each slot keeps its own Check instance; the swap handlers, by contrast,
                // exchange references.
                CopyCheck(MyChecks[i], MyChecks[i - 1]);
            }
            // The last slot still holds the data just copied down, so it is cleared before the
            // count drops; MyNr equal to gl_Count skips the loop and only clears.
            MyCheckLoeschen(gl_Count);
            gl_Count--;
            DisplayDescriptions();
            HideMarker();
        }

        /// <summary>
        /// Copies from a into b, field by field; any field not named here keeps b's old value.
        /// Nummer is copied as well, so after a shift the lower slot carries the Nummer of the row
        /// that moved into it.
        /// </summary>
        private void CopyCheck(Check a, Check b)
        {
            b.Nummer = a.Nummer;
            b.Type = a.Type;
            b.LabelDescText = a.LabelDescText;
            b.LabelResultText = a.LabelResultText;
            b.ResultDouble = a.ResultDouble;
            b.LabelButtonText = a.LabelButtonText;
            b.WarningValue = a.WarningValue;
            b.ErrorValue = a.ErrorValue;
            b.UserDefined1 = a.UserDefined1;
            b.ExplainHeadline = a.ExplainHeadline;
            b.ExplainText = a.ExplainText;
            b.ExplainLink = a.ExplainLink;
            b.ExplainLink1Text = a.ExplainLink1Text;
            b.ExplainLink2Text = a.ExplainLink2Text;
            b.ExplainLink3Text = a.ExplainLink3Text;
            b.ExplainLink1Program = a.ExplainLink1Program;
            b.ExplainLink2Program = a.ExplainLink2Program;
            b.ExplainLink3Program = a.ExplainLink3Program;
            b.TcpPort = a.TcpPort;
            b.Host = a.Host;
            b.Service = a.Service;
            b.Process = a.Process;
            b.AdGroup = a.AdGroup;
            b.RegistryKey = a.RegistryKey;
            b.RegistryAttribute = a.RegistryAttribute;
            b.RegistryExpected = a.RegistryExpected;
            b.Filename = a.Filename;
            b.Foldername = a.Foldername;
            b.Url1 = a.Url1;
            b.Url2 = a.Url2;
            b.Url3 = a.Url3;
            b.Drives = a.Drives;
            b.Devices = a.Devices;
            b.WindowTitle = a.WindowTitle;
            b.Wlans = a.Wlans;
            b.Certificates = a.Certificates;
            b.LocalGroup = a.LocalGroup;
            b.FileContent = a.FileContent;
            b.Reverse = a.Reverse;
            b.EventlogType = a.EventlogType;
            b.EventlogSeverity = a.EventlogSeverity;
            b.EventlogIds = a.EventlogIds;
            b.EventlogTimerange = a.EventlogTimerange;
            b.ExpectedText = a.ExpectedText;
            b.Command = a.Command;
            b.AlternateOkText = a.AlternateOkText;
            b.AlternateErrorText = a.AlternateErrorText;
            b.AlwaysShowExplainButton = a.AlwaysShowExplainButton;
            b.ExplainButtonsText = a.ExplainButtonsText;
            b.LargeWindow = a.LargeWindow;
            b.ShowUniversalWindow = a.ShowUniversalWindow;
        }

        /// <summary>
        /// Returns false without asking while gl_NoNetworkBlockade is set, so a delete handler then
        /// stops after marking the row. Only a Yes answer returns true.
        /// </summary>
        private bool DeleteYesNo(int MyNr)
        {
            if (gl_NoNetworkBlockade) return false;
            if (System.Windows.MessageBox.Show(gls("Check '") + MyChecks[MyNr].LabelDescText 
                                              + gls("' löschen?"), gls("Löschen bestätigen"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each delete handler fixes its row number, marks the row before asking so the user sees
        /// which row is meant, and on Yes shifts the rows and saves. On No, or when DeleteYesNo
        /// refuses, the marker stays and nothing changes.
        /// </summary>
        private void ImageDeleteCheck1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 1;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        /// <summary>
        /// Same sequence for row 2; the handlers for rows 3 to 24 repeat it with only the number
        /// changed.
        /// </summary>
        private void ImageDeleteCheck2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 2;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 3;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 4;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 5;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 6;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck7_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 7;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 8;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck9_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 9;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck10_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 10;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck11_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 11;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck12_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 12;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck13_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 13;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck14_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 14;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck15_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 15;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck16_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 16;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck17_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 17;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck18_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 18;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck19_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 19;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck20_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 20;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck21_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 21;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck22_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 22;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck23_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 23;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageDeleteCheck24_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int MyNr = 24;
            ShowMarker(MyNr);
            if (DeleteYesNo(MyNr) == false) return;
            // With MyNr 24 and a full list of 24 rows, DeleteCheck's loop starts at 25 and copies
            // nothing, so the row is removed by clearing slot 24 alone.
            DeleteCheck(MyNr);
            SaveConfig();
        }

        private void ImageX_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Sets the cursor of the whole window, not of the image, to a hand while the pointer
            // is over a clickable image.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void ImageX_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Restores the arrow cursor when the pointer leaves the image.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void ImageSwap1_Click(object sender, MouseButtonEventArgs e)
        {
            // Each swap handler exchanges row n with row n+1 by swapping references through slot
            // 100, then redraws and saves. Example: with A in slot 1 and B in slot 2, slot 100
            // gets A, slot 1 gets B and slot 2 gets A. Afterwards slot 100 still refers to the
            // same object as slot 2. The marker is hidden first because the rows under it move.
            HideMarker();
            MyChecks[100] = MyChecks[1];
            MyChecks[1] = MyChecks[2];
            MyChecks[2] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap2_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[2];
            MyChecks[2] = MyChecks[3];
            MyChecks[3] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap3_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[3];
            MyChecks[3] = MyChecks[4];
            MyChecks[4] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap4_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[4];
            MyChecks[4] = MyChecks[5];
            MyChecks[5] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap5_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[5];
            MyChecks[5] = MyChecks[6];
            MyChecks[6] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap6_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[6];
            MyChecks[6] = MyChecks[7];
            MyChecks[7] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap7_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[7];
            MyChecks[7] = MyChecks[8];
            MyChecks[8] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap8_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[8];
            MyChecks[8] = MyChecks[9];
            MyChecks[9] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap9_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[9];
            MyChecks[9] = MyChecks[10];
            MyChecks[10] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap10_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[10];
            MyChecks[10] = MyChecks[11];
            MyChecks[11] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap11_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[11];
            MyChecks[11] = MyChecks[12];
            MyChecks[12] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap12_Click(object sender, MouseButtonEventArgs e)
        {
            // Because references are swapped, every field of rows 12 and 13, ExplainText included,
            // moves together with its object.
            HideMarker();
            MyChecks[100] = MyChecks[12];
            MyChecks[12] = MyChecks[13];
            MyChecks[13] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap13_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[13];
            MyChecks[13] = MyChecks[14];
            MyChecks[14] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap14_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[14];
            MyChecks[14] = MyChecks[15];
            MyChecks[15] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap15_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[15];
            MyChecks[15] = MyChecks[16];
            MyChecks[16] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap16_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[16];
            MyChecks[16] = MyChecks[17];
            MyChecks[17] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap17_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[17];
            MyChecks[17] = MyChecks[18];
            MyChecks[18] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap18_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[18];
            MyChecks[18] = MyChecks[19];
            MyChecks[19] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap19_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[19];
            MyChecks[19] = MyChecks[20];
            MyChecks[20] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap20_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[20];
            MyChecks[20] = MyChecks[21];
            MyChecks[21] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap21_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[21];
            MyChecks[21] = MyChecks[22];
            MyChecks[22] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap22_Click(object sender, MouseButtonEventArgs e)
        {
            HideMarker();
            MyChecks[100] = MyChecks[22];
            MyChecks[22] = MyChecks[23];
            MyChecks[23] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ImageSwap23_Click(object sender, MouseButtonEventArgs e)
        {
            // The last swap pairs rows 23 and 24, so 23 swap handlers serve the 24 rows and the
            // bottom row has no swap handler of its own.
            HideMarker();
            MyChecks[100] = MyChecks[23];
            MyChecks[23] = MyChecks[24];
            MyChecks[24] = MyChecks[100];
            DisplayDescriptions();
            SaveConfig();
        }

        private void ButtonNewFile_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
