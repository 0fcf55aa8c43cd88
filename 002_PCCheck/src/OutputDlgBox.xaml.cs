using System.Windows;


namespace PC_Check
{
    /// <summary>
    /// Interaction logic for OutputDlgBox.xaml
    /// </summary>
    public partial class OutputDlgBox : Window
    {
        // For using the resources from MainWindow
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;

        // Konstruktor
        public OutputDlgBox()
        {
            InitializeComponent();

            // Aligns the bottom-right corners. Example: main window Top 100 and Height 600, dialog
            // Height 300, giving Top 400.
            Top = myMainWindow.Top + myMainWindow.Height - this.Height;
            Left = myMainWindow.Left + myMainWindow.Width - this.Width;
        }
    }
}
