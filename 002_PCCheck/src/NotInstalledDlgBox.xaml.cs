/*
 * A modal notice window owned by the main window. OK closes it with a true dialog result, and
 * Escape closes it with false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PC_Check
{
    /// <summary>
    ///
    /// App NOT Installed... Code Behind
    ///
    /// </summary>
    public partial class NotInstalledDlgBox : Window
    {

        public NotInstalledDlgBox()
        {
            //Set owner to be the Main Window
            this.Owner = Application.Current.MainWindow;
            // The owner is assigned before InitializeComponent, so it is already in place by the
            // time the window can be shown.
            InitializeComponent();
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and returns this value
            // to the caller.
            this.DialogResult = true;
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }
    }
}
