/*
 * Provides the modal editor for one check. The constructor either loads an existing entry from the
 * main window's MyChecks collection or starts a new one when given the number 999. It then hides
 * every type-specific control and shows, positions and pre-fills only those that the check type
 * needs. ButtonOK_Click validates the fields for the current type, takes a new slot by
 * incrementing the main window's gl_Count when needed, copies every field into MyChecks and closes
 * with DialogResult true. Toolbar images insert variables and HTML-like tags into
 * TextBoxExplainText, which is stored with [newline] markers that FelderFuellen turns back into
 * line breaks. Info icons show localized RTF help in one shared RichTextBox, and every visible
 * string goes through the main window's gls lookup.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace PcCheckDesigner
{
    //=========================================================================

    public partial class EditDlgBox : Window
    {
        //---------------------------------------------------------------------

        public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;

        //---------------------------------------------------------------------

        // Anordnung der Labels und Textboxen im Fenster:
        private int xposLabel = 40;
        private int yposLabel = 70;
        private int xposTextBox = 45;
        private int yposTextBox = 94;
        private int abstand = 50;

        // 1. Zeile
        private Thickness Position1Label = new Thickness(41, 102, 0, 0);
        /// <summary>
        /// Row 1 puts its text box 23 units below its label (top 102 for the label, 125 for the
        /// box). The constructor either assigns these margins directly or adds offsets to them. For
        /// example, Position1TextBox.Left + 603 gives 648, which places the file button to the
        /// right of the row 1 text box.
        /// </summary>
        private Thickness Position1TextBox = new Thickness(45, 125, 0, 0);
        // 2. Zeile
        private Thickness Position2Label = new Thickness(41, 148, 0, 0);
        /// <summary>
        /// Row 2 uses the same 23-unit gap between label and box (148 and 171). It is 46 units
        /// below row 1, so a type with a second input stacks it directly under the first.
        /// </summary>
        private Thickness Position2TextBox = new Thickness(45, 171, 0, 0);
        // 3. Zeile
        private Thickness Position3Label = new Thickness(41, 192, 0, 0);
        /// <summary>
        /// Row 3 is the base for several derived positions. The universal check splits it into two
        /// alternate-text boxes, and the reverse checkbox of several types sits 16 units under its
        /// label.
        /// </summary>
        private Thickness Position3TextBox = new Thickness(45, 216, 0, 0);

        //---------------------------------------------------------------------

        private int nr;
        /// <summary>
        /// Holds the check type that ButtonOK_Click validates against and writes into the stored
        /// check. For an existing check it comes from the stored entry, not from the constructor
        /// argument, so the caller's type is ignored unless the number is 999.
        /// </summary>
        private string type;
        /// <summary>
        /// Public copy of the type, read by the manual link and picker handlers. It is empty only
        /// when the given or stored type is empty, and in that case the manual link falls back to
        /// the speedtest anchor.
        /// </summary>
        public string gl_Type = "";

        /// <summary>
        /// Disabled header entry of the variables combo box. It is kept as a field because
        /// ComboBoxVariables_SelectionChanged resets the selection to this exact object after each
        /// insertion.
        /// </summary>
        private ComboBoxItem ComboBoxVariablesItem1 = new ComboBoxItem();

        //---------------------------------------------------------------------

        public EditDlgBox(int MyNr, string MyType)
        {
            // Owner is set before InitializeComponent so that the dialog belongs to the main
            // window. The myMainWindow field initializer has already run by this point; it casts
            // the same main window and throws if that window is of another type.
            Owner = System.Windows.Application.Current.MainWindow;

            InitializeComponent();

            // The up arrow is shown only while the explanation box is expanded.
            // ImageArrowDown_MouseLeftButtonDown and ImageArrowUp_MouseLeftButtonDown toggle it
            // together with the box height.
            ImageArrowUp.Visibility = Visibility.Hidden;

            // Clearing first means the count test below is always true here. So the header is
            // always item 0, and selecting index 0 shows it as the combo's caption.
            ComboBoxVariables.Items.Clear();

            // The header text is localized. ComboBoxVariables_SelectionChanged compares against
            // both text forms of this item to recognize it.
            ComboBoxVariablesItem1.Content = myMainWindow.gls("Variablen");

            if (ComboBoxVariables.Items.Count == 0)
            {
                ComboBoxVariables.Items.Add(ComboBoxVariablesItem1);
            }
            if (ComboBoxVariables.Items.Count > 0)
            {
                ComboBoxVariables.SelectedIndex = 0;
            }

            // Disabling the header keeps it from being picked from the drop-down list, but the
            // code can still select it to restore the caption.
            ComboBoxVariablesItem1.IsEnabled = false;

            // These variables are offered for every type. Each type block below appends the
            // variables that only its check type fills.
            ComboBoxVariables.Items.Add("%computername%");
            ComboBoxVariables.Items.Add("%explanation1%");
            ComboBoxVariables.Items.Add("%explanation2%");
            ComboBoxVariables.Items.Add("%explanation3%");
            ComboBoxVariables.Items.Add("%files%");
            ComboBoxVariables.Items.Add("%result%");
            ComboBoxVariables.Items.Add("%username%");

            // All captions go through gls, so the dialog follows the main window's language
            // without separate XAML per language.
            Title = myMainWindow.gls("Bearbeiten");

            LabelTitle.Content = myMainWindow.gls("Titel");
            ButtonPreview.Content = myMainWindow.gls("Vorschau");
            ButtonFilesFolder.Content = myMainWindow.gls("Files-Ordner");
            ButtonCancel.Content = myMainWindow.gls("Abbrechen");
            LabelDrives.Content = myMainWindow.gls("Laufwerke");

            ImageWarning.ToolTip = myMainWindow.gls("Warnung");
            ImageError.ToolTip = myMainWindow.gls("Fehler");
            LabelWarning.Content = myMainWindow.gls("Warnung");
            LabelError.Content = myMainWindow.gls("Fehler");

            LabelTcpPort.Content = myMainWindow.gls("TCP-Port");
            LabelExplainHeadline.Content = myMainWindow.gls("Überschrift");
            LabelDevices.Content = myMainWindow.gls("Gerät");
            LabelTextLink1.Content = myMainWindow.gls("Text 1. Link");
            LabelTextLink2.Content = myMainWindow.gls("Text 2. Link");
            LabelTextLink3.Content = myMainWindow.gls("Text 3. Link");
            LabelProgramLink1.Content = myMainWindow.gls("Programm 1. Link");
            LabelProgramLink2.Content = myMainWindow.gls("Programm 2. Link");
            LabelProgramLink3.Content = myMainWindow.gls("Programm 3. Link");

            LabelServices.Content = myMainWindow.gls("Dienst");
            LabelProcess.Content = myMainWindow.gls("Prozess");
            LabelAdGroup.Content = myMainWindow.gls("AD-Gruppe");
            LabelWebsite1.Content = myMainWindow.gls("erste Website");
            LabelWebsite2.Content = myMainWindow.gls("zweite Website");
            LabelWebsite3.Content = myMainWindow.gls("dritte Website");

            CheckBoxButtonAlways.Content = myMainWindow.gls("Erklärungsbutton immer einblenden");
            TextBoxExplanation.Text = myMainWindow.gls("Erklärung");

            LabelRegistryKey.Content = myMainWindow.gls("Registry-Schlüssel");
            LabelRegistryName.Content = myMainWindow.gls("Name des Eintrags");
            LabelRegistryExpected.Content = myMainWindow.gls("Erwarteter Wert");

            LabelFilename.Content = myMainWindow.gls("Dateiname");
            LabelFileContent.Content = myMainWindow.gls("Datei-Inhalt");
            LabelFoldername.Content = myMainWindow.gls("Verzeichnisname");

            CheckBoxLargeWindow.Content = myMainWindow.gls("großes Fenster");

            CheckBoxRevers.Content = myMainWindow.gls("Check erfolgreich, wenn Bedingung NICHT erfüllt (umkehren)");

            LabelEventlogType.Content = myMainWindow.gls("Ereignisanzeige");
            LabelEventlogSeverity.Content = myMainWindow.gls("Schweregrad");
            LabelEventlogIds.Content = myMainWindow.gls("Ereignis-IDs");

            LabelEventlogTimerange.Content = myMainWindow.gls("Zeitraum (letzte x Stunden)");

            LabelExpectedText.Content = myMainWindow.gls("Erwarteter Text");
            LabelCommand.Content = myMainWindow.gls("Befehl");
            CheckBoxShowUniversalWindow.Content = myMainWindow.gls("Kommandozeilen-Fenster anzeigen");

            LabelAlternateOkText.Content = myMainWindow.gls("Alternativer OK-Text");
            LabelAlternateErrorText.Content = myMainWindow.gls("Alternativer Fehlertext");

            ButtonDeviceManager.Content = myMainWindow.gls("Geräte-Manager");
            ButtonDevices.Content = myMainWindow.gls("Geräte");
            ButtonRegistry.Content = myMainWindow.gls("Registry");
            ButtonEventlog.Content = myMainWindow.gls("Ereignisanzeige");
            ButtonCertificates.Content = myMainWindow.gls("Zertifikate");

            TextBlockManual.Text = myMainWindow.gls("Anleitung");
            TextBlockManualExplanation.Text = myMainWindow.gls("Hilfe");

            LabelWindowTitle.Content = myMainWindow.gls("Fenstertitel");
            LabelWlan.Content = myMainWindow.gls("WLAN SSID");
            LabelCertificate.Content = myMainWindow.gls("Zertifikat");


            // In languages other than German the info icon next to the explanation area moves 20
            // units to the right, presumably to clear the longer localized label text beside it.
            if (myMainWindow.gl_Language != "german")
            {
                ImageInfoExplanation.Margin = new Thickness(ImageInfoExplanation.Margin.Left + 20, ImageInfoExplanation.Margin.Top, 0, 0);
            }

            // The flag is cleared while the dialog is open. ButtonOK_Click, ButtonCancel_Click and
            // Window_KeyDown on Escape each set it back to true.
            myMainWindow.gl_ShowPreMarker = false;

            //---- Read-Only? ----

            if (myMainWindow.gl_NoNetworkBlockade == true)
            {
                // Both flags disable the OK button: the network flag does it directly, the write
                // flag through DoReadOnlySettings. All other controls stay usable, including
                // Preview.
                ButtonOK.IsEnabled = false;
            }

            if (myMainWindow.gl_NoWriteAccess == true)
            {
                DoReadOnlySettings();
            }

            //---- Init Comboboxes ----

            ComboBoxEventlogType.Items.Add(myMainWindow.gls("Anwendung"));
            // The first item of each list is localized while the others are fixed text.
            // ButtonOK_Click stores the combo's Text, so the saved value is whatever text the
            // combo showed.
            ComboBoxEventlogType.Items.Add("Security");
            ComboBoxEventlogType.Items.Add("System");

            ComboBoxEventlogSeverity.Items.Add(myMainWindow.gls("Alle"));
            ComboBoxEventlogSeverity.Items.Add("Information");
            ComboBoxEventlogSeverity.Items.Add(myMainWindow.gls("Warnung"));
            ComboBoxEventlogSeverity.Items.Add(myMainWindow.gls("Fehler"));

            //---- Felder mit vorhandenen Check-Daten füllen ----

            nr = MyNr;
            // The number 999 marks a new check: the fields keep their XAML values and the type
            // comes from the caller. Any other number is an index into MyChecks, and the stored
            // Type overrides the argument; MyType is reassigned so the type blocks below branch on
            // the stored type.
            if (MyNr == 999)
            {
                type = MyType;
            }
            else
            {
                // FelderFuellen reads MyChecks[nr], so nr must be set before this call. Filling
                // has to come before the type blocks, because they only write defaults into empty
                // boxes and would otherwise overwrite nothing but the XAML values.
                FelderFuellen();
                type = myMainWindow.MyChecks[nr].Type;
                MyType = type;
            }
            // gl_Type gets the final type here, after the stored type has replaced the argument
            // for existing checks.
            gl_Type = MyType; 

            //---- Alle Types ausblenden ----

            AllesAusblenden();

            //---- Richtigen Type anzeigen und konfigurieren ----

            if (MyNr == 0)
            {
                // speedtest
                TextBoxCheckType.Text = myMainWindow.gls("Netzwerk-Speedtest");
                // Index 0 is the speed test, whatever its type string. Because 0 is never 999,
                // FelderFuellen has already run, and the title default applies only when the
                // stored title is empty.
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Netzwerk-Speedtest");
                // The explanation button is forced on and locked for the speed test. LargeWindow
                // is read straight from entry 0, which FelderFuellen has already copied into the
                // same checkbox.
                CheckBoxButtonAlways.IsChecked = true;
                CheckBoxButtonAlways.IsEnabled = false;
                if (myMainWindow.MyChecks[0].LargeWindow) CheckBoxLargeWindow.IsChecked = true;
                TextBoxTitle.Focus();
            }

            if (MyType == "useraccount")
            {
                // User Account
                TextBoxCheckType.Text = myMainWindow.gls("Benutzerkonto");
                // Title defaults apply only to an empty title, so an existing check keeps its
                // saved title. A new check gets a localized template; placeholders such as
                // %username% are left in the text as typed.
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Benutzerkonto %username%");
                // For new checks only, SetDefaultTextGerman fills the explanation headline, text
                // and program links for this type. The final call at the end of the constructor
                // repeats the same assignments.
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                TextBoxTitle.Focus();
            }

            if (MyType == "universal")
            {
                // Universal Check
                ComboBoxVariables.Items.Add("%command%");
                ComboBoxVariables.Items.Add("%expectedtext%");
                ComboBoxVariables.Items.Add("%output%");
                ComboBoxVariables.Items.Add("%outputcomplete%");
                TextBoxCheckType.Text = myMainWindow.gls("Universal-Check");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Universal-Check --> %command%");
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                LabelCommand.Visibility = Visibility.Visible;
                TextBoxCommand.Visibility = Visibility.Visible;
                LabelCommand.Margin = Position1Label;
                TextBoxCommand.Margin = Position1TextBox;
                LabelExpectedText.Visibility = Visibility.Visible;
                TextBoxExpectedText.Visibility = Visibility.Visible;
                LabelExpectedText.Margin = Position2Label;
                TextBoxExpectedText.Margin = Position2TextBox;
                // The universal options sit 274 units right of row 3. The window checkbox is at
                // top 216 - 5 = 211 and the reverse checkbox at 216 + 15 = 231, both at left 45 +
                // 274 = 319.
                CheckBoxShowUniversalWindow.Margin = new Thickness(Position3TextBox.Left + 274, Position3TextBox.Top - 5, 0, 0);
                CheckBoxShowUniversalWindow.Visibility = Visibility.Visible;
                CheckBoxRevers.Visibility = Visibility.Visible;
                CheckBoxRevers.Margin = new Thickness(Position3TextBox.Left + 274, Position3TextBox.Top + 15, 0, 0);
                // The reverse caption is set again here, with the same text the constructor
                // already assigned further up.
                CheckBoxRevers.Content = myMainWindow.gls("Check erfolgreich, wenn Bedingung NICHT erfüllt (umkehren)");
                TextBoxAlternateOkText.Visibility = Visibility.Visible;
                TextBoxAlternateErrorText.Visibility = Visibility.Visible;
                // Row 3 splits into an OK text box at left 45 and an error text box 130 units
                // further right at 175, both at top 218. Their labels sit 22 units higher and 3
                // units further left.
                TextBoxAlternateOkText.Margin = new Thickness(Position3TextBox.Left, Position3TextBox.Top + 2, 0, 0);
                TextBoxAlternateErrorText.Margin = new Thickness(Position3TextBox.Left + 130, Position3TextBox.Top + 2, 0, 0);
                LabelAlternateOkText.Visibility = Visibility.Visible;
                LabelAlternateErrorText.Visibility = Visibility.Visible;
                LabelAlternateOkText.Margin = new Thickness(Position3TextBox.Left - 3, Position3TextBox.Top - 22, 0, 0);
                LabelAlternateErrorText.Margin = new Thickness(Position3TextBox.Left + 127, Position3TextBox.Top - 22, 0, 0);
                ImageInfoUniversalCommand.Visibility = Visibility.Visible;
                // The info icon is placed relative to the command box with the two numbers given.
                // The same helper is used for every other info icon, with numbers chosen per box
                // width.
                myMainWindow.SetImageRelativeToControl(ImageInfoUniversalCommand, TextBoxCommand, 607, 3);
                ImageRunCommand.Visibility = Visibility.Visible;
                // The run icon sits at left 45 + 584 = 629 and top 125 + 2 = 127, at the end of
                // the command box. Clicking it runs the current command through
                // ImageRunCommand_MouseLeftButtonDown.
                ImageRunCommand.Margin = new Thickness(Position1TextBox.Left + 584, Position1TextBox.Top + 2, 0, 0);
                ImageRunCommand.ToolTip = myMainWindow.gls("Befehl zum Testen ausführen");
                ImageInfoUniversalExpected.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoUniversalExpected, TextBoxExpectedText, 607, 3);
                // Focus goes to the first field that a check of this type needs. Each type block
                // ends with a similar Focus call for its own first input.
                TextBoxCommand.Focus();
            }

            if (MyType == "fileexists")
            {
                // Datei vorhanden
                TextBoxCheckType.Text = myMainWindow.gls("Datei vorhanden");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Datei %filename% vorhanden");
                LabelFilename.Visibility = Visibility.Visible;
                TextBoxFilename.Visibility = Visibility.Visible;
                LabelFilename.Margin = Position1Label;
                TextBoxFilename.Margin = Position1TextBox;
                ButtonOpenFile.Visibility = Visibility.Visible;
                // The browse button sits at left 648, right of the file name box in row 1.
                // ButtonOpenFile_Click writes the chosen path there in quotes.
                ButtonOpenFile.Margin = new Thickness(Position1TextBox.Left + 603, Position1TextBox.Top, 0, 0);
                // For a new file check the explanation defaults are filled after the controls are
                // shown. Since SetDefaultTextGerman only writes explanation and link fields, the
                // order against the layout lines does not matter.
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                TextBoxFilename.Focus();
            }

            if (MyType == "filecontent")
            {
                // Text in Datei vorhanden
                ComboBoxVariables.Items.Add("%filecontent%");
                TextBoxCheckType.Text = myMainWindow.gls("Datei-Inhalt");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Text in Datei enthalten");
                LabelFilename.Visibility = Visibility.Visible;
                TextBoxFilename.Visibility = Visibility.Visible;
                LabelFileContent.Visibility = Visibility.Visible;
                TextBoxFileContent.Visibility = Visibility.Visible;
                LabelFilename.Margin = Position1Label;
                TextBoxFilename.Margin = Position1TextBox;
                LabelFileContent.Margin = Position2Label;
                TextBoxFileContent.Margin = Position2TextBox;
                CheckBoxRevers.Visibility = Visibility.Visible;
                // The reverse checkbox goes 16 units below the row 3 label at (44, 208). The
                // eventlog, ping and tcpport blocks use the same position.
                CheckBoxRevers.Margin = new Thickness(Position3Label.Left + 3, Position3Label.Top + 16, 0, 0);
                ButtonOpenFile.Visibility = Visibility.Visible;
                ButtonOpenFile.Margin = new Thickness(Position1TextBox.Left + 603, Position1TextBox.Top, 0, 0);
                ImageInfoFileContent.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoFileContent, TextBoxFileContent, 600, 3);
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                TextBoxFilename.Focus();
            }

            if (MyType == "eventlog")
            {
                // Ereignisanzeige
                ComboBoxVariables.Items.Add("%resultdetails%");
                ComboBoxVariables.Items.Add("%eventids%");
                ComboBoxVariables.Items.Add("%eventlog%");
                ComboBoxVariables.Items.Add("%eventseverity%");
                ComboBoxVariables.Items.Add("%eventtimerange%");
                TextBoxCheckType.Text = myMainWindow.gls("Ereignis vorhanden");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Ereignis %eventids% vorhanden");
                LabelEventlogType.Visibility = Visibility.Visible;
                ComboBoxEventlogType.Visibility = Visibility.Visible;
                LabelEventlogType.Margin = Position1Label;
                ComboBoxEventlogType.Margin = Position1TextBox;
                LabelEventlogSeverity.Visibility = Visibility.Visible;
                ComboBoxEventlogSeverity.Visibility = Visibility.Visible;
                // Type, severity and time range share row 1 in 211-unit steps. For the labels this
                // gives severity at left 252 and time range at left 463.
                LabelEventlogSeverity.Margin = new Thickness(Position1Label.Left + 211, Position1Label.Top, 0, 0);
                ComboBoxEventlogSeverity.Margin = new Thickness(Position1TextBox.Left + 211, Position1TextBox.Top, 0, 0);
                LabelEventlogTimerange.Visibility = Visibility.Visible;
                TextBoxEventlogTimerange.Visibility = Visibility.Visible;
                LabelEventlogTimerange.Margin = new Thickness(Position1Label.Left + 422, Position1Label.Top, 0, 0);
                TextBoxEventlogTimerange.Margin = new Thickness(Position1TextBox.Left + 422, Position1TextBox.Top, 0, 0);
                LabelEventlogIds.Visibility = Visibility.Visible;
                TextBoxEventlogIds.Visibility = Visibility.Visible;
                LabelEventlogIds.Margin = Position2Label;
                TextBoxEventlogIds.Margin = Position2TextBox;
                LabelEventlogTimerange.Visibility = Visibility.Visible;
                TextBoxEventlogTimerange.Visibility = Visibility.Visible;
                // A new eventlog check starts with the System log, all severities, all IDs ('*')
                // and the last 24 hours. These match the inputs that ButtonOK_Click requires to be
                // non-empty.
                if (MyNr == 999)
                {
                    ComboBoxEventlogType.Text = "System";
                    ComboBoxEventlogSeverity.Text = myMainWindow.gls("Alle");
                    TextBoxEventlogIds.Text = "*";
                    TextBoxEventlogTimerange.Text = "24";
                    SetDefaultTextGerman(MyType);
                }
                CheckBoxRevers.Visibility = Visibility.Visible;
                CheckBoxRevers.Margin = new Thickness(Position3Label.Left + 3, Position3Label.Top + 16, 0, 0);
                ImageInfoEventlog.Visibility = Visibility.Visible;
                // The icon offset is the IDs box width plus 4, so the icon stays just right of
                // that box even if its XAML width changes.
                myMainWindow.SetImageRelativeToControl(ImageInfoEventlog, TextBoxEventlogIds, (int)(TextBoxEventlogIds.Width + 4), 3);
                ButtonEventlog.Visibility = Visibility.Visible;
                // Here SetDefaultTextGerman runs again for a new eventlog check. Each run only
                // assigns the same texts, so the repeated calls leave the same result.
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                TextBoxTitle.Focus();
            }

            if (MyType == "folderexists")
            {
                // Verzeichnis vorhanden
                ComboBoxVariables.Items.Add("%foldername%");
                TextBoxCheckType.Text = myMainWindow.gls("Verzeichnis vorhanden");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Verzeichnis %foldername% vorhanden");
                LabelFoldername.Visibility = Visibility.Visible;
                TextBoxFoldername.Visibility = Visibility.Visible; ;
                LabelFoldername.Margin = Position1Label;
                TextBoxFoldername.Margin = Position1TextBox;
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                TextBoxFoldername.Focus();
            }

            if (MyType == "servicerunning")
            {
                // Dienst läuft
                ComboBoxVariables.Items.Add("%service%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Dienst läuft");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Dienst %service% läuft");
                LabelServices.Visibility = Visibility.Visible;
                TextBoxServices.Visibility = Visibility.Visible;
                LabelServices.Margin = Position1Label;
                TextBoxServices.Margin = Position1TextBox;
                if (MyNr == 999) SetDefaultTextGerman(MyType);
                myMainWindow.SetImageRelativeToControl(ImageInfoService, TextBoxServices, 304, 3);
                ImageInfoService.Visibility = Visibility.Visible;
                ButtonPicker.Visibility = Visibility.Visible;
                // The picker button follows the service box at 45 plus the box width plus 5.
                // ButtonPicker_Click uses gl_Type to decide which list to open.
                ButtonPicker.Margin = new Thickness(Position1TextBox.Left + TextBoxServices.Width + 5, Position1TextBox.Top, 0, 0);
                TextBoxServices.Focus();
            }

            if (MyType == "freeram")
            {
                // Freier Arbeitsspeicher
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Freier Arbeitsspeicher");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Freier Arbeitsspeicher");
                ShowThresholds(myMainWindow.gls("Warnung, falls kleiner als (MB)"), myMainWindow.gls("Fehler, falls kleiner als (MB)"));
                // Free memory uses 500 and 200 MB as defaults, but only for blank boxes. An
                // existing check always has number strings from FelderFuellen, including "-1", so
                // these defaults never replace stored values.
                if (TextBoxWarning.Text.Trim() == "") TextBoxWarning.Text = "500";
                if (TextBoxError.Text.Trim() == "") TextBoxError.Text = "200";
                TextBoxWarning.Focus();
            }

            if (MyType == "harddisk")
            {
                // Freier Festplattenspeicher
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                ComboBoxVariables.Items.Add("%drive%");
                TextBoxCheckType.Text = myMainWindow.gls("Freier Festplattenspeicher");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Freier Festplattenspeicher Laufwerk %drive%");
                ShowThresholds(myMainWindow.gls("Warnung, falls kleiner als (GB)"), myMainWindow.gls("Fehler, falls kleiner als (GB)"));
                // Free disk space defaults to a warning below 5 GB and an error below 2 GB, and
                // only blank boxes are filled.
                SetDefaultThresholds(5, 2);
                TextBoxWarning.Focus();
                LabelDrives.Visibility = Visibility.Visible;
                // The drives label switches to the singular form because this type checks one
                // drive, which is placed in row 2 below the thresholds area.
                LabelDrives.Content = myMainWindow.gls("Laufwerk");
                TextBoxDrives.Visibility = Visibility.Visible;
                LabelDrives.Margin = Position2Label;
                TextBoxDrives.Margin = Position2TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoDrives, TextBoxDrives, 254, 3);
                ImageInfoDrives.Visibility = Visibility.Visible;
            }

            if (MyType == "devicesexist")
            {
                // Gerät vorhanden
                ComboBoxVariables.Items.Add("%device%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Gerät vorhanden ist");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Gerät '%device%' vorhanden");
                LabelDevices.Visibility = Visibility.Visible;
                TextBoxDevices.Visibility = Visibility.Visible;
                LabelDevices.Margin = Position1Label;
                TextBoxDevices.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoDevices, TextBoxDevices, 384, 3);
                ImageInfoDevices.Visibility = Visibility.Visible;
                ButtonDeviceManager.Visibility = Visibility.Visible;
                // Both device buttons share row 1: the list button is at left 503 and the device
                // manager button at 565, right of the device box.
                ButtonDeviceManager.Margin = new Thickness(Position1TextBox.Left + 520, Position1TextBox.Top, 0, 0);
                ButtonDevices.Visibility = Visibility.Visible;
                ButtonDevices.Margin = new Thickness(Position1TextBox.Left + 458, Position1TextBox.Top, 0, 0);
                CheckBoxRevers.Visibility = Visibility.Visible;
                // For devices the reverse checkbox sits at the row 2 text box left (45) and 10
                // units above its top, at 161.
                CheckBoxRevers.Margin = new Thickness(Position2TextBox.Left + 0, Position2TextBox.Top - 10, 0, 0);
                CheckBoxRevers.Content = myMainWindow.gls("Check erfolgreich, wenn Bedingung NICHT erfüllt (umkehren)");
                TextBoxDevices.Focus();
            }

            if (MyType == "internetconnection")
            {
                // Internetverbindung
                ComboBoxVariables.Items.Add("%url1%");
                // The connection check offers its three URLs and both threshold values as
                // variables.
                ComboBoxVariables.Items.Add("%url2%");
                ComboBoxVariables.Items.Add("%url3%");
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob die Internetverbindung funktioniert");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Internetverbindung funktioniert");
                LabelWebsite1.Visibility = Visibility.Visible;
                TextBoxWebsite1.Visibility = Visibility.Visible;
                LabelWebsite2.Visibility = Visibility.Visible;
                TextBoxWebsite2.Visibility = Visibility.Visible;
                LabelWebsite3.Visibility = Visibility.Visible;
                TextBoxWebsite3.Visibility = Visibility.Visible;
                LabelWarning.Visibility = Visibility.Visible;
                TextBoxWarning.Visibility = Visibility.Visible;
                LabelTcpPort.Visibility = Visibility.Visible;
                TextBoxTcpPort.Visibility = Visibility.Visible;
                // The port box takes the width of website box 1, so the two rows line up.
                TextBoxTcpPort.Width = TextBoxWebsite1.Width;
                LabelWebsite1.Margin = Position1Label;
                TextBoxWebsite1.Margin = Position1TextBox;
                LabelTcpPort.Margin = Position2Label;
                TextBoxTcpPort.Margin = Position2TextBox;
                // ShowThresholds does not touch margins. The six lines below each add 92 to the
                // XAML margin to move the threshold row below the port row, and because the shift
                // is relative, each control may move only once. This block sets no threshold
                // defaults: for a new check they come from SetDefaultTextGerman.
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (ms)"), myMainWindow.gls("Fehler, falls größer als (ms)"));
                LabelWarning.Margin = new Thickness(LabelWarning.Margin.Left, LabelWarning.Margin.Top + 92, 0, 0);
                TextBoxWarning.Margin = new Thickness(TextBoxWarning.Margin.Left, TextBoxWarning.Margin.Top + 92, 0, 0);
                LabelError.Margin = new Thickness(LabelError.Margin.Left, LabelError.Margin.Top + 92, 0, 0);
                TextBoxError.Margin = new Thickness(TextBoxError.Margin.Left, TextBoxError.Margin.Top + 92, 0, 0);
                ImageWarning.Margin = new Thickness(ImageWarning.Margin.Left, ImageWarning.Margin.Top + 92, 0, 0);
                ImageError.Margin = new Thickness(ImageError.Margin.Left, ImageError.Margin.Top + 92, 0, 0);
                myMainWindow.SetImageRelativeToControl(ImageInfoInternetConnection, LabelWebsite1, 80, 5);
                ImageInfoInternetConnection.Visibility = Visibility.Visible;
                // The tab order continues after the website and port boxes, so Tab reaches warning
                // and error last.
                TextBoxWarning.TabIndex = 6;
                TextBoxError.TabIndex = 7;
                TextBoxWebsite1.Focus();
            }

            if (MyType == "drivesexist")
            {
                // Netzlaufwerke vorhanden
                ComboBoxVariables.Items.Add("%drives%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob Laufwerke vorhanden sind");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Laufwerke vorhanden");
                LabelDrives.Visibility = Visibility.Visible;
                TextBoxDrives.Visibility = Visibility.Visible;
                LabelDrives.Margin = Position1Label;
                TextBoxDrives.Margin = Position1TextBox;
                // For drivesexist the same drives icon is offset 252 units, while the harddisk
                // block uses 254 for the same box.
                myMainWindow.SetImageRelativeToControl(ImageInfoDrives, TextBoxDrives, 252, 3);
                ImageInfoDrives.Visibility = Visibility.Visible;
                TextBoxDrives.Focus();
            }

            if (MyType == "lastreboot")
            {
                // Letzter Reboot
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Letzter Reboot");
                // Last reboot reads the thresholds as hours "greater than". The defaults are a
                // warning after 24 hours and an error after 48 hours.
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Letzter Reboot vor");
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (Stunden)"), myMainWindow.gls("Fehler, falls größer als (Stunden)"));
                TextBoxWarning.Focus();
                SetDefaultThresholds(24, 48);
            }

            if (MyType == "userinadgroup")
            {
                // User in AD-Gruppe
                ComboBoxVariables.Items.Add("%adgroup%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Benutzer Mitglied einer AD-Gruppe ist");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Mitglied in AD-Gruppe %adgroup%");
                LabelAdGroup.Visibility = Visibility.Visible;
                TextBoxAdGroup.Visibility = Visibility.Visible;
                LabelAdGroup.Margin = Position1Label;
                TextBoxAdGroup.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoAdGroup, TextBoxAdGroup, 278, 3);
                ImageInfoAdGroup.Visibility = Visibility.Visible;
                TextBoxAdGroup.Focus();
            }

            if (MyType == "userislocaladmin")
            {
                // User lokaler Administrator
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Benutzer lokaler Administrator ist");
                // The local admin check has no input beyond the title and the explanation.
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Lokaler Administrator");
                TextBoxTitle.Focus();
            }

            if (MyType == "ping")
            {
                // Ping
                ComboBoxVariables.Items.Add("%host%");
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = "Ping";
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Ping auf %host%");
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (ms)"), myMainWindow.gls("Fehler, falls größer als (ms)"));
                LabelHost.Visibility = Visibility.Visible;
                TextBoxHost.Visibility = Visibility.Visible;
                TextBoxHost.Focus();
                // Ping defaults: a warning above 100 ms and an error above 500 ms, for blank boxes
                // only.
                SetDefaultThresholds(100, 500);
                myMainWindow.SetImageRelativeToControl(ImageInfoPing, TextBoxHost, 254, 3);
                ImageInfoPing.Visibility = Visibility.Visible;
                CheckBoxRevers.Visibility = Visibility.Visible;
                CheckBoxRevers.Margin = new Thickness(Position3Label.Left + 3, Position3Label.Top + 16, 0, 0);
            }

            if (MyType == "pingdefaultgateway")
            {
                // Ping auf Standard-Gateway
                ComboBoxVariables.Items.Add("%gateway%");
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Ping auf Standard-Gateway");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Ping auf Standard-Gateway %gateway%");
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (ms)"), myMainWindow.gls("Fehler, falls größer als (ms)"));
                SetDefaultThresholds(20, 100);
                TextBoxWarning.Focus();
            }

            if (MyType == "processexists")
            {
                // Prozess läuft
                ComboBoxVariables.Items.Add("%process%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Prozess vorhanden ist");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Prozess %process% vorhanden");
                LabelProcess.Visibility = Visibility.Visible;
                TextBoxProcess.Visibility = Visibility.Visible;
                LabelProcess.Margin = Position1Label;
                TextBoxProcess.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoProcess, TextBoxProcess, 306, 3);
                ImageInfoProcess.Visibility = Visibility.Visible;
                ButtonPicker.Visibility = Visibility.Visible;
                // The picker button uses the same offset as for service checks, 45 plus
                // TextBoxServices.Width plus 5.
                ButtonPicker.Margin = new Thickness(Position1TextBox.Left + TextBoxServices.Width + 5, Position1TextBox.Top, 0, 0);
                TextBoxProcess.Focus();
            }

            if (MyType == "cpuusage")
            {
                // CPU
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Prozessorauslastung");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Prozessorauslastung");
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (%)"), myMainWindow.gls("Fehler, falls größer als (%)"));
                SetDefaultThresholds(60, 80);
                // The host box is disabled for CPU usage in addition to being hidden by
                // AllesAusblenden.
                TextBoxHost.IsEnabled = false;
                TextBoxWarning.Focus();
            }

            if (MyType == "registryvalue")
            {
                // Registry-Wert
                ComboBoxVariables.Items.Add("%registrykey%");
                ComboBoxVariables.Items.Add("%registryentry%");
                ComboBoxVariables.Items.Add("%registryexpectedvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Registry-Wert prüfen");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Registry-Wert prüfen");
                LabelRegistryKey.Visibility = Visibility.Visible;
                TextBoxRegistryKey.Visibility = Visibility.Visible;
                LabelRegistryName.Visibility = Visibility.Visible;
                TextBoxRegistryName.Visibility = Visibility.Visible;
                LabelRegistryExpected.Visibility = Visibility.Visible;
                TextBoxRegistryExpected.Visibility = Visibility.Visible;
                TextBoxRegistryKey.Focus();
                LabelRegistryKey.Margin = Position1Label;
                TextBoxRegistryKey.Margin = Position1TextBox;
                LabelRegistryName.Margin = Position2Label;
                TextBoxRegistryName.Margin = Position2TextBox;
                LabelRegistryExpected.Margin = Position3Label;
                TextBoxRegistryExpected.Margin = Position3TextBox;
                // The key icon is offset 514 units because the key box is wider. The name and
                // expected value icons use 278.
                myMainWindow.SetImageRelativeToControl(ImageInfoRegistryKey, TextBoxRegistryKey, 514, 3);
                ImageInfoRegistryKey.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoRegistryName, TextBoxRegistryName, 278, 3);
                ImageInfoRegistryName.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoRegistryExpectedValue, TextBoxRegistryExpected, 278, 3);
                ImageInfoRegistryExpectedValue.Visibility = Visibility.Visible;
                // The registry button opens the registry editor, so the key path can be looked up
                // while editing.
                ButtonRegistry.Visibility = Visibility.Visible;
            }

            if (MyType == "tcpport")
            {
                // TCP-Port
                ComboBoxVariables.Items.Add("%host%");
                // The TCP port check offers host, port and both thresholds as variables.
                ComboBoxVariables.Items.Add("%tcpport%");
                ComboBoxVariables.Items.Add("%warningvalue%");
                ComboBoxVariables.Items.Add("%errorvalue%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein TCP-Port antwortet");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("TCP-Port antwortet (%host% auf Port %tcpport%)");
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (ms)"), myMainWindow.gls("Fehler, falls größer als (ms)"));
                SetDefaultThresholds(100, 500);
                LabelHost.Visibility = Visibility.Visible;
                TextBoxHost.Visibility = Visibility.Visible;
                LabelTcpPort.Visibility = Visibility.Visible;
                TextBoxTcpPort.Visibility = Visibility.Visible;
                LabelHost.Margin = Position2Label;
                TextBoxHost.Margin = Position2TextBox;
                // Host, warning and error boxes are all set to width 220. The port box then starts
                // 258 units right of the host box, at left 303 in row 2.
                TextBoxHost.Width = 220;
                TextBoxWarning.Width = 220;
                TextBoxError.Width = 220;
                LabelTcpPort.Margin = new Thickness(Position2Label.Left + 258, Position2Label.Top, 0, 0);
                TextBoxTcpPort.Margin = new Thickness(Position2TextBox.Left + 258, Position2TextBox.Top, 0, 0);
                TextBoxTcpPort.Width = 220;
                // Both icons sit 223 units from their 220-wide boxes, just past the right edge.
                myMainWindow.SetImageRelativeToControl(ImageInfoHost, TextBoxHost, 223, 3);
                ImageInfoHost.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoTcpPort, TextBoxTcpPort, 223, 3);
                ImageInfoTcpPort.Visibility = Visibility.Visible;
                CheckBoxRevers.Visibility = Visibility.Visible;
                CheckBoxRevers.Margin = new Thickness(Position3Label.Left + 3, Position3Label.Top + 16, 0, 0);
                TextBoxHost.Focus();
            }

            if (MyType == "websiteanswers")
            {
                // Website erreichbar
                ComboBoxVariables.Items.Add("%website%");
                ComboBoxVariables.Items.Add("%tcpport%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob eine Website antwortet");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Website antwortet (%website%)");
                LabelWebsite1.Visibility = Visibility.Visible;
                LabelWebsite1.Content = myMainWindow.gls("URL der Website"); ;
                TextBoxWebsite1.Visibility = Visibility.Visible;
                // Threshold defaults of 100 and 500 ms are written before ShowThresholds; the
                // order is harmless because ShowThresholds only changes visibility and captions.
                SetDefaultThresholds(100, 500);
                LabelTcpPort.Visibility = Visibility.Visible;
                TextBoxTcpPort.Visibility = Visibility.Visible;
                TextBoxTcpPort.Width = 276;
                TextBoxWebsite1.Width = 276;
                LabelWebsite1.Margin = Position1Label;
                TextBoxWebsite1.Margin = Position1TextBox;
                LabelTcpPort.Margin = Position2Label;
                TextBoxTcpPort.Margin = Position2TextBox;
                ShowThresholds(myMainWindow.gls("Warnung, falls größer als (ms)"), myMainWindow.gls("Fehler, falls größer als (ms)"));
                // As for the internet connection check, the threshold row moves 92 units down from
                // its XAML margins, below the port row.
                LabelWarning.Margin = new Thickness(LabelWarning.Margin.Left, LabelWarning.Margin.Top + 92, 0, 0);
                TextBoxWarning.Margin = new Thickness(TextBoxWarning.Margin.Left, TextBoxWarning.Margin.Top + 92, 0, 0);
                LabelError.Margin = new Thickness(LabelError.Margin.Left, LabelError.Margin.Top + 92, 0, 0);
                TextBoxError.Margin = new Thickness(TextBoxError.Margin.Left, TextBoxError.Margin.Top + 92, 0, 0);
                ImageWarning.Margin = new Thickness(ImageWarning.Margin.Left, ImageWarning.Margin.Top + 92, 0, 0);
                ImageError.Margin = new Thickness(ImageError.Margin.Left, ImageError.Margin.Top + 92, 0, 0);
                myMainWindow.SetImageRelativeToControl(ImageInfoWebsiteUrl, TextBoxWebsite1, 253, 3);
                ImageInfoWebsiteUrl.Visibility = Visibility.Visible;
                myMainWindow.SetImageRelativeToControl(ImageInfoWebsitePort, TextBoxTcpPort, 253, 3);
                ImageInfoWebsitePort.Visibility = Visibility.Visible;
                // Both boxes end up as wide as the warning box, which replaces the 276 set above.
                // The tab order is URL, port, warning, error.
                TextBoxWebsite1.Width = TextBoxWarning.Width;
                TextBoxTcpPort.Width = TextBoxWarning.Width;
                TextBoxWebsite1.TabIndex = 2;
                TextBoxTcpPort.TabIndex = 3;
                TextBoxWarning.TabIndex = 4;
                TextBoxError.TabIndex = 5;
                TextBoxWebsite1.Focus();
            }

            if (MyType == "windowexists")
            {
                // Fenster vorhanden
                ComboBoxVariables.Items.Add("%windowtitle%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Fenster existiert");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Fenster %windowtitle% vorhanden");
                LabelWindowTitle.Visibility = Visibility.Visible;
                LabelWindowTitle.Content = myMainWindow.gls("Fenstertitel");
                TextBoxWindowTitle.Visibility = Visibility.Visible;
                LabelWindowTitle.Margin = Position1Label;
                TextBoxWindowTitle.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoWindowExists, TextBoxWindowTitle, 253, 3);
                ImageInfoWindowExists.Visibility = Visibility.Visible;
                TextBoxWindowTitle.Focus();
            }

            if (MyType == "wlanexists")
            {
                // Wlan vorhanden
                ComboBoxVariables.Items.Add("%wlan%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein WLAN existiert");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("WLAN %wlan% vorhanden");
                LabelWlan.Visibility = Visibility.Visible;
                LabelWlan.Content = myMainWindow.gls("WLAN SSID");
                TextBoxWlan.Visibility = Visibility.Visible;
                ButtonWlans.Visibility = Visibility.Visible;
                LabelWlan.Margin = Position1Label;
                TextBoxWlan.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoWlan, TextBoxWlan, 506, 3);
                ImageInfoWlan.Visibility = Visibility.Visible;
                TextBoxWlan.Focus();
            }

            if (MyType == "certificateexists")
            {
                // Zertifikat vorhanden
                ComboBoxVariables.Items.Add("%certificate%");
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob ein Zertifikat existiert");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Zertifikat %certificate% vorhanden");
                LabelCertificate.Visibility = Visibility.Visible;
                LabelCertificate.Content = myMainWindow.gls("Zertifikat");
                TextBoxCertificate.Visibility = Visibility.Visible;
                ButtonCertificates.Visibility = Visibility.Visible;
                ButtonMmcUser.Visibility = Visibility.Visible;
                ButtonMmcComputer.Visibility = Visibility.Visible;
                LabelCertificate.Margin = Position1Label;
                TextBoxCertificate.Margin = Position1TextBox;
                myMainWindow.SetImageRelativeToControl(ImageInfoCertificate, TextBoxCertificate, 606, 3);
                ImageInfoCertificate.Visibility = Visibility.Visible;
                TextBoxCertificate.Focus();
            }

            if (MyType == "updatesinstalled")
            {
                // Updates installiert?
                TextBoxCheckType.Text = myMainWindow.gls("Check, ob alle Updates installiert sind");
                if (TextBoxTitle.Text == "") TextBoxTitle.Text = myMainWindow.gls("Alle Updates installiert");
                TextBoxCheckDuration.Text = myMainWindow.gls("Bitte beachten Sie, dass dieser Check bis zu einer Minute dauern kann.");
                TextBoxCheckDuration.Visibility = Visibility.Visible;
                TextBoxCheckDuration.Margin = new Thickness(Position1Label.Left + 3, Position1Label.Top + 10, 0, 0);
            }

            // This runs for every new check regardless of type. Types without a block in
            // SetDefaultTextGerman keep their explanation fields unchanged.
            if (MyNr == 999) SetDefaultTextGerman(MyType);
        }

        

        //---------------------------------------------------------------------

        private void SetLabelPosition(int position, Label MyLabel)
        {

        }

        //---------------------------------------------------------------------

        private void SetTextBoxPosition(int position, TextBox MyTextBox)
        {

        }

        //---------------------------------------------------------------------

        private void SetImagePosition(int position, Image MyImage)
        {

        }

        //---------------------------------------------------------------------

        private void ShowThresholds(string MyWarnText, string MyErrorText)
        {
            // Makes the warning and error inputs and their icons visible and sets only the two
            // captions. Positions stay at their XAML values unless the caller moves them
            // afterwards, as the internet connection and website blocks do.
            LabelWarning.Visibility = Visibility.Visible;
            LabelError.Visibility = Visibility.Visible;
            TextBoxWarning.Visibility = Visibility.Visible;
            TextBoxError.Visibility = Visibility.Visible;
            ImageWarning.Visibility = Visibility.Visible;
            ImageError.Visibility = Visibility.Visible;
            LabelWarning.Content = MyWarnText;
            LabelError.Content = MyErrorText;
        }

        //---------------------------------------------------------------------

        private void SetDefaultThresholds(int warning, int error)
        {
            // Only empty boxes are filled, so values loaded by FelderFuellen stay. A new ping
            // check shows 100 and 500, while an existing one keeps its stored numbers, including
            // -1.
            if (TextBoxWarning.Text == "") TextBoxWarning.Text = warning.ToString();
            if (TextBoxError.Text == "") TextBoxError.Text = error.ToString();
        }

        //---------------------------------------------------------------------

        private void SetDefaultTextGerman(string MyType)
        {
            // Fills the explanation area with localized templates for a new check of the given
            // type, and types without a block here stay untouched. Each template uses \n, which is
            // then swapped for Environment.NewLine so the text box shows real line breaks;
            // ButtonOK_Click later stores them as [newline]. Placeholders such as %username% or
            // %result% stay in the text as typed.
            if (MyType == "useraccount")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Benutzerkonto %username%");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn Ihr Benutzerkonto gesperrt oder Ihr Kennwort abgelaufen ist, kann es sein, dass Outlook und Intranet nicht mehr funktionieren.\n\n<b>Was können Sie tun?</b>\n\n<u>Bei gesperrtem Konto:</u> Eine Sperrung Ihres Benutzerkontos passiert nach mehrmaliger Falschanmeldung (falsches Kennwort). Das Konto wird automatisch nach 10 Minuten wieder entsperrt. Sie können dies auch beschleunigen, indem Sie den ServiceDesk anrufen.\n\n<u>Bei abgelaufenem Kennwort:</u> Ändern Sie das Kennwort über Strg-Alt-Entf und 'Kennwort ändern'.\n\n<span style=\"color: RoyalBlue\">Hinweis: Eine Sperrung des Benutzerkontos kommt häufig vor, wenn Sie gerade Ihr Kennwort geändert haben. Oft wird dann vergessen, das Kennwort an weiteren Stellen anzupassen, zum Beispiel am SmartPhone.<span>");
                // Example: "A\n\nB" becomes "A\r\n\r\nB", which the multi-line text box shows as
                // two line breaks. Every block below repeats this step after setting its text.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                // The user account explanation is long, so the large explanation window is
                // preselected for it.
                CheckBoxLargeWindow.IsChecked = true;
                TextBoxTextLink1.Text = myMainWindow.gls("Details zu Benutzerkonto %username%");
                // Link 1 gets the token <showuserinfo> instead of a command line. The designer
                // only stores the token and does not interpret it.
                TextBoxTextProgram1.Text = "<showuserinfo>";
            }   

            if (MyType == "universal")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Universal-Check");
                TextBoxExplainText.Text = myMainWindow.gls("Dieser Check hat überprüft, ob ... . Das Ergebnis ist negativ ausgefallen - bei der Ausgabe des Befehls <b>%command%</b> wurde der Text <b>%expectedtext%</b> nicht gefunden. Dadurch wird ... nicht funktionieren. \n\n<b>Was können Sie tun?</b>\n...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                // The universal check is the only type that pre-fills the alternate OK and error
                // texts.
                TextBoxAlternateOkText.Text = "OK";
                TextBoxAlternateErrorText.Text = myMainWindow.gls("Fehler");
                TextBoxTextLink1.Text = myMainWindow.gls("Befehl noch einmal ausführen");
                // The program line keeps %command% as a placeholder. With cmd.exe /k the window
                // stays open after the command has run.
                TextBoxTextProgram1.Text = "cmd.exe /k %command%";
            }
            
            if (MyType == "fileexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Datei fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn die Datei %filename% fehlt, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\n...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Explorer starten");
                // The file check's link starts the file explorer without arguments.
                TextBoxTextProgram1.Text = "explorer.exe";
            }

            if (MyType == "filecontent")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Text nicht vorhanden");
                TextBoxExplainText.Text = myMainWindow.gls("Der Text '%filecontent%' wurde in Datei %filename% gefunden / nicht gefunden. Dadurch wird ... \n\n<b>Was können Sie tun?</b>\n...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Datei anzeigen");
                // %filename% is inserted into the notepad call. A name picked through
                // ButtonOpenFile_Click already carries quotes, so paths with spaces stay one
                // argument.
                TextBoxTextProgram1.Text = "notepad.exe %filename%";
            }

            if (MyType == "eventlog")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Ereignis aufgetreten");
                TextBoxExplainText.Text = myMainWindow.gls("Ein oder mehrere kritische Ereignisse wurden in der Ereignisanzeige gefunden. Dadurch wird ... \n\n<b>Was können Sie tun?</b>\n...\n\nEvent:\n%resultdetails%");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Ereignisanzeige öffnen");
                // The eventlog link opens the event viewer. Its explanation ends with
                // %resultdetails% so the matched events appear in it.
                TextBoxTextProgram1.Text = "eventvwr.exe";
            }

            if (MyType == "servicerunning")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Dienst %service% läuft nicht");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn der Dienst %service% nicht läuft, wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nSie können probieren, den Dienst zu starten. Falls das nicht hilft, müssen Sie den Computer neu starten.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Dienste anzeigen");
                // The service link opens the services console directly by its .msc name.
                TextBoxTextProgram1.Text = "services.msc";
            }

            if (MyType == "freeram")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Wenig freier Arbeitsspeicher");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn Ihr Computer zu wenig freien Arbeitsspeicher hat, kann er sehr langsam werden. Ihr Computer hat aktuell <b>%result%</b> freien Arbeitsspeicher.\n\n<b>Was können Sie tun?</b>\nSie können nicht benötigte Anwendungen schließen, um wieder Arbeitsspeicher freizugeben. Richtig aufgeräumt wird allerdings nur mit einem Neustart des Computers. Falls das Problem wiederholt auftritt, sollte über eine Erweiterung des Arbeitsspeichers nachgedacht werden.");
                // Free memory gets no program links; only the explanation text mentions %result%,
                // the measured free memory.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
            }

            if (MyType == "devicesexist")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Gerät %device% fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Gerät <b>%device%</b> wurde nicht gefunden oder ist deaktiviert. Ohne dieses Gerät wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nStellen Sie sicher, dass das Gerät richtig angeschlossen und eingeschaltet ist.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Geräte-Manager");
                // The device link opens the device manager console by its .msc name.
                TextBoxTextProgram1.Text = "devmgmt.msc";
            }

            if (MyType == "internetconnection")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Internetverbindung gestört");
                TextBoxExplainText.Text = myMainWindow.gls("Ihre Internetverbindung funktioniert nicht oder ist sehr langsam.\n\n<b>Was können Sie tun?</b>\nÜberprüfen Sie, ob andere Netzwerkverbindungen funktionieren, z.B. der Zugriff auf Netzlaufwerke. Falls ja, scheint es tatsächlich ein Problem mit dem Internetzugriff zu geben.\n\n<span style=\"font-size:13px;color:RoyalBlue\">Details:\n%result%</span>");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                // The three default websites also go through gls, so each language can supply its
                // own defaults.
                TextBoxWebsite1.Text = myMainWindow.gls("www.google.de");
                TextBoxWebsite2.Text = myMainWindow.gls("www.bing.de");
                TextBoxWebsite3.Text = myMainWindow.gls("www.ecosia.de");
                // These lines overwrite the fields unconditionally. For a new internet connection
                // check they are the only source of the port (443) and threshold (200 and 500 ms)
                // defaults.
                TextBoxTcpPort.Text = "443";
                TextBoxWarning.Text = "200";
                TextBoxError.Text = "500";
                TextBoxTextLink1.Text = myMainWindow.gls("Google im Browser aufrufen");
                TextBoxTextProgram1.Text = "https://www.google.com";
            }

            if (MyType == "drivesexist")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Laufwerke fehlen");
                TextBoxExplainText.Text = myMainWindow.gls("Manchmal kann es vorkommen, dass nicht alle Netzlaufwerke korrekt verbunden werden.\n\n<span style=\"font-size:13px;color:RoyalBlue\">%result%</span>\n<b>Was können Sie tun?</b>\nFalls alle anderen Netzwerkverbindungen einwandfrei funktionieren (Outlook, Internet, ...), können Sie sich einmal von Windows ab- und wieder anmelden (nicht neu starten), um die Laufwerke neu zu verbinden."); ;
                // The drives explanation puts %result% in a styled span, so the report of missing
                // drives appears inside the text.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
            }

            if (MyType == "lastreboot")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Letzter Neustart");
                TextBoxExplainText.Text = myMainWindow.gls("Ihr Computer sollte immer nach Arbeitsende heruntergefahren werden. Das hat folgende Vorteile:\n\n--> Er wird neu gestartet und ist wieder schnell\n--> Er verbraucht im ausgeschalteten Zustand keinen Strom\n--> Er ist im ausgeschalteten Zustand nicht angreifbar\n\nIhr Computer wurde vor <b>%result%</b> zuletzt neu gestartet.\n\n<b>Was können Sie tun?</b>\nDen Computer jetzt neu starten.");
                // The last-reboot explanation embeds %result%, the time since the last restart, in
                // bold.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
            }

            if (MyType == "userinadgroup")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Benutzer nicht in Gruppe");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn der angemeldete Benutzer nicht Mitglied der Gruppe %adgroup% ist, wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nDieses Problem lässt sich nur durch einen Administrator beheben.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Mitglieder der Gruppe %adgroup% anzeigen");
                // With cmd /c the window closes after the command, so "& pause" keeps the group
                // listing on screen until a key is pressed.
                TextBoxTextProgram1.Text = "cmd /c net group %adgroup% /domain & pause";
                TextBoxTextLink2.Text = myMainWindow.gls("Ticket eröffnen");
                // The second link's program is a localized placeholder command that only prints a
                // hint until a real target is entered.
                TextBoxTextProgram2.Text = myMainWindow.gls("cmd /c echo --- Hier den Link zum Ticketsystem eintragen --- & pause"); 
            }

            if (MyType == "userislocaladmin")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Lokaler Administrator");
                TextBoxExplainText.Text = myMainWindow.gls("Sie sind kein Mitglied der lokalen Administratorengruppe. Dadurch wird ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\nWenden Sie sich an die IT-Hotline, um zu klären, ob Sie Mitglied der lokalen Administratorengruppe sein müssen.\n\n<span style=\"color: RoyalBlue\">Hinweis: Falls Sie Mitglied der lokalen Administratorengruppe sind, müssen Sie PC-Check auch tatsächlich 'Als Administrator ausführen', um hier das richtige Ergebnis zu erhalten.<span>");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Ticket eröffnen");
                // The local admin check's only link uses the same localized placeholder command as
                // the AD group check.
                TextBoxTextProgram1.Text = myMainWindow.gls("cmd /c echo --- Hier den Link zum Ticketsystem eintragen --- & pause");
            }

            if (MyType == "ping")
            {
                TextBoxExplainHeadline.Text = "Ping";
                TextBoxExplainText.Text = myMainWindow.gls("Wenn %host% nicht auf den Ping-Befehl antwortet, kann es sein, dass Sie ein Netzwerkproblem haben oder %host% aktuell nicht erreichbar ist.\n\n<b>Was können Sie tun?</b>\nWenn sonst alles funktioniert, hat %host% wohl ein Netzwerkproblem. Wenn bei Ihrem Computer noch andere Auffälligkeiten festzustellen sind, sollten Sie Ihr Netzwerkkabel überpüfen. Falls Sie per WLAN arbeiten, können Sie überprüfen, ob das WLAN auf 'Verbunden' steht.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Permanenten Ping auf %host% ausführen");
                // ping -t runs until it is stopped, and cmd /k keeps the window open around it.
                TextBoxTextProgram1.Text = "cmd /k ping -t %host%";
            }

            if (MyType == "pingdefaultgateway")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Ping auf Standard-Gateway %gateway%");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn Sie Ihr Standard-Gateway - also den Router - nicht erreichen können, haben Sie vermutlich ein lokales Netzwerkproblem.\n\n<b>Was können Sie tun?</b>\nÜberprüfen Sie Ihr Netzwerkkabel. Falls Sie über das WLAN verbunden sind, stellen Sie sicher, dass das WLAN sowohl auf Ihrem Gerät als auch auf Empfängerseite eingeschaltet ist.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Permanenten Ping auf %gateway% ausführen");
                // Unlike the host ping, the gateway ping program has no cmd wrapper and is stored
                // as the plain command with %gateway%.
                TextBoxTextProgram1.Text = "ping -t %gateway%";
            }

            if (MyType == "processexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Prozess %process% existiert nicht");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn der Prozess %process% nicht läuft, funktioniert ... nicht richtig.\n\n<b>Was können Sie tun?</b>\nStarten Sie die Anwendung ... . Falls sich der Prozess nicht starten lässt, führen Sie einen Neustart des Computers durch."); ;
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("%process% jetzt starten");
                // The process name is entered without .exe, so the link appends the extension to
                // start it.
                TextBoxTextProgram1.Text = "%process%.exe";
            }

            if (MyType == "cpuusage")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Hohe Prozessorauslastung");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn der Prozessor dauerhaft stark ausgelastet ist, kann der Computer sehr langsam werden. Eine hohe Prozessorauslastung kann durch fehlerhafte Software oder einfach durch eine sehr rechenintensive Anwendung entstehen. Ihr Prozessor war gerade zu <b>%result%</b> ausgelastet.\n\n<b>Was können Sie tun?</b>\nMeistens hilft ein Neustart des Computers. Wenn Sie es genauer wissen wollen, können Sie auch mit Hilfe des Task-Managers analysieren, welche Software für die hohe Auslastung verantwortlich ist.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Task-Manager starten");
                // The CPU link starts the task manager so the user can see which process causes
                // the load.
                TextBoxTextProgram1.Text = "taskmgr.exe";
            }

            if (MyType == "registryvalue")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Registry-Wert");
                TextBoxExplainText.Text = myMainWindow.gls("Es wurde ein abweichender Registry-Wert ermittelt. Die Anwendung ... wird dadurch nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\n...\n\n<span style=\"font-size:13px;color:RoyalBlue\">Erwarteter Wert: %registryexpectedvalue%\nErmittelter Wert: %result%</span>"); ;
                // The registry explanation shows the expected value and the measured %result%
                // together, so a user can compare them.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
            }

            if (MyType == "tcpport")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("TCP-Port %tcpport% antwortet nicht");
                TextBoxExplainText.Text = myMainWindow.gls("%host% hat auf Port %tcpport% nicht geantwortet. Dadurch wird die Anwendung ... nicht richtig funktionieren.\n\n<b>Was können Sie tun?</b>\n..."); ;
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Portcheck auf %host% (Port %tcpport%) ausführen");
                // In this verbatim string each doubled quote becomes one quote. The executable
                // path under %pccheckdir%\bin is therefore quoted and stays one argument even when
                // it contains spaces.
                TextBoxTextProgram1.Text = @"""%pccheckdir%\bin\PortCheck.exe"" -t %host% %tcpport%";
            }

            if (MyType == "folderexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Verzeichnis fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn das Verzeichnis %foldername% fehlt, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\n..."); ;
                // The folder check's link starts the file explorer, the same as the file check.
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Explorer starten");
                TextBoxTextProgram1.Text = "explorer.exe";
            }

            if (MyType == "harddisk")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Wenig freier Festplattenspeicher");
                TextBoxExplainText.Text = myMainWindow.gls("Eine Festplatte benötigt immer eine bestimmte Reserve an freiem Speicherplatz, um richtig zu funktionieren. Wenn die Festplatte C: zu wenig Reserve aufweist, funktioniert der Computer nicht mehr richtig. Ihre Festplatte hat aktuell nur noch %result% freien Speicherplatz.\n\n<b>Was können Sie tun?</b>\nEvtl. können Sie größere Datenmengen von Ihrer Festplatte C: auf ein Netzlaufwerk verschieben. <u>Beachten Sie jedoch</u>, dass es kaum einen Effekt hat, wenn Sie einige Office- oder PDF-Dateien verschieben. Die Dateien sind dafür normalerweise zu klein. Meistens ist es sinnvoller, die Festplatte zu vergrößern bzw. zu ersetzen.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                // A new free disk space check starts with drive C:, which matches the
                // two-character form that ButtonOK_Click requires.
                TextBoxDrives.Text = "C:";
            }

            if (MyType == "websiteanswers")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Website %website% antwortet nicht");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn Website %website% nicht antwortet, wird ... nicht funktionieren.\n\n<b>Was können Sie tun?</b>\nUm den Fehler einzugrenzen, können Sie überprüfen, ob andere Websites antworten."); ;
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Website im Browser anzeigen");
                // The link builds a full address from %website%, which is entered without a
                // scheme.
                TextBoxTextProgram1.Text = "https://%website%";
            }

            if (MyType == "windowexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Fenster %windowtitle% fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Das Fenster %windowtitle% ist aktuell nicht vorhanden. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nStarten Sie die Anwendung ...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
            }

            if (MyType == "wlanexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("WLAN %wlan% fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Das WLAN %wlan% ist aktuell nicht vorhanden. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nWenden Sie sich an ...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("WLANs anzeigen");
                // This link lists visible networks through netsh in a window that stays open.
                TextBoxTextProgram1.Text = "cmd /k netsh wlan show networks";
            }

            if (MyType == "certificateexists")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Zertifikat fehlt");
                TextBoxExplainText.Text = myMainWindow.gls("Das Zertifikat %certificate% ist nicht vorhanden oder hat einen ungültigen Zeitstempel. Möglicherweise wird die Anwendung ... dadurch nicht funktionieren.\n\n%result%\n\n<b>Was können Sie tun?</b>\nInstallieren Sie das Zertifikat ... oder wenden Sie sich an ...");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                // Link 2 opens the computer certificate store console and link 1 the user store
                // console.
                TextBoxTextLink2.Text = myMainWindow.gls("Computer-Zertifikate anzeigen");
                TextBoxTextProgram2.Text = "certlm.msc"; ;
                TextBoxTextLink1.Text = myMainWindow.gls("Benutzer-Zertifikate anzeigen");
                TextBoxTextProgram1.Text = "certmgr.msc"; ;
            }

            if (MyType == "updatesinstalled")
            {
                TextBoxExplainHeadline.Text = myMainWindow.gls("Windows Updates fehlen");
                TextBoxExplainText.Text = myMainWindow.gls("Wenn Updates fehlen, kann es sein, dass Ihr Rechner nicht ausreichend geschützt ist. Folgende Updates stehen noch zu Installation bereit:\n\n%result%\n\n<b>Was können Sie tun?</b>\nInstallieren Sie die Windows Updates.");
                TextBoxExplainText.Text = TextBoxExplainText.Text.Replace("\n", Environment.NewLine);
                TextBoxTextLink1.Text = myMainWindow.gls("Einstellungen --> Windows Update öffnen");
                // The settings page is opened through "cmd /c start" with its ms-settings URI,
                // since the link runs a command line.
                TextBoxTextProgram1.Text = "cmd /c start ms-settings:windowsupdate";
            }

        }

        //---------------------------------------------------------------------

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs from top to bottom and stops at the first failure with a message,
            // leaving the dialog open for corrections. The title is required for every type, and
            // every later rule applies only to the current type.
            if (TextBoxTitle.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Titel eingeben."));
                return;
            }
            // Service names may be entered with or without quotes. The picker adds quotes, and
            // only an empty value is rejected.
            if (type == "servicerunning" && TextBoxServices.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Dienstnamen eingeben."));
                return;
            }
            if (type == "windowexists" && TextBoxWindowTitle.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Fenstertitel eingeben."));
                return;
            }

            // The universal check needs both a command and the text expected in its output.
            if (type == "universal")
            {
                if (TextBoxCommand.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Befehlszeile eingeben."));
                    return;
                }
                if (TextBoxExpectedText.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte erwarteten Text eingeben."));
                    return;
                }
            }

            if (type == "freeram")
            {
                // CheckWarningAndError shows its own messages, so a false result only needs to end
                // the save.
                if (CheckWarningAndError() == false) return;
            }

            if (type == "harddisk")
            {
                // The drive must be two characters ending in a colon. "C:" passes, while "C",
                // "CD:" and "C: " are rejected; the last one fails because EndsWith is tested on
                // the untrimmed text.
                if (TextBoxDrives.Text.Trim() == "" || TextBoxDrives.Text.Trim().Length != 2 || TextBoxDrives.Text.EndsWith(":") == false)
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Laufwerksbuchstaben angeben. Beispiel: C:"));
                    return;
                }
                if (CheckWarningAndError() == false) return;
            }

            if (type == "devicesexist" && TextBoxDevices.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Gerätebezeichnung eingeben."));
                return;
            }

            // All four eventlog inputs are required. The IDs may be '*', which the default for new
            // checks uses.
            if (type == "eventlog")
            {
                if (ComboBoxEventlogType.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Ereignisanzeige angeben."));
                    return;
                }
                if (ComboBoxEventlogSeverity.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Schweregrad angeben."));
                    return;
                }
                if (TextBoxEventlogTimerange.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Zeitraum in Stunden angeben."));
                    return;
                }
                if (TextBoxEventlogIds.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Ereignis-IDs durch Komma getrennt (oder * für alle) eingeben."));
                    return;
                }
            }

            // The file name is required. A value from the file dialog includes its surrounding
            // quotes, which this test accepts.
            if (type == "fileexists" && TextBoxFilename.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Dateinamen eingeben."));
                return;
            }

            if (type == "folderexists" && TextBoxFoldername.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Verzeichnisnamen eingeben."));
                return;
            }

            // The file content check needs both the file and the text to search for.
            if (type == "filecontent")
            {
                if (TextBoxFilename.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Dateinamen eingeben."));
                    return;
                }
                if (TextBoxFileContent.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Datei-Inhalt angeben."));
                    return;
                }
            }

            // For the internet connection check the thresholds are checked first, then the port.
            // At least one of the three websites must be filled; any one is enough.
            if (type == "internetconnection")
            {
                if (CheckWarningAndError() == false) return;
                if (TextBoxTcpPort.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte TCP-Port eingeben."));
                    return;
                }
                if (TextBoxWebsite1.Text.Trim() == "" && TextBoxWebsite2.Text.Trim() == "" && TextBoxWebsite3.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte mindestens eine Website eingeben, die überprüft werden soll."));
                    return;
                }
            }

            // Several drives may be entered separated by commas; only an empty value is rejected.
            if (type == "drivesexist" && TextBoxDrives.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Laufwerksbezeichnung eingeben, z.B. D:. Mehrere Laufwerke durch Komma getrennt eingeben."));
                return;
            }

            // Last reboot has no input besides its two thresholds.
            if (type == "lastreboot" && CheckWarningAndError() == false) return;

            // The AD group name is required. The help text explains when to enter it without the
            // domain.
            if (type == "userinadgroup" && TextBoxAdGroup.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte AD-Gruppe eingeben."));
                return;
            }

            // Ping checks the thresholds before the host, so invalid numbers are reported even
            // when the host is also empty.
            if (type == "ping")
            {
                if (CheckWarningAndError() == false) return;
                if (TextBoxHost.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Pingziel eingeben (Hostname oder IP-Adresse)."));
                    return;
                }
            }

            if (type == "pingdefaultgateway" && CheckWarningAndError() == false) return;

            // The process name is required and should not include .exe, since the default link
            // adds it.
            if (type == "processexists" && TextBoxProcess.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Prozessnamen eingeben (ohne Endung .exe)."));
                return;
            }

            if (type == "cpuusage" && CheckWarningAndError() == false) return;

            // The registry inputs are checked in row order, and only the first empty one is
            // reported.
            if (type == "registryvalue")
            {
                if (TextBoxRegistryKey.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen Registry-Schlüssel eingeben."));
                    return;
                }
                else if (TextBoxRegistryName.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen Namen für Registry-Eintrag eingeben."));
                    return;
                }
                else if (TextBoxRegistryExpected.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte erwarteten Registry-Wert eingeben."));
                    return;
                }
            }

            if (type == "universal")
            {
                if (TextBoxCommand.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen Kommandozeilen-Befehl eingeben."));
                    return;
                }
                else if (TextBoxExpectedText.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte erwarteten Text eingeben."));
                    return;
                }
            }

            // The TCP port check requires thresholds, host and port. Whether the port is an
            // integer is checked later for all types.
            if (type == "tcpport")
            {
                if (CheckWarningAndError() == false) return;
                if (TextBoxHost.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen Hostnamen eingeben."));
                    return;
                }
                if (TextBoxTcpPort.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen TCP-Port eingeben."));
                    return;
                }
            }

            // The website check requires thresholds, a URL in the first website box and a port.
            if (type == "websiteanswers")
            {
                if (CheckWarningAndError() == false) return;
                if (TextBoxWebsite1.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte Website angeben."));
                    return;
                }
                if (TextBoxTcpPort.Text.Trim() == "")
                {
                    MessageBox.Show(myMainWindow.gls("Bitte gültigen TCP-Port eingeben."));
                    return;
                }
            }

            // At least one WLAN SSID is required. Several may be entered separated by commas.
            if (type == "wlanexists" && TextBoxWlan.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte WLAN SSID eingeben."));
                return;
            }

            // The certificate name is required. Wildcards and %computername% are allowed, as the
            // help text explains.
            if (type == "certificateexists" && TextBoxCertificate.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Zertifikatsnamen eingeben."));
                return;
            }

            // Blank numeric fields become -1 and are written back into the boxes, so every type
            // stores an integer. A service check with no thresholds saves TcpPort "-1" and
            // WarningValue and ErrorValue -1. Non-integer text such as "12a" stops the save here,
            // including text that CheckWarningAndError let through.
            if (TextBoxTcpPort.Text.Trim() == "") TextBoxTcpPort.Text = "-1";
            if (myMainWindow.isInteger(TextBoxTcpPort.Text) == false)
            {
                MessageBox.Show(myMainWindow.gls("Wert für 'TCP-Port' muss eine ganze Zahl sein."));
                return;
            }

            if (TextBoxWarning.Text.Trim() == "") TextBoxWarning.Text = "-1";
            // The same blank-to-minus-one rule applies to the warning value. It only reaches types
            // without threshold validation, because CheckWarningAndError already rejects blank
            // values.
            if (myMainWindow.isInteger(TextBoxWarning.Text) == false)
            {
                MessageBox.Show(myMainWindow.gls("Wert für 'Warnung' muss eine ganze Zahl sein."));
                return;
            }

            if (TextBoxError.Text.Trim() == "") TextBoxError.Text = "-1";

            // The error value goes through the same integer test, so the Int32.Parse calls below
            // only receive text that isInteger accepted.
            if (myMainWindow.isInteger(TextBoxError.Text) == false)
            {
                MessageBox.Show(myMainWindow.gls("Wert für 'Fehler' muss eine ganze Zahl sein."));
                return;
            }

            //---------------------------------------------------------

            if (nr == 999)
            {
                //---- Neuen Check anlegen ----

                myMainWindow.gl_Count++;
                // A new check gets the incremented count as its index: with five checks, gl_Count
                // becomes 6 and the entry is written to MyChecks[6]. This happens only after all
                // validation has passed, so a rejected save takes no slot.
                nr = myMainWindow.gl_Count;

            }

            //---- vorhandenen Check bearbeiten ----

            myMainWindow.MyChecks[nr].Type = type;
            // Every field is copied regardless of type, so hidden boxes write their contents too.
            // For an existing check, values loaded by FelderFuellen therefore go back unchanged
            // even when this type does not use them.
            myMainWindow.MyChecks[nr].LabelDescText = TextBoxTitle.Text;
            myMainWindow.MyChecks[nr].Drives = TextBoxDrives.Text;
            // These parses follow the isInteger checks above, and -1 stands for a threshold that
            // is not used.
            myMainWindow.MyChecks[nr].WarningValue = Int32.Parse(TextBoxWarning.Text);
            myMainWindow.MyChecks[nr].ErrorValue = Int32.Parse(TextBoxError.Text);
            myMainWindow.MyChecks[nr].TcpPort = TextBoxTcpPort.Text;
            // Drives is assigned a second time with the same text box value, so the stored value
            // is the same either way.
            myMainWindow.MyChecks[nr].Drives = TextBoxDrives.Text;
            myMainWindow.MyChecks[nr].Url1 = TextBoxWebsite1.Text;
            myMainWindow.MyChecks[nr].Url2 = TextBoxWebsite2.Text;
            myMainWindow.MyChecks[nr].Url3 = TextBoxWebsite3.Text;
            myMainWindow.MyChecks[nr].Service = TextBoxServices.Text;
            myMainWindow.MyChecks[nr].Process = TextBoxProcess.Text;
            myMainWindow.MyChecks[nr].Host = TextBoxHost.Text;
            myMainWindow.MyChecks[nr].Devices = TextBoxDevices.Text;
            myMainWindow.MyChecks[nr].AdGroup = TextBoxAdGroup.Text;
            myMainWindow.MyChecks[nr].Filename = TextBoxFilename.Text;
            myMainWindow.MyChecks[nr].Foldername = TextBoxFoldername.Text;
            myMainWindow.MyChecks[nr].FileContent = TextBoxFileContent.Text;
            // The eventlog combos store their displayed text. For localized first items such as
            // the application log, the stored text depends on the language in use.
            myMainWindow.MyChecks[nr].EventlogType = ComboBoxEventlogType.Text;
            myMainWindow.MyChecks[nr].EventlogSeverity = ComboBoxEventlogSeverity.Text;
            myMainWindow.MyChecks[nr].EventlogTimerange = TextBoxEventlogTimerange.Text;
            myMainWindow.MyChecks[nr].EventlogIds = TextBoxEventlogIds.Text;
            myMainWindow.MyChecks[nr].RegistryKey = TextBoxRegistryKey.Text;
            myMainWindow.MyChecks[nr].RegistryAttribute = TextBoxRegistryName.Text;
            myMainWindow.MyChecks[nr].RegistryExpected = TextBoxRegistryExpected.Text;
            myMainWindow.MyChecks[nr].Command = TextBoxCommand.Text;
            myMainWindow.MyChecks[nr].ExpectedText = TextBoxExpectedText.Text;
            myMainWindow.MyChecks[nr].AlternateOkText = TextBoxAlternateOkText.Text;
            myMainWindow.MyChecks[nr].AlternateErrorText = TextBoxAlternateErrorText.Text;

            // Line breaks are encoded as [newline] for storage: "A\r\nB" becomes "A[newline]B",
            // and FelderFuellen reverses this on the next edit.
            myMainWindow.MyChecks[nr].ExplainText = TextBoxExplainText.Text.Replace(Environment.NewLine, "[newline]");
            myMainWindow.MyChecks[nr].ExplainHeadline = TextBoxExplainHeadline.Text;
            myMainWindow.MyChecks[nr].ExplainLink1Text = TextBoxTextLink1.Text;
            myMainWindow.MyChecks[nr].ExplainLink2Text = TextBoxTextLink2.Text;
            myMainWindow.MyChecks[nr].ExplainLink3Text = TextBoxTextLink3.Text;
            myMainWindow.MyChecks[nr].ExplainLink1Program = TextBoxTextProgram1.Text;
            myMainWindow.MyChecks[nr].ExplainLink2Program = TextBoxTextProgram2.Text;
            myMainWindow.MyChecks[nr].ExplainLink3Program = TextBoxTextProgram3.Text;
            myMainWindow.MyChecks[nr].WindowTitle = TextBoxWindowTitle.Text;
            myMainWindow.MyChecks[nr].Certificates = TextBoxCertificate.Text;
            myMainWindow.MyChecks[nr].Wlans = TextBoxWlan.Text;
            // IsChecked is a nullable bool, and each pair covers only true and false. A checkbox
            // left indeterminate therefore leaves the stored flag as it was.
            if (CheckBoxRevers.IsChecked == true) { myMainWindow.MyChecks[nr].Reverse = true; }
            if (CheckBoxRevers.IsChecked == false) { myMainWindow.MyChecks[nr].Reverse = false; }
            if (CheckBoxButtonAlways.IsChecked == true) { myMainWindow.MyChecks[nr].AlwaysShowExplainButton = true; }
            if (CheckBoxButtonAlways.IsChecked == false) { myMainWindow.MyChecks[nr].AlwaysShowExplainButton = false; }
            if (CheckBoxLargeWindow.IsChecked == true) { myMainWindow.MyChecks[nr].LargeWindow = true; }
            if (CheckBoxLargeWindow.IsChecked == false) { myMainWindow.MyChecks[nr].LargeWindow = false; }
            if (CheckBoxShowUniversalWindow.IsChecked == true) { myMainWindow.MyChecks[nr].ShowUniversalWindow = true; }
            if (CheckBoxShowUniversalWindow.IsChecked == false) { myMainWindow.MyChecks[nr].ShowUniversalWindow = false; }

            // The main window's marker flag is restored before closing, matching the Cancel and
            // Escape paths.
            myMainWindow.gl_ShowPreMarker = true;

            // Setting DialogResult on a window opened with ShowDialog closes it and returns true
            // to the caller, which then sees the updated MyChecks entry.
            DialogResult = true;

        }

        //---------------------------------------------------------------------

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape works like Cancel: it restores the flag and closes with false, and MyChecks
            // is left untouched because only ButtonOK_Click writes to it.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                myMainWindow.gl_ShowPreMarker = true;
                DialogResult = false;
            }
        }

        //---------------------------------------------------------------------

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written back on cancel. Edits exist only in the controls and are
            // discarded with the window.
            myMainWindow.gl_ShowPreMarker = true;
            DialogResult = false;
        }

        //---------------------------------------------------------------------

        private void AllesAusblenden()
        {
            // Hides every control that a type block may show. Hidden keeps their layout space, so
            // the absolute margins of other controls do not shift. The constructor calls this once
            // before the one matching type block shows its own controls; a control added for a new
            // type needs an entry here, otherwise it stays visible for other types whenever its
            // XAML default is visible.
            ImageWarning.Visibility = Visibility.Hidden;
            ImageError.Visibility = Visibility.Hidden;
            LabelDrives.Visibility = Visibility.Hidden;
            TextBoxDrives.Visibility = Visibility.Hidden;
            LabelHost.Visibility = Visibility.Hidden;
            TextBoxHost.Visibility = Visibility.Hidden;
            LabelTcpPort.Visibility = Visibility.Hidden;
            TextBoxTcpPort.Visibility = Visibility.Hidden;
            LabelWarning.Visibility = Visibility.Hidden;
            TextBoxWarning.Visibility = Visibility.Hidden;
            LabelError.Visibility = Visibility.Hidden;
            TextBoxError.Visibility = Visibility.Hidden;
            LabelServices.Visibility = Visibility.Hidden;
            TextBoxServices.Visibility = Visibility.Hidden;
            LabelProcess.Visibility = Visibility.Hidden;
            TextBoxProcess.Visibility = Visibility.Hidden;
            LabelDevices.Visibility = Visibility.Hidden;
            TextBoxDevices.Visibility = Visibility.Hidden;
            LabelAdGroup.Visibility = Visibility.Hidden;
            TextBoxAdGroup.Visibility = Visibility.Hidden;
            LabelRegistryKey.Visibility = Visibility.Hidden;
            TextBoxRegistryKey.Visibility = Visibility.Hidden;
            LabelRegistryName.Visibility = Visibility.Hidden;
            TextBoxRegistryName.Visibility = Visibility.Hidden;
            LabelRegistryExpected.Visibility = Visibility.Hidden;
            TextBoxRegistryExpected.Visibility = Visibility.Hidden;
            LabelFilename.Visibility = Visibility.Hidden;
            TextBoxFilename.Visibility = Visibility.Hidden;
            LabelFileContent.Visibility = Visibility.Hidden;
            TextBoxFileContent.Visibility = Visibility.Hidden;
            LabelFoldername.Visibility = Visibility.Hidden;
            TextBoxFoldername.Visibility = Visibility.Hidden;
            LabelWindowTitle.Visibility = Visibility.Hidden;
            TextBoxWindowTitle.Visibility = Visibility.Hidden;
            LabelWlan.Visibility = Visibility.Hidden;
            TextBoxWlan.Visibility = Visibility.Hidden;
            ButtonWlans.Visibility = Visibility.Hidden;
            LabelCertificate.Visibility = Visibility.Hidden;
            TextBoxCertificate.Visibility = Visibility.Hidden;
            LabelWebsite1.Visibility = Visibility.Hidden;
            LabelWebsite2.Visibility = Visibility.Hidden;
            LabelWebsite3.Visibility = Visibility.Hidden;
            TextBoxWebsite1.Visibility = Visibility.Hidden;
            TextBoxWebsite2.Visibility = Visibility.Hidden;
            TextBoxWebsite3.Visibility = Visibility.Hidden;
            // The shared help box also starts hidden, and ShowHelpText and HideHelpText toggle it
            // from then on.
            RichTextBoxInfo.Visibility = Visibility.Hidden;
            ImageInfoDrives.Visibility = Visibility.Hidden;
            ImageInfoService.Visibility = Visibility.Hidden;
            ImageInfoDevices.Visibility = Visibility.Hidden;
            ImageInfoInternetConnection.Visibility = Visibility.Hidden;
            ImageInfoPing.Visibility = Visibility.Hidden;
            ImageInfoProcess.Visibility = Visibility.Hidden;
            ImageInfoCertificate.Visibility = Visibility.Hidden;
            ImageInfoRegistryKey.Visibility = Visibility.Hidden;
            ImageInfoRegistryName.Visibility = Visibility.Hidden;
            ImageInfoRegistryExpectedValue.Visibility = Visibility.Hidden;
            ImageInfoHost.Visibility = Visibility.Hidden;
            ImageInfoTcpPort.Visibility = Visibility.Hidden;
            ImageInfoWebsitePort.Visibility = Visibility.Hidden;
            ImageInfoWebsiteUrl.Visibility = Visibility.Hidden;
            ImageInfoAdGroup.Visibility = Visibility.Hidden;
            ImageInfoEventlog.Visibility = Visibility.Hidden;
            ImageInfoUniversalCommand.Visibility = Visibility.Hidden;
            ImageInfoUniversalExpected.Visibility = Visibility.Hidden;
            ImageInfoWindowExists.Visibility = Visibility.Hidden;
            ImageInfoWlan.Visibility = Visibility.Hidden;
            // The registry name and expected value boxes are hidden a second time here, with no
            // effect beyond the earlier lines.
            TextBoxRegistryName.Visibility = Visibility.Hidden;
            TextBoxRegistryExpected.Visibility = Visibility.Hidden;
            CheckBoxRevers.Visibility = Visibility.Hidden;
            ButtonOpenFile.Visibility = Visibility.Hidden;
            ImageInfoFileContent.Visibility = Visibility.Hidden;
            ButtonPicker.Visibility = Visibility.Hidden;
            ComboBoxEventlogType.Visibility = Visibility.Hidden;
            ComboBoxEventlogSeverity.Visibility = Visibility.Hidden;
            LabelEventlogIds.Visibility = Visibility.Hidden;
            LabelEventlogSeverity.Visibility = Visibility.Hidden;
            LabelEventlogType.Visibility = Visibility.Hidden;
            TextBoxEventlogIds.Visibility = Visibility.Hidden;
            LabelEventlogTimerange.Visibility = Visibility.Hidden;
            TextBoxEventlogTimerange.Visibility = Visibility.Hidden;
            LabelExpectedText.Visibility = Visibility.Hidden;
            TextBoxExpectedText.Visibility = Visibility.Hidden;
            LabelCommand.Visibility = Visibility.Hidden;
            TextBoxCommand.Visibility = Visibility.Hidden;
            LabelAlternateOkText.Visibility = Visibility.Hidden;
            LabelAlternateErrorText.Visibility = Visibility.Hidden;
            TextBoxAlternateOkText.Visibility = Visibility.Hidden;
            TextBoxAlternateErrorText.Visibility = Visibility.Hidden;
            CheckBoxShowUniversalWindow.Visibility = Visibility.Hidden;
            ImageRunCommand.Visibility = Visibility.Hidden;
            ButtonDeviceManager.Visibility = Visibility.Hidden;
            ButtonDevices.Visibility = Visibility.Hidden;
            ButtonRegistry.Visibility = Visibility.Hidden;
            ButtonEventlog.Visibility = Visibility.Hidden;
            ButtonCertificates.Visibility = Visibility.Hidden;
            ButtonMmcUser.Visibility = Visibility.Hidden;
            ButtonMmcComputer.Visibility = Visibility.Hidden;
            // The update duration note is shown only by the updatesinstalled block.
            TextBoxCheckDuration.Visibility = Visibility.Hidden;
        }

        //---------------------------------------------------------------------

        private void FelderFuellen()
        {
            // Copies the stored check at MyChecks[nr] into every input, independent of type. The
            // whole copy sits in one try block: an exception on any line stops the copy there and
            // is swallowed, so later fields keep their XAML values. ExplainText is the only value
            // tested for null before Replace is called on it, and its [newline] markers become
            // Environment.NewLine again.
            try
            {
                TextBoxTitle.Text = myMainWindow.MyChecks[nr].LabelDescText;
                // Thresholds arrive as number strings such as "-1". Since the boxes are then never
                // empty, the constructor's threshold defaults do not apply to existing checks.
                TextBoxWarning.Text = myMainWindow.MyChecks[nr].WarningValue.ToString();
                TextBoxError.Text = myMainWindow.MyChecks[nr].ErrorValue.ToString();
                TextBoxExplainHeadline.Text = myMainWindow.MyChecks[nr].ExplainHeadline;
                // Example: a stored "A[newline]B" is shown as two lines. Without this call the
                // markers would appear literally, and the next save would keep them as they are.
                if (myMainWindow.MyChecks[nr].ExplainText != null) TextBoxExplainText.Text = myMainWindow.MyChecks[nr].ExplainText.Replace("[newline]", Environment.NewLine);
                TextBoxDrives.Text = myMainWindow.MyChecks[nr].Drives;
                TextBoxDevices.Text = myMainWindow.MyChecks[nr].Devices;
                TextBoxHost.Text = myMainWindow.MyChecks[nr].Host;
                TextBoxTcpPort.Text = myMainWindow.MyChecks[nr].TcpPort;
                TextBoxServices.Text = myMainWindow.MyChecks[nr].Service;
                TextBoxProcess.Text = myMainWindow.MyChecks[nr].Process;
                TextBoxAdGroup.Text = myMainWindow.MyChecks[nr].AdGroup;
                TextBoxRegistryKey.Text = myMainWindow.MyChecks[nr].RegistryKey;
                TextBoxRegistryName.Text = myMainWindow.MyChecks[nr].RegistryAttribute;
                TextBoxRegistryExpected.Text = myMainWindow.MyChecks[nr].RegistryExpected;
                TextBoxFilename.Text = myMainWindow.MyChecks[nr].Filename;
                TextBoxFileContent.Text = myMainWindow.MyChecks[nr].FileContent;
                TextBoxEventlogTimerange.Text = myMainWindow.MyChecks[nr].EventlogTimerange;
                TextBoxEventlogIds.Text = myMainWindow.MyChecks[nr].EventlogIds;
                // The combo boxes receive the stored display text, the same text that
                // ButtonOK_Click saved from them.
                ComboBoxEventlogType.Text = myMainWindow.MyChecks[nr].EventlogType;
                ComboBoxEventlogSeverity.Text = myMainWindow.MyChecks[nr].EventlogSeverity;
                TextBoxFoldername.Text = myMainWindow.MyChecks[nr].Foldername;
                TextBoxCommand.Text = myMainWindow.MyChecks[nr].Command;
                TextBoxExpectedText.Text = myMainWindow.MyChecks[nr].ExpectedText;
                TextBoxAlternateOkText.Text = myMainWindow.MyChecks[nr].AlternateOkText;
                TextBoxAlternateErrorText.Text = myMainWindow.MyChecks[nr].AlternateErrorText;
                TextBoxWebsite1.Text = myMainWindow.MyChecks[nr].Url1;
                TextBoxWebsite2.Text = myMainWindow.MyChecks[nr].Url2;
                TextBoxWebsite3.Text = myMainWindow.MyChecks[nr].Url3;
                TextBoxTextLink1.Text = myMainWindow.MyChecks[nr].ExplainLink1Text;
                TextBoxTextLink2.Text = myMainWindow.MyChecks[nr].ExplainLink2Text;
                TextBoxTextLink3.Text = myMainWindow.MyChecks[nr].ExplainLink3Text;
                TextBoxTextProgram1.Text = myMainWindow.MyChecks[nr].ExplainLink1Program;
                TextBoxTextProgram2.Text = myMainWindow.MyChecks[nr].ExplainLink2Program;
                TextBoxTextProgram3.Text = myMainWindow.MyChecks[nr].ExplainLink3Program;
                // The checkboxes receive plain bools, so after loading they are never
                // indeterminate.
                CheckBoxButtonAlways.IsChecked = myMainWindow.MyChecks[nr].AlwaysShowExplainButton;
                CheckBoxLargeWindow.IsChecked = myMainWindow.MyChecks[nr].LargeWindow;
                CheckBoxShowUniversalWindow.IsChecked = myMainWindow.MyChecks[nr].ShowUniversalWindow;
                CheckBoxRevers.IsChecked = myMainWindow.MyChecks[nr].Reverse;
                TextBoxWindowTitle.Text = myMainWindow.MyChecks[nr].WindowTitle;
                TextBoxWlan.Text = myMainWindow.MyChecks[nr].Wlans;
                TextBoxCertificate.Text = myMainWindow.MyChecks[nr].Certificates;
            }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ImageInfoDrives_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // This icon serves two types, and its text depends on the current type; for any other
            // type nothing is shown. The last argument is the help box height in lines, here 7
            // lines for 140 units.
            if (type == "drivesexist") ShowHelpText(ImageInfoDrives, myMainWindow.gls("\\fs18 \\b \\par Laufwerke \\par \\b0 Geben Sie ein oder mehrere Laufwerke an, deren Vorhandensein überprüft werden soll. Dabei kann es sich auch um Netzlaufwerke handeln. Trennen Sie mehrere Laufwerke durch Komma.\\par \\par Beispiel: H:,O:,P:"), 7);
            if (type == "harddisk") ShowHelpText(ImageInfoDrives, myMainWindow.gls("\\fs18 \\b \\par Festplattenplatz \\par \\b0 Geben Sie ein Laufwerk an, dessen Speicherplatz überprüft werden soll. Es kann sich dabei auch um einen Wechseldatenträger oder ein Netzlaufwerk handeln.\\par \\par Beispiel: C:"), 7);
        }

        //---------------------------------------------------------------------

        private void ImageInfoService_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The service help is 7 lines tall. Like the other help texts, it is an RTF fragment
            // that gls may replace with a translated version.
            ShowHelpText(ImageInfoService, myMainWindow.gls("\\fs18 \\b \\par Dienst \\par \\b0 Geben Sie den Namen eines Dienstes an. Dabei kann sowohl der Anzeigename als auch der Systemname verwendet werden.\\par \\par Beispiel 1: Druckwarteschlange \\par Beispiel 2: spooler"), 7);
        }

        //---------------------------------------------------------------------

        private void ImageInfoFileContent_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // At 15 lines this is one of the taller boxes, 300 units high, because the text lists
            // three examples of the && and || operators.
            ShowHelpText(ImageInfoFileContent, myMainWindow.gls("\\fs18 \\b \\par Datei-Inhalt \\par \\b0 Geben Sie einen Text ein, dessen Vorhandensein in der Datei überprüft werden soll. Groß/Kleinschreibung spielt dabei keine Rolle. Soll nach mehreren Wörtern gesucht werden, können Sie diese mit && oder || verketten.\\par \\par Beispiel 1: \\par Alarm --> Sucht nach 'Alarm'. Trifft zu, wenn das Wort vorhanden ist.\\par \\par Beispiel 2: \\par Error||Fehler --> Sucht nach 'Error' oder 'Fehler'. Trifft zu, wenn mindestens eins der beiden Wörter vorhanden ist.\\par \\par Beispiel 3: \\par Tag&&Nacht --> Sucht nach 'Tag' und 'Nacht'. Trifft zu, wenn beide Wörter in der Datei enthalten sind."), 15);
        }

        //---------------------------------------------------------------------

        private void ImageInfoEventlog_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The eventlog help uses 13 lines, or 260 units.
            ShowHelpText(ImageInfoEventlog, myMainWindow.gls("\\fs18 \\b \\par Ereignisanzeige \\par \\b0 Geben Sie ein oder mehrere Ereignis-IDs an (durch Komma getrennt), nach denen in der Ereignisanzeige gesucht werden soll. Verwenden Sie den Stern * für alle. Der Zustand 'Fehler' ist dann gegeben, wenn das Ereignis gefunden wird. \\par \\par Beispiel 1: \\par 35 --> Sucht nach Ereignis-ID 35. \\par \\par Beispiel 2: \\par 98,7011 --> Sucht nach Ereignis-ID 98 und 7011. Trifft zu, wenn mindestens eine der beiden IDs im angegebenen Zeitraum aufgetreten ist."), 13);
        }

        //---------------------------------------------------------------------

        private void ImageInfoUniversalCommand_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // In these RTF strings each C# "\\\\" becomes the RTF escape for one backslash, so the
            // example path shows a single backslash. The text needs 18 lines, or 360 units.
            ShowHelpText(ImageInfoUniversalCommand, myMainWindow.gls("\\fs18 \\b \\par Befehl \\par \\b0 Geben Sie hier einen Kommandozeilen-Befehl ein, der ausgeführt werden soll. Die Ausgabe des Befehls wird mit dem Text aus dem Feld 'Erwarteter Wert' verglichen. Abhängig vom Ergebnis gilt der Check als erfolgreich oder nicht erfolgreich. \\par Es kann auch eine Batch-, VBS- oder Powershell-Datei aufgerufen werden, um deren Ergebnis auszuwerten. Sie können Ihre Datei im %files%-Ordner erstellen und mit der %files%-Variable darauf zugreifen (s. Beispiel 4). \\par \\par Beispiel 1: \\par ping 10.5.1.1 \\par \\par Beispiel 2: \\par netsh.exe advfirewall show domainprofile \\par \\par Beispiel 3: \\par cscript.exe /NoLogo MeineVbsDatei.vbs \\par \\par Beispiel 4: \\par powershell.exe %files%\\\\MeinePowershellDatei.ps1"), 18);
        }

        //---------------------------------------------------------------------

        private void ImageInfoUniversalExpected_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // This is the tallest help box: 22 lines, 440 units, for the matching rules and the
            // REGEX: prefix of the expected text.
            ShowHelpText(ImageInfoUniversalExpected, myMainWindow.gls("\\fs18 \\b \\par Erwarteter Wert \\par \\b0 Geben Sie hier einen Text an, dessen Vorhandensein in der Ausgabe des Befehls überprüft wird. Möglich sind einfache Texte wie 'Fehler' oder 'eingeschaltet'. Die Groß-/Kleinschreibung wird hier nicht beachtet. Eine ODER-Verknüpfung ist mit '||' möglich, eine UND-Verknüpfung mit '&&'. Außerdem sind reguläre Ausdrücke (Regular Expressions) erlaubt. Stellen Sie dafür ein REGEX: voran.  \\par \\par Beispiel 1: \\par Fehler \\par \\par Beispiel 2: \\par Fehler||Error \\par \\par Beispiel 3: \\par Fehler&&Speicherplatz \\par \\par Beispiel 4: \\par REGEX:Fehler.*Speicherplatz \\par \\par In Beispiel 4 wird nach einem String gesucht, der das Wort 'Fehler' enthält, danach können beliebig viele Zeichen folgen, worauf das Wort 'Speicherplatz' folgt. Mit regulären Ausdrücken kann jede beliebige Zeichenfolge beschrieben werden, s. zum Beispiel Wikipedia --> Regulärer Ausdruck."), 22);
        }

        //---------------------------------------------------------------------

        private void ImageInfoWindowExists_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The window title help uses 14 lines and describes the comma-separated list with
            // leading and trailing wildcards.
            ShowHelpText(ImageInfoWindowExists, myMainWindow.gls("\\fs18 \\b \\par Fenstertitel \\par \\b0 Geben Sie hier den Titel eines Fensters an, dessen Vorhandensein überprüft werden soll. Die Groß-/Kleinschreibung wird hier nicht beachtet. Wildcard * darf am Anfang und am Ende verwendet werden. Geben Sie mehrere Fenstertitel durch Komma getrennt an, die alle existieren sollen. \\par \\par Beispiel 1: \\par Präsentation1.pptx - PowerPoint \\par \\par Beispiel 2: \\par Präsentation1.pptx* \\par \\par Beispiel 3: \\par Präsentation1.pptx*,Kalkulation.xlsx - Excel"), 14);
        }

        //---------------------------------------------------------------------

        private void ImageInfo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hides the shared help box whichever info icon raised the event, so one leave handler
            // covers all icons.
            HideHelpText();
        }

        //---------------------------------------------------------------------

        private void ShowHelpText(Image MyImage, string MyText, int MyLines)
        {
            // The height is 20 units per line: 9 lines give 180. A literal backslash-r in the text
            // is turned into a real carriage return before RTF parsing.
            RichTextBoxInfo.Height = MyLines * 20;
            MyText = MyText.Replace("\\r", "\r");

            Thickness myMargin = MyImage.Margin;

            // The box opens 20 units right of and 20 below the icon. If that would overflow the
            // window, it is pulled left. With a 400-wide box, an icon at left 600 and a window 800
            // wide, 620 + 400 exceeds 800, so left becomes 800 - 400 - 18 = 382.
            double myLeft = myMargin.Left + 20;
            if (myLeft + RichTextBoxInfo.Width > this.Width)
            {
                myLeft = this.Width - RichTextBoxInfo.Width - 18;
            }

            RichTextBoxInfo.Margin = new Thickness(myLeft, myMargin.Top + 20, 0, 0);
            RichTextBoxInfo.Visibility = Visibility.Visible;

            // The old help text is cleared, then the RTF string is loaded as UTF-8 bytes into the
            // selection, which is now the whole empty document.
            RichTextBoxInfo.Document.Blocks.Clear();
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(MyText));
            RichTextBoxInfo.Selection.Load(stream, DataFormats.Rtf);
        }

        //---------------------------------------------------------------------

        private void HideHelpText()
        {
            // Only visibility changes. The content stays until the next ShowHelpText call clears
            // it.
            RichTextBoxInfo.Visibility = Visibility.Hidden;
        }

        //---------------------------------------------------------------------

        private void ImageInfoExplanation_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The explanation help uses 9 lines. Its icon moves 20 units right for other
            // languages, as set in the constructor.
            ShowHelpText(ImageInfoExplanation, myMainWindow.gls("\\fs18 \\b \\par Erklärung \\par \\b0 Diese Erklärung wird dem Benutzer angezeigt, falls bei einem Check eine Warnung oder ein Fehler erkannt wurde. \\par  \\par Sie haben die Möglichkeit, bis zu drei Links zu Programmen oder Websites anzugeben.\\par \\par Aktivieren Sie 'Erklärungsbutton immer einblenden', wenn der Erklärungsbutton auch bei erfolgreichem Check angezeigt werden soll."), 9);
        }

        //---------------------------------------------------------------------

        private void ImageInfoDevices_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The device help uses 8 lines.
            ShowHelpText(ImageInfoDevices, myMainWindow.gls("\\fs18 \\b \\par Gerät \\par \\b0 Geben Sie den Namen eines Gerätes an, dessen Vorhandensein überprüft werden soll. Dabei können Sie jeden beliebigen Text, der im Gerätemanager oder im DeviceTool angezeigt wird, angeben. Es können mehrere Geräte durch Komma getrennt angegeben werden.\\par \\par Beispiel 1: Samsung SSD 840 EVO 250G\\par Beispiel 2: Vid_5276&Pid_52a4"), 8);
        }

        //---------------------------------------------------------------------

        private void ImageInfoInternetConnection_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The website help uses 6 lines; it says one answering website is enough, which
            // matches the single required website in ButtonOK_Click.
            ShowHelpText(ImageInfoInternetConnection, myMainWindow.gls("\\fs18 \\b \\par Websites \\par \\b0 Geben Sie bis zu 3 Websites an, deren Erreichbarkeit überprüft werden soll. Sobald eine Website antwortet, gilt der Test als bestanden. \\par \\par Beispiel: www.bing.de"), 6);
        }

        //---------------------------------------------------------------------

        private void ImageInfoPing_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The ping help uses 8 lines.
            ShowHelpText(ImageInfoPing, myMainWindow.gls("\\fs18 \\b \\par Ping \\par \\b0 Geben Sie eine Netzwerkadresse an, auf die ein Ping ausgeführt werden soll. Es kann sich dabei um einen Hostnamen oder eine IP-Adresse handeln. \\par \\par Beispiel 1: Fileserver1 \\par Beispiel 2: 10.5.1.1"), 8);
        }

        //---------------------------------------------------------------------

        private void ImageInfoProcess_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The process help uses 7 lines and repeats the rule to omit .exe that ButtonOK_Click
            // states too.
            ShowHelpText(ImageInfoProcess, myMainWindow.gls("\\fs18 \\b \\par Prozess \\par \\b0 Geben Sie einen Prozessnamen an, dessen Vorhandensein überprüft werden soll. Verwenden Sie den Namen ohne die Endung .exe. \\par \\par Beispiel 1: excel \\par Beispiel 2: notepad "), 7);
        }

        //---------------------------------------------------------------------

        private void ImageInfoCertificate_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The certificate help uses 11 lines.
            ShowHelpText(ImageInfoCertificate, myMainWindow.gls("\\fs18 \\b \\par Zertifikat \\par \\b0 Geben Sie ein Zertifikat an, dessen Vorhandensein überprüft werden soll. Klicken Sie auf 'Zertifikate', um sich die Zertifikate anzeigen zu lassen. Groß-/Kleinschreibung ist nicht relevant. Variable %computername% kann verwendet werden. Wildcard * am Anfang und am Ende ist erlaubt. \\par \\par Beispiel 1: CN=DigiCert Global Root G2, OU=www.digicert.com, O=DigiCert Inc, C=US \\par \\par Beispiel 2: CN=DigiCert Global Root G2* "), 11);
        }

        //---------------------------------------------------------------------

        private void ImageInfoWlan_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The WLAN help uses 11 lines.
            ShowHelpText(ImageInfoWlan, myMainWindow.gls("\\fs18 \\b \\par WLAN \\par \\b0 Geben Sie ein oder mehrere WLAN SSIDs an (durch Komma getrennt), deren Vorhandensein überprüft werden soll. Klicken Sie auf 'WLANs', um die aktuell verfügbaren WLANs anzuzeigen. Groß-/Kleinschreibung ist nicht relevant. Wildcard * am Anfang und am Ende ist erlaubt. \\par \\par Beispiel 1: Enterprise_WLAN* \\par \\par Beispiel 2: Enterprise_WLAN,Guest_WLAN "), 11);
        }

        //---------------------------------------------------------------------

        private void ImageInfoRegistryKey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The doubled backslashes in the registry paths become single backslashes through the
            // C# and then the RTF escape. The text needs 9 lines.
            ShowHelpText(ImageInfoRegistryKey, myMainWindow.gls("\\fs18 \\b \\par Registry-Schlüssel \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control ein.\\par \\par Beispiel 1: HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\par Beispiel 2: HKLM\\\\SYSTEM\\\\CurrentControlSet\\\\Control"), 9);
        }

        //---------------------------------------------------------------------

        private void ImageInfoRegistryName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The entry name help uses 8 lines.
            ShowHelpText(ImageInfoRegistryName, myMainWindow.gls("\\fs18 \\b \\par Name des Eintrags \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle LastBootSucceeded ein.\\par \\par Beispiel: LastBootSucceeded"), 8);
        }

        //---------------------------------------------------------------------

        private void ImageInfoRegistryExpectedValue_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The expected value help uses 9 lines.
            ShowHelpText(ImageInfoRegistryExpectedValue, myMainWindow.gls("\\fs18 \\b \\par Erwarteter Wert \\par \\b0 Geben Sie einen Registry-Schlüssel an, in dem ein Wert überprüft werden soll. Wenn beispielsweise im Schlüssel \\b HKEY_LOCAL_MACHINE\\\\SYSTEM\\\\CurrentControlSet\\\\Control \\b0 überprüft werden soll, ob der Eintrag \\b LastBootSucceeded \\b0 den Wert \\b 1 \\b0 enthält, tragen Sie an dieser Stelle 1 ein.\\par \\par Beispiel 1: 1 \\par Beispiel 2: de-DE"), 9);
        }

        //---------------------------------------------------------------------

        private void ImageInfoHost_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The host help uses 7 lines.
            ShowHelpText(ImageInfoHost, myMainWindow.gls("\\fs18 \\b \\par Host \\par \\b0 Geben Sie einen Hostnamen oder eine IP-Adresse an, für die ein TCP-Portcheck durchgeführt werden soll.\\par \\par Beispiel 1: Fileserver1 \\par Beispiel 2: 10.100.1.1"), 7);
        }

        //---------------------------------------------------------------------

        private void ImageInfoTcpPort_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The port list takes 17 lines, or 340 units, one line per common port plus heading
            // and examples.
            ShowHelpText(ImageInfoTcpPort, myMainWindow.gls("\\fs18 \\b \\par TCP-Port \\par \\b0 Geben Sie einen TCP-Port an, dessen Erreichbarkeit überprüft werden soll. Häufig verwendet TCP-Ports sind: \\par \\par 21 --> FTP \\par 22 --> SSH \\par 23 --> Telnet \\par 25 --> SMTP \\par 80 --> HTTP \\par 139 --> NetBios \\par 443 --> HTTPS \\par 445 --> SMB \\par 1433 --> MS SQL Server \\par 1521 --> Oracle DB \\par 3389 --> RDP \\par \\par Beispiel 1: 25 \\par Beispiel 2: 443"), 17);
        }

        //---------------------------------------------------------------------

        private void ImageWebsiteUrl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The website URL help uses 6 lines.
            ShowHelpText(ImageInfoWebsiteUrl, myMainWindow.gls("\\fs18 \\b \\par Host \\par \\b0 Geben Sie eine Website an, deren Erreichbarkeit überprüft werden soll.\\par \\par Beispiel 1: www.msn.de \\par Beispiel 2: www.heise.de"), 6);
        }


        //---------------------------------------------------------------------

        private void ImageWebsitePort_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The website port help uses 6 lines.
            ShowHelpText(ImageInfoWebsitePort, myMainWindow.gls("\\fs18 \\b \\par TCP-Port \\par \\b0 Geben Sie einen TCP-Port an, auf dem die Website überprüft werden soll. \\par \\par Beispiel 1: 80 \\par Beispiel 2: 443"), 6);
        }

        //---------------------------------------------------------------------

        private bool CheckWarningAndError()
        {
            // Checks both threshold boxes and reports each bad one, so up to two messages can
            // appear before it returns false. A value fails when it is blank, 0 or below -1, and
            // -1 means "not used". Example: warning "0" and error "-5" give both messages and
            // return false; "-1" and "100" pass. Text that is not an integer is not rejected here;
            // the integer tests near the end of ButtonOK_Click catch it.
            bool ok = true;

            bool IsWarningPositive = true;
            if (myMainWindow.isInteger(TextBoxWarning.Text) == true)
            {
                if (Int32.Parse(TextBoxWarning.Text) == 0) IsWarningPositive = false;
                if (Int32.Parse(TextBoxWarning.Text) < (-1)) IsWarningPositive = false;
            }
            // The blank test works independently of the integer test, so whitespace-only input is
            // rejected even though isInteger may not accept it.
            if (TextBoxWarning.Text.Trim() == "") IsWarningPositive = false;
            if (IsWarningPositive == false)
            {
                MessageBox.Show(myMainWindow.gls("Bitte gültigen Wert für 'Warnung' eingeben. Verwenden Sie -1, falls der Wert nicht berücksichtigt werden soll."));
                ok = false;
            }


            bool IsErrorPositive = true;
            if (myMainWindow.isInteger(TextBoxError.Text) == true)
            {
                if (Int32.Parse(TextBoxError.Text) == 0) IsErrorPositive = false;
                if (Int32.Parse(TextBoxError.Text) < (-1)) IsErrorPositive = false;
            }
            if (TextBoxError.Text.Trim() == "") IsErrorPositive = false;
            // The error value follows the same rules as the warning value, checked separately so
            // both problems are reported at once.
            if (IsErrorPositive == false)
            {
                MessageBox.Show(myMainWindow.gls("Bitte gültigen Wert für 'Fehler' eingeben. Verwenden Sie -1, falls der Wert nicht berücksichtigt werden soll."));
                ok = false;
            }

            // ok is false if either value failed. Callers only return on false, since the messages
            // have already been shown.
            return ok;
        }

        //---------------------------------------------------------------------

        private void ImageInfoAdGroup_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The AD group help uses 10 lines.
            ShowHelpText(ImageInfoAdGroup, myMainWindow.gls("\\fs18 \\b \\par AD-Gruppe \\par \\b0 Geben Sie eine AD-Gruppe an. Beim Check wird überprüft, ob der aktuell angemeldete Benutzer Mitglied dieser Gruppe ist. \\par \\par Beispiel 1: vertrieb \\par Beispiel 2: domain\\\\vertrieb \\par \\par Hinweis: Geben Sie die Gruppe ohne Domäne an, wenn Sie dem Benutzer den 'net group'-Befehl anbieten möchten (s.u.)"), 10);
        }

        //---------------------------------------------------------------------

        private void DoReadOnlySettings()
        {
            // Read-only mode only disables the OK button, so nothing can be written while all
            // fields stay editable for viewing and preview.
            ButtonOK.IsEnabled = false;
        }

        //---------------------------------------------------------------------

        private void TextBlockManual_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hand cursor marks the manual text as clickable, and the leave handler restores
            // the arrow.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        //---------------------------------------------------------------------

        private void TextBlockManual_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        //---------------------------------------------------------------------

        private void TextBlockManual_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string myLink = "";
            string myMarker = "";

            // The manual anchor is the check type, so each type jumps to its own section. An empty
            // type falls back to the speedtest anchor.
            myMarker = gl_Type;
            if (myMarker == "")
            {
                myMarker = "speedtest";
            }

            myLink = myMainWindow.owndir.Replace(@"\", @"/");
            myLink = myLink.Replace(@" ", @"%20");
            myLink = "file:///" + myLink + @"\Manual\PC-Check-Manual.htm#" + myMarker;
            
            try
            {
                // Three browser executables are tried in turn, and each failure moves on to the
                // next one.
                Process.Start("firefox", myLink);
            }
            catch (Exception myex1)
            {
                try
                {
                    Process.Start("chrome", myLink);
                }
                catch (Exception)
                {
                    try
                    {
                        // The third attempt receives the plain folder path with the anchor, not
                        // the file URL.
                        Process.Start("msedge", myMainWindow.owndir + @"\Manual\PC-Check-Manual.htm#" + myMarker);
                    }
                    catch (Exception)
                    {
                        // If all three fail, the message of the first failure is shown, not that
                        // of the last.
                        myMainWindow.msg(myex1.Message); 
                    }
                }
            }
        }

        //---------------------------------------------------------------------

        private void ButtonOpenFile_Click(object sender, RoutedEventArgs e)
        {
            string myResult = "";

            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            bool? result = openFileDialog.ShowDialog();

            if (result == true)
            {
                // The quotes keep a path with spaces as one value. The whole text, quotes
                // included, is what gets stored as Filename.
                myResult = openFileDialog.FileName;
                TextBoxFilename.Text = "\"" + myResult + "\"";
            }
        }

        //---------------------------------------------------------------------

        private void ButtonPicker_Click(object sender, RoutedEventArgs e)
        {
            // One picker dialog serves two types, and gl_Type selects the mode. Any other type
            // does nothing.
            if (gl_Type == "servicerunning")
            {
                PickerDlgBox MyPicker = new PickerDlgBox("service");
                MyPicker.Title = myMainWindow.gls("Dienste");
                MyPicker.ButtonExtra.Content = myMainWindow.gls("Dienste");
                MyPicker.ButtonCancel.Content = myMainWindow.gls("Cancel");
                MyPicker.ShowDialog();
                // A picked service name is wrapped in quotes, while a picked process name is
                // stored as it is.
                if (MyPicker.DialogResult == true) TextBoxServices.Text = "\"" + MyPicker.TextBoxResult.Text + "\"";
            }

            if (gl_Type == "processexists")
            {
                PickerDlgBox MyPicker = new PickerDlgBox("process");
                // The process picker's title and extra button caption are fixed text, not gls
                // lookups.
                MyPicker.Title = "Processes";
                MyPicker.ButtonExtra.Content = "Task Manager";
                MyPicker.ButtonCancel.Content = myMainWindow.gls("Cancel");
                MyPicker.ShowDialog();
                if (MyPicker.DialogResult == true) TextBoxProcess.Text = MyPicker.TextBoxResult.Text;
            }
        }

        //---------------------------------------------------------------------

        private void TextBlockManualExplanation_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string myLink = "";
            string myMarker = "";

            // Uses the same link building and browser fallback as
            // TextBlockManual_MouseLeftButtonDown, but with the fixed anchor for the explanation
            // window.
            myMarker = "explanationwindow";
            
            myLink = myMainWindow.owndir.Replace(@"\", @"/");
            myLink = myLink.Replace(@" ", @"%20");
            myLink = "file:///" + myLink + @"\Manual\PC-Check-Manual.htm#" + myMarker;

            try
            {
                Process.Start("firefox", myLink);
            }
            catch (Exception myex1)
            {
                try
                {
                    Process.Start("chrome", myLink);
                }
                catch (Exception)
                {
                    try
                    {
                        Process.Start("msedge", myMainWindow.owndir + @"\Manual\PC-Check-Manual.htm#" + myMarker);
                    }
                    catch (Exception)
                    {
                        myMainWindow.msg(myex1.Message);
                    }
                }
            }
        }

        //---------------------------------------------------------------------

        private void ButtonPreview_Click(object sender, RoutedEventArgs e)
        {
            // The large-window flag on the main window is set from the checkbox first, so the
            // preview uses the current, unsaved choice.
            myMainWindow.gl_LargeWindow = false;
            if (CheckBoxLargeWindow.IsChecked == true) myMainWindow.gl_LargeWindow = true;

            // The preview receives the current unsaved texts and the check number, which is still
            // 999 for a new check. The nested initializer sets the close button's caption on the
            // dialog's existing ButtonCancel.
            ExplainDlgBox explainDlgBox1 = new ExplainDlgBox(nr, TextBoxExplainHeadline.Text, TextBoxExplainText.Text, TextBoxTextLink1.Text, TextBoxTextProgram1.Text, TextBoxTextLink2.Text, TextBoxTextProgram2.Text, TextBoxTextLink3.Text, TextBoxTextProgram3.Text)
            {
                Title = myMainWindow.gls("Erklärung"),
                ButtonCancel = { Content = myMainWindow.gls("Schließen") }
            };

            explainDlgBox1.ShowDialog();

            // After the preview closes, focus returns to the expected text box, even for types
            // where that box is hidden.
            TextBoxExpectedText.Focus();
        }

        //---------------------------------------------------------------------

        private void ImageRunCommand_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hand cursor marks the run icon as clickable. The leave handler below resets it.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        //---------------------------------------------------------------------

        private void ImageRunCommand_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        //---------------------------------------------------------------------

        private void ImageRunCommand_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // %files% is replaced in three spellings with the Files folder under
                // gl_ConfigShare, then ReplaceVariables handles the remaining placeholders before
                // cmd /k runs the command in a window that stays open. Errors while starting it
                // are ignored.
                string myCommand = TextBoxCommand.Text;
                myCommand = myCommand.Replace(@"%files%", myMainWindow.gl_ConfigShare + @"\Files");
                myCommand = myCommand.Replace(@"%Files%", myMainWindow.gl_ConfigShare + @"\Files");
                myCommand = myCommand.Replace(@"%FILES%", myMainWindow.gl_ConfigShare + @"\Files");
                Process.Start("cmd.exe", "/k " + myMainWindow.ReplaceVariables(myCommand));
            }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonDeviceManager_Click(object sender, RoutedEventArgs e)
        {
            // Errors from starting the tool are ignored, so a missing tool leaves the dialog
            // unchanged. The other tool buttons below follow the same pattern.
            try { Process.Start("devmgmt.msc"); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonRegistry_Click(object sender, RoutedEventArgs e)
        {
            // Opens the registry editor so that keys can be looked up while the registry check is
            // being filled in.
            try { Process.Start("regedit.exe"); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonWlans_Click(object sender, RoutedEventArgs e)
        {
            // Lists the visible wireless networks in a console window that stays open.
            try { Process.Start("cmd.exe", "/k netsh wlan show network"); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonEventlog_Click(object sender, RoutedEventArgs e)
        {
            // Opens the event viewer so that log names and IDs can be looked up.
            try { Process.Start("eventvwr.exe"); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonFilesFolder_Click(object sender, RoutedEventArgs e)
        {
            // The Files folder is built from the main window's path text box, not from
            // gl_ConfigShare as in ImageRunCommand_MouseLeftButtonDown.
            myMainWindow.StartProcess("explorer.exe", myMainWindow.TextBoxPath.Text + @"\Files", false);
        }

        //---------------------------------------------------------------------

        private void ComboBoxVariables_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A variable is inserted only when keyboard focus is on a ComboBoxItem, that is, when
            // the user picked from the open list. Changes made by code while focus is elsewhere,
            // such as the constructor's SelectedIndex = 0, return here.
            object FocusElement = System.Windows.Input.Keyboard.FocusedElement;
            if (FocusElement != null)
            {
                if (FocusElement.GetType().ToString() != "System.Windows.Controls.ComboBoxItem")
                {
                    return;
                }
            }

            string myResult = "";

            string prefix = "";
            string postfix = "";

            // For string items SelectedValue is the string itself. Resetting to the header raises
            // this handler again, and in that nested call the value is the header item.
            myResult = ComboBoxVariables.SelectedValue.ToString();
            ComboBoxVariables.SelectedItem = ComboBoxVariablesItem1;

            // A ComboBoxItem's ToString gives its type name followed by ": " and its content.
            // These comparisons detect the header in both caption forms, so the nested call
            // triggered by the reset inserts nothing.
            if (myResult != "System.Windows.Controls.ComboBoxItem: Variablen" && myResult != "System.Windows.Controls.ComboBoxItem: Variables")
            {
                string myTxt = TextBoxExplainText.Text;

                // The text is split at the caret, and the variable is inserted there and selected.
                // With "ab", caret 1 and "%host%", the result is "a%host%b" with selection start 1
                // and length 6.
                prefix = myTxt.Substring(0, TextBoxExplainText.CaretIndex);
                postfix = myTxt.Substring(TextBoxExplainText.CaretIndex);

                TextBoxExplainText.Text = prefix + myResult + postfix;

                TextBoxExplainText.Focus();
                TextBoxExplainText.SelectionStart = prefix.Length;
                TextBoxExplainText.SelectionLength = myResult.Length;
            }
        }

        //---------------------------------------------------------------------

        private void ImageBold_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Wraps the current selection in bold tags and keeps the tags selected. With "Hello"
            // fully selected, the result is "<b>Hello</b>" with start 0 and length 5 + 7 = 12.
            int myStart = TextBoxExplainText.SelectionStart;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);
            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart + myLength));
            TextBoxExplainText.Text = prefix + "<b>" + mySelection + "</b>" + postfix;
            TextBoxExplainText.Focus();
            TextBoxExplainText.SelectionStart = myStart;
            // 7 is the combined length of "<b>" and "</b>", so the new selection covers the tags
            // too.
            TextBoxExplainText.SelectionLength = myLength + 7;
        }

        //---------------------------------------------------------------------

        private void ImageItalic_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The same wrapping as bold with italic tags, which are also 7 characters in total.
            int myStart = TextBoxExplainText.SelectionStart;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);
            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart + myLength));
            TextBoxExplainText.Text = prefix + "<i>" + mySelection + "</i>" + postfix;
            TextBoxExplainText.Focus();
            TextBoxExplainText.SelectionStart = myStart;
            TextBoxExplainText.SelectionLength = myLength + 7;
        }

        //---------------------------------------------------------------------

        private void ImageUnderline_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The same wrapping with underline tags, again 7 characters added to the selection
            // length.
            int myStart = TextBoxExplainText.SelectionStart;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);
            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart + myLength));
            TextBoxExplainText.Text = prefix + "<u>" + mySelection + "</u>" + postfix;
            TextBoxExplainText.Focus();
            TextBoxExplainText.SelectionStart = myStart;
            TextBoxExplainText.SelectionLength = myLength + 7;
        }

        //---------------------------------------------------------------------

        private void ImageLink_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This starts at the caret index, and any selected text becomes the link text.
            int myStart = TextBoxExplainText.CaretIndex;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);
            // With nothing selected, a placeholder text goes into the anchor so the tag is never
            // empty.
            if (mySelection == "") mySelection = "My text";

            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart + myLength));

            string myResult = "";

            AddLinkDlgBox myAddLinkDlgBox = new AddLinkDlgBox();
            myAddLinkDlgBox.Title = myMainWindow.gls("Link hinzufügen");
            myAddLinkDlgBox.ComboBoxColor.Visibility = Visibility.Hidden;
            myAddLinkDlgBox.TextBoxLink.Text = "<a href=\"https://intranet.mydomain.com/MyPage.html\" target=\"_blank\">" + mySelection + "</a>";
            myAddLinkDlgBox.ButtonPicture.Visibility = Visibility.Hidden;
            // Nine characters skip the opening tag and quote, and 41 is the length of the
            // placeholder address, so the user can type over the address straight away.
            myAddLinkDlgBox.TextBoxLink.SelectionStart = 9;
            myAddLinkDlgBox.TextBoxLink.SelectionLength = 41;
            myAddLinkDlgBox.TextBoxLink.Focus();
            myAddLinkDlgBox.ButtonCancel.Content = myMainWindow.gls("Cancel");
            myAddLinkDlgBox.TextBlockMoreColors.Visibility = Visibility.Hidden;
            myAddLinkDlgBox.ShowDialog();

            // On cancel the explanation stays unchanged. On OK the edited tag replaces the
            // selection and is selected.
            if (myAddLinkDlgBox.DialogResult == true)
            {
                myResult = myAddLinkDlgBox.TextBoxLink.Text;

                TextBoxExplainText.Text = prefix + myResult + postfix;
                TextBoxExplainText.Focus();
                TextBoxExplainText.SelectionStart = myStart;
                TextBoxExplainText.SelectionLength = myResult.Length;
            }

        }

        //---------------------------------------------------------------------

        private void ImagePicture_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The image tag is inserted at the caret, and the postfix starts at the caret, so any
            // selected text stays after the inserted tag.
            int myStart = TextBoxExplainText.CaretIndex;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);

            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart));

            string myResult = "";

            AddLinkDlgBox myAddLinkDlgBox = new AddLinkDlgBox();
            myAddLinkDlgBox.Title = myMainWindow.gls("Bild hinzufügen");
            myAddLinkDlgBox.ComboBoxColor.Visibility = Visibility.Hidden;
            myAddLinkDlgBox.ButtonPicture.Content = myMainWindow.gls("Bild auswählen");
            myAddLinkDlgBox.ButtonCancel.Content = myMainWindow.gls("Cancel");
            // The template points into the %files% folder, the same folder that
            // ButtonFilesFolder_Click opens.
            myAddLinkDlgBox.TextBoxLink.Text = "<img src=\"%files%\\MyPicture.png\">";
            myAddLinkDlgBox.TextBlockMoreColors.Visibility = Visibility.Hidden;
            myAddLinkDlgBox.ShowDialog();

            if (myAddLinkDlgBox.DialogResult == true)
            {
                myResult = myAddLinkDlgBox.TextBoxLink.Text;

                TextBoxExplainText.Text = prefix + myResult + postfix;
                TextBoxExplainText.Focus();
                TextBoxExplainText.SelectionStart = myStart;
                TextBoxExplainText.SelectionLength = myResult.Length;
            }
        }

        //---------------------------------------------------------------------

        private void ImageColor_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The selected text is wrapped in a color span, and the postfix starts after the
            // selection, so the span replaces it.
            int myStart = TextBoxExplainText.CaretIndex;
            int myLength = TextBoxExplainText.SelectionLength;

            string mySelection = TextBoxExplainText.Text.Substring(myStart, myLength);
            string myTxt = TextBoxExplainText.Text;

            string prefix = myTxt.Substring(0, myStart);
            string postfix = myTxt.Substring((myStart + mySelection.Length));

            string myResult = "";

            AddLinkDlgBox myAddLinkDlgBox = new AddLinkDlgBox();
            myAddLinkDlgBox.Title = myMainWindow.gls("Farbe");
            myAddLinkDlgBox.TextBoxLink.Text = "<span style=\"color:Red\">" + mySelection + "</span>";
            myAddLinkDlgBox.ButtonPicture.Visibility = Visibility.Hidden;
            // 19 characters skip the span's opening up to the color name, and 3 is the length of
            // "Red", so the user can type a different color over it.
            myAddLinkDlgBox.TextBoxLink.SelectionStart = 19;
            myAddLinkDlgBox.TextBoxLink.SelectionLength = 3;
            myAddLinkDlgBox.TextBoxLink.Focus();
            myAddLinkDlgBox.TextBlockMoreColors.Text = myMainWindow.gls("Mehr Farben");
            myAddLinkDlgBox.ButtonCancel.Content = myMainWindow.gls("Cancel");
            // The selected text is also handed to the dialog's helper label.
            myAddLinkDlgBox.LabelHelper.Content = mySelection;
            myAddLinkDlgBox.ShowDialog();

            if (myAddLinkDlgBox.DialogResult == true)
            {
                myResult = myAddLinkDlgBox.TextBoxLink.Text;

                TextBoxExplainText.Text = prefix + myResult + postfix;
                TextBoxExplainText.Focus();
                TextBoxExplainText.SelectionStart = myStart;
                TextBoxExplainText.SelectionLength = myResult.Length;
            }
        }

        //---------------------------------------------------------------------

        private void ImageArrowDown_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The explanation box grows to 244 units, and the up arrow appears so the box can be
            // shrunk again.
            TextBoxExplainText.Height = 244;
            ImageArrowUp.Visibility = Visibility.Visible;
        }

        //---------------------------------------------------------------------

        private void ImageArrowUp_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Back to the compact height of 105 units, with the up arrow hidden again.
            TextBoxExplainText.Height = 105;
            ImageArrowUp.Visibility = Visibility.Hidden;
        }

        //---------------------------------------------------------------------

        private void ImageBack_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Undo and redo use the text box's own history, which also covers the programmatic
            // Text replacements made by the tag buttons.
            TextBoxExplainText.Undo();
        }

        //---------------------------------------------------------------------

        private void ImageForward_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TextBoxExplainText.Redo();
        }

        //---------------------------------------------------------------------

        private void ButtonCertificates_Click(object sender, RoutedEventArgs e)
        {
            try { 
                // First PC-Check-Cmd.exe writes the certificate list into MyCertificates.txt under
                // gl_LocalConfigShare, then notepad opens that file. Both paths are quoted, and
                // the first call passes true as its third argument while the second passes false.
                myMainWindow.StartProcess(myMainWindow.owndir + @"\bin\PC-Check-Cmd.exe", "certificates \"" + myMainWindow.gl_LocalConfigShare + "\\MyCertificates.txt\"", true);
                myMainWindow.StartProcess("notepad.exe", "\"" + myMainWindow.gl_LocalConfigShare + "\\MyCertificates.txt\"", false);
            }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonMmcUser_Click(object sender, RoutedEventArgs e)
        {
            // The user certificate console is started through cmd /c, as is the computer console
            // in the next handler.
            try { myMainWindow.StartProcess("cmd.exe", "/c certmgr.msc", false); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonMmcComputer_Click(object sender, RoutedEventArgs e)
        {
            try { myMainWindow.StartProcess("cmd.exe", "/c certlm.msc", false); }
            catch (Exception) { }
        }

        //---------------------------------------------------------------------

        private void ButtonDevices_Click(object sender, RoutedEventArgs e)
        {
            // MyDevices.txt is opened only if it exists. Otherwise a message explains how to
            // create it from the main window.
            if (File.Exists(myMainWindow.gl_LocalConfigShare + @"\MyDevices.txt") == true)
            {
                myMainWindow.StartProcess("notepad.exe", myMainWindow.gl_LocalConfigShare + @"\MyDevices.txt", false);
            }
            else
            {
                MessageBox.Show(myMainWindow.gls("Datei MyDevices.txt ist noch nicht vorhanden. Bitte klicken Sie einmal im Hauptfenster auf 'Konfiguration testen', um sie zu erzeugen."));
            }
        }
    }
}
