/*
 * Glue code for the main designer window: it starts the two companion programs found in owndir,
 * switches the hand cursor on clickable images and text, and turns whole groups of controls off or
 * on for read-only mode and for the no-network blockade. It probes write access to gl_ConfigShare
 * and appends log lines under gl_LocalConfigShare. It positions the "new check" entry and the row
 * markers on a fixed pixel grid, and builds the list view's context menu and the command-line and
 * scripts dialogs. The methods share state through the gl_ fields rather than parameters.
 * CheckWriteAccess switches the window into read-only mode itself when the probe write fails.
 */
#pragma warning disable 1591

namespace PcCheckDesigner
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Resources;
    using System.IO;
    using System.ComponentModel;
    using System.Windows.Markup;
    using System.Windows.Controls.Primitives;
    using Microsoft.Win32;
    using System.Text;
    using System.Security.Principal;


    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {

        /// <summary>
        /// Starts PC-Check-Admin.exe from owndir with empty arguments; any exception from
        /// StartProcess is shown as a message box instead of escaping the event handler.
        /// </summary>
        private void ImageAdminIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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

        /// <summary>
        /// Sets the Cursor of the whole window, not just the image, so the matching MouseLeave
        /// handler must reset it to Arrow.
        /// </summary>
        private void ImageAdminIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Hand;

        }

        private void ImageAdminIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Same pattern as the admin icon, but starts PC-Check.exe from owndir.
        /// </summary>
        private void ImageCheckIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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

        private void ImageCheckIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void ImageCheckIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }


        /// <summary>
        /// Despite its name this touches no images: it enables each of the two run menu items only
        /// if its executable exists in owndir at the moment of the call, so it must be called again
        /// if the files appear or disappear later.
        /// </summary>
        private void ShowIcons()
        {
            if (File.Exists(owndir + "\\PC-Check-Admin.exe"))
            {
                MenuItemRunAdmin.IsEnabled = true;
            }
            else
            {
                MenuItemRunAdmin.IsEnabled = false;
            }
            if (File.Exists(owndir + "\\PC-Check.exe"))
            {
                MenuItemRunPcCheck.IsEnabled = true;
            }
            else
            {
                MenuItemRunPcCheck.IsEnabled = false;
            }
        }

        /// <summary>
        /// Because the key-down flag is set to true just before the test, the test effectively asks
        /// only whether the text-change flag is already set. If it is, both flags are cleared and
        /// the document is marked as changed. If not, the key-down flag stays true until some later
        /// handler reads it.
        /// </summary>
        private void TextBoxScope_KeyDown(object sender, KeyEventArgs e)
        {
            // Dieser EventHandler reagiert auf BUTTON_DOWN
            // aber nachdem TextBoxScopeText bereits den TextChanged-Event abgearbeitet hat
            gl_ScopeChangeDetectedViaKeyDown = true;
            if ((gl_ScopeChangeDetectedViaKeyDown == true) && (gl_ScopeChangeDetectedViaTextChange == true))
            {
                gl_ScopeChangeDetectedViaKeyDown = false;
                gl_ScopeChangeDetectedViaTextChange = false;
                gl_ChangesHaveBeenMade = true;
            }
        }



        #region Logging
        /// <summary>
        /// Appends one line of the form date, long time, four spaces, text to PC-Check-Designer.log
        /// in gl_LocalConfigShare, using the system default encoding. Every exception is swallowed,
        /// so a missing or locked log file never interrupts the caller and the line is simply lost.
        /// </summary>
        private void logg(string logtext)
        {
            DateTime now = DateTime.Now;
            try
            {
                StreamWriter sw1 = new System.IO.StreamWriter(gl_LocalConfigShare + "\\PC-Check-Designer.log", true, Encoding.Default);
                sw1.WriteLine(now.ToShortDateString() + " " + now.ToLongTimeString() + "    " + logtext);
                sw1.Close();
            }
            catch (Exception)
            { }
        }
        #endregion


        #region Methods to check write access
        /// <summary>
        /// Decides read-only mode by actually writing: an empty test file is created in
        /// gl_ConfigShare and then removed. Only the outcome of the create step sets
        /// gl_NoWriteAccess. The two delete steps are best effort, and their failures are ignored.
        /// </summary>
        private void CheckWriteAccess()
        {
            // Dateien in die gl_ConfigShare schreiben koennen

            // Wir loeschen zuerst eine evtl. vorhandene Testdatei
            try
            {
                // Removes a leftover test file first; File.Delete does not throw for a file that
                // is absent, and any other failure here is ignored because only the following
                // create step matters.
                File.Delete(gl_ConfigShare + "\\PC-Check-Designer-Testfile.txt");
            }
            catch (Exception)
            {
                ;
            }
            // Wir erstellen eine Testdatei
            try
            {
                // Creates or truncates the test file (append is false) and closes it at once;
                // reaching the next line is the proof of write access.
                StreamWriter sw1 = new System.IO.StreamWriter(gl_ConfigShare + "\\PC-Check-Designer-Testfile.txt", false, Encoding.Default);
                sw1.Close();
                gl_NoWriteAccess = false;
            }
            catch (Exception)
            {
                // On failure the window title, a message box and DoReadOnlySettings switch the UI
                // to read-only, so callers need not react to gl_NoWriteAccess themselves.
                gl_NoWriteAccess = true;
                // Es sind keine Schreibrechte vorhanden -> readonly - Oberflaeche
                Title = gls("PC-Check Designer (Schreibgeschützt)");
                MessageBox.Show(gls("Die Konfigurationsdateien werden wegen fehlender Schreibrechte im Lesemodus geöffnet.") + Environment.NewLine + Environment.NewLine + gls("Um Konfigurationsdateien mit dem PC-Check Designer modifizieren zu können, benötigt dieser Benutzer Schreibrechte auf die Freigabe ") + gl_ConfigShare + gls(" (Freigabe-Berechtigungen und Verzeichnis-Berechtigungen)"), "PC-Check Designer", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                DoReadOnlySettings();
            }
            // Testdatei wieder loeschen
            try
            {
                File.Delete(gl_ConfigShare + "\\PC-Check-Designer-Testfile.txt");
            }
            catch (Exception)
            {
                ;
            }
        }
        #endregion

        /// <summary>
        /// Both save images set gl_SavedManually before calling SaveConfig, so the flag is already
        /// true while SaveConfig runs.
        /// </summary>
        private void ImageSaveGreen_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            gl_SavedManually = true;
            SaveConfig();
        }

        private void ImageSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            gl_SavedManually = true;
            SaveConfig();
        }

        /// <summary>
        /// Disables every editing control, including the 24 per-row delete images and copy buttons
        /// and both save images. Nothing in this part re-enables them as a group.
        /// DisableNoNetworkBlockade does set several of the same controls (save images, paste, new
        /// file, rename, delete file) back to enabled, so the final state depends on which of the
        /// two runs last.
        /// </summary>
        private void DoReadOnlySettings()
        {
            CheckBoxActive.IsEnabled = false;
            TextBoxOrder.IsEnabled = false;
            TextBoxScope.IsEnabled = false;
            ComboBoxMode.IsEnabled = false;
            ComboBoxScope.IsEnabled = false;
            ImageAddCheckEnteredTop.IsEnabled = false;
            ImageAddCheckTop.IsEnabled = false;
            TextBlockNewCheck.IsEnabled = false;
            TextBlockNewCheck.IsEnabled = false;
            ButtonPaste.IsEnabled = false;
            LabelNewFile.IsEnabled = false;
            ImageNewConfig.IsEnabled = false;
            ButtonCheckNetworkSpeedtest.IsEnabled = false;
            CheckBoxSpeedtest.IsEnabled = false;
            ButtonPaste.IsEnabled = false;
            ImageDeleteCheck1.IsEnabled = false;
            ImageDeleteCheck2.IsEnabled = false;
            ImageDeleteCheck3.IsEnabled = false;
            ImageDeleteCheck4.IsEnabled = false;
            ImageDeleteCheck5.IsEnabled = false;
            ImageDeleteCheck6.IsEnabled = false;
            ImageDeleteCheck7.IsEnabled = false;
            ImageDeleteCheck8.IsEnabled = false;
            ImageDeleteCheck9.IsEnabled = false;
            ImageDeleteCheck10.IsEnabled = false;
            ImageDeleteCheck11.IsEnabled = false;
            ImageDeleteCheck12.IsEnabled = false;
            ImageDeleteCheck13.IsEnabled = false;
            ImageDeleteCheck14.IsEnabled = false;
            ImageDeleteCheck15.IsEnabled = false;
            ImageDeleteCheck16.IsEnabled = false;
            ImageDeleteCheck17.IsEnabled = false;
            ImageDeleteCheck18.IsEnabled = false;
            ImageDeleteCheck19.IsEnabled = false;
            ImageDeleteCheck20.IsEnabled = false;
            ImageDeleteCheck21.IsEnabled = false;
            ImageDeleteCheck22.IsEnabled = false;
            ImageDeleteCheck23.IsEnabled = false;
            ImageDeleteCheck24.IsEnabled = false;
            ButtonCopy1.IsEnabled = false;
            ButtonCopy2.IsEnabled = false;
            ButtonCopy3.IsEnabled = false;
            ButtonCopy4.IsEnabled = false;
            ButtonCopy5.IsEnabled = false;
            ButtonCopy6.IsEnabled = false;
            ButtonCopy7.IsEnabled = false;
            ButtonCopy8.IsEnabled = false;
            ButtonCopy9.IsEnabled = false;
            ButtonCopy10.IsEnabled = false;
            ButtonCopy11.IsEnabled = false;
            ButtonCopy12.IsEnabled = false;
            ButtonCopy13.IsEnabled = false;
            ButtonCopy14.IsEnabled = false;
            ButtonCopy15.IsEnabled = false;
            ButtonCopy16.IsEnabled = false;
            ButtonCopy17.IsEnabled = false;
            ButtonCopy18.IsEnabled = false;
            ButtonCopy19.IsEnabled = false;
            ButtonCopy20.IsEnabled = false;
            ButtonCopy21.IsEnabled = false;
            ButtonCopy22.IsEnabled = false;
            ButtonCopy23.IsEnabled = false;
            ButtonCopy24.IsEnabled = false;
            ImageSaveGreen.IsEnabled = false;
            ImageSave.IsEnabled = false;
            ImageDeleteFile.IsEnabled = false;
            ImageRenameFile.IsEnabled = false;

        }


        /// <summary>
        /// Sets gl_NoNetworkBlockade and disables the list, refresh and every action that needs the
        /// share, then makes TextBoxInfo visible.
        /// </summary>
        private void EnableNoNetworkBlockade()
        {
            gl_NoNetworkBlockade = true;
            ListViewPC.IsEnabled = false;
            TextBoxInfo.Visibility = System.Windows.Visibility.Visible;
            ImageRefresh.IsEnabled = false;
            ImageAddCheckEnteredTop.IsEnabled = false;
            ImageAddCheckTop.IsEnabled = false;
            ImageAddCheck.IsEnabled = false;
            TextBlockNewCheck.IsEnabled = false;
            ImageDeleteFile.IsEnabled = false;
            ImageRenameFile.IsEnabled = false;
            TextBlockNewCheck.IsEnabled = false;
            TextBlockNewCheckTop.IsEnabled = false;
            ButtonPaste.IsEnabled = false;
            ButtonCommandline.IsEnabled = false;
            ImageNewConfigEntered.IsEnabled = false;
            ImageNewConfig.IsEnabled = false;
            LabelAddConfig.IsEnabled = false;
            LabelNewFile.IsEnabled = false;
            ImageNewConfig.IsEnabled = false;
            ButtonRunTest.IsEnabled = false;
            ImageSave.IsEnabled = false;
            ImageSaveGreen.IsEnabled = false;
            ButtonRunTest.IsEnabled = false;
            ButtonScripts.IsEnabled = false;
            ButtonNewButton.IsEnabled = false;
        }

        /// <summary>
        /// Counterpart of EnableNoNetworkBlockade. TextBoxInfo is set to Hidden rather than
        /// Collapsed, so it keeps its layout space.
        /// </summary>
        private void DisableNoNetworkBlockade()
        {
            gl_NoNetworkBlockade = false;
            ListViewPC.IsEnabled = true;
            TextBoxInfo.Visibility = System.Windows.Visibility.Hidden;
            ImageRefresh.IsEnabled = true;
            ImageAddCheckEnteredTop.IsEnabled = true;
            ImageAddCheckTop.IsEnabled = true;
            TextBlockNewCheck.IsEnabled = true;
            ButtonCommandline.IsEnabled = true;
            TextBlockNewCheck.IsEnabled = true;
            TextBlockNewCheckTop.IsEnabled = true;
            ImageAddCheck.IsEnabled = true;
            ImageDeleteFile.IsEnabled = true;
            ImageRenameFile.IsEnabled = true;
            ImageNewConfigEntered.IsEnabled = true;
            ImageNewConfig.IsEnabled = true;
            LabelAddConfig.IsEnabled = true;
            ButtonPaste.IsEnabled = true;
            LabelNewFile.IsEnabled = true;
            ImageNewConfig.IsEnabled = true;
            ButtonRunTest.IsEnabled = true;
            ImageSave.IsEnabled = true;
            ImageSaveGreen.IsEnabled = true;
            ButtonRunTest.IsEnabled = true;
            ButtonScripts.IsEnabled = true;
            ButtonNewButton.IsEnabled = true;
        }

        private void TextBlockManual_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void TextBlockManual_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void TextBlockManual_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ShowHtmlManual();
        }

        private void ShowHtmlManual()
        {
            string myUrl = "";
            myUrl = owndir.Replace(@"\", "/");
            myUrl = myUrl.Replace(" ", "%20");
            myUrl = "file:///" + myUrl + @"\Manual\PC-Check-Manual.htm#DesignerGui";
            try
            {
                // Browsers are tried in order: firefox, then chrome, then msedge. Process.Start
                // throws when the program cannot be found, which moves on to the next one.
                System.Diagnostics.Process.Start("firefox", myUrl);
            }
            catch (Exception ex)
            {
                try
                {
                    System.Diagnostics.Process.Start("chrome", myUrl);
                }
                catch (Exception)
                {
                    try
                    {
                        // Edge gets the plain file path with the anchor instead of the converted
                        // URL.
                        System.Diagnostics.Process.Start("msedge", owndir + @"\Manual\PC-Check-Manual.htm#DesignerGui");
                    }
                    catch (Exception)
                    {
                        // If all three browsers fail, the message of the first exception, the one
                        // from firefox, is shown and not the last.
                        msg(ex.Message);
                    }
                }
            }

        }


        // 20150414 Eingefuegt wegen neuem Layout
        private void SetNewCheckPosition()
        {
            // Rows are 28 pixels apart starting at 13, so the entry sits below the last check:
            // with gl_Count 3 the text is at left 260, top 97, and both add images at left 235,
            // top 92. ImageAddCheckEntered is reset to hidden, while ImageAddCheck's visibility is
            // left unchanged.
            Thickness pos = new Thickness(260, ((13 + (gl_Count * 28))), 0, 0);
            TextBlockNewCheck.Margin = pos;
            ImageAddCheck.Margin = new Thickness(TextBlockNewCheck.Margin.Left - 25, TextBlockNewCheck.Margin.Top - 5, 0, 0);
            ImageAddCheckEntered.Margin = new Thickness(TextBlockNewCheck.Margin.Left - 25, TextBlockNewCheck.Margin.Top - 5, 0, 0);
            ImageAddCheckEntered.Visibility = System.Windows.Visibility.Hidden;
            // The text is shown only for counts 1 to 23; at 0 there is nothing to append below,
            // and at 24 all 24 rows are in use.
            if (gl_Count == 0 || gl_Count > 23)
            {
                TextBlockNewCheck.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                TextBlockNewCheck.Visibility = System.Windows.Visibility.Visible;
            }
        }

        // 20150414 Eingefuegt wegen neuem Layout
        private void HideNumbers()
        {
            // Hides the number images for all 24 rows; callers show the needed ones again
            // afterwards.
            ImageNumber1.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber2.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber3.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber4.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber5.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber6.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber7.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber8.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber9.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber10.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber11.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber12.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber13.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber14.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber15.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber16.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber17.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber18.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber19.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber20.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber21.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber22.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber23.Visibility = System.Windows.Visibility.Hidden;
            ImageNumber24.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Makes the path and logged-on user boxes editable; this is not undone anywhere in this
        /// part.
        /// </summary>
        private void SetLabelsReadWrite()
        {
            TextBoxPath.IsReadOnly = false;
            TextBoxLoggedOnUser.IsReadOnly = false;
        }

        /// <summary>
        /// Opens one of two web addresses in the default handler; only the exact, case-sensitive
        /// value "german" in gl_Language selects the first one. Failures are ignored silently.
        /// </summary>
        private void MenuItemEnhancement_Click(object sender, RoutedEventArgs e)
        {
            if (gl_Language == "german")
            {
                try
                {
                    System.Diagnostics.Process.Start(@"http://www.vendor-de.example/pc-check-verbesserung");
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(@"http://www.vendor-software.example/pc-check-enhancement");
                }
                catch (Exception)
                {
                }
            }

        }




        /// <summary>
        /// Uses the same 28-pixel row pitch as SetNewCheckPosition, offset by -20: MyPos 2 puts
        /// both arrows at top 36, at left 10 and 738. The pre-markers are hidden so that only one
        /// pair of arrows marks a row.
        /// </summary>
        private void ShowMarker(int MyPos)
        {
            // Pfeile links und rechts anzeigen
            ImageMarkerRight.Margin = new Thickness(738, -20 + (MyPos * 28), 0, 0);
            ImageMarkerRight.Visibility = System.Windows.Visibility.Visible;

            ImageMarkerLeft.Margin = new Thickness(10, -20 + (MyPos * 28), 0, 0);
            ImageMarkerLeft.Visibility = System.Windows.Visibility.Visible;

            // Pre-Marker verstecken
            ImagePreMarkerLeft.Visibility = System.Windows.Visibility.Hidden;
            ImagePreMarkerRight.Visibility = System.Windows.Visibility.Hidden;
        }

        private void HideMarker()
        {
            // Marker verstecken
            ImageMarkerRight.Visibility = System.Windows.Visibility.Hidden;
            ImageMarkerLeft.Visibility = System.Windows.Visibility.Hidden;
        }


        /// <summary>
        /// Turns a pixel offset into a 1-based row with a 29-pixel pitch. The int cast truncates
        /// toward zero: MyPix 70 gives 70/29 = 2.41, so 2, then row 3 and a top margin of 175 + 87
        /// = 262. A negative offset above -29 also gives row 1.
        /// </summary>
        private void ShowPreMarker(double MyPix)
        {
            // Wenn Einstellung in DLG PCCHECKSETTINGS (ADMIIN) deselektiert wurden, 
            // keine Marker anzeigen
            if (gl_ShowPreMarker == false)
            {
                return;
            }

            // Position des Mauszeigers (Seite) uebergeben
            double MyPos = (int)(MyPix / 29) + 1;

            // Pfeile links und rechts anzeigen
            ImagePreMarkerRight.Margin = new Thickness(954, 175 + (MyPos * 29), 0, 0);
            ImagePreMarkerRight.Visibility = System.Windows.Visibility.Visible;

            ImagePreMarkerLeft.Margin = new Thickness(253, 175 + (MyPos * 29), 0, 0);
        }

        private void HidePreMarker()
        {
            // Marker verstecken
            ImagePreMarkerRight.Visibility = System.Windows.Visibility.Hidden;
            ImagePreMarkerLeft.Visibility = System.Windows.Visibility.Hidden;
        }


        /// <summary>
        /// A new ContextMenu is assigned on each call, replacing any earlier one, so repeated calls
        /// do not add duplicate entries.
        /// </summary>
        private void CreateContextMenu()
        {
            System.Windows.Controls.ContextMenu MainContextMenu = new System.Windows.Controls.ContextMenu();

            ListViewPC.ContextMenu = MainContextMenu;

            // Menü-Einträge
            //****************************
            System.Windows.Controls.MenuItem MyMenuItemIvd = new System.Windows.Controls.MenuItem();
            MyMenuItemIvd.Header = gls("Konfiguration testen");
            // This Name is the key that ConfigContextMenuItem_Click compares against; both strings
            // must change together.
            MyMenuItemIvd.Name = "ShortcutIVD";
            MyMenuItemIvd.Click += ConfigContextMenuItem_Click;
            MainContextMenu.Items.Add(MyMenuItemIvd);

        }

        /// <summary>
        /// Dispatches on the Name of the clicked menu item. Clicks with no selected configuration
        /// in ListViewPC are ignored.
        /// </summary>
        private void ConfigContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem OrigItem = e.Source as System.Windows.Controls.MenuItem;

            //Wenn kein PC / Konfiguration ausgewählt ist, unterdrücken
            //****************************

            if (ListViewPC.SelectedItems.Count == 0)
            {
                return;
            }

            //Ausführungs-Optionen

            if (OrigItem.Name == "ShortcutIVD")
            {
                RunTest();
            }
        }

        /// <summary>
        /// With several rows selected, the name comes from the last selected row. The extension
        /// starts as .cfg and switches to .icfg as soon as any selected row has a blank (after
        /// Trim) Active value, and it never switches back. For example, a first row with Active ""
        /// and a second with "x" give the second row's name with .icfg.
        /// </summary>
        private void CreateShortcut()
        {
            string myname = "";
            string myextension = ".cfg";

            //Wenn kein PC / Konfiguration ausgewählt ist, unterdrücken
            //****************************
            if (ListViewPC.SelectedItems.Count == 0)
            {
                return;
            }
            foreach (PcData p in ListViewPC.SelectedItems)
            {
                myname = p.Configname;
                if (p.Active.Trim() == "")
                {
                    myextension = ".icfg";
                }
            }


            ShortcutDlgBox dlg = new ShortcutDlgBox(myname, myextension);

            dlg.Title = gls("Kommandozeile");
            dlg.TextBoxMessage1.Text = gls("Kommandozeile");
            dlg.TextBoxExplanation.Text = gls("Sie haben hier die Möglichkeit, die Konfiguration '") + myname + gls("' mit verschiedenen Kommandozeilen-Optionen zu testen. Verwenden Sie 'In Zwischenablage', um den kompletten Aufruf in die Zwischenablage zu kopieren. Damit können Sie auf diesem oder einem anderen Computer einen direkten Aufruf dieser Konfiguration durchführen oder ein Desktop-Icon erstellen.");
            dlg.TextBlockManual.Text = gls("Anleitung");
            dlg.CheckBoxContinuous.Content = gls("Fortlaufend ausführen (-t)");
            dlg.CheckBoxHidden.Content = gls("Im Hintergrund ausführen (-h)");
            dlg.CheckBoxUpload.Content = gls("Upload erzwingen - auch bei fortlaufender Ausführung (-u)");
            dlg.CheckBoxPreventUpload.Content = gls("Upload verhindern (-nu)");
            dlg.CheckBoxWait.Content = gls("Warten, bevor erster Check ausgeführt wird (-w):             Sekunden");
            dlg.CheckBoxPause.Content = gls("Pause zwischen zwei Durchgängen bei fortlaufender Ausführung (-p):");
            dlg.LabelCommand.Content = gls("Befehl");
            dlg.LabelArguments.Content = gls("Argumente");
            dlg.ButtonRun.Content = gls("_Testen");
            dlg.ButtonClipboard.Content = gls("In _Zwischenablage");
            dlg.ButtonOK.Content = gls("Schließen");
            // Command and argument are wrapped in double quotes so paths with spaces stay one
            // token on the command line; the argument is the full config file path on
            // gl_ConfigShare.
            dlg.TextBoxCommand.Text = "\"" + owndir + @"\PC-Check.exe" + "\"";
            dlg.TextBoxArguments.Text = "\"" + gl_ConfigShare + "\\" + myname + myextension + "\"";

            // Called only after the command, arguments and captions have been filled in;
            // ShowDialog then blocks until the dialog closes.
            dlg.CreateArguments();

            //Show Dialog box
            dlg.ShowDialog();

        }

        private void ButtonCommandline_Click(object sender, RoutedEventArgs e)
        {
            CreateShortcut();
        }

        /// <summary>
        /// Opens the context menu of ImagePointsAuswahl from code. PlacementTarget is set first so
        /// the menu is placed relative to that image and not to the mouse position or the window.
        /// </summary>
        private void Shortcut_ClickAltPeriod(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Image im = ImagePointsAuswahl;
            System.Windows.Controls.ContextMenu cm = im.ContextMenu;
            cm.PlacementTarget = im;
            cm.IsOpen = true;
        }

        /// <summary>
        /// Loads the current pre, post and post-error scripts and the window-visibility flag from
        /// the gl_ fields into the dialog, sets the translated captions, and shows it modally.
        /// </summary>
        private void ButtonScripts_Click(object sender, RoutedEventArgs e)
        {
            ScriptsDlgBox dlg = new ScriptsDlgBox();
            dlg.TextBoxPreScript.Text = gl_PreRunScript;
            dlg.TextBoxPostScript.Text = gl_PostRunScript;
            dlg.TextBoxPostErrorScript.Text = gl_PostRunErrorScript;
            dlg.CheckBoxWindowsVisible.IsChecked = gl_ScriptsShowWindow;
            dlg.Title = gls("Skripte");
            dlg.TextBoxCheck.Text = gls("Skripte");
            dlg.TextBlockManual.Text = gls("Anleitung");
            dlg.TextBoxDescription.Text = gls("Geben Sie Befehle / Skripte an, die vor bzw. nach Ausführung der Checks ausgeführt werden sollen");
            dlg.LabelPreScript.Content = gls("Vor der Ausführung");
            dlg.LabelPostScript.Content = gls("Nach der Ausführung");
            dlg.LabelPostErrorScript.Content = gls("Nach der Ausführung bei mindestens einem Fehler");
            dlg.ButtonCancel.Content = gls("Abbrechen");
            dlg.CheckBoxWindowsVisible.Content = gls("Kommandozeilen-Fenster anzeigen");
            dlg.ShowDialog();
            // DialogResult is a nullable bool, so SaveConfig runs only when it is true; false or
            // no value (for example, the window was closed) saves nothing.
            if (dlg.DialogResult.HasValue)
            {
                if (dlg.DialogResult.Value)
                {
                    SaveConfig();
                }
            }
        }
    }
}

#pragma warning restore 1591
