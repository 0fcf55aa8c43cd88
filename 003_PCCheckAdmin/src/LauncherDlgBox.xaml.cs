using System.Windows;

namespace PC_Check_Admin
{
    /// <summary>
    /// Status of a check requested in the background (RequestCheck). The main window's 2 s timer
    /// appends to TextBoxStatus, shows ImageOK or ImageError and closes the dialog.
    /// </summary>
    public partial class LauncherDlgBox : Window
    {
        public LauncherDlgBox(string MyComputer)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            TextBoxStatus.Text = "Computer: " + MyComputer;
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
