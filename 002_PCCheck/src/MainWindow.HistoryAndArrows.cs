/*
 * Handles scrolling a window taller than the screen's work area, and paging back and forward
 * through saved check results. GoBack and GoForward share gl_HistoryFilesPointer as an index into
 * gl_HistoryFileNames, which is listed newest first, so 0 is the newest file and higher numbers
 * are older. The first backward step saves which speedtest controls were visible and loads the
 * file list. When the pointer returns to 0, GoForward restores those controls. GetValue reads one
 * field from a "key:|:value:|:" result line, and the last two methods make single controls
 * visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Management;
using System.IO;
using System.Security.Principal;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Timers;
using System.Media;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using System.ServiceProcess;

namespace PC_Check
{
    public partial class MainWindow : Window
    {
        private void ImageArowDown_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // If the work area is shorter than the window, a window at Top 0 moves up by the
            // overflow so its lower part shows. For example, a 900 high window in an 860 high work
            // area gets Top -40. A window already moved, or one that fits, stays where it is.
            double screenheight = SystemParameters.WorkArea.Height;
            double screenmaxheight = SystemParameters.PrimaryScreenHeight;
            if (screenheight < this.Height)
            {
                if (this.Top == 0)
                {
                    this.Top = (this.Height - screenheight) * (-1);
                    ImageArowUp.Visibility = Visibility.Visible;
                    ImageArowDown.Visibility = Visibility.Hidden;
                }
            }
        }

        private void ImageArowUp_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Undoes the shift made by the down arrow and swaps the arrows back.
            this.Top = 0;
            ImageArowUp.Visibility = Visibility.Hidden;
            ImageArowDown.Visibility = Visibility.Visible;
        }

        private void GoBack()
        {
            // While the newest result is shown, the explanation texts and links of MyChecks[0] are
            // saved into the rescue fields. This happens before the early return below, so it also
            // runs when navigation is then refused.
            if (gl_HistoryFilesPointer == 0)
            {
                gl_RescueCurrentSpeedtest_ExplainText = MyChecks[0].ExplainText;
                gl_RescueCurrentSpeedtest_ExplainHeadline = MyChecks[0].ExplainHeadline;
                gl_RescueCurrentSpeedtest_ExplainLink1Program = MyChecks[0].ExplainLink1Program;
                gl_RescueCurrentSpeedtest_ExplainLink1Text = MyChecks[0].ExplainLink1Text;
                gl_RescueCurrentSpeedtest_ExplainLink2Program = MyChecks[0].ExplainLink2Program;
                gl_RescueCurrentSpeedtest_ExplainLink2Text = MyChecks[0].ExplainLink2Text;
                gl_RescueCurrentSpeedtest_ExplainLink3Program = MyChecks[0].ExplainLink3Program;
                gl_RescueCurrentSpeedtest_ExplainLink3Text = MyChecks[0].ExplainLink3Text;
            }

            // While MediaElementProgressDetails is visible, going back does nothing and the
            // pointer is left unchanged.
            if (MediaElementProgressDetails.Visibility == Visibility.Visible)
            {
                return;
            }

            // Moving one step into older results turns off the actions for the current result and
            // hides the speedtest restart images.
            gl_HistoryFilesPointer++;
            ButtonClipboard.IsEnabled = false;
            ButtonRepeat.IsEnabled = false;
            ImageMarkerLeft.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            HideTrenner();
            HideInfos();

            ImageForward.IsEnabled = true;
            // Only the first step back records whether the not-reachable label and the explanation
            // button were visible. GoForward shows them again when it gets back to index 0. This
            // step also fills the file list, which the bounds checks below depend on.
            if (gl_FirstClickHistoryBack)
            {
                gl_FirstClickHistoryBack = false;
                gl_RescueSpeedtestDestinationReachableVisibility = false;
                if (LabelSpeedtestNotReachable.Visibility == Visibility.Visible)
                {
                    gl_RescueSpeedtestDestinationReachableVisibility = true;
                }
                gl_RescueSpeedtestExplanationVisibility = false;
                if (ButtonSpeedtestWhat.Visibility == Visibility.Visible)
                {
                    gl_RescueSpeedtestExplanationVisibility = true;
                }
                ReadHistoryFileNames();
            }

            LabelSpeedtestNotReachable.Visibility = Visibility.Hidden;

            //wichtig, dass es hier so steht, und nicht davor
            if (gl_HistoryFilesPointer == gl_HistoryFileNames.Count - 1)
            {
                // With 3 files, the pointer goes 0 to 1 to 2, and at 2 (Count - 1) the back arrow
                // is turned off.
                ImageBack.IsEnabled = false;
            }
            if (gl_HistoryFilesPointer == gl_HistoryFileNames.Count)
            {
                // If the pointer reaches Count, it is pulled back to the last index so the lookup
                // below stays inside the list.
                gl_HistoryFilesPointer = gl_HistoryFilesPointer - 1;
            }

            DisplayOldResultFile(localresultpath + "\\" + gl_HistoryFileNames[gl_HistoryFilesPointer]);
        }

        private void GoForward()
        {
            // Each step moves one file newer, so going back becomes possible again.
            gl_HistoryFilesPointer--;
            ImageBack.IsEnabled = true;
            if (gl_HistoryFilesPointer <= 0)
            {
                // At the newest result, the pointer is clamped at 0 and the actions for the
                // current result are turned back on.
                gl_HistoryFilesPointer = 0;
                ImageForward.IsEnabled = false;
                ButtonClipboard.IsEnabled = true;
                ButtonRepeat.IsEnabled = true;
                // When the repeat button is hidden but should be offered,
                // CheckForSpeedtestTimeElapsed chooses between the active and the inactive restart
                // image. Neither image is shown once gl_OldChecksWereDeleted is set.
                if ((ButtonRepeat.Visibility == Visibility.Hidden) && (gl_ShowSpeedtestRepeatButton == true))
                {
                    if (CheckForSpeedtestTimeElapsed())
                    {
                        if ((gl_HistoryFilesPointer == 0) && (!gl_OldChecksWereDeleted))
                        {
                            ImageRestartSpeedtest.Visibility = Visibility.Visible;
                        }
                    } else
                    {
                        if ((gl_HistoryFilesPointer == 0) && (!gl_OldChecksWereDeleted))
                        {
                            ImageRestartSpeedtestInactive.Visibility = Visibility.Visible;
                        }
                    }
                }
                if (gl_RescueSpeedtestDestinationReachableVisibility)
                {
                    LabelSpeedtestNotReachable.Visibility = Visibility.Visible;
                }
                if (gl_RescueSpeedtestExplanationVisibility)
                {
                    ButtonSpeedtestWhat.Visibility = Visibility.Visible;
                }
            }
            if (gl_HistoryFilesPointer < 0)
            {
                gl_HistoryFilesPointer = 0;
            }
            // The list holds bare file names, so localresultpath is put in front of them.
            DisplayOldResultFile(localresultpath + "\\" + gl_HistoryFileNames[gl_HistoryFilesPointer]);
            if (gl_HistoryFilenamesCount == 0)
            {
                ImageBack.IsEnabled = false;
            }
        }

        private void ReadHistoryFileNames()
        {
            // The list and the count are reset together, so the count always matches the names
            // added in this call.
            gl_HistoryFilenamesCount = 0;
            gl_HistoryFileNames.Clear();
            try
            {
                // Only "*.result" files are taken, and they are ordered by creation time, newest
                // first, which keeps index 0 as the latest result.
                var files = Directory.GetFiles(localresultpath, "*.result")
                    .Select(fn => new FileInfo(fn))
                    .OrderByDescending(f => f.CreationTime);

                foreach (var f in files)
                {
                    gl_HistoryFileNames.Add(f.Name);
                    gl_HistoryFilenamesCount++;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns oldvalue unless line1 has ":|:" after at least one character and its trimmed key
        /// matches value1 without regard to case. In that case it returns the text after the first
        /// separator. For example, "Download:|:95 Mbit/s:|:" with "download" gives "95 Mbit/s".
        /// </summary>
        private string GetValue(string line1, string value1, string oldvalue)
        {
            string myvalue = oldvalue;
            int pos1;
            pos1 = line1.IndexOf(":|:");
            if (pos1 > 0)
            {
                if ((line1.Substring(0, pos1).Trim().ToLower()) == value1.ToLower())
                {
                    myvalue = line1.Substring(pos1 + 3);
                }
                int pos2;
                // Only the last separator and what follows it are cut off, so "A:|:b:|:c:|:" gives
                // "b:|:c". This cut is also applied to oldvalue when the key does not match.
                pos2 = myvalue.LastIndexOf(":|:");
                if (pos2 > 0)
                {
                    myvalue = myvalue.Substring(0, pos2);
                }
            }
            return myvalue;
        }

        private void HideSpeedtest()
        {
            // Switches the speedtest area from its start and restart controls to the download and
            // upload labels and values.
            ButtonSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtest.Visibility = Visibility.Hidden;
            ImageRestartSpeedtestInactive.Visibility = Visibility.Hidden;
            TextBoxSpeedtestDownload.Visibility = Visibility.Visible;
            TextBoxSpeedtestUpload.Visibility = Visibility.Visible;
            TextBoxSpeedtestDownloadResult.Visibility = Visibility.Visible;
            TextBoxSpeedtestUploadResult.Visibility = Visibility.Visible;
        }

        private void ShowSingleButton(int MyNumber)
        {
            // Only 1 to 24 have a matching button, and any other number changes nothing. The
            // method never hides a button.
            if (MyNumber == 1)
            {
                ButtonCheck1.Visibility = Visibility.Visible;
            }
            if (MyNumber == 2)
            {
                ButtonCheck2.Visibility = Visibility.Visible;
            }
            if (MyNumber == 3)
            {
                ButtonCheck3.Visibility = Visibility.Visible;
            }
            if (MyNumber == 4)
            {
                ButtonCheck4.Visibility = Visibility.Visible;
            }
            if (MyNumber == 5)
            {
                ButtonCheck5.Visibility = Visibility.Visible;
            }
            if (MyNumber == 6)
            {
                ButtonCheck6.Visibility = Visibility.Visible;
            }
            if (MyNumber == 7)
            {
                ButtonCheck7.Visibility = Visibility.Visible;
            }
            if (MyNumber == 8)
            {
                ButtonCheck8.Visibility = Visibility.Visible;
            }
            if (MyNumber == 9)
            {
                ButtonCheck9.Visibility = Visibility.Visible;
            }
            if (MyNumber == 10)
            {
                ButtonCheck10.Visibility = Visibility.Visible;
            }
            if (MyNumber == 11)
            {
                ButtonCheck11.Visibility = Visibility.Visible;
            }
            if (MyNumber == 12)
            {
                ButtonCheck12.Visibility = Visibility.Visible;
            }
            if (MyNumber == 13)
            {
                ButtonCheck13.Visibility = Visibility.Visible;
            }
            if (MyNumber == 14)
            {
                ButtonCheck14.Visibility = Visibility.Visible;
            }
            if (MyNumber == 15)
            {
                ButtonCheck15.Visibility = Visibility.Visible;
            }
            if (MyNumber == 16)
            {
                ButtonCheck16.Visibility = Visibility.Visible;
            }
            if (MyNumber == 17)
            {
                ButtonCheck17.Visibility = Visibility.Visible;
            }
            if (MyNumber == 18)
            {
                ButtonCheck18.Visibility = Visibility.Visible;
            }
            if (MyNumber == 19)
            {
                ButtonCheck19.Visibility = Visibility.Visible;
            }
            if (MyNumber == 20)
            {
                ButtonCheck20.Visibility = Visibility.Visible;
            }
            if (MyNumber == 21)
            {
                ButtonCheck21.Visibility = Visibility.Visible;
            }
            if (MyNumber == 22)
            {
                ButtonCheck22.Visibility = Visibility.Visible;
            }
            if (MyNumber == 23)
            {
                ButtonCheck23.Visibility = Visibility.Visible;
            }
            if (MyNumber == 24)
            {
                ButtonCheck24.Visibility = Visibility.Visible;
            }
        }


    }

}
