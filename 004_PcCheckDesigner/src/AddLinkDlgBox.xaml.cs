using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PcCheckDesigner
{
    /// <summary>
    /// Editor for a link, a picture or a colour in the explanation text. The caller fills
    /// TextBoxLink with a template and reads it back when ShowDialog returns true.
    /// </summary>
    public partial class AddLinkDlgBox : Window
    {
        /// <summary>
        /// The initializer casts the main window when the dialog is created, and it throws unless
        /// that window is a MainWindow.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)(System.Windows.Application.Current.MainWindow);

        public AddLinkDlgBox()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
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

        // Farbe gewählt: LabelHelper hält den markierten Text, der in den span kommt
        private void ComboBoxColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ComboBoxColor.SelectedItem == null) return;
            string myColor = ((ComboBoxItem)ComboBoxColor.SelectedItem).Content.ToString();
            TextBoxLink.Text = "<span style=\"color:" + myColor + "\">" + LabelHelper.Content + "</span>";
            TextBoxLink.Focus();
            // 19 is the length of <span style="color:, so the selection covers exactly the colour
            // name. For "Red" it spans characters 19 to 21, ready to be overtyped.
            TextBoxLink.SelectionStart = 19;
            TextBoxLink.SelectionLength = myColor.Length;
        }

        // Mehr Farben: alle benannten WPF-Farben in die Liste
        private void TextBlockMoreColors_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clearing replaces the short preset list with the name of every public static Colors
            // property, such as AliceBlue.
            ComboBoxColor.Items.Clear();
            foreach (PropertyInfo myColor in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                ComboBoxColor.Items.Add(new ComboBoxItem() { Content = myColor.Name });
            }
            // Hiding the link stops the full list from being loaded a second time in this dialog.
            TextBlockMoreColors.Visibility = Visibility.Hidden;
            ComboBoxColor.IsDropDownOpen = true;
        }

        private void TextBlockMoreColors_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TextBlockMoreColors_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        // Bild auswählen: das Bild muss im Files-Ordner liegen, den die Erklärungsansicht für %files% einsetzt
        private void ButtonPicture_Click(object sender, RoutedEventArgs e)
        {
            string myFilesFolder = myMainWindow.gl_ConfigShare + "\\Files";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.png;*.jpg;*.jpeg;*.gif;*.bmp|*.png;*.jpg;*.jpeg;*.gif;*.bmp|*.*|*.*";
            // Without an existing Files folder the dialog opens at its default location. The
            // folder is created only if a picture has to be copied.
            if (Directory.Exists(myFilesFolder)) dlg.InitialDirectory = myFilesFolder;
            if (dlg.ShowDialog() != true) return;

            // For pictures outside Files the default is just the file name, which matches the copy
            // made below.
            string myRelative = Path.GetFileName(dlg.FileName);
            // The trailing backslash is normalised so the prefix test cannot match a sibling
            // folder: "...\Files2\a.png" does not start with "...\Files\".
            string myFolder = Path.GetFullPath(myFilesFolder).TrimEnd('\\') + "\\";
            if (dlg.FileName.StartsWith(myFolder, StringComparison.OrdinalIgnoreCase))
            {
                // Subfolders are kept: "...\Files\icons\a.png" becomes "icons\a.png".
                myRelative = dlg.FileName.Substring(myFolder.Length);
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(myFilesFolder);
                    // Ein gleichnamiges Bild in Files wird verwendet, nicht überschrieben
                    if (!File.Exists(Path.Combine(myFilesFolder, myRelative)))
                        File.Copy(dlg.FileName, Path.Combine(myFilesFolder, myRelative), false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, myMainWindow.gls("Fehler"));
                    return;
                }
            }
            TextBoxLink.Text = "<img src=\"%files%\\" + myRelative + "\">";
        }
    }
}
