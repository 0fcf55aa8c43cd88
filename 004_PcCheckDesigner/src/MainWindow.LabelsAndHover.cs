/*
 * Sets up the designer window's user-facing text and the mouse behaviour of its "add
 * configuration" and "add check" controls, and starts the related executables. SetLabelsAndButtons
 * passes every German source string through gls and assigns the result to a control's Content,
 * Text, Header or ToolTip. The hover handlers come in enter/leave pairs that share the window's
 * Cursor and the foreground brushes of LabelAddConfig, TextBlockNewCheck and TextBlockNewCheckTop,
 * so each leave handler has to restore exactly what its enter handler changed. Click handlers
 * forward to NewConfigFile, AddCheck, RunTest or StartProcess, and RunTest builds its command line
 * from the current ListViewPC selection, owndir and gl_ConfigShare.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Security.Principal;
using System.Windows.Threading;
using System.ServiceProcess;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Assigns the display text of every fixed control in one pass by running each German
        /// source string through gls. Controls added to the XAML need a line here, or they keep
        /// whatever text the XAML gives them.
        /// </summary>
        private void SetLabelsAndButtons()
        {
            LabelAddConfig.Content = gls("Konfiguration hinzufügen");
            CheckBoxActive.Content = gls("aktiv");
            LabelOrder.Content = gls("Reihenfolge:");
            LabelScope.Content = gls("Gültigkeit:");
            LabelMode.Content = gls("Modus:");
            // The leading and trailing spaces are passed to gls unchanged and widen the label's
            // clickable text area.
            LabelNewLine.Content = gls("  Hier klicken, um Check hinzuzufügen  ");
            // In WPF button content an underscore marks the access key, so this button can be
            // triggered with Alt plus the following letter; a translated string without an
            // underscore leaves the button without one.
            ButtonPaste.Content = gls("_Einfügen");
            ButtonNewButton.Content = gls("_Buttons bearbeiten...");
            ButtonScripts.Content = gls("Skripte und Alarme...");
            ButtonCommandline.Content = gls("Kommandozeile...");
            ButtonRunTest.Content = gls("Konfiguration _testen");
            // Twenty-four numbered edit buttons, one per check row from 1 to 24, all receive the
            // same caption.
            ButtonCheck1.Content = gls("Bearbeiten");
            ButtonCheck2.Content = gls("Bearbeiten");
            ButtonCheck3.Content = gls("Bearbeiten");
            ButtonCheck4.Content = gls("Bearbeiten");
            ButtonCheck5.Content = gls("Bearbeiten");
            ButtonCheck6.Content = gls("Bearbeiten");
            ButtonCheck7.Content = gls("Bearbeiten");
            ButtonCheck8.Content = gls("Bearbeiten");
            ButtonCheck9.Content = gls("Bearbeiten");
            ButtonCheck10.Content = gls("Bearbeiten");
            ButtonCheck11.Content = gls("Bearbeiten");
            ButtonCheck12.Content = gls("Bearbeiten");
            ButtonCheck13.Content = gls("Bearbeiten");
            ButtonCheck14.Content = gls("Bearbeiten");
            ButtonCheck15.Content = gls("Bearbeiten");
            ButtonCheck16.Content = gls("Bearbeiten");
            ButtonCheck17.Content = gls("Bearbeiten");
            ButtonCheck18.Content = gls("Bearbeiten");
            ButtonCheck19.Content = gls("Bearbeiten");
            ButtonCheck20.Content = gls("Bearbeiten");
            ButtonCheck21.Content = gls("Bearbeiten");
            ButtonCheck22.Content = gls("Bearbeiten");
            ButtonCheck23.Content = gls("Bearbeiten");
            ButtonCheck24.Content = gls("Bearbeiten");
            // The twenty-four copy buttons get the same caption here; their tooltips are set at
            // the end of this method.
            ButtonCopy1.Content = gls("Kopieren");
            ButtonCopy2.Content = gls("Kopieren");
            ButtonCopy3.Content = gls("Kopieren");
            ButtonCopy4.Content = gls("Kopieren");
            ButtonCopy5.Content = gls("Kopieren");
            ButtonCopy6.Content = gls("Kopieren");
            ButtonCopy7.Content = gls("Kopieren");
            ButtonCopy8.Content = gls("Kopieren");
            ButtonCopy9.Content = gls("Kopieren");
            ButtonCopy10.Content = gls("Kopieren");
            ButtonCopy11.Content = gls("Kopieren");
            ButtonCopy12.Content = gls("Kopieren");
            ButtonCopy13.Content = gls("Kopieren");
            ButtonCopy14.Content = gls("Kopieren");
            ButtonCopy15.Content = gls("Kopieren");
            ButtonCopy16.Content = gls("Kopieren");
            ButtonCopy17.Content = gls("Kopieren");
            ButtonCopy18.Content = gls("Kopieren");
            ButtonCopy19.Content = gls("Kopieren");
            ButtonCopy20.Content = gls("Kopieren");
            ButtonCopy21.Content = gls("Kopieren");
            ButtonCopy22.Content = gls("Kopieren");
            ButtonCopy23.Content = gls("Kopieren");
            ButtonCopy24.Content = gls("Kopieren");
            CheckBoxSpeedtest.Content = gls("deaktivieren");
            ButtonCheckNetworkSpeedtest.Content = gls("Bearbeiten");
            ImageSwap1.ToolTip = gls("tauschen");
            ImageSwap2.ToolTip = gls("tauschen");
            ImageSwap3.ToolTip = gls("tauschen");
            ImageSwap4.ToolTip = gls("tauschen");
            ImageSwap5.ToolTip = gls("tauschen");
            ImageSwap6.ToolTip = gls("tauschen");
            ImageSwap7.ToolTip = gls("tauschen");
            ImageSwap8.ToolTip = gls("tauschen");
            ImageSwap9.ToolTip = gls("tauschen");
            ImageSwap10.ToolTip = gls("tauschen");
            ImageSwap11.ToolTip = gls("tauschen");
            ImageSwap12.ToolTip = gls("tauschen");
            ImageSwap13.ToolTip = gls("tauschen");
            ImageSwap14.ToolTip = gls("tauschen");
            ImageSwap16.ToolTip = gls("tauschen");
            ImageSwap15.ToolTip = gls("tauschen");
            ImageSwap17.ToolTip = gls("tauschen");
            ImageSwap18.ToolTip = gls("tauschen");
            ImageSwap19.ToolTip = gls("tauschen");
            ImageSwap20.ToolTip = gls("tauschen");
            ImageSwap21.ToolTip = gls("tauschen");
            ImageSwap22.ToolTip = gls("tauschen");
            ImageSwap23.ToolTip = gls("tauschen");
            // One delete tooltip for each of the twenty-four check rows.
            ImageDeleteCheck1.ToolTip = gls("Check löschen");
            ImageDeleteCheck2.ToolTip = gls("Check löschen");
            ImageDeleteCheck3.ToolTip = gls("Check löschen");
            ImageDeleteCheck4.ToolTip = gls("Check löschen");
            ImageDeleteCheck5.ToolTip = gls("Check löschen");
            ImageDeleteCheck6.ToolTip = gls("Check löschen");
            ImageDeleteCheck7.ToolTip = gls("Check löschen");
            ImageDeleteCheck8.ToolTip = gls("Check löschen");
            ImageDeleteCheck9.ToolTip = gls("Check löschen");
            ImageDeleteCheck10.ToolTip = gls("Check löschen");
            ImageDeleteCheck11.ToolTip = gls("Check löschen");
            ImageDeleteCheck12.ToolTip = gls("Check löschen");
            ImageDeleteCheck13.ToolTip = gls("Check löschen");
            ImageDeleteCheck14.ToolTip = gls("Check löschen");
            ImageDeleteCheck15.ToolTip = gls("Check löschen");
            ImageDeleteCheck16.ToolTip = gls("Check löschen");
            ImageDeleteCheck17.ToolTip = gls("Check löschen");
            ImageDeleteCheck18.ToolTip = gls("Check löschen");
            ImageDeleteCheck19.ToolTip = gls("Check löschen");
            ImageDeleteCheck20.ToolTip = gls("Check löschen");
            ImageDeleteCheck21.ToolTip = gls("Check löschen");
            ImageDeleteCheck22.ToolTip = gls("Check löschen");
            ImageDeleteCheck23.ToolTip = gls("Check löschen");
            ImageDeleteCheck24.ToolTip = gls("Check löschen");
            ImageRenameFile.ToolTip = gls("Konfigurationsdatei umbenennen");
            ImageDeleteFile.ToolTip = gls("Konfigurationsdatei löschen");
            // Both save images get the same tooltip, so the hint reads the same whichever of the
            // two is shown.
            ImageSaveGreen.ToolTip = gls("Speichern");
            ImageSave.ToolTip = gls("Speichern");
            ImagePointsAuswahl.ToolTip = gls("Mehr... (Alt-.)");
            ButtonPaste.ToolTip = gls("Check aus Zwischenablage einfügen");
            // This replaces the text box content, so calling the method again after the user has
            // typed a name would overwrite it.
            TextBoxConfig.Text = gls("Konfiguration");
            TextBlockManualMore.Text = gls("mehr...");
            TextBlockManual.Text = gls("Anleitung");
            LabelNewFile.Content = gls("Bitte fügen Sie eine Konfiguration hinzu.");
            // Sets the message shown while the configuration files cannot be reached; the text
            // itself is fixed here, and showing or hiding it is left to other code.
            TextBoxInfo.Text = gls("Kein Zugriff auf Konfigurationsdateien. Es wird auf Verbindung gewartet...");
            TextBlockNewCheck.Text = gls("Check hinzufügen");
            TextBlockNewCheckTop.Text = gls("Check hinzufügen");
            ImageRefresh.ToolTip = gls("Aktualisieren");
            MenuItemHelp.Header = gls("Hilfe");
            MenuItemEnhancement.Header = gls("Verbesserungsvorschlag...");
            MenuItemAbout.Header = gls("Über PC-Check-Designer...");
            // Tooltips for the twenty-four copy buttons, set after their captions above.
            ButtonCopy1.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy2.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy3.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy4.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy5.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy6.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy7.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy8.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy9.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy10.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy11.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy12.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy13.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy14.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy15.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy16.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy17.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy18.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy19.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy20.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy21.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy22.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy23.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
            ButtonCopy24.ToolTip = gls("Kopiert diesen Check in die Zwischenablage");
        }

        /// <summary>
        /// Opens an image's own context menu on a plain left click, so the menu does not need a
        /// right click.
        /// </summary>
        private void ImageGridMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                Image master = sender as Image;
                System.Windows.Controls.ContextMenu cm = master.ContextMenu;
                // Anchoring the menu to the clicked image makes WPF place the popup next to that
                // image and not at an arbitrary screen position.
                cm.PlacementTarget = master;
                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Hover highlight for the "add configuration" label: the text turns black, the highlighted
        /// image is shown and the window cursor becomes a hand.
        /// </summary>
        private void LabelAddConfig_MouseEnter(object sender, MouseEventArgs e)
        {
            LabelAddConfig.Foreground = Brushes.Black;
            // Visibility.Hidden (used on leave) keeps the image's layout space, so toggling it
            // does not shift the neighbouring controls.
            ImageNewConfigEntered.Visibility = Visibility.Visible;
            Cursor = Cursors.Hand;
        }

        private void LabelAddConfig_MouseLeave(object sender, MouseEventArgs e)
        {
            // The grey brush built here is the label's resting colour; it is repeated in
            // ImageNewConfig_MouseLeave, so a colour change has to be made in both places.
            LabelAddConfig.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF595959"));
            ImageNewConfigEntered.Visibility = Visibility.Hidden;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Hovering the plain image only changes the cursor and the label colour and leaves
        /// ImageNewConfigEntered as it is, unlike the label's own enter handler.
        /// </summary>
        private void ImageNewConfig_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            LabelAddConfig.Foreground = Brushes.Black;
        }

        private void ImageNewConfig_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            LabelAddConfig.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF595959"));
        }

        /// <summary>
        /// The label, the plain image and the highlighted image all call NewConfigFile, so a click
        /// on any of the three starts the same action.
        /// </summary>
        private void LabelAddConfig_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NewConfigFile();
        }

        private void ImageNewConfigEntered_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NewConfigFile();
        }

        private void ImageNewConfig_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NewConfigFile();
        }

        /// <summary>
        /// Same enter/leave scheme as the configuration label, with a dark blue hover colour and
        /// ImageAddCheckEntered as the image that is shown.
        /// </summary>
        private void TextBlockNewCheck_MouseEnter(object sender, MouseEventArgs e)
        {   
            Cursor = Cursors.Hand;
            TextBlockNewCheck.Foreground = Brushes.DarkBlue;
            ImageAddCheckEntered.Visibility = Visibility.Visible;
        }

        private void TextBlockNewCheck_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            // The blue brush here is the resting colour of TextBlockNewCheck; it appears again in
            // ImageAddCheck_MouseLeave and in both "Top" leave handlers, and all of them must
            // match.
            TextBlockNewCheck.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0072C6"));
            ImageAddCheckEntered.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The image's hover handlers change the cursor and text colour but do not show or hide
        /// ImageAddCheckEntered.
        /// </summary>
        private void ImageAddCheck_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            TextBlockNewCheck.Foreground = Brushes.DarkBlue;
        }

        private void ImageAddCheck_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            TextBlockNewCheck.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0072C6"));
        }

        /// <summary>
        /// The highlighted image only has to keep the hand cursor, because the text block's
        /// handlers already manage its visibility and colour.
        /// </summary>
        private void ImageAddCheckEntered_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void ImageAddCheckEntered_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Both add-check images call AddCheck, just like the upper set below.
        /// </summary>
        private void ImageAddCheckEntered_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddCheck();
        }

        private void ImageAddCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddCheck();
        }
        /// <summary>
        /// The "Top" handlers repeat the lower add-check handlers for TextBlockNewCheckTop and
        /// ImageAddCheckEnteredTop, so both add-check entry points look and behave the same.
        /// </summary>
        private void TextBlockNewCheckTop_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            TextBlockNewCheckTop.Foreground = Brushes.DarkBlue;
            ImageAddCheckEnteredTop.Visibility = Visibility.Visible;
        }
        
        private void TextBlockNewCheckTop_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            TextBlockNewCheckTop.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0072C6"));
            ImageAddCheckEnteredTop.Visibility = Visibility.Hidden;
        }

        private void ImageAddCheckTop_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            TextBlockNewCheckTop.Foreground = Brushes.DarkBlue;
        }

        private void ImageAddCheckTop_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            TextBlockNewCheckTop.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom("#FF0072C6"));
        }

        private void ImageAddCheckEnteredTop_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void ImageAddCheckEnteredTop_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void ImageAddCheckEnteredTop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddCheck();
        }

        private void ImageAddCheckTop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddCheck();
        }

        /// <summary>
        /// Each run menu item starts one executable from owndir with an empty argument string and
        /// shows any exception's message in a message box, so a missing file does not end the
        /// designer.
        /// </summary>
        private void MenuItemRunAdmin_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check-Admin.exe", "", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MenuItemRunDesigner_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check-Designer.exe", "", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MenuItemRunPcCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check.exe", "", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds fresh Image objects for the three run menu items from relative image URIs;
        /// calling it again replaces the icons with new instances.
        /// </summary>
        private void ContextMenuErstellen()
        {
            MenuItemRunPcCheck.Icon = new Image { Source = new BitmapImage(new Uri("Check-Icon3.png", UriKind.Relative)) };
            MenuItemRunAdmin.Icon = new Image { Source = new BitmapImage(new Uri("Admin-Icon2.png", UriKind.Relative)) };
            MenuItemRunDesigner.Icon = new Image { Source = new BitmapImage(new Uri("Designer-Icon.png", UriKind.Relative)) };
        }

        private void ButtonRunTest_Click(object sender, RoutedEventArgs e)
        {
            RunTest();
        }

        /// <summary>
        /// Starts PC-Check.exe in test mode on the configuration chosen in ListViewPC, with the
        /// file extension taken from the Active field of the selected items.
        /// </summary>
        private void RunTest()
        {
            string UserPath = Environment.GetEnvironmentVariable("USERPROFILE");
            string ConfigFile = "";
            string extension = ".cfg";
            // With nothing selected the method returns and starts no process.
            if (ListViewPC.SelectedItems.Count == 0)
            {
                return;
            }
            // With several items selected, ConfigFile ends up as the last item's name, while the
            // extension becomes ".icfg" once any item has a blank Active value and is never set
            // back to ".cfg" afterwards.
            foreach (PcData configfile in ListViewPC.SelectedItems)
            {
                ConfigFile = configfile.Configname;
                // Trim makes a value made only of whitespace count as blank, so that item selects
                // ".icfg" as well.
                if (configfile.Active.Trim() == "")
                {
                    extension = ".icfg";
                }
            }
            // The executable path is wrapped in quotes so that a folder containing spaces stays a
            // single argument.
            string arg1 = "\"" + owndir + "\\PC-Check.exe\"";
            // Example: with gl_ConfigShare set to S, name "Lab" and Active "x", the arguments are
            // -nu "S\Lab.cfg"; with Active "  " they become -nu "S\Lab.icfg".
            string arg2 = "-nu " + "\"" + gl_ConfigShare + "\\" + ConfigFile + extension + "\"";
            StartProcess(arg1, arg2, false);
        }
    }
}
