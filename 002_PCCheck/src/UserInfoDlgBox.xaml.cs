/*
 * Shows an information dialog owned by the main window. Both Cancel and the Esc key close it by
 * setting DialogResult to false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace PC_Check
{
    /// <summary>
    /// Interaction logic for UserInfoDlgBox.xaml
    /// </summary>
    public partial class UserInfoDlgBox : Window
    {
        // Konstruktor
        public UserInfoDlgBox()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        // Key Esc
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys fall through without being marked as handled.
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }

        // Button Cancel
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
