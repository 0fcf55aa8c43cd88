/*
 * Switches the main window's result area between hidden and visible, changes the last two
 * separators of a MAC-style string from dashes to colons or back, sorts the PC list view by a
 * clicked column header, restarts the progress video from one second in when it ends, and opens an
 * explanation dialog for each of 24 checks. HideLabels hides every status image, detail field,
 * check text box and speed test field and disables the 24 check buttons. ShowLabels shows the same
 * detail, text box and speed test fields again but does not touch the images or buttons. Sorting
 * keeps its state between clicks in _CurSortCol and _CurAdorner, so each click's direction depends
 * on the click before it. The 24 click handlers each read one MyChecks entry by a fixed number
 * from 1 to 24 and show a modal ExplainDlgBox built from that entry.
 */
namespace PC_Check_Admin
{
    public partial class MainWindow
    {
        //##############################################################################
        private void HideLabels()
        //##############################################################################
        {
            // Ergebnis-Images ausblenden
            ImageCheck1OK.Visibility = System.Windows.Visibility.Hidden;
            // Visibility.Hidden makes an element invisible but keeps its layout slot, so the rows
            // do not shift or collapse while hidden and appear in the same place when shown again;
            // Collapsed would also give up the space.
            ImageCheck2OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck3OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck4OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck5OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck6OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck7OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck8OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck9OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck10OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck11OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck12OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck13OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck14OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck15OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck16OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck17OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck18OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck19OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck20OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck21OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck22OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck23OK.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck24OK.Visibility = System.Windows.Visibility.Hidden;

            // Every check number from 1 to 24 has one OK, one warning and one error image, 72
            // images in all. This block and the two around it hide all of them, so after
            // HideLabels no check row shows a status until other code makes one of its images
            // visible again.
            ImageCheck1Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck2Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck3Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck4Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck5Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck6Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck7Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck8Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck9Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck10Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck11Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck12Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck13Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck14Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck15Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck16Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck17Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck18Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck19Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck20Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck21Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck22Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck23Warning.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck24Warning.Visibility = System.Windows.Visibility.Hidden;

            // The error images are hidden the same way. ShowLabels sets none of the three image
            // sets back to visible, so all 72 images stay hidden after ShowLabels runs.
            ImageCheck1Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck2Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck3Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck4Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck5Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck6Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck7Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck8Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck9Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck10Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck11Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck12Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck13Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck14Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck15Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck16Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck17Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck18Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck19Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck20Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck21Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck22Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck23Error.Visibility = System.Windows.Visibility.Hidden;
            ImageCheck24Error.Visibility = System.Windows.Visibility.Hidden;

            // Windows-Details für PC, OS, IP, Mac-Adresse und Nutzernamen ausblenden
            LabelOsDesc.Visibility = System.Windows.Visibility.Hidden;
            // The detail labels, their text boxes, TextBoxDate and RectangleOldFile are hidden as
            // one group. ShowLabels makes this same set visible again, so a detail field added
            // here needs a matching line there to keep the two methods in step.
            LabelUserDesc.Visibility = System.Windows.Visibility.Hidden;
            LabelIpAddressDesc.Visibility = System.Windows.Visibility.Hidden;
            RectangleOldFile.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDate.Visibility = System.Windows.Visibility.Hidden;
            LabelMacAddressDesc.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDate.Visibility = System.Windows.Visibility.Hidden;
            TextBoxOsVersion.Visibility = System.Windows.Visibility.Hidden;
            TextBoxUser.Visibility = System.Windows.Visibility.Hidden;
            TextBoxIpAddress.Visibility = System.Windows.Visibility.Hidden;
            TextBoxMacAddress.Visibility = System.Windows.Visibility.Hidden;

            // Textboxen der Prüfungen ausblenden
            TextBoxDescCheck1.Visibility = System.Windows.Visibility.Hidden;
            // Description boxes for checks 1 to 24. Only their Visibility changes, so their text
            // is kept and reappears unchanged when ShowLabels shows them.
            TextBoxDescCheck2.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck3.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck4.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck5.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck6.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck7.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck8.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck9.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck10.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck11.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck12.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck13.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck14.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck15.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck16.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck17.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck18.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck19.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck20.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck21.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck22.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck23.Visibility = System.Windows.Visibility.Hidden;
            TextBoxDescCheck24.Visibility = System.Windows.Visibility.Hidden;

            // Textboxen der Prüfungen ausblenden
            TextBoxResultCheck1.Visibility = System.Windows.Visibility.Hidden;
            // Result boxes, one for each check, handled like the description boxes. Their contents
            // are untouched, so a box shows its old result again after ShowLabels unless other
            // code has written a new one in the meantime.
            TextBoxResultCheck2.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck3.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck4.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck5.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck6.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck7.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck8.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck9.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck10.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck11.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck12.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck13.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck14.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck15.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck16.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck17.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck18.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck19.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck20.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck21.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck22.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck23.Visibility = System.Windows.Visibility.Hidden;
            TextBoxResultCheck24.Visibility = System.Windows.Visibility.Hidden;

            // Internettest
            TextBoxSpeedtest.Visibility = System.Windows.Visibility.Hidden;
            // The speed test heading, the download and upload labels and their two value boxes are
            // hidden together. ShowLabels shows the same five elements again.
            LabelDownload.Visibility = System.Windows.Visibility.Hidden;
            LabelUpload.Visibility = System.Windows.Visibility.Hidden;
            TextBoxSpeedtestDownload.Visibility = System.Windows.Visibility.Hidden;
            TextBoxSpeedtestUpload.Visibility = System.Windows.Visibility.Hidden;

            // ---------------------------------------------------------------------------
            // ButtonEnabled der Prüfungen ausblenden, damit über diesen Button die Message
            // angezeigt werden kann
            ButtonCheck1.IsEnabled = false;
            // A disabled button raises no Click event. While these stay false, ButtonCheck1_Click
            // to ButtonCheck24_Click cannot run, and no explanation dialog opens until IsEnabled
            // is set back to true for that button. ShowLabels does not do this.
            ButtonCheck2.IsEnabled = false;
            ButtonCheck3.IsEnabled = false;
            ButtonCheck4.IsEnabled = false;
            ButtonCheck5.IsEnabled = false;
            ButtonCheck6.IsEnabled = false;
            ButtonCheck7.IsEnabled = false;
            ButtonCheck8.IsEnabled = false;
            ButtonCheck9.IsEnabled = false;
            ButtonCheck10.IsEnabled = false;
            ButtonCheck11.IsEnabled = false;
            ButtonCheck12.IsEnabled = false;
            ButtonCheck13.IsEnabled = false;
            ButtonCheck14.IsEnabled = false;
            ButtonCheck15.IsEnabled = false;
            ButtonCheck16.IsEnabled = false;
            ButtonCheck17.IsEnabled = false;
            ButtonCheck18.IsEnabled = false;
            ButtonCheck19.IsEnabled = false;
            ButtonCheck20.IsEnabled = false;
            ButtonCheck21.IsEnabled = false;
            ButtonCheck22.IsEnabled = false;
            ButtonCheck23.IsEnabled = false;
            ButtonCheck24.IsEnabled = false;
        } // HideLabels()


