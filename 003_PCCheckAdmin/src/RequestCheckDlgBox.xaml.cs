using System.Windows;

namespace PC_Check_Admin
{
    /// <summary>
    /// Asks whether a background check (optionally with speed test) is requested from the client.
    /// </summary>
    public partial class RequestCheckDlgBox : Window
    {
        public RequestCheckDlgBox()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
