/*
 * A dialog whose Cancel button closes it with a false result, and whose GA text block shows a hand
 * cursor while the mouse is over it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PC_Check
{
    /// <summary>
    /// Interaction logic for RebootDlgBox.xaml
    /// </summary>
    public partial class RebootDlgBox : Window
    {
        public RebootDlgBox()
        {
            InitializeComponent();
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void TextBlockGA_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void TextBlockGA_MouseEnter(object sender, MouseEventArgs e)
        {
            // The cursor is set on the whole window, not just the text block, so MouseLeave has to
            // put the arrow back.
            this.Cursor = Cursors.Hand;
        }
        private void TextBlockGA_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
    }
}