        //##############################################################################
        private void ShowLabels()
        //##############################################################################
        {
            // Windows-Details für PC, OS, IP, Mac-Adresse und Nutzernamen anzeigen
            LabelOsDesc.Visibility = System.Windows.Visibility.Visible;
            // ShowLabels mirrors the detail, text box and speed test parts of HideLabels. The 72
            // status images stay hidden and the 24 check buttons stay disabled after this call, so
            // each check's image and button must be turned on separately.
            LabelUserDesc.Visibility = System.Windows.Visibility.Visible;
            LabelIpAddressDesc.Visibility = System.Windows.Visibility.Visible;
            LabelMacAddressDesc.Visibility = System.Windows.Visibility.Visible;
            RectangleOldFile.Visibility = System.Windows.Visibility.Visible;
            TextBoxDate.Visibility = System.Windows.Visibility.Visible;
            TextBoxDate.Visibility = System.Windows.Visibility.Visible;
            TextBoxOsVersion.Visibility = System.Windows.Visibility.Visible;
            TextBoxUser.Visibility = System.Windows.Visibility.Visible;
            TextBoxIpAddress.Visibility = System.Windows.Visibility.Visible;
            TextBoxMacAddress.Visibility = System.Windows.Visibility.Visible;

            // Textboxen der Prüfungen anzeigen
            TextBoxDescCheck1.Visibility = System.Windows.Visibility.Visible;
            // All 24 description boxes are shown in one pass, whatever results exist. A row's
            // description is therefore visible even when none of that check's status images is
            // visible.
            TextBoxDescCheck2.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck3.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck4.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck5.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck6.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck7.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck8.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck9.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck10.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck11.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck12.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck13.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck14.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck15.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck16.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck17.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck18.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck19.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck20.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck21.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck22.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck23.Visibility = System.Windows.Visibility.Visible;
            TextBoxDescCheck24.Visibility = System.Windows.Visibility.Visible;

            // Textboxen der Prüfungen anzeigen
            TextBoxResultCheck1.Visibility = System.Windows.Visibility.Visible;
            // Result boxes are shown in the same pass. Since only Visibility is set here, each box
            // shows whatever text it held before HideLabels or whatever other code has written
            // since.
            TextBoxResultCheck2.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck3.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck4.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck5.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck6.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck7.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck8.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck9.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck10.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck11.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck12.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck13.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck14.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck15.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck16.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck17.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck18.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck19.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck20.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck21.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck22.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck23.Visibility = System.Windows.Visibility.Visible;
            TextBoxResultCheck24.Visibility = System.Windows.Visibility.Visible;

            // Internettest
            TextBoxSpeedtest.Visibility = System.Windows.Visibility.Visible;
            // The speed test block comes back as the same five elements that HideLabels hid, with
            // their values as they were.
            LabelDownload.Visibility = System.Windows.Visibility.Visible;
            LabelUpload.Visibility = System.Windows.Visibility.Visible;
            TextBoxSpeedtestDownload.Visibility = System.Windows.Visibility.Visible;
            TextBoxSpeedtestUpload.Visibility = System.Windows.Visibility.Visible;
        } // ShowLabels()


