/*
 * Two WPF dialogs owned by the main window. AdminActionDlgBox takes a computer name and a user
 * name, either of which the caller can disable. When only one box is enabled and it is empty, OK
 * is refused. Otherwise it writes the trimmed names of the enabled boxes into the main window's
 * AktuellerPC and AktuellerUser and closes with true. Its user button opens UsersSearchDlgBox and
 * copies a chosen name back into the user box. UserInfoDlgBox only sets its owner and closes with
 * false on Escape or Cancel.
 */
using System;
using System.Linq;
using System.Windows;
using System.DirectoryServices.AccountManagement;
using System.Windows.Controls;
using System.Windows.Input;
namespace PC_Check_Admin
{
    public partial class AdminActionDlgBox : Window
    {
        /// <summary>
        /// The cast runs when the dialog is constructed, so the application's main window must
        /// already be a MainWindow, or construction throws InvalidCastException.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;
        public AdminActionDlgBox(string MyComputer, string MyUser, bool MyDisableComputerTextBox, bool MyDisableUserTextBox)
        {
            // Owner is set before InitializeComponent, so the dialog opens tied to the main window
            // and stays in front of it.
            Owner = Application.Current.MainWindow;
            InitializeComponent();

            TextBoxComputer.Text = MyComputer;
            TextBoxUser.Text = MyUser;
            if (MyDisableComputerTextBox == true)
            {
                // A disabled box is cleared and not used by the command. ButtonOK_Click does not
                // store it, so the main window keeps its current name.
                TextBoxComputer.Text = "";
                TextBoxComputer.IsEnabled = false;
            }
            if (MyDisableUserTextBox == true)
            {
                TextBoxUser.Text = "";
                TextBoxUser.IsEnabled = false;
                ButtonUsers.IsEnabled = false;
            }

            // Without domain support the search button stays disabled even when the user box is
            // enabled. The user must then type the name.
            if (myMainWindow.gl_DomainSupport == false)
            {
                ButtonUsers.IsEnabled = false;
            }
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Setting DialogResult closes a window opened with ShowDialog. The caller sees
                // false, the same as Cancel.
                DialogResult = false;
            }
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // The empty-input checks apply only when exactly one box is enabled. For example, with
            // the computer box disabled and the user box holding "  ", Trim gives "" and the
            // message is shown. When both boxes are enabled, neither is checked.
            if (TextBoxComputer.IsEnabled == false && TextBoxUser.IsEnabled == true && TextBoxUser.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Benutzernamen eingeben."));
                return;
            }
            if (TextBoxComputer.IsEnabled == true && TextBoxUser.IsEnabled == false && TextBoxComputer.Text.Trim() == "")
            {
                MessageBox.Show(myMainWindow.gls("Bitte Computernamen eingeben."));
                return;
            }
            // The trimmed text of an enabled box is stored, and the callers read the trimmed box.
            // These values are only set when the dialog closes with OK.
            TextBoxComputer.Text = TextBoxComputer.Text.Trim();
            TextBoxUser.Text = TextBoxUser.Text.Trim();
            if (TextBoxComputer.IsEnabled == true)
            {
                myMainWindow.AktuellerPC = TextBoxComputer.Text;
            }
            if (TextBoxUser.IsEnabled == true)
            {
                myMainWindow.AktuellerUser = TextBoxUser.Text;
            }
            // Closing with true only after both stores lets callers read AktuellerPC and
            // AktuellerUser right after ShowDialog returns true.
            DialogResult = true;
            return;
        }
        private void TextBoxUser_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBoxUser.SelectAll();
        }
        private void TextBoxComputer_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBoxComputer.SelectAll();
        }
        private void ButtonUsers_Click(object sender, RoutedEventArgs e)
        {
            UsersSearchDlgBox MyUserSearchDlgBox = new UsersSearchDlgBox();
            MyUserSearchDlgBox.TextBoxNoDomain.Visibility = Visibility.Hidden;
            // An empty domain user list shows the no-domain notice. It also hides the yellow
            // marker, the refresh text and the in-progress label, which would otherwise suggest a
            // list is on its way.
            if (myMainWindow.gl_DomainUserList.Count < 1)
            {
                MyUserSearchDlgBox.TextBoxNoDomain.Visibility = Visibility.Visible;
                MyUserSearchDlgBox.RectangleYellow.Visibility = Visibility.Hidden;
                MyUserSearchDlgBox.TextBlockRefresh.Visibility = Visibility.Hidden;
                MyUserSearchDlgBox.LabelListInProgress.Visibility = Visibility.Hidden;
            }
            // The captions are set before ShowDialog, because ShowDialog blocks until the search
            // dialog closes.
            MyUserSearchDlgBox.Title = myMainWindow.gls("Suche nach Benutzern");
            MyUserSearchDlgBox.CheckBoxOnlyActive.Content = myMainWindow.gls("Nur aktive Benutzer");
            MyUserSearchDlgBox.LabelListInProgress.Content = myMainWindow.gls("Liste der Domänenbenutzer wird aktuell erzeugt.");
            MyUserSearchDlgBox.TextBlockRefresh.Text = myMainWindow.gls("Aktualisieren");
            MyUserSearchDlgBox.TextBoxNoDomain.Text = myMainWindow.gls("Möglicherweise sind Sie nicht mit einer Domäne verbunden.");
            MyUserSearchDlgBox.ButtonCancel.Content = myMainWindow.gls("Abbrechen");
            MyUserSearchDlgBox.ShowDialog();
            // DialogResult is a nullable bool. A window closed without setting it gives null,
            // which fails the == true test, so the entry is kept.
            if (MyUserSearchDlgBox.DialogResult == true && MyUserSearchDlgBox.TextBoxResult.Text != "")
            {
                // The user name is replaced only when a user was chosen in the search dialog.
                // Cancelling, or OK without a chosen row, keeps the current entry.
                TextBoxUser.Text = MyUserSearchDlgBox.TextBoxResult.Text;
            }
            return;
        }
    }
    public partial class UserInfoDlgBox : Window
    {
        /// <summary>
        /// The dialog has no OK handler of its own here. Escape and Cancel both close it with
        /// false.
        /// </summary>
        public UserInfoDlgBox()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
