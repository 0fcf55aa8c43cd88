/*
 * Supplies the main window's German-to-English text lookup, plus helpers that reset and enable its
 * per-check display and handle small mouse and menu actions. German is the source language: UI
 * code passes German literals through gls, which returns them unchanged when gl_Language is
 * "german" and otherwise swaps in a fixed English string. The row helpers work on sets of controls
 * numbered 1 to 24 (number images, coloured background rectangles, description and result text
 * boxes). The blockade pair toggles gl_NoNetworkBlockade together with the enabled state of the
 * list and filter controls. Selection handling stores the chosen entry's host, user and date in
 * AktuellerPC, AktuellerUser and AktuellesDatum, and FillTextBoxComputerUser reads the first two
 * back out.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using PC_Check_Admin;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net.Security;


namespace PC_Check_Admin
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {


        /// <summary>
        /// Translates one German UI string by exact, case-sensitive ordinal comparison against a
        /// chain of literals; the first match returns at once. Leading and trailing spaces are part
        /// of each key, so gls("Benutzer: ") gives "User: " while gls("   Benutzer: ") gives "
        /// User: ". A string with no matching key, for example gls("Hallo"), comes back unchanged,
        /// so new UI text shows in German until a key for it is added here.
        /// </summary>
        public string gls(string ToTranslate)
        {
            // The input is the default result, so falling through every check returns the original
            // German text.
            string strOut = ToTranslate;

            //translation filter starts here:
            //-------------------------------
            if (gl_Language == "german")
            {
                // German needs no lookup; the caller's string is already final, including any
                // leading spaces or access-key underscores.
                return ToTranslate;
            }

            // A leading underscore marks the WPF access key in menu headers, so each English
            // replacement carries its own underscore and the shortcut letter can change with the
            // language.
            if (ToTranslate == "_Datei")
            {
                strOut = "_File";
                return strOut;
            }
            if (ToTranslate == "_Sprache ändern...")
            {
                strOut = "_Select language...";
                return strOut;
            }
            if (ToTranslate == "_Beenden")
            {
                strOut = "_Exit";
                return strOut;
            }
            // The whole confirmation sentence is one key; changing a single character of the
            // German text on the calling side stops it from matching here.
            if (ToTranslate == "Wenn Sie dieses Gerät deaktivieren, funktioniert es nicht mehr. Soll das Gerät deaktiviert werden?")
            {
                strOut = "Disabling this device will cause it to stop functioning. Do you really want to disable it?";
                return strOut;
            }
            // Dialog button captions keep the underscore so the Y and N keys act as shortcuts in
            // English.
            if (ToTranslate == "_Ja") { strOut = "_Yes"; return strOut; }
            if (ToTranslate == "_Nein") { strOut = "_No"; return strOut; }
            if (ToTranslate == "Daten werden eingelesen...") { strOut = "Reading data..."; return strOut; }
            if (ToTranslate == "Die Ergebnisse als Text in die Zwischenablage kopieren")
            {
                strOut = "Copy the results to the clipboard as text"; return strOut;
            }
            if (ToTranslate == "Hier werden alle netzwerkweit durchgeführten Checks angezeigt. Der neueste erscheint automatisch oben.")
            {
                strOut = "All network-wide checks are displayed here. The most recent one automatically appears at the top."; return strOut;
            }
            if (ToTranslate == "Und hier sieht man die Ergebnisse. Genau so, wie sie der Anwender / die Anwenderin auch sieht.")
            {
                // The English result gains a leading Environment.NewLine that the German input
                // does not have, so this text starts one line lower in English.
                strOut = Environment.NewLine + "And here you can see the results. Exactly as the user sees them."; return strOut;
            }
            if (ToTranslate == "Hier können weitere Buttons konfiguriert werden, die den Administratoren die Arbeit erleichtern. Zum Beispiel ein direkter Aufruf Ihrer Fernsteuerungssoftware.")
            {
                strOut = "Further buttons can be configured here to make the administrators' work easier. For example, a direct link to your remote control software."; return strOut;
            }
            if (ToTranslate == "Warten auf Client...") { strOut = "Waiting for client..."; return strOut; }
            // This sentence is split into two keys, here and on the next line; each half is looked
            // up on its own and the caller joins them.
            if (ToTranslate == "Keine Reaktion des Clients. Möglicherweise ist der Computer") { strOut = "No response from client. Possibly the computer"; return strOut; }
            if (ToTranslate == "ausgeschaltet oder es ist kein Benutzer angemeldet.") { strOut = "is switched off or no user is logged on."; return strOut; }
            if (ToTranslate == "Client antwortet. Checks werden durchgeführt...") { strOut = "Client responds. Checks are running..."; return strOut; }
            if (ToTranslate == "Keine Daten vorhanden") { strOut = "No data"; return strOut; }
            // The leading space is kept in both key and result, so appending the result directly
            // to a count reads "5 result(s)".
            if (ToTranslate == " Ergebnis(se)") { strOut = " result(s)"; return strOut; }
            if (ToTranslate == "Benutzer") { strOut = "User"; return strOut; }
            if (ToTranslate == "Datum") { strOut = "Date"; return strOut; }
            if (ToTranslate == "keine Daten") { strOut = "no data"; return strOut; }
            if (ToTranslate == "nicht erreichbar") { strOut = "not responding"; return strOut; }


            // The trailing space after the colon is kept so a file name can be appended directly.
            if (ToTranslate == "Folgende Datei wurde nicht gefunden: ") { strOut = "The following file was not found: "; return strOut; }
            if (ToTranslate == "Benutzer: ") { strOut = "User: "; return strOut; }

            // Keys differ from near neighbours only by wording or spacing, so each must be written
            // exactly as the caller passes it.
            if (ToTranslate == "Checks werden angefordert (im Hintergrund)...") { strOut = "Checks are requested (in the background)..."; return strOut; }
            // Compare with the key "Check anfordern " further down: the same words with one
            // trailing space map to "Request check" instead of "Requesting check".
            if (ToTranslate == "Check anfordern") { strOut = "Requesting check"; return strOut; }

            // The angle brackets are literal text shown in place of a value that could not be
            // read.
            if (ToTranslate == "<nicht ermittelbar>") { strOut = "<not determinable>"; return strOut; }
            if (ToTranslate == "Anzeigename: ") { strOut = "Display name: "; return strOut; }
            if (ToTranslate == "gesperrt") { strOut = "locked"; return strOut; }
            if (ToTranslate == "Kennwort abgelaufen") { strOut = "Password expired"; return strOut; }
            if (ToTranslate == "Konto abgelaufen") { strOut = "Account expired"; return strOut; }

            // Lowercase "ja" and "nein" are separate keys from the "_Ja" and "_Nein" button
            // captions above, because the comparison sees both case and the underscore.
            if (ToTranslate == "ja") { strOut = "yes"; return strOut; }
            if (ToTranslate == "nein") { strOut = "no"; return strOut; }
            // Field labels for the account information end in ": " so a value can be appended; the
            // trailing space is part of the match.
            if (ToTranslate == "Information zu Benutzerkonto ") { strOut = "Information for user account "; return strOut; }
            if (ToTranslate == "Benutzerkonto: ") { strOut = "User account: "; return strOut; }
            if (ToTranslate == "Benutzerkonto aktiv: ") { strOut = "User account active: "; return strOut; }
            if (ToTranslate == "Benutzerkonto läuft ab: ") { strOut = "User account expires: "; return strOut; }
            if (ToTranslate == "Kennwort läuft ab: ") { strOut = "Password expires: "; return strOut; }
            if (ToTranslate == "Letztes Setzen des Kennworts: ") { strOut = "Password last set: "; return strOut; }
            if (ToTranslate == "Kennwort änderbar ab: ") { strOut = "Password changeable: "; return strOut; }
            if (ToTranslate == "Erlaubte Anmeldezeiten: ") { strOut = "Logon hours allowed: "; return strOut; }
            if (ToTranslate == "Erlaubte Arbeitsstationen: ") { strOut = "Workstations allowed: "; return strOut; }

            // Only the single word is translated; combined phrases containing it need keys of
            // their own.
            if (ToTranslate == "ermittelbar") { strOut = "determinable"; return strOut; }

            if (ToTranslate == "Aktion ausführen") { strOut = "Run action"; return strOut; }
            if (ToTranslate == "_Ausführen") { strOut = "_Start"; return strOut; }
            // Paired with the next key to wrap an action name: "Aktion '" + "Backup" + "'
            // ausführen" becomes "Run action '" + "Backup" + "'", which reads "Run action
            // 'Backup'".
            if (ToTranslate == "Aktion '") { strOut = "Run action '"; return strOut; }
            // The English closing part is just the quote, because the verb has moved to the front
            // in the opening part.
            if (ToTranslate == "' ausführen") { strOut = "'"; return strOut; }

            if (ToTranslate == "Ergebnisse wurden in die Zwischenablage kopiert") { strOut = "Results were copied to the clipboard"; return strOut; }
            // Like the action pair, this key and the next wrap a path: "Der Pfad '" + p + "' wurde
            // nicht gefunden." becomes "Path '" + p + "' was not found.".
            if (ToTranslate == "Der Pfad '") { strOut = "Path '"; return strOut; }
            if (ToTranslate == "' wurde nicht gefunden.") { strOut = "' was not found."; return strOut; }

            if (ToTranslate == "Es wird auf den lokalen Pfad für Ergebnisdateien zugegriffen.")
            { strOut = "Using local path for result files."; return strOut; }

            if (ToTranslate == "Dieser Button steht nur dem Benutzer zur Verfügung")
            { strOut = "This button is only available to the user"; return strOut; }
            // Wraps a user name the same way: "Username '" + name + "' could not be found.".
            if (ToTranslate == "Benutzername '") { strOut = "Username '"; return strOut; }
            if (ToTranslate == "' konnte nicht gefunden werden.") { strOut = "' could not be found."; return strOut; }
            if (ToTranslate == "nie") { strOut = "never"; return strOut; }
            if (ToTranslate == "Über PC-Check Admin") { strOut = "About PC-Check Admin"; return strOut; }


            if (ToTranslate == "Weitere Tools...") { strOut = "More tools..."; return strOut; }
            // The three leading spaces separate this label from the computer name when
            // FillTextBoxComputerUser joins them into one line.
            if (ToTranslate == "   Benutzer: ") { strOut = "   User: "; return strOut; }
            if (ToTranslate == "Weitere Tools") { strOut = "More tools"; return strOut; }
            if (ToTranslate == "Bitte Benutzernamen eingeben.") { strOut = "Please enter username."; return strOut; }
            if (ToTranslate == "Bitte Computernamen eingeben.") { strOut = "Please enter computername"; return strOut; }

            if (ToTranslate == "Benutzer") { strOut = "User"; return strOut; }
            if (ToTranslate == "Ausführen") { strOut = "Start"; return strOut; }
            if (ToTranslate == "Abbrechen") { strOut = "Cancel"; return strOut; }

            if (ToTranslate == "Diese Erklärung wird dem Benutzer standardmäßig nur dann eingeblendet, wenn beim Check eine Warnung / ein Fehler aufgetreten ist. Der Admin sieht sie immer.")
            {
                strOut = "By default, this explanation is only displayed to the user if a warning / error occurred during the check. The admin always sees it."; return strOut;
            }
            if (ToTranslate == "Erklärung") { strOut = "Explanation"; return strOut; }
            if (ToTranslate == "Schließen") { strOut = "Close"; return strOut; }

            if (ToTranslate == "Checks anfordern") { strOut = "Request checks"; return strOut; }

            if (ToTranslate == "Benutzerkonto") { strOut = "User account"; return strOut; }
            if (ToTranslate == "Möglicherweise sind Sie nicht mit einer Domäne verbunden.") { strOut = "You may not be connected to a domain."; return strOut; }
            if (ToTranslate == "Schließen") { strOut = "Close"; return strOut; }

            if (ToTranslate == "Anzeigename") { strOut = "Display name"; return strOut; }
            if (ToTranslate == "Nachname") { strOut = "Name"; return strOut; }
            if (ToTranslate == "Vorname") { strOut = "First name"; return strOut; }
            if (ToTranslate == "Aktiv") { strOut = "Active"; return strOut; }
            // With its leading space this follows a count, giving for example "12 user(s)".
            if (ToTranslate == " Benutzer") { strOut = " user(s)"; return strOut; }

            if (ToTranslate == "Betriebssystem:") { strOut = "Operating system:"; return strOut; }
            if (ToTranslate == "Benutzer:") { strOut = "User:"; return strOut; }
            if (ToTranslate == "IP-Adresse:") { strOut = "IP address:"; return strOut; }
            if (ToTranslate == "Mac-Adresse:") { strOut = "Mac address:"; return strOut; }
            if (ToTranslate == "Datum:") { strOut = "Date:"; return strOut; }

            // The access key moves from Z in German to C in English, so the English shortcut is
            // Alt+C.
            if (ToTranslate == "In _Zwischenablage") { strOut = "_Clipboard"; return strOut; }

            if (ToTranslate == "Hilfe") { strOut = "Help"; return strOut; }

            if (ToTranslate == "Verbesserungsvorschlag...") { strOut = "Improvement suggestion..."; return strOut; }

            if (ToTranslate == "Über PC-Check-Admin...") { strOut = "About PC-Check Admin..."; return strOut; }
            if (ToTranslate == "1 weiterer Tipp") { strOut = "1 more tip"; return strOut; }
            if (ToTranslate == "Abbrechen") { strOut = "Cancel"; return strOut; }

            if (ToTranslate == "Nur aktive Benutzer") { strOut = "Only active users"; return strOut; }
            if (ToTranslate == "Suche nach Benutzern") { strOut = "Search for users"; return strOut; }
            if (ToTranslate == "Liste der Domänenbenutzer wird aktuell erzeugt.") { strOut = "List of domain users is currently being generated."; return strOut; }
            if (ToTranslate == "Aktualisieren") { strOut = "Refresh"; return strOut; }
            if (ToTranslate == "Möglicherweise sind Sie nicht mit einer Domäne verbunden.") { strOut = "You may not be connected to a domain."; return strOut; }


            if (ToTranslate == "Filter entfernen") { strOut = "Remove filter"; return strOut; }
            if (ToTranslate == "Aktualisieren") { strOut = "Refresh"; return strOut; }
            if (ToTranslate == "Mehr... (Alt-.)") { strOut = "More... (Alt-.)"; return strOut; }
            if (ToTranslate == "Kein Zugriff auf Ergebnisdateien. Es wird auf Verbindung gewartet...") { strOut = "No access to result files. Waiting for connection..."; return strOut; }
            if (ToTranslate == "PC-Check starten") { strOut = "Run PC-Check"; return strOut; }
            if (ToTranslate == "PC-Check Admin starten") { strOut = "Run PC-Check Admin"; return strOut; }
            if (ToTranslate == "PC-Check Designer starten") { strOut = "Run PC-Check Designer"; return strOut; }
            // Mixed-case "Warnung" and uppercase "WARNUNG" are separate keys because the
            // comparison is case-sensitive, and each gives its own English casing.
            if (ToTranslate == "Warnung") { strOut = "Warning"; return strOut; }
            if (ToTranslate == "Kritisch") { strOut = "Critical"; return strOut; }
            if (ToTranslate == "FEHLER") { strOut = "ERROR"; return strOut; }
            if (ToTranslate == "WARNUNG") { strOut = "WARNING"; return strOut; }
            // The trailing space in this key sets it apart from "Check anfordern" above; the
            // English result has no trailing space.
            if (ToTranslate == "Check anfordern ") { strOut = "Request check"; return strOut; }
            if (ToTranslate == "Netzwerk-Speedtest durchführen") { strOut = "Perform network speed test"; return strOut; }
            // The entire help paragraph is one key and must match the calling text exactly,
            // punctuation included.
            if (ToTranslate == "Sie haben hier die Möglichkeit, einen Check im Hintergrund anzufordern. Für den Benutzer ist der Check nicht sichtbar. Auf dem Client muss dafür der Prozess PC-Check-Launcher.exe gestartet sein.") { strOut = "Here you have the option to request a check in the background. The check is not visible to the user. The PC-Check-Launcher.exe process must be started on the client for this."; return strOut; }

            // Placeholder text for an empty value; the angle brackets are part of both key and
            // result.
            if (ToTranslate == "<leer>") { strOut = "<empty>"; return strOut; }


            //-------------------------------
            //translation filter ends here:
            return strOut;

        }



        /// <summary>
        /// Switches to the hand cursor while over the image to show it is clickable; MouseLeave
        /// puts back the arrow.
        /// </summary>
        private void ImagePointsAuswahl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void ImagePointsAuswahl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// A left click opens the image's own context menu next to it, so the menu works without a
        /// right click. The sender must be an Image with a ContextMenu set, otherwise the as-cast
        /// gives null and the next lines throw.
        /// </summary>
        private void ImagePointsAuswahl_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                Image img = sender as Image;
                ContextMenu cm = img.ContextMenu;
                // Setting PlacementTarget before IsOpen anchors the popup to the clicked image
                // instead of the mouse position.
                cm.PlacementTarget = img;
                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Same hover-cursor pair as above, for the check icon.
        /// </summary>
        private void ImageCheckIcon_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void ImageCheckIcon_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }


        private void ImageCheckIcon_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void ImageDesignerIcon_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Enables the Designer and PC-Check menu entries only when the matching executable sits
        /// directly in owndir. The existence test runs only when this method is called, so a file
        /// added or removed later is not reflected until it is called again. owndir is joined with
        /// a leading backslash, so it is expected to have no trailing separator.
        /// </summary>
        private void ShowIcons()
        {

            if (File.Exists(owndir + "\\PC-Check-Designer.exe") == true)
            {
                MenuItemRunDesigner.IsEnabled = true;
            }
            else
            {
                MenuItemRunDesigner.IsEnabled = false;
            }

            if (File.Exists(owndir + "\\PC-Check.exe") == true)
            {
                MenuItemRunPcCheck.IsEnabled = true;
            }
            else
            {
                MenuItemRunPcCheck.IsEnabled = false;
            }

        }


        /// <summary>
        /// Resets the numbered row markers before a result is shown: all 24 normal number images,
        /// the 24 red-variant ones, the default-gateway info image and the five user buttons.
        /// Hidden keeps each control's layout space, unlike Collapsed, so the grid does not shift
        /// when markers are shown again.
        /// </summary>
        private void HideNumbers()
        {
            ImageNumber1.Visibility = Visibility.Hidden;
            ImageNumber2.Visibility = Visibility.Hidden;
            ImageNumber3.Visibility = Visibility.Hidden;
            ImageNumber4.Visibility = Visibility.Hidden;
            ImageNumber5.Visibility = Visibility.Hidden;
            ImageNumber6.Visibility = Visibility.Hidden;
            ImageNumber7.Visibility = Visibility.Hidden;
            ImageNumber8.Visibility = Visibility.Hidden;
            ImageNumber9.Visibility = Visibility.Hidden;
            ImageNumber10.Visibility = Visibility.Hidden;
            ImageNumber11.Visibility = Visibility.Hidden;
            ImageNumber12.Visibility = Visibility.Hidden;
            ImageNumber13.Visibility = Visibility.Hidden;
            ImageNumber14.Visibility = Visibility.Hidden;
            ImageNumber15.Visibility = Visibility.Hidden;
            ImageNumber16.Visibility = Visibility.Hidden;
            ImageNumber17.Visibility = Visibility.Hidden;
            ImageNumber18.Visibility = Visibility.Hidden;
            ImageNumber19.Visibility = Visibility.Hidden;
            ImageNumber20.Visibility = Visibility.Hidden;
            ImageNumber21.Visibility = Visibility.Hidden;
            ImageNumber22.Visibility = Visibility.Hidden;
            ImageNumber23.Visibility = Visibility.Hidden;
            ImageNumber24.Visibility = Visibility.Hidden;



            ImageNumber1ForRed.Visibility = Visibility.Hidden;
            ImageNumber2ForRed.Visibility = Visibility.Hidden;
            ImageNumber3ForRed.Visibility = Visibility.Hidden;
            ImageNumber4ForRed.Visibility = Visibility.Hidden;
            ImageNumber5ForRed.Visibility = Visibility.Hidden;
            ImageNumber6ForRed.Visibility = Visibility.Hidden;
            ImageNumber7ForRed.Visibility = Visibility.Hidden;
            ImageNumber8ForRed.Visibility = Visibility.Hidden;
            ImageNumber9ForRed.Visibility = Visibility.Hidden;
            ImageNumber10ForRed.Visibility = Visibility.Hidden;
            ImageNumber11ForRed.Visibility = Visibility.Hidden;
            ImageNumber12ForRed.Visibility = Visibility.Hidden;
            ImageNumber13ForRed.Visibility = Visibility.Hidden;
            ImageNumber14ForRed.Visibility = Visibility.Hidden;
            ImageNumber15ForRed.Visibility = Visibility.Hidden;
            ImageNumber16ForRed.Visibility = Visibility.Hidden;
            ImageNumber17ForRed.Visibility = Visibility.Hidden;
            ImageNumber18ForRed.Visibility = Visibility.Hidden;
            ImageNumber19ForRed.Visibility = Visibility.Hidden;
            ImageNumber20ForRed.Visibility = Visibility.Hidden;
            ImageNumber21ForRed.Visibility = Visibility.Hidden;
            ImageNumber22ForRed.Visibility = Visibility.Hidden;
            ImageNumber23ForRed.Visibility = Visibility.Hidden;
            ImageNumber24ForRed.Visibility = Visibility.Hidden;

            ImageInfoDefaultGateway.Visibility = Visibility.Hidden;

            ButtonUser1.Visibility = Visibility.Hidden;
            ButtonUser2.Visibility = Visibility.Hidden;
            ButtonUser3.Visibility = Visibility.Hidden;
            ButtonUser4.Visibility = Visibility.Hidden;
            ButtonUser5.Visibility = Visibility.Hidden;



        }


        /// <summary>
        /// Records the selected list entry as the current computer, user and date. Because this is
        /// the tunnelling Preview event, it runs before the ListView handles the click, so
        /// SelectedItems still holds the selection from before this click.
        /// </summary>
        private void ListViewPC_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            string strHostname = "";
            string strUsername = "";
            string strDate = "";

            // With nothing selected the three current values keep their previous contents.
            if (ListViewPC.SelectedItems.Count == 0) { return; }

            if (ListViewPC.SelectedItems.Count == 0) { return; }
            // Every selected item must be a PcData or the cast throws; when several are selected
            // the loop leaves the values of the last one in SelectedItems.
            foreach (PcData p in ListViewPC.SelectedItems)
            {
                strHostname = p.Hostname;
                strUsername = p.Username;
                strDate = p.Date;
            }
            AktuellerPC = strHostname;
            AktuellerUser = strUsername;
            // The date is stored only after ReplaceColonByMinus has processed it, so
            // AktuellesDatum holds that changed form, not the text shown in the list.
            AktuellesDatum = ReplaceColonByMinus(strDate);

        }

        /// <summary>
        /// Builds the one-line header from the current selection, for example "Computer: PC01
        /// User: user1" in English; it shows whatever AktuellerPC and AktuellerUser hold at the
        /// time of the call.
        /// </summary>
        private void FillTextBoxComputerUser()
        {
            TextBoxComputerUser.Text = "Computer: " + AktuellerPC + gls("   Benutzer: ") + AktuellerUser;
        }


        /// <summary>
        /// Puts the window into the waiting state used when result files cannot be reached: sets
        /// gl_NoNetworkBlockade, shows the translated waiting text in TextBoxInfo and disables the
        /// PC list, filter box, filter and clear images and refresh image. DisableNoNetworkBlockade
        /// below undoes each of these steps, so a control added to one method belongs in the other
        /// as well.
        /// </summary>
        private void EnableNoNetworkBlockade()
        {
            gl_NoNetworkBlockade = true;
            ListViewPC.IsEnabled = false;
            TextBoxInfo.Text = gls("Kein Zugriff auf Ergebnisdateien. Es wird auf Verbindung gewartet...");
            TextBoxInfo.Visibility = Visibility.Visible;
            ImageFilter.IsEnabled = false;
            ImageX.IsEnabled = false;
            TextBoxFilter.IsEnabled = false;
            ImageRefresh.IsEnabled = false;
        }

        /// <summary>
        /// Reverses EnableNoNetworkBlockade step by step. TextBoxInfo is only hidden; its text
        /// stays until something overwrites it.
        /// </summary>
        private void DisableNoNetworkBlockade()
        {
            gl_NoNetworkBlockade = false;
            ListViewPC.IsEnabled = true;
            TextBoxInfo.Visibility = Visibility.Hidden;
            ImageFilter.IsEnabled = true;
            ImageX.IsEnabled = true;
            TextBoxFilter.IsEnabled = true;
            ImageRefresh.IsEnabled = true;
        }




        /// <summary>
        /// Shows the explanation of the check at index 0 of MyChecks, so MyChecks must hold at
        /// least one entry or the indexer throws. The same index goes to the dialog, which gets a
        /// translated title and close caption.
        /// </summary>
        private void ButtonSpeedtestWhat_Click(object sender, RoutedEventArgs e)
        {
            int iIndex = 0;
            ExplainDlgBox edb = new ExplainDlgBox(MyChecks[iIndex].ExplainHeadline, MyChecks[iIndex].ExplainText, iIndex);
            edb.Title = gls("Erklärung");
            edb.ButtonCancel.Content = gls("Schließen");
            // ShowDialog is modal; the handler returns only after the dialog is closed.
            edb.ShowDialog();
        }



        /// <summary>
        /// Makes all display text boxes editable: the six header fields, the 24 description and 24
        /// result boxes, and the computer-user and path boxes. No method in this file sets them
        /// back to read-only.
        /// </summary>
        private void SetLabelsReadWrite()
        {
            TextBoxComputer.IsReadOnly = false;
            TextBoxIpAddress.IsReadOnly = false;
            TextBoxUser.IsReadOnly = false;
            TextBoxOsVersion.IsReadOnly = false;
            TextBoxDate.IsReadOnly = false;
            TextBoxLoggedOnUser.IsReadOnly = false;

            TextBoxDescCheck1.IsReadOnly = false;
            TextBoxDescCheck2.IsReadOnly = false;
            TextBoxDescCheck3.IsReadOnly = false;
            TextBoxDescCheck4.IsReadOnly = false;
            TextBoxDescCheck5.IsReadOnly = false;
            TextBoxDescCheck6.IsReadOnly = false;
            TextBoxDescCheck7.IsReadOnly = false;
            TextBoxDescCheck8.IsReadOnly = false;
            TextBoxDescCheck9.IsReadOnly = false;
            TextBoxDescCheck10.IsReadOnly = false;
            TextBoxDescCheck11.IsReadOnly = false;
            TextBoxDescCheck12.IsReadOnly = false;
            TextBoxDescCheck13.IsReadOnly = false;
            TextBoxDescCheck14.IsReadOnly = false;
            TextBoxDescCheck15.IsReadOnly = false;
            TextBoxDescCheck16.IsReadOnly = false;
            TextBoxDescCheck17.IsReadOnly = false;
            TextBoxDescCheck18.IsReadOnly = false;
            TextBoxDescCheck19.IsReadOnly = false;
            TextBoxDescCheck20.IsReadOnly = false;
            TextBoxDescCheck21.IsReadOnly = false;
            TextBoxDescCheck22.IsReadOnly = false;
            TextBoxDescCheck23.IsReadOnly = false;
            TextBoxDescCheck24.IsReadOnly = false;


            TextBoxResultCheck1.IsReadOnly = false;
            TextBoxResultCheck2.IsReadOnly = false;
            TextBoxResultCheck3.IsReadOnly = false;
            TextBoxResultCheck4.IsReadOnly = false;
            TextBoxResultCheck5.IsReadOnly = false;
            TextBoxResultCheck6.IsReadOnly = false;
            TextBoxResultCheck7.IsReadOnly = false;
            TextBoxResultCheck8.IsReadOnly = false;
            TextBoxResultCheck9.IsReadOnly = false;
            TextBoxResultCheck10.IsReadOnly = false;
            TextBoxResultCheck11.IsReadOnly = false;
            TextBoxResultCheck12.IsReadOnly = false;
            TextBoxResultCheck13.IsReadOnly = false;
            TextBoxResultCheck14.IsReadOnly = false;
            TextBoxResultCheck15.IsReadOnly = false;
            TextBoxResultCheck16.IsReadOnly = false;
            TextBoxResultCheck17.IsReadOnly = false;
            TextBoxResultCheck18.IsReadOnly = false;
            TextBoxResultCheck19.IsReadOnly = false;
            TextBoxResultCheck20.IsReadOnly = false;
            TextBoxResultCheck21.IsReadOnly = false;
            TextBoxResultCheck22.IsReadOnly = false;
            TextBoxResultCheck23.IsReadOnly = false;
            TextBoxResultCheck24.IsReadOnly = false;

            TextBoxComputerUser.IsReadOnly = false;
            TextBoxPath.IsReadOnly = false;
        }

        /// <summary>
        /// Hover cursor pair for the manual link text, like the image handlers above.
        /// </summary>
        private void TextBlockManual_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void TextBlockManual_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Any mouse button pressed on the text opens the manual, since the button is not checked.
        /// </summary>
        private void TextBlockManual_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            ShowHtmlManual();
        }

        /// <summary>
        /// Opens the HTML manual at the AdminGui anchor by trying three browsers in turn; each
        /// Process.Start throws when its program cannot be started, which moves on to the next one.
        /// </summary>
        private void ShowHtmlManual()
        {
            string strFile = "";

            strFile = owndir.Replace("\\", "/");
            strFile = strFile.Replace(" ", "%20");

            strFile = "file:///" + strFile + "\\Manual\\PC-Check-Manual.htm#AdminGui";


            try
            {
                Process.Start("firefox", strFile);
            }
            catch (Exception e)
            {

                try
                {
                    Process.Start("chrome", strFile);
                }
                catch (Exception)
                {

                    try
                    {
                        // The last attempt passes the plain owndir path with the anchor attached,
                        // not the file URL built above.
                        Process.Start("iexplore", owndir + "\\Manual\\PC-Check-Manual.htm#AdminGui");
                    }
                    catch (Exception)
                    {

                        // If all three launches fail, the message shown is the one from the first
                        // attempt, because e is the exception caught around the first
                        // Process.Start.
                        msg(e.Message);
                    }

                }

            }


        }

        /// <summary>
        /// Clears the coloured background of every row: 24 green, 24 red and 24 yellow rectangles
        /// are hidden, so a later result can show exactly one colour per row. Hidden keeps the
        /// layout space, so the rows keep their positions.
        /// </summary>
        private void HideBackgrounds()
        {
            RectangleGreen1.Visibility = Visibility.Hidden;
            RectangleGreen2.Visibility = Visibility.Hidden;
            RectangleGreen3.Visibility = Visibility.Hidden;
            RectangleGreen4.Visibility = Visibility.Hidden;
            RectangleGreen5.Visibility = Visibility.Hidden;
            RectangleGreen6.Visibility = Visibility.Hidden;
            RectangleGreen7.Visibility = Visibility.Hidden;
            RectangleGreen8.Visibility = Visibility.Hidden;
            RectangleGreen9.Visibility = Visibility.Hidden;
            RectangleGreen10.Visibility = Visibility.Hidden;
            RectangleGreen11.Visibility = Visibility.Hidden;
            RectangleGreen12.Visibility = Visibility.Hidden;
            RectangleGreen13.Visibility = Visibility.Hidden;
            RectangleGreen14.Visibility = Visibility.Hidden;
            RectangleGreen15.Visibility = Visibility.Hidden;
            RectangleGreen16.Visibility = Visibility.Hidden;
            RectangleGreen17.Visibility = Visibility.Hidden;
            RectangleGreen18.Visibility = Visibility.Hidden;
            RectangleGreen19.Visibility = Visibility.Hidden;
            RectangleGreen20.Visibility = Visibility.Hidden;
            RectangleGreen21.Visibility = Visibility.Hidden;
            RectangleGreen22.Visibility = Visibility.Hidden;
            RectangleGreen23.Visibility = Visibility.Hidden;
            RectangleGreen24.Visibility = Visibility.Hidden;

            RectangleRed1.Visibility = Visibility.Hidden;
            RectangleRed2.Visibility = Visibility.Hidden;
            RectangleRed3.Visibility = Visibility.Hidden;
            RectangleRed4.Visibility = Visibility.Hidden;
            RectangleRed5.Visibility = Visibility.Hidden;
            RectangleRed6.Visibility = Visibility.Hidden;
            RectangleRed7.Visibility = Visibility.Hidden;
            RectangleRed8.Visibility = Visibility.Hidden;
            RectangleRed9.Visibility = Visibility.Hidden;
            RectangleRed10.Visibility = Visibility.Hidden;
            RectangleRed11.Visibility = Visibility.Hidden;
            RectangleRed12.Visibility = Visibility.Hidden;
            RectangleRed13.Visibility = Visibility.Hidden;
            RectangleRed14.Visibility = Visibility.Hidden;
            RectangleRed15.Visibility = Visibility.Hidden;
            RectangleRed16.Visibility = Visibility.Hidden;
            RectangleRed17.Visibility = Visibility.Hidden;
            RectangleRed18.Visibility = Visibility.Hidden;
            RectangleRed19.Visibility = Visibility.Hidden;
            RectangleRed20.Visibility = Visibility.Hidden;
            RectangleRed21.Visibility = Visibility.Hidden;
            RectangleRed22.Visibility = Visibility.Hidden;
            RectangleRed23.Visibility = Visibility.Hidden;
            RectangleRed24.Visibility = Visibility.Hidden;

            RectangleYellow1.Visibility = Visibility.Hidden;
            RectangleYellow2.Visibility = Visibility.Hidden;
            RectangleYellow3.Visibility = Visibility.Hidden;
            RectangleYellow4.Visibility = Visibility.Hidden;
            RectangleYellow5.Visibility = Visibility.Hidden;
            RectangleYellow6.Visibility = Visibility.Hidden;
            RectangleYellow7.Visibility = Visibility.Hidden;
            RectangleYellow8.Visibility = Visibility.Hidden;
            RectangleYellow9.Visibility = Visibility.Hidden;
            RectangleYellow10.Visibility = Visibility.Hidden;
            RectangleYellow11.Visibility = Visibility.Hidden;
            RectangleYellow12.Visibility = Visibility.Hidden;
            RectangleYellow13.Visibility = Visibility.Hidden;
            RectangleYellow14.Visibility = Visibility.Hidden;
            RectangleYellow15.Visibility = Visibility.Hidden;
            RectangleYellow16.Visibility = Visibility.Hidden;
            RectangleYellow17.Visibility = Visibility.Hidden;
            RectangleYellow18.Visibility = Visibility.Hidden;
            RectangleYellow19.Visibility = Visibility.Hidden;
            RectangleYellow20.Visibility = Visibility.Hidden;
            RectangleYellow21.Visibility = Visibility.Hidden;
            RectangleYellow22.Visibility = Visibility.Hidden;
            RectangleYellow23.Visibility = Visibility.Hidden;
            RectangleYellow24.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Opens a web page in the system's default handler, choosing the German page when
        /// gl_Language is "german" and the English page for any other value.
        /// </summary>
        private void MenuItemEnhancement_Click(object sender, RoutedEventArgs e)
        {
            if (gl_Language == "german")
            {
                // Any failure to start the handler is caught and ignored, so the click then has no
                // visible effect and no message appears.
                try
                {
                    Process.Start("http://www.vendor.example/pc-check-verbesserung");
                }
                catch (Exception)
                {
                    
                }
            }
            else
            {
                try
                {
                    Process.Start("http://www.vendor-software.example/pc-check-enhancement");
                }
                catch (Exception)
                {
                    
                }
            }
        }

    }

}
