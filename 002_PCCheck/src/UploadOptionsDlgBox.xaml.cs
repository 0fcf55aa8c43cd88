/*
 * An upload options window owned by the main window. OK sets a true dialog result, and Cancel or
 * Escape set false, which closes it when it was opened with ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PC_Check
{
    /// <summary>
    ///
    /// Upload Options Dialog Box
    ///
    ///</summary>
    public partial class UploadOptionsDlgBox : Window
    {

        public UploadOptionsDlgBox()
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
            // Escape is treated the same as Cancel; no other key is handled here.
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }
        private void TextBoxDescription_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
    }
}
