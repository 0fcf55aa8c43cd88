/*
 * Creates a new configuration file on the config share from a user-entered name, either from a
 * built-in template or as a copy of an existing file chosen in ComboBoxCopyFrom. ButtonOK_Click
 * validates the name and resets the main window's button settings. It then writes or copies the
 * file as .icfg, forces active=True to active=False, calls myMainWindow.Einlesen and closes with
 * DialogResult true. Info icons show RTF help text in one shared RichTextBox placed next to the
 * hovered icon.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für NewFileDlgBox.xaml
    /// </summary>
    public partial class NewFileDlgBox : Window
    {
        /// <summary>
        /// Resolved when the dialog is created, before the constructor body runs. The main window
        /// supplies the share path, the button settings and the gls text lookups used below.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;

        public NewFileDlgBox()
        {
            this.Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();
            this.RichTextBoxInfo.Visibility = Visibility.Hidden;
            this.TextBoxName.Focus();

            // The first entry is the gls result for "<leer>". ButtonOK_Click compares the combo
            // text against the same call to choose between the template and a copy.
            this.ComboBoxCopyFrom.Items.Add(this.myMainWindow.gls("<leer>"));
            this.ComboBoxCopyFrom.SelectedIndex = 0;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            string myEntry = this.TextBoxName.Text;

            // Checks run in order, and each failure shows a message and returns with the dialog
            // still open. They reject a blank or whitespace-only name, then any of \ / : * ? " < >
            // |, then an existing .cfg or .icfg of that name on gl_ConfigShare.
            if (myEntry.Trim() == "")
            {
                System.Windows.MessageBox.Show(this.myMainWindow.gls("Bitte Dateinamen angeben."));
                return;
            }
            if (myEntry.Contains(':') ||
                myEntry.Contains('\\') ||
                myEntry.Contains('/') ||
                myEntry.Contains('*') ||
                myEntry.Contains('?') ||
                myEntry.Contains('"') ||
                myEntry.Contains('<') ||
                myEntry.Contains('>') ||
                myEntry.Contains('|'))
            {
                System.Windows.MessageBox.Show(this.myMainWindow.gls("Dateiname darf folgende Zeichen nicht enthalten: \\ / : * ? \" < > |"));
                return;
            }

            if (System.IO.File.Exists(this.myMainWindow.gl_ConfigShare + "\\" + myEntry + ".cfg") ||
                System.IO.File.Exists(this.myMainWindow.gl_ConfigShare + "\\" + myEntry + ".icfg"))
            {
                System.Windows.MessageBox.Show(this.myMainWindow.gls("Eine Konfigurationsdatei mit diesem Namen ist bereits vorhanden. Bitte wählen Sie einen anderen Namen."));
                return;
            }

            // Only a new file that is really made resets main window state: the explain-button
            // text gets a localized default and all five user buttons are cleared.
            this.myMainWindow.gl_ExplainButtonsText = this.myMainWindow.gls("Was bedeutet das?");
            this.myMainWindow.gl_UserButton1Text = "";
            this.myMainWindow.gl_UserButton1Program = "";
            this.myMainWindow.gl_UserButton2Text = "";
            this.myMainWindow.gl_UserButton2Program = "";
            this.myMainWindow.gl_UserButton3Text = "";
            this.myMainWindow.gl_UserButton3Program = "";
            this.myMainWindow.gl_UserButton4Text = "";
            this.myMainWindow.gl_UserButton4Program = "";
            this.myMainWindow.gl_UserButton5Text = "";
            this.myMainWindow.gl_UserButton5Program = "";

            if (this.ComboBoxCopyFrom.Text == this.myMainWindow.gls("<leer>"))
            {
                try
                {
                    System.IO.StreamWriter SourceFile = null;
                    SourceFile = new System.IO.StreamWriter(this.myMainWindow.gl_ConfigShare + "\\" + this.TextBoxName.Text + ".icfg", false, Encoding.Default);
                    SourceFile.WriteLine("active=False");
                    SourceFile.WriteLine("order=1");
                    SourceFile.WriteLine("scope:always");
                    SourceFile.WriteLine("mode=add");
                    SourceFile.WriteLine("networkspeedtest=True");
                    SourceFile.WriteLine("count=0");
                    SourceFile.WriteLine("");
                    SourceFile.WriteLine("");
                    SourceFile.WriteLine("[check:networkspeedtest]");
                    SourceFile.WriteLine(this.myMainWindow.gls("Title:Netzwerk-Speedtest"));
                    SourceFile.WriteLine(this.myMainWindow.gls("ExplainHeadline:Netzwerk-Speedtest"));
                    SourceFile.WriteLine(this.myMainWindow.gls("ExplainText:Die Netzwerk-Geschwindigkeit ist von Ihrem Standort abhängig. ..."));

                    SourceFile.Close();
                }
                catch (System.Exception exp)
                {
                    System.Windows.MessageBox.Show(exp.Message);
                }
            }
            else
            {
                try
                {
                    // A copy keeps the source's content but always gets the new name with the
                    // .icfg extension, whether the source was .cfg or .icfg.
                    if (System.IO.File.Exists(this.myMainWindow.gl_ConfigShare + "\\" + this.ComboBoxCopyFrom.Text + ".cfg"))
                    {
                        System.IO.File.Copy(this.myMainWindow.gl_ConfigShare + "\\" + this.ComboBoxCopyFrom.Text + ".cfg", this.myMainWindow.gl_ConfigShare + "\\" + this.TextBoxName.Text + ".icfg");
                    }
                    if (System.IO.File.Exists(this.myMainWindow.gl_ConfigShare + "\\" + this.ComboBoxCopyFrom.Text + ".icfg"))
                    {
                        System.IO.File.Copy(this.myMainWindow.gl_ConfigShare + "\\" + this.ComboBoxCopyFrom.Text + ".icfg", this.myMainWindow.gl_ConfigShare + "\\" + this.TextBoxName.Text + ".icfg");
                    }
                }
                catch (System.Exception exp)
                {
                    System.Windows.MessageBox.Show(exp.Message);
                }
            }

            // Neue Konfiguratoin sofort deaktivieren
            string myFile = "";
            try
            {
                // Reads the whole new file so the active flag can be rewritten. ReadToEnd consumes
                // everything on its first call, so the loop body runs at most once.
                System.IO.StreamReader MyFile = new System.IO.StreamReader(this.myMainWindow.gl_ConfigShare + "\\" + this.TextBoxName.Text + ".icfg", Encoding.Default);
                while (MyFile.Peek() != -1)
                {
                    myFile = MyFile.ReadToEnd();
                }
                MyFile.Close();
                // This is a plain text replace, so every active=True anywhere in the file is
                // turned off and a copied active configuration starts inactive. The template
                // already says active=False.
                myFile = myFile.Replace("active=True", "active=False");
                System.IO.StreamWriter ZielDatei = new System.IO.StreamWriter(this.myMainWindow.gl_ConfigShare + "\\" + this.TextBoxName.Text + ".icfg", false, Encoding.Default);
                ZielDatei.WriteLine(myFile);
                ZielDatei.Close();
            }
            catch (System.Exception exp)
            {
                System.Windows.MessageBox.Show(exp.Message);
            }

            // Einlesen is called on the main window after the file is in place and before the
            // dialog closes.
            this.myMainWindow.Einlesen();
            DialogResult = true;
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

        private void ImageInfo_MouseLeave(object sender, MouseEventArgs e)
        {
            HideHelpText();
        }

        private void ShowHelpText(Image MyImage, string MyText, int MyLines)
        {
            // The height is 20 pixels per requested line, so 8 lines give 160. The two-character
            // sequence backslash-r in the text becomes a carriage return.
            this.RichTextBoxInfo.Height = MyLines * 20;
            MyText = MyText.Replace("\\r", '\r'.ToString());
            Thickness myHelpMargins = MyImage.Margin;
            double myLeftMargin = myHelpMargins.Left + 20;
            // The box starts 20 pixels right of the icon. If it would pass the window's right
            // edge, it moves left to window width minus box width minus 18. Example: icon left
            // 400, box width 300, window 600 gives 420 + 300 > 600, so left becomes 282.
            if (myLeftMargin + RichTextBoxInfo.Width > this.Width)
            {
                myLeftMargin = this.Width - RichTextBoxInfo.Width - 18;
            }
            this.RichTextBoxInfo.Margin = new Thickness(myLeftMargin, myHelpMargins.Top + 20, 0, 0);
            this.RichTextBoxInfo.Visibility = Visibility.Visible;
            // Old content is cleared first, then the text is loaded in RTF format from its UTF-8
            // bytes through Selection.Load.
            this.RichTextBoxInfo.Document.Blocks.Clear();

            MemoryStream RtfStream = new MemoryStream(Encoding.UTF8.GetBytes(MyText));
            RichTextBoxInfo.Selection.Load(RtfStream, DataFormats.Rtf);
        }

        private void HideHelpText()
        {
            this.RichTextBoxInfo.Visibility = Visibility.Hidden;
        }

        private void ImageInfo1_MouseEnter(object sender, MouseEventArgs e)
        {
            // Help strings hold RTF control words such as \fs18 and \par. The last argument sizes
            // the box: 8 lines here, 4 for the second icon.
            ShowHelpText(this.ImageInfo1, this.myMainWindow.gls(@"\fs18 \par Geben Sie einen beliebigen Namen für die neue Konfigurationsdatei ein (ohne Endung .cfg). \par \par Der Name dieser Konfigurationsdatei spielt keine entscheidende Rolle. Ob eine Konfigurationsdatei angewendet wird oder nicht, können Sie über 'Gültigkeit' im Hauptfenster definieren."), 8);
        }

        private void ImageInfo2_MouseEnter(object sender, MouseEventArgs e)
        {
            ShowHelpText(this.ImageInfo2, this.myMainWindow.gls(@"\fs18 \par Sie können als Vorlage eine bereits bestehende Konfigurationsdatei verwenden."),4);
        }
    }
}
