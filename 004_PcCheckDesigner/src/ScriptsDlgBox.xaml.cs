/*
 * Dialog for editing the pre-run, post-run and post-error scripts and whether their windows are
 * shown, stored as fields on the application's main window. OK copies the three text boxes and the
 * checkbox into those fields and closes with a true result. Escape and Cancel close with false and
 * change nothing. Clicking the manual link opens a local HTML help page at the scripts section,
 * trying Firefox, then Chrome, then Edge.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cursors = System.Windows.Input.Cursors;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using System.Diagnostics;

namespace PcCheckDesigner
{
    public partial class ScriptsDlgBox : Window
    {
        /// <summary>
        /// Resolved once when the dialog is constructed; both OK and the manual link read or write
        /// through it.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)(System.Windows.Application.Current.MainWindow);

        public ScriptsDlgBox()
        {
            Owner = (System.Windows.Application.Current.MainWindow);
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Setting DialogResult ends a ShowDialog call, so no explicit Close is needed.
                DialogResult = false;

            }
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            myMainWindow.gl_PreRunScript = TextBoxPreScript.Text;
            myMainWindow.gl_PostRunScript = TextBoxPostScript.Text;
            myMainWindow.gl_PostRunErrorScript = TextBoxPostErrorScript.Text;
            myMainWindow.gl_ScriptsShowWindow = false;
            // IsChecked is a nullable bool, so an indeterminate (null) state is stored as false.
            if (CheckBoxWindowsVisible.IsChecked == true) { myMainWindow.gl_ScriptsShowWindow = true; }

            DialogResult = true;
        }


        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void TextBlockManual_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TextBlockManual_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void TextBlockManual_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string mychapter = "";
            string mysubchapter = "";

            if (mysubchapter == "") { mysubchapter = "ScriptsAndAlarms"; }
            mychapter = myMainWindow.owndir.Replace(@"\", "/");
            mychapter =mychapter.Replace(" ", "%20");
            mychapter = "file:///" + mychapter + @"\Manual\PC-Check-Manual.htm#" + mysubchapter;
            try
            {
                System.Diagnostics.Process.Start("firefox", mychapter);
            }
            catch (Exception ef)
            {
                try
                {
                    System.Diagnostics.Process.Start("chrome", mychapter);
                }
                catch (Exception)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("msedge", myMainWindow.owndir + @"\Manual\PC-Check-Manual.htm#" + mysubchapter);
                    }
                    catch (Exception)
                    {
                        // Only the Firefox failure's message is shown when all three launches
                        // fail.
                        myMainWindow.msg(ef.Message);
                    }
                }
            }
        }

    }
}
