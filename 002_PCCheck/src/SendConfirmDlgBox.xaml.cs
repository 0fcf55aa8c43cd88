/*
 * A confirmation window owned by the main window. OK returns true, while Cancel or Escape return
 * false, so the caller can branch on the ShowDialog result. Hovering the elements wired to the two
 * mouse handlers switches the window cursor to a hand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PC_Check
{
    /// <summary>
    /// Interaction logic for SendConfirmDlgBox.xaml
    /// </summary>
    public partial class SendConfirmDlgBox : Window
    {

        public SendConfirmDlgBox()
        {
            //Set owner to be the Main Window
            this.Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape gives the same false result as Cancel; no other key is acted on here.
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }
        private void MouseEnterHand1(object sender, MouseEventArgs e)
        {
            // The hand is set on the window rather than the hovered element, so MouseLeaveHand1
            // must reset it to the arrow.
            this.Cursor = Cursors.Hand;
        }
        private void MouseLeaveHand1(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
    }
}
