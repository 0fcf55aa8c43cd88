using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using System.Windows.Media;
using System.IO;
using Microsoft.Win32;
using System.Net.NetworkInformation;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für ShareTestDlgBox.xaml
    /// </summary>
    public partial class ShareTestDlgBox : Window
    {

        #region C L A S S - V A R I A B L E S

        private DispatcherTimer dispatcherTimer;
        public int done;
        public int anzahl_fehler;

        #endregion C L A S S - V A R I A B L E S


        #region P U B L I C - V A R I A B L E S

        /// <summary>
        /// UNC server name handed in by the caller; it is stored here but the test reads the share
        /// paths from the text boxes instead.
        /// </summary>
        public string gl_server = "";

        #endregion P U B L I C - V A R I A B L E S


        #region C O N S T R U C T O R

        /// <summary>
        /// The three share text boxes start empty, so a share path must be entered before the test
        /// is started.
        /// </summary>
        public ShareTestDlgBox(string server)
        {
            gl_server = server;

            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;
            // The status label stays hidden until Start is pressed, so no stale result shows.
            LabelStatus.Visibility = Visibility.Hidden;

            //translation
            this.Title = GetLanguageString("Freigaben testen");
            LabelHeadline1.Content = GetLanguageString("Testen der Freigaben");
            LabelHeadline.Content = GetLanguageString("Folgende Freigaben werden gestestet:");
            ButtonZurueck.Content = GetLanguageString("Zurück");
            ButtonStart.Content = GetLanguageString("Starten");

            //prepare images to not displayed
            ImageOK1.Visibility = Visibility.Hidden;
            // OK and error images share one grid cell per row; both start hidden and the test
            // makes exactly one of them visible.
            ImageError1.Visibility = Visibility.Hidden;
            ImageOK2.Visibility = Visibility.Hidden;
            ImageError2.Visibility = Visibility.Hidden;
            ImageOK3.Visibility = Visibility.Hidden;
            ImageError3.Visibility = Visibility.Hidden;
        }

        #endregion C O N S T R U C T O R


        #region E V E N T S

        /// <summary>
        /// The event called if we cklick the 'Start' button. Here we start the timer.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonStart_Click(object sender, RoutedEventArgs e)
        {
            LabelStatus.Visibility = Visibility.Visible;

            // Every click stops any earlier timer, resets the counters and images and creates a new
            // timer, so the test runs again at its first tick.
            if (dispatcherTimer != null)
            {
                dispatcherTimer.Stop();
            }
            done = 0;
            anzahl_fehler = 0;
            ImageOK1.Visibility = Visibility.Hidden;
            ImageError1.Visibility = Visibility.Hidden;
            ImageOK2.Visibility = Visibility.Hidden;
            ImageError2.Visibility = Visibility.Hidden;
            ImageOK3.Visibility = Visibility.Hidden;
            ImageError3.Visibility = Visibility.Hidden;
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // Test and status run on the UI thread at the first tick, 800 ms after the click,
            // giving the label time to show "Test läuft...".
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 800);//(days, hours, minutes, seconds, milliseconds)
            dispatcherTimer.Start();

            //inform the user that the test has started
            LabelStatus.Content = GetLanguageString("Test läuft...");
        }

        /// <summary>
        /// Will be called every 800 milliseconds. On the first call the three shares are tested.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            //the shares are only tested on the first call
            if (done == 0)
            {
                //the share1 is OK
                if (ShareExists(TextBoxShare1.Text))
                {
                    // A share counts as reachable when Directory.Exists succeeds on the entered
                    // path; an empty path or an access error counts as a failure.
                    ImageOK1.Visibility = Visibility.Visible;
                }
                else
                {
                    ImageError1.Visibility = Visibility.Visible;
                    // Each failed share adds one to anzahl_fehler, so the count ranges from 0 to
                    // 3, e.g. two missing shares give "Test beendet mit 2 Fehler(n)".
                    anzahl_fehler++;
                }

                //the share2 is OK
                if (ShareExists(TextBoxShare2.Text))
                {
                    ImageOK2.Visibility = Visibility.Visible;
                }
                else
                {
                    ImageError2.Visibility = Visibility.Visible;
                    anzahl_fehler++;
                }

                //the share3 is OK
                if (ShareExists(TextBoxShare3.Text))
                {
                    ImageOK3.Visibility = Visibility.Visible;
                }
                else
                {
                    ImageError3.Visibility = Visibility.Visible;
                    anzahl_fehler++;
                }
            }
            

            //inform the user about the success or failure
            if (anzahl_fehler == 0)
            {
                // The status is rewritten on every tick, but since the count only changes on the
                // first tick the text stays the same.
                LabelStatus.Content = GetLanguageString("Test beendet - alles OK");
                LabelStatus.Foreground = Brushes.Green;
            }
            else
            {
                // The message is put together from two separately translated fragments around the
                // number; both fragments keep their spaces as part of the lookup keys.
                LabelStatus.Content = GetLanguageString("Test beendet mit ") + anzahl_fehler.ToString() + GetLanguageString(" Fehler(n)");
                LabelStatus.Foreground = Brushes.Red;
            }

            // done grows on every tick, so the tests in the block above run only once per click of
            // Start.
            done++;
        }

        #endregion E V E N T S


        #region H E L P E R S

        /// <summary>
        /// Helper to check if the share directory exists
        /// </summary>
        /// <param name="share">The share to check.</param>
        private bool ShareExists(string share)
        {
            // Directory.Exists returns false rather than throwing for null, empty or unreachable
            // paths, so this reports only presence, not write access.
            bool exists = false;
            if (Directory.Exists(share))
            {
                exists=true;
            }

            return exists;
        }


        /// <summary>
        /// Helper to check if the share is writeable by writing a test file and deleting it again.
        /// </summary>
        /// <param name="testfolder">The share to write to.</param>
        private bool FolderWriteable(string testfolder)
        {
            //write file test file
            bool retval = true;

            try
            {
                // Writes and then removes Testfile.txt in the folder; any exception, including one
                // from the delete, makes the result false.
                StreamWriter TestWrite = new StreamWriter(testfolder + "\\Testfile.txt", false, System.Text.Encoding.Default);
                TestWrite.WriteLine("Test");
                TestWrite.Close();

                //cleanup the file
                File.Delete(testfolder + "\\Testfile.txt");
            }
            catch (Exception)
            {
                retval = false;
            }

            return retval;
        }

        #endregion H E L P E R S


        #region L A N G U A G E

        /// <summary>
        /// German is the key language: it is returned as is, and English is used only for the exact
        /// keys listed below.
        /// </summary>
        public string GetLanguageString(string ToTranslate)
        {
            //this function returns the string in the current PC_Check_Language
            //if there is no language entry in the dictionary according to the PC_Check_Language, we return the string itself
            string translation = ToTranslate;
            //if the current language is german, we return the normal string as the normal string is german
            if (((MainWindow)System.Windows.Application.Current.MainWindow).PCCheck_Language == "german") { return ToTranslate; }
            //here we check the string that we currently have with all the strings of the dictionary

            //dialogbox sharetest
            if (ToTranslate == "Testen der Freigaben") { translation = "Test the shares"; return translation; }
            if (ToTranslate == "Test läuft...") { translation = "Test is running..."; return translation; }
            if (ToTranslate == "Freigaben testen") { translation = "Test shares"; return translation; }
            if (ToTranslate == "Freigabe erreichbar?") { translation = "Share accessible?"; return translation; }
            if (ToTranslate == "Zurück") { translation = "Go back"; return translation; }
            if (ToTranslate == "Starten") { translation = "Start"; return translation; }
            if (ToTranslate == "Test beendet - alles OK") { translation = "Test finished - everything OK"; return translation; }
            if (ToTranslate == "Test beendet mit ") { translation = "Test finished with "; return translation; }
            if (ToTranslate == " Fehler(n)") { translation = " error(s)"; return translation; }
            if (ToTranslate == "Test beendet - Freigabe nicht erreichbar") { translation = "Test finished - share not accessible"; return translation; }
            if (ToTranslate == "Folgende Freigaben werden gestestet:") { translation = "The following shares will be tested:"; return translation; }

            // return the string in the current language
            return translation;
        }

        #endregion L A N G U A G E
    }
}
