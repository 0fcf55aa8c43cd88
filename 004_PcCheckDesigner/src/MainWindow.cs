/*
 * Drives the check-editing part of the main window, which has 24 numbered check slots. It switches
 * that block of controls between Hidden and Visible, converts strings between '-' and ':'
 * separators, sorts the PC list by the clicked column, loops the progress animation and opens the
 * edit dialog for a chosen slot. Sorting keeps its state in _CurSortCol and _CurAdorner, which are
 * always replaced together so the arrow and the sort key stay in step. Each slot handler marks the
 * slot and opens EditDlgBox modally. Only on a true result does it refresh the descriptions and
 * set gl_ChangesHaveBeenMade, which nothing here ever clears.
 */
namespace PcCheckDesigner
{
    using PcCheckDesigner.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.ServiceProcess;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;

    public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector
    {
        #region Private Methods

        /// <summary>
        /// Hides the check controls.
        /// </summary>
        private void HideLabels()
        {
            // Hidden, not Collapsed, is used throughout. Each control stops drawing and stops
            // taking input but keeps its layout space, so the grid does not reflow and the slot
            // rows keep their positions. This method hides more than ShowLabels shows:
            // LabelNewLine, the 24 description boxes, the 23 swap images, TextBoxScope,
            // LabelNewFile and the non-top add-check images are hidden here but not made visible
            // there, so a hide followed by a show does not restore them.
            LabelNewLine.Visibility = Visibility.Hidden;

            // Description boxes for slots 1 to 24, one per ButtonCheck slot, hidden so no slot
            // text shows.
            TextBoxDescCheck1.Visibility = Visibility.Hidden;

            TextBoxDescCheck2.Visibility = Visibility.Hidden;

            TextBoxDescCheck3.Visibility = Visibility.Hidden;

            TextBoxDescCheck4.Visibility = Visibility.Hidden;

            TextBoxDescCheck5.Visibility = Visibility.Hidden;

            TextBoxDescCheck6.Visibility = Visibility.Hidden;

            TextBoxDescCheck7.Visibility = Visibility.Hidden;

            TextBoxDescCheck8.Visibility = Visibility.Hidden;

            TextBoxDescCheck9.Visibility = Visibility.Hidden;

            TextBoxDescCheck10.Visibility = Visibility.Hidden;

            TextBoxDescCheck11.Visibility = Visibility.Hidden;

            TextBoxDescCheck12.Visibility = Visibility.Hidden;

            TextBoxDescCheck13.Visibility = Visibility.Hidden;

            TextBoxDescCheck14.Visibility = Visibility.Hidden;

            TextBoxDescCheck15.Visibility = Visibility.Hidden;

            TextBoxDescCheck16.Visibility = Visibility.Hidden;

            TextBoxDescCheck17.Visibility = Visibility.Hidden;

            TextBoxDescCheck18.Visibility = Visibility.Hidden;

            TextBoxDescCheck19.Visibility = Visibility.Hidden;

            TextBoxDescCheck20.Visibility = Visibility.Hidden;

            TextBoxDescCheck21.Visibility = Visibility.Hidden;

            TextBoxDescCheck22.Visibility = Visibility.Hidden;

            TextBoxDescCheck23.Visibility = Visibility.Hidden;

            TextBoxDescCheck24.Visibility = Visibility.Hidden;

            // Delete icons, one per slot 1 to 24; ShowLabels shows the same 24 again.
            ImageDeleteCheck1.Visibility = Visibility.Hidden;

            ImageDeleteCheck2.Visibility = Visibility.Hidden;

            ImageDeleteCheck3.Visibility = Visibility.Hidden;

            ImageDeleteCheck4.Visibility = Visibility.Hidden;

            ImageDeleteCheck5.Visibility = Visibility.Hidden;

            ImageDeleteCheck6.Visibility = Visibility.Hidden;

            ImageDeleteCheck7.Visibility = Visibility.Hidden;

            ImageDeleteCheck8.Visibility = Visibility.Hidden;

            ImageDeleteCheck9.Visibility = Visibility.Hidden;

            ImageDeleteCheck10.Visibility = Visibility.Hidden;

            ImageDeleteCheck11.Visibility = Visibility.Hidden;

            ImageDeleteCheck12.Visibility = Visibility.Hidden;

            ImageDeleteCheck13.Visibility = Visibility.Hidden;

            ImageDeleteCheck14.Visibility = Visibility.Hidden;

            ImageDeleteCheck15.Visibility = Visibility.Hidden;

            ImageDeleteCheck16.Visibility = Visibility.Hidden;

            ImageDeleteCheck17.Visibility = Visibility.Hidden;

            ImageDeleteCheck18.Visibility = Visibility.Hidden;

            ImageDeleteCheck19.Visibility = Visibility.Hidden;

            ImageDeleteCheck20.Visibility = Visibility.Hidden;

            ImageDeleteCheck21.Visibility = Visibility.Hidden;

            ImageDeleteCheck22.Visibility = Visibility.Hidden;

            ImageDeleteCheck23.Visibility = Visibility.Hidden;

            ImageDeleteCheck24.Visibility = Visibility.Hidden;

            // Edit buttons whose Click handlers, such as ButtonCheck1_Click, open EditDlgBox for
            // their slot; hiding them also stops clicks, since a Hidden element takes no mouse
            // input.
            ButtonCheck1.Visibility = Visibility.Hidden;

            ButtonCheck2.Visibility = Visibility.Hidden;

            ButtonCheck3.Visibility = Visibility.Hidden;

            ButtonCheck4.Visibility = Visibility.Hidden;

            ButtonCheck5.Visibility = Visibility.Hidden;

            ButtonCheck6.Visibility = Visibility.Hidden;

            ButtonCheck7.Visibility = Visibility.Hidden;

            ButtonCheck8.Visibility = Visibility.Hidden;

            ButtonCheck9.Visibility = Visibility.Hidden;

            ButtonCheck10.Visibility = Visibility.Hidden;

            ButtonCheck11.Visibility = Visibility.Hidden;

            ButtonCheck12.Visibility = Visibility.Hidden;

            ButtonCheck13.Visibility = Visibility.Hidden;

            ButtonCheck14.Visibility = Visibility.Hidden;

            ButtonCheck15.Visibility = Visibility.Hidden;

            ButtonCheck16.Visibility = Visibility.Hidden;

            ButtonCheck17.Visibility = Visibility.Hidden;

            ButtonCheck18.Visibility = Visibility.Hidden;

            ButtonCheck19.Visibility = Visibility.Hidden;

            ButtonCheck20.Visibility = Visibility.Hidden;

            ButtonCheck21.Visibility = Visibility.Hidden;

            ButtonCheck22.Visibility = Visibility.Hidden;

            ButtonCheck23.Visibility = Visibility.Hidden;

            ButtonCheck24.Visibility = Visibility.Hidden;

            // Copy buttons for slots 1 to 24; ShowLabels shows them again.
            ButtonCopy1.Visibility = Visibility.Hidden;

            ButtonCopy2.Visibility = Visibility.Hidden;

            ButtonCopy3.Visibility = Visibility.Hidden;

            ButtonCopy4.Visibility = Visibility.Hidden;

            ButtonCopy5.Visibility = Visibility.Hidden;

            ButtonCopy6.Visibility = Visibility.Hidden;

            ButtonCopy7.Visibility = Visibility.Hidden;

            ButtonCopy8.Visibility = Visibility.Hidden;

            ButtonCopy9.Visibility = Visibility.Hidden;

            ButtonCopy10.Visibility = Visibility.Hidden;

            ButtonCopy11.Visibility = Visibility.Hidden;

            ButtonCopy12.Visibility = Visibility.Hidden;

            ButtonCopy13.Visibility = Visibility.Hidden;

            ButtonCopy14.Visibility = Visibility.Hidden;

            ButtonCopy15.Visibility = Visibility.Hidden;

            ButtonCopy16.Visibility = Visibility.Hidden;

            ButtonCopy17.Visibility = Visibility.Hidden;

            ButtonCopy18.Visibility = Visibility.Hidden;

            ButtonCopy19.Visibility = Visibility.Hidden;

            ButtonCopy20.Visibility = Visibility.Hidden;

            ButtonCopy21.Visibility = Visibility.Hidden;

            ButtonCopy22.Visibility = Visibility.Hidden;

            ButtonCopy23.Visibility = Visibility.Hidden;

            ButtonCopy24.Visibility = Visibility.Hidden;

            // Swap images run only to 23, one fewer than the 24 slots and the same count as the
            // LineTrenner lines below; ShowLabels never sets them back to Visible.
            ImageSwap1.Visibility = Visibility.Hidden;

            ImageSwap2.Visibility = Visibility.Hidden;

            ImageSwap3.Visibility = Visibility.Hidden;

            ImageSwap4.Visibility = Visibility.Hidden;

            ImageSwap5.Visibility = Visibility.Hidden;

            ImageSwap6.Visibility = Visibility.Hidden;

            ImageSwap7.Visibility = Visibility.Hidden;

            ImageSwap8.Visibility = Visibility.Hidden;

            ImageSwap9.Visibility = Visibility.Hidden;

            ImageSwap10.Visibility = Visibility.Hidden;

            ImageSwap11.Visibility = Visibility.Hidden;

            ImageSwap12.Visibility = Visibility.Hidden;

            ImageSwap13.Visibility = Visibility.Hidden;

            ImageSwap14.Visibility = Visibility.Hidden;

            ImageSwap15.Visibility = Visibility.Hidden;

            ImageSwap16.Visibility = Visibility.Hidden;

            ImageSwap17.Visibility = Visibility.Hidden;

            ImageSwap18.Visibility = Visibility.Hidden;

            ImageSwap19.Visibility = Visibility.Hidden;

            ImageSwap20.Visibility = Visibility.Hidden;

            ImageSwap21.Visibility = Visibility.Hidden;

            ImageSwap22.Visibility = Visibility.Hidden;

            ImageSwap23.Visibility = Visibility.Hidden;

            // The 23 separator lines, all of which ShowLabels shows again.
            LineTrenner1.Visibility = Visibility.Hidden;

            LineTrenner2.Visibility = Visibility.Hidden;

            LineTrenner3.Visibility = Visibility.Hidden;

            LineTrenner4.Visibility = Visibility.Hidden;

            LineTrenner5.Visibility = Visibility.Hidden;

            LineTrenner6.Visibility = Visibility.Hidden;

            LineTrenner7.Visibility = Visibility.Hidden;

            LineTrenner8.Visibility = Visibility.Hidden;

            LineTrenner9.Visibility = Visibility.Hidden;

            LineTrenner10.Visibility = Visibility.Hidden;

            LineTrenner11.Visibility = Visibility.Hidden;

            LineTrenner12.Visibility = Visibility.Hidden;

            LineTrenner13.Visibility = Visibility.Hidden;

            LineTrenner14.Visibility = Visibility.Hidden;

            LineTrenner15.Visibility = Visibility.Hidden;

            LineTrenner16.Visibility = Visibility.Hidden;

            LineTrenner17.Visibility = Visibility.Hidden;

            LineTrenner18.Visibility = Visibility.Hidden;

            LineTrenner19.Visibility = Visibility.Hidden;

            LineTrenner20.Visibility = Visibility.Hidden;

            LineTrenner21.Visibility = Visibility.Hidden;

            LineTrenner22.Visibility = Visibility.Hidden;

            LineTrenner23.Visibility = Visibility.Hidden;

            // Speedtest description, the active, order, scope and mode controls, and the info,
            // save and paste controls. TextBoxScope is hidden here, but ShowLabels shows only
            // ComboBoxScope.
            TextBoxDescSpeedtest.Visibility = Visibility.Hidden;

            CheckBoxActive.Visibility = Visibility.Hidden;

            LabelOrder.Visibility = Visibility.Hidden;

            TextBoxOrder.Visibility = Visibility.Hidden;

            LabelScope.Visibility = Visibility.Hidden;

            TextBoxScope.Visibility = Visibility.Hidden;

            ComboBoxScope.Visibility = Visibility.Hidden;

            LabelMode.Visibility = Visibility.Hidden;

            ComboBoxMode.Visibility = Visibility.Hidden;

            TextBlockManualMore.Visibility = Visibility.Hidden;

            ImageInfo1.Visibility = Visibility.Hidden;

            ImageInfo2.Visibility = Visibility.Hidden;

            ImageInfo3.Visibility = Visibility.Hidden;

            ImageSaveGreen.Visibility = Visibility.Hidden;

            ImageSave.Visibility = Visibility.Hidden;

            ButtonPaste.Visibility = Visibility.Hidden;

            // Hides the Entered variants and the plain add-check image and caption but leaves
            // ImageAddCheckTop and TextBlockNewCheckTop as they are; ShowLabels then shows only
            // those two Top variants.
            ImageAddCheckEnteredTop.Visibility = Visibility.Hidden;

            TextBlockNewCheck.Visibility = Visibility.Hidden;

            ImageAddCheckEntered.Visibility = Visibility.Hidden;

            ImageAddCheck.Visibility = Visibility.Hidden;

            // Toolbar buttons, the line rectangle and the speedtest check box; all of them
            // reappear in ShowLabels.
            ImagePointsAuswahl.Visibility = Visibility.Hidden;

            ButtonCheckNetworkSpeedtest.Visibility = Visibility.Hidden;

            ButtonNewButton.Visibility = Visibility.Hidden;

            ButtonScripts.Visibility = Visibility.Hidden;

            ButtonRunTest.Visibility = Visibility.Hidden;

            ButtonCommandline.Visibility = Visibility.Hidden;

            RectangleLine.Visibility = Visibility.Hidden;

            CheckBoxSpeedtest.Visibility = Visibility.Hidden;

            // LabelNewFile is hidden here and not touched by ShowLabels.
            LabelNewFile.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the check controls.
        /// </summary>
        private void ShowLabels()
        {
            // Makes the per-slot delete, copy and edit controls, the separators and the settings
            // and toolbar controls Visible. It does not touch the slot description text boxes, so
            // each keeps whatever visibility it already had.
            ImageDeleteCheck1.Visibility = Visibility.Visible;

            ImageDeleteCheck2.Visibility = Visibility.Visible;

            ImageDeleteCheck3.Visibility = Visibility.Visible;

            ImageDeleteCheck4.Visibility = Visibility.Visible;

            ImageDeleteCheck5.Visibility = Visibility.Visible;

            ImageDeleteCheck6.Visibility = Visibility.Visible;

            ImageDeleteCheck7.Visibility = Visibility.Visible;

            ImageDeleteCheck8.Visibility = Visibility.Visible;

            ImageDeleteCheck9.Visibility = Visibility.Visible;

            ImageDeleteCheck10.Visibility = Visibility.Visible;

            ImageDeleteCheck11.Visibility = Visibility.Visible;

            ImageDeleteCheck12.Visibility = Visibility.Visible;

            ImageDeleteCheck13.Visibility = Visibility.Visible;

            ImageDeleteCheck14.Visibility = Visibility.Visible;

            ImageDeleteCheck15.Visibility = Visibility.Visible;

            ImageDeleteCheck16.Visibility = Visibility.Visible;

            ImageDeleteCheck17.Visibility = Visibility.Visible;

            ImageDeleteCheck18.Visibility = Visibility.Visible;

            ImageDeleteCheck19.Visibility = Visibility.Visible;

            ImageDeleteCheck20.Visibility = Visibility.Visible;

            ImageDeleteCheck21.Visibility = Visibility.Visible;

            ImageDeleteCheck22.Visibility = Visibility.Visible;

            ImageDeleteCheck23.Visibility = Visibility.Visible;

            ImageDeleteCheck24.Visibility = Visibility.Visible;

            ButtonCopy1.Visibility = Visibility.Visible;

            ButtonCopy2.Visibility = Visibility.Visible;

            ButtonCopy3.Visibility = Visibility.Visible;

            ButtonCopy4.Visibility = Visibility.Visible;

            ButtonCopy5.Visibility = Visibility.Visible;

            ButtonCopy6.Visibility = Visibility.Visible;

            ButtonCopy7.Visibility = Visibility.Visible;

            ButtonCopy8.Visibility = Visibility.Visible;

            ButtonCopy9.Visibility = Visibility.Visible;

            ButtonCopy10.Visibility = Visibility.Visible;

            ButtonCopy11.Visibility = Visibility.Visible;

            ButtonCopy12.Visibility = Visibility.Visible;

            ButtonCopy13.Visibility = Visibility.Visible;

            ButtonCopy14.Visibility = Visibility.Visible;

            ButtonCopy15.Visibility = Visibility.Visible;

            ButtonCopy16.Visibility = Visibility.Visible;

            ButtonCopy17.Visibility = Visibility.Visible;

            ButtonCopy18.Visibility = Visibility.Visible;

            ButtonCopy19.Visibility = Visibility.Visible;

            ButtonCopy20.Visibility = Visibility.Visible;

            ButtonCopy21.Visibility = Visibility.Visible;

            ButtonCopy22.Visibility = Visibility.Visible;

            ButtonCopy23.Visibility = Visibility.Visible;

            ButtonCopy24.Visibility = Visibility.Visible;

            ButtonCheck1.Visibility = Visibility.Visible;

            ButtonCheck2.Visibility = Visibility.Visible;

            ButtonCheck3.Visibility = Visibility.Visible;

            ButtonCheck4.Visibility = Visibility.Visible;

            ButtonCheck5.Visibility = Visibility.Visible;

            ButtonCheck6.Visibility = Visibility.Visible;

            ButtonCheck7.Visibility = Visibility.Visible;

            ButtonCheck8.Visibility = Visibility.Visible;

            ButtonCheck9.Visibility = Visibility.Visible;

            ButtonCheck10.Visibility = Visibility.Visible;

            ButtonCheck11.Visibility = Visibility.Visible;

            ButtonCheck12.Visibility = Visibility.Visible;

            ButtonCheck13.Visibility = Visibility.Visible;

            ButtonCheck14.Visibility = Visibility.Visible;

            ButtonCheck15.Visibility = Visibility.Visible;

            ButtonCheck16.Visibility = Visibility.Visible;

            ButtonCheck17.Visibility = Visibility.Visible;

            ButtonCheck18.Visibility = Visibility.Visible;

            ButtonCheck19.Visibility = Visibility.Visible;

            ButtonCheck20.Visibility = Visibility.Visible;

            ButtonCheck21.Visibility = Visibility.Visible;

            ButtonCheck22.Visibility = Visibility.Visible;

            ButtonCheck23.Visibility = Visibility.Visible;

            ButtonCheck24.Visibility = Visibility.Visible;

            // The speedtest description box is the only description box this method makes visible.
            TextBoxDescSpeedtest.Visibility = Visibility.Visible;

            LineTrenner1.Visibility = Visibility.Visible;

            LineTrenner2.Visibility = Visibility.Visible;

            LineTrenner3.Visibility = Visibility.Visible;

            LineTrenner4.Visibility = Visibility.Visible;

            LineTrenner5.Visibility = Visibility.Visible;

            LineTrenner6.Visibility = Visibility.Visible;

            LineTrenner7.Visibility = Visibility.Visible;

            LineTrenner8.Visibility = Visibility.Visible;

            LineTrenner9.Visibility = Visibility.Visible;

            LineTrenner10.Visibility = Visibility.Visible;

            LineTrenner11.Visibility = Visibility.Visible;

            LineTrenner12.Visibility = Visibility.Visible;

            LineTrenner13.Visibility = Visibility.Visible;

            LineTrenner14.Visibility = Visibility.Visible;

            LineTrenner15.Visibility = Visibility.Visible;

            LineTrenner16.Visibility = Visibility.Visible;

            LineTrenner17.Visibility = Visibility.Visible;

            LineTrenner18.Visibility = Visibility.Visible;

            LineTrenner19.Visibility = Visibility.Visible;

            LineTrenner20.Visibility = Visibility.Visible;

            LineTrenner21.Visibility = Visibility.Visible;

            LineTrenner22.Visibility = Visibility.Visible;

            LineTrenner23.Visibility = Visibility.Visible;

            // ComboBoxScope is shown but TextBoxScope is not, so after a hide-show cycle only the
            // combo box is visible for scope.
            CheckBoxActive.Visibility = Visibility.Visible;

            LabelOrder.Visibility = Visibility.Visible;

            TextBoxOrder.Visibility = Visibility.Visible;

            LabelScope.Visibility = Visibility.Visible;

            ComboBoxScope.Visibility = Visibility.Visible;

            LabelMode.Visibility = Visibility.Visible;

            ComboBoxMode.Visibility = Visibility.Visible;

            TextBlockManualMore.Visibility = Visibility.Visible;

            ImageInfo1.Visibility = Visibility.Visible;

            ImageInfo2.Visibility = Visibility.Visible;

            ImageInfo3.Visibility = Visibility.Visible;

            ImageSaveGreen.Visibility = Visibility.Visible;

            ImageSave.Visibility = Visibility.Visible;

            ButtonPaste.Visibility = Visibility.Visible;

            // Only the Top add-check image and caption come back; the Entered variants and
            // ImageAddCheck stay Hidden after a HideLabels call.
            ImageAddCheckTop.Visibility = Visibility.Visible;

            TextBlockNewCheckTop.Visibility = Visibility.Visible;

            ImagePointsAuswahl.Visibility = Visibility.Visible;

            ButtonCheckNetworkSpeedtest.Visibility = Visibility.Visible;

            ButtonNewButton.Visibility = Visibility.Visible;

            ButtonScripts.Visibility = Visibility.Visible;

            ButtonRunTest.Visibility = Visibility.Visible;

            ButtonCommandline.Visibility = Visibility.Visible;

            RectangleLine.Visibility = Visibility.Visible;

            CheckBoxSpeedtest.Visibility = Visibility.Visible;

            // Runs after all the assignments above, so for any control that ShowIcons also sets,
            // the value ShowIcons sets wins over Visible.
            ShowIcons();
        }

        /// <summary>
        /// Turns the last two '-' characters, counted from the end, into ':' and leaves any earlier
        /// '-' alone: "a-b-c-d" becomes "a-b:c:d" and "10-20" becomes "10:20". With no '-' the text
        /// comes back unchanged, an empty string included; a null argument throws at the first
        /// LastIndexOf.
        /// </summary>
        private string ReplaceMinusByColon(string MyText)
        {
            int iPos = MyText.LastIndexOf("-");

            if (iPos > -1)
            {
                // Rebuilds the string around iPos instead of calling Replace, which would change
                // every '-'; only the character at iPos is swapped.
                MyText = MyText.Substring(0, iPos) + ":" + MyText.Substring(iPos + 1);

                // Searches the changed string again. Because the replaced character is now ':',
                // this finds the next '-' to its left: "1-2-3" is "1-2:3" after the first step,
                // and this search returns 1.
                iPos = MyText.LastIndexOf("-");

                if (iPos > -1)
                {
                    MyText = MyText.Substring(0, iPos) + ":" + MyText.Substring(iPos + 1);
                }
            }

            return MyText;
        }

        /// <summary>
        /// Mirror of ReplaceMinusByColon: the last two ':' become '-', so "10:20:30" becomes
        /// "10-20-30". The pair are inverses only when the text has no other ':' or '-'. For
        /// example, "a:b-c" becomes "a-b-c", which ReplaceMinusByColon turns into "a:b:c", not the
        /// input.
        /// </summary>
        private string ReplaceColonByMinus(string MyText)
        {
            int iPos = MyText.LastIndexOf(":");

            if (iPos > -1)
            {
                MyText = MyText.Substring(0, iPos) + "-" + MyText.Substring(iPos + 1);

                iPos = MyText.LastIndexOf(":");

                if (iPos > -1)
                {
                    MyText = MyText.Substring(0, iPos) + "-" + MyText.Substring(iPos + 1);
                }
            }

            return MyText;
        }
        /// <summary>
        /// Handles a click on a ListViewPC column header whose Tag holds the name to sort by. The
        /// sender must be a GridViewColumnHeader: with any other sender the as cast yields null and
        /// reading Tag throws.
        /// </summary>
        private void SortClickListViewPC(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = sender as GridViewColumnHeader;
            // Tag must name a property of the listed items, since this string alone becomes the
            // sort key.
            string sortBy = column.Tag as string;

            // Only one sort column is active at a time. The old arrow adorner is removed and the
            // old sort key cleared before the new one is added, so sorts never stack into a
            // multi-key order (the first click also drops the start-up sort by name).
            if (_CurSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(_CurSortCol).Remove(_CurAdorner);
            }
            ListViewPC.Items.SortDescriptions.Clear();

            // Direction toggles only on a repeat click of the column that is currently ascending.
            // First click on a column gives Ascending and a second gives Descending. A third gives
            // Ascending again, since Descending fails the check, and clicking another column
            // always starts at Ascending.
            ListSortDirection newDir = ListSortDirection.Ascending;
            // _CurAdorner is non-null whenever _CurSortCol matches, because both are set together
            // below; && stops before reading Direction when the column differs or no sort exists
            // yet.
            if (_CurSortCol == column && _CurAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;
            // The new header and adorner are stored before the arrow is added, so the next click
            // can find and remove exactly this arrow.
            _CurSortCol = column;
            _CurAdorner = new SortAdorner(_CurSortCol, newDir);
            AdornerLayer.GetAdornerLayer(_CurSortCol).Add(_CurAdorner);
            // A SortDescription on Items sorts the view the ListView shows; the underlying item
            // source keeps its own order.
            ListViewPC.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));
        }

        /// <summary>
        /// Loops the progress animation by seeking one second in and playing again each time it
        /// ends, so the first second shows only on the first run. Position is set before Play so
        /// playback restarts from the new point.
        /// </summary>
        private void MediaElementProgressDetails_MediaEnded(object sender, RoutedEventArgs e)
        {
            MediaElementProgressDetails.Position = new TimeSpan(0, 0, 1);
            MediaElementProgressDetails.Play();
        }

        /// <summary>
        /// Edit handler for slot 1; the handlers for 2 to 12 below differ only in the index
        /// literal. ShowMarker runs before the dialog, so the slot is marked while EditDlgBox is
        /// open. The second constructor argument is always an empty string here.
        /// </summary>
        private void ButtonCheck1_Click(object sender, RoutedEventArgs e)
        {
            int i = 1;
            ShowMarker(i);

            EditDlgBox edit = new EditDlgBox(i, "");
            // ShowDialog blocks until the dialog closes, so DialogResult is read only after the
            // user has finished.
            edit.ShowDialog();

            // DialogResult is a nullable bool: null or false skips the refresh and leaves
            // gl_ChangesHaveBeenMade unchanged, while only true refreshes the slot texts and sets
            // the flag.
            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    // The flag is set after DisplayDescriptions and never cleared here, so one
                    // accepted edit keeps it true across later dialogs that return false.
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 2: the literal 2 goes to both ShowMarker and EditDlgBox, so the marker and the edit
        /// always refer to the same slot.
        /// </summary>
        private void ButtonCheck2_Click(object sender, RoutedEventArgs e)
        {
            int i = 2;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 3; as in every handler here, a false or null dialog result changes neither the
        /// descriptions nor the flag.
        /// </summary>
        private void ButtonCheck3_Click(object sender, RoutedEventArgs e)
        {
            int i = 3;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 4; a new EditDlgBox is built on each click, so this handler passes no dialog object
        /// from one edit to the next.
        /// </summary>
        private void ButtonCheck4_Click(object sender, RoutedEventArgs e)
        {
            int i = 4;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 5; the marker set by ShowMarker(5) is not undone in this handler, whatever the
        /// dialog result.
        /// </summary>
        private void ButtonCheck5_Click(object sender, RoutedEventArgs e)
        {
            int i = 5;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 6; DisplayDescriptions runs only on a true result, so an edit that returns false
        /// leaves the shown texts as they were.
        /// </summary>
        private void ButtonCheck6_Click(object sender, RoutedEventArgs e)
        {
            int i = 6;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 7; the index literal must match the button number, or the marker and the edit would
        /// go to another slot.
        /// </summary>
        private void ButtonCheck7_Click(object sender, RoutedEventArgs e)
        {
            int i = 7;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 8; same flow: mark, edit modally, then refresh and flag only on true.
        /// </summary>
        private void ButtonCheck8_Click(object sender, RoutedEventArgs e)
        {
            int i = 8;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 9; gl_ChangesHaveBeenMade is set only after DisplayDescriptions returns, so an
        /// exception there leaves the flag unset.
        /// </summary>
        private void ButtonCheck9_Click(object sender, RoutedEventArgs e)
        {
            int i = 9;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 10; it behaves exactly like slot 1 apart from the index.
        /// </summary>
        private void ButtonCheck10_Click(object sender, RoutedEventArgs e)
        {
            int i = 10;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 11; the nested HasValue and Value checks amount to a single edit.DialogResult ==
        /// true test.
        /// </summary>
        private void ButtonCheck11_Click(object sender, RoutedEventArgs e)
        {
            int i = 11;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }

        /// <summary>
        /// Slot 12, the last handler in this block, following the same mark, edit, refresh and flag
        /// pattern.
        /// </summary>
        private void ButtonCheck12_Click(object sender, RoutedEventArgs e)
        {
            int i = 12;
            ShowMarker(i);
            EditDlgBox edit = new EditDlgBox(i, "");

            edit.ShowDialog();

            if (edit.DialogResult.HasValue == true)
            {
                if (edit.DialogResult.Value)
                {
                    DisplayDescriptions();
                    gl_ChangesHaveBeenMade = true;
                }
            }
        }
        #endregion
    }
}
