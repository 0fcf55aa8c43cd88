using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für InstallSuccessDlgBox.xaml
    /// </summary>
    public partial class InstallSuccessDlgBox : Window
    {
        #region C L A S S - V A R I A B L E S

        public MainWindow myMainWindow = ((MainWindow)System.Windows.Application.Current.MainWindow);
        #endregion C L A S S - V A R I A B L E S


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


        /// <summary>
        /// Clicking 'Start PC-Check...' starts the client the same way as the main window's
        /// 'PC-Check starten' button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void TextBoxRun_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            myMainWindow.ButtonStart.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        #endregion E V E N T S
    }
}
