/*
 * Shows instructions for setting up the PC-Check server shares by hand: a 'PC-Check' folder
 * holding 'ConfigShare' (shared read-only as ConfigShare$), and 'ResultShare' and 'Speedtest'
 * (shared with change rights as ResultShare$ and Speedtest$). The constructor fills every label
 * and text box through GetLanguageString. That method reads the main window's PCCheck_Language on
 * each call, so it returns either the German source text or its English counterpart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using Microsoft.Win32;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für ShareManualDlgBox.xaml
    /// </summary>
    public partial class ShareManualDlgBox : Window
    {
        #region C O N S T R U C T O R

        public ShareManualDlgBox()
        {
            InitializeComponent();

            // As the owner, the main window keeps this dialog above it. GetLanguageString still
            // reads the main window directly from Application.Current.MainWindow.
            Owner = System.Windows.Application.Current.MainWindow;
            // Each German text here is a lookup key and must match a key in GetLanguageString
            // character for character, umlauts included. Otherwise the German text is shown
            // unchanged even when English is selected.
            this.Title = GetLanguageString("Erstellen der Freigaben");
            LabelHeadline.Content = GetLanguageString("Manuelles Erstellen der Freigaben");
            ButtonZurueck.Content = GetLanguageString("Zurück");
            LabelStep1.Content = GetLanguageString("Schritt 1: Freigabe ConfigShare erstellen");
            LabelStep2.Content = GetLanguageString("Schritt 2: Freigabe ResultShare erstellen");
            LabelStep3.Content = GetLanguageString("Schritt 3: Freigabe Speedtest erstellen");

            // The three sentences are translated one at a time and then joined with
            // Environment.NewLine, so each must appear as its own key in GetLanguageString.
            // "C:\\PC-Check" is a C# escape for a single backslash.
            TextBoxStep1.Text = GetLanguageString("Erstellen Sie auf einem Rechner, der als PC-Check-Server verwendet werden soll, ein Verzeichnis namens 'PC-Check', z.B. C:\\PC-Check. Erstellen Sie unterhalb dieses Verzeichnisses das Verzeichnis 'ConfigShare'.") + Environment.NewLine +
                GetLanguageString("Fügen Sie für das Verzeichnis 'ConfigShare' folgende NTFS-Berechtigungen hinzu: LESEN-Recht für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone).") + Environment.NewLine +
                GetLanguageString("Geben Sie das Verzeichnis 'ConfigShare' als 'ConfigShare$' frei. Erteilen Sie der Gruppe 'Jeder' (engl. Everyone) die Freigabeberechtigung LESEN.");
            TextBoxStep2.Text = GetLanguageString("Erstellen Sie unterhalb des in Schritt 1 erstellten Verzeichnisses PC-Check das Verzeichnis 'ResultShare'. Fügen Sie für das Verzeichnis 'ResultShare' die NTFS-Berechtigung ÄNDERN für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone) hinzu und geben Sie es als 'ResultShare$' mit ÄNDERN-Rechten für 'Jeder' (Everyone) frei.");
            TextBoxStep3.Text = GetLanguageString("Erstellen Sie unterhalb des in Schritt 1 erstellten Verzeichnisses PC-Check das Verzeichnis 'Speedtest'. Fügen Sie für das Verzeichnis 'Speedtest' die NTFS-Berechtigung ÄNDERN für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone) hinzu und geben Sie es als 'Speedtest$' mit ÄNDERN-Rechten für 'Jeder' (Everyone) frei.");
        }

        #endregion C O N S T R U C T O R


        #region H E L P E R S

        /// <summary>
        /// The result starts as the input. If the language is exactly "german", the input is
        /// returned unchanged. Otherwise the input is compared with each fixed key using ordinal,
        /// case-sensitive ==, and the first match returns its English text. Input with no match,
        /// including null, comes back as it was passed in. Example: "Zurück" gives "Back" when the
        /// language is "english" and "Zurück" when it is "german". Any language value other than
        /// "german" takes the English path.
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            //this function returns the string in the current PC_Check_Language
            //if there is no language entry in the dictionary according to the PC_Check_Language, we return the string itself
            string translation = ToTranslate;
            //if the current language is german, we return the normal string as the normal string is german
            if (((MainWindow)System.Windows.Application.Current.MainWindow).PCCheck_Language == "german") { return ToTranslate; }
            //here we check the string that we currently have with all the strings of the dictionary
            //dialogbox shareManual
            if (ToTranslate == "Erstellen der Freigaben") { translation = "Create the shares"; return translation; }
            if (ToTranslate == "Manuelles Erstellen der Freigaben") { translation = "Manually create the shares"; return translation; }
            // Each dialog keeps its own table, so the same key can translate differently
            // elsewhere. ShareTestDlgBox, for example, maps "Zurück" to "Go back".
            if (ToTranslate == "Zurück") { translation = "Back"; return translation; }
            if (ToTranslate == "Schritt 1: Freigabe ConfigShare erstellen") { translation = "Step 1: Create ConfigShare share"; return translation; }
            if (ToTranslate == "Schritt 2: Freigabe ResultShare erstellen") { translation = "Step 2: Create ResultShare share"; return translation; }
            if (ToTranslate == "Schritt 3: Freigabe Speedtest erstellen") { translation = "Step 3: Create Speedtest share"; return translation; }
            // The key uses the same "C:\\PC-Check" escape as the constructor, so both strings hold
            // one backslash and compare equal.
            if (ToTranslate == "Erstellen Sie auf einem Rechner, der als PC-Check-Server verwendet werden soll, ein Verzeichnis namens 'PC-Check', z.B. C:\\PC-Check. Erstellen Sie unterhalb dieses Verzeichnisses das Verzeichnis 'ConfigShare'.") { translation = "Create a directory named 'PC-Check' on a computer that is to be used as a PC-Check server, e.g. C:\\PC-Check. Create the directory 'ConfigShare' below this directory."; return translation; }
            // The English text leaves out the German note about English operating systems, because
            // it already names the group 'Everyone'.
            if (ToTranslate == "Fügen Sie für das Verzeichnis 'ConfigShare' folgende NTFS-Berechtigungen hinzu: LESEN-Recht für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone).") { translation = "Add the following NTFS permissions for the 'ConfigShare' directory: READ permission for the 'Everyone' group."; return translation; }
            if (ToTranslate == "Geben Sie das Verzeichnis 'ConfigShare' als 'ConfigShare$' frei. Erteilen Sie der Gruppe 'Jeder' (engl. Everyone) die Freigabeberechtigung LESEN.") { translation = "Share the 'ConfigShare' directory as 'ConfigShare$'. Give the group 'Everyone' the share permission READ."; return translation; }
            if (ToTranslate == "Erstellen Sie unterhalb des in Schritt 1 erstellten Verzeichnisses PC-Check das Verzeichnis 'ResultShare'. Fügen Sie für das Verzeichnis 'ResultShare' die NTFS-Berechtigung ÄNDERN für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone) hinzu und geben Sie es als 'ResultShare$' mit ÄNDERN-Rechten für 'Jeder' (Everyone) frei.") { translation = "Create the 'ResultShare' directory below the PC-Check directory created in step 1. For the 'ResultShare' directory, add the NTFS permission CHANGE for the group 'Everyone' and share it as 'ResultShare$' with CHANGE rights for 'Everyone'."; return translation; }
            // Must match the text assigned to TextBoxStep3 exactly. A single changed character
            // makes the lookup fail, and the German paragraph is shown instead.
            if (ToTranslate == "Erstellen Sie unterhalb des in Schritt 1 erstellten Verzeichnisses PC-Check das Verzeichnis 'Speedtest'. Fügen Sie für das Verzeichnis 'Speedtest' die NTFS-Berechtigung ÄNDERN für die Gruppe 'Jeder' (bei englischen Betriebssystemen: Everyone) hinzu und geben Sie es als 'Speedtest$' mit ÄNDERN-Rechten für 'Jeder' (Everyone) frei.") { translation = "Create the 'Speedtest' directory below the PC-Check directory created in step 1. For the 'Speedtest' directory, add the NTFS permission CHANGE for the group 'Everyone' and share it as 'Speedtest$' with CHANGE permissions for 'Everyone'."; return translation; }

            // return the string in the current language
            return translation;
        }

        #endregion H E L P E R S
    }
}
