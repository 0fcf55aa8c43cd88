/*
 * Translates the fixed German interface strings of the designer's main window into English. gls
 * takes a German source string and reads the shared field gl_Language. When that field equals
 * "german", the input goes straight back. Otherwise the input is compared against a long chain of
 * exact German keys, and the first key that is equal returns its English counterpart. The keys
 * cover menu captions with access keys, check type names, validation messages, sentence fragments
 * that are joined around names, RTF help panels, and explanation templates with HTML-like tags and
 * %name% tokens. Input that matches no key is returned as it came in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.ServiceProcess;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace PcCheckDesigner
{
    public partial class MainWindow : Window
    {

        // Übersetzungsfunktion englisch.
        public string gls(string ToTranslate)
        {
            // Seeding the result with the input is what lets unknown strings pass through: when no
            // block below matches, the final return hands back this unchanged value. For example,
            // with gl_Language set to anything other than "german", gls("Unbekannt") returns
            // "Unbekannt". A null argument also comes back as null, because the string == operator
            // treats null as unequal to every literal rather than throwing.
            string Translated = ToTranslate;

            // bei deutsch immer original zurückgeben
            if (gl_Language == "german")
                return ToTranslate;

            // Every block compares with string ==, which is ordinal, case-sensitive and ignores
            // culture. Keys must therefore match the German text character for character,
            // including umlauts, spaces, punctuation and the case of the first letter. The
            // language test above is just as strict: a gl_Language of "German" or "Deutsch" does
            // not equal "german" and leads into this English lookup.
            if (ToTranslate == "_Datei")
            {
                // In WPF captions the underscore marks the access key letter and is not drawn. The
                // German "_Datei" uses D, while the English value moves the marker to F, so the
                // access key letter changes with the language.
                Translated = "_File";
                return Translated;
            }
            // The ellipsis here is three ASCII periods in both key and value. A string using the
            // single Unicode ellipsis character would not be equal to this key and would come back
            // in German.
            if (ToTranslate == "_Sprache ändern...")
            {
                Translated = "_Select language...";
                return Translated;
            }
            if (ToTranslate == "_Beenden")
            {
                Translated = "_Exit";
                return Translated;
            }
            // Whole-sentence keys like this one depend on receiving exactly the same sentence.
            // Changing a single comma or word in the German text without editing this key makes
            // the lookup fall through, and the message then stays German even when English is
            // selected.
            if (ToTranslate == "Wenn Sie dieses Gerät deaktivieren, funktioniert es nicht mehr. Soll das Gerät deaktiviert werden?")
            {
                Translated = "Disabling this device will cause it to stop functioning. Do you really want to disable it?";
                return Translated;
            }
            // _Ja and _Nein keep an access key marker, which moves from J and N to Y and N. Placed
            // side by side, the two English captions still get distinct access key letters.
            if (ToTranslate == "_Ja")
            {
                Translated = "_Yes";
                return Translated;
            }
            if (ToTranslate == "_Nein")
            {
                Translated = "_No";
                return Translated;
            }
            // Each matched block assigns Translated and returns it at once, so no later block can
            // override an earlier match. The position of a block therefore decides which text wins
            // whenever the same key is written more than once.
            if (ToTranslate == "Daten werden eingelesen...")
            {
                Translated = "Reading data...";
                return Translated;
            }
            // immer, Benutzer, AD-Gruppen, IP-Adressen and Datei existiert are the same words that
            // the scope help text sets in bold further down. Their English forms here ("always",
            // "User", "AD groups", "IP addresses", "File exists") are the bold words of that
            // help's English version, so the list entries and the explanation of them agree.
            if (ToTranslate == "immer")
            {
                Translated = "always";
                return Translated;
            }
            if (ToTranslate == "Benutzer")
            {
                Translated = "User";
                return Translated;
            }
            if (ToTranslate == "AD-Gruppen")
            {
                Translated = "AD groups";
                return Translated;
            }
            if (ToTranslate == "IP-Adressen")
            {
                Translated = "IP addresses";
                return Translated;
            }
            if (ToTranslate == "Datei existiert")
            {
                Translated = "File exists";
                return Translated;
            }
            // Ersetzen and Hinzufügen are the two mode names that the mode help text describes in
            // bold. Their English forms "Replace" and "Add" are the bold words in that help's
            // English value, so the help and the mode choice use the same terms.
            if (ToTranslate == "Ersetzen")
            {
                Translated = "Replace";
                return Translated;
            }
            if (ToTranslate == "Hinzufügen")
            {
                Translated = "Add";
                return Translated;
            }
            // From here down to Verzeichnis vorhanden the keys read as names of check kinds.
            // Several German keys end in the same English text: Datei existiert and Datei
            // vorhanden both produce "File exists", so the English output alone does not show
            // which German key it came from.
            if (ToTranslate == "Benutzerkonto")
            {
                Translated = "User account";
                return Translated;
            }
            if (ToTranslate == "Datei vorhanden")
            {
                Translated = "File exists";
                return Translated;
            }
            if (ToTranslate == "Datei-Inhalt")
            {
                Translated = "File content";
                return Translated;
            }
            if (ToTranslate == "Ereignis vorhanden")
            {
                Translated = "Event exists";
                return Translated;
            }
            // Dienst läuft becomes "Service running" with no verb. The form that carries a service
            // name, Dienst %service% läuft, is a separate key further down, because gls neither
            // strips nor fills tokens; it compares whole strings only.
            if (ToTranslate == "Dienst läuft")
            {
                Translated = "Service running";
                return Translated;
            }
            // Freier Arbeitsspeicher and Freier Festplattenspeicher are the bare names. The
            // threshold labels that belong with them have their own keys, with units such as MB
            // and GB, further down.
            if (ToTranslate == "Freier Arbeitsspeicher")
            {
                Translated = "Free RAM";
                return Translated;
            }
            if (ToTranslate == "Freier Festplattenspeicher")
            {
                Translated = "Free disk space";
                return Translated;
            }
            if (ToTranslate == "Gerät vorhanden")
            {
                Translated = "Device exists";
                return Translated;
            }
            // For this key the first block gives "Internet connection working". Because matching
            // stops at the first equal key, this is the block to edit to change what is returned.
            if (ToTranslate == "Internetverbindung funktioniert")
            {
                Translated = "Internet connection working";
                return Translated;
            }
            if (ToTranslate == "Laufwerke vorhanden")
            {
                Translated = "Drives exist";
                return Translated;
            }
            if (ToTranslate == "Letzter Reboot")
            {
                Translated = "Last reboot";
                return Translated;
            }
            if (ToTranslate == "Mitglied einer AD-Gruppe")
            {
                Translated = "Member of AD group";
                return Translated;
            }
            if (ToTranslate == "Mitglied der lokalen Administratorengruppe")
            {
                Translated = "Member of local administrators group";
                return Translated;
            }
            if (ToTranslate == "Ping auf Standard-Gateway")
            {
                Translated = "Ping on default gateway";
                return Translated;
            }
            if (ToTranslate == "Prozess vorhanden")
            {
                Translated = "Process exists";
                return Translated;
            }
            if (ToTranslate == "Prozessorauslastung")
            {
                Translated = "Processor usage";
                return Translated;
            }
            if (ToTranslate == "TCP-Port antwortet")
            {
                Translated = "TCP port responds";
                return Translated;
            }
            // Website antwortet maps to "Website available" here, while the longer form Website
            // antwortet (%website%) maps to "Website responds (%website%)". The two keys differ by
            // the parenthesised token, so each is matched on its own.
            if (ToTranslate == "Website antwortet")
            {
                Translated = "Website available";
                return Translated;
            }
            if (ToTranslate == "Registry-Schlüssel vorhanden")
            {
                Translated = "Registry key exists";
                return Translated;
            }
            if (ToTranslate == "Registry-Wert")
            {
                Translated = "Registry value";
                return Translated;
            }
            if (ToTranslate == "Universal-Check")
            {
                Translated = "Universal check";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis vorhanden")
            {
                Translated = "Folder exists";
                return Translated;
            }
            if (ToTranslate == "Keine Daten vorhanden")
            {
                Translated = "No data";
                return Translated;
            }
            // The leading space is part of both the key and the English value. For example, "3" +
            // gls(" Konfigurationsdatei(en)") reads "3 configuration file(s)" with the space kept,
            // whereas a trimmed key would not match and the German would come back.
            if (ToTranslate == " Konfigurationsdatei(en)")
            {
                Translated = " configuration file(s)";
                return Translated;
            }
            // Konfigurationsdatei, without the leading space and plural suffix, is its own key and
            // yields the shorter "Config file". Because comparison is whole-string, "
            // Konfigurationsdatei(en)" is not equal to it and cannot land here.
            if (ToTranslate == "Konfigurationsdatei")
            {
                Translated = "Config file";
                return Translated;
            }
            if (ToTranslate == "nicht erreichbar")
            {
                Translated = "not available";
                return Translated;
            }
            // The key ends with a colon and a space so that a path can be appended directly. For
            // the path C:\pc\a.cfg, the joined English text reads "The following file was not
            // found: C:\pc\a.cfg". The trailing space must be present for the match.
            if (ToTranslate == "Folgende Datei wurde nicht gefunden: ")
            {
                Translated = "The following file was not found: ";
                return Translated;
            }
            // The range "0 - 999" is written into both texts. gls checks no number, so if the
            // accepted range changes, both the German text passed in and this key and value need
            // the new figures, or the lookup misses and German is returned.
            if (ToTranslate == "'Reihenfolge' muss eine ganze Zahl im Bereich 0 - 999 sein.")
            {
                Translated = "'Order' must be an integer in the range 0 - 999.";
                return Translated;
            }
            if (ToTranslate == "immer")
            {
                Translated = "always";
                return Translated;
            }
            // These lower-case entries exist alongside the capitalised ones because ==
            // distinguishes case: gls("Benutzer") gives "User" while gls("benutzer") gives "user".
            // The lower-case ad-gruppe and ip-adresse are also singular, unlike AD-Gruppen and
            // IP-Adressen, so they need their own blocks too.
            if (ToTranslate == "benutzer")
            {
                Translated = "user";
                return Translated;
            }
            if (ToTranslate == "ad-gruppe")
            {
                Translated = "ad group";
                return Translated;
            }
            if (ToTranslate == "ip-adresse")
            {
                Translated = "ip address";
                return Translated;
            }
            if (ToTranslate == "datei existiert")
            {
                Translated = "file exists";
                return Translated;
            }
            // The count 24 is plain text in both key and value, and nothing here is computed. The
            // number in the German message must stay exactly "24" for this block to match.
            if (ToTranslate == "Sie haben bereits 24 Checks konfiguriert.")
            {
                Translated = "You have already configured 24 checks.";
                return Translated;
            }
            // Check ' and ' löschen? are halves of one question that can be built around a check
            // name. German puts the verb at the end and English at the front, so the verb moves
            // from the closing fragment into the opening one. For a check named Ping, "Check '" +
            // "Ping" + "' löschen?" becomes "Delete check '" + "Ping" + "'?" in English.
            if (ToTranslate == "Check '")
            {
                Translated = "Delete check '";
                return Translated;
            }
            // The closing fragment keeps only the quote and the question mark in English, because
            // the verb now sits in the opening fragment. The same key also closes the
            // configuration-file question, so the English close is "'?" whichever opening fragment
            // precedes it.
            if (ToTranslate == "' löschen?")
            {
                Translated = "'?";
                return Translated;
            }
            if (ToTranslate == "Löschen bestätigen")
            {
                Translated = "Confirm delete";
                return Translated;
            }
            // The help panels are RTF fragments. "\\fs18" in C# source is one backslash in the
            // string, giving the RTF control word \fs18, a font size in half-points, so 9 pt. \b
            // turns bold on, \b0 turns it off, and \par starts a new paragraph.
            if (ToTranslate == "\\fs18 \\b \\par Reihenfolge \\par \\b0 Bestimmen Sie die Reihenfolge, in der die Konfigurationsdateien abgearbeitet werden. \\par \\par \\b 1 \\b0 - als erstes \\par \\b 999 \\b0 - als letztes \\par \\par Spielt keine Rolle, wenn Sie nur eine einzige Konfigurationsdatei verwenden.")
            {
                // Only the words between control words are translated. Changing or dropping a \par
                // or \b0 here would alter the spacing or leave the rest of the panel in bold, so
                // the English value keeps every control word in the same place as the German key.
                Translated = "\\fs18 \\b \\par Order \\par \\b0 Determine the order in which the configuration files are processed. \\par \\par \\b 1 \\b0 - first \\par \\b 999 \\b0 - last \\par \\par Does not matter if you only use one configuration file.";
                return Translated;
            }
            // In RTF, one space after a control word ends that word and is not printed. That is
            // why "\b0  -" has two spaces: one closes \b0 and the other appears before the dash.
            // "\par\b" needs none, because a backslash ends the previous control word by itself.
            // The key must reproduce this spacing exactly to match.
            if (ToTranslate == "\\fs18 \\b \\par Modus \\par \\b0 Bestimmen Sie die Art, wie die Konfigurationsdateien angewendet werden. \\par \\par\\b Ersetzen\\b0  - Die Checks dieser Konfigurationsdatei ersetzen die vorher angewendeten.\\par\\b Hinzufügen\\b0  - Die Checks dieser Konfigurationsdatei werden zu den zuvor angewendeten Checks hinzugefügt. \\par \\par Spielt keine Rolle, wenn Sie nur eine einzige Konfigurationsdatei verwenden.")
            {
                Translated = "\\fs18 \\b \\par Mode \\par \\b0 Determine the way the configuration files are applied. \\par \\par\\b Replace\\b0  - The checks in this configuration file replace those previously applied.\\par\\b Add\\b0  - The checks in this configuration file are added to the previously applied checks. \\par \\par Does not matter if you only use one configuration file.";
                return Translated;
            }
            // Unlike the other help panels, this key starts with a space before \fs18, and the
            // English value starts with one too. Text passed without that space would get the
            // German panel back. The figure 24 here and the "24 Checks" message above are separate
            // strings and must be edited together.
            if (ToTranslate == " \\fs18 \\b \\par Gültigkeit \\par \\b0 Bestimmen Sie, für wen diese Konfigurationsdatei gelten soll. Es können mehrere Konfigurationsdateien beim Benutzer angewendet werden, maximal 24 Checks.  \\par \\par \\b immer \\b0 - Diese Konfigurationsdatei gilt immer, sofern das Häkchen bei 'aktiv' gesetzt ist.\\par \\par \\b Benutzer \\b0 - Geben Sie einen oder mehrere Benutzer durch Komma getrennt an.\\par \\par \\b Computer \\b0 - Geben Sie einen oder mehrere Computer durch Komma getrennt an.\\par \\par \\b AD-Gruppen \\b0 - Geben Sie eine oder mehrere AD-Gruppen durch Komma getrennt an.\\par \\par \\b IP-Adressen \\b0 - Geben Sie eine oder mehrere IP-Adressen durch Komma getrennt an. Wildcard * ist am Ende erlaubt, zum Beispiel 192.168.1.*\\par \\par \\b Datei existiert / nicht \\b0 - Geben Sie eine oder mehrere Dateien durch Komma getrennt an.\\par \\par \\b Verzeichnis existiert / nicht \\b0 - Geben Sie ein oder mehrere Verzeichnisse durch Komma getrennt an.")
            {
                Translated = " \\fs18 \\b \\par Scope \\par \\b0 Determine for whom this configuration file is to apply. Several configuration files can be applied to the user, but a maximum of 24 checks.  \\par \\par \\b always \\b0 - This configuration file is always valid as long as the 'active' checkbox is set.\\par \\par \\b User \\b0 - Specify one or more users separated by commas.\\par \\par \\b Computer \\b0 - Specify one or more computer names separated by commas.\\par \\par \\b AD groups \\b0 - Specify one or more Active Directory groups separated by commas.\\par \\par \\b IP addresses \\b0 - Enter one or more IP addresses separated by commas. Wildcard * is allowed at the end, for example 192.168.1.*\\par \\par \\b File exists / does not exist \\b0 - Specify one or more files separated by commas.\\par \\par \\b Folder exists / does not exist \\b0 - Specify one or more folders separated by commas.";
                return Translated;
            }
            // This is the opening fragment for deleting a configuration file, and it pairs with
            // the shared closing fragment ' löschen?. For a file named test, "Konfigurationsdatei
            // '" + "test" + "' löschen?" turns into "Delete configuration file '" + "test" + "'?".
            if (ToTranslate == "Konfigurationsdatei '")
            {
                Translated = "Delete configuration file '";
                return Translated;
            }
            if (ToTranslate == "' löschen?")
            {
                Translated = "'?";
                return Translated;
            }
            if (ToTranslate == "Löschen bestätigen")
            {
                Translated = "Confirm delete";
                return Translated;
            }
            if (ToTranslate == "Sie haben bereits 24 Checks konfiguriert.")
            {
                Translated = "You have already configured 24 checks.";
                return Translated;
            }
            // The message names the button 'Kopieren', and its English value says 'Copy', which is
            // also what the key Kopieren translates to. Both languages therefore refer to the
            // button by the name it carries in that language.
            if (ToTranslate == "In der Zwischenablage befinden sich keine geeigneten Daten. Klicken Sie auf 'Kopieren', um einen Check in die Zwischenablage zu kopieren.")
            {
                Translated = "There is no suitable data in the clipboard. Click on 'Copy' to copy a check to the clipboard.";
                return Translated;
            }
            // This is another fragment pair around a path: "Der Pfad '" + p + "' wurde nicht
            // gefunden." becomes "Path '" + p + "' was not found." in English. The German article
            // Der has no counterpart in the English fragment.
            if (ToTranslate == "Der Pfad '")
            {
                Translated = "Path '";
                return Translated;
            }
            if (ToTranslate == "' wurde nicht gefunden.")
            {
                Translated = "' was not found.";
                return Translated;
            }
            if (ToTranslate == "Es wird auf den lokalen Pfad für Konfigurationsdateien zugegriffen.")
            {
                Translated = "The local path for configuration files is accessed.";
                return Translated;
            }
            // Über PC-Check Designer, without a hyphen or ellipsis, is a different key from Über
            // PC-Check-Designer... further down. Each is matched only by its exact form.
            if (ToTranslate == "Über PC-Check Designer")
            {
                Translated = "About PC-Check Designer";
                return Translated;
            }
            if (ToTranslate == "Weitere Tools...")
            {
                Translated = "More Tools...";
                return Translated;
            }
            // The read-only title appends the state in parentheses. Only the parenthesised word
            // changes, from "(Schreibgeschützt)" to "(Read-only)", and the product name is left as
            // it is.
            if (ToTranslate == "PC-Check Designer (Schreibgeschützt)")
            {
                Translated = "PC-Check Designer (Read-only)";
                return Translated;
            }
            if (ToTranslate == "Die Konfigurationsdateien werden wegen fehlender Schreibrechte im Lesemodus geöffnet.")
            {
                Translated = "The configuration files are opened in read-only mode because of missing write permissions.";
                return Translated;
            }
            // The write-permission hint comes in pieces: this sentence ending in "Freigabe " with
            // a trailing space, then a share name, then " (Freigabe-Berechtigungen und
            // Verzeichnis-Berechtigungen)" with a leading space. Because the spaces at the joins
            // are inside the keys, the English pieces join to "...write access to the share X
            // (Share permissions and directory permissions)" with single spaces.
            if (ToTranslate == "Um Konfigurationsdateien mit dem PC-Check Designer modifizieren zu können, benötigt dieser Benutzer Schreibrechte auf die Freigabe ")
            {
                Translated = "In order to be able to modify configuration files with PC-Check Designer, this user needs write access to the share ";
                return Translated;
            }
            if (ToTranslate == " (Freigabe-Berechtigungen und Verzeichnis-Berechtigungen)")
            {
                Translated = " (Share permissions and directory permissions)";
                return Translated;
            }
            // This is the first block with the key Konfiguration testen, so gls returns "Test
            // configuration" for it. Konfiguration _testen, which carries an access key, is a
            // distinct key with its own value.
            if (ToTranslate == "Konfiguration testen")
            {
                Translated = "Test configuration";
                return Translated;
            }
            // The test hint is split around a configuration name: the first fragment ends with an
            // opening quote, and the second starts with the closing quote. The English second
            // fragment mentions 'Copy to clipboard', which is the English of In _Zwischenablage
            // without the access key marker.
            if (ToTranslate == "Sie haben hier die Möglichkeit, die Konfiguration '")
            {
                Translated = "Here you have the option to test the configuration '";
                return Translated;
            }
            if (ToTranslate == "' mit verschiedenen Kommandozeilen-Optionen zu testen. Verwenden Sie 'In Zwischenablage', um den kompletten Aufruf in die Zwischenablage zu kopieren. Damit können Sie auf diesem oder einem anderen Computer einen direkten Aufruf dieser Konfiguration durchführen oder ein Desktop-Icon erstellen.")
            {
                Translated = "' with various command line options. Use 'Copy to clipboard' to copy the complete call to the clipboard. This allows you to create a direct link to this configuration on this or another computer or to create a desktop icon.";
                return Translated;
            }
            // Anwendung, Alle, Warnung and Fehler sit together here. Alle becomes "Any" rather
            // than a literal "All".
            if (ToTranslate == "Anwendung")
            {
                Translated = "Application";
                return Translated;
            }
            if (ToTranslate == "Alle")
            {
                Translated = "Any";
                return Translated;
            }
            if (ToTranslate == "Warnung")
            {
                Translated = "Warning";
                return Translated;
            }
            if (ToTranslate == "Fehler")
            {
                Translated = "Error";
                return Translated;
            }
            // Netzwerk-Speedtest keeps the loanword. The same name reappears inside the Title: and
            // ExplainHeadline: keys further down, which are separate strings because of their
            // prefixes.
            if (ToTranslate == "Netzwerk-Speedtest")
            {
                Translated = "Network speedtest";
                return Translated;
            }
            if (ToTranslate == "Benutzerkonto")
            {
                Translated = "User account";
                return Translated;
            }
            // Words between percent signs, such as %username%, are tokens rather than text. The
            // English value contains the identical token, so any replacement keyed on %username%
            // finds it in either language.
            if (ToTranslate == "Benutzerkonto %username%")
            {
                Translated = "User account %username%";
                return Translated;
            }
            if (ToTranslate == "Universal-Check")
            {
                Translated = "Universal check";
                return Translated;
            }
            // The arrow --> and the token %command% are copied as they are; only the check name
            // before them changes.
            if (ToTranslate == "Universal-Check --> %command%")
            {
                Translated = "Universal check --> %command%";
                return Translated;
            }
            // This is the label for the invert option. NICHT in capitals becomes NOT in capitals,
            // so the emphasis carries over.
            if (ToTranslate == "Check erfolgreich, wenn Bedingung NICHT erfüllt (umkehren)")
            {
                Translated = "Check successful if condition NOT fulfilled (invert)";
                return Translated;
            }
            if (ToTranslate == "Befehl zum Testen ausführen")
            {
                Translated = "Execute command for testing";
                return Translated;
            }
            if (ToTranslate == "Datei vorhanden")
            {
                Translated = "File exists";
                return Translated;
            }
            // The token stays between the same words, because German and English share the word
            // order in this label.
            if (ToTranslate == "Datei %filename% vorhanden")
            {
                Translated = "File %filename% exists";
                return Translated;
            }
            if (ToTranslate == "Datei-Inhalt")
            {
                Translated = "File content";
                return Translated;
            }
            if (ToTranslate == "Text in Datei enthalten")
            {
                Translated = "Text contained in file";
                return Translated;
            }
            if (ToTranslate == "Ereignis vorhanden")
            {
                Translated = "Event exists";
                return Translated;
            }
            if (ToTranslate == "Ereignis %eventids% vorhanden")
            {
                Translated = "Event %eventids% exists";
                return Translated;
            }
            if (ToTranslate == "Alle")
            {
                Translated = "Any";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis vorhanden")
            {
                Translated = "Folder exists";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis %foldername% vorhanden")
            {
                Translated = "Folder %foldername% exists";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Dienst läuft")
            {
                Translated = "Check if a service is running";
                return Translated;
            }
            if (ToTranslate == "Dienst %service% läuft")
            {
                Translated = "Service %service% running";
                return Translated;
            }
            if (ToTranslate == "Freier Arbeitsspeicher")
            {
                Translated = "Free RAM";
                return Translated;
            }
            // Threshold labels carry their unit in parentheses. Units that are words are
            // translated, as Stunden becomes hours, while symbols such as MB, GB, ms and % stay as
            // they are. "falls kleiner als" and "falls größer als" become "if less than" and "if
            // greater than".
            if (ToTranslate == "Warnung, falls kleiner als (MB)")
            {
                Translated = "Warning if less than (MB)";
                return Translated;
            }
            if (ToTranslate == "Fehler, falls kleiner als (MB)")
            {
                Translated = "Error if less than (MB)";
                return Translated;
            }
            if (ToTranslate == "Freier Festplattenspeicher")
            {
                Translated = "Free disk space";
                return Translated;
            }
            // The drive token sits at the end in both languages. With C: in place of %drive%, the
            // English reads "Free disk space drive C:".
            if (ToTranslate == "Freier Festplattenspeicher Laufwerk %drive%")
            {
                Translated = "Free disk space drive %drive%";
                return Translated;
            }
            if (ToTranslate == "Warnung, falls kleiner als (GB)")
            {
                Translated = "Warning if less than (GB)";
                return Translated;
            }
            if (ToTranslate == "Fehler, falls kleiner als (GB)")
            {
                Translated = "Error if less than (GB)";
                return Translated;
            }
            if (ToTranslate == "Laufwerk")
            {
                Translated = "Drive";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Gerät vorhanden ist")
            {
                Translated = "Check if a device exists";
                return Translated;
            }
            // Here the token is wrapped in single quotes, and the English text keeps the quotes,
            // so the device name stays visibly delimited.
            if (ToTranslate == "Gerät '%device%' vorhanden")
            {
                Translated = "Device '%device%' exists";
                return Translated;
            }
            if (ToTranslate == "Check, ob die Internetverbindung funktioniert")
            {
                Translated = "Check whether the Internet connection is working";
                return Translated;
            }
            if (ToTranslate == "Internetverbindung funktioniert")
            {
                Translated = "Internet connection works";
                return Translated;
            }
            if (ToTranslate == "Warnung, falls größer als (ms)")
            {
                Translated = "Warning if greater than (ms)";
                return Translated;
            }
            if (ToTranslate == "Fehler, falls größer als (ms)")
            {
                Translated = "Error if greater than (ms)";
                return Translated;
            }
            if (ToTranslate == "Check, ob Laufwerke vorhanden sind")
            {
                Translated = "Check if drives exist";
                return Translated;
            }
            if (ToTranslate == "Laufwerke vorhanden")
            {
                Translated = "Drives exist";
                return Translated;
            }
            if (ToTranslate == "Letzter Reboot")
            {
                Translated = "Last reboot";
                return Translated;
            }
            if (ToTranslate == "Letzter Reboot vor")
            {
                Translated = "Last reboot";
                return Translated;
            }
            // Stunden becomes hours inside the parentheses, as with the other units that are
            // words. The error variant that follows uses the same pattern.
            if (ToTranslate == "Warnung, falls größer als (Stunden)")
            {
                Translated = "Warning if greater than (hours)";
                return Translated;
            }
            if (ToTranslate == "Fehler, falls größer als (Stunden)")
            {
                Translated = "Error if greater than (hours)";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Benutzer Mitglied einer AD-Gruppe ist")
            {
                Translated = "Check whether a user is a member of an AD group";
                return Translated;
            }
            if (ToTranslate == "Mitglied in AD-Gruppe %adgroup%")
            {
                Translated = "Member of AD group %adgroup%";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Benutzer lokaler Administrator ist")
            {
                Translated = "Check if a user is a local administrator";
                return Translated;
            }
            if (ToTranslate == "Lokaler Administrator")
            {
                Translated = "Local administrator";
                return Translated;
            }
            // The plain ping and the gateway ping use different tokens, %host% and %gateway%, and
            // each English value keeps its own token.
            if (ToTranslate == "Ping auf %host%")
            {
                Translated = "Ping to %host%";
                return Translated;
            }
            if (ToTranslate == "Ping auf Standard-Gateway")
            {
                Translated = "Ping to default gateway";
                return Translated;
            }
            if (ToTranslate == "Ping auf Standard-Gateway %gateway%")
            {
                Translated = "Ping to default gateway %gateway%";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Prozess vorhanden ist")
            {
                Translated = "Check if a Process exists";
                return Translated;
            }
            if (ToTranslate == "Prozess %process% vorhanden")
            {
                Translated = "Process %process% exists";
                return Translated;
            }
            if (ToTranslate == "Prozessorauslastung")
            {
                Translated = "Processor usage";
                return Translated;
            }
            // In "(%)" the percent sign is a unit. Tokens are words enclosed by a pair of percent
            // signs, and a lone % between parentheses does not form one.
            if (ToTranslate == "Warnung, falls größer als (%)")
            {
                Translated = "Warning if greater than (%)";
                return Translated;
            }
            if (ToTranslate == "Fehler, falls größer als (%)")
            {
                Translated = "Error if greater than (%)";
                return Translated;
            }
            if (ToTranslate == "Registry-Wert prüfen")
            {
                Translated = "Check registry value";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein TCP-Port antwortet")
            {
                Translated = "Check if a TCP port is responding";
                return Translated;
            }
            // This label carries two tokens. The English keeps both and renders auf as "on",
            // giving for example "TCP port responds (srv1 on port 443)" once srv1 and 443 stand in
            // for the tokens.
            if (ToTranslate == "TCP-Port antwortet (%host% auf Port %tcpport%)")
            {
                Translated = "TCP port responds (%host% on port %tcpport%)";
                return Translated;
            }
            if (ToTranslate == "Check, ob eine Website antwortet")
            {
                Translated = "Check if a website responds";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Fenster existiert")
            {
                Translated = "Check if a window exists";
                return Translated;
            }
            if (ToTranslate == "Website antwortet (%website%)")
            {
                Translated = "Website responds (%website%)";
                return Translated;
            }
            if (ToTranslate == "URL der Website")
            {
                Translated = "Website URL";
                return Translated;
            }
            if (ToTranslate == "Benutzerkonto %username%")
            {
                Translated = "User account %username%";
                return Translated;
            }
            // Explanation texts use \n for line breaks, which C# turns into real line-feed
            // characters, unlike the RTF panels, which use \par. The tags <b>, <u> and <span
            // style=...> are kept as they are, and only the text between them is translated, so
            // formatting falls on the same spots in English.
            if (ToTranslate == "Wenn Ihr Benutzerkonto gesperrt oder Ihr Kennwort abgelaufen ist, kann es sein, dass Outlook und Intranet nicht mehr funktionieren.\n\n<b>Was können Sie tun?</b>\n\n<u>Bei gesperrtem Konto:</u> Eine Sperrung Ihres Benutzerkontos passiert nach mehrmaliger Falschanmeldung (falsches Kennwort). Das Konto wird automatisch nach 10 Minuten wieder entsperrt. Sie können dies auch beschleunigen, indem Sie den ServiceDesk anrufen.\n\n<u>Bei abgelaufenem Kennwort:</u> Ändern Sie das Kennwort über Strg-Alt-Entf und 'Kennwort ändern'.\n\n<span style=\"color: RoyalBlue\">Hinweis: Eine Sperrung des Benutzerkontos kommt häufig vor, wenn Sie gerade Ihr Kennwort geändert haben. Oft wird dann vergessen, das Kennwort an weiteren Stellen anzupassen, zum Beispiel am SmartPhone.<span>")
            {
                Translated = "If your user account is locked or your password has expired, Outlook and Intranet may no longer work.\n\n<b>What can you do?</b>\n\n<u>If the account is locked:</u> A lockout of your user account happens after multiple incorrect logins (wrong password). The account is automatically unlocked again after 10 minutes. You can also speed this up by contacting the ServiceDesk.\n\n<u>If the password has expired:</u> Change the password via Ctrl-Alt-Del and 'Change password'.\n\n<span style=\"color: RoyalBlue\">Note: A user account is often locked if you have just changed your password. People often forget to change the password on other devices, for example on their smartphones.<span>";
                return Translated;
            }
            if (ToTranslate == "Details zu Benutzerkonto %username%")
            {
                Translated = "Details of user account %username%";
                return Translated;
            }
            // The ... marks stay in the same positions in the English value, along with %command%
            // and %expectedtext% inside their <b> tags.
            if (ToTranslate == "Dieser Check hat überprüft, ob ... . Das Ergebnis ist negativ ausgefallen - bei der Ausgabe des Befehls <b>%command%</b> wurde der Text <b>%expectedtext%</b> nicht gefunden. Dadurch wird ... nicht funktionieren. \n\n<b>Was können Sie tun?</b>\n...")
            {
                Translated = "This check has verified whether ... . The result was negative - with the output of the command <b>%command%</b> the text <b>%expectedtext%</b> was not found. ... will not work. \n\n<b>What can you do?</b>\n...";
                return Translated;
            }
            if (ToTranslate == "Fehler")
            {
                Translated = "Error";
                return Translated;
            }
            if (ToTranslate == "Befehl noch einmal ausführen")
            {
                Translated = "Run command again";
                return Translated;
            }
            if (ToTranslate == "Datei fehlt")
            {
                Translated = "File missing";
                return Translated;
            }
            if (ToTranslate == "Wenn die Datei %filename% fehlt, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\n...")
            {
                Translated = "If file %filename% is missing, ... will not work.\n\n<b>What can you do?</b>\n...";
                return Translated;
            }
            if (ToTranslate == "Explorer starten")
            {
                Translated = "Run Explorer";
                return Translated;
            }
            if (ToTranslate == "Text nicht vorhanden")
            {
                Translated = "Text not available";
                return Translated;
            }
            // "gefunden / nicht gefunden" is kept as a two-way phrase, "found / not found", so the
            // same template fits whether the text was expected to be present or absent.
            if (ToTranslate == "Der Text '%filecontent%' wurde in Datei %filename% gefunden / nicht gefunden. Dadurch wird ... \n\n<b>Was können Sie tun?</b>\n...")
            {
                Translated = "Text '%filecontent%' was found / not found in file %filename%. ... will not work. \n\n<b>What can you do?</b>\n...";
                return Translated;
            }
            if (ToTranslate == "Datei anzeigen")
            {
                Translated = "Show file";
                return Translated;
            }
            if (ToTranslate == "Ereignis aufgetreten")
            {
                Translated = "Event occurred";
                return Translated;
            }
            // %resultdetails% sits at the very end after "Event:\n", so whatever takes its place
            // follows that label on its own line. The word Event is already English in the German
            // key and stays unchanged.
            if (ToTranslate == "Ein oder mehrere kritische Ereignisse wurden in der Ereignisanzeige gefunden. Dadurch wird ... \n\n<b>Was können Sie tun?</b>\n...\n\nEvent:\n%resultdetails%")
            {
                Translated = "One or more critical events were found in the event log. This will ... \n\n<b>What can you do?</b>\n...\n\nEvent:\n%resultdetails%";
                return Translated;
            }
            if (ToTranslate == "Ereignisanzeige öffnen")
            {
                Translated = "Open event log";
                return Translated;
            }
            if (ToTranslate == "Dienst %service% läuft nicht")
            {
                Translated = "Service %service% not running";
                return Translated;
            }
            // The token %service% moves from after "Dienst" to before "service" ("the %service%
            // service"), as English word order needs.
            if (ToTranslate == "Wenn der Dienst %service% nicht läuft, wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nSie können probieren, den Dienst zu starten. Falls das nicht hilft, müssen Sie den Computer neu starten.")
            {
                Translated = "If the %service% service is not running, ... will not work properly.\n\n<b>What can you do?</b>\nYou can try starting the service. If this does not help, you must restart the computer.";
                return Translated;
            }
            if (ToTranslate == "Dienste anzeigen")
            {
                Translated = "Show services";
                return Translated;
            }
            if (ToTranslate == "Wenig freier Arbeitsspeicher")
            {
                Translated = "Little free RAM";
                return Translated;
            }
            // %result% is wrapped in <b> in both languages, so the value that takes its place is
            // set in bold the same way.
            if (ToTranslate == "Wenn Ihr Computer zu wenig freien Arbeitsspeicher hat, kann er sehr langsam werden. Ihr Computer hat aktuell <b>%result%</b> freien Arbeitsspeicher.\n\n<b>Was können Sie tun?</b>\nSie können nicht benötigte Anwendungen schließen, um wieder Arbeitsspeicher freizugeben. Richtig aufgeräumt wird allerdings nur mit einem Neustart des Computers. Falls das Problem wiederholt auftritt, sollte über eine Erweiterung des Arbeitsspeichers nachgedacht werden.")
            {
                Translated = "If your computer has too little free memory, it can become very slow. Your computer currently has <b>%result%</b> free RAM.\n\n<b>What can you do?</b>\nYou can close unneeded applications to free up memory. However, you can only clean up properly by restarting the computer. If the problem occurs repeatedly, you should think about expanding the RAM.";
                return Translated;
            }
            if (ToTranslate == "Gerät %device% fehlt")
            {
                Translated = "Device %device% missing";
                return Translated;
            }
            if (ToTranslate == "Gerät <b>%device%</b> wurde nicht gefunden oder ist deaktiviert. Ohne dieses Gerät wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nStellen Sie sicher, dass das Gerät richtig angeschlossen und eingeschaltet ist.")
            {
                Translated = "Device <b>%device%</b> was not found or is deactivated. Without this device, ... will not function properly.\n\n<b>What can you do?</b>\nMake sure that the device is properly connected and switched on.";
                return Translated;
            }
            if (ToTranslate == "Geräte-Manager")
            {
                Translated = "Device Manager";
                return Translated;
            }
            if (ToTranslate == "Geräte")
            {
                Translated = "Devices";
                return Translated;
            }
            if (ToTranslate == "Internetverbindung gestört")
            {
                Translated = "Internet connection not working";
                return Translated;
            }
            // The details span sets size and colour through an inline style. The style attribute
            // and its escaped quotes \" are copied unchanged, because only the visible words are
            // translated.
            if (ToTranslate == "Ihre Internetverbindung funktioniert nicht oder ist sehr langsam.\n\n<b>Was können Sie tun?</b>\nÜberprüfen Sie, ob andere Netzwerkverbindungen funktionieren, z.B. der Zugriff auf Netzlaufwerke. Falls ja, scheint es tatsächlich ein Problem mit dem Internetzugriff zu geben.\n\n<span style=\"font-size:13px;color:RoyalBlue\">Details:\n%result%</span>")
            {
                Translated = "Your internet connection is not working or is very slow.\n\n<b>What can you do?</b>\nCheck whether other network connections are working, e.g. access to network drives. If so, there does seem to be a problem with Internet access.\n\n<span style=\"font-size:13px;color:RoyalBlue\">Details:\n%result%</span>";
                return Translated;
            }
            if (ToTranslate == "Google im Browser aufrufen")
            {
                Translated = "Open Google in the browser";
                return Translated;
            }
            if (ToTranslate == "Laufwerke fehlen")
            {
                Translated = "Drives missing";
                return Translated;
            }
            // Here %result% sits inside a span placed before the <b> heading rather than after it.
            // The English keeps this order, so the result appears above "What can you do?".
            if (ToTranslate == "Manchmal kann es vorkommen, dass nicht alle Netzlaufwerke korrekt verbunden werden.\n\n<span style=\"font-size:13px;color:RoyalBlue\">%result%</span>\n<b>Was können Sie tun?</b>\nFalls alle anderen Netzwerkverbindungen einwandfrei funktionieren (Outlook, Internet, ...), können Sie sich einmal von Windows ab- und wieder anmelden (nicht neu starten), um die Laufwerke neu zu verbinden.")
            {
                Translated = "Sometimes it can happen that not all network drives are connected correctly.\n\n<span style=\"font-size:13px;color:RoyalBlue\">%result%</span>\n<b>What can you do?</b>\nIf all other network connections are working properly (Outlook, Internet, ...), you can log off from Windows once and log on again (do not restart) to reconnect the drives.";
                return Translated;
            }
            if (ToTranslate == "Letzter Neustart")
            {
                Translated = "Last reboot";
                return Translated;
            }
            // The advantages are listed with --> and \n instead of list markup, and the English
            // lines keep these arrows and breaks one for one.
            if (ToTranslate == "Ihr Computer sollte immer nach Arbeitsende heruntergefahren werden. Das hat folgende Vorteile:\n\n--> Er wird neu gestartet und ist wieder schnell\n--> Er verbraucht im ausgeschalteten Zustand keinen Strom\n--> Er ist im ausgeschalteten Zustand nicht angreifbar\n\nIhr Computer wurde vor <b>%result%</b> zuletzt neu gestartet.\n\n<b>Was können Sie tun?</b>\nDen Computer jetzt neu starten.")
            {
                Translated = "Your computer should always be shut down at the end of work. This has the following advantages:\n\n--> It is restarted and is fast again\n--> It consumes no power when switched off\n--> It is not vulnerable when switched off\n\nYour computer was restarted <b>%result%</b> ago.\n\n<b>What can you do?</b>\nRestart your computer now.";
                return Translated;
            }
            if (ToTranslate == "Benutzer nicht in Gruppe")
            {
                Translated = "User not in group";
                return Translated;
            }
            if (ToTranslate == "Wenn der angemeldete Benutzer nicht Mitglied der Gruppe %adgroup% ist, wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nDieses Problem lässt sich nur durch einen Administrator beheben.")
            {
                Translated = "If the logged-in user is not a member of the group %adgroup%, ... will not work properly.\n\n<b>What can you do?</b>\nThis problem can only be solved by an administrator.";
                return Translated;
            }
            if (ToTranslate == "Mitglieder der Gruppe %adgroup% anzeigen")
            {
                Translated = "Show members of the %adgroup% group";
                return Translated;
            }
            if (ToTranslate == "Ticket eröffnen")
            {
                Translated = "Open a ticket";
                return Translated;
            }
            // Here the translated value is itself a command line rather than prose: cmd /c runs
            // the rest, echo prints the dashes and text, and & chains pause after it. Only the
            // echoed words change, so the English value must stay a valid command line with cmd
            // /c, & and pause intact.
            if (ToTranslate == "cmd /c echo --- Hier den Link zum Ticketsystem eintragen --- & pause")
            {
                Translated = "cmd /c echo --- Enter the link to the ticket system here --- & pause";
                return Translated;
            }
            if (ToTranslate == "Lokaler Administrator")
            {
                Translated = "Local administrator";
                return Translated;
            }
            if (ToTranslate == "Sie sind kein Mitglied der lokalen Administratorengruppe. Dadurch wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nWenden Sie sich an die IT-Hotline, um zu klären, ob Sie Mitglied der lokalen Administratorengruppe sein müssen.\n\n<span style=\"color: RoyalBlue\">Hinweis: Falls Sie Mitglied der lokalen Administratorengruppe sind, müssen Sie PC-Check auch tatsächlich 'Als Administrator ausführen', um hier das richtige Ergebnis zu erhalten.<span>")
            {
                Translated = "You are not a member of the local administrator group. As a result, ... will not work properly.\n\n<b>What can you do?</b>\nContact the IT hotline to clarify whether you need to be a member of the local administrators group.\n\n<span style=\"color: RoyalBlue\">Note: If you are a member of the local administrators group, you must actually 'Run as administrator' PC-Check to get the correct result here.<span>";
                return Translated;
            }
            // %host% appears three times in this text and three times in the English, each
            // occurrence the same token.
            if (ToTranslate == "Wenn %host% nicht auf den Ping-Befehl antwortet, kann es sein, dass Sie ein Netzwerkproblem haben oder %host% aktuell nicht erreichbar ist.\n\n<b>Was können Sie tun?</b>\nWenn sonst alles funktioniert, hat %host% wohl ein Netzwerkproblem. Wenn bei Ihrem Computer noch andere Auffälligkeiten festzustellen sind, sollten Sie Ihr Netzwerkkabel überpüfen. Falls Sie per WLAN arbeiten, können Sie überprüfen, ob das WLAN auf 'Verbunden' steht.")
            {
                Translated = "If %host% does not respond to the ping command, you may have a network problem or %host% is currently unreachable.\n\n<b>What can you do?</b>\nIf everything else works, %host% probably has a network problem. If there are other problems with your computer, you should check your network cable. If you are working via WLAN, you can check whether the WLAN is set to 'Connected'.";
                return Translated;
            }
            if (ToTranslate == "Permanenten Ping auf %host% ausführen")
            {
                Translated = "Perform permanent ping on %host%";
                return Translated;
            }
            if (ToTranslate == "Ping auf Standard-Gateway %gateway%")
            {
                Translated = "Ping on default gateway %gateway%";
                return Translated;
            }
            if (ToTranslate == "Wenn Sie Ihr Standard-Gateway - also den Router - nicht erreichen können, haben Sie vermutlich ein lokales Netzwerkproblem.\n\n<b>Was können Sie tun?</b>\nÜberprüfen Sie Ihr Netzwerkkabel. Falls Sie über das WLAN verbunden sind, stellen Sie sicher, dass das WLAN sowohl auf Ihrem Gerät als auch auf Empfängerseite eingeschaltet ist.")
            {
                Translated = "If you cannot reach your default gateway (the router) you probably have a local network problem.\n\n<b>What can you do?</b>\nCheck your network cable. If you are connected via the WLAN, make sure that the WLAN is switched on both on your device and on the receiver side.";
                return Translated;
            }
            if (ToTranslate == "Permanenten Ping auf %gateway% ausführen")
            {
                Translated = "Perform permanent ping on %gateway%";
                return Translated;
            }
            if (ToTranslate == "Prozess %process% existiert nicht")
            {
                Translated = "Process %process% does not exist";
                return Translated;
            }
            // This key begins with the token. English puts the verb first, so the token moves into
            // the middle: "Start %process% now".
            if (ToTranslate == "%process% jetzt starten")
            {
                Translated = "Start %process% now";
                return Translated;
            }
            if (ToTranslate == "Hohe Prozessorauslastung")
            {
                Translated = "High CPU utilisation";
                return Translated;
            }
            if (ToTranslate == "Wenn der Prozessor dauerhaft stark ausgelastet ist, kann der Computer sehr langsam werden. Eine hohe Prozessorauslastung kann durch fehlerhafte Software oder einfach durch eine sehr rechenintensive Anwendung entstehen. Ihr Prozessor war gerade zu <b>%result%</b> ausgelastet.\n\n<b>Was können Sie tun?</b>\nMeistens hilft ein Neustart des Computers. Wenn Sie es genauer wissen wollen, können Sie auch mit Hilfe des Task-Managers analysieren, welche Software für die hohe Auslastung verantwortlich ist.")
            {
                Translated = "If the processor is permanently heavily loaded, the computer can become very slow. A high processor load can be caused by faulty software or simply by a very computationally intensive application. Your processor was just utilised by <b>%result%</b>.\n\n<b>What can you do?</b>\nMost of the time, restarting the computer helps. If you want to know more precisely, you can also use the task manager to analyse which software is responsible for the high load.";
                return Translated;
            }
            if (ToTranslate == "Task-Manager starten")
            {
                Translated = "Run Task Manager";
                return Translated;
            }
            if (ToTranslate == "Registry-Wert")
            {
                Translated = "Registry value";
                return Translated;
            }
            // The expected and determined values sit in a styled span at the end. The \n between
            // them keeps %registryexpectedvalue% and %result% on separate lines under their labels
            // "Expected value" and "Determined value".
            if (ToTranslate == "Es wurde ein abweichender Registry-Wert ermittelt. Die Anwendung ... wird dadurch nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\n...\n\n<span style=\"font-size:13px;color:RoyalBlue\">Erwarteter Wert: %registryexpectedvalue%\nErmittelter Wert: %result%</span>")
            {
                Translated = "A different registry value was determined. The application ... will not function properly as a result.\n\n<b>What can you do?</b>\n...\n\n<span style=\"font-size:13px;color:RoyalBlue\">Expected value: %registryexpectedvalue%\nDetermined value: %result%</span>";
                return Translated;
            }
            if (ToTranslate == "TCP-Port %tcpport% antwortet nicht")
            {
                Translated = "TCP port %tcpport% does not respond";
                return Translated;
            }
            // Both %host% and %tcpport% appear, and the English keeps the same order of the two
            // tokens, host first.
            if (ToTranslate == "%host% hat auf Port %tcpport% nicht geantwortet. Dadurch wird die Anwendung ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\n...")
            {
                Translated = "%host% has not responded to port %tcpport%. This will cause the application ... not to function properly.\n\n<b>What can you do?</b>\n...";
                return Translated;
            }
            if (ToTranslate == "Portcheck auf %host% (Port %tcpport%) ausführen")
            {
                Translated = "Run port check on %host% (port %tcpport%)";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis fehlt")
            {
                Translated = "Folder missing";
                return Translated;
            }
            if (ToTranslate == "Explorer starten")
            {
                Translated = "Run Explorer";
                return Translated;
            }
            if (ToTranslate == "Wenig freier Festplattenspeicher")
            {
                Translated = "Little free hard disk space";
                return Translated;
            }
            if (ToTranslate == "Eine Festplatte benötigt immer eine bestimmte Reserve an freiem Speicherplatz, um richtig zu funktionieren. Wenn die Festplatte C: zu wenig Reserve aufweist, funktioniert der Computer nicht mehr richtig. Ihre Festplatte hat aktuell nur noch %result% freien Speicherplatz.\n\n<b>Was können Sie tun?</b>\nEvtl. können Sie größere Datenmengen von Ihrer Festplatte C: auf ein Netzlaufwerk verschieben. <u>Beachten Sie jedoch</u>, dass es kaum einen Effekt hat, wenn Sie einige Office- oder PDF-Dateien verschieben. Die Dateien sind dafür normalerweise zu klein. Meistens ist es sinnvoller, die Festplatte zu vergrößern bzw. zu ersetzen.")
            {
                Translated = "A hard disk always needs a certain reserve of free space to function properly. If the hard disk C: has too little reserve, the computer will no longer function properly. Your hard disk currently has only %result% free space.\n\n<b>What can you do?</b>\nYou may be able to move larger amounts of data from your C: hard disk to a network drive. <u>However, please note</u> that it has hardly any effect if you move some Office or PDF files. The files are usually too small for this. It usually makes more sense to enlarge or replace the hard disk.";
                return Translated;
            }
            if (ToTranslate == "Website %website% antwortet nicht")
            {
                Translated = "Website %website% does not respond";
                return Translated;
            }
            if (ToTranslate == "Wenn Website %website% nicht antwortet, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\nUm den Fehler einzugrenzen, können Sie überprüfen, ob andere Websites antworten.")
            {
                Translated = "If website %website% does not respond, ... will not work.\n\n<b>What can you do?</b>\nTo narrow down the error, you can check if other websites are responding.";
                return Translated;
            }
            // Validation messages are full sentences ending with a period. The period belongs to
            // the key, so a German message without it would not be found.
            if (ToTranslate == "Bitte Titel eingeben.")
            {
                Translated = "Please enter title.";
                return Translated;
            }
            if (ToTranslate == "Bitte Dienstnamen eingeben.")
            {
                Translated = "Please enter service name.";
                return Translated;
            }
            if (ToTranslate == "Bitte Befehlszeile eingeben.")
            {
                Translated = "Please enter command.";
                return Translated;
            }
            if (ToTranslate == "Bitte erwarteten Text eingeben.")
            {
                Translated = "Please enter expected text.";
                return Translated;
            }
            // The example C: is kept verbatim in English, because it is input for the user to type
            // rather than wording.
            if (ToTranslate == "Bitte Laufwerksbuchstaben angeben. Beispiel: C:")
            {
                Translated = "Please enter the drive letter. Example: C:";
                return Translated;
            }
            if (ToTranslate == "Bitte Gerätebezeichnung eingeben.")
            {
                Translated = "Please enter device name.";
                return Translated;
            }
            if (ToTranslate == "Bitte Ereignisanzeige angeben.")
            {
                Translated = "Please enter event log name.";
                return Translated;
            }
            if (ToTranslate == "Bitte Schweregrad angeben.")
            {
                Translated = "Please enter severity";
                return Translated;
            }
            if (ToTranslate == "Bitte Zeitraum in Stunden angeben.")
            {
                Translated = "Please specify period in hours.";
                return Translated;
            }
            // The asterisk meaning all IDs and the comma used as a separator carry into the
            // English text unchanged.
            if (ToTranslate == "Bitte Ereignis-IDs durch Komma getrennt (oder * für alle) eingeben.")
            {
                Translated = "Please enter event IDs separated by commas (or * for all).";
                return Translated;
            }
            if (ToTranslate == "Bitte Dateinamen eingeben.")
            {
                Translated = "Please enter the file name.";
                return Translated;
            }
            if (ToTranslate == "Bitte Datei-Inhalt angeben.")
            {
                Translated = "Please specify file content.";
                return Translated;
            }
            if (ToTranslate == "Bitte TCP-Port eingeben.")
            {
                Translated = "Please enter TCP port.";
                return Translated;
            }
            if (ToTranslate == "Bitte mindestens eine Website eingeben, die überprüft werden soll.")
            {
                Translated = "Please enter at least one website to be checked.";
                return Translated;
            }
            if (ToTranslate == "Bitte Laufwerksbezeichnung eingeben, z.B. D:. Mehrere Laufwerke durch Komma getrennt eingeben.")
            {
                Translated = "Please enter the drive name, e.g. D:. Enter several drives separated by commas.";
                return Translated;
            }
            if (ToTranslate == "Bitte AD-Gruppe eingeben.")
            {
                Translated = "Please enter AD group.";
                return Translated;
            }
            if (ToTranslate == "Bitte Pingziel eingeben (Hostname oder IP-Adresse).")
            {
                Translated = "Please enter the ping destination (host name or IP address).";
                return Translated;
            }
            // The note about the .exe ending is kept with the literal extension, because it
            // describes the exact form the process name is to take.
            if (ToTranslate == "Bitte Prozessnamen eingeben (ohne Endung .exe).")
            {
                Translated = "Please enter process name (without ending .exe).";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen Registry-Schlüssel eingeben.")
            {
                Translated = "Please enter a valid registry key.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen Namen für Registry-Eintrag eingeben.")
            {
                Translated = "Please enter a valid name for the registry entry.";
                return Translated;
            }
            if (ToTranslate == "Bitte erwarteten Registry-Wert eingeben.")
            {
                Translated = "Please enter the expected registry value.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen Kommandozeilen-Befehl eingeben.")
            {
                Translated = "Please enter a valid command line command.";
                return Translated;
            }
            if (ToTranslate == "Bitte erwarteten Text eingeben.")
            {
                Translated = "Please enter expected text.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen Hostnamen eingeben.")
            {
                Translated = "Please enter a valid host name.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen TCP-Port eingeben.")
            {
                Translated = "Please enter a valid TCP port.";
                return Translated;
            }
            if (ToTranslate == "Bitte Website angeben.")
            {
                Translated = "Please specify website.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen TCP-Port eingeben.")
            {
                Translated = "Please enter a valid TCP port.";
                return Translated;
            }
            // The field names in single quotes, 'TCP-Port', 'Warnung' and 'Fehler', are translated
            // inside the message to 'TCP Port', 'Warning' and 'Error'. The last two match the
            // English of the Warnung and Fehler labels.
            if (ToTranslate == "Wert für 'TCP-Port' muss eine ganze Zahl sein.")
            {
                Translated = "Value for 'TCP Port' must be an integer.";
                return Translated;
            }
            if (ToTranslate == "Wert für 'Warnung' muss eine ganze Zahl sein.")
            {
                Translated = "Value for 'Warning' must be an integer.";
                return Translated;
            }
            if (ToTranslate == "Wert für 'Fehler' muss eine ganze Zahl sein.")
            {
                Translated = "Value for 'Error' must be an integer.";
                return Translated;
            }
            // In the drive help, the example H:,O:,P: shows the comma-separated format without
            // spaces and is kept letter for letter.
            if (ToTranslate == "\\fs18 \\b \\par Laufwerke \\par \\b0 Geben Sie ein oder mehrere Laufwerke an, deren Vorhandensein überprüft werden soll. Dabei kann es sich auch um Netzlaufwerke handeln. Trennen Sie mehrere Laufwerke durch Komma.\\par \\par Beispiel: H:,O:,P:")
            {
                Translated = "\\fs18 \\b \\par Drives \\par \\b0 Specify one or more drives whose presence is to be checked. These can also be network drives. Separate several drives with commas.\\par \\par Example: H:,O:,P:";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Festplattenplatz \\par \\b0 Geben Sie ein Laufwerk an, dessen Speicherplatz überprüft werden soll. Es kann sich dabei auch um einen Wechseldatenträger oder ein Netzlaufwerk handeln.\\par \\par Beispiel: C:")
            {
                Translated = "\\fs18 \\b \\par Disk space \\par \\b0 Specify a drive whose storage space is to be checked. This can also be a removable drive or a network drive.\\par \\par Example: C:";
                return Translated;
            }
            // The service help gives a display-name example and a system-name example. The
            // display-name example is translated, while the system name spooler stays the same
            // because it is an identifier, not wording.
            if (ToTranslate == "\\fs18 \\b \\par Dienst \\par \\b0 Geben Sie den Namen eines Dienstes an. Dabei kann sowohl der Anzeigename als auch der Systemname verwendet werden.\\par \\par Beispiel 1: Druckwarteschlange \\par Beispiel 2: spooler")
            {
                Translated = "\\fs18 \\b \\par Service \\par \\b0 Specify the name of a service. Both the display name and the system name can be used.\\par \\par Example 1: Printer Spooler \\par Example 2: spooler";
                return Translated;
            }
            // && and || are the operators the help tells users to type, so they stay as they are,
            // and in RTF & and | are plain characters needing no escaping. The example words do
            // change (Error||Fehler becomes Error||Fault, Tag&&Nacht becomes day&&night), so each
            // example shows two words in the reader's language.
            if (ToTranslate == "\\fs18 \\b \\par Datei-Inhalt \\par \\b0 Geben Sie einen Text ein, dessen Vorhandensein in der Datei überprüft werden soll. Groß/Kleinschreibung spielt dabei keine Rolle. Soll nach mehreren Wörtern gesucht werden, können Sie diese mit && oder || verketten.\\par \\par Beispiel 1: \\par Alarm --> Sucht nach 'Alarm'. Trifft zu, wenn das Wort vorhanden ist.\\par \\par Beispiel 2: \\par Error||Fehler --> Sucht nach 'Error' oder 'Fehler'. Trifft zu, wenn mindestens eins der beiden Wörter vorhanden ist.\\par \\par Beispiel 3: \\par Tag&&Nacht --> Sucht nach 'Tag' und 'Nacht'. Trifft zu, wenn beide Wörter in der Datei enthalten sind.")
            {
                Translated = "\\fs18 \\b \\par File content \\par \\b0 Enter a text whose presence in the file is to be checked. Upper/lower case is not important. If you want to search for several words, you can concatenate them with && or ||.\\par \\par Example 1: \\par Alarm --> Searches for 'Alarm'. Applies if the word is present.\\par \\par Example 2: \\par Error||Fault --> Searches for 'Error' or 'Fault'. Applies if at least one of the two words is present.\\par \\par Example 3: \\par day&&night --> Searches for 'day' and 'night'. Applies if both words are contained in the file.";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Ereignisanzeige \\par \\b0 Geben Sie ein oder mehrere Ereignis-IDs an (durch Komma getrennt), nach denen in der Ereignisanzeige gesucht werden soll. Verwenden Sie den Stern * für alle. Der Zustand 'Fehler' ist dann gegeben, wenn das Ereignis gefunden wird. \\par \\par Beispiel 1: \\par 35 --> Sucht nach Ereignis-ID 35. \\par \\par Beispiel 2: \\par 98,7011 --> Sucht nach Ereignis-ID 98 und 7011. Trifft zu, wenn mindestens eine der beiden IDs im angegebenen Zeitraum aufgetreten ist.")
            {
                Translated = "\\fs18 \\b \\par Event log \\par \\b0 Enter one or more event IDs (separated by commas) to be searched for in the event display. Use the asterisk * for all. The state 'Error' is given when the event is found. \\par \\par Example 1: \\par 35 --> Searches for event ID 35. \\par \\par Example 2: \\par 98,7011 --> Searches for event ID 98 and 7011. Applies if at least one of the two IDs occurred in the specified period.";
                return Translated;
            }
            // %files%\\\\MeinePowershellDatei.ps1 in the C# source becomes
            // %files%\\MeinePowershellDatei.ps1 in the string. RTF turns that doubled backslash
            // into one printed backslash, so the panel shows %files%\MeinePowershellDatei.ps1. The
            // English value keeps the same four backslashes in source to print one.
            if (ToTranslate == "\\fs18 \\b \\par Befehl \\par \\b0 Geben Sie hier einen Kommandozeilen-Befehl ein, der ausgeführt werden soll. Die Ausgabe des Befehls wird mit dem Text aus dem Feld 'Erwarteter Wert' verglichen. Abhängig vom Ergebnis gilt der Check als erfolgreich oder nicht erfolgreich. \\par Es kann auch eine Batch-, VBS- oder Powershell-Datei aufgerufen werden, um deren Ergebnis auszuwerten. Sie können Ihre Datei im %files%-Ordner erstellen und mit der %files%-Variable darauf zugreifen (s. Beispiel 4). \\par \\par Beispiel 1: \\par ping 10.5.1.1 \\par \\par Beispiel 2: \\par netsh.exe advfirewall show domainprofile \\par \\par Beispiel 3: \\par cscript.exe /NoLogo MeineVbsDatei.vbs \\par \\par Beispiel 4: \\par powershell.exe %files%\\\\MeinePowershellDatei.ps1")
            {
                Translated = "\\fs18 \\b \\par Command \\par \\b0 Enter a command line command to be executed here. The output of the command is compared with the text from the 'Expected value' field. Depending on the result, the check is considered successful or unsuccessful. \\par A batch, VBS or Powershell file can also be called to evaluate its result. You can create your file in the %files% folder and access it with the %files% variable (see example 4). \\par \\par Example 1: \\par ping 10.5.1.1 \\par \\par Example 2: \\par netsh.exe advfirewall show domainprofile \\par \\par Example 3: \\par cscript.exe /NoLogo MyVbsFile.vbs \\par \\par Example 4: \\par powershell.exe %files%\\\\MyPowershellFile.ps1";
                return Translated;
            }
            // The REGEX: prefix and the operators are literal syntax and are kept. In the English
            // REGEX: example, "disk.space" uses a dot, which in a regular expression matches any
            // single character, so it also matches "disk space" with a space.
            if (ToTranslate == "\\fs18 \\b \\par Erwarteter Wert \\par \\b0 Geben Sie hier einen Text an, dessen Vorhandensein in der Ausgabe des Befehls überprüft wird. Möglich sind einfache Texte wie 'Fehler' oder 'eingeschaltet'. Die Groß-/Kleinschreibung wird hier nicht beachtet. Eine ODER-Verknüpfung ist mit '||' möglich, eine UND-Verknüpfung mit '&&'. Außerdem sind reguläre Ausdrücke (Regular Expressions) erlaubt. Stellen Sie dafür ein REGEX: voran.  \\par \\par Beispiel 1: \\par Fehler \\par \\par Beispiel 2: \\par Fehler||Error \\par \\par Beispiel 3: \\par Fehler&&Speicherplatz \\par \\par Beispiel 4: \\par REGEX:Fehler.*Speicherplatz \\par \\par In Beispiel 4 wird nach einem String gesucht, der das Wort 'Fehler' enthält, danach können beliebig viele Zeichen folgen, worauf das Wort 'Speicherplatz' folgt. Mit regulären Ausdrücken kann jede beliebige Zeichenfolge beschrieben werden, s. zum Beispiel Wikipedia --> Regulärer Ausdruck.")
            {
                Translated = "\\fs18 \\b \\par Expected value \\par \\b0 Enter a text here whose presence is checked in the output of the command. Simple texts such as 'error' or 'switched on' are possible. The upper/lower case is not taken into account here. An OR operator is possible with '||', an AND operator with '&&'. Regular expressions are also allowed. For this, place a REGEX: in front.  \\par \\par Example 1: \\par error \\par \\par Example 2: \\par error||exception \\par \\par Example 3: \\par error&&disk.space \\par \\par Example 4: \\par REGEX:Error.*disk.space \\par \\par In example 4, a search is made for a string containing the word 'Error', which can be followed by any number of characters, which are followed by the word 'disk space'. Regular expressions can be used to describe any string, see for example Wikipedia --> Regular expression.";
                return Translated;
            }
            // "up to three links" in this help lines up with the three Text and Programm link
            // labels further down. The option it names in quotes, 'Always show explanation
            // button', is the exact English of the Erklärungsbutton immer einblenden label.
            if (ToTranslate == "\\fs18 \\b \\par Erklärung \\par \\b0 Diese Erklärung wird dem Benutzer angezeigt, falls bei einem Check eine Warnung oder ein Fehler erkannt wurde. \\par  \\par Sie haben die Möglichkeit, bis zu drei Links zu Programmen oder Websites anzugeben.\\par \\par Aktivieren Sie 'Erklärungsbutton immer einblenden', wenn der Erklärungsbutton auch bei erfolgreichem Check angezeigt werden soll.")
            {
                Translated = "\\fs18 \\b \\par Explanation \\par \\b0 This explanation is displayed to the user if a warning or error is detected during a check. \\par  \\par You have the option of providing up to three links to programs or websites.\\par \\par Activate 'Always show explanation button' if the explanation button is to be displayed even if the check is successful.";
                return Translated;
            }
            // The device examples are hardware identifiers and stay identical. The & inside
            // Vid_5276&Pid_52a4 is a plain character in RTF.
            if (ToTranslate == "\\fs18 \\b \\par Gerät \\par \\b0 Geben Sie den Namen eines Gerätes an, dessen Vorhandensein überprüft werden soll. Dabei können Sie jeden beliebigen Text, der im Gerätemanager oder im DeviceTool angezeigt wird, angeben. Es können mehrere Geräte durch Komma getrennt angegeben werden.\\par \\par Beispiel 1: Samsung SSD 840 EVO 250G\\par Beispiel 2: Vid_5276&Pid_52a4")
            {
                Translated = "\\fs18 \\b \\par Device \\par \\b0 Enter the name of a device whose presence is to be checked. You can enter any text that is displayed in the Device Manager or in the DeviceTool. Several devices can be specified separated by commas.\\par \\par Example 1: Samsung SSD 840 EVO 250G\\par Example 2: Vid_5276&Pid_52a4";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Websites \\par \\b0 Geben Sie bis zu 3 Websites an, deren Erreichbarkeit überprüft werden soll. Sobald eine Website antwortet, gilt der Test als bestanden. \\par \\par Beispiel: www.bing.de")
            {
                Translated = "\\fs18 \\b \\par Websites \\par \\b0 Specify up to 3 websites whose accessibility is to be checked. As soon as one website responds, the test is considered passed. \\par \\par Example: www.bing.com";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Ping \\par \\b0 Geben Sie eine Netzwerkadresse an, auf die ein Ping ausgeführt werden soll. Es kann sich dabei um einen Hostnamen oder eine IP-Adresse handeln. \\par \\par Beispiel 1: Fileserver1 \\par Beispiel 2: 10.5.1.1")
            {
                Translated = "\\fs18 \\b \\par Ping \\par \\b0 Specify a network address to ping. This can be a host name or an IP address. \\par \\par Example 1: Fileserver1 \\par Example 2: 10.5.1.1";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Prozess \\par \\b0 Geben Sie einen Prozessnamen an, dessen Vorhandensein überprüft werden soll. Verwenden Sie den Namen ohne die Endung .exe. \\par \\par Beispiel 1: excel \\par Beispiel 2: notepad ")
            {
                Translated = "\\fs18 \\b \\par Process \\par \\b0 Specify a process name whose existence is to be checked. Use the name without the extension .exe. \\par \\par Example 1: excel \\par Example 2: notepad ";
                return Translated;
            }
            // Registry paths are written with four backslashes in C# source, so the string holds
            // two and RTF prints one. The panel therefore shows
            // HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control. HKLM is the standard short form
            // of HKEY_LOCAL_MACHINE, so both examples name the same key.
            if (ToTranslate == "\\fs18 \\b \\par Registry-Schlüssel \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control ein.\\par \\par Beispiel 1: HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\par Beispiel 2: HKLM\\\\SYSTEM\\\\CurrentControlSet\\\\Control")
            {
                Translated = "\\fs18 \\b \\par Registry Key \\par \\b0 Specify a registry key in which a value is to be checked. For example, if in the key \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 should be checked whether the entry \\b LastBootSucceeded \\b0 contains the value \\b 1 \\b0 , enter HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control at this point.\\par \\par Example 1: HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\par Example 2: HKLM\\\\SYSTEM\\\\CurrentControlSet\\\\Control";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Name des Eintrags \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle LastBootSucceeded ein.\\par \\par Beispiel: LastBootSucceeded")
            {
                Translated = "\\fs18 \\b \\par Entry name \\par \\b0 Specify a registry key in which a value is to be checked. For example, if in the key \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 the value \\b LastBootSucceeded \\b0 contains the value \\b 1 \\b0, enter LastBootSucceeded at this point.\\par \\par Example: LastBootSucceeded";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Erwarteter Wert \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle 1 ein.\\par \\par Beispiel 1: 1 \\par Beispiel 2: de-DE")
            {
                Translated = "\\fs18 \\b \\par Expected value \\par \\b0 Specify a registry key in which a value is to be checked. For example, if in the key \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 should be checked whether the entry \\b LastBootSucceeded \\b0 has the value \\b 1 \\b0, enter 1 at this point.\\par \\par Example 1: 1 \\par Example 2: de-DE";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par Host \\par \\b0 Geben Sie einen Hostnamen oder eine IP-Adresse an, für die ein TCP-Portcheck durchgeführt werden soll.\\par \\par Beispiel 1: Fileserver1 \\par Beispiel 2: 10.100.1.1")
            {
                Translated = "\\fs18 \\b \\par Host \\par \\b0 Enter a host name or IP address for which a TCP port check is to be performed.\\par \\par Example 1: Fileserver1 \\par Example 2: 10.100.1.1";
                return Translated;
            }
            // The port list pairs well-known TCP port numbers with protocol names. Neither numbers
            // nor names are translated, only the sentence around them.
            if (ToTranslate == "\\fs18 \\b \\par TCP-Port \\par \\b0 Geben Sie einen TCP-Port an, dessen Erreichbarkeit überprüft werden soll. Häufig verwendet TCP-Ports sind: \\par \\par 21 --> FTP \\par 22 --> SSH \\par 23 --> Telnet \\par 25 --> SMTP \\par 80 --> HTTP \\par 139 --> NetBios \\par 443 --> HTTPS \\par 445 --> SMB \\par 1433 --> MS SQL Server \\par 1521 --> Oracle DB \\par 3389 --> RDP \\par \\par Beispiel 1: 25 \\par Beispiel 2: 443")
            {
                Translated = "\\fs18 \\b \\par TCP port \\par \\b0 Specify a TCP port whose accessibility is to be checked. Often used TCP ports are: \\par \\par 21 --> FTP \\par 22 --> SSH \\par 23 --> Telnet \\par 25 --> SMTP \\par 80 --> HTTP \\par 139 --> NetBios \\par 443 --> HTTPS \\par 445 --> SMB \\par 1433 --> MS SQL Server \\par 1521 --> Oracle DB \\par 3389 --> RDP \\par \\par Example 1: 25 \\par Example 2: 443";
                return Translated;
            }
            // The example addresses are swapped for .com sites in English. The \b Host heading is
            // the same word in both languages.
            if (ToTranslate == "\\fs18 \\b \\par Host \\par \\b0 Geben Sie eine Website an, deren Erreichbarkeit überprüft werden soll.\\par \\par Beispiel 1: www.msn.de \\par Beispiel 2: www.heise.de")
            {
                Translated = "\\fs18 \\b \\par Host \\par \\b0 Specify a website whose accessibility is to be checked.\\par \\par Example 1: www.msn.com \\par Example 2: www.google.com";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\b \\par TCP-Port \\par \\b0 Geben Sie einen TCP-Port an, auf dem die Website überprüft werden soll. \\par \\par Beispiel 1: 80 \\par Beispiel 2: 443")
            {
                Translated = "\\fs18 \\b \\par TCP port \\par \\b0 Specify a TCP port on which to check the website. \\par \\par Example 1: 80 \\par Example 2: 443";
                return Translated;
            }
            // -1 appears literally in both languages as the value for ignoring a threshold. gls
            // passes it through as text and applies no rule to it.
            if (ToTranslate == "Bitte gültigen Wert für 'Warnung' eingeben. Verwenden Sie -1, falls der Wert nicht berücksichtigt werden soll.")
            {
                Translated = "Please enter a valid value for 'Warning'. Use -1 if the value is not to be taken into account.";
                return Translated;
            }
            if (ToTranslate == "Bitte gültigen Wert für 'Fehler' eingeben. Verwenden Sie -1, falls der Wert nicht berücksichtigt werden soll.")
            {
                Translated = "Please enter a valid value for 'Error'. Use -1 if the value is not to be taken into account.";
                return Translated;
            }
            // domain\\\\vertrieb follows the same escaping as the registry paths and prints
            // domain\vertrieb. The example group changes from vertrieb to accounting, while the
            // domain-prefixed form stays.
            if (ToTranslate == "\\fs18 \\b \\par AD-Gruppe \\par \\b0 Geben Sie eine AD-Gruppe an. Beim Check wird überprüft, ob der aktuell angemeldete Benutzer Mitglied dieser Gruppe ist. \\par \\par Beispiel 1: vertrieb \\par Beispiel 2: domain\\\\vertrieb \\par \\par Hinweis: Geben Sie die Gruppe ohne Domäne an, wenn Sie dem Benutzer den 'net group'-Befehl anbieten möchten (s.u.)")
            {
                Translated = "\\fs18 \\b \\par AD group \\par \\b0 Specify an AD group. During the check, the system checks whether the user currently logged in is a member of this group. \\par \\par Example 1: accounting \\par Example 2: domain\\\\accounting \\par \\par Note: Specify the group without a domain if you want to offer the 'net group' command to the user (see below).";
                return Translated;
            }
            // For menu captions with access keys, the K in "Neue _Konfiguration..." becomes c in
            // "New _configuration...", so the access key letter differs between the languages.
            if (ToTranslate == "Neue _Konfiguration...")
            {
                Translated = "New _configuration...";
                return Translated;
            }
            if (ToTranslate == "Konfiguration")
            {
                Translated = "Configuration";
                return Translated;
            }
            if (ToTranslate == "aktiv")
            {
                Translated = "active";
                return Translated;
            }
            // Labels ending in a colon keep it: Reihenfolge:, Gültigkeit: and Modus: become
            // "Order:", "Scope:" and "Mode:". The colon is part of each key, so the same word
            // without it would not match these blocks.
            if (ToTranslate == "Reihenfolge:")
            {
                Translated = "Order:";
                return Translated;
            }
            if (ToTranslate == "mehr...")
            {
                Translated = "more...";
                return Translated;
            }
            if (ToTranslate == "Gültigkeit:")
            {
                Translated = "Scope:";
                return Translated;
            }
            if (ToTranslate == "Modus:")
            {
                Translated = "Mode:";
                return Translated;
            }
            // Two spaces pad each side of this prompt in both key and value, so the padding stays
            // whichever language is active.
            if (ToTranslate == "  Hier klicken, um Check hinzuzufügen  ")
            {
                Translated = "  Click here to add a check  ";
                return Translated;
            }
            if (ToTranslate == "Kein Zugriff auf Konfigurationsdateien. Es wird auf Verbindung gewartet...")
            {
                Translated = "No access to configuration files. Waiting for connection...";
                return Translated;
            }
            if (ToTranslate == "Neuer _Check...")
            {
                Translated = "New _check...";
                return Translated;
            }
            if (ToTranslate == "_Einfügen")
            {
                Translated = "_Paste";
                return Translated;
            }
            // Access key letters move with the words: "_Buttons bearbeiten..." uses B and "_Edit
            // buttons..." uses E, just as _Einfügen and "_Paste" move from E to P.
            if (ToTranslate == "_Buttons bearbeiten...")
            {
                Translated = "_Edit buttons...";
                return Translated;
            }
            if (ToTranslate == "Skripte und Alarme...")
            {
                Translated = "Scripts and alarms...";
                return Translated;
            }
            if (ToTranslate == "Konfiguration _testen")
            {
                Translated = "_Test configuration";
                return Translated;
            }
            if (ToTranslate == "Kommandozeile...")
            {
                Translated = "Command line...";
                return Translated;
            }
            if (ToTranslate == "Check hinzufügen")
            {
                Translated = "Add check";
                return Translated;
            }
            if (ToTranslate == "Bearbeiten")
            {
                Translated = "Edit";
                return Translated;
            }
            if (ToTranslate == "Kopieren")
            {
                Translated = "Copy";
                return Translated;
            }
            // deaktivieren and tauschen are lower-case keys and produce lower-case English,
            // matching the case of their keys.
            if (ToTranslate == "deaktivieren")
            {
                Translated = "deactivate";
                return Translated;
            }
            if (ToTranslate == "tauschen")
            {
                Translated = "swap";
                return Translated;
            }
            if (ToTranslate == "Check löschen")
            {
                Translated = "Delete check";
                return Translated;
            }
            if (ToTranslate == "Konfigurationsdatei umbenennen")
            {
                Translated = "Rename configuration file";
                return Translated;
            }
            if (ToTranslate == "Datei löschen")
            {
                Translated = "Delete file";
                return Translated;
            }
            if (ToTranslate == "PC-Check starten")
            {
                Translated = "Run PC-Check";
                return Translated;
            }
            if (ToTranslate == "PC-Check Admin starten")
            {
                Translated = "Run PC-Check Admin";
                return Translated;
            }
            if (ToTranslate == "Speichern")
            {
                Translated = "Save";
                return Translated;
            }
            // The hint (Alt-.) is plain text inside the label. With no underscore in the string,
            // WPF derives no access key from it, and the English keeps it character for character.
            if (ToTranslate == "Mehr... (Alt-.)")
            {
                Translated = "More... (Alt-.)";
                return Translated;
            }
            if (ToTranslate == "Check aus Zwischenablage einfügen")
            {
                Translated = "Paste check from clipboard";
                return Translated;
            }
            if (ToTranslate == "Bearbeiten")
            {
                Translated = "Edit";
                return Translated;
            }
            if (ToTranslate == "Titel")
            {
                Translated = "Title";
                return Translated;
            }
            if (ToTranslate == "Vorschau")
            {
                Translated = "Preview";
                return Translated;
            }
            if (ToTranslate == "Abbrechen")
            {
                Translated = "Cancel";
                return Translated;
            }
            if (ToTranslate == "Laufwerke")
            {
                Translated = "Drives";
                return Translated;
            }
            if (ToTranslate == "Warnung")
            {
                Translated = "Warning";
                return Translated;
            }
            if (ToTranslate == "Fehler")
            {
                Translated = "Error";
                return Translated;
            }
            if (ToTranslate == "TCP-Port")
            {
                Translated = "TCP port";
                return Translated;
            }
            if (ToTranslate == "Überschrift")
            {
                Translated = "Headline";
                return Translated;
            }
            if (ToTranslate == "Gerät")
            {
                Translated = "Device";
                return Translated;
            }
            // German ordinal forms such as "1. Link" become a trailing number in English, "link
            // 1". The same pattern runs through the Programm entries and the five button entries
            // further down.
            if (ToTranslate == "Text 1. Link")
            {
                Translated = "Text link 1";
                return Translated;
            }
            if (ToTranslate == "Text 2. Link")
            {
                Translated = "Text link 2";
                return Translated;
            }
            if (ToTranslate == "Text 3. Link")
            {
                Translated = "Text link 3";
                return Translated;
            }
            if (ToTranslate == "Programm 1. Link")
            {
                Translated = "Program link 1";
                return Translated;
            }
            if (ToTranslate == "Programm 2. Link")
            {
                Translated = "Program link 2";
                return Translated;
            }
            if (ToTranslate == "Programm 3. Link")
            {
                Translated = "Program link 3";
                return Translated;
            }
            if (ToTranslate == "Dienst")
            {
                Translated = "Service";
                return Translated;
            }
            if (ToTranslate == "Prozess")
            {
                Translated = "Process";
                return Translated;
            }
            if (ToTranslate == "AD-Gruppe")
            {
                Translated = "AD group";
                return Translated;
            }
            if (ToTranslate == "erste Website")
            {
                Translated = "First website";
                return Translated;
            }
            if (ToTranslate == "zweite Website")
            {
                Translated = "Second website";
                return Translated;
            }
            if (ToTranslate == "dritte Website")
            {
                Translated = "Third website";
                return Translated;
            }
            // The explanation help quotes this option by its English form, 'Always show
            // explanation button', so the label and the help read alike.
            if (ToTranslate == "Erklärungsbutton immer einblenden")
            {
                Translated = "Always show explanation button";
                return Translated;
            }
            if (ToTranslate == "Erklärung")
            {
                Translated = "Explanation";
                return Translated;
            }
            if (ToTranslate == "Registry-Schlüssel")
            {
                Translated = "Registry key";
                return Translated;
            }
            if (ToTranslate == "Name des Eintrags")
            {
                Translated = "Entry name";
                return Translated;
            }
            if (ToTranslate == "Erwarteter Wert")
            {
                Translated = "Expected value";
                return Translated;
            }
            if (ToTranslate == "Dateiname")
            {
                Translated = "File name";
                return Translated;
            }
            if (ToTranslate == "Datei-Inhalt")
            {
                Translated = "File content";
                return Translated;
            }
            if (ToTranslate == "Verzeichnisname")
            {
                Translated = "Folder name";
                return Translated;
            }
            if (ToTranslate == "großes Fenster")
            {
                Translated = "Large window";
                return Translated;
            }
            if (ToTranslate == "Check erfolgreich, wenn Bedingung NICHT erfüllt (umkehren)")
            {
                Translated = "Check successful if condition NOT fulfilled (invert)";
                return Translated;
            }
            // This is the first block for Ereignisanzeige, so "Event log" is its English text.
            // Geräte-Manager is likewise first met earlier, giving "Device Manager".
            if (ToTranslate == "Ereignisanzeige")
            {
                Translated = "Event log";
                return Translated;
            }
            if (ToTranslate == "Schweregrad")
            {
                Translated = "Serverity";
                return Translated;
            }
            if (ToTranslate == "Ereignis-IDs")
            {
                Translated = "Event IDs";
                return Translated;
            }
            if (ToTranslate == "Zeitraum (letzte x Stunden)")
            {
                Translated = "Time period (last x hours)";
                return Translated;
            }
            if (ToTranslate == "Erwarteter Text")
            {
                Translated = "Expected text";
                return Translated;
            }
            if (ToTranslate == "Befehl")
            {
                Translated = "Command";
                return Translated;
            }
            if (ToTranslate == "Kommandozeilen-Fenster anzeigen")
            {
                Translated = "Show command line window";
                return Translated;
            }
            if (ToTranslate == "Alternativer OK-Text")
            {
                Translated = "Alternative OK text";
                return Translated;
            }
            if (ToTranslate == "Alternativer Fehlertext")
            {
                Translated = "Alternative error text";
                return Translated;
            }
            if (ToTranslate == "Geräte-Manager")
            {
                Translated = "Device manager";
                return Translated;
            }
            if (ToTranslate == "Ereignisanzeige")
            {
                Translated = "Eventlog";
                return Translated;
            }
            if (ToTranslate == "Neue Datei")
            {
                Translated = "New file";
                return Translated;
            }
            if (ToTranslate == "Neue Konfigurationsdatei")
            {
                Translated = "New configuration file";
                return Translated;
            }
            if (ToTranslate == "...kopieren von")
            {
                Translated = "...copy from";
                return Translated;
            }
            // The .cfg extension is literal text and is repeated in English. The help refers to
            // 'Scope', the English of the Gültigkeit label.
            if (ToTranslate == "\\fs18 \\par Geben Sie einen beliebigen Namen für die neue Konfigurationsdatei ein (ohne Endung .cfg). \\par \\par Der Name dieser Konfigurationsdatei spielt keine entscheidende Rolle. Ob eine Konfigurationsdatei angewendet wird oder nicht, können Sie über 'Gültigkeit' im Hauptfenster definieren.")
            {
                Translated = "\\fs18 \\par Enter any name for the new configuration file (without ending .cfg). \\par \\par The name of this configuration file does not play a decisive role. You can define whether a configuration file is applied or not via 'Scope' in the main window.";
                return Translated;
            }
            if (ToTranslate == "\\fs18 \\par Sie können als Vorlage eine bereits bestehende Konfigurationsdatei verwenden.")
            {
                Translated = "\\fs18 \\par You can use an already existing configuration file as a template.";
                return Translated;
            }
            // <leer> is literal text with angle brackets, not markup, and the value "<empty>"
            // keeps the brackets.
            if (ToTranslate == "<leer>")
            {
                Translated = "<empty>";
                return Translated;
            }
            if (ToTranslate == "Konfigurationsdatei umbenennen")
            {
                Translated = "Rename configuration file";
                return Translated;
            }
            if (ToTranslate == "Datei umbenennen")
            {
                Translated = "Rename file";
                return Translated;
            }
            if (ToTranslate == "Neuer Name")
            {
                Translated = "New name";
                return Translated;
            }
            if (ToTranslate == "Aktualisieren")
            {
                Translated = "Refresh";
                return Translated;
            }
            if (ToTranslate == "Hilfe")
            {
                Translated = "Help";
                return Translated;
            }
            if (ToTranslate == "Verbesserungsvorschlag...")
            {
                Translated = "Improvement suggestion...";
                return Translated;
            }
            // Über PC-Check-Designer... with a hyphen and an ellipsis gives "About PC-Check
            // Designer...", which drops the hyphen before Designer.
            if (ToTranslate == "Über PC-Check-Designer...")
            {
                Translated = "About PC-Check Designer...";
                return Translated;
            }
            if (ToTranslate == "Neuer Check")
            {
                Translated = "New check";
                return Translated;
            }
            if (ToTranslate == "Check erstellen")
            {
                Translated = "Create check";
                return Translated;
            }
            if (ToTranslate == "Welchen Check möchten Sie erstellen?")
            {
                Translated = "Which check do you want to create?";
                return Translated;
            }
            if (ToTranslate == "Übersicht Checks")
            {
                Translated = "Checks overview";
                return Translated;
            }
            // These descriptions each start with "Erstellen Sie einen Check, der" in German and
            // "Create a check that" in English. The rest of each sentence varies, and every
            // description is matched as a whole.
            if (ToTranslate == "Erstellen Sie einen Check, der die aktuelle Prozessorauslastung überprüft.")
            {
                Translated = "Create a check that checks the current processor usage.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der den freien Festplattenplatz überprüft.")
            {
                Translated = "Create a check that checks the free hard disk space.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der den Account des aktuell angemeldeten Benutzers überprüft.")
            {
                Translated = "Create a check that verifies the account of the currently logged in user.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der das Ergebnis eines beliebigen Kommandozeilen-Befehls auswertet.")
            {
                Translated = "Create a check that evaluates the result of any command line command.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob eine bestimmte Datei vorhanden ist.")
            {
                Translated = "Create a check that verifies whether a specific file exists.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob eine bestimmte Datei einen bestimmten Text enthält.")
            {
                Translated = "Create a check that checks whether a certain file contains a certain text.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob bestimmte Ereignisse in der Ereignisanzeige vorhanden sind.")
            {
                Translated = "Create a check that checks whether certain events are present in the eventlog.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob eine bestimmtes Verzeichnis vorhanden ist.")
            {
                Translated = "Create a check that verifies whether a specific directory exists.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der den freien Arbeitsspeicher überprüft.")
            {
                Translated = "Create a check that checks the free RAM.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der einen Ping auf eine Netzwerkadresse durchführt.")
            {
                Translated = "Create a check that pings a network address.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, wann der Rechner zum letzten Mal gebootet wurde.")
            {
                Translated = "Create a check that verifies when the machine was last booted.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob bestimmte lokale oder Netzlaufwerke vorhanden sind.")
            {
                Translated = "Create a check that verifies whether certain local or network drives are present.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Gerät vorhanden und eingeschaltet ist.")
            {
                Translated = "Create a check that verifies whether a specific device is present and switched on.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein Gerät im Netzwerk auf einem bestimmten TCP-Port antwortet.")
            {
                Translated = "Create a check that checks whether a device on the network is responding on a specific TCP port.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der einen Ping auf das Standard-Gateway (Router) durchführt.")
            {
                Translated = "Create a check that pings the default gateway (router).";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmter Windows-Dienst läuft.")
            {
                Translated = "Create a check that verifies whether a specific Windows service is running.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmter Prozess läuft.")
            {
                Translated = "Create a check that verifies whether a particular process is running.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob der angemeldete Benutzer Mitglied einer bestimmten Active Directory-Gruppe ist.")
            {
                Translated = "Create a check that verifies whether the logged-in user is a member of a specific Active Directory group.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob der angemeldete Benutzer Mitglied der lokalen Administratorengruppe ist.")
            {
                Translated = "Create a check that verifies whether the logged-in user is a member of the local administrators group.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob eine bestimmte Website antwortet.")
            {
                Translated = "Create a check that verifies whether a particular website responds.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der die Internetverbindung überprüft.")
            {
                Translated = "Create a check that checks the Internet connection.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein Registry-Schlüssel existiert.")
            {
                Translated = "Create a check that verifies whether a registry key exists.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein Registry-Eintrag einen bestimmten Wert aufweist.")
            {
                Translated = "Create a check that checks whether a registry entry has a certain value.";
                return Translated;
            }
            // The Windows Updates, WLAN and certificate descriptions sit here, ahead of the labels
            // and messages for those checks. Each of these keys is unique, so their position has
            // no effect on the result.
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob alle Windows-Updates installiert sind.")
            {
                Translated = "Create a check that verifies that all Windows updates are installed.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmtes WLAN vorhanden ist.")
            {
                Translated = "Create a check that verifies if a specific WLAN is available.";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Zertifikat vorhanden ist.")
            {
                Translated = "Create a check that verifies whether a specific certificate is installed.";
                return Translated;
            }
            if (ToTranslate == "Erklärung")
            {
                Translated = "Explanation";
                return Translated;
            }
            if (ToTranslate == "Schließen")
            {
                Translated = "Close";
                return Translated;
            }
            if (ToTranslate == "Anleitung")
            {
                Translated = "Manual";
                return Translated;
            }
            if (ToTranslate == "Hilfe")
            {
                Translated = "Help";
                return Translated;
            }
            if (ToTranslate == "Buttons bearbeiten")
            {
                Translated = "Edit buttons";
                return Translated;
            }
            if (ToTranslate == "Bearbeiten Sie die Schaltflächen, die dem Anwender im unteren Bereich zur Verfügung stehen.")
            {
                Translated = "Edit the buttons available to the user in the explanation window.";
                return Translated;
            }
            // There are five text and five program entries for buttons, numbered like the link
            // entries: "Text 1. Button" becomes "Text button 1".
            if (ToTranslate == "Text 1. Button")
            {
                Translated = "Text button 1";
                return Translated;
            }
            if (ToTranslate == "Text 2. Button")
            {
                Translated = "Text button 2";
                return Translated;
            }
            if (ToTranslate == "Text 3. Button")
            {
                Translated = "Text button 3";
                return Translated;
            }
            if (ToTranslate == "Text 4. Button")
            {
                Translated = "Text button 4";
                return Translated;
            }
            if (ToTranslate == "Text 5. Button")
            {
                Translated = "Text button 5";
                return Translated;
            }
            if (ToTranslate == "Programm 1. Button")
            {
                Translated = "Program button 1";
                return Translated;
            }
            if (ToTranslate == "Programm 2. Button")
            {
                Translated = "Program button 2";
                return Translated;
            }
            if (ToTranslate == "Programm 3. Button")
            {
                Translated = "Program button 3";
                return Translated;
            }
            if (ToTranslate == "Programm 4. Button")
            {
                Translated = "Program button 4";
                return Translated;
            }
            if (ToTranslate == "Programm 5. Button")
            {
                Translated = "Program button 5";
                return Translated;
            }
            if (ToTranslate == "Text für Erklärungs-Buttons")
            {
                Translated = "Text for explanation buttons";
                return Translated;
            }
            if (ToTranslate == "Skripte")
            {
                Translated = "Scripts";
                return Translated;
            }
            if (ToTranslate == "Geben Sie Befehle / Skripte an, die vor bzw. nach Ausführung der Checks ausgeführt werden sollen")
            {
                Translated = "Specify commands / scripts that are to be executed before or after the checks";
                return Translated;
            }
            if (ToTranslate == "Vor der Ausführung")
            {
                Translated = "Before execution";
                return Translated;
            }
            if (ToTranslate == "Nach der Ausführung")
            {
                Translated = "After execution";
                return Translated;
            }
            if (ToTranslate == "Nach der Ausführung bei mindestens einem Fehler")
            {
                Translated = "After execution on at least one error";
                return Translated;
            }
            if (ToTranslate == "Kommandozeilen-Fenster anzeigen")
            {
                Translated = "Show command line window";
                return Translated;
            }
            if (ToTranslate == "Testen der Konfiguration")
            {
                Translated = "Test the configuration";
                return Translated;
            }
            if (ToTranslate == "Kommandozeile")
            {
                Translated = "Command line";
                return Translated;
            }
            if (ToTranslate == "Konfiguration testen")
            {
                Translated = "Test the configuration";
                return Translated;
            }
            // Command-line switches such as -t, -h, -u, -w and -p, and -nu further down, stay in
            // parentheses in English. They are option letters, so they stay the same whatever the
            // language.
            if (ToTranslate == "Fortlaufend ausführen (-t)")
            {
                Translated = "Run continuously (-t)";
                return Translated;
            }
            if (ToTranslate == "Im Hintergrund ausführen (-h)")
            {
                Translated = "Run in the background (-h)";
                return Translated;
            }
            if (ToTranslate == "Upload erzwingen - auch bei fortlaufender Ausführung (-u)")
            {
                Translated = "Force upload - also with continuous execution (-u)";
                return Translated;
            }
            // The run of spaces between the colon and the unit is part of the key and is
            // reproduced in the English value. The key matches only with exactly that many spaces,
            // and "Sekunden" is shortened to "sec.".
            if (ToTranslate == "Warten, bevor erster Check ausgeführt wird (-w):             Sekunden")
            {
                Translated = "Wait before performing the first check (-w):             sec.";
                return Translated;
            }
            if (ToTranslate == "Pause zwischen zwei Durchgängen bei fortlaufender Ausführung (-p):")
            {
                Translated = "Pause between two repetitions for continuous execution (-p):";
                return Translated;
            }
            if (ToTranslate == "Befehl")
            {
                Translated = "Command";
                return Translated;
            }
            if (ToTranslate == "Argumente")
            {
                Translated = "Arguments";
                return Translated;
            }
            if (ToTranslate == "_Testen")
            {
                Translated = "Test";
                return Translated;
            }
            if (ToTranslate == "In _Zwischenablage")
            {
                Translated = "Copy _to clipboard";
                return Translated;
            }
            if (ToTranslate == "Dieser Link ist in der Vorschau ohne Funktion")
            {
                Translated = "This link has no function in the preview";
                return Translated;
            }
            if (ToTranslate == "Kopiert diesen Check in die Zwischenablage")
            {
                Translated = "Copy this check to clipboard";
                return Translated;
            }
            // The .de sites become .com or .org forms in English. The values are bare host names
            // without a scheme, in the same form as the keys.
            if (ToTranslate == "www.google.de")
            {
                Translated = "www.google.com";
                return Translated;
            }
            if (ToTranslate == "www.bing.de")
            {
                Translated = "www.bing.com";
                return Translated;
            }
            if (ToTranslate == "www.ecosia.de")
            {
                Translated = "www.ecosia.org";
                return Translated;
            }
            if (ToTranslate == "Website im Browser anzeigen")
            {
                Translated = "Show website in browser";
                return Translated;
            }
            // As with services, %process% moves before the word "process" in English. The "... ."
            // fragment keeps the space between the dots and the period.
            if (ToTranslate == "Wenn der Prozess %process% nicht läuft, funktioniert ... nicht richtig.\n\n<b>Was können Sie tun?</b>\nStarten Sie die Anwendung ... . Falls sich der Prozess nicht starten lässt, führen Sie einen Neustart des Computers durch.")
            {
                Translated = "If the %process% process is not running, ... does not work properly.\n\n<b>What can you do?</b>\nStart the application ... . If the process cannot be started, restart the computer.";
                return Translated;
            }
            if (ToTranslate == "Wenn das Verzeichnis %foldername% fehlt, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\n...")
            {
                Translated = "If the directory %foldername% is missing, ... will not work.\n\n<b>What can you do?</b>\n...";
                return Translated;
            }
            if (ToTranslate == "Bitte Verzeichnisnamen eingeben.")
            {
                Translated = "Please specify folder name.";
                return Translated;
            }
            if (ToTranslate == "Variablen")
            {
                Translated = "Variables";
                return Translated;
            }
            if (ToTranslate == "aktiv")
            {
                Translated = "active";
                return Translated;
            }
            if (ToTranslate == "Konfiguration hinzufügen")
            {
                Translated = "Add configuration";
                return Translated;
            }
            if (ToTranslate == "Bitte fügen Sie eine Konfiguration hinzu.")
            {
                Translated = "Please add a configuration.";
                return Translated;
            }
            if (ToTranslate == "Eine Konfigurationsdatei mit diesem Namen ist bereits vorhanden. Bitte wählen Sie einen anderen Namen.")
            {
                Translated = "Config file already exists. Please specify another name.";
                return Translated;
            }
            if (ToTranslate == "Bitte Dateinamen angeben.")
            {
                Translated = "Please specify a file name.";
                return Translated;
            }
            // Inside the key, \\ is one backslash and \" is one double quote. The string therefore
            // lists the nine characters \ / : * ? " < > | that Windows does not allow in file
            // names, and the English value lists the same set.
            if (ToTranslate == "Dateiname darf folgende Zeichen nicht enthalten: \\ / : * ? \" < > |")
            {
                Translated = "Filename must not contain the following characters: \\ / : * ? \" < > |";
                return Translated;
            }
            // Keys with a Title:, ExplainHeadline: or ExplainText: prefix are translated as a
            // whole string. The prefix before the colon is kept unchanged and only the text after
            // it changes, so the prefix reads the same in either language.
            if (ToTranslate == "Title:Netzwerk-Speedtest")
            {
                Translated = "Title:Network speedtest";
                return Translated;
            }
            if (ToTranslate == "ExplainHeadline:Netzwerk-Speedtest")
            {
                Translated = "ExplainHeadline:Network speedtest";
                return Translated;
            }
            if (ToTranslate == "ExplainText:Die Netzwerk-Geschwindigkeit ist von Ihrem Standort abhängig. ...")
            {
                Translated = "ExplainText:The network speed depends on your location. ...";
                return Translated;
            }
            if (ToTranslate == "Was bedeutet das?")
            {
                Translated = "What does that mean?";
                return Translated;
            }
            if (ToTranslate == "Diese Konfiguration ist aktiv. Setzen Sie sie vor dem Löschen zunächst auf inaktiv.")
            {
                Translated = "This configuration is active. Set it to inactive before deleting it.";
                return Translated;
            }
            if (ToTranslate == "Datei existiert nicht")
            {
                Translated = "File does not exist";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis existiert")
            {
                Translated = "Folder exists";
                return Translated;
            }
            if (ToTranslate == "Verzeichnis existiert nicht")
            {
                Translated = "Folder does not exist";
                return Translated;
            }
            // Lower-case forms of the file and folder scope words, including the negative forms,
            // have their own entries next to the capitalised ones just above. They are needed for
            // the same case-sensitive matching reason.
            if (ToTranslate == "datei existiert nicht")
            {
                Translated = "file does not exist";
                return Translated;
            }
            if (ToTranslate == "verzeichnis existiert")
            {
                Translated = "folder exists";
                return Translated;
            }
            if (ToTranslate == "verzeichnis existiert nicht")
            {
                Translated = "folder does not exist";
                return Translated;
            }
            if (ToTranslate == "Upload verhindern (-nu)")
            {
                Translated = "Prevent upload (-nu)";
                return Translated;
            }
            if (ToTranslate == "Files-Ordner")
            {
                Translated = "Files folder";
                return Translated;
            }
            if (ToTranslate == "Link hinzufügen")
            {
                Translated = "Add Link";
                return Translated;
            }
            if (ToTranslate == "Bild hinzufügen")
            {
                Translated = "Add Picture";
                return Translated;
            }
            if (ToTranslate == "Bild auswählen")
            {
                Translated = "Select picture";
                return Translated;
            }
            if (ToTranslate == "Farbe")
            {
                Translated = "Color";
                return Translated;
            }
            if (ToTranslate == "Mehr Farben")
            {
                Translated = "More colors";
                return Translated;
            }
            if (ToTranslate == "Dienste")
            {
                Translated = "Services";
                return Translated;
            }
            // 'default' in quotes is a configuration name and remains 'default' in English.
            if (ToTranslate == "Konfiguration 'default' kann nicht gelöscht werden.")
            {
                Translated = "Configuration 'default' cannot be deleted.";
                return Translated;
            }
            if (ToTranslate == "Konfigurationsdatei löschen")
            {
                Translated = "Delete configuration file";
                return Translated;
            }
            // The window check comes as several separate keys: the label, the field name, a label
            // with %windowtitle%, the description further up, and a validation message.
            if (ToTranslate == "Fenster vorhanden")
            {
                Translated = "Window exists";
                return Translated;
            }
            if (ToTranslate == "Fenstertitel")
            {
                Translated = "Window title";
                return Translated;
            }
            if (ToTranslate == "Fenster %windowtitle% vorhanden")
            {
                Translated = "Window %windowtitle% exists";
                return Translated;
            }
            if (ToTranslate == "Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Fenster vorhanden ist.")
            {
                Translated = "Create a check that verifies if a specific window exists.";
                return Translated;
            }
            if (ToTranslate == "Bitte Fenstertitel eingeben.")
            {
                Translated = "Please specify window title.";
                return Translated;
            }
            if (ToTranslate == "Updates installiert")
            {
                Translated = "Updates installed";
                return Translated;
            }
            if (ToTranslate == "Zertifikat vorhanden")
            {
                Translated = "Certificate exists";
                return Translated;
            }
            if (ToTranslate == "WLAN vorhanden")
            {
                Translated = "WLAN exists";
                return Translated;
            }
            if (ToTranslate == "Zertifikat")
            {
                Translated = "Certificate";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            // The WLAN and certificate entries follow the pattern of the other checks: a "Check,
            // ob" description, a label with its own token (%wlan%, %certificate%), and a
            // validation prompt. SSID is a networking term and stays unchanged in the prompt.
            if (ToTranslate == "Check, ob ein WLAN existiert")
            {
                Translated = "Check if a WLAN exists";
                return Translated;
            }
            if (ToTranslate == "WLAN %wlan% vorhanden")
            {
                Translated = "WLAN %wlan% available";
                return Translated;
            }
            if (ToTranslate == "Check, ob ein Zertifikat existiert")
            {
                Translated = "Check if a certificate exists";
                return Translated;
            }
            if (ToTranslate == "Zertifikat %certificate% vorhanden")
            {
                Translated = "Certificate %certificate% available";
                return Translated;
            }
            if (ToTranslate == "Check, ob alle Updates installiert sind")
            {
                Translated = "Check if all updates are installed";
                return Translated;
            }
            if (ToTranslate == "Alle Updates installiert")
            {
                Translated = "All updates installed";
                return Translated;
            }
            if (ToTranslate == "Bitte WLAN SSID eingeben.")
            {
                Translated = "Please enter WLAN SSID.";
                return Translated;
            }
            if (ToTranslate == "Bitte Zertifikatsnamen eingeben.")
            {
                Translated = "Please enter certificate name.";
                return Translated;
            }
            if (ToTranslate == "Fenster %windowtitle% fehlt")
            {
                Translated = "Window %windowtitle% missing";
                return Translated;
            }
            // %result% sits in its own paragraph between \n\n pairs in both German and English, so
            // its content stands apart from the surrounding sentences.
            if (ToTranslate == "Das Fenster %windowtitle% ist aktuell nicht vorhanden. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nStarten Sie die Anwendung ...")
            {
                Translated = "The %windowtitle% window is currently not present. It is possible that the application ... will not work as a result.\n\n%result%\n\n<b>What can you do?</b>\nStart the application ...";
                return Translated;
            }
            // The wildcard and comma rules describe the input syntax, so * and , stay as they are.
            // The example titles use English file names (Presentation1.pptx, Calculation.xlsx),
            // while the application names PowerPoint and Excel stay the same.
            if (ToTranslate == "\\fs18 \\b \\par Fenstertitel \\par \\b0 Geben Sie hier den Titel eines Fensters an, dessen Vorhandensein überprüft werden soll. Die Groß-/Kleinschreibung wird hier nicht beachtet. Wildcard * darf am Anfang und am Ende verwendet werden. Geben Sie mehrere Fenstertitel durch Komma getrennt an, die alle existieren sollen. \\par \\par Beispiel 1: \\par Präsentation1.pptx - PowerPoint \\par \\par Beispiel 2: \\par Präsentation1.pptx* \\par \\par Beispiel 3: \\par Präsentation1.pptx*,Kalkulation.xlsx - Excel")
            {
                Translated = "\\fs18 \\b \\par Window title \\par \\b0 Enter here the title of a window whose presence is to be checked. The title is case-insensitive. Wildcard * may be used at the beginning and at the end. Specify multiple window titles separated by commas, all of which should exist. \\par \\par Example 1: \\par Presentation1.pptx - PowerPoint \\par \\par Example 2: \\par Presentation1.pptx* \\par \\par Example 3: \\par Presentation1.pptx*,Calculation.xlsx - Excel";
                return Translated;
            }
            if (ToTranslate == "Windows Updates fehlen")
            {
                Translated = "Windows Updates missing";
                return Translated;
            }
            if (ToTranslate == "Wenn Updates fehlen, kann es sein, dass Ihr Rechner nicht ausreichend geschützt ist. Folgende Updates stehen noch zu Installation bereit:\n\n%result%\n\n<b>Was können Sie tun?</b>\nInstallieren Sie die Windows Updates.")
            {
                Translated = "If updates are missing, your computer may not be sufficiently protected. The following updates are available for installation:\n\n%result%\n\n<b>What can you do?</b>\nInstall the Windows updates.";
                return Translated;
            }
            if (ToTranslate == "Einstellungen --> Windows Update öffnen")
            {
                Translated = "Settings --> Windows Update";
                return Translated;
            }
            if (ToTranslate == "Bitte beachten Sie, dass dieser Check bis zu einer Minute dauern kann.")
            {
                Translated = "Please note that this check may take up to one minute.";
                return Translated;
            }
            if (ToTranslate == "Zertifikate")
            {
                Translated = "Certificates";
                return Translated;
            }
            if (ToTranslate == "Zertifikat fehlt")
            {
                Translated = "Certificate missing";
                return Translated;
            }
            // Both %certificate% and %result% are kept. The closing "... oder wenden Sie sich an
            // ..." becomes "... or contact ...", keeping the dots in place.
            if (ToTranslate == "Das Zertifikat %certificate% ist nicht vorhanden oder hat einen ungültigen Zeitstempel. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nInstallieren Sie das Zertifikat ... oder wenden Sie sich an ...")
            {
                Translated = "The %certificate% certificate does not exist or has an invalid timestamp. It is possible that the application ... will not work as a result.\n\n%result%\n\n<b>What can you do?</b>\nInstall the certificate ... or contact ...";
                return Translated;
            }
            if (ToTranslate == "WLAN %wlan% fehlt")
            {
                Translated = "WLAN %wlan% missing";
                return Translated;
            }
            if (ToTranslate == "Das WLAN %wlan% ist aktuell nicht vorhanden. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nWenden Sie sich an ...")
            {
                Translated = "The WLAN %wlan% is currently not available. It is possible that the application ... will not work as a result.\n\n%result%\n\n<b>What can you do?</b>\nPlease contact ...";
                return Translated;
            }
            if (ToTranslate == "WLANs anzeigen")
            {
                Translated = "Show WLANs";
                return Translated;
            }
            if (ToTranslate == "Benutzer-Zertifikate anzeigen")
            {
                Translated = "Show user certificates";
                return Translated;
            }
            if (ToTranslate == "Computer-Zertifikate anzeigen")
            {
                Translated = "Show computer certificates";
                return Translated;
            }
            // The example is a certificate subject in the standard CN=..., OU=..., O=..., C=...
            // form. Its commas belong to that one name, and it is copied verbatim because it names
            // a certificate rather than describing one.
            if (ToTranslate == "\\fs18 \\b \\par Zertifikat \\par \\b0 Geben Sie ein Zertifikat an, dessen Vorhandensein überprüft werden soll. Klicken Sie auf 'Zertifikate', um sich die Zertifikate anzeigen zu lassen. Groß-/Kleinschreibung ist nicht relevant. Variable %computername% kann verwendet werden. Wildcard * am Anfang und am Ende ist erlaubt. \\par \\par Beispiel 1: CN=DigiCert Global Root G2, OU=www.digicert.com, O=DigiCert Inc, C=US \\par \\par Beispiel 2: CN=DigiCert Global Root G2* ")
            {
                Translated = "\\fs18 \\b \\par Certificate \\par \\b0 Specify a certificate whose existence should be checked. Click on 'Certificates' to display the certificates. Case sensitivity is not relevant. Variable %computername% can be used. Wildcard * at the beginning and at the end is allowed. \\par \\par Example 1: CN=DigiCert Global Root G2, OU=www.digicert.com, O=DigiCert Inc, C=US \\par \\par Example 2: CN=DigiCert Global Root G2* ";
                return Translated;
            }
            // This help allows several comma-separated SSIDs. Both examples, Enterprise_WLAN* and
            // Enterprise_WLAN,Guest_WLAN, are input samples and stay the same in English.
            if (ToTranslate == "\\fs18 \\b \\par WLAN \\par \\b0 Geben Sie ein oder mehrere WLAN SSIDs an (durch Komma getrennt), deren Vorhandensein überprüft werden soll. Klicken Sie auf 'WLANs', um die aktuell verfügbaren WLANs anzuzeigen. Groß-/Kleinschreibung ist nicht relevant. Wildcard * am Anfang und am Ende ist erlaubt. \\par \\par Beispiel 1: Enterprise_WLAN* \\par \\par Beispiel 2: Enterprise_WLAN,Guest_WLAN ")
            {
                Translated = "\\fs18 \\b \\par WLAN \\par \\b0 Specify one or more WLAN SSIDs (separated by commas) whose presence is to be checked. Click on 'WLANs' to display the currently available WLANs. Upper/lower case is not relevant. Wildcard * at the beginning and at the end is allowed. \\par \\par Example 1: Enterprise_WLAN* \\par \\par Example 2: Enterprise_WLAN,Guest_WLAN ";
                return Translated;
            }
            // MyDevices.txt is a file name and stays as written. The button named in quotes
            // appears as 'Test configuration', the English that the first Konfiguration testen
            // block returns.
            if (ToTranslate == "Datei MyDevices.txt ist noch nicht vorhanden. Bitte klicken Sie einmal im Hauptfenster auf 'Konfiguration testen', um sie zu erzeugen.")
            {
                Translated = "File MyDevices.txt does not exist yet. Please click 'Test configuration' once in the main window to create it.";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            if (ToTranslate == "")
            {
                Translated = "";
                return Translated;
            }
            // This return is reached only when no key matched. Translated still holds the input
            // from the start, so the German string goes back unchanged. A new translation needs a
            // block above this return, and a block placed after an existing one with the same key
            // would have no effect.
            return Translated;
        }
    }
}
