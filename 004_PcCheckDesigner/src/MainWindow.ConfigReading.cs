/*
 * Loads PC check configurations from the config share into the designer window. Einlesen rebuilds
 * the file list: it scans every file matching *cfg for its active flag and scope, fills
 * _PcCollection, rewrites configs.pcc with the .cfg names, and selects the previously selected row
 * again. Selecting a row runs ListViewPC_SelectionChanged. It saves pending edits, clears the
 * MyChecks slots and description boxes, then parses the chosen file line by line. Global settings
 * go into the gl_ fields, numbered checks into slots from 1, and a networkspeedtest section into
 * slot 0. SpaltenErstellen replaces the list's first column with two columns bound to Configname
 * and Active, whose headers route clicks to SortClickListViewPC.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Media.Animation;


namespace PcCheckDesigner
{
    public partial class MainWindow : Window
    {
        // ##############################################################################################################################

        // Konfigurationsdateien neu einlesen aus Config-Share

        public void Einlesen()
        {
            string Zeile = "";
            string Zeile2 = "";
            string PcUndUser = ""; // das ist die aktuell markierte Zeile.

            gl_ChecksInFileSystemCount = 0;  // Anzahl Konfigurationsdaten im Config-Share


            // If several rows are selected, the loop keeps the Configname of the last one, and
            // that name is the one selected again after the reload.
            foreach (PcData i in ListViewPC.SelectedItems)
            {
                PcUndUser = i.Configname;
            }

            // The collection is emptied before the try, so if the share cannot be read the list
            // stays empty and the label reports 0 files.
            _PcCollection.Clear();

            // Listing, scanning and writing configs.pcc share one try with an empty catch, so a
            // failure at any point silently ends the reload; rows added before the failure stay in
            // the list.
            try
            {
                // The pattern "*cfg" has no dot, so it matches both .cfg and .icfg files, and any
                // other name ending in cfg.
                string[] Files = Directory.GetFiles(gl_ConfigShare, "*cfg");

                // Einlesen der Verzeichnisstruktur aller cfg-Dateien
                foreach (string Datei in Files)
                {
                    // Aktive ends up as "" (not active), as "x" (active with no scope, or scope
                    // "always"), or as "x (kind)", which holds the scope kind but not its value.
                    string Aktive = "";
                    // aktive Zeile suchen
                    StreamReader Dat = new StreamReader(Datei, Encoding.Default);
                    while (Dat.Peek() != -1)
                    {
                        Zeile = Dat.ReadLine();
                        // Only a line reading exactly "active=true" counts, compared
                        // case-insensitively; spaces around "=" or a value such as "yes" leave the
                        // file inactive.
                        if (Zeile.ToLower() == "active=true")
                        {
                            Aktive = "x";
                        }
                        // A scope line only changes Aktive once it is "x", so the active line must
                        // come before the scope line. Example: "active=true" then
                        // "scope:computer=PC7" gives "x (computer=PC7)", which the cut at "="
                        // turns into "x (computer)". "scope:always" gives "x (always)", which is
                        // reduced back to "x".
                        if (Zeile.ToLower().StartsWith("scope:"))
                        {
                            if (Aktive == "x")
                            {
                                Aktive = "x (" + Zeile.Substring(6) + ")";
                            }
                            if (Aktive.Contains("="))
                            {
                                Aktive = Aktive.Substring(0, Aktive.IndexOf("=")) + ")";
                            }
                            if (Aktive == "x (always)")
                            {
                                Aktive = "x";
                            }
                        }



                    }
                    // The reader is closed only after the whole file has been scanned; an
                    // exception while reading jumps to the outer catch and skips all remaining
                    // files.
                    Dat.Close();

                    // den reinen Namen der Datei holen, ohne den Pfad
                    int pos;
                    // Keeps only the part after the last backslash. The EndsWith checks below are
                    // case-sensitive, so a file ending in ".CFG" keeps its extension in the
                    // displayed name.
                    pos = Datei.LastIndexOf("\\");
                    string Name = Datei.Substring(pos + 1);

                    if (Name.EndsWith(".cfg"))
                        Name = Name.Substring(0, Name.Length - 4);
                    if (Name.EndsWith(".icfg"))
                        Name = Name.Substring(0, Name.Length - 5);


                    // Each matching file produces exactly one row, whether it is active or not,
                    // and the count below rises with it.
                    _PcCollection.Add(new PcData
                    {
                        Configname = Name,
                        Active = Aktive,
                        Date = Zeile2
                    });
                    gl_ChecksInFileSystemCount = gl_ChecksInFileSystemCount + 1;


                }

                // immer die pcc-Datei neu erstellen
                StreamWriter Ziel = new StreamWriter(gl_ConfigShare + "\\configs.pcc", false, Encoding.Default);
                // configs.pcc is overwritten on every reload because append is false. It lists
                // only names ending in .cfg in any letter case, so .icfg files appear in the list
                // view but not in the pcc file.
                foreach (string Datei in Files)
                {
                    string x;
                    x = Datei; // string Datei ist das ganze Verzeichnis inkl. Pfad. Wir müssen den Pfad raus
                    int PosDesBacklash;
                    PosDesBacklash = x.LastIndexOf("\\");
                    if (PosDesBacklash > -1)  //habe einen Backslash gefunden...
                    {
                        x = x.Substring(PosDesBacklash + 1); // letzes Zeichen bis Ende, d.h. nur den Namen der Datei ohne Pfad
                    }

                    if (x.ToLower().EndsWith(".cfg"))
                    {
                        Ziel.WriteLine(x);  // pcc-Datei erstellen
                    }
                }
                Ziel.Close();
            }
            catch (Exception)
            {
            }

            // "Aktuelle Zeile" wieder anwählen
            int Zaehler = 0;
            // The match is against the name saved before the clear. Zaehler tracks the item's
            // position because SelectedIndex takes an index. If no item matches, this loop selects
            // nothing.
            foreach (PcData i in ListViewPC.Items)
            {
                if (i.Configname == PcUndUser)
                {
                    ListViewPC.SelectedIndex = Zaehler;
                    break;
                }
                Zaehler = Zaehler + 1;
            }

            // Farbtupfer des Refreh anschalten
            RectangleRefresh.Fill = Brushes.LightGreen;
            gl_RectangleIsGreenCounter = 5;

            // Anzahl der Einträge
            LabelCheckCount.Content = gl_ChecksInFileSystemCount + gls(" Konfigurationsdatei(en)");
        }


        /// <summary>
        /// A thin wrapper over MessageBox.Show that passes no caption or button choice.
        /// </summary>
        public void msg(string text)
        {
            MessageBox.Show(text);
        }



        /// <summary>
        /// Replaces the first column of GridViewPC with two new ones, so it needs at least one
        /// column to exist, since RemoveAt(0) on an empty collection throws. A second call would
        /// remove the first added column and append two more, giving three.
        /// </summary>
        private void SpaltenErstellen()
        {
            // Spalten erstellen, sehr erstaunlich umständlich

            GridViewPC.Columns.RemoveAt(0);


            GridViewColumn grvc;
            GridViewColumnHeader grvch;

            grvc = new GridViewColumn();
            grvch = new GridViewColumnHeader();
            grvch.Click += new RoutedEventHandler(SortClickListViewPC);
            grvch.Content = gls("Konfigurationsdatei");
            grvch.FontSize = 11;
            grvc.Width = 172;
            // Tag holds the same property name as the column's binding path, so the header object
            // itself tells which PcData field the column shows.
            grvch.Tag = "Configname";
            grvc.Header = grvch;
            grvc.DisplayMemberBinding = new Binding("Configname");

            GridViewPC.Columns.Add(grvc);


            grvc = new GridViewColumn();
            grvch = new GridViewColumnHeader();
            grvch.Click += new RoutedEventHandler(SortClickListViewPC);
            grvch.Content = gls("aktiv");
            grvch.FontSize = 11;
            grvc.Width = 100; // hier kann die Größe der Spalte verändert werden

            grvch.Tag = "Active";
            grvc.Header = grvch;
            grvc.DisplayMemberBinding = new Binding("Active");
            GridViewPC.Columns.Add(grvc);

        } // End Spaltenerstellen



        // Mouse klick auf die Listview

        private void ListViewPC_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ListViewPC_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }



        // selectionchanged in der listview



        private void ListViewPC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ImageMarkerLeft.Visibility = Visibility.Hidden;
            ImageMarkerRight.Visibility = Visibility.Hidden;
            TextBoxConfig.Focus();


            // SaveConfig runs before MyChecksLoeschen and before AktuelleConfig is reassigned
            // further down. At this point the pending edits are still in the checks, and
            // AktuelleConfig still names the previously loaded file.
            if (gl_ChangesHaveBeenMade)
            {
                // vorher noch verbliebene Änderungen an der alten Konfigurationsdatei noch speichern
                // bevor wir die nächsten Werte einlesen
                SaveConfig();
            }

            // Clearing happens before the empty-selection test, so deselecting all rows leaves the
            // editor emptied rather than still showing the last file.
            MyChecksLoeschen();



            // erase the video from progress details
            MediaElementProgressDetails.Visibility = Visibility.Hidden;

            // erase label explainlink
            HideLabels();
            gl_LabelsMustBeShown = true;



            // Variablen
            string Zeile = "";
            string Zeile2 = "";
            string tempZeile = "";

            gl_CheckCount = 0;

            // erase all headline marks
            HideNumbers();


            // Einlesen Headline Markierung

            if (ListViewPC.SelectedItems.Count == 0)
            {
                // Returning here leaves ImageRenameFile and ImageDeleteFile with whatever
                // visibility they already had; only a real selection makes them visible below.
                return;
            }
            ImageRenameFile.Visibility = Visibility.Visible;
            ImageDeleteFile.Visibility = Visibility.Visible;

            // erst den Datensatz markieren
            foreach (PcData i in ListViewPC.SelectedItems)
            {
                Zeile = i.Configname;
                // As in Einlesen, the last selected item wins when several rows are selected, and
                // the date comes from that same row.
                tempZeile = i.Date;
            }


            // The extension is found by probing the share, and .cfg is tried first. After a .cfg
            // match, Zeile already ends in ".cfg", so the .icfg probe looks for "name.cfg.icfg".
            // If neither file exists, Zeile stays the bare name, the reader below fails to open
            // it, and the outer catch shows the exception message.
            if (File.Exists(gl_ConfigShare + "\\" + Zeile + ".cfg"))
            {
                Zeile = Zeile + ".cfg";
                // Removes the 4 characters of ".cfg" again so the text box shows only the name;
                // the .icfg branch removes 5.
                TextBoxConfig.Text = Zeile.Substring(0, Zeile.Length - 4);
            }

            if (File.Exists(gl_ConfigShare + "\\" + Zeile + ".icfg"))
            {
                Zeile = Zeile + ".icfg";
                TextBoxConfig.Text = Zeile.Substring(0, Zeile.Length - 5);
            }


            // clear all checks

            MyChecks[1].Type = "";
            // Only slots 1 to 24 are cleared here, and slot 0 is reset further down. Only the Type
            // of each slot is set to "" here; MyChecksLoeschen above has already reset its other
            // fields.
            MyChecks[2].Type = "";
            MyChecks[3].Type = "";
            MyChecks[4].Type = "";
            MyChecks[5].Type = "";
            MyChecks[6].Type = "";
            MyChecks[7].Type = "";
            MyChecks[8].Type = "";
            MyChecks[9].Type = "";
            MyChecks[10].Type = "";
            MyChecks[11].Type = "";
            MyChecks[12].Type = "";
            MyChecks[13].Type = "";
            MyChecks[14].Type = "";
            MyChecks[15].Type = "";
            MyChecks[16].Type = "";
            MyChecks[17].Type = "";
            MyChecks[18].Type = "";
            MyChecks[19].Type = "";
            MyChecks[20].Type = "";
            MyChecks[21].Type = "";
            MyChecks[22].Type = "";
            MyChecks[23].Type = "";
            MyChecks[24].Type = "";

            TextBoxDescCheck1.Text = "";
            TextBoxDescCheck2.Text = "";
            TextBoxDescCheck3.Text = "";
            TextBoxDescCheck4.Text = "";
            TextBoxDescCheck5.Text = "";
            TextBoxDescCheck6.Text = "";
            TextBoxDescCheck7.Text = "";
            TextBoxDescCheck8.Text = "";
            TextBoxDescCheck9.Text = "";
            TextBoxDescCheck10.Text = "";
            TextBoxDescCheck11.Text = "";
            TextBoxDescCheck12.Text = "";
            TextBoxDescCheck13.Text = "";
            TextBoxDescCheck14.Text = "";
            TextBoxDescCheck15.Text = "";
            TextBoxDescCheck16.Text = "";
            TextBoxDescCheck17.Text = "";
            TextBoxDescCheck18.Text = "";
            TextBoxDescCheck19.Text = "";
            TextBoxDescCheck20.Text = "";
            TextBoxDescCheck21.Text = "";
            TextBoxDescCheck22.Text = "";
            TextBoxDescCheck23.Text = "";
            TextBoxDescCheck24.Text = "";

            // AktuelleConfig is the file name including its extension, and the reader below opens
            // it from the share.
            AktuelleConfig = Zeile;
            AktuellerUser = Zeile2;

            // The date from the selected row is stored with its colons turned into minus signs.
            AktuellesDatum = ReplaceColonByMinus(tempZeile);

            // Zeilenweise Einlesen der Konfigurationsdatei




            string ActiveVal = "";
            // ActiveVal, OrderVal and CountVal collect raw text during the loop and are converted
            // only after the whole file has been read.
            string OrderVal = "";
            this.gl_Mode = "replace"; // important default value
            gl_UserButton1Text = "";
            gl_UserButton1Program = "";
            gl_UserButton2Text = "";
            gl_UserButton2Program = "";
            gl_UserButton3Text = "";
            gl_UserButton3Program = "";
            gl_UserButton4Text = "";
            gl_UserButton4Program = "";
            gl_UserButton5Text = "";
            gl_UserButton5Program = "";
            gl_ExplainButtonsText = "";
            string AlwaysShowButton = "";
            string LargeWindow = "";
            string ShowUniversalWindow = "";
            string Reverse = "";
            string WarningValue = "";
            string ErrorValue = "";
            string scope = ""; // temp, new
            string networkspeedtest = "";
            string CountVal = "";
            string scriptsshowwindow = "";


            // Slot 0 holds the networkspeedtest section's texts. Its Type and title are cleared
            // here because the loop fills slot 0 only when that section is present.
            MyChecks[0].Type = "";
            MyChecks[0].LabelDescText = "";

            try
            {
                int zeilencounter = 0;
                string i = "";
                // CheckFlag sends the following lines into the current numbered slot, and EndFlag
                // sends them into slot 0. At most one of them is true at a time, and both are
                // false until the first check header.
                bool CheckFlag = false;
                bool EndFlag = false;

                gl_scope = "";

                StreamReader Quelle = new StreamReader(gl_ConfigShare + "\\" + AktuelleConfig, System.Text.Encoding.Default);
                while (Quelle.Peek() != -1)
                {
                    zeilencounter = zeilencounter + 1;
                    i = Quelle.ReadLine();
                    // Global keys are tested on every line, including lines inside check sections,
                    // so where they appear in the file does not matter.
                    ActiveVal = GetLineWithEqual(i, "active", ActiveVal);     // global settings
                    OrderVal = GetLineWithEqual(i, "order", OrderVal);
                    gl_Mode = GetLineWithEqual(i, "mode", gl_Mode);
                    // scope is read with GetLine instead of GetLineWithEqual. Its text is split
                    // into kind and value only after the loop.
                    scope = GetLine(i, "scope", scope);
                    networkspeedtest = GetLineWithEqual(i, "networkspeedtest", networkspeedtest);

                    CountVal = GetLineWithEqual(i, "count", CountVal);

                    gl_UserButton1Text = GetLineWithEqual(i, "userbutton1text", gl_UserButton1Text); // global userbuttons
                    gl_UserButton1Program = GetLineWithEqual(i, "userbutton1program", gl_UserButton1Program);
                    gl_UserButton2Text = GetLineWithEqual(i, "userbutton2text", gl_UserButton2Text);
                    gl_UserButton2Program = GetLineWithEqual(i, "userbutton2program", gl_UserButton2Program);
                    gl_UserButton3Text = GetLineWithEqual(i, "userbutton3text", gl_UserButton3Text);
                    gl_UserButton3Program = GetLineWithEqual(i, "userbutton3program", gl_UserButton3Program);
                    gl_UserButton4Text = GetLineWithEqual(i, "userbutton4text", gl_UserButton4Text);
                    gl_UserButton4Program = GetLineWithEqual(i, "userbutton4program", gl_UserButton4Program);
                    gl_UserButton5Text = GetLineWithEqual(i, "userbutton5text", gl_UserButton5Text);
                    gl_UserButton5Program = GetLineWithEqual(i, "userbutton5program", gl_UserButton5Program);
                    gl_ExplainButtonsText = GetLineWithEqual(i, "explainbuttonstext", gl_ExplainButtonsText);

                    gl_PreRunScript = GetLineWithEqual(i, "prerunscript", gl_PreRunScript);
                    gl_PostRunScript = GetLineWithEqual(i, "postrunscript", gl_PostRunScript);
                    gl_PostRunErrorScript = GetLineWithEqual(i, "postrunerrorscript", gl_PostRunErrorScript);

                    scriptsshowwindow = GetLineWithEqual(i, "scriptsshowwindow", scriptsshowwindow);


                    // Each check header takes the next slot, so the first check lands in
                    // MyChecks[1]. The index is not compared with the array length; running past
                    // the end throws, which stops reading through the outer catch and keeps the
                    // checks read so far.
                    if (IsCheckLineBegin(i))
                    {
                        gl_CheckCount = gl_CheckCount + 1;
                        MyChecks[gl_CheckCount].Type = GetCheckTypeFromLine(i);
                        // These per-check values are reset at every header, so a setting from one
                        // check does not carry into the next.
                        Reverse = "";
                        ShowUniversalWindow = "";
                        WarningValue = "";
                        ErrorValue = "";
                        // The networkspeedtest header still uses up a numbered slot and records
                        // its Type there, but the lines after it are written into slot 0 through
                        // EndFlag.
                        if (MyChecks[gl_CheckCount].Type == "networkspeedtest")
                        {
                            MyChecks[0].LargeWindow = false;
                            EndFlag = true;
                            CheckFlag = false;
                        }
                        else
                        {
                            CheckFlag = true;
                            EndFlag = false;
                        }

                    }
                    else
                    {

                        // Both are reset on every non-header line, so the "true" tests below see
                        // only what the current line says. Once a check's AlwaysShowExplainButton
                        // or LargeWindow is set to true, it is never set back to false here.
                        AlwaysShowButton = "no";
                        LargeWindow = "no";


                        if (CheckFlag == true)
                        {
                            MyChecks[gl_CheckCount].LabelDescText = GetLine(i, "title", MyChecks[gl_CheckCount].LabelDescText);
                            MyChecks[gl_CheckCount].ExplainHeadline = GetLine(i, "explainheadline", MyChecks[gl_CheckCount].ExplainHeadline);
                            MyChecks[gl_CheckCount].ExplainText = GetLine(i, "explaintext", MyChecks[gl_CheckCount].ExplainText);
                            MyChecks[gl_CheckCount].ExplainLink = GetLine(i, "explainlink", MyChecks[gl_CheckCount].ExplainLink);

                            MyChecks[gl_CheckCount].ExplainLink1Text = GetLine(i, "explainlink1text", MyChecks[gl_CheckCount].ExplainLink1Text);
                            MyChecks[gl_CheckCount].ExplainLink2Text = GetLine(i, "explainlink2text", MyChecks[gl_CheckCount].ExplainLink2Text);
                            MyChecks[gl_CheckCount].ExplainLink3Text = GetLine(i, "explainlink3text", MyChecks[gl_CheckCount].ExplainLink3Text);

                            MyChecks[gl_CheckCount].ExplainLink1Program = GetLine(i, "explainlink1program", MyChecks[gl_CheckCount].ExplainLink1Program);
                            MyChecks[gl_CheckCount].ExplainLink2Program = GetLine(i, "explainlink2program", MyChecks[gl_CheckCount].ExplainLink2Program);
                            MyChecks[gl_CheckCount].ExplainLink3Program = GetLine(i, "explainlink3program", MyChecks[gl_CheckCount].ExplainLink3Program);

                            MyChecks[gl_CheckCount].Host = GetLine(i, "host", MyChecks[gl_CheckCount].Host);
                            MyChecks[gl_CheckCount].Service = GetLine(i, "service", MyChecks[gl_CheckCount].Service);
                            MyChecks[gl_CheckCount].Process = GetLine(i, "process", MyChecks[gl_CheckCount].Process);
                            MyChecks[gl_CheckCount].TcpPort = GetLine(i, "tcpport", MyChecks[gl_CheckCount].TcpPort);
                            MyChecks[gl_CheckCount].AdGroup = GetLine(i, "adgroup", MyChecks[gl_CheckCount].AdGroup);
                            MyChecks[gl_CheckCount].RegistryKey = GetLine(i, "RegistryKey", MyChecks[gl_CheckCount].RegistryKey);
                            MyChecks[gl_CheckCount].RegistryAttribute = GetLine(i, "RegistryAttribute", MyChecks[gl_CheckCount].RegistryAttribute);
                            MyChecks[gl_CheckCount].RegistryExpected = GetLine(i, "RegistryExpected", MyChecks[gl_CheckCount].RegistryExpected);
                            MyChecks[gl_CheckCount].Filename = GetLine(i, "Filename", MyChecks[gl_CheckCount].Filename);
                            MyChecks[gl_CheckCount].FileContent = GetLine(i, "FileContent", MyChecks[gl_CheckCount].FileContent);

                            MyChecks[gl_CheckCount].EventlogType = GetLine(i, "EventlogType", MyChecks[gl_CheckCount].EventlogType);
                            MyChecks[gl_CheckCount].EventlogSeverity = GetLine(i, "EventlogSeverity", MyChecks[gl_CheckCount].EventlogSeverity);
                            MyChecks[gl_CheckCount].EventlogIds = GetLine(i, "EventlogIds", MyChecks[gl_CheckCount].EventlogIds);
                            MyChecks[gl_CheckCount].EventlogTimerange = GetLine(i, "EventlogTimerange", MyChecks[gl_CheckCount].EventlogTimerange);

                            MyChecks[gl_CheckCount].Foldername = GetLine(i, "Foldername", MyChecks[gl_CheckCount].Foldername);
                            MyChecks[gl_CheckCount].Command = GetLine(i, "Command", MyChecks[gl_CheckCount].Command);

                            MyChecks[gl_CheckCount].ExpectedText = GetLine(i, "ExpectedText", MyChecks[gl_CheckCount].ExpectedText);
                            MyChecks[gl_CheckCount].AlternateOkText = GetLine(i, "AlternateOkText", MyChecks[gl_CheckCount].AlternateOkText);
                            MyChecks[gl_CheckCount].AlternateErrorText = GetLine(i, "AlternateErrorText", MyChecks[gl_CheckCount].AlternateErrorText);

                            MyChecks[gl_CheckCount].Url1 = GetLine(i, "url1", MyChecks[gl_CheckCount].Url1);
                            MyChecks[gl_CheckCount].Url2 = GetLine(i, "url2", MyChecks[gl_CheckCount].Url2);
                            MyChecks[gl_CheckCount].Url3 = GetLine(i, "url3", MyChecks[gl_CheckCount].Url3);

                            MyChecks[gl_CheckCount].Drives = GetLine(i, "drives", MyChecks[gl_CheckCount].Drives);
                            MyChecks[gl_CheckCount].Devices = GetLine(i, "devices", MyChecks[gl_CheckCount].Devices);

                            MyChecks[gl_CheckCount].WindowTitle = GetLine(i, "windowtitle", MyChecks[gl_CheckCount].WindowTitle);
                            MyChecks[gl_CheckCount].Wlans = GetLine(i, "wlan", MyChecks[gl_CheckCount].Wlans);
                            MyChecks[gl_CheckCount].Certificates = GetLine(i, "certificates", MyChecks[gl_CheckCount].Certificates);

                            AlwaysShowButton = GetLine(i, "alwaysshowexplainbutton", AlwaysShowButton);
                            LargeWindow = GetLine(i, "largewindow", LargeWindow); // LargeWindow =  true, no 

                            ShowUniversalWindow = GetLine(i, "showuniversalwindow", ShowUniversalWindow);

                            // Reverse, ShowUniversalWindow, WarningValue and ErrorValue are not
                            // reset per line, so within one check their last value read is applied
                            // again on each following line.
                            Reverse = GetLine(i, "reverse", Reverse);
                            WarningValue = GetLine(i, "warning", WarningValue);
                            ErrorValue = GetLine(i, "error", ErrorValue);



                            // globale werte

                            if (AlwaysShowButton.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].AlwaysShowExplainButton = true;
                            }
                            if (LargeWindow.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].LargeWindow = true;
                            }

                            // Reverse auf true setzen 
                            // Achtung - hier die aktuell ausgelesenen Werte, d.h. wenn z.b. nix ausgewählt wurden, 
                            //           dann wird beim späteren Speichern nix gesetzt

                            if (Reverse.Trim().ToLower() == "true")
                            {
                                // Reverse and ShowUniversalWindow change only when the text is
                                // exactly true or false after trimming; any other or missing value
                                // leaves the field unchanged.
                                MyChecks[gl_CheckCount].Reverse = true;
                            }
                            if (Reverse.Trim().ToLower() == "false")
                            {
                                MyChecks[gl_CheckCount].Reverse = false;
                            }

                            if (ShowUniversalWindow.Trim().ToLower() == "true")
                            {
                                MyChecks[gl_CheckCount].ShowUniversalWindow = true;
                            }
                            if (ShowUniversalWindow.Trim().ToLower() == "false")
                            {
                                MyChecks[gl_CheckCount].ShowUniversalWindow = false;
                            }


                            try
                            {
                                // double.Parse uses the current culture. Under a German culture
                                // "." is a group separator, so "2.5" is read as 25. An empty or
                                // non-numeric value throws, and the empty catch leaves the field
                                // unchanged; ErrorValue below works the same way.
                                MyChecks[gl_CheckCount].WarningValue = double.Parse(WarningValue);
                            }
                            catch (Exception ex)
                            {
                                ;
                            }

                            try
                            {
                                MyChecks[gl_CheckCount].ErrorValue = double.Parse(ErrorValue);
                            }
                            catch (Exception ex)
                            {
                                ;
                            }


                        }

                        // die Title zeile wird auch aus der [check_all]-Section genommen
                        if (EndFlag == true)
                        {
                            // Slot 0 takes the same display and link keys as a numbered check, but
                            // no host, service, registry or threshold values.
                            MyChecks[0].LabelDescText = GetLine(i, "title", MyChecks[0].LabelDescText);
                            MyChecks[0].ExplainHeadline = GetLine(i, "explainheadline", MyChecks[0].ExplainHeadline);
                            MyChecks[0].ExplainText = GetLine(i, "explaintext", MyChecks[0].ExplainText);
                            MyChecks[0].ExplainLink = GetLine(i, "explainlink", MyChecks[0].ExplainLink);

                            MyChecks[0].ExplainLink1Text = GetLine(i, "explainlink1text", MyChecks[0].ExplainLink1Text);
                            MyChecks[0].ExplainLink2Text = GetLine(i, "explainlink2text", MyChecks[0].ExplainLink2Text);
                            MyChecks[0].ExplainLink3Text = GetLine(i, "explainlink3text", MyChecks[0].ExplainLink3Text);

                            MyChecks[0].ExplainLink1Program = GetLine(i, "explainlink1program", MyChecks[0].ExplainLink1Program);
                            MyChecks[0].ExplainLink2Program = GetLine(i, "explainlink2program", MyChecks[0].ExplainLink2Program);
                            MyChecks[0].ExplainLink3Program = GetLine(i, "explainlink3program", MyChecks[0].ExplainLink3Program);

                            // Slot 0 is reset to false at its section header, and only a
                            // "largewindow" line read as "true" sets it.
                            LargeWindow = GetLine(i, "largewindow", LargeWindow); // LargeWindow =  true, no 

                            if (LargeWindow.Trim().ToLower() == "true")
                            {
                                MyChecks[0].LargeWindow = true;
                            }

                        }

                    } // else, wenn nicht einer der 'Check'-types gefunden wurde

                }
                Quelle.Close();
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading, including a missing file, is shown in a
                // message box. The code below still runs with whatever values were collected up to
                // that point.
                MessageBox.Show(ex.Message);
            }


            // diese einzelnen Werte bleiben wichtig ..

            if (ActiveVal.Trim().ToLower() == "true")
            {
                // Anything other than "true" after trimming, including a missing active line,
                // makes gl_active false.
                gl_active = true;
            }
            else
            {
                gl_active = false;
            }



            // isInteger checks the trimmed text while int.Parse gets the untrimmed text, which it
            // accepts because default integer parsing allows surrounding whitespace. A missing or
            // non-integer order falls back to 999: "" gives 999, " 12 " gives 12.
            if (isInteger(OrderVal.Trim()))
            {
                gl_order = int.Parse(OrderVal);
            }
            else
            {
                gl_order = 999;
            }

            // The count follows the same rule as order, but falls back to 0.
            if (isInteger(CountVal.Trim()))
            {
                gl_Count = int.Parse(CountVal);
            }
            else
            {
                gl_Count = 0;
            }


            // scope value display

            ComboBoxScope.Text = "";

            // gl_scope keeps the raw scope text. The prefixes tested below cannot overlap, so at
            // most one branch applies. An unknown or empty scope leaves both the combo box text
            // and gl_scope_value empty.
            gl_scope = scope;
            gl_scope_value = "";

            // Only "always" hides the scope text box; the other kinds do not show it again in this
            // method.
            if (scope.ToLower() == "always")
            {
                gl_scope_value = "";
                ComboBoxScope.Text = gls("immer");
                TextBoxScope_Ausblenden();
            }

            if (scope.ToLower().StartsWith("user="))
            {
                gl_scope_value = GetLineWithEqual(scope, "user", gl_scope_value);
                ComboBoxScope.Text = gls("Benutzer");
            }

            if (scope.ToLower().StartsWith("computer="))
            {
                // For "computer=PC7" the Computer entry is chosen, and gl_scope_value comes from
                // GetLineWithEqual with the key "computer".
                gl_scope_value = GetLineWithEqual(scope, "computer", gl_scope_value);
                // This entry is set as plain text and is not passed through gls like the others.
                ComboBoxScope.Text = "Computer";
            }

            if (scope.ToLower().StartsWith("adgroup="))
            {
                gl_scope_value = GetLineWithEqual(scope, "adgroup", gl_scope_value);
                ComboBoxScope.Text = gls("AD-Gruppen");
            }

            if (scope.ToLower().StartsWith("ipv4address="))
            {
                gl_scope_value = GetLineWithEqual(scope, "ipv4address", gl_scope_value);
                ComboBoxScope.Text = gls("IP-Adressen");
            }

            if (scope.ToLower().StartsWith("fileexists="))
            {
                gl_scope_value = GetLineWithEqual(scope, "fileexists", gl_scope_value);
                ComboBoxScope.Text = gls("Datei existiert");
            }

            if (scope.ToLower().StartsWith("filenotexists="))
            {
                gl_scope_value = GetLineWithEqual(scope, "filenotexists", gl_scope_value);
                ComboBoxScope.Text = gls("Datei existiert nicht");
            }

            if (scope.ToLower().StartsWith("folderexists="))
            {
                gl_scope_value = GetLineWithEqual(scope, "folderexists", gl_scope_value);
                ComboBoxScope.Text = gls("Verzeichnis existiert");
            }

            if (scope.ToLower().StartsWith("foldernotexists="))
            {
                gl_scope_value = GetLineWithEqual(scope, "foldernotexists", gl_scope_value);
                ComboBoxScope.Text = gls("Verzeichnis existiert nicht");
            }

            // networkspeedtest

            if (networkspeedtest.Trim().ToLower() == "true")
            {
                // The speed test counts as deactivated unless the value read is "true"; a missing
                // line also deactivates it.
                gl_NetworkSpeedtestIsDeactivated = false;
            }
            else
            {
                gl_NetworkSpeedtestIsDeactivated = true;
            }

            // scriptsshowwindow

            if (scriptsshowwindow.Trim().ToLower() == "true")
            {
                // The same rule applies here: only "true" turns script windows on, and a missing
                // line turns them off.
                gl_ScriptsShowWindow = true;
            }
            else
            {
                gl_ScriptsShowWindow = false;
            }


            // ersatz für zeilenumbruch im text
            for (int cc=0; cc <= gl_CheckCount; cc++)
            {
                // The loop starts at slot 0 and runs through gl_CheckCount, so the
                // networkspeedtest texts are converted too. Null texts are skipped. Example: "Step
                // one[newline]Step two" becomes two lines.
                if (MyChecks[cc].ExplainText != null)
                {
                    MyChecks[cc].ExplainText = MyChecks[cc].ExplainText.Replace("[newline]", Environment.NewLine );
                }
            }


            // DisplayDescriptions runs only after every slot has been filled and its text
            // converted, so it sees the final values.
            DisplayDescriptions();

            ScrollViewerConfig.ScrollToTop();
            // Loading sets CheckBoxSpeedtest from code, which is not an edit.
            gl_ChangesHaveBeenMade = false;
        }

    }
}
