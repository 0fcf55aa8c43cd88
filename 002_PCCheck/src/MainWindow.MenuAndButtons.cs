using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace PC_Check
{
    public partial class MainWindow : Window
    {
        private RoutedCommand cmndRepeatF5 = new RoutedCommand();
        private RoutedCommand cmndContinuousCtrlT = new RoutedCommand();
        private RoutedCommand cmndSoundCtrlS = new RoutedCommand();
        private bool gl_FirstStartDlgBoxShown = false;


        #region ButtonSpeedtest_Click
        private void ButtonSpeedtest_Click(object sender, RoutedEventArgs e)
        {
            RunSpeedtest();
        }
        #endregion


        #region ButtonUser1_Click .. ButtonUser5_Click
        private void ButtonUser1_Click(object sender, RoutedEventArgs e)
        {
            StartUserButtonProgram(gl_UserButton1Program);
        }

        private void ButtonUser2_Click(object sender, RoutedEventArgs e)
        {
            StartUserButtonProgram(gl_UserButton2Program);
        }

        private void ButtonUser3_Click(object sender, RoutedEventArgs e)
        {
            StartUserButtonProgram(gl_UserButton3Program);
        }

        private void ButtonUser4_Click(object sender, RoutedEventArgs e)
        {
            StartUserButtonProgram(gl_UserButton4Program);
        }

        private void ButtonUser5_Click(object sender, RoutedEventArgs e)
        {
            StartUserButtonProgram(gl_UserButton5Program);
        }

        /// <summary>
        /// Runs the program line of a user button (cfg userbuttonNprogram) the way the explain
        /// links run theirs: "&lt;showuserinfo&gt;" opens the account dialog, anything else has its
        /// variables replaced and is started through the shell, split into program part and
        /// arguments.
        /// </summary>
        private void StartUserButtonProgram(string MyProgram)
        {
            if (MyProgram == null || MyProgram.Trim().Length < 1) { return; }

            if (MyProgram.Trim().ToLower() == "<showuserinfo>")
            {
                ShowUserInfo();
                return;
            }

            MyProgram = ReplaceVariables(MyProgram, 0);
            string ProgramStart = GetProgramPart(MyProgram);
            string MyProgramArgs = MyProgram.Replace(ProgramStart, "");

            if (gl_loglevel > 0) { logg("User button: " + ProgramStart + " " + MyProgramArgs.Trim()); }

            try
            {
                System.Diagnostics.Process.Start(ProgramStart, MyProgramArgs);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message + " (" + ProgramStart + " " + MyProgramArgs.Trim() + ")");
            }
        }
        #endregion


        #region result history: ImageBack, ImageForward, ImageDeleteHistory
        private void ImageBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GoBack moves the pointer to the next older *.result file and shows it through
            // DisplayOldResultFile.
            GoBack();
        }

        private void ImageForward_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GoForward();
        }

        /// <summary>
        /// Deletes every *.result file in the local result folder, the current run's file
        /// included, so the history is empty afterwards and Back and Forward have nothing to show.
        /// </summary>
        private void ImageDeleteHistory_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MessageBox.Show(gls("Check-Historie löschen?"), gls("Löschen"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            if (gl_loglevel > 0) { logg("Deleting check history in " + localresultpath); }

            try
            {
                foreach (string MyFile in Directory.GetFiles(localresultpath, "*.result"))
                {
                    try
                    {
                        File.Delete(MyFile);
                    }
                    catch (Exception ex1)
                    {
                        if (gl_loglevel > 0) { logg(ex1.Message); }
                    }
                }
            }
            catch (Exception) { }

            gl_OldChecksWereDeleted = true;

            // An old result was on screen: its file is gone, so the rows are cleared and the
            // buttons that GoBack disabled are given back.
            if (gl_HistoryFilesPointer > 0)
            {
                HideImages();
                HideResults();
                HideBackgrounds();
                HideButtons();
                HideNumbers();
                DeleteDescriptions();
                ButtonRepeat.IsEnabled = true;
            }

            gl_HistoryFilesPointer = 0;
            gl_FirstClickHistoryBack = true;
            ReadHistoryFileNames();

            RectangleOldFile.Visibility = Visibility.Hidden;
            TextBoxOldFileDate.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            ImageBack.IsEnabled = false;
            ImageForward.IsEnabled = false;
            ButtonClipboard.IsEnabled = false;
        }
        #endregion


        #region continuous mode: MenuItemPermanent, Ctrl-T
        /// <summary>
        /// Switches to continuous mode as the -t switch does. When the engine is idle, its
        /// continuous cycle starts the next run at the next tick; a run that is going on arms the
        /// cycle when it ends. ButtonCancel ends the mode again.
        /// </summary>
        private void MenuItemPermanent_Click(object sender, RoutedEventArgs e)
        {
            if (gl_continuous) { return; }
            if (gl_HistoryFilesPointer > 0) { return; }

            if (gl_loglevel > 0) { logg("Continuous mode started by user"); }

            gl_continuous = true;
            ShowContinuousAndSoundButton();
            ButtonCancel.Visibility = Visibility.Visible;

            if (gl_RunCheckNumber < 1 && !gl_RepeatChecksNow && !gl_RepeatChecksPart3Now)
            {
                gl_Count = 1;
            }
        }

        private void Shortcut_ClickCtrlT(object sender, ExecutedRoutedEventArgs e)
        {
            MenuItemPermanent_Click(sender, e);
        }
        #endregion


        #region repeat: F5
        /// <summary>
        /// F5 does what the repeat button does, and only while that button could be clicked.
        /// </summary>
        private void Shortcut_ClickF5(object sender, ExecutedRoutedEventArgs e)
        {
            if (ButtonRepeat.IsVisible && ButtonRepeat.IsEnabled)
            {
                ButtonRepeat_Click(sender, e);
            }
        }
        #endregion


        #region sound: MenuItemSound, Ctrl-S
        private void MenuItemSound_Click(object sender, RoutedEventArgs e)
        {
            SoundDlgBox MyDlg = new SoundDlgBox();
            MyDlg.TextBoxDescription.Text = gls("PC-Check kann Töne erzeugen, um Fehler auch akustisch darzustellen.");
            MyDlg.CheckBoxSound.Content = gls("Töne aktivieren (Strg-S)");
            MyDlg.CheckBoxSuccess.Content = gls("Ton auch bei erfolgreichem Check erzeugen (tiefer Ton)");
            MyDlg.ComboBoxWarning.Items.Add(gls("Warnung (Ausrufezeichen) als OK ansehen - tiefen Ton erzeugen"));
            MyDlg.ComboBoxWarning.Items.Add(gls("Warnung (Ausrufezeichen) als Fehler ansehen - hohen Ton erzeugen"));
            MyDlg.ButtonCancel.Content = gls("Abbrechen");

            MyDlg.CheckBoxSound.IsChecked = gl_Sound;
            MyDlg.CheckBoxSuccess.IsChecked = gl_SoundOnSuccess;
            MyDlg.ComboBoxWarning.SelectedIndex = 0;
            if (gl_TreatWarningLikeErrorSound) { MyDlg.ComboBoxWarning.SelectedIndex = 1; }

            if (MyDlg.ShowDialog() != true) { return; }

            gl_Sound = (MyDlg.CheckBoxSound.IsChecked == true);
            gl_SoundOnSuccess = (MyDlg.CheckBoxSuccess.IsChecked == true);
            gl_TreatWarningLikeErrorSound = (MyDlg.ComboBoxWarning.SelectedIndex == 1);

            WriteOptionsIni(new string[] { "sound", "soundonsuccess", "treatwarninglikeerrorsound" },
                new string[] { YesNo(gl_Sound), YesNo(gl_SoundOnSuccess), YesNo(gl_TreatWarningLikeErrorSound) });

            ShowContinuousAndSoundButton();
        }

        /// <summary>
        /// Ctrl-S, which the sound dialog's check box announces, switches the sounds on and off
        /// and keeps the choice in Options.ini.
        /// </summary>
        private void Shortcut_ClickCtrlS(object sender, ExecutedRoutedEventArgs e)
        {
            gl_Sound = !gl_Sound;
            WriteOptionsIni(new string[] { "sound" }, new string[] { YesNo(gl_Sound) });
            ShowContinuousAndSoundButton();
        }
        #endregion


        #region MenuItemInfo_Click
        /// <summary>
        /// Shows the log kept in gl_TextBoxLog. The check box switches the admin's source lines
        /// (showlines in Options.ini) on and off.
        /// </summary>
        private void MenuItemInfo_Click(object sender, RoutedEventArgs e)
        {
            InfoDlgBox MyDlg = new InfoDlgBox();
            MyDlg.TextBoxLog.Text = gl_TextBoxLog;
            MyDlg.TextBoxLog.ScrollToEnd();
            MyDlg.ButtonCancel.Content = gls("Schließen");
            MyDlg.CheckBoxLines.Content = gls("Erweiterte Informationen anzeigen");
            MyDlg.CheckBoxLines.IsChecked = gl_ShowLines;

            MyDlg.ShowDialog();

            if ((MyDlg.CheckBoxLines.IsChecked == true) != gl_ShowLines)
            {
                gl_ShowLines = (MyDlg.CheckBoxLines.IsChecked == true);
                WriteOptionsIni(new string[] { "showlines" }, new string[] { YesNo(gl_ShowLines) });
                if (!gl_ShowLines) { HideTrenner(); }
            }
        }
        #endregion


        #region MenuItemAbout_Click
        private void MenuItemAbout_Click(object sender, RoutedEventArgs e)
        {
            AboutDlgBox MyDlg = new AboutDlgBox();
            MyDlg.Title = gls("Über PC-Check");
            MyDlg.TextBoxMessage1.Text = "PC-Check " + gl_version;
            MyDlg.TextBlockMoreTools.Text = gls("Weitere Tools...");
            MyDlg.TextBlockLicense.Text = gls("Lizenz");

            MyDlg.ShowDialog();

            // The licence link closes the About box with CheckBoxShowLicense ticked.
            if (MyDlg.CheckBoxShowLicense.IsChecked == true)
            {
                ShowLicenseDlgBox();
            }
        }

        /// <summary>
        /// Shows the licence type and the links to extend or buy. A key typed in is checked for
        /// its form by the dialog only; nothing stores or evaluates it.
        /// </summary>
        private void ShowLicenseDlgBox()
        {
            LicenseDlgBox MyDlg = new LicenseDlgBox();
            MyDlg.Title = gls("PC-Check Lizenz");
            MyDlg.TextBoxLicense.Text = gls("Lizenz");
            if (gl_LicenseState == "default-private")
            {
                MyDlg.TextBoxLicenseType.Text = gls("Lizenztyp: Privatanwender");
                MyDlg.TextBoxMessage1.Text = gls("Mit dieser Lizenz können Sie PC-Check rein privat nutzen. Sie können die Software damit auch in Ihrem Unternehmen 30 Tage lang testen.");
            }
            MyDlg.ButtonExtend.Content = gls("Verlängerung Testzeitraum");
            MyDlg.TextBoxExtend.Text = gls("Hier haben Sie die Möglichkeit, einen Test-Lizenzschlüssel anzufordern.");
            MyDlg.ButtonBuy.Content = gls("Lizenzen erwerben");
            MyDlg.TextBoxBuy.Text = gls("Erwerben Sie Lizenzen für Ihr Unternehmen.");
            MyDlg.TextBoxInsert.Text = gls("Lizenzschlüssel eingeben:");
            MyDlg.TextBoxInsertExpl.Text = gls("5x5 Zeichen, durch Bindestriche getrennt");
            MyDlg.ButtonCancel.Content = gls("Abbrechen");

            MyDlg.ShowDialog();
        }
        #endregion


        #region LabelUploadSettingsLink_MouseLeftButtonDown
        private void LabelUploadSettingsLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UploadOptionsDlgBox MyDlg = new UploadOptionsDlgBox();
            MyDlg.Title = gls("Hochladen");
            MyDlg.TextBoxDescription.Text = gls("Sollen die ermittelten Werte dem internen IT-Support zur Verfügung gestellt werden?");
            MyDlg.RadioButtonUpload.Content = gls("Ermittelte Werte automatisch hochladen.");
            MyDlg.RadioButtonAsk.Content = gls("Vor dem Hochladen nachfragen.");
            MyDlg.RadioButtonNever.Content = gls("Ermittelte Werte nie hochladen.");
            MyDlg.ButtonCancel.Content = gls("Abbrechen");

            MyDlg.RadioButtonUpload.IsChecked = (gl_UploadSetting == "yes");
            MyDlg.RadioButtonAsk.IsChecked = (gl_UploadSetting == "ask");
            MyDlg.RadioButtonNever.IsChecked = (gl_UploadSetting == "no");

            if (MyDlg.ShowDialog() != true) { return; }

            string MyUploadSetting = gl_UploadSetting;
            if (MyDlg.RadioButtonUpload.IsChecked == true) { MyUploadSetting = "yes"; }
            if (MyDlg.RadioButtonAsk.IsChecked == true) { MyUploadSetting = "ask"; }
            if (MyDlg.RadioButtonNever.IsChecked == true) { MyUploadSetting = "no"; }

            gl_UploadSetting = MyUploadSetting;
            gl_UpLoadSetByOptionsCfg = true;
            WriteOptionsIni(new string[] { "upload" }, new string[] { gl_UploadSetting });

            if (gl_loglevel > 0) { logg("UploadSetting changed by user: " + gl_UploadSetting); }

            SetUploadText();
        }
        #endregion


        #region WriteOptionsIni
        /// <summary>
        /// Writes the given keys into %APPDATA%\PC-Check\Options.ini in the key=value form that
        /// ReadOptionsIni reads. A line whose key matches (trimmed, case-insensitive) gets the new
        /// value, a missing key is appended, and all other lines stay as they are.
        /// </summary>
        private void WriteOptionsIni(string[] MyKeys, string[] MyValues)
        {
            string MyOptionsIni = userconfigpath + @"\Options.ini";
            List<string> MyLines = new List<string>();

            try
            {
                if (File.Exists(MyOptionsIni))
                {
                    MyLines.AddRange(File.ReadAllLines(MyOptionsIni, Encoding.Default));
                }
            }
            catch (Exception) { }

            for (int k = 0; k < MyKeys.Length; k++)
            {
                bool MyKeyFound = false;
                for (int i = 0; i < MyLines.Count; i++)
                {
                    int MyIndexOf = MyLines[i].IndexOf("=");
                    if (MyIndexOf > 0 && MyLines[i].Substring(0, MyIndexOf).Trim().ToLower() == MyKeys[k].ToLower())
                    {
                        MyLines[i] = MyKeys[k] + "=" + MyValues[k];
                        MyKeyFound = true;
                    }
                }
                if (!MyKeyFound)
                {
                    MyLines.Add(MyKeys[k] + "=" + MyValues[k]);
                }
            }

            try
            {
                File.WriteAllLines(MyOptionsIni, MyLines, Encoding.Default);
            }
            catch (Exception ex1)
            {
                if (gl_loglevel > 0) { logg("Options.ini not written: " + ex1.Message); }
            }
        }

        private string YesNo(bool MyValue)
        {
            if (MyValue) { return "yes"; }
            return "no";
        }
        #endregion


        #region first start and launcher
        /// <summary>
        /// After the first run following the setup (%PUBLIC%\PC-Check\InstalledFromSetup.txt
        /// exists) the welcome dialog offers the Designer, the Admin, the manual and the video.
        /// It is shown once per start and never in hidden mode; its "don't show again" box deletes
        /// the marker file.
        /// </summary>
        private void ShowFirstStartDlgBox()
        {
            if (gl_FirstStartDlgBoxShown || gl_Hidden) { return; }
            if (!File.Exists(PublicFolder + "\\PC-Check\\InstalledFromSetup.txt")) { return; }
            gl_FirstStartDlgBoxShown = true;

            FirstStartDlgBox MyDlg = new FirstStartDlgBox();
            MyDlg.Title = gls("Erster Start");
            MyDlg.TextBoxWelcome.Text = gls("Willkommen bei PC-Check!");
            MyDlg.TextBoxWorked.Text = gls("Die Installation hat geklappt und Sie haben Ihre ersten Checks erfolgreich ausgeführt.") + Environment.NewLine + Environment.NewLine + gls("Das könnten Sie als Nächstes tun:");
            MyDlg.TextBoxDesigner.Text = gls("Mit dem PC-Check Designer die vorhandenen Checks modifizieren oder ganz Neue erstellen.");
            MyDlg.TextBoxAdmin.Text = gls("Den PC-Check Admin starten, um sich die bereits durchgeführten Checks anzuschauen.");
            MyDlg.TextBlockManual.Text = gls("Anleitung öffnen");
            MyDlg.TextBlockVideo.Text = gls("Video anschauen");
            MyDlg.CheckBoxDontShow.Content = gls("Nicht mehr anzeigen");

            MyDlg.ShowDialog();
        }

        /// <summary>
        /// Called once at the start. On the first start after the setup the launcher is started
        /// only where its autostart link exists; otherwise it is started when it is not running
        /// yet. Either way gl_LauncherWasAlreadyStarted tells Window_Closing whether this instance
        /// started it and has to end it.
        /// </summary>
        private void LauncherStarten()
        {
            if (File.Exists(PublicFolder + "\\PC-Check\\InstalledFromSetup.txt"))
            {
                StartLauncherFirstStart();
            }
            else
            {
                StartLauncher();
            }
        }
        #endregion
    }
}
