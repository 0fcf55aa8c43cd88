/*
 * Translates German interface text of the window into English: unless gl_Language is exactly
 * "german", gls compares its argument with a long chain of literal keys and returns the English
 * value of the first key that equals it. Keys must match character for character, including
 * surrounding spaces, punctuation and embedded markup such as HTML tags, RTF control words,
 * [newline] markers, %…% placeholders and WPF underscore access keys, and the values carry that
 * markup over. Text without a key, and all text when the language is German, comes back unchanged.
 * The only state read is gl_Language, so the result for one input changes only when that field
 * does.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.ServiceProcess;
using System.Management;
using System.Security.Cryptography;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices;
using System.Xml.XPath;
using Microsoft.Win32;

namespace PC_Check
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>


    public partial class MainWindow : Window
    {
        /// <summary>
        /// Looks a string up by exact equality and returns its English counterpart or the string
        /// itself. C# string == is ordinal and case-sensitive, so "Fehler" and "FEHLER", or "Ja"
        /// and "ja", are different keys, and a composed "ä" does not equal an "a" followed by a
        /// combining diaeresis. A null argument matches no key and comes back as null in either
        /// language. A sentence joined from several fragments is not a key itself; each fragment
        /// has to be passed separately to be translated.
        /// </summary>
        public string gls(string ToTranslate) {
            // Starts as the input so that the closing return yields the untranslated text when
            // nothing below matches. Every matching branch assigns and returns in the same block,
            // so once control reaches the end of the method this variable still equals
            // ToTranslate.
            string ls_Return = ToTranslate;
            // Only the exact value "german" skips translation. Any other value, such as "German"
            // with a capital letter, "english", or a null field, falls into the English branch,
            // because == on strings compares ordinally and treats null as unequal to a literal.
            if (gl_Language == "german") {
                // German is already the source language of every key, so the input is handed back
                // without testing any key.
                return ToTranslate;
            } else {
                // The shortcut appears only as text in key and value; the "(F5)" suffix is kept in
                // English, and no key binding is read or changed here.
                if (ToTranslate == "Checks erneut durchführen (F5)") {
                    ls_Return = "Repeat Checks (F5)";
                    return ls_Return;
                }
                if (ToTranslate == "Die Ergebnisse als Text in die Zwischenablage kopieren") {
                    ls_Return = "Copy results to clipboard";
                    return ls_Return;
                }
                // This key and the next are the two halves of one sentence, the first ending and
                // the second starting with a single quote. Whatever the caller places between them
                // never passes through gls, so it stays as given while both halves change
                // language. The English word order moves "folder" into the second half: "…im
                // Ordner '" + name + "' sind nicht vorhanden." becomes "…in the '" + name + "'
                // folder do not exist.", which reads correctly only if both halves are translated.
                if (ToTranslate == "Die für den Speedtest benötigten Dateien im Ordner '") {
                    ls_Return = "The files required for the speed test in the '";
                    return ls_Return;
                }
                if (ToTranslate == "' sind nicht vorhanden.") {
                    ls_Return = "' folder do not exist.";
                    return ls_Return;
                }
                
                // The five progress labels differ only in the size inside the parentheses, and
                // each size is a separate key. A label for a size not listed here, for example
                // "läuft (64 MB)", finds no entry and is returned in German.
                if (ToTranslate == "läuft (1 MB)") {
                    ls_Return = "running (1 MB)";
                    return ls_Return;
                }
                
                if (ToTranslate == "läuft (5 MB)") {
                    ls_Return = "running (5 MB)";
                    return ls_Return;
                }
                
                if (ToTranslate == "läuft (32 MB)") {
                    ls_Return = "running (32 MB)";
                    return ls_Return;
                }
                
                if (ToTranslate == "läuft (128 MB)") {
                    ls_Return = "running (128 MB)";
                    return ls_Return;
                }
                
                if (ToTranslate == "läuft (640 MB)") {
                    ls_Return = "running (640 MB)";
                    return ls_Return;
                }
                
                if (ToTranslate == "nicht vorhanden") {
                    ls_Return = "does not exist";
                    return ls_Return;
                }
                
                // Because matching compares whole strings, "gestartet" never matches inside "nicht
                // gestartet"; the positive and negative forms each need their own entry, and the
                // English values read "running" and "not running" rather than a literal rendering.
                if (ToTranslate == "gestartet") {
                    ls_Return = "running";
                    return ls_Return;
                }
                
                if (ToTranslate == "nicht gestartet") {
                    ls_Return = "not running";
                    return ls_Return;
                }
                
                if (ToTranslate == "vorhanden") {
                    ls_Return = "exists";
                    return ls_Return;
                }
                
                // Different German words share one English value: "vorhanden" and "existiert" both
                // give "exists", and "nicht vorhanden" and "existiert nicht" both give "does not
                // exist". The mapping is therefore one-way; an English result cannot be traced
                // back to a single German key.
                if (ToTranslate == "existiert") {
                    ls_Return = "exists";
                    return ls_Return;
                }
                
                if (ToTranslate == "existiert nicht") {
                    ls_Return = "does not exist";
                    return ls_Return;
                }
                
                
                // The "<br>" tag is part of both key and value, so the string passed in already
                // contains its HTML line break and the translation keeps it at the end. The four
                // "-->" entries here differ only in a leading colon and in "fehlt" versus
                // "vorhanden".
                if (ToTranslate == ": --> fehlt<br>") {
                    ls_Return = ": --> missing<br>";
                    return ls_Return;
                }
                
                if (ToTranslate == ": --> vorhanden<br>") {
                    ls_Return = ": --> exists<br>";
                    return ls_Return;
                }
                
                // Without the leading colon these keys are distinct strings from the ones above:
                // ": --> fehlt<br>" and " --> fehlt<br>" cannot stand in for each other, so a
                // caller that drops or adds the colon needs the matching variant. Both keep the
                // single space before the arrow.
                if (ToTranslate == " --> fehlt<br>") {
                    ls_Return = " --> missing<br>";
                    return ls_Return;
                }
                
                if (ToTranslate == " --> vorhanden<br>") {
                    ls_Return = " --> exists<br>";
                    return ls_Return;
                }
                
                // Stands alone as a status word; it carries no colon or arrow prefix, unlike the
                // "-->" and ": " fragments around it.
                if (ToTranslate == "unvollständig") {
                    ls_Return = "incomplete";
                    return ls_Return;
                }
                
                // The bare word "fehlt" is a key of its own; it does not match the "-->" forms
                // above, which contain it, nor "Gerät fehlt" below.
                if (ToTranslate == "fehlt") {
                    ls_Return = "missing";
                    return ls_Return;
                }
                
                // The leading ": " stays in the English value, so whatever text the caller places
                // before this fragment is followed by ": not found" in English just as by ": nicht
                // gefunden" in German. The next two entries keep the same colon prefix.
                if (ToTranslate == ": nicht gefunden") {
                    ls_Return = ": not found";
                    return ls_Return;
                }
                
                if (ToTranslate == ": Installationsproblem") {
                    ls_Return = ": installation problem";
                    return ls_Return;
                }
                
                if (ToTranslate == ": deaktiviert") {
                    ls_Return = ": deactivated";
                    return ls_Return;
                }
                
                // "gefunden" has no leading colon, while its negative ": nicht gefunden" above has
                // one, so the two are not symmetric; an argument of ": gefunden" finds no entry
                // and stays German.
                if (ToTranslate == "gefunden") {
                    ls_Return = "found";
                    return ls_Return;
                }
                
                if (ToTranslate == "Gerät fehlt") {
                    ls_Return = "device missing";
                    return ls_Return;
                }
                
                // Group and administrator results are whole-phrase keys, and the English pairs
                // keep the positive and negative contrast: "is in group" and "not in group", "is
                // administrator" and "not administrator".
                if (ToTranslate == "ist in Gruppe") {
                    ls_Return = "is in group";
                    return ls_Return;
                }
                
                if (ToTranslate == "nicht in Gruppe") {
                    ls_Return = "not in group";
                    return ls_Return;
                }
                
                if (ToTranslate == "ist Administrator") {
                    ls_Return = "is administrator";
                    return ls_Return;
                }
                
                if (ToTranslate == "kein Administrator") {
                    ls_Return = "not administrator";
                    return ls_Return;
                }
                
                // Mixed-case "Fehler" gives "Error", while upper-case "FEHLER" further down gives
                // "ERROR"; the case of the argument decides which entry fires, and the value keeps
                // that casing.
                if (ToTranslate == "Fehler") {
                    ls_Return = "Error";
                    return ls_Return;
                }
                
                if (ToTranslate == "gesperrt") {
                    ls_Return = "locked";
                    return ls_Return;
                }
                
                // The account-state phrases are complete keys; "Konto deaktiviert" does not match
                // ": deaktiviert" above, which has a leading colon and gives the lower-case
                // "deactivated".
                if (ToTranslate == "Konto deaktiviert") {
                    ls_Return = "Account deactivated";
                    return ls_Return;
                }
                
                if (ToTranslate == "Kennwort abgelaufen") {
                    ls_Return = "Password expired";
                    return ls_Return;
                }
                
                if (ToTranslate == "Konto abgelaufen") {
                    ls_Return = "Account expired";
                    return ls_Return;
                }
                
                // The argument here is a record of three fields joined by ":|:", and only the
                // middle field is German. The value rewrites that field and keeps "ping" and
                // "error" as they are, so splitting either result on ":|:" yields the same first
                // and last fields. The following entry translates the middle field when it arrives
                // on its own.
                if (ToTranslate == "ping:|:nicht erreichbar:|:error") {
                    ls_Return = "ping:|:not responding:|:error";
                    return ls_Return;
                }
                
                if (ToTranslate == "nicht erreichbar") {
                    ls_Return = "not responding";
                    return ls_Return;
                }
                
                // Same three-field ":|:" layout with "pingdefaultgateway" as the first field;
                // again only the middle field changes, from "nicht erreichbar" to "not
                // responding".
                if (ToTranslate == "pingdefaultgateway:|:nicht erreichbar:|:error") {
                    ls_Return = "pingdefaultgateway:|:not responding:|:error";
                    return ls_Return;
                }
                
                // Another sentence split around an inserted value: this half ends in a space and
                // the next begins with a period. With a value X placed between them, the English
                // reads "The IP address of the default gateways was X. Therefore, a ping was
                // performed…".
                if (ToTranslate == "Die IP-Adresse des Standardgateways war ") {
                    ls_Return = "The IP address of the default gateways was ";
                    return ls_Return;
                }
                
                if (ToTranslate == ". Deswegen wurde ein Ping auf die Adapteradresse durchgeführt. Dabei handelt es sich nicht um einen Fehler.") {
                    ls_Return = ". Therefore, a ping was performed on the adapter address. This is not an error.";
                    return ls_Return;
                }
                
                // The leading space is part of the key, so the unit is meant to follow a number
                // directly: "12" + " Stunden" shows "12 Stunden" in German and "12 hours" in
                // English. The unit without its space, "Stunden", has no entry and stays German.
                if (ToTranslate == " Stunden") {
                    ls_Return = " hours";
                    return ls_Return;
                }
                
                // "Was bedeutet das?" is not rendered literally; it gives "Explanation", the same
                // value as the key "Erklärung" further down, so two different German labels become
                // one English label.
                if (ToTranslate == "Was bedeutet das?") {
                    ls_Return = "Explanation";
                    return ls_Return;
                }
                
                // Spaces on both sides and the dash are part of the key, so the fragment can sit
                // between two inserted values; the English value keeps the same surrounding
                // spacing.
                if (ToTranslate == " wurde angewendet - ") {
                    ls_Return = " has been applied - ";
                    return ls_Return;
                }
                
                if (ToTranslate == "FEHLER") {
                    ls_Return = "ERROR";
                    return ls_Return;
                }
                
                // Upper-case "WARNUNG" and mixed-case "Warnung" near the end are separate entries
                // giving "WARNING" and "Warning"; the same split exists for "FEHLER" and "Fehler".
                if (ToTranslate == "WARNUNG") {
                    ls_Return = "WARNING";
                    return ls_Return;
                }
                
                // "Prozessor-Auslastung" has a hyphen and "Hohe Prozessorauslastung" does not;
                // each key must be passed with exactly that spelling. The processor, memory and
                // disk entries each follow the same set: a plain title, a "high" or "little"
                // heading, and a help text with %result%.
                if (ToTranslate == "Prozessor-Auslastung") {
                    ls_Return = "Processor utilization";
                    return ls_Return;
                }
                
                // "Mehr...", "Mehr dazu..." and "Mehr... (Alt-.)" are three keys; the first two
                // both give "More...", and the third keeps its "(Alt-.)" hint unchanged.
                if (ToTranslate == "Mehr...") {
                    ls_Return = "More...";
                    return ls_Return;
                }
                
                if (ToTranslate == "Hohe Prozessorauslastung") {
                    ls_Return = "High CPU usage";
                    return ls_Return;
                }
                
                // Key and value are long help texts with three kinds of embedded markup: HTML tags
                // such as <b>, the [newline] marker and the %result% placeholder. All of them
                // reappear unchanged in the English text, so anything that later replaces
                // [newline] or %result% in the returned string works the same in both languages.
                // Any change to the German wording has to be made identically in the calling text,
                // or the key stops matching and the German help is shown.
                if (ToTranslate == "Wenn der Prozessor dauerhaft stark ausgelastet ist, kann der Computer sehr langsam werden. Eine hohe Prozessorauslastung kann durch fehlerhafte Software oder einfach durch eine sehr rechenintensive Anwendung entstehen. Ihr Prozessor war gerade zu <b>%result%</b> ausgelastet.[newline][newline]<b>Was können Sie tun?</b>[newline]Meistens hilft ein Neustart des Computers. Wenn Sie es genauer wissen wollen, können Sie auch mit Hilfe des Task-Managers analysieren, welche Software für die hohe Auslastung verantwortlich ist.") {
                    ls_Return = "If the processor is permanently heavily loaded, the computer can become very slow. A high processor load can be caused by faulty software or simply by a very CPU intensive application. Your processor was just at <b>%result%</b> capacity.[newline][newline]<b>What can you do?</b>[newline]Most of the time, restarting the computer helps. If you want to know more precisely, you can also use the task manager to analyse which software is responsible for the high load.";
                    return ls_Return;
                }
                
                // The title keys carry no placeholder; the measured amount appears only in the
                // help text, so a title translates the same whatever the result.
                if (ToTranslate == "Freier Arbeitsspeicher") {
                    ls_Return = "Free RAM";
                    return ls_Return;
                }
                
                if (ToTranslate == "Wenig freier Arbeitsspeicher") {
                    ls_Return = "Little free RAM";
                    return ls_Return;
                }
                
                // %result% sits inside <b> tags in both languages, so the inserted amount is bold
                // either way. The placeholder must still be present when gls is called: if the
                // caller substituted it first, the argument would no longer equal this key and
                // would come back in German.
                if (ToTranslate == "Wenn Ihr Computer zu wenig freien Arbeitsspeicher hat, kann er sehr langsam werden. Ihr Computer hat aktuell <b>%result%</b> freien Arbeitsspeicher.[newline][newline]<b>Was können Sie tun?</b>[newline]Sie können nicht benötigte Anwendungen schließen, um wieder Arbeitsspeicher freizugeben. Richtig aufgeräumt wird allerdings nur mit einem Neustart des Computers. Falls das Problem wiederholt auftritt, sollte über eine Erweiterung des Arbeitsspeichers nachgedacht werden.") {
                    ls_Return = "If your computer has too little free memory, it can become very slow. Your computer currently has <b>%result%</b> free memory.[newline][newline]<b>What can you do?</b>[newline]You can close unneeded applications to free up memory. However, you can only clean up properly by restarting the computer. If the problem occurs repeatedly, you should think about expanding the RAM.";
                    return ls_Return;
                }
                
                // The placeholder is part of the title key, so the title is translated while it
                // still holds the token: "Ping auf Standard-Gateway %gateway%" becomes "Ping on
                // default gateway %gateway%", and the token can then be replaced in the returned
                // text.
                if (ToTranslate == "Ping auf Standard-Gateway %gateway%") {
                    ls_Return = "Ping on default gateway %gateway%";
                    return ls_Return;
                }
                
                // This help text has no placeholder, so it is matched and returned as fixed text;
                // its [newline] markers and <b> heading follow the layout of the other help texts.
                if (ToTranslate == "Wenn Sie Ihr Standard-Gateway nicht erreichen können, haben Sie vermutlich ein lokales Netzwerkproblem.[newline][newline]<b>Was können Sie tun?</b>[newline]Überprüfen Sie Ihr Netzwerkkabel. Falls Sie über das WLAN verbunden sind, stellen Sie sicher, dass das WLAN sowohl auf Ihrem Gerät als auch auf Empfängerseite eingeschaltet ist.") {
                    ls_Return = "If you cannot reach your default gateway, you probably have a local network problem.[newline][newline]<b>What can you do?</b>[newline]Check your network cable. If you are connected via the WLAN, make sure that the WLAN is switched on both on your unit and on the receiver side.";
                    return ls_Return;
                }
                
                // Same pattern with %username%: the token is matched literally, so it has to be
                // unreplaced at the time of the call.
                if (ToTranslate == "Benutzerkonto %username%") {
                    ls_Return = "User account %username%";
                    return ls_Return;
                }
                
                // The \" sequences are C# escapes for literal double quotes around the style
                // value, and they occur identically in key and value. The ten-minute unlock time
                // is fixed wording in both languages; nothing in this method reads it from the
                // account.
                if (ToTranslate == "Wenn Ihr Benutzerkonto gesperrt oder Ihr Kennwort abgelaufen ist, kann es sein, dass Outlook und Intranet nicht mehr funktionieren.[newline][newline]<b>Was können Sie tun?</b>[newline][newline]<u>Bei gesperrtem Konto:</u> Eine Sperrung Ihres Benutzerkontos passiert nach mehrmaliger Falschanmeldung (falsches Kennwort). Das Konto wird automatisch nach 10 Minuten wieder entsperrt. Sie können dies auch beschleunigen, indem Sie den ServiceDesk anrufen.[newline][newline]<u>Bei abgelaufenem Kennwort:</u> Ändern Sie das Kennwort über Strg-Alt-Entf und 'Kennwort ändern'.[newline][newline]<span style=\"color: RoyalBlue\">Hinweis: Eine Sperrung des Kennwortes kommt häufig vor, wenn Sie gerade Ihr Kennwort geändert haben. Oft wird dann vergessen, das Kennwort an weiteren Stellen anzupassen, zum Beipiel am SmartPhone.<span>") {
                    ls_Return = "If your user account is locked or your password has expired, Outlook and Intranet may no longer work.[newline][newline]<b>What can you do?</b>[newline][newline]<u>If the account is locked:</u> A lockout of your user account happens after multiple incorrect logins (wrong password). The account is automatically unlocked again after 10 minutes. You can also speed this up by calling the ServiceDesk.[newline][newline]<u>When the password has expired:</u> Change the password via Ctrl-Alt-Del and 'Change password'.[newline][newline]<span style=\"color: RoyalBlue\">Note: Accounts are often locked out when you have just changed your password. People often forget to change the password in other places, for example on the smartphone.<span>";
                    return ls_Return;
                }
                
                // Both "Letzter Reboot vor" and "Letzter Reboot" give "Last reboot"; the English
                // drops the word for "ago", so the two labels look identical in English. In the
                // help text below, "ago" moves behind the placeholder: "vor <b>%result%</b>"
                // becomes "restarted <b>%result%</b> ago".
                if (ToTranslate == "Letzter Reboot vor") {
                    ls_Return = "Last reboot";
                    return ls_Return;
                }
                
                if (ToTranslate == "Letzter Reboot") {
                    ls_Return = "Last reboot";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ihr Computer sollte jeden Abend nach Arbeitsende heruntergefahren werden. Das hat folgende Vorteile:[newline][newline]--> Er wird neu gestartet und ist wieder schnell[newline]--> Er verbraucht im ausgeschalteten Zustand keinen Strom[newline]--> Er ist im ausgeschalteten Zustand nicht angreifbar[newline][newline]Ihr Computer wurde vor <b>%result%</b> zuletzt neu gestartet.[newline][newline]<b>Was können Sie tun?</b>[newline]Den Computer jetzt neu starten.") {
                    ls_Return = "Your computer should be shut down every evening at the end of work. This has the following advantages:[newline][newline]--> It is restarted and is fast again[newline]--> It consumes no power when switched off[newline]--> It is not vulnerable when switched off[newline][newline]Your computer was restarted <b>%result%</b> ago.[newline][newline]<b>What can you do?</b>[newline]Restart the computer now.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Freier Festplattenspeicher") {
                    ls_Return = "Free hard disk space";
                    return ls_Return;
                }
                
                if (ToTranslate == "Wenig freier Festplattenspeicher") {
                    ls_Return = "Little free hard disk space";
                    return ls_Return;
                }
                
                // The drive letter C: is fixed wording in both languages; only %result% varies
                // with the check. Underlined "Beachten Sie jedoch" becomes underlined "However,
                // please note", so the <u> tags stay around the matching phrase.
                if (ToTranslate == "Eine Festplatte benötigt immer eine bestimmte Reserve an freiem Speicherplatz, um richtig zu funktionieren. Wenn die Festplatte C: zu wenig Reserve aufweist, funktioniert der Computer nicht mehr richtig und wird langsam. Ihre Festplatte hat aktuell nur noch <b>%result%</b> freien Speicherplatz.[newline][newline]<b>Was können Sie tun?</b>[newline]Evtl. können Sie größere Datenmengen von Ihrer Festplatte C: auf ein Netzlaufwerk verschieben. <u>Beachten Sie jedoch</u>, dass es kaum einen Effekt hat, wenn Sie einige Office- oder PDF-Dateien verschieben. Die Dateien sind dafür normalerweise zu klein. Meistens ist es sinnvoller, die Festplatte zu vergrößern bzw. zu ersetzen.") {
                    ls_Return = "A hard disk always needs a certain reserve of free space to function properly. If the C: hard disk has too little reserve, the computer will no longer function properly and will become slow. Your hard disk currently has only <b>%result%</b> free disk space.[newline][newline]<b>What can you do?</b>[newline]You may be able to move larger amounts of data from your C: hard disk to a network drive. <u>However, please note</u>, that it has hardly any effect if you move some Office or PDF files. The files are usually too small for this. It usually makes more sense to enlarge or replace the hard disk.";
                    return ls_Return;
                }
                
                // The count of six is fixed wording in both languages; nothing in this method ties
                // it to how many standard checks are shown.
                if (ToTranslate == "Keine Checks gefunden - 6 Standard-Checks werden angezeigt...") {
                    ls_Return = "No checks found - 6 standard checks are displayed...";
                    return ls_Return;
                }
                
                // Both labels begin with three spaces that the English values keep, so indented
                // lines stay aligned the same way in either language.
                if (ToTranslate == "   angewendet: ") {
                    ls_Return = "   applied: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "   verworfen: ") {
                    ls_Return = "   discarded: ";
                    return ls_Return;
                }
                
                // The angle brackets are literal characters of this key, not markup; "ermittelbar"
                // without them and without "nicht" is a separate entry.
                if (ToTranslate == "<nicht ermittelbar>") {
                    ls_Return = "<not determinable>";
                    return ls_Return;
                }
                
                if (ToTranslate == "ermittelbar") {
                    ls_Return = "determinable";
                    return ls_Return;
                }
                
                if (ToTranslate == "nie") {
                    ls_Return = "never";
                    return ls_Return;
                }
                
                if (ToTranslate == "Unbekanntes Gerät") {
                    ls_Return = "Unknown device";
                    return ls_Return;
                }
                
                if (ToTranslate == " Sek.") {
                    ls_Return = " sec.";
                    return ls_Return;
                }
                
                // This fragment leaves its parenthesis open after "(in "; the key " Sek.)" further
                // down closes it, while " Sek." without the parenthesis is its own entry.
                // Translated piece by piece, "Speedtest wiederholen (in " + "10" + " Sek.)" reads
                // "Repeat speedtest (in 10 sec.)".
                if (ToTranslate == "Speedtest wiederholen (in ") {
                    ls_Return = "Repeat speedtest (in ";
                    return ls_Return;
                }
                
                // When such text is the content of a WPF label or button, the underscore marks the
                // access key: "_Starten" and "_Start" both use S. Other entries move it, since
                // "Test _wiederholen" (W) becomes "_Repeat test" (R) and "In _Zwischenablage" (Z)
                // becomes "_Clipboard" (C), so the Alt shortcut differs between languages.
                if (ToTranslate == "_Starten") {
                    ls_Return = "_Start";
                    return ls_Return;
                }
                
                if (ToTranslate == "Anzeigename: ") {
                    ls_Return = "Display name: ";
                    return ls_Return;
                }
                
                // This label ends in a space and no colon, while the account labels that follow
                // end in ": "; each trailing space is part of its key and is kept in the value so
                // an appended value stays separated.
                if (ToTranslate == "Information zu Benutzerkonto ") {
                    ls_Return = "Information for user account ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Benutzerkonto: ") {
                    ls_Return = "User account: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Benutzerkonto aktiv: ") {
                    ls_Return = "Account active: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Benutzerkonto läuft ab: ") {
                    ls_Return = "Account expires: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Kennwort läuft ab: ") {
                    ls_Return = "Password expires: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Letztes Setzen des Kennworts: ") {
                    ls_Return = "Last password change: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Kennwort änderbar ab: ") {
                    ls_Return = "Password changeable: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erlaubte Anmeldezeiten: ") {
                    ls_Return = "Allowed logon times: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erlaubte Arbeitsstationen: ") {
                    ls_Return = "Allowed workstations: ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Über PC-Check") {
                    ls_Return = "About PC-Check";
                    return ls_Return;
                }
                
                if (ToTranslate == "Weitere Tools...") {
                    ls_Return = "More tools...";
                    return ls_Return;
                }
                
                // Each of these three sentences ends with a period that belongs to the key; the
                // English values describe the same three choices, always, ask first and never.
                if (ToTranslate == "Ermittelte Werte automatisch hochladen.") {
                    ls_Return = "Upload determined values automatically.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Vor dem Hochladen nachfragen.") {
                    ls_Return = "Ask before uploading.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ermittelte Werte nie hochladen.") {
                    ls_Return = "Never upload determined values.";
                    return ls_Return;
                }
                
                // These keys are RTF fragments: \b and \b0 turn bold on and off, \par starts a
                // paragraph and \fs18 sets the font size in half-points, so 9 pt. The doubled
                // backslash in C# source yields one backslash in the string. Each English value
                // keeps every control word at the same place, so a trailing "\b " still makes
                // whatever text follows it bold.
                if (ToTranslate == "\\b0 \\par \\par Sie können die Anordnung der Checks im PC-Check Designer über 'Reihenfolge' und 'Gültigkeit' bestimmen. \\par \\par Dieser Hinweis dient nur dem Admin zur besseren Übersicht. Er ist für Benutzer nicht sichtbar. Sie können ihn über das Drei-Punkte-Menü ... / Info ausblenden. ") {
                    ls_Return = "\\b0 \\par \\par You can determine the order of the checks in the PC-Check Designer via 'Order' and 'Scope'. \\par \\par This note is only for the Admin for a better overview. It is not visible to users. You can hide it via the three-point menu ... / Info. ";
                    return ls_Return;
                }
                
                if (ToTranslate == "\\fs18 \\par Checks oberhalb dieser Linie stammen von: \\b ") {
                    ls_Return = "\\fs18 \\par Checks above this line are from: \\b ";
                    return ls_Return;
                }
                
                // When this fragment follows one ending in "\b ", its leading \b0 turns that bold
                // run off before \par begins the line about the checks below.
                if (ToTranslate == "\\b0 \\par Checks unterhalb dieser Linie stammen von: \\b ") {
                    ls_Return = "\\b0 \\par Checks below this line are from: \\b ";
                    return ls_Return;
                }
                
                // The two tone options differ only in "OK" versus "Fehler" and "tiefen" versus
                // "hohen"; the English values spell out a low and a high-pitched tone.
                if (ToTranslate == "Warnung (Ausrufezeichen) als OK ansehen - tiefen Ton erzeugen") {
                    ls_Return = "Classify warning (exclamation mark) as OK - play low tone";
                    return ls_Return;
                }
                
                if (ToTranslate == "Warnung (Ausrufezeichen) als Fehler ansehen - hohen Ton erzeugen") {
                    ls_Return = "Classify warning (exclamation mark) as error - play high-pitched tone";
                    return ls_Return;
                }
                
                // The trailing spaces are part of each license key, so the caller must pass them
                // exactly; the English values also end in spaces, but their total length differs
                // from the German, so text padded to a width in German has another width in
                // English.
                if (ToTranslate == "30-Tage-Lizenz   ") {
                    ls_Return = "30 days licence   ";
                    return ls_Return;
                }
                
                if (ToTranslate == "30-Tage-Lizenz abgelaufen     ") {
                    ls_Return = "30 days licence expired     ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Privatanwender-Lizenz      ") {
                    ls_Return = "Private user license         ";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenztyp: Privatanwender") {
                    ls_Return = "License type: Private user";
                    return ls_Return;
                }
                
                // The license description is one key holding two sentences; the 30-day figure is
                // fixed wording, and the remaining days come from the separate fragments below.
                if (ToTranslate == "Mit dieser Lizenz können Sie PC-Check rein privat nutzen. Sie können die Software damit auch in Ihrem Unternehmen 30 Tage lang testen.") {
                    ls_Return = "With this license, you can use PC-Check purely for private purposes. You can also test the software in your company for 30 days.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenztyp: 30-Tage-Lizenz") {
                    ls_Return = "License type: 30-day license";
                    return ls_Return;
                }
                
                // This fragment and " Tag(e)." wrap the remaining day count: "Ihr Testzeitraum
                // beträgt noch " + "5" + " Tag(e)." becomes "Your test period is still 5 day(s).".
                // The expired case uses the full sentence below instead.
                if (ToTranslate == "Ihr Testzeitraum beträgt noch ") {
                    ls_Return = "Your test period is still ";
                    return ls_Return;
                }
                
                if (ToTranslate == " Tag(e).") {
                    ls_Return = " day(s).";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ihr Testzeitraum ist abgelaufen.") {
                    ls_Return = "Your trial period has expired.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenztyp: Vollversion") {
                    ls_Return = "License type: Full version";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ihre Lizenz ist gültig.") {
                    ls_Return = "Your license is valid.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Die Lizenzerstellung war erfolgreich.") {
                    ls_Return = "The license creation was successful.";
                    return ls_Return;
                }
                
                if (ToTranslate == "PC-Check Lizenz") {
                    ls_Return = "PC-Check license";
                    return ls_Return;
                }
                
                // The past-tense "war ungültig" here and the present-tense "ist nicht gültig"
                // further down are separate keys with separate English values; only the exact
                // sentence passed in is translated.
                if (ToTranslate == "Der Lizenzschlüssel war ungültig.") {
                    ls_Return = "The license key was invalid.";
                    return ls_Return;
                }
                
                // This key and the one further down differ only in trailing spaces. Each is needed so
                // that both the padded and the unpadded caller text get translated.
                if (ToTranslate == "Der Netzwerk-Speedtest ermittelt normalerweise die Netzwerk-Geschwindigkeit zwischen diesem Computer und Ihrem Fileserver. In diesem Fall wurde allerdings nur ein lokaler Speedtest durchgeführt. Dadurch können die Werte extrem hoch sein.                      ") {
                    ls_Return = "The network speed test normally determines the network speed between this computer and your file server. In this case, however, only a local speed test was performed. As a result, the values can be extremely high.                      ";
                    return ls_Return;
                }
                
                // These labels end in a colon with no following space, unlike the account labels
                // above, so the two groups cannot share entries.
                if (ToTranslate == "Betriebssystem:") {
                    ls_Return = "Operating system:";
                    return ls_Return;
                }
                
                if (ToTranslate == "Benutzer:") {
                    ls_Return = "User:";
                    return ls_Return;
                }
                
                if (ToTranslate == "IP-Adresse:") {
                    ls_Return = "IP address:";
                    return ls_Return;
                }
                
                if (ToTranslate == "Abbrechen") {
                    ls_Return = "Cancel";
                    return ls_Return;
                }
                
                if (ToTranslate == "Test _wiederholen") {
                    ls_Return = "_Repeat test";
                    return ls_Return;
                }
                
                if (ToTranslate == "In _Zwischenablage") {
                    ls_Return = "_Clipboard";
                    return ls_Return;
                }
                
                // The confirmation sentence has no final period in either language, and it is a
                // different key from the longer clipboard text at the top.
                if (ToTranslate == "Ergebnisse wurden in die Zwischenablage kopiert") {
                    ls_Return = "Results were copied to the clipboard";
                    return ls_Return;
                }
                
                if (ToTranslate == "Mehr dazu...") {
                    ls_Return = "More...";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ändern") {
                    ls_Return = "Change";
                    return ls_Return;
                }
                
                if (ToTranslate == "Fortlaufend ausführen") {
                    ls_Return = "Run continuously";
                    return ls_Return;
                }

                if (ToTranslate == "Der Netzwerk-Speedtest ermittelt normalerweise die Netzwerk-Geschwindigkeit zwischen diesem Computer und Ihrem Fileserver. In diesem Fall wurde allerdings nur ein lokaler Speedtest durchgeführt. Dadurch können die Werte extrem hoch sein.") {
                    ls_Return = "The network speed test normally determines the network speed between this computer and your file server. In this case, however, only a local speed test was performed. As a result, the values can be extremely high.";
                    return ls_Return;
                }

                // The welcome texts keep their sentence punctuation, including the trailing colon
                // of "Das könnten Sie als Nächstes tun:", which the English value also ends with.
                if (ToTranslate == "Willkommen bei PC-Check!") {
                    ls_Return = "Welcome to PC-Check!";
                    return ls_Return;
                }
                
                if (ToTranslate == "Die Installation hat geklappt und Sie haben Ihre ersten Checks erfolgreich ausgeführt.") {
                    ls_Return = "The installation has worked and you have successfully performed your first checks.";
                    return ls_Return;
                }

                if (ToTranslate == "Das könnten Sie als Nächstes tun:") {
                    ls_Return = "This is what you could do next:";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erster Start") {
                    ls_Return = "First Start";
                    return ls_Return;
                }
                
                if (ToTranslate == "Den PC-Check Admin starten, um sich die bereits durchgeführten Checks anzuschauen.") {
                    ls_Return = "Start the PC Check Admin to view the checks that have already performed.";
                    return ls_Return;
                }
                                
                if (ToTranslate == "Mit dem PC-Check Designer die vorhandenen Checks modifizieren oder ganz Neue erstellen.") {
                    ls_Return = "Use the PC Check Designer to modify existing checks or create completely new ones.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Anleitung öffnen") {
                    ls_Return = "Open tutorial";
                    return ls_Return;
                }
                
                if (ToTranslate == "Video anschauen") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                if (ToTranslate == "Nicht mehr anzeigen") {
                    ls_Return = "Do not show again";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenz") {
                    ls_Return = "License";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erklärung") {
                    ls_Return = "Explanation";
                    return ls_Return;
                }
                
                if (ToTranslate == "Schließen") {
                    ls_Return = "Close";
                    return ls_Return;
                }

                // The two short titles naming the Designer and the Admin drop the article "Der" in
                // English; the longer not-found messages that start the same way are separate
                // keys.
                if (ToTranslate == "Der PC-Check Designer") {
                    ls_Return = "PC-Check Designer";
                    return ls_Return;
                }
                
                
                if (ToTranslate == "Der PC-Check Designer konnte nicht gefunden werden. Möglicherweise ist er noch nicht installiert.") {
                    ls_Return = "The PC Check Designer could not be found. It is possible that it is not yet installed.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Sie benötigen den PC-Check Designer, um Checks zu erstellen und anzupassen. Sie benötigen den Designer nicht unbedingt auf diesem Computer.") {
                    ls_Return = "You need the PC Check Designer to create and customise checks. You do not necessarily need the Designer on this computer.";
                    return ls_Return;
                }
                
                // The item numbers 3b here and 3a below are fixed wording kept unchanged in
                // English; nothing in this method checks them against the setup program.
                if (ToTranslate == "Wenn Sie den PC-Check Designer jetzt installieren möchten, können Sie die Datei Setup.exe aufrufen und Punkt 3b ausführen.") {
                    ls_Return = "If you want to install PC-Check Designer now, you can run the Setup.exe file and execute point 3b.";
                    return ls_Return;
                }

                if (ToTranslate == "Der PC-Check Admin") {
                    ls_Return = "PC-Check Admin";
                    return ls_Return;
                }
                                
                if (ToTranslate == "Der PC-Check Admin konnte nicht gefunden werden. Möglicherweise ist er noch nicht installiert.") {
                    ls_Return = "The PC-Check Admin could not be found. It is possible that it has not yet been installed.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Sie benötigen den PC-Check Admin nicht, wenn Sie PC-Check nur als Einzelplatzinstallation verwenden möchten. Mit dem PC-Check Admin lassen sich netzwerkweit durchgeführte Checks zentral analysieren.") {
                    ls_Return = "You do not need PC-Check Admin if you only want to use PC-Check as a single-user installation. With PC-Check Admin, network-wide checks can be analysed centrally.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Wenn Sie den PC-Check Admin jetzt installieren möchten, können Sie die Datei Setup.exe aufrufen und Punkt 3a ausführen.") {
                    ls_Return = "If you want to install PC-Check Admin now, you can run the Setup.exe file and execute point 3a.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erweiterte Informationen anzeigen") {
                    ls_Return = "Show advanced information";
                    return ls_Return;
                }
                
                if (ToTranslate == "Der Lizenzschlüssel ist nicht gültig.") {
                    ls_Return = "The license key is not valid.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenz") {
                    ls_Return = "License";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenzschlüssel eingeben:") {
                    ls_Return = "Enter licence key:";
                    return ls_Return;
                }
                
                // This hint is display text only; gls neither reads nor validates license keys, so
                // the described format is not enforced here.
                if (ToTranslate == "5x5 Zeichen, durch Bindestriche getrennt") {
                    ls_Return = "5x5 characters, separated by hyphens";
                    return ls_Return;
                }
                
                
                if (ToTranslate == "Verlängerung Testzeitraum") {
                    ls_Return = "Test period extension";
                    return ls_Return;
                }
                
                if (ToTranslate == "Lizenzen erwerben") {
                    ls_Return = "Purchase licenses";
                    return ls_Return;
                }
                
                if (ToTranslate == "Hier haben Sie die Möglichkeit, einen Test-Lizenzschlüssel anzufordern.") {
                    ls_Return = "Here you have the possibility to request a test license key.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Erwerben Sie Lizenzen für Ihr Unternehmen.") {
                    ls_Return = "Purchase licences for your company.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ermittelte Werte hochladen") {
                    ls_Return = "Upload determined values";
                    return ls_Return;
                }
                
                // The upload prompt and its note are whole-sentence keys; the upper-case "NICHT"
                // in the note stays emphasised as "NOT" in English.
                if (ToTranslate == "Sollen die ermittelten Werte dem internen IT-Support zur Verfügung gestellt werden?") {
                    ls_Return = "Should the determined values be made available to the internal IT support?";
                    return ls_Return;
                }
                
                if (ToTranslate == "Hinweis: Es werden nur die hier sichtbaren Daten übertragen. Der IT-Support wird NICHT darüber informiert, dass Sie ihm die Werte zur Verfügung gestellt haben.") {
                    ls_Return = "Note: Only the data visible here will be transmitted. IT support will NOT be informed that you have provided them with the values.";
                    return ls_Return;
                }
                
                // Capitalised "Ja"/"Nein" and lower-case "ja"/"nein" are separate keys, each
                // returning English with the same casing; any other casing such as "JA" has no
                // entry and stays German.
                if (ToTranslate == "Ja") {
                    ls_Return = "Yes";
                    return ls_Return;
                }
                
                if (ToTranslate == "Nein") {
                    ls_Return = "No";
                    return ls_Return;
                }
                
                if (ToTranslate == "ja") {
                    ls_Return = "yes";
                    return ls_Return;
                }
                
                if (ToTranslate == "nein") {
                    ls_Return = "no";
                    return ls_Return;
                }
                
                if (ToTranslate == "PC-Check kann Töne erzeugen, um Fehler auch akustisch darzustellen.") {
                    ls_Return = "PC-Check can generate tones to show errors acoustically as well.";
                    return ls_Return;
                }
                
                // "Strg" is the German label of the Ctrl key, so the English value shows "Ctrl-S";
                // only the wording changes, the shortcut itself is not handled here.
                if (ToTranslate == "Töne aktivieren (Strg-S)") {
                    ls_Return = "Activate sounds (Ctrl-S)";
                    return ls_Return;
                }
                
                if (ToTranslate == "Ton auch bei erfolgreichem Check erzeugen (tiefer Ton)") {
                    ls_Return = "Play sound even if the check is successful (low tone)";
                    return ls_Return;
                }
                
                if (ToTranslate == "Benutzerkonto") {
                    ls_Return = "User account";
                    return ls_Return;
                }
                
                // "Benutzerkonto" alone, "Benutzerkonto: " with colon and space, and
                // "Informationen zu Benutzerkonto" are all separate keys; the singular
                // "Information zu Benutzerkonto " further up, with its trailing space, is yet
                // another.
                if (ToTranslate == "Informationen zu Benutzerkonto") {
                    ls_Return = "User account information";
                    return ls_Return;
                }
                
                if (ToTranslate == "Möglicherweise sind Sie nicht mit einer Domäne verbunden.") {
                    ls_Return = "You may not be connected to a domain.";
                    return ls_Return;
                }
                
                if (ToTranslate == "Checks fortlaufend ausführen (Strg-T)") {
                    ls_Return = "Run checks continuously (Ctrl-T)";
                    return ls_Return;
                }
                
                // With the trailing ellipsis this "Über ..." key is separate from the one without
                // it; both give "About ...", with and without the dots.
                if (ToTranslate == "Über PC-Check...") {
                    ls_Return = "About PC-Check...";
                    return ls_Return;
                }
                
                if (ToTranslate == "Hochladen") {
                    ls_Return = "Upload";
                    return ls_Return;
                }
                
                if (ToTranslate == " Sek.)") {
                    ls_Return = " sec.)";
                    return ls_Return;
                }
                
                if (ToTranslate == "Speedtest-Ziel nicht erreichbar") {
                    ls_Return = "Speedtest destination not reachable";
                    return ls_Return;
                }
                
                if (ToTranslate == "PC-Check Admin starten") {
                    ls_Return = "Run PC-Check Admin";
                    return ls_Return;
                }
                
                if (ToTranslate == "PC-Check Designer starten") {
                    ls_Return = "Run PC-Check Designer";
                    return ls_Return;
                }
                
                if (ToTranslate == "Mehr... (Alt-.)") {
                    ls_Return = "More... (Alt-.)";
                    return ls_Return;
                }
                
                // "Warnung" and "Kritisch" are capitalised labels; their upper-case forms would be
                // separate keys, and only "WARNUNG" has one.
                if (ToTranslate == "Warnung") {
                    ls_Return = "Warning";
                    return ls_Return;
                }
                
                if (ToTranslate == "Kritisch") {
                    ls_Return = "Critical";
                    return ls_Return;
                }
                
                if (ToTranslate == "Speedtest wiederholen") {
                    ls_Return = "Repeat speedtest";
                    return ls_Return;
                }
                
                // The ellipsis is three separate periods in this key, as in the other "..."
                // entries, so a single ellipsis character would not match.
                if (ToTranslate == "Checks werden vorbereitet...") {
                    ls_Return = "Checks are being prepared...";
                    return ls_Return;
                }
                
                if (ToTranslate == "keine Daten") {
                    ls_Return = "no data";
                    return ls_Return;
                }
                
                if (ToTranslate == "Check-Historie löschen?") {
                    ls_Return = "Delete check history?";
                    return ls_Return;
                }
                
                if (ToTranslate == "Löschen") {
                    ls_Return = "Delete";
                    return ls_Return;
                }
                // Like the other "-->" entries, these start with a space and end with "<br>"; the
                // value for the missing-or-expired case keeps the two conditions joined by "or".
                if (ToTranslate == " --> ungültiger Zeitstempel<br>") {
                    ls_Return = " --> invalid timestamp<br>";
                    return ls_Return;
                }
                
                if (ToTranslate == " --> fehlt oder abgelaufen<br>") {
                    ls_Return = " --> missing or expired<br>";
                    return ls_Return;
                }

                // The question-mark form above and this form without it are separate keys; an
                // argument with either spelling gets the matching English.
                if (ToTranslate == "Check-Historie löschen") {
                    ls_Return = "Delete check history";
                    return ls_Return;
                }

                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                // These device category names have only a bare form; the categories from
                // "Laufwerke" on come in wrapped and bare pairs.
                if (ToTranslate == "USB-Controller") {
                    ls_Return = "USB controllers";
                    return ls_Return;
                }
                
                if (ToTranslate == "Netzwerkadapter") {
                    ls_Return = "Network adapters";
                    return ls_Return;
                }
                
                if (ToTranslate == "Tragbare Geräte") {
                    ls_Return = "Portable devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                // Each category from here on appears twice, once wrapped in "||" delimiters and
                // once bare, and the wrapped key returns a wrapped value: "||Laufwerke||" gives
                // "||Disk drives||" and "Laufwerke" gives "Disk drives". A wrapped name whose
                // wrapped form has no entry stays German even when its bare form is listed, so a
                // new category needs both entries.
                if (ToTranslate == "||Laufwerke||") {
                    ls_Return = "||Disk drives||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Laufwerke") {
                    ls_Return = "Disk drives";
                    return ls_Return;
                }
                
                if (ToTranslate == "||DVD/CD-ROM-Laufwerke||") {
                    ls_Return = "||DVD/CD-ROM drives||";
                    return ls_Return;
                }
                
                if (ToTranslate == "DVD/CD-ROM-Laufwerke") {
                    ls_Return = "DVD/CD-ROM drives";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Akkus||") {
                    ls_Return = "||Batteries||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Akkus") {
                    ls_Return = "Batteries";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Andere Geräte||") {
                    ls_Return = "||Other devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Andere Geräte") {
                    ls_Return = "Other devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Anschlüsse (COM & LPT)||") {
                    ls_Return = "||Ports (COM & LPT)||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Anschlüsse (COM & LPT)") {
                    ls_Return = "Ports (COM & LPT)";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Audio-, Video- und Gamecontroller||") {
                    ls_Return = "||Sound, video and game controllers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Audio-, Video- und Gamecontroller") {
                    ls_Return = "Sound, video and game controllers";
                    return ls_Return;
                }
                
                // "Biometrische Geräte" gives just "Biometric"; the wrapped and the bare form are
                // shortened alike.
                if (ToTranslate == "||Biometrische Geräte||") {
                    ls_Return = "||Biometric||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Biometrische Geräte") {
                    ls_Return = "Biometric";
                    return ls_Return;
                }
                
                // The space before the closing "||" is part of the key, and the bare form below
                // also ends in a space. The caller's class name evidently carries that trailing
                // space, and it must match exactly.
                if (ToTranslate == "||Bluetooth ||") {
                    ls_Return = "||Bluetooth Devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Bluetooth ") {
                    ls_Return = "Bluetooth Devices";
                    return ls_Return;
                }
                
                // The German and English names coincide, so these entries return their input
                // unchanged, which is also what an unmatched key returns.
                if (ToTranslate == "||Computer||") {
                    ls_Return = "||Computer||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Computer") {
                    ls_Return = "Computer";
                    return ls_Return;
                }
                
                // "Eingabegeräte" is rendered as "Human Interface Devices", not word for word, in
                // both the wrapped and the bare form.
                if (ToTranslate == "||Eingabegeräte||") {
                    ls_Return = "||Human Interface Devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Eingabegeräte") {
                    ls_Return = "Human Interface Devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Grafikkarten||") {
                    ls_Return = "||Display adapters||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Grafikkarten") {
                    ls_Return = "Display adapters";
                    return ls_Return;
                }
                
                if (ToTranslate == "||IDE ATA/ATAPI-Controller||") {
                    ls_Return = "||IDE ATA/ATAPI controllers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "IDE ATA/ATAPI-Controller") {
                    ls_Return = "IDE ATA/ATAPI controllers";
                    return ls_Return;
                }
                
                if (ToTranslate == "||IEEE 1394 Bus-Hostcontroller||") {
                    ls_Return = "||IEEE 1394 host controllers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "IEEE 1394 Bus-Hostcontroller") {
                    ls_Return = "IEEE 1394 host controllers";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Mäuse und andere Zeigegeräte||") {
                    ls_Return = "||Mice and other pointing devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Mäuse und andere Zeigegeräte") {
                    ls_Return = "Mice and other pointing devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Monitore||") {
                    ls_Return = "||Monitors||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Monitore") {
                    ls_Return = "Monitors";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Prozessoren||") {
                    ls_Return = "||Processors||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Prozessoren") {
                    ls_Return = "Processors";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Sensoren||") {
                    ls_Return = "||Sensors||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Sensoren") {
                    ls_Return = "Sensors";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Sicherheitsgeräte||") {
                    ls_Return = "||Security devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Sicherheitsgeräte") {
                    ls_Return = "Security devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Speichertechnologietreiber||") {
                    ls_Return = "||Memory Technology Driver||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Speichertechnologietreiber") {
                    ls_Return = "Memory Technology Driver";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Systemgeräte||") {
                    ls_Return = "||System devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Systemgeräte") {
                    ls_Return = "System devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Bildverarbeitungsgeräte||") {
                    ls_Return = "||Imaging devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Bildverarbeitungsgeräte") {
                    ls_Return = "Imaging devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Diskettenlaufwerkcontroller||") {
                    ls_Return = "||Floppy drive controllers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Diskettenlaufwerkcontroller") {
                    ls_Return = "Floppy drive controllers";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Tastaturen||") {
                    ls_Return = "||Keyboards||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Tastaturen") {
                    ls_Return = "Keyboards";
                    return ls_Return;
                }
                
                // "Diskettenlaufwerke" and "Diskettenlaufwerkcontroller" above share a stem but
                // are distinct keys; neither matches the other.
                if (ToTranslate == "||Diskettenlaufwerke||") {
                    ls_Return = "||Floppy disk drives||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Diskettenlaufwerke") {
                    ls_Return = "Floppy disk drives";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Druckwarteschlangen||") {
                    ls_Return = "||Print queues||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Druckwarteschlangen") {
                    ls_Return = "Print queues";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Drucker||") {
                    ls_Return = "||Printers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Drucker") {
                    ls_Return = "Printers";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Softwaregeräte||") {
                    ls_Return = "||Software devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Softwaregeräte") {
                    ls_Return = "Software devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Speichercontroller||") {
                    ls_Return = "||Storage controllers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Speichercontroller") {
                    ls_Return = "Storage controllers";
                    return ls_Return;
                }
                
                // "WSD" is kept as is in both forms; only "Druckprovider" is translated.
                if (ToTranslate == "||WSD Druckprovider||") {
                    ls_Return = "||WSD Print Provider||";
                    return ls_Return;
                }
                
                if (ToTranslate == "WSD Druckprovider") {
                    ls_Return = "WSD Print Provider";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Audioeingänge und -ausgänge||") {
                    ls_Return = "||Audio inputs and outputs||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Audioeingänge und -ausgänge") {
                    ls_Return = "Audio inputs and outputs";
                    return ls_Return;
                }
                
                // As with the Bluetooth pair, a space before the closing "||" and after the bare
                // name is part of the key and is kept in the value: "Speichervolumes " becomes
                // "Storage volumes ".
                if (ToTranslate == "||Speichervolumes ||") {
                    ls_Return = "||Storage volumes ||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Speichervolumes ") {
                    ls_Return = "Storage volumes ";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Smartcard-Leser||") {
                    ls_Return = "||Smart card readers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Smartcard-Leser") {
                    ls_Return = "Smart card readers";
                    return ls_Return;
                }
                
                // "Nicht-PnP-Treiber" becomes "Non-Plug and Play Drivers" in both forms, so the
                // English value is longer than a literal rendering.
                if (ToTranslate == "||Nicht-PnP-Treiber||") {
                    ls_Return = "||Non-Plug and Play Drivers||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Nicht-PnP-Treiber") {
                    ls_Return = "Non-Plug and Play Drivers";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Smartcardfilter||") {
                    ls_Return = "||Smartcard filter||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Smartcardfilter") {
                    ls_Return = "Smartcard filter";
                    return ls_Return;
                }
                
                if (ToTranslate == "||SD-Hostadapter||") {
                    ls_Return = "||SD host adapters||";
                    return ls_Return;
                }
                
                if (ToTranslate == "SD-Hostadapter") {
                    ls_Return = "SD host adapters";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Kameras||") {
                    ls_Return = "||Cameras||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Kameras") {
                    ls_Return = "Cameras";
                    return ls_Return;
                }
                
                if (ToTranslate == "||USB-Geräte||") {
                    ls_Return = "||USB devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "USB-Geräte") {
                    ls_Return = "USB devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "||USB-Connector-Manager||") {
                    ls_Return = "||USB connector manager||";
                    return ls_Return;
                }
                
                if (ToTranslate == "USB-Connector-Manager") {
                    ls_Return = "USB connector manager";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Softwarekomponenten||") {
                    ls_Return = "||Software components||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Softwarekomponenten") {
                    ls_Return = "Software components";
                    return ls_Return;
                }
                
                if (ToTranslate == "||Systemmanagement-Geräte||") {
                    ls_Return = "||System management devices||";
                    return ls_Return;
                }
                
                if (ToTranslate == "Systemmanagement-Geräte") {
                    ls_Return = "System management devices";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
                
                if (ToTranslate == "") {
                    ls_Return = "";
                    return ls_Return;
                }
            }
            // Reached only in the English branch after every key has failed, with ls_Return still
            // equal to the input. Unknown text, null, and any string that differs from a key by
            // one space or one letter's case come back unchanged; for example "Sensoren " with a
            // trailing space matches neither "||Sensoren||" nor "Sensoren" and is returned as
            // "Sensoren ".
            return ls_Return;
        }
    }
}
