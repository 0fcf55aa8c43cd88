using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für SingleInstallDlgBox.xaml
    /// </summary>
    public partial class SingleInstallDlgBox : Window
    {
        #region C L A S S - V A R I A B L E S

        /// <summary>
        /// Captured when the field is initialised, so the main window has to exist before this
        /// dialog is constructed.
        /// </summary>
        public MainWindow myMainWindow = ((MainWindow)System.Windows.Application.Current.MainWindow);
        #endregion C L A S S - V A R I A B L E S


        #region C O N S T R U C T O R

        public SingleInstallDlgBox()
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
        /// The event called if we cklick the 'Next' button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Check for already existing installations
            if(Directory.Exists("C:\\Program Files (x86)\\PC-Check") || Directory.Exists("C:\\Program Files\\PC-Check"))
            {
                // If an existing installation folder is found, the user must confirm; Yes is the
                // default button, and No leaves the dialog open.
                if (MessageBox.Show(myMainWindow.GetLanguageString("Es wurde eine bereits vorhandene PC-Check-Installation gefunden. Soll die Installation trotzdem durchgeführt werden?"), "PC-Check", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    this.DialogResult = true;
                    return;
                }
                else
                {
                    // Returning without setting DialogResult keeps the dialog open on the
                    // confirmation screen.
                    return;
                }
            }
            
            // With no existing folder found, this is the only path that closes the dialog with
            // true.
            this.DialogResult = true;
        }

        #endregion E V E N T S
    }
}
