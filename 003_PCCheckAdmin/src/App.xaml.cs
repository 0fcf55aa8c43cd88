using System.Windows;


namespace PC_Check_Admin
{
    public partial class App : Application
    {
        // The main window is built in code (MainWindow.Layout.cs), so there is no XAML for a
        // StartupUri to load.
        private void App_Startup(object sender, StartupEventArgs e)
        {
            MainWindow myMainWindow = new MainWindow();
            myMainWindow.Show();
        }
    }
}
