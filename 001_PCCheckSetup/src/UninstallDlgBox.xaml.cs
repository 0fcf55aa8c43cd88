using System;
using System.Windows;
using System.Windows.Controls;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für UninstallDlgBox.xaml
    /// </summary>
    public partial class UninstallDlgBox : Window
    {
        #region C O N S T R U C T O R

        public UninstallDlgBox()
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;
        }

        #endregion C O N S T R U C T O R


        #region E V E N T S

        /// <summary>
        /// The event called if we click the 'Cancel' button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }


        /// <summary>
        /// The event called if we click the 'Remove everything' button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        #endregion E V E N T S
    }
}
