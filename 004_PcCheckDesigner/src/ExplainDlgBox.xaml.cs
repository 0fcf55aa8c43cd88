/*
 * Shows a read-only preview of an explanation with up to three link labels. The constructor does
 * all the work. It turns null inputs into empty strings and hides links whose text is blank. It
 * then sets the window size and browser margin, expands %files% and line breaks, and writes the
 * title and text as an HTML page under gl_SpeedtestLocalPath. Finally it points the embedded
 * WebBrowser at that page, whose scrollbars a script turns off once it has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für ExplainDlgBox.xaml
    /// </summary>
    public partial class ExplainDlgBox : Window
    {
        /// <summary>
        /// Cast of the application's main window, read for gl_LargeWindow, gl_ConfigShare,
        /// gl_SpeedtestLocalPath and gls; the cast throws if the main window is not a MainWindow.
        /// </summary>
        public MainWindow myMainWindow = ((MainWindow)Application.Current.MainWindow);

        public ExplainDlgBox(int currentnumber, string MyTitle, string MyText, string MyExplainLink1Text, string MyExplainLink1Program, string MyExplainLink2Text, string MyExplainLink2Program, string MyExplainLink3Text, string MyExplainLink3Program)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
           
            // sicherstellen, dass die Variabeln nicht leer sind
            if (MyTitle == null) { MyTitle = ""; }
            // Empty strings let the Trim, Replace and Regex calls below run without null checks.
            if (MyText == null) { MyText = ""; }
            if (MyExplainLink1Text == null) { MyExplainLink1Text = ""; }
            if (MyExplainLink1Program == null) { MyExplainLink1Program = ""; }
            if (MyExplainLink2Text == null) { MyExplainLink2Text = ""; }
            if (MyExplainLink2Program == null) { MyExplainLink2Program = ""; }
            if (MyExplainLink3Text == null) { MyExplainLink3Text = ""; }
            if (MyExplainLink3Program == null) { MyExplainLink3Program = ""; }

            // Tooltip einrichten
            ExplainLink1.ToolTip = myMainWindow.gls("Dieser Link ist in der Vorschau ohne Funktion");
            ExplainLink2.ToolTip = myMainWindow.gls("Dieser Link ist in der Vorschau ohne Funktion");
            ExplainLink3.ToolTip = myMainWindow.gls("Dieser Link ist in der Vorschau ohne Funktion");

            // Hidden, not Collapsed, keeps each label's layout slot, so the visible links stay
            // where the XAML places them.
            if (MyExplainLink1Text.Trim() == "") { ExplainLink1.Visibility = Visibility.Hidden; }
            if (MyExplainLink2Text.Trim() == "") { ExplainLink2.Visibility = Visibility.Hidden; }
            if (MyExplainLink3Text.Trim() == "") { ExplainLink3.Visibility = Visibility.Hidden; }

            // bei großem Hauptfenster die Fenstergröße anpassen
            if (myMainWindow.gl_LargeWindow)
            {
                this.Height = 580;
                this.Width = 800;
            }

            if (MyText == null) { MyText = "<empty>"; }
            // The bottom margin makes room for the link rows: 87 when link 2 has text, 111 when
            // link 3 has text; with both set, the later assignment runs last and 111 stays, and
            // with only link 1 the XAML margin is kept.
            if (MyExplainLink2Text.Trim() != "") { Thickness myMargin = new Thickness(38, 22, 47, 87); WebBrowserExplain.Margin = myMargin; }
            if (MyExplainLink3Text.Trim() != "") { Thickness myMargin = new Thickness(38, 22, 47, 111); WebBrowserExplain.Margin = myMargin; }

            // %Variabel% im eingelesen Text gegen Variabelinhalt austauschen
            MyText = Regex.Replace(MyText, "%files%", myMainWindow.gl_ConfigShare + "\\Files", RegexOptions.IgnoreCase);

            ExplainLink1.Text = MyExplainLink1Text;
            ExplainLink2.Text = MyExplainLink2Text;
            ExplainLink3.Text = MyExplainLink3Text;

            // Real line breaks and [newline] markers both become <br> because the text is rendered
            // as HTML, where plain line breaks would show as spaces.
            MyText = MyText.Replace(Environment.NewLine, "<br>");
            MyText = MyText.Replace("[newline]", "<br>");

            try
            {
                // Passing false overwrites the same file each time the dialog opens;
                // Encoding.Default writes in the system's ANSI code page.
                System.IO.StreamWriter file1 = new System.IO.StreamWriter(myMainWindow.gl_SpeedtestLocalPath + "\\ExplainText.htm", false, System.Text.Encoding.Default);
                // Asks the IE-based WebBrowser control to render the page in IE 10 mode.
                file1.WriteLine("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=10\">");
                file1.WriteLine("<font face=\"Segoe UI\">");
                file1.WriteLine("<b><span style=\"font-size:18px;color:#0072c6\">");
                file1.WriteLine(MyTitle + "</span><span style=\"font-size:6px\"><p></p></b>");
                file1.WriteLine("</span><span style=\"font-size:15px\">");
                // The text goes in as raw HTML, so any tags in it are rendered rather than shown.
                file1.WriteLine(MyText);
                file1.Close();
            }
            catch (Exception exc)
            {
                // Only the message is shown; the navigation below still runs.
                MessageBox.Show(exc.Message);
            }
            WebBrowserExplain.Source = new System.Uri(myMainWindow.gl_SpeedtestLocalPath + "\\ExplainText.htm");
        }

        // Ziel-Browser soll keine Scrollbalken anzeigen
        private void wb_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Runs after loading because the document body exists only then; execScript is a
            // method of the IE document.
            string script = "document.body.style.overflow = 'hidden'";
            ((WebBrowser)sender).InvokeScript("execScript", new Object[] { script, "JavaScript" });
        }

        private void MouseEnterHand1(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void MouseLeave1(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void MouseEnterHand2(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void MouseLeave2(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void MouseEnterHand3(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void MouseLeave3(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void ExplainLink1_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ExplainLink2_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ExplainLink3_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal dialog and makes ShowDialog return false.
            DialogResult = false;
        }
    }
}
