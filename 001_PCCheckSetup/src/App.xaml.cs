using System.Windows;


namespace PC_Check_Setup
{
    public partial class App : Application
    {
    }
}