        //##############################################################################
        private string ReplaceMinusByColon(string MyText)
        //##############################################################################
        {
            // die letzte '-' in ':' umwandeln -> Negativbeispiel für Mac-Adressen
            int i = MyText.LastIndexOf("-");
            // Turns the last two dashes of the text into colons and leaves earlier dashes alone.
            // For example, "AA-BB-CC-DD-EE-FF" has its last dash at index 14, which gives
            // "AA-BB-CC-DD-EE:FF". The next search then finds index 11, which gives
            // "AA-BB-CC-DD:EE:FF". A null argument throws at the first LastIndexOf call, before
            // anything is changed.
            if (i > -1)
            {
                // Splices the colon in place of the dash. Substring(0, i) is everything before it
                // and Substring(i + 1) everything after it, so the length stays the same and all
                // other characters keep their positions.
                MyText = MyText.Substring(0, i) + ":" + MyText.Substring(i + 1);

                // die vorletzte '-' in ':' umwandeln -> Negativbeispiel für Mac-Adressen
                i = MyText.LastIndexOf("-");
                // The second search runs on the updated string. The last dash is now a colon, so
                // LastIndexOf returns the dash before it, which is the second-to-last one in the
                // original text.
                if (i > -1)
                {
                    MyText = MyText.Substring(0, i) + ":" + MyText.Substring(i + 1);
                } // if (i > -1)
            } // if (i > -1)
            // With no dash the input comes back unchanged. With exactly one dash only that dash
            // becomes a colon, because the second search returns -1. With more than two dashes
            // every dash before the last two stays a dash.
            return MyText;
        } // ReplaceMinusByColon(string MyText)


