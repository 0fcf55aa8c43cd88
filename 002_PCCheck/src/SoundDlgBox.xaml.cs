/*
 * A sound settings window owned by the main window that returns true on OK and false on Cancel or
 * Escape. Its Success checkbox and Warning combo box are usable only while the Sound checkbox is
 * ticked. The constructor and both Sound check events call one helper that syncs their enabled
 * state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PC_Check
{
    /// <summary>
    ///
    /// Config Setup For Play Sounds... Code Behind
    ///
    /// </summary>
    public partial class SoundDlgBox : Window
    {

        public SoundDlgBox()
        {
            //Set owner to be the Main Window
            this.Owner = Application.Current.MainWindow;
            InitializeComponent();
            // Runs after InitializeComponent, when the controls exist, so their enabled state
            // matches the Sound checkbox from the start.
            EnableDisableControls();
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.DialogResult = false;
            }
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        private void CheckBoxSound_Checked(object sender, RoutedEventArgs e)
        {
            EnableDisableControls();
        }
        private void EnableDisableControls()
        {
            //if sound is checked, Enable Success & Warning
            if (CheckBoxSound.IsChecked == true)
            {
                CheckBoxSuccess.IsEnabled = true;
                ComboBoxWarning.IsEnabled = true;
            }
            else
            {
                // IsChecked is a nullable bool, so both false and the indeterminate null state
                // disable the two controls.
                CheckBoxSuccess.IsEnabled = false;
                ComboBoxWarning.IsEnabled = false;
            }
        }
        private void CheckBoxSound_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecked needs the same call as Checked so the controls are disabled again when the
            // tick is removed.
            EnableDisableControls();
        }
    }
}
