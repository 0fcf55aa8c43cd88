/*
 * Asks for a name: OK closes with true only when TextBoxName is not blank, otherwise a message
 * keeps the dialog open, and Cancel or Escape close with false.
 */
using System.Windows;
using System.Windows.Input;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für RenameFileDlgBox.xaml
    /// </summary>
    public partial class RenameFileDlgBox : Window
    {
        public RenameFileDlgBox()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only input counts as empty.
            if (TextBoxName.Text.Trim() == "")
            {
                MessageBox.Show("Please specify a name.");
                return;
            }
            else
            {
                DialogResult = true;
            }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }
    }
}
