using System;
using System.Windows;
using System.Windows.Controls;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für InstallSuccessDlgBox.xaml
    /// </summary>
    public partial class InstallSuccessDlgBox : Window
    {
        #region C O N S T R U C T O R

        public InstallSuccessDlgBox()
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;
        }

        #endregion C O N S T R U C T O R


        #region E V E N T S

        /// <summary>
        /// The event called if we click the 'Finish' button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


        #endregion E V E N T S
    }
}
