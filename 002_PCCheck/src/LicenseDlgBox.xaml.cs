/*
 * Collects a license key in a dialog owned by the main window and reports the outcome through
 * DialogResult, which closes the dialog and hands the value back to the caller of ShowDialog. OK
 * accepts either an empty field or a trimmed key of exactly 29 characters that begins with "P".
 * Any other entry shows a message and leaves the dialog open. Cancel and Esc return false, and two
 * more buttons open a web page chosen by the main window's language setting.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;


namespace PC_Check
{
    /// <summary>
    /// Interaction logic for LicenseDlgBox.xaml
    /// </summary>
    public partial class LicenseDlgBox : Window
    {
        // For using the resources from MainWindow
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;

        // Konstruktor
        public LicenseDlgBox()
        {
            // The main window becomes the owner, so this dialog stays in front of it.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        // Button Ok
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only field skips both checks and still sets true, so a true
            // result does not mean a key was entered. For example, "P" plus 28 more characters
            // passes, while a 28-character key fails the length check.
            if (TextBoxLicenseKey.Text.Trim() != "")
            {
                string myString = TextBoxLicenseKey.Text.Trim();
                if (myString.Length != 29)
                {
                    // The text goes through myMainWindow.gls, and the return leaves DialogResult
                    // unset so the user can correct the key.
                    MessageBox.Show(myMainWindow.gls("Der Lizenzschlüssel ist nicht gültig."));
                    return;
                }
                else if (!myString.StartsWith("P"))
                {
                    MessageBox.Show(myMainWindow.gls("Der Lizenzschlüssel ist nicht gültig."));
                    return;
                }
            }

            DialogResult = true;
        }

        // Button Cancel
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        // Key Esc
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }

        /// <summary>
        /// The comparison with "german" is exact, so any other value, including other casing, opens
        /// the second page. Errors from Process.Start are shown in a message box rather than
        /// thrown.
        /// </summary>
        private void ButtonExtend_Click(object sender, RoutedEventArgs e)
        {
            if (((MainWindow)Application.Current.MainWindow).gl_Language == "german")
            {
                try
                {
                    Process.Start("https://www.vendor.example/kontakt.html");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    Process.Start("https://www.vendor-software.example/contact.html");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Uses the same language choice and error handling as the extend button, but reads the
        /// setting through the myMainWindow field.
        /// </summary>
        private void ButtonBuy_Click(object sender, RoutedEventArgs e)
        {
            if (myMainWindow.gl_Language == "german")
            {
                try
                {
                    Process.Start("https://www.vendor.example/produkte/pc-check/lizenzierung.html");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    Process.Start("https://www.vendor-software.example/products/pc-check/licensing.html");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
