 /*
  * Dialog that builds a command line for running a configuration file, from option check boxes and
  * wait and pause numbers, and lets the user run that command or copy it to the clipboard. The
  * constructor restores the last options from fields on the main window, and every option change
  * calls CreateArguments, which rewrites the arguments box and stores the options back on the main
  * window, so they carry over to the next time the dialog opens. The manual link opens a local
  * HTML help page in the first browser that starts.
  */
 using System;
 using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Input;
 using System.Windows.Threading;
 using System.Diagnostics;
 namespace PcCheckDesigner
 {
     public partial class ShortcutDlgBox : Window
     {
         public MainWindow myMainWindow = (MainWindow)(Application.Current.MainWindow);
         /// <summary>
         /// MyFile and MyExtension are joined into the configuration path that CreateArguments
         /// quotes at the end of the arguments.
         /// </summary>
         public ShortcutDlgBox(string MyFile, string MyExtension)
         {
             this.Owner = Application.Current.MainWindow;
             this.InitializeComponent();
             gl_configfilename = MyFile;
             gl_configextension = MyExtension;
             CheckBoxContinuous.IsChecked = myMainWindow.gl_sich_CheckBoxContinuous;
             CheckBoxHidden.IsChecked = myMainWindow.gl_sich_CheckBoxHidden;
             CheckBoxUpload.IsChecked = myMainWindow.gl_sich_CheckBoxUpload;
             CheckBoxPreventUpload.IsChecked = myMainWindow.gl_sich_CheckBoxPreventUpload;
             CheckBoxWait.IsChecked = myMainWindow.gl_sich_CheckBoxWait;
             CheckBoxPause.IsChecked = myMainWindow.gl_sich_CheckBoxPause;
             // The saved pause is read before TextBoxWait is filled: setting that text raises
             // TextBoxWait_TextChanged, and the CreateArguments call it makes copies the current,
             // still unrestored TextBoxPause text over gl_sich_TextBoxPause.
             string savedPause = myMainWindow.gl_sich_TextBoxPause;
             TextBoxWait.Text = myMainWindow.gl_sich_TextBoxWait;
             TextBoxPause.Text = savedPause;
          }
         private void Window_KeyDown(object sender, KeyEventArgs e)
         {
             if (e.Key == Key.Escape)
             {
                 // Assigning DialogResult closes the dialog, and the false value tells the caller
                 // it was cancelled.
                 DialogResult = false;
             }
         }
         private void ButtonOK_Click(object sender, RoutedEventArgs e)
         {
             this.DialogResult = true;
         }
         private void ButtonRun_Click(object sender, RoutedEventArgs e)
         {
             string strCommand = TextBoxCommand.Text;
             string strArguments = TextBoxArguments.Text;
             try
             {
                 // The command box names the program and the arguments box is passed to it
                 // unchanged.
                 System.Diagnostics.Process.Start(strCommand,strArguments);
             }
             catch (Exception myException)
             {
                 // The message includes the command so the user can see which program could not be
                 // started.
                 System.Windows.MessageBox.Show(myException.Message + " (" + strCommand + ")");
             }

        }
         private void put_in_clipboard(string text)
         {
             // Empty text clears the clipboard rather than setting an empty string.
             if (text == "")
             {
                 Clipboard.Clear();
                 return;
             }
             for (int n = 0; n<1; n++)
             {
                 try
                 {
                     Clipboard.SetText(text);
                 }
                 catch
                 {
                     // A failed clipboard write is swallowed after a 10 ms pause, so the copy
                     // button never raises an error.
                     System.Threading.Thread.Sleep(10);
                     continue;
                 }
                 break;
             }
         }
         private void ButtonRun_Copy_Click(object sender, RoutedEventArgs e)
         {
             put_in_clipboard(TextBoxCommand.Text + " " + TextBoxArguments.Text);
         }
         /// <summary>
         /// Flags appear in a fixed order, each followed by a space, and the quoted path always
         /// comes last. For example, with Continuous checked, Wait checked with "5", file "a" and
         /// extension ".x", the result is -t -w:5 followed by the quoted path share\a.x.
         /// </summary>
         public void CreateArguments()
         {
             string MyArguments = "";
             if(CheckBoxContinuous.IsChecked == true) {
                 MyArguments += "-t ";
             }
             if (CheckBoxHidden.IsChecked == true)
             {
                 MyArguments += "-h ";
             }
             if (CheckBoxUpload.IsChecked == true)
             {
                 MyArguments += "-u ";
             }
             if (CheckBoxPreventUpload.IsChecked == true)
             {
                 MyArguments += "-nu ";
             }
             // A wait or pause value is added only when its box is checked and isInteger accepts
             // the text, so a half-typed number just leaves the flag out.
             if (CheckBoxWait.IsChecked == true && myMainWindow.isInteger(TextBoxWait.Text))
             {
                 MyArguments += "-w:" + TextBoxWait.Text.Trim() + " ";
             }
             if (CheckBoxPause.IsChecked == true && myMainWindow.isInteger(TextBoxPause.Text))
             {
                 MyArguments += "-p:" + TextBoxPause.Text.Trim() + " ";
             }
             TextBoxArguments.Text = MyArguments + "\"" + myMainWindow.gl_ConfigShare + "\\" + gl_configfilename + gl_configextension + "\"";
             myMainWindow.gl_sich_CheckBoxContinuous = (bool)CheckBoxContinuous.IsChecked;
             myMainWindow.gl_sich_CheckBoxHidden =  (bool)CheckBoxHidden.IsChecked;
             myMainWindow.gl_sich_CheckBoxUpload =  (bool)CheckBoxUpload.IsChecked;
             myMainWindow.gl_sich_CheckBoxPreventUpload = (bool)CheckBoxPreventUpload.IsChecked;
             myMainWindow.gl_sich_CheckBoxWait =  (bool)CheckBoxWait.IsChecked;
             myMainWindow.gl_sich_CheckBoxPause =  (bool)CheckBoxPause.IsChecked;
             // The raw text is stored rather than the trimmed value, so the user's entry comes
             // back unchanged next time.
             myMainWindow.gl_sich_TextBoxWait =  TextBoxWait.Text ;
             myMainWindow.gl_sich_TextBoxPause = TextBoxPause.Text;
         }
         private string gl_configfilename = "";
         private string gl_configextension = "";
         private void CheckBoxHidden_Click(object sender, RoutedEventArgs e)
         {
         CreateArguments(); 
         }

         private void CheckBoxContinuous_Click(object sender, RoutedEventArgs e)
         {
         CreateArguments(); 
         }

         private void CheckBoxUpload_Click(object sender, RoutedEventArgs e)
         {
         CreateArguments(); 
         }

         private void TextBoxWait_TextChanged(object sender, TextChangedEventArgs e)
         {
         CreateArguments(); 
         }

         private void TextBoxPause_TextChanged(object sender, TextChangedEventArgs e)
         {
         CreateArguments(); 
         }

         private void TextBlockManual_MouseEnter(object sender, MouseEventArgs e)
         {
             this.Cursor = System.Windows.Input.Cursors.Hand;
         }

         private void TextBlockManual_MouseLeave(object sender, MouseEventArgs e)
         {
             this.Cursor = Cursors.Arrow;
         }

         private void TextBlockManual_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             ShowHtmlManual();
         }
         private void ShowHtmlManual()
         {
             string myUrl = "";
             // The file URL uses forward slashes and %20 for spaces in the program's folder, with
             // the page anchor pointing at the command line section.
             myUrl = myMainWindow.owndir.Replace("\\", "/");
             myUrl = myUrl.Replace(" ", "%20");
             myUrl = "file:///" + myUrl + "\\Manual\\PC-Check-Manual.htm#commandline";
             try
             {
                System.Diagnostics.Process.Start("firefox", myUrl);
             }
             catch (Exception ex)
             {
                try 
                {
                   System.Diagnostics.Process.Start("chrome", myUrl);
                }
                catch (Exception ex2)
                {
                   try
                   {
                      // Edge is given the plain folder path rather than the file URL.
                      System.Diagnostics.Process.Start("msedge", myMainWindow.owndir + "\\Manual\\PC-Check-Manual.htm#commandline");
                    }
                   catch (Exception ex3)
                   {
                      // If all three browsers fail, the message from the Firefox attempt is shown.
                      myMainWindow.msg(ex.Message);
                   }
                }
             }
         }

         private void CheckBoxPreventUpload_Click(object sender, RoutedEventArgs e)
         {
         CreateArguments(); 
         }
     }
 }
