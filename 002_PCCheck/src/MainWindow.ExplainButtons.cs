/*
 * Marks checks as failed and handles the explanation button of each check row in the main window.
 * ShowErrorImage takes a check number, sets that entry of gl_result to 1 and switches that row's
 * status images so only the error image is visible. It then plays a high tone when gl_Sound is
 * set. Each ButtonCheckN_Click handler, for checks 1 to 23, reads the matching MyChecks entry. A
 * non-empty ExplainLink is passed to Process.Start and nothing else happens; otherwise an
 * ExplainDlgBox is built from the entry's headline, text and three caption/program pairs, given a
 * localized title and close caption, and shown modally. All of it relies on the same check number,
 * starting at 1, indexing gl_result, MyChecks and the numbered image controls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Security.Principal;
using Microsoft.Win32;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Management;
using System.DirectoryServices.ActiveDirectory;


namespace PC_Check
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Shows an error image when PC-Check failed
        /// </summary>
        /// <param name="MyNumber"></param>
        private void ShowErrorImage(int MyNumber)
        {
            // Set flag
            gl_result[MyNumber] = 1;

            // error image for output
            if (MyNumber == 1) { ImageCheck1OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck1Warning.Visibility = Visibility.Hidden; ImageCheck1Error.Visibility = System.Windows.Visibility.Visible; }
            // Each branch repeats one pattern for one row: it hides the OK and Warning images
            // before it shows Error, so the row ends with only Error visible whatever it showed
            // before. Example: MyNumber 2 leaves ImageCheck2Error visible and ImageCheck2OK and
            // ImageCheck2Warning hidden.
            if (MyNumber == 2) { ImageCheck2OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck2Warning.Visibility = Visibility.Hidden; ImageCheck2Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 3) { ImageCheck3OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck3Warning.Visibility = Visibility.Hidden; ImageCheck3Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 4) { ImageCheck4OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck4Warning.Visibility = Visibility.Hidden; ImageCheck4Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 5) { ImageCheck5OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck5Warning.Visibility = Visibility.Hidden; ImageCheck5Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 6) { ImageCheck6OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck6Warning.Visibility = Visibility.Hidden; ImageCheck6Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 7) { ImageCheck7OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck7Warning.Visibility = Visibility.Hidden; ImageCheck7Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 8) { ImageCheck8OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck8Warning.Visibility = Visibility.Hidden; ImageCheck8Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 9) { ImageCheck9OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck9Warning.Visibility = Visibility.Hidden; ImageCheck9Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 10) { ImageCheck10OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck10Warning.Visibility = Visibility.Hidden; ImageCheck10Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 11) { ImageCheck11OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck11Warning.Visibility = Visibility.Hidden; ImageCheck11Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 12) { ImageCheck12OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck12Warning.Visibility = Visibility.Hidden; ImageCheck12Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 13) { ImageCheck13OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck13Warning.Visibility = Visibility.Hidden; ImageCheck13Error.Visibility = System.Windows.Visibility.Visible; }
            // These are separate ifs, not else-ifs, so every comparison is evaluated. MyNumber can
            // equal only one constant, so at most one branch changes any image.
            if (MyNumber == 14) { ImageCheck14OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck14Warning.Visibility = Visibility.Hidden; ImageCheck14Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 15) { ImageCheck15OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck15Warning.Visibility = Visibility.Hidden; ImageCheck15Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 16) { ImageCheck16OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck16Warning.Visibility = Visibility.Hidden; ImageCheck16Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 17) { ImageCheck17OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck17Warning.Visibility = Visibility.Hidden; ImageCheck17Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 18) { ImageCheck18OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck18Warning.Visibility = Visibility.Hidden; ImageCheck18Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 19) { ImageCheck19OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck19Warning.Visibility = Visibility.Hidden; ImageCheck19Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 20) { ImageCheck20OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck20Warning.Visibility = Visibility.Hidden; ImageCheck20Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 21) { ImageCheck21OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck21Warning.Visibility = Visibility.Hidden; ImageCheck21Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 22) { ImageCheck22OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck22Warning.Visibility = Visibility.Hidden; ImageCheck22Error.Visibility = System.Windows.Visibility.Visible; }
            if (MyNumber == 23) { ImageCheck23OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck23Warning.Visibility = Visibility.Hidden; ImageCheck23Error.Visibility = System.Windows.Visibility.Visible; }
            // 24 is the highest number with images here. For a number outside 1 to 24 no image
            // changes, but the gl_result write above is still attempted and the tone below still
            // plays.
            if (MyNumber == 24) { ImageCheck24OK.Visibility = System.Windows.Visibility.Hidden; ImageCheck24Warning.Visibility = Visibility.Hidden; ImageCheck24Error.Visibility = System.Windows.Visibility.Visible; }

            // sound
            if (gl_Sound) { PlayHighTone(); }
        }


        /// <summary>
        /// Button for explanation when check is not OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCheck1_Click(object sender, RoutedEventArgs e)
        {
            // The same number picks the MyChecks entry on every following line and is handed to
            // the dialog. ShowErrorImage uses this same number for this row's images.
            int CheckNumber = 1;
            // A non-empty ExplainLink takes precedence. It goes to Process.Start and the handler
            // returns, so no dialog is built and the headline, text and link pairs of this entry
            // are ignored. Both null and "" fall through to the dialog.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // Arguments follow the constructor's order: check number, headline, body text, then
            // caption and program for pairs 1, 2 and 3. The values are passed as stored, including
            // null ones.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            // The title starts as gls applied to the German default text. The next line must run
            // after this one because it reads the title back.
            ExplainDialog.Title = gls("Erklärung");
            // ReplaceText gets the gls result and the key ExplanationWindowTitle, and its return
            // value becomes the final title. Swapping these two lines would let the gls call
            // overwrite it.
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            // The close button's caption follows the same two-step order as the title, using its
            // own default text and key.
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            // Content is typed object, so ToString turns the gls result just stored back into a
            // string for ReplaceText.
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // ShowDialog is modal, so this handler does not finish until the dialog closes. Its
            // return value is not used.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Handles check 2 with exactly the steps of the check 1 handler; only the index differs.
        /// </summary>
        private void ButtonCheck2_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 2;
            // The test is only for null or exactly "". A link holding just a space is non-empty,
            // so it would go to Process.Start rather than open the dialog.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // A new ExplainDlgBox is created on every click and nothing keeps a reference after
            // ShowDialog returns, so each click starts with a fresh dialog.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 3 handler. It never reads gl_result, so the explanation is available whether or
        /// not check 3 was marked failed.
        /// </summary>
        private void ButtonCheck3_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 3;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // Example: with MyChecks[3].ExplainLink null, the dialog is built from MyChecks[3]. An
            // empty caption or program in any of the three pairs is still passed unchanged.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 4 handler, same flow. Its CheckNumber must stay 4, or the button would explain
        /// another row's check.
        /// </summary>
        private void ButtonCheck4_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 4;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // While this modal dialog is open, the main window does not take input, so other check
            // buttons cannot be clicked until it is closed.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 5 handler. MyChecks[5] is indexed again for each field instead of being held in a
        /// local, so every argument is read from the current entry at click time.
        /// </summary>
        private void ButtonCheck5_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 5;
            // Any exception thrown by Process.Start is not caught in this handler, so it leaves
            // the method and the return is never reached.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 6 handler, identical steps with index 6.
        /// </summary>
        private void ButtonCheck6_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 6;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            // The title is localized again on every click, so gls and ReplaceText run each time
            // the dialog opens, not once per program run.
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 7 handler. The early return on a link means a check can be explained either by an
        /// external target or by the dialog, never both in one click.
        /// </summary>
        private void ButtonCheck7_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 7;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // All nine constructor arguments come from MyChecks[7] except the check number itself.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 8 handler, same pattern with CheckNumber 8.
        /// </summary>
        private void ButtonCheck8_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 8;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            // The ReplaceText key CloseButtonDefault is shared by every handler here, so one
            // replacement changes the close caption of every explanation dialog.
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 9 handler. Example: MyChecks[9].ExplainLink "" leads to the dialog, while any
        /// non-empty string there leads to Process.Start instead.
        /// </summary>
        private void ButtonCheck9_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 9;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            // The key ExplanationWindowTitle is the same for all checks, so every explanation
            // dialog gets the same title whichever check opened it.
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 10 handler, the first two-digit index; the flow is unchanged.
        /// </summary>
        private void ButtonCheck10_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 10;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // The three caption/program pairs are passed even when the dialog has fewer to show;
            // the handler does not filter them.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 11 handler, same pattern with index 11.
        /// </summary>
        private void ButtonCheck11_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 11;
            // MyChecks[11].ExplainLink is read twice for the test and once more for Process.Start,
            // each time from the live entry.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 12 handler. It shares no state with the other handlers apart from MyChecks and the
        /// localization helpers.
        /// </summary>
        private void ButtonCheck12_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 12;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // Control comes back here after the dialog closes, and the handler ends without
            // reading anything from the dialog.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 13 handler, same steps with CheckNumber 13.
        /// </summary>
        private void ButtonCheck13_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 13;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            // As in every handler, gls gets the literal German text; the key for ReplaceText is a
            // separate English identifier on the next line.
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 14 handler. The literal 14 sets both the MyChecks index and the number given to
        /// the dialog.
        /// </summary>
        private void ButtonCheck14_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 14;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            // Because Content is reassigned, the caption in the dialog's own layout is replaced by
            // the localized text before it is shown.
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 15 handler, following the same link-or-dialog choice.
        /// </summary>
        private void ButtonCheck15_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 15;
            // Example: with MyChecks[15].ExplainLink set to a file path, only Process.Start runs
            // and no dialog appears for check 15.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 16 handler, same pattern with index 16.
        /// </summary>
        private void ButtonCheck16_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 16;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // The dialog opens only when MyChecks[16] has no link, so the last three lines run
            // only on that path.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 17 handler, identical flow with CheckNumber 17.
        /// </summary>
        private void ButtonCheck17_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 17;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // The body text and headline of entry 17 reach the dialog in the same argument
            // positions as in every other handler.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 18 handler, same steps with index 18.
        /// </summary>
        private void ButtonCheck18_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 18;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            // Title and caption are set after construction and before ShowDialog, so they are
            // already final when the dialog first appears.
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 19 handler, using MyChecks[19] throughout.
        /// </summary>
        private void ButtonCheck19_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 19;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // Showing the dialog modally keeps the check 19 explanation in front until the user
            // closes it.
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 20 handler, same link-or-dialog flow.
        /// </summary>
        private void ButtonCheck20_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 20;
            // Null and empty are treated the same here, so an entry loaded without a link and one
            // with an empty link both show the dialog.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 21 handler with CheckNumber 21.
        /// </summary>
        private void ButtonCheck21_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 21;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            // Entry 21's three caption/program pairs are passed as pairs 1, 2 and 3 in that order.
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 22 handler, same pattern with index 22.
        /// </summary>
        private void ButtonCheck22_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 22;
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            // The close caption is localized per dialog instance, so each new dialog gets its
            // caption set again here.
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            ExplainDialog.ShowDialog();
        }


        /// <summary>
        /// Check 23 handler, the highest-numbered handler here; ShowErrorImage also has images for
        /// 24.
        /// </summary>
        private void ButtonCheck23_Click(object sender, RoutedEventArgs e)
        {
            int CheckNumber = 23;
            // Example: with MyChecks[23].ExplainLink null, control skips the return and builds the
            // dialog below.
            if (MyChecks[CheckNumber].ExplainLink != null && MyChecks[CheckNumber].ExplainLink != "") { System.Diagnostics.Process.Start(MyChecks[CheckNumber].ExplainLink); return; }
            ExplainDlgBox ExplainDialog = new ExplainDlgBox(CheckNumber, MyChecks[CheckNumber].ExplainHeadline, MyChecks[CheckNumber].ExplainText, MyChecks[CheckNumber].ExplainLink1Text, MyChecks[CheckNumber].ExplainLink1Program, MyChecks[CheckNumber].ExplainLink2Text, MyChecks[CheckNumber].ExplainLink2Program, MyChecks[CheckNumber].ExplainLink3Text, MyChecks[CheckNumber].ExplainLink3Program);
            ExplainDialog.Title = gls("Erklärung");
            ExplainDialog.Title = ReplaceText(ExplainDialog.Title, "ExplanationWindowTitle");
            ExplainDialog.ButtonCancel.Content = gls("Schließen");
            ExplainDialog.ButtonCancel.Content = ReplaceText(ExplainDialog.ButtonCancel.Content.ToString(), "CloseButtonDefault");
            // Once the dialog for check 23 closes, the handler returns and the main window accepts
            // input again.
            ExplainDialog.ShowDialog();
        }

    }
}
