using System.Windows;
using System.Windows.Input;
using System.Diagnostics;

namespace PC_Check
{
    /// <summary>
    /// Interaction logic for PingDlgBox.xaml
    /// </summary>
    public partial class PingDlgBox : Window
    {
        public PingDlgBox()
        {
            // Fenster soll über der MainWindows angezeigt werden.
            Owner = System.Windows.Application.Current.MainWindow;
            // Owner must be set before showing so CenterOwner can place the dialog.
            InitializeComponent();
        }

#region Button Click

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog and makes ShowDialog return false.
            DialogResult = false;
        }

#endregion

#region TextBox
        /// <summary>
        /// Mouse hovers over Link TextBlock
        /// </summary>
        private void TextBlockTaskmanager_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Mouse leave over Link TextBlock
        /// </summary>
        private void TextBlockTaskmanager_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Link TextBlock Mouse click
        /// </summary>
        private void TextBlockTaskmanager_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs until the console is closed; /c ends cmd only after ping stops, and the dialog
            // keeps no handle to it.
            Process.Start("cmd.exe", "/c ping 10.1.1.2 -t");
        }

#endregion
    }
}
