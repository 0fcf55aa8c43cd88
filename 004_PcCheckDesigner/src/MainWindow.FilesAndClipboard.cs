/*
 * Manages the configuration files and the checks inside them from the main window. It creates,
 * deletes and renames files in gl_ConfigShare, where an empty Active value means the file is
 * stored as .icfg and any other value means .cfg. It copies a check into the in-memory
 * ClipboardCheck and pastes it into the next free slot of MyChecks. It also shows RTF help boxes
 * next to info images, handles the scope and mode combo boxes, and saves and restores the window
 * geometry. Edits made through these controls set gl_ChangesHaveBeenMade, and Window_Closing reads
 * that flag to decide whether SaveConfig must run before the window may close.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Resources;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Controls;


namespace PcCheckDesigner
{
    public partial class MainWindow : Window
    {
        #region Neue Konfigurationsdatei

        /// <summary>
        /// Hides the new-file hint and both markers, then opens the new-file dialog. Its copy-from
        /// list holds every config name in ListViewPC, in list order. After OK, the first list
        /// entry whose name equals the typed name is selected. If no entry matches, the selection
        /// stays as it was. ComboBoxScope is then reset to its first entry either way.
        /// </summary>
        private void NewConfigFile()
        {
            LabelNewFile.Visibility = Visibility.Hidden;
            ImageMarkerLeft.Visibility = Visibility.Hidden;
            ImageMarkerRight.Visibility = Visibility.Hidden;
            NewFileDlgBox dlg1 = new NewFileDlgBox();

            dlg1.Title = gls("Neue Datei");
            dlg1.TextBoxHeadline.Text = gls("Neue Konfigurationsdatei");
            dlg1.LabelCopyFrom.Content = gls("...kopieren von");
            dlg1.ButtonCancel.Content = gls("Abbrechen");

            // Only the names are handed to the dialog, so the dialog sees the list as it stood
            // when it opened.
            foreach (PcData pcdata in ListViewPC.Items)
            {
                dlg1.ComboBoxCopyFrom.Items.Add(pcdata.Configname);
            }

            dlg1.ShowDialog();

            if (dlg1.DialogResult != null) // cancel has NOT been clicked
            {
                if (dlg1.DialogResult.Value == true) // true, if okay is clicked
                {
                    try
                    {
                        // i follows the position in Items so it can be used as SelectedIndex. For
                        // example, a match on the third entry leaves i at 2.
                        int i = 0;
                        foreach (PcData pcdata in ListViewPC.Items)
                        {
                            if (pcdata.Configname == dlg1.TextBoxName.Text)
                            {
                                ListViewPC.SelectedIndex = i;
                                break;
                            }
                            i++;
                        }
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message);
                    }

                    //update GUI, because of add was clicked        
                    ComboBoxScope.SelectedIndex = 0;
                }
            }// cancel click

        }

        /// <summary>
        /// The hand cursor is set on the whole window, so MouseLeave must restore the arrow.
        /// </summary>
        private void LabelNewLine_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void LabelNewLine_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Clicking the label adds a check through AddCheck, the same as any other way of adding
        /// one.
        /// </summary>
        private void LabelNewLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddCheck();
        }

        #endregion

        #region Combobox Handling

        /// <summary>
        /// Maps the translated mode text onto the internal gl_Mode value.
        /// </summary>
        private void ComboBoxMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Focus() moves keyboard focus to the combo box and returns true when that succeeds.
            // Only then is the edit counted as a change.
            if (ComboBoxMode.Focus() == true)
            {
                //Detect changes and set Mouse back
                gl_ChangesHaveBeenMade = true;
            }

            // Both texts go through gls, so the comparison works in any UI language. A value that
            // matches neither text leaves gl_Mode unchanged.
            if (ComboBoxMode.SelectedValue.ToString() == gls("Ersetzen"))
                gl_Mode = "replace";

            if (ComboBoxMode.SelectedValue.ToString() == gls("Hinzufügen"))
                gl_Mode = "add";
        }


        #endregion

        #region HelpTexts

        /// <summary>
        /// The help text is an RTF fragment translated by gls. With 10 lines, ShowHelpText makes
        /// the box 200 pixels tall.
        /// </summary>
        private void ImageInfo1_MouseEnter(object sender, MouseEventArgs e)
        {
            ShowHelpText(ImageInfo1, gls(
                "\\fs18 \\b \\par Reihenfolge \\par \\b0 Bestimmen Sie die Reihenfolge, in der die " +
                "Konfigurationsdateien abgearbeitet werden. \\par \\par " +
                "\\b 1 \\b0 - als erstes \\par " +
                "\\b 999 \\b0 - als letztes \\par \\par " +
                "Spielt keine Rolle, wenn Sie nur eine einzige Konfigurationsdatei verwenden."), 10);
        }

        private void ImageInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            HideHelpText();
        }

        /// <summary>
        /// Places RichTextBoxInfo near the given image and fills it with the given RTF text. Its
        /// height is MyLines times 20 pixels, so 11 lines give 220.
        /// </summary>
        public void ShowHelpText(Image MyImage, string MyText, int MyLines)
        {
            //Replace \r with carriage return
            RichTextBoxInfo.Height = MyLines * 20;
            // Turns each two-character sequence backslash-r into a real carriage return before the
            // text is parsed.
            MyText = MyText.Replace(@"\r", "\r");
            Thickness margin;
            margin = MyImage.Margin;
            // The box sits 20 pixels right of and 20 pixels below the image's margin. If the box
            // plus 400 pixels would pass the window's right edge, left becomes the window width
            // minus twice the box width. For example, window 1200, box 300 and image left 700 give
            // 720+300+400=1420>1200, so left becomes 1200-600=600.
            double positionleft = margin.Left + 20;
            if (positionleft + RichTextBoxInfo.Width + 400 > this.Width)
                positionleft = this.Width - RichTextBoxInfo.Width - RichTextBoxInfo.Width;
            RichTextBoxInfo.Margin = new Thickness(positionleft, margin.Top + 20, 0, 0);
            RichTextBoxInfo.Visibility = Visibility.Visible;
            // The blocks are cleared first, and the selection then loads the UTF-8 bytes as RTF,
            // so the box shows only the new text.
            RichTextBoxInfo.Document.Blocks.Clear();
            MemoryStream mystream = new MemoryStream(Encoding.UTF8.GetBytes(MyText));
            RichTextBoxInfo.Selection.Load(mystream, DataFormats.Rtf);
        }

        /// <summary>
        /// Only the visibility changes. The old text stays until the next ShowHelpText clears it.
        /// </summary>
        private void HideHelpText()
        {
            RichTextBoxInfo.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Same as ImageInfo1, but with 11 lines, so the box is 220 pixels tall.
        /// </summary>
        private void ImageInfo2_MouseEnter(object sender, MouseEventArgs e)
        {
            ShowHelpText(ImageInfo2, gls(
                "\\fs18 \\b \\par Modus \\par \\b0 Bestimmen Sie die Art, wie die " +
                "Konfigurationsdateien angewendet werden. \\par \\par" +
                "\\b Ersetzen\\b0  - Die Checks dieser " +
                "Konfigurationsdatei ersetzen die vorher angewendeten." + "\\par" +
                "\\b Hinzufügen\\b0  - Die Checks dieser Konfigurationsdatei werden zu den " +
                "zuvor angewendeten Checks hinzugefügt. \\par \\par " +
                "Spielt keine Rolle, wenn Sie nur eine einzige Konfigurationsdatei verwenden."), 11);

        }
        private void ImageInfo2_MouseLeave(object sender, MouseEventArgs e)
        {
            HideHelpText();
        }

        /// <summary>
        /// The longest help text, with 22 lines, gives a 440-pixel box.
        /// </summary>
        private void ImageInfo3_MouseEnter(object sender, MouseEventArgs e)
        {
            ShowHelpText(ImageInfo3, gls(
                " \\fs18 \\b \\par Gültigkeit \\par \\b0 Bestimmen Sie, für wen diese Konfigurationsdatei gelten " +
                "soll. Es können mehrere Konfigurationsdateien beim " +
                "Benutzer angewendet werden, maximal 24 Checks.  \\par \\par " +
                "\\b immer \\b0 - Diese Konfigurationsdatei gilt immer, " +
                "sofern das Häkchen bei 'aktiv' gesetzt ist." + "\\par \\par " +
                "\\b Benutzer \\b0 - Geben Sie einen oder mehrere Benutzer durch Komma " +
                "getrennt an." + "\\par \\par " +
                "\\b Computer \\b0 - Geben Sie einen oder mehrere Computer durch Komma " +
                "getrennt an." + "\\par \\par " +
                "\\b AD-Gruppen \\b0 - Geben Sie eine oder mehrere AD-Gruppen durch Komma " +
                "getrennt an." + "\\par \\par " +
                "\\b IP-Adressen \\b0 - Geben Sie eine oder mehrere IP-Adressen durch Komma " +
                "getrennt an. Wildcard * ist am Ende erlaubt, zum " +
                "Beispiel 192.168.1.*" + "\\par \\par " +
                "\\b Datei existiert / nicht \\b0 - Geben Sie eine oder mehrere Dateien durch Komma " +
                "getrennt an." + "\\par \\par " +
                "\\b Verzeichnis existiert / nicht \\b0 - Geben Sie ein oder mehrere Verzeichnisse durch Komma " +
                "getrennt an."), 22);
        }

        #endregion

        #region ScopeChanged

        /// <summary>
        /// Shows TextBoxScope for every scope except "immer" and moves ImageInfo3 so it sits past
        /// whichever control is visible.
        /// </summary>
        private void ComboBoxScope_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue can be null while the combo box has no selection. Returning early
            // stops the ToString calls below from throwing.
            if (ComboBoxScope.SelectedValue == null)
                return;

            if (ComboBoxScope.Focus() == true)
            {
                //Detect changes and set Mouse back
                gl_ChangesHaveBeenMade = true;
            }

            // The translated "immer" means no target list is needed. The text box is hidden and
            // emptied, and the method returns before the box would be shown again.
            if (ComboBoxScope.SelectedValue.ToString() == gls("immer"))
            {
                TextBoxScope_Ausblenden();
                return;
            }

            TextBoxScope.Visibility = Visibility.Visible;
            // With the text box visible, the info image sits 508 pixels right of the combo box.
            // For example, a combo box left margin of 100 puts it at 608.
            SetImageRelativeToControl(ImageInfo3, ComboBoxScope, 508, 3);
        }

        /// <summary>
        /// Clearing the text means a later switch back to a listing scope starts from an empty box.
        /// The info image moves back to 146 pixels right of the combo box.
        /// </summary>
        private void TextBoxScope_Ausblenden()
        {
            TextBoxScope.Visibility = Visibility.Hidden;
            TextBoxScope.Text = "";
            SetImageRelativeToControl(ImageInfo3, ComboBoxScope, 146, 3);
        }

        #endregion

        #region SaveWindowPosition

        /// <summary>
        /// Uses only the Left and Top of the anchor's margin. The result is anchor left + xrel,
        /// anchor top + yrel, with zero right and bottom margins. A margin of (100, 50) with
        /// offsets (508, 3) gives (608, 53).
        /// </summary>
        public void SetImageRelativeToControl(Image MyControlToMove, Control MyControlToStay, int xrel, int yrel)
        {
            Thickness margin;
            margin = MyControlToStay.Margin;
            MyControlToMove.Margin = new Thickness(margin.Left + xrel, margin.Top + yrel, 0, 0);
        }

        /// <summary>
        /// When there are unsaved changes and the share is writable, SaveConfig must return true or
        /// the close is cancelled. In that case WriteWindowSize is skipped too. Without write
        /// access, changes are not saved and the window closes.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (gl_ChangesHaveBeenMade == true)
            {
                if (!gl_NoWriteAccess)
                {
                    bool mycontinue = SaveConfig();
                    if (mycontinue == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Geometry is written on every close that is not cancelled, whether or not anything
            // was saved.
            WriteWindowSize();
        }

        private void WriteWindowSize()
        {
            // The file order is width, height, left, top, and ReadWindowSize reads it in that same
            // order, so both sides must change together.
            double WindowWidth = this.Width;
            double WindowHeight = this.Height;
            double left = this.Left;
            double top = this.Top;

            try
            {
                // The file lives in gl_LocalConfigShare, not in gl_ConfigShare, and false
                // overwrites it. Values are written with the current culture's ToString, and
                // ReadWindowSize parses them the same way. Any exception is ignored, so a failed
                // write leaves the old file or none.
                StreamWriter MyStreamWriter = new StreamWriter(gl_LocalConfigShare + "\\PC-Check-Designer-WindowSize.txt", false, Encoding.Default);

                MyStreamWriter.WriteLine(WindowWidth.ToString());
                MyStreamWriter.WriteLine(WindowHeight.ToString());
                MyStreamWriter.WriteLine(left.ToString());
                MyStreamWriter.WriteLine(top.ToString());
                MyStreamWriter.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Restores width, height, left and top from the file written by WriteWindowSize.
        /// </summary>
        private void ReadWindowSize()
        {
            double WindowWidth = 0;
            double WindowHeight = 0;
            double left = 0;
            double top = 0;

            try
            {
                StreamReader MyStreamReader = new StreamReader(gl_LocalConfigShare + "\\PC-Check-Designer-WindowSize.txt", Encoding.Default);

                // All four values are parsed before any is applied. A missing file, a missing line
                // (ReadLine returns null) or a bad number throws, so the window is never left
                // partly restored from the file.
                WindowWidth = double.Parse(MyStreamReader.ReadLine());
                WindowHeight = double.Parse(MyStreamReader.ReadLine());
                left = double.Parse(MyStreamReader.ReadLine());
                top = double.Parse(MyStreamReader.ReadLine());

                MyStreamReader.Close();

                // The position is clamped only when gl_UseSecondScreen is false. A left past the
                // primary screen's width, such as 2000 on a 1920-pixel screen, becomes 0, as does
                // a negative left. A negative top becomes 0. Width and height are never clamped.
                if (gl_UseSecondScreen == false)
                {
                    double screenWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
                    if (left > screenWidth)
                        left = 0;
                    if (left < 0)
                        left = 0;

                    if (top < 0) // because title gets lost
                        top = 0;
                }

                // Applied only after parsing and clamping have succeeded.
                this.Width = WindowWidth;
                this.Height = WindowHeight;
                this.Left = left;
                this.Top = top;
            }
            catch (Exception)
            {
                // On any failure only Height and Top are set, and Width and Left keep their values
                // from before the call.
                this.Height = 760;
                this.Top = 10;
            }
        }

        #endregion

        /// <summary>
        /// Fills the button dialog with the current texts and programs of the five user buttons and
        /// the explain-button text, and translates every label through gls.
        /// </summary>
        private void ButtonNewButton_Click(object sender, RoutedEventArgs e)
        {
            NewButtonDlgBox dlg = new NewButtonDlgBox();

            dlg.TextBoxButton1Text.Text = gl_UserButton1Text;
            dlg.TextBoxButton1Program.Text = gl_UserButton1Program;

            dlg.TextBoxButton2Text.Text = gl_UserButton2Text;
            dlg.TextBoxButton2Program.Text = gl_UserButton2Program;

            dlg.TextBoxButton3Text.Text = gl_UserButton3Text;
            dlg.TextBoxButton3Program.Text = gl_UserButton3Program;

            dlg.TextBoxButton4Text.Text = gl_UserButton4Text;
            dlg.TextBoxButton4Program.Text = gl_UserButton4Program;

            dlg.TextBoxButton5Text.Text = gl_UserButton5Text;
            dlg.TextBoxButton5Program.Text = gl_UserButton5Program;

            dlg.TextBoxExplainButtonsText.Text = gl_ExplainButtonsText;

            dlg.Title = gls("Buttons bearbeiten");
            dlg.TextBoxCheck.Text = gls("Buttons bearbeiten");
            dlg.TextBoxDescription.Text = gls("Bearbeiten Sie die Schaltflächen, "
                                              + "die dem Anwender im unteren "
                                              + "Bereich zur Verfügung stehen.");
            dlg.LabelButton1Text.Content = gls("Text 1. Button");
            dlg.LabelButton2Text.Content = gls("Text 2. Button");
            dlg.LabelButton3Text.Content = gls("Text 3. Button");
            dlg.LabelButton4Text.Content = gls("Text 4. Button");
            dlg.LabelButton5Text.Content = gls("Text 5. Button");
            dlg.LabelButton1Program.Content = gls("Programm 1. Button");
            dlg.LabelButton2Program.Content = gls("Programm 2. Button");
            dlg.LabelButton3Program.Content = gls("Programm 3. Button");
            dlg.LabelButton4Program.Content = gls("Programm 4. Button");
            dlg.LabelButton5Program.Content = gls("Programm 5. Button");
            dlg.LabelExplainButtonText.Content = gls("Text für Erklärungs-Buttons");
            dlg.ButtonCancel.Content = gls("Abbrechen");
            dlg.TextBlockManual.Text = gls("Anleitung");

            dlg.ShowDialog();

            // Only a DialogResult of true triggers SaveConfig. Any other outcome saves nothing
            // from here.
            if (dlg.DialogResult != null) // cancel has NOT been clicked
            {
                if (dlg.DialogResult.Value == true) // true, if okay is clicked
                    SaveConfig();
            }
        }

        /// <summary>
        /// As with the combo boxes, a change counts only when the box can take focus. This keeps
        /// text set by code from being counted.
        /// </summary>
        private void TextBoxOrder_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (TextBoxOrder.Focus() == true)
            {
                //Detect changes and set Mouse back
                gl_ChangesHaveBeenMade = true;
            }
        }

        /// <summary>
        /// The text-change flag is always set. When the key-down flag is also set, both are cleared
        /// so the next pair starts fresh, and a change is recorded.
        /// </summary>
        private void TextBoxScope_TextChanged(object sender, TextChangedEventArgs e)
        {
            gl_ScopeChangeDetectedViaTextChange = true;
            if (gl_ScopeChangeDetectedViaKeyDown == true && gl_ScopeChangeDetectedViaTextChange == true)
            {
                gl_ScopeChangeDetectedViaKeyDown = false;
                gl_ScopeChangeDetectedViaTextChange = false;
                gl_ChangesHaveBeenMade = true;
            }


            // Independently of the flag pair, any text change while the box has focus also counts
            // as a change.
            if (TextBoxScope.IsFocused == true)
            {
                //Detect changes and set Mouse back
                gl_ChangesHaveBeenMade = true;
            }
        }

        /// <summary>
        /// A click that can focus the box sets gl_SavedManually as well as marking the file as
        /// changed.
        /// </summary>
        private void CheckBoxActive_Click(object sender, RoutedEventArgs e)
        {
            if (CheckBoxActive.Focus() == true)
            {
                gl_SavedManually = true;
                gl_ChangesHaveBeenMade = true;
            }
        }

        #region Delete File

        private void ImageDeleteFile_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DeleteCfgFile();
        }

        /// <summary>
        /// Deletes the selected configuration's files and removes its entry. If several items are
        /// selected, the last one enumerated wins.
        /// </summary>
        private void DeleteCfgFile()
        {
            // Load file which should be deleted
            string configname = "";
            string active = "";
            PcData itemremove = null;

            // With nothing selected, configname and active stay empty and itemremove stays null.
            foreach (PcData pcdata in ListViewPC.SelectedItems)
            {
                configname = pcdata.Configname;
                active = pcdata.Active;
                itemremove = pcdata;
            }

            // A non-empty Active value marks an active (.cfg) configuration, which must be set
            // inactive before it can be deleted.
            if (active != "")
            {
                msg(gls("Diese Konfiguration ist aktiv. Setzen Sie sie vor dem Löschen zunächst auf inaktiv."));
                return;
            }

            // ToLower makes the protection of "default" case-insensitive, so "Default" is refused
            // too.
            if (configname.ToLower() == "default")
            {
                msg(gls("Konfiguration 'default' kann nicht gelöscht werden."));
                return;
            }


            if (MessageBox.Show(gls("Konfigurationsdatei '") + configname + gls("' löschen?"),
                                gls("Löschen bestätigen"),
                                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // gl_FileIsBeeingDeleted stays true across the file deletion, the collection
                // removal and the reselection, and is cleared only after all three.
                gl_FileIsBeeingDeleted = true;
                try
                {
                    // Both .cfg and .icfg under this name are deleted if present. A failed delete
                    // is shown, but the entry is still removed from the collection below.
                    if (File.Exists(gl_ConfigShare + @"\" + configname + ".cfg"))
                        File.Delete(gl_ConfigShare + @"\" + configname + ".cfg");
                    if (File.Exists(gl_ConfigShare + @"\" + configname + ".icfg"))
                        File.Delete(gl_ConfigShare + @"\" + configname + ".icfg");
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                try
                {
                    // Exceptions from the removal are ignored, so the flag reset and reselection
                    // below still run.
                    _PcCollection.Remove(itemremove);
                }
                catch (Exception)
                {

                }

                // Selecting the first remaining entry keeps the list from being left without a
                // selection. An empty list keeps none.
                if (ListViewPC.Items.Count > 0)
                {
                    ListViewPC.SelectedIndex = 0;
                }
                gl_FileIsBeeingDeleted = false;
                gl_TimerCounter100++;
            }

        }

        #endregion

        #region Rename File

        private void ImageRenameFile_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RenameCfgFile();
        }

        /// <summary>
        /// Renames the selected configuration's file, keeping its extension, then reloads the list
        /// and reselects by name.
        /// </summary>
        private void RenameCfgFile()
        {
            // Load file which should be renamed
            string configname = "";
            string active = "";

            // As in DeleteCfgFile, the last selected item supplies the name and the Active value.
            foreach (PcData pcdata in ListViewPC.SelectedItems)
            {
                configname = pcdata.Configname;
                active = pcdata.Active;
            }

            RenameFileDlgBox dlg = new RenameFileDlgBox();
            dlg.TextBoxName.Text = configname;
            dlg.Title = gls("Konfigurationsdatei umbenennen");
            dlg.TextBoxHeadline.Text = gls("Konfigurationsdatei umbenennen");
            dlg.LabelName.Content = gls("Neuer Name");
            dlg.ButtonCancel.Content = gls("Abbrechen");

            dlg.ShowDialog();

            if (dlg.DialogResult != null) // cancel has NOT been clicked
            {
                if (dlg.DialogResult.Value == true) // true, if okay is clicked
                    try
                    {
                        // An empty Active value means the file is stored as .icfg; the extension
                        // is kept, so renaming never changes the active state. File.Move refuses a
                        // name taken in the same state, and this refuses one taken in the other.
                        if ((active == "" && File.Exists(gl_ConfigShare + @"\" + dlg.TextBoxName.Text + ".cfg")) ||
                            (active != "" && File.Exists(gl_ConfigShare + @"\" + dlg.TextBoxName.Text + ".icfg")))
                        {
                            msg(gls("Eine Konfigurationsdatei mit diesem Namen ist bereits vorhanden. Bitte wählen Sie einen anderen Namen."));
                            // Returning from inside the try also skips Einlesen and the
                            // reselection below, so the list stays as it was.
                            return;
                        }
                        if (active == "")
                        {
                            // File.Move throws if the source is missing or the target name exists,
                            // and the message box below shows that error.
                            File.Move(gl_ConfigShare + @"\" + configname + ".icfg", gl_ConfigShare + @"\" + dlg.TextBoxName.Text + ".icfg");
                        }
                        else
                        {
                            File.Move(gl_ConfigShare + @"\" + configname + ".cfg", gl_ConfigShare + @"\" + dlg.TextBoxName.Text + ".cfg");
                        }
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message);
                    }
            }

            // Reload data
            Einlesen();


            // Runs whether or not the rename happened. The first entry whose name equals the
            // dialog text is selected. If none matches, the selection stays as Einlesen left it.
            int i = 0;
            foreach (PcData pcdata in ListViewPC.Items)
            {
                if (pcdata.Configname == dlg.TextBoxName.Text)
                {
                    ListViewPC.SelectedIndex = i;
                    break;
                }
                i++;
            }

        }

        #endregion

        /// <summary>
        /// Copies check nr field by field into ClipboardCheck, an object held in memory, so the
        /// Windows clipboard is not used. Because each field is assigned separately, assigning a
        /// new value to a field of MyChecks[nr] later does not change what is pasted.
        /// </summary>
        private void CopyCheckToClipboard(int nr)
        {
            // The marker shows the user which check was copied.
            ShowMarker(nr);

            // nr is the 1-based slot that the copy buttons pass, from 1 to 24.
            ClipboardCheck.Nummer = MyChecks[nr].Nummer;
            ClipboardCheck.Type = MyChecks[nr].Type;

            ClipboardCheck.LabelDescText = MyChecks[nr].LabelDescText;
            ClipboardCheck.LabelResultText = MyChecks[nr].LabelResultText;
            ClipboardCheck.ResultDouble = MyChecks[nr].ResultDouble;
            ClipboardCheck.LabelButtonText = MyChecks[nr].LabelButtonText;
            ClipboardCheck.WarningValue = MyChecks[nr].WarningValue;
            ClipboardCheck.ErrorValue = MyChecks[nr].ErrorValue;
            ClipboardCheck.UserDefined1 = MyChecks[nr].UserDefined1;

            ClipboardCheck.ExplainHeadline = MyChecks[nr].ExplainHeadline;
            ClipboardCheck.ExplainText = MyChecks[nr].ExplainText;
            ClipboardCheck.ExplainLink = MyChecks[nr].ExplainLink;
            ClipboardCheck.ExplainLink1Text = MyChecks[nr].ExplainLink1Text;
            ClipboardCheck.ExplainLink2Text = MyChecks[nr].ExplainLink2Text;
            ClipboardCheck.ExplainLink3Text = MyChecks[nr].ExplainLink3Text;
            ClipboardCheck.ExplainLink1Program = MyChecks[nr].ExplainLink1Program;
            ClipboardCheck.ExplainLink2Program = MyChecks[nr].ExplainLink2Program;
            ClipboardCheck.ExplainLink3Program = MyChecks[nr].ExplainLink3Program;

            ClipboardCheck.TcpPort = MyChecks[nr].TcpPort;
            ClipboardCheck.Host = MyChecks[nr].Host;
            ClipboardCheck.Service = MyChecks[nr].Service;
            ClipboardCheck.Process = MyChecks[nr].Process;
            ClipboardCheck.AdGroup = MyChecks[nr].AdGroup;
            ClipboardCheck.Url1 = MyChecks[nr].Url1;
            ClipboardCheck.Url2 = MyChecks[nr].Url2;
            ClipboardCheck.Url3 = MyChecks[nr].Url3;

            ClipboardCheck.Drives = MyChecks[nr].Drives;
            ClipboardCheck.Devices = MyChecks[nr].Devices;
            ClipboardCheck.WindowTitle = MyChecks[nr].WindowTitle;
            ClipboardCheck.Wlans = MyChecks[nr].Wlans;
            ClipboardCheck.Certificates = MyChecks[nr].Certificates;
            ClipboardCheck.RegistryKey = MyChecks[nr].RegistryKey;
            ClipboardCheck.RegistryAttribute = MyChecks[nr].RegistryAttribute;
            ClipboardCheck.RegistryExpected = MyChecks[nr].RegistryExpected;
            ClipboardCheck.Filename = MyChecks[nr].Filename;
            ClipboardCheck.Foldername = MyChecks[nr].Foldername;
            ClipboardCheck.LocalGroup = MyChecks[nr].LocalGroup;
            ClipboardCheck.RegistryKey = MyChecks[nr].RegistryKey;
            ClipboardCheck.RegistryAttribute = MyChecks[nr].RegistryAttribute;
            ClipboardCheck.RegistryExpected = MyChecks[nr].RegistryExpected;
            ClipboardCheck.FileContent = MyChecks[nr].FileContent;

            ClipboardCheck.Reverse = MyChecks[nr].Reverse;

            ClipboardCheck.EventlogType = MyChecks[nr].EventlogType;
            ClipboardCheck.EventlogSeverity = MyChecks[nr].EventlogSeverity;
            ClipboardCheck.EventlogIds = MyChecks[nr].EventlogIds;
            ClipboardCheck.EventlogTimerange = MyChecks[nr].EventlogTimerange;

            ClipboardCheck.ExpectedText = MyChecks[nr].ExpectedText;

            ClipboardCheck.Command = MyChecks[nr].Command;

            ClipboardCheck.AlternateOkText = MyChecks[nr].AlternateOkText;
            ClipboardCheck.AlternateErrorText = MyChecks[nr].AlternateErrorText;
            ClipboardCheck.AlwaysShowExplainButton = MyChecks[nr].AlwaysShowExplainButton;
            ClipboardCheck.ExplainButtonsText = MyChecks[nr].ExplainButtonsText;
            ClipboardCheck.LargeWindow = MyChecks[nr].LargeWindow;
            ClipboardCheck.ShowUniversalWindow = MyChecks[nr].ShowUniversalWindow;
        }

        /// <summary>
        /// Appends the check held in ClipboardCheck as a new last check, then saves and redraws.
        /// </summary>
        private void ButtonPaste_Click(object sender, RoutedEventArgs e)
        {
            // 24 is the limit on checks in one file, so a full file is refused before anything
            // changes.
            if (gl_Count >= 24)
            {
                msg(gls("Sie haben bereits 24 Checks konfiguriert."));
                return;
            }

            // LabelDescText stays null until the first copy, so null is taken to mean that nothing
            // has been copied yet.
            if (ClipboardCheck.LabelDescText == null)
            {
                msg(gls("In der Zwischenablage befinden sich keine geeigneten Daten. " +
                      "Klicken Sie auf 'Kopieren', um einen Check in die Zwischenablage zu kopieren."));
                return;
            }

            //Keine Kopie, Zwischenablage darf nicht geändert werden; grundsätzlich ist nun gl_Count+1 gemeint

            gl_Count++;
            // gl_Count is raised first, so MyChecks[gl_Count] is the new slot. With 5 checks,
            // gl_Count becomes 6 and slot 6 is filled. gl_CheckCount is raised alongside it.
            gl_CheckCount++;

            // Nummer is copied as well, so the pasted check carries the source check's Nummer.
            MyChecks[gl_Count].Nummer = ClipboardCheck.Nummer;
            MyChecks[gl_Count].Type = ClipboardCheck.Type;

            MyChecks[gl_Count].LabelDescText = ClipboardCheck.LabelDescText;
            MyChecks[gl_Count].LabelResultText = ClipboardCheck.LabelResultText;
            MyChecks[gl_Count].ResultDouble = ClipboardCheck.ResultDouble;
            MyChecks[gl_Count].LabelButtonText = ClipboardCheck.LabelButtonText;
            MyChecks[gl_Count].WarningValue = ClipboardCheck.WarningValue;
            MyChecks[gl_Count].ErrorValue = ClipboardCheck.ErrorValue;
            MyChecks[gl_Count].UserDefined1 = ClipboardCheck.UserDefined1;

            MyChecks[gl_Count].ExplainHeadline = ClipboardCheck.ExplainHeadline;
            MyChecks[gl_Count].ExplainText = ClipboardCheck.ExplainText;
            MyChecks[gl_Count].ExplainLink = ClipboardCheck.ExplainLink;
            MyChecks[gl_Count].ExplainLink1Text = ClipboardCheck.ExplainLink1Text;
            MyChecks[gl_Count].ExplainLink2Text = ClipboardCheck.ExplainLink2Text;
            MyChecks[gl_Count].ExplainLink3Text = ClipboardCheck.ExplainLink3Text;
            MyChecks[gl_Count].ExplainLink1Program = ClipboardCheck.ExplainLink1Program;
            MyChecks[gl_Count].ExplainLink2Program = ClipboardCheck.ExplainLink2Program;
            MyChecks[gl_Count].ExplainLink3Program = ClipboardCheck.ExplainLink3Program;

            MyChecks[gl_Count].TcpPort = ClipboardCheck.TcpPort;
            MyChecks[gl_Count].Host = ClipboardCheck.Host;
            MyChecks[gl_Count].Service = ClipboardCheck.Service;
            MyChecks[gl_Count].Process = ClipboardCheck.Process;
            MyChecks[gl_Count].AdGroup = ClipboardCheck.AdGroup;
            MyChecks[gl_Count].Url1 = ClipboardCheck.Url1;
            MyChecks[gl_Count].Url2 = ClipboardCheck.Url2;
            MyChecks[gl_Count].Url3 = ClipboardCheck.Url3;
            MyChecks[gl_Count].Drives = ClipboardCheck.Drives;
            MyChecks[gl_Count].Devices = ClipboardCheck.Devices;
            MyChecks[gl_Count].WindowTitle = ClipboardCheck.WindowTitle;
            MyChecks[gl_Count].Wlans = ClipboardCheck.Wlans;
            MyChecks[gl_Count].Certificates = ClipboardCheck.Certificates;
            MyChecks[gl_Count].RegistryKey = ClipboardCheck.RegistryKey;
            MyChecks[gl_Count].RegistryAttribute = ClipboardCheck.RegistryAttribute;
            MyChecks[gl_Count].RegistryExpected = ClipboardCheck.RegistryExpected;
            MyChecks[gl_Count].Filename = ClipboardCheck.Filename;
            MyChecks[gl_Count].Foldername = ClipboardCheck.Foldername;
            MyChecks[gl_Count].LocalGroup = ClipboardCheck.LocalGroup;
            MyChecks[gl_Count].FileContent = ClipboardCheck.FileContent;

            MyChecks[gl_Count].Reverse = ClipboardCheck.Reverse;

            MyChecks[gl_Count].EventlogType = ClipboardCheck.EventlogType;
            MyChecks[gl_Count].EventlogSeverity = ClipboardCheck.EventlogSeverity;
            MyChecks[gl_Count].EventlogIds = ClipboardCheck.EventlogIds;
            MyChecks[gl_Count].EventlogTimerange = ClipboardCheck.EventlogTimerange;

            MyChecks[gl_Count].ExpectedText = ClipboardCheck.ExpectedText;

            MyChecks[gl_Count].Command = ClipboardCheck.Command;

            MyChecks[gl_Count].AlternateOkText = ClipboardCheck.AlternateOkText;
            MyChecks[gl_Count].AlternateErrorText = ClipboardCheck.AlternateErrorText;
            MyChecks[gl_Count].AlwaysShowExplainButton = ClipboardCheck.AlwaysShowExplainButton;
            MyChecks[gl_Count].ExplainButtonsText = ClipboardCheck.ExplainButtonsText;
            MyChecks[gl_Count].LargeWindow = ClipboardCheck.LargeWindow;
            MyChecks[gl_Count].ShowUniversalWindow = ClipboardCheck.ShowUniversalWindow;

            //Save results
            SaveConfig();

            //Update GUI
            DisplayDescriptions();
            // SaveConfig writes the new check before DisplayDescriptions redraws the list, and the
            // marker then points at the pasted slot.
            ShowMarker(gl_Count);
        }


        /// <summary>
        /// Each of the 24 copy buttons passes its own fixed row number to CopyCheckToClipboard.
        /// </summary>
        private void ButtonCopy1_Click(object sender, RoutedEventArgs e)
        {
            int nr = 1;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy2_Click(object sender, RoutedEventArgs e)
        {
            int nr = 2;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy3_Click(object sender, RoutedEventArgs e)
        {
            int nr = 3;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy4_Click(object sender, RoutedEventArgs e)
        {
            int nr = 4;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy5_Click(object sender, RoutedEventArgs e)
        {
            int nr = 5;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy6_Click(object sender, RoutedEventArgs e)
        {
            int nr = 6;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy7_Click(object sender, RoutedEventArgs e)
        {
            int nr = 7;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy8_Click(object sender, RoutedEventArgs e)
        {
            int nr = 8;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy9_Click(object sender, RoutedEventArgs e)
        {
            int nr = 9;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy10_Click(object sender, RoutedEventArgs e)
        {
            int nr = 10;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy11_Click(object sender, RoutedEventArgs e)
        {
            int nr = 11;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy12_Click(object sender, RoutedEventArgs e)
        {
            int nr = 12;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy13_Click(object sender, RoutedEventArgs e)
        {
            int nr = 13;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy14_Click(object sender, RoutedEventArgs e)
        {
            int nr = 14;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy15_Click(object sender, RoutedEventArgs e)
        {
            int nr = 15;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy16_Click(object sender, RoutedEventArgs e)
        {
            int nr = 16;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy17_Click(object sender, RoutedEventArgs e)
        {
            int nr = 17;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy18_Click(object sender, RoutedEventArgs e)
        {
            int nr = 18;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy19_Click(object sender, RoutedEventArgs e)
        {
            int nr = 19;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy20_Click(object sender, RoutedEventArgs e)
        {
            int nr = 20;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy21_Click(object sender, RoutedEventArgs e)
        {
            int nr = 21;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy22_Click(object sender, RoutedEventArgs e)
        {
            int nr = 22;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy23_Click(object sender, RoutedEventArgs e)
        {
            int nr = 23;
            CopyCheckToClipboard(nr);
        }

        private void ButtonCopy24_Click(object sender, RoutedEventArgs e)
        {
            int nr = 24;
            CopyCheckToClipboard(nr);
        }

        /// <summary>
        /// Checks a directory on a worker thread and waits at most 2 seconds, so an unreachable
        /// network path cannot hold up the caller for longer.
        /// </summary>
        public bool pathExists(string path)
        {
            // Create a flag to see if the ping thread ran to completion.
            bool exists = true;

            // The lambda writes the captured exists variable, which Join makes visible once the
            // thread finishes in time.
            Thread testpath = new Thread(delegate() { exists = Directory.Exists(path); });
            testpath.Start(); //Start the test

            // Wait exactly 2 seconds for the response.
            if (!testpath.Join(2000))
            {
                // On timeout the result is false, whatever the thread would have found, and the
                // thread is aborted.
                exists = false;
                testpath.Abort();
            }
            return exists;
        }

        /// <summary>
        /// If gl_ConfigShare cannot be reached within pathExists' 2-second limit, the user is
        /// warned and gl_ConfigShare is switched to gl_LocalConfigShare. All later file operations
        /// in this window then use the local folder.
        /// </summary>
        private void CheckForConfigShareExistence()
        {
            // Check whether configshare exists
            if (pathExists(gl_ConfigShare) == false)
            {
                MessageBox.Show(gls("Der Pfad '") + gl_ConfigShare + gls("' wurde nicht gefunden.") +
                        Environment.NewLine + Environment.NewLine +
                        gls("Es wird auf den lokalen Pfad für Konfigurationsdateien zugegriffen."), "PC-Check Designer", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                gl_ConfigShare = gl_LocalConfigShare;
                if (!Directory.Exists(gl_LocalConfigShare))
                {
                    try
                    {
                        // The local folder is created only if it is missing. A failure is shown,
                        // but the switch to the local path stays.
                        Directory.CreateDirectory(gl_LocalConfigShare);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message);
                    }
                }
            }
        }

        private void CheckBoxSpeedtest_Checked(object sender, RoutedEventArgs e)
        {
            // The speedtest button is disabled while its checkbox is ticked and enabled again when
            // it is cleared; either way the file counts as changed, except while a file is loaded,
            // as ListViewPC_SelectionChanged clears the flag at its end.
            ButtonCheckNetworkSpeedtest.IsEnabled = false;
            gl_ChangesHaveBeenMade = true;
        }

        /// <summary>
        /// Mirrors CheckBoxSpeedtest_Checked: the speedtest button is enabled again and the file is
        /// marked as changed.
        /// </summary>
        private void CheckBoxSpeedtest_Unchecked(object sender, RoutedEventArgs e)
        {
            ButtonCheckNetworkSpeedtest.IsEnabled = true;
            gl_ChangesHaveBeenMade = true;
        }

    }
}