        //##############################################################################
        private string ReplaceColonByMinus(string MyText)
        //##############################################################################
        {
            // die letzte ':' in '-' umwandeln -> Positivbeispiel für Mac-Adressen
            int i = MyText.LastIndexOf(":");
            // Reverses ReplaceMinusByColon by turning the last two colons into dashes. For
            // example, "AA:BB:CC:DD:EE:FF" has its last colon at index 14, which gives
            // "AA:BB:CC:DD:EE-FF". The next colon is at index 11, which gives "AA:BB:CC:DD-EE-FF".
            // For an input that had dashes only, this method exactly undoes ReplaceMinusByColon,
            // because the two colons that method created are the last two colons in the text.
            if (i > -1)
            {
                // Same splice as in ReplaceMinusByColon. The string length is kept, only the one
                // character at index i changes.
                MyText = MyText.Substring(0, i) + "-" + MyText.Substring(i + 1);

                // die vorletzte ':' in '-' umwandeln -> Positivbeispiel für Mac-Adressen
                i = MyText.LastIndexOf(":");
                // Searches again in the already changed text, so this finds the colon before the
                // one just replaced.
                if (i > -1)
                {
                    MyText = MyText.Substring(0, i) + "-" + MyText.Substring(i + 1);
                } // if (i > -1)
            } // if (i > -1)
            // With no colon the text is returned as given, and with one colon only that one
            // becomes a dash.
            return MyText;
        } // public string ReplaceColonByMinus (string MyText)


        //##############################################################################
        private void SortClickListViewPC(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // The handler reads its column from the sender, so it must be attached to a
            // GridViewColumnHeader click. Any other sender makes column null, and reading
            // column.Tag on the next line then throws.
            System.Windows.Controls.GridViewColumnHeader column = sender as System.Windows.Controls.GridViewColumnHeader;
            // The header's Tag holds the name of the property to sort by. It is passed unchanged
            // as the property path of the SortDescription added at the end.
            string sSortBy = column.Tag as string;
            // On the very first click no column has been sorted yet, so there is no old arrow to
            // remove.
            if (_CurSortCol is not null)
            {
                // Removes the arrow adorner from the previously sorted header before a new one is
                // added, so at most one header shows a sort arrow at a time. This also holds when
                // the same header is clicked again, because that header gets a fresh adorner
                // below.
                System.Windows.Documents.AdornerLayer.GetAdornerLayer(_CurSortCol).Remove(_CurAdorner);
            } // if (null != _CurSortCol)
            // Clearing first keeps only one sort key active, so the list is always sorted by the
            // last clicked column alone (the first click also drops the start-up sort by date).
            ListViewPC.Items.SortDescriptions.Clear();

            // A newly clicked column always starts ascending. Only a repeated click on the current
            // column can switch the direction.
            System.ComponentModel.ListSortDirection newDir = System.ComponentModel.ListSortDirection.Ascending;

            // The && short-circuits, so on the first click, when _CurSortCol is null, _CurAdorner
            // is never read. Clicking the same header while it is ascending makes it descending.
            // Clicking it while it is descending fails this test and falls back to ascending, so
            // repeated clicks alternate: ascending, descending, ascending.
            if (_CurSortCol == column && _CurAdorner.Direction == newDir)
            {
                newDir = System.ComponentModel.ListSortDirection.Descending;
            } // if (_CurSortCol == column && _CurAdorner.Direction == newDir)
            // Remembers the clicked header so the next click can tell whether the same column was
            // hit again.
            _CurSortCol = column;
            // The new adorner stores newDir, and its Direction property is what the test above
            // reads on the next click. This adorner is therefore the only place where the current
            // sort direction is kept.
            _CurAdorner = new SortAdorner(_CurSortCol, newDir);
            // Attaches the arrow to the header's adorner layer. The same layer lookup is used for
            // removal on the next click, so adding and removing always act on one and the same
            // layer for a given header.
            System.Windows.Documents.AdornerLayer.GetAdornerLayer(_CurSortCol).Add(_CurAdorner);
            // Adding the single SortDescription makes the list view re-sort its items by the
            // tagged property in the chosen direction. Because the collection was cleared above,
            // this is the only sort key in effect.
            ListViewPC.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(sSortBy, newDir));
        } // SortClickListViewPC(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void MediaElementProgressDetails_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Position wieder am Anfang stellen
            MediaElementProgressDetails.Position = new System.TimeSpan(0, 0, 1);

