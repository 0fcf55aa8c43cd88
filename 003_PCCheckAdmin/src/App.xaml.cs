using System.Windows;


namespace PC_Check_Admin
{
    public partial class App : Application
    {
    }
}
