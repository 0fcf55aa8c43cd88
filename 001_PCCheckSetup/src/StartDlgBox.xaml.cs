/*
 * Shows the start dialog defined in its XAML and owned by the application's main window. The
 * code-behind adds nothing beyond loading the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using Microsoft.Win32;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für StartDlgBox.xaml
    /// </summary>
    public partial class StartDlgBox : Window
    {
        #region C O N S T R U C T O R

        public StartDlgBox()
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;
        }

        #endregion C O N S T R U C T O R


    }
}