            // Video von vorne beginnen
            MediaElementProgressDetails.Play();
        } // MediaElementProgressDetails_MediaEnded


        //##############################################################################
        private void ButtonCheck1_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // The fixed number 1 selects this check's entry in MyChecks and is also passed to
            // ExplainDlgBox as its third argument. The handlers use indexes 1 to 24, so entry 0 of
            // MyChecks is never read by them.
            int intResult = 1;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            // ShowDialog is modal. The main window waits here until the dialog is closed, and a
            // new dialog is built on every click, so no dialog state carries over from one click
            // to the next.
            explainDlgBox.ShowDialog();
        } // ButtonCheck1_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck2_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Same pattern as ButtonCheck1_Click with number 2. The number here must match the
            // button whose Click is wired to this handler, or the dialog would explain a different
            // check than the one clicked.
            int intResult = 2;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck2_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck3_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 3 reads MyChecks[3]. Headline and text are read at click time, so the dialog
            // shows whatever that entry holds at that moment.
            int intResult = 3;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck3_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck4_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 4. Title and the cancel button's caption are set by the object initializer
            // after the constructor has run, so they replace any values the constructor may have
            // given them.
            int intResult = 4;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck4_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck5_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 5;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck5_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck6_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 6. ButtonCancel = { Content = ... } does not assign a new button. It sets
            // Content on the button the dialog already has.
            int intResult = 6;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck6_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck7_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 7;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck7_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck8_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 8. The title and button caption go through gls with the same German keys in
            // every handler, so changing one of those strings means changing it in all 24
            // handlers.
            int intResult = 8;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck8_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck9_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 9;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck9_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck10_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 10. Every handler builds the dialog the same way, and the only value that
            // differs between handlers is this number.
            int intResult = 10;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck10_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck11_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 11;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck11_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck12_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 12. MyChecks must hold an entry at index 12 by the time this button can be
            // clicked, because the lookup happens before the dialog is built.
            int intResult = 12;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck12_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck13_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 13;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck13_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck14_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 14. This runs only while ButtonCheck14 is enabled, since HideLabels disables
            // it and a disabled button raises no Click.
            int intResult = 14;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck14_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck15_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 15;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck15_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck16_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 16 selects the sixteenth check's headline and text, and the same 16 is handed
            // to the dialog.
            int intResult = 16;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck16_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck17_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 17;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck17_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck18_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 18, same steps as the other handlers: look up the entry, build the dialog,
            // show it modally.
            int intResult = 18;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck18_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck19_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 19;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck19_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck20_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 20. The dialog is a local variable, so nothing keeps a reference to it after
            // ShowDialog returns.
            int intResult = 20;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck20_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck21_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 21;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck21_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck22_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 22. The index and the handler name have to stay in step when checks are
            // renumbered or added.
            int intResult = 22;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck22_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck23_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            int intResult = 23;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            explainDlgBox.ShowDialog();
        } // ButtonCheck23_Click(object sender, System.Windows.RoutedEventArgs e)


        //##############################################################################
        private void ButtonCheck24_Click(object sender, System.Windows.RoutedEventArgs e)
        //##############################################################################
        {
            // Number 24 is the highest index used, so MyChecks needs at least 25 entries (0 to 24)
            // for every handler to find its check.
            int intResult = 24;

            // Text-MessageBox anzeigen
            ExplainDlgBox explainDlgBox = new(MyChecks[intResult].ExplainHeadline, MyChecks[intResult].ExplainText, intResult)
            {
                Title = gls("Erklärung"),
                ButtonCancel = { Content = gls("Schließen") }
            };
            // As in the other handlers, control returns here only after the user has closed the
            // explanation dialog.
            explainDlgBox.ShowDialog();
        } // ButtonCheck24_Click(object sender, System.Windows.RoutedEventArgs e)
    } // public partial class MainWindow
} // namespace PC_Check_Admin
