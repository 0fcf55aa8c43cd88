/*
 * Dialog that edits the texts and programs of five user buttons and the explain-buttons text, and
 * stores them in gl_ fields of the main window when OK is pressed. While the dialog is open, the
 * main window's gl_ShowPreMarker is false. OK, Cancel and Escape set it back to true before
 * closing through DialogResult. When gl_NoWriteAccess is set, the OK button is disabled, so edits
 * can't be saved. A clickable text opens the local manual at the editbuttons anchor, trying
 * several browsers in turn.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für NewButtonDlgBox.xaml
    /// </summary>
    public partial class NewButtonDlgBox : Window
    {
        /// <summary>
        /// The initializer runs before the constructor body, so the constructor can already use
        /// this field. The cast assumes the application's main window is a MainWindow.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;

        public NewButtonDlgBox()
        {
            // Making the main window the owner keeps the dialog above it.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            myMainWindow.gl_ShowPreMarker = false;

            if (myMainWindow.gl_NoWriteAccess == true)
                 DoReadOnlySettings();
            TextBoxButton1Text.Focus();
        }


        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
			{
                myMainWindow.gl_ShowPreMarker = true;
                // Setting DialogResult closes the dialog and returns false to the code that called
                // ShowDialog.
                DialogResult = false;
            }
        }


        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Values are copied exactly as typed, with no check, so an empty box stores an empty
            // string.
            myMainWindow.gl_UserButton1Text = TextBoxButton1Text.Text;
            myMainWindow.gl_UserButton1Program = TextBoxButton1Program.Text;
            myMainWindow.gl_UserButton2Text = TextBoxButton2Text.Text;
            myMainWindow.gl_UserButton2Program = TextBoxButton2Program.Text;
            myMainWindow.gl_UserButton3Text = TextBoxButton3Text.Text;
            myMainWindow.gl_UserButton3Program = TextBoxButton3Program.Text;
            myMainWindow.gl_UserButton4Text = TextBoxButton4Text.Text;
            myMainWindow.gl_UserButton4Program = TextBoxButton4Program.Text;
            myMainWindow.gl_UserButton5Text = TextBoxButton5Text.Text;
            myMainWindow.gl_UserButton5Program = TextBoxButton5Program.Text;
            myMainWindow.gl_ExplainButtonsText = TextBoxExplainButtonsText.Text;
            myMainWindow.gl_ShowPreMarker = true;
            DialogResult = true;
        }


        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            myMainWindow.gl_ShowPreMarker = true;
            DialogResult = false;
        }

        private void DoReadOnlySettings()
		{
            this.ButtonOK.IsEnabled = false;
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
            string HtmlPath = "";
            string WikiExt = "editbuttons";
            HtmlPath = myMainWindow.owndir;
            HtmlPath = HtmlPath.Replace("\\", "/");
            HtmlPath = HtmlPath.Replace(" ", "%20");   // Blanks must be replaced, otherwise the link will be invalid
            HtmlPath = "file:///" + HtmlPath + "\\Manual\\PC-Check-Manual.htm#" + WikiExt;

            try
            {
                 Process.Start("firefox", HtmlPath);
            }
            catch (Exception ex)
            {
				try
				{
                    Process.Start("chrome", HtmlPath);
                }
                catch (Exception)
				{
					try
					{
                        // Edge gets the unconverted path, with its backslashes and spaces, instead
                        // of the file URL built above.
                        Process.Start("msedge", myMainWindow.owndir + "\\Manual\\PC-Check-Manual.htm#" + WikiExt);
                    }
                    catch (Exception)
					{
                        // If all three starts fail, the message shown comes from the Firefox
                        // attempt, not from the later ones.
                        myMainWindow.msg(ex.Message);
                    }
				}
            }
        }



    }
}
