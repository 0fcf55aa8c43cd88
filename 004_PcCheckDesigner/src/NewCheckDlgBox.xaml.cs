/*
 * Lets the user pick one kind of check from ComboBoxCheck and exposes the chosen kind as a
 * lowercase key in gl_MyType, which the caller reads after the dialog closes with DialogResult
 * true. Each selection change compares the combo's value against the gl_Text_* labels held by the
 * main window. On a match it also fills TextBoxDescription with a description passed through
 * myMainWindow.gls. While the dialog is open the main window's gl_ShowPreMarker flag is off, and
 * the OK, Cancel and Escape handlers switch it back on before setting DialogResult. A text link
 * opens the manual's list of available checks in a browser.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für NewCheckDlgBox.xaml
    /// </summary>
    public partial class NewCheckDlgBox : Window
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this cast of the application's
        /// main window happens as soon as the dialog is created. It throws InvalidCastException if
        /// that window is not a MainWindow.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;

        /// <summary>
        /// Stays empty until a selection matches one of the known labels. A selection with no match
        /// leaves the previous key in place, so a caller reading this after OK can get "" or an
        /// earlier key.
        /// </summary>
        public string gl_MyType = "";

        public NewCheckDlgBox()
        {
            // Setting Owner keeps the dialog above the main window and ties its minimizing and
            // closing to it, as WPF does for owned windows.
            this.Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();
            // The main window's flag stays off for the dialog's lifetime; each of the three
            // closing handlers below sets it back to true.
            this.myMainWindow.gl_ShowPreMarker = false;
            // Initial keyboard focus goes to the check list, so arrow keys change the selection at
            // once.
            this.ComboBoxCheck.Focus();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.myMainWindow.gl_ShowPreMarker = true;
                // Setting DialogResult closes a window shown with ShowDialog and makes ShowDialog
                // return false, so the caller does not use gl_MyType.
                DialogResult = false;
            }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.myMainWindow.gl_ShowPreMarker = true;
            DialogResult = false;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.myMainWindow.gl_ShowPreMarker = true;
            // True makes ShowDialog return true, and the caller then takes the check kind from
            // gl_MyType.
            DialogResult = true;
        }

        private void ComboBoxCheck_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // These are separate ifs, not else-if, so every comparison is evaluated; if two
            // gl_Text_* labels were equal, the later block would win. Only exact string equality
            // counts. The keys are fixed lowercase strings that need not match the label field
            // name, as with gl_Text_RegistryValueIs giving "registryvalue". Example: choosing the
            // entry equal to gl_Text_Ping sets gl_MyType to "ping".
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_CpuUsage)
            {
                this.gl_MyType = "cpuusage";
                // Like every user-visible string in these dialogs, the description is run through
                // myMainWindow.gls before it is shown.
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der die aktuelle Prozessorauslastung überprüft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_HardDisk)
            {
                this.gl_MyType = "harddisk";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der den freien Festplattenplatz überprüft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_UserAccount)
            {
                this.gl_MyType = "useraccount";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der den Account des aktuell angemeldeten Benutzers überprüft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_Universal)
            {
                this.gl_MyType = "universal";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der das Ergebnis eines beliebigen Kommandozeilen-Befehls auswertet.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_FileExists)
            {
                this.gl_MyType = "fileexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob eine bestimmte Datei vorhanden ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_FileContent)
            {
                this.gl_MyType = "filecontent";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob eine bestimmte Datei einen bestimmten Text enthält.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_Eventlog)
            {
                this.gl_MyType = "eventlog";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob bestimmte Ereignisse in der Ereignisanzeige vorhanden sind.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_FolderExists)
            {
                this.gl_MyType = "folderexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob eine bestimmtes Verzeichnis vorhanden ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_FreeRam)
            {
                this.gl_MyType = "freeram";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der den freien Arbeitsspeicher überprüft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_Ping)
            {
                this.gl_MyType = "ping";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der einen Ping auf eine Netzwerkadresse durchführt.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_LastReboot)
            {
                this.gl_MyType = "lastreboot";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, wann der Rechner zum letzten Mal gebootet wurde.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_DrivesExist)
            {
                this.gl_MyType = "drivesexist";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob bestimmte lokale oder Netzlaufwerke vorhanden sind.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_DevicesExist)
            {
                this.gl_MyType = "devicesexist";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Gerät vorhanden und eingeschaltet ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_TcpPort)
            {
                this.gl_MyType = "tcpport";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein Gerät im Netzwerk auf einem bestimmten TCP-Port antwortet.");
            }
            // Ping and PingDefaultgateway are separate labels with separate keys, "ping" and
            // "pingdefaultgateway", so the two checks are told apart only by which label text was
            // selected.
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_PingDefaultgateway)
            {
                this.gl_MyType = "pingdefaultgateway";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der einen Ping auf das Standard-Gateway (Router) durchführt.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_ServiceRunning)
            {
                this.gl_MyType = "servicerunning";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmter Windows-Dienst läuft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_ProcessExists)
            {
                this.gl_MyType = "processexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmter Prozess läuft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_UserInAdGroup)
            {
                this.gl_MyType = "userinadgroup";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob der angemeldete Benutzer Mitglied einer bestimmten Active Directory-Gruppe ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_UserIsLocalAdmin)
            {
                this.gl_MyType = "userislocaladmin";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob der angemeldete Benutzer Mitglied der lokalen Administratorengruppe ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_WebsiteAnswers)
            {
                this.gl_MyType = "websiteanswers";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob eine bestimmte Website antwortet.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_InternetConnection)
            {
                this.gl_MyType = "internetconnection";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der die Internetverbindung überprüft.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_RegistryKeyExists)
            {
                this.gl_MyType = "registrykeyexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein Registry-Schlüssel existiert.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_RegistryValueIs)
            {
                this.gl_MyType = "registryvalue";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein Registry-Eintrag einen bestimmten Wert aufweist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_WindowExists)
            {
                this.gl_MyType = "windowexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Fenster vorhanden ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_UpdatesInstalled)
            {
                this.gl_MyType = "updatesinstalled";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob alle Windows-Updates installiert sind.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_CertificateExists)
            {
                this.gl_MyType = "certificateexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmtes Zertifikat vorhanden ist.");
            }
            if (this.ComboBoxCheck.SelectedValue.ToString() == this.myMainWindow.gl_Text_WlanExists)
            {
                this.gl_MyType = "wlanexists";
                this.TextBoxDescription.Text = this.myMainWindow.gls("Erstellen Sie einen Check, der überprüft, ob ein bestimmtes WLAN vorhanden ist.");
            }
        }

        private void TextBlockManual_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hand cursor on hover marks the manual text block as a link; MouseLeave puts the
            // arrow back.
            this.Cursor = Cursors.Hand;
        }

        private void TextBlockManual_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void TextBlockManual_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string parameter = "";
            parameter = this.myMainWindow.owndir.Replace("\\", "/");
            parameter = parameter.Replace(" ", "%20");
            parameter = "file:///" + parameter + "\\Manual\\PC-Check-Manual.htm#availablechecks";
            // Browsers are tried in a fixed order: Firefox, then Chrome, then Edge. When
            // Process.Start cannot start a name it throws, which moves on to the next browser.
            try
            {
                System.Diagnostics.Process.Start("firefox", parameter);
            }
            catch (System.Exception exp)
            {
                try
                {
                    System.Diagnostics.Process.Start("chrome", parameter);
                }
                catch (System.Exception)
                {
                    try
                    {
                        // Edge gets the plain owndir path plus the anchor, not the converted file
                        // URL built above.
                        System.Diagnostics.Process.Start("msedge", this.myMainWindow.owndir + "\\Manual\\PC-Check-Manual.htm#availablechecks");
                    }
                    catch (System.Exception)
                    {
                        // This runs only when all three starts fail. The message comes from the
                        // first attempt, Firefox, because exp is the outer exception.
                        MessageBox.Show(exp.Message);
                    }
                }
            }
        }
    }
}
