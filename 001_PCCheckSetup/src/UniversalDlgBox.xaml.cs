using System;
using System.Windows;
using System.Windows.Controls;
namespace PC_Check_Setup
{
    /// <summary>
    /// Interaktionslogik für UniversalDlgBox.xaml
    /// </summary>
    public partial class UniversalDlgBox : Window
    {
        #region C O N S T R U C T O R

        /// <summary>
        /// Message box of the setup. The callers set the title and the text; the input line
        /// (LabelInput, TextBoxInput, LabelNoSuffix) stays hidden until a caller shows it.
        /// </summary>
        public UniversalDlgBox()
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
        /// The event called if we click the 'OK' button.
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
