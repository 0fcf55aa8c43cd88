using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace PC_Check_Admin
{
    /// <summary>
    /// The AboutDlgBox class
    /// </summary>
    public partial class AboutDlgBox : Window
    {
        public AboutDlgBox()
        {
            // Owner is set before InitializeComponent so CenterOwner in the XAML centers the
            // dialog over the main window; a null MainWindow leaves it unowned.
            Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();
        }

        // OK button -> Exit
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }


        // TextBlock tools - license text mouse hover ------------------------------------------
        private void TextBlockLicense_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        // TextBlock tools - license text mouse hover ------------------------------------------
        private void TextBlockLicense_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        // TextBlock tools - more-tools-url mouse clicked -------------------------------------
        private void TextBlockMoreTools_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The cast fails unless the application's main window is a MainWindow; any language
            // other than "german" opens the English site.
            if (((MainWindow)System.Windows.Application.Current.MainWindow).gl_Language == "german")
            {
                // Failures to launch a browser are swallowed so the dialog stays open and nothing
                // is reported.
                try
                {
                    System.Diagnostics.Process.Start("http://de.vendor-software.example");
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor-software.example");
                }
                catch (Exception)
                {
                }
            }
        }

        // Catch ESC key -> close window as canceled -------------------------------------
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Setting DialogResult closes the modal dialog; false marks it as cancelled.
                DialogResult = false;
            }
        }

        /// <summary>
        /// The licence link is collapsed in the XAML, as PC-Check Admin has no licence dialog, so
        /// this handler does not run.
        /// </summary>
        private void TextBlockLicense_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CheckBoxShowLicense.IsChecked = true;
            DialogResult = true;
        }
    }
}
