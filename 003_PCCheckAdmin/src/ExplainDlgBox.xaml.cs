/*
 * Shows a modal explanation for one check. The constructor fills the headline, the plain text and
 * up to three link captions from the main window's check list. It then writes the text as HTML to
 * a file under the local result share and points the embedded browser at that file. Clicking a
 * link either runs a built-in action or starts a program, after the main window substitutes
 * variables and splits the program from its parameters. The dialog reads the main window's check
 * list, share paths and user box, so that window must exist and CheckNr must index MyChecks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Input;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;



namespace PC_Check_Admin
{
	public partial class ExplainDlgBox : Window
	{

		int gl_CheckNr;
		/// <summary>
		/// Set when the dialog object is created, before the constructor body runs; the cast throws
		/// if the application's main window is not a MainWindow.
		/// </summary>
		public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;

		public ExplainDlgBox(string MyTitle, string MyText, int CheckNr)
		{
			this.Owner = System.Windows.Application.Current.MainWindow;
			InitializeComponent();
			LabelHeadline.Content = MyTitle;
			// The text is converted in two ways: here [newline] becomes a real line break for the
			// text box, and later it becomes <br> for the HTML copy.
			TextBoxText.Text = MyText.Replace("[newline]",System.Environment.NewLine);
			ExplainLink1.Text = myMainWindow.MyChecks[CheckNr].ExplainLink1Text;
			ExplainLink2.Text = myMainWindow.MyChecks[CheckNr].ExplainLink2Text;
			ExplainLink3.Text = myMainWindow.MyChecks[CheckNr].ExplainLink3Text;
			TextBoxInfo.Text = myMainWindow.gls("Diese Erklärung wird dem Benutzer standardmäßig nur dann eingeblendet, wenn beim Check eine Warnung / ein Fehler aufgetreten ist. Der Admin sieht sie immer.");
			Height = 580;
			Width = 800;
			if (ExplainLink2.Text.Trim() != "")
			{
				Thickness myMargin = new Thickness (38,22,47,87);
				WebBrowserExplain.Margin = myMargin;
			}
			// This check comes after the one for the second link, so when the third caption is set
			// its larger bottom margin replaces the one for two links.
			if (ExplainLink3.Text.Trim() != "")
			{
				Thickness myMargin = new Thickness (38,22,47,111);
				WebBrowserExplain.Margin = myMargin;
			}
			string myConfigShare = myMainWindow.gl_ConfigShare;
			// The local config share is used only when none is configured and its Files folder
			// exists; otherwise the configured value is kept, even if empty.
			if (myConfigShare.Trim() == "" && Directory.Exists(@"C:\Users\Public\PC-Check\ConfigShare\Files"))
			{
				myConfigShare = @"C:\Users\Public\PC-Check\ConfigShare";
			}

			gl_CheckNr = CheckNr;

			MyText = MyText.Replace("[newline]","<br>");
			// Image sources ending in a \PC-Check\Files\ path are rewritten to load from the
			// config share: with share S, <img src="X:\PC-Check\Files\a.png"> becomes <img
			// src="S\Files\a.png">. The part after src= may be at most 63 characters, quote
			// included.
			MyText = Regex.Replace(MyText,"<img src=.{0,63}\\\\PC-Check\\\\Files\\\\","<img src=\"" + myConfigShare + @"\Files\");

			try
			{
				// ExplainText.htm is overwritten each time, since append is false. If writing
				// fails, the error is shown, but the browser below still navigates to whatever
				// file is there.
				StreamWriter sw = new StreamWriter(myMainWindow.gl_LocalResultShare + @"\ExplainText.htm", false, Encoding.Default);
				sw.WriteLine("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=10\">");
				sw.WriteLine("<font face=\"Segoe UI\">");
				sw.WriteLine("<b><span style=\"font-size:18px;color:#0072c6\">");
				sw.WriteLine(MyTitle + "</span><span style=\"font-size:6px\"><p></p></b>");
				sw.WriteLine("</span><span style=\"font-size:15px\">");
				sw.WriteLine(MyText);
				sw.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			WebBrowserExplain.Source=new Uri(myMainWindow.gl_LocalResultShare + @"\ExplainText.htm");

		}

		private void ButtonCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}


		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}


		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape closes the dialog with the same result as the Cancel button.
			if (e.Key == Key.Escape)
			{
				this.DialogResult = false;
			}
		}


		private void MouseEnterHand(object sender, MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}


		private void MouseLeaveDefault(object sender, MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}


		private void ExplainLink1_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Standardkommandos abarbeiten
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink1Program == null) return;
			// Entries that are empty or one character long do nothing.
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink1Program.Length < 2) return;

			string myPPBuff = myMainWindow.MyChecks[gl_CheckNr].ExplainLink1Program;
			string myProgramPart = myPPBuff;
			string myParameter = "";

			// Built-in actions are matched on the raw entry, before variable replacement.
			if (RunPredefinedActions(myProgramPart)) return;

			myPPBuff = myMainWindow.ReplaceVariables(myPPBuff);
			myProgramPart = myMainWindow.GetProgramPart(myPPBuff);

			// The parameters are what remains after every occurrence of the program text is
			// removed, so they keep any leading space; Trim is applied only for the error message.
			myParameter = myPPBuff.Replace(myProgramPart, "");
			try
			{
				System.Diagnostics.Process.Start(myProgramPart, myParameter);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + @" (" + myProgramPart + " " + myParameter.Trim() + ")");
			}
		}

		/// <summary>
		/// Follows the same steps as the first link, using the second link's program entry.
		/// </summary>
		private void ExplainLink2_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Standardkommandos abarbeiten
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink2Program == null) return;
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink2Program.Length < 2) return;

			string myPPBuff = myMainWindow.MyChecks[gl_CheckNr].ExplainLink2Program;
			string myProgramPart = myPPBuff;
			string myParameter = "";

			if (RunPredefinedActions(myProgramPart)) return;

			myPPBuff = myMainWindow.ReplaceVariables(myPPBuff);
			myProgramPart = myMainWindow.GetProgramPart(myPPBuff);

			myParameter = myPPBuff.Replace(myProgramPart, "");
			try
			{
				System.Diagnostics.Process.Start(myProgramPart, myParameter);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + " (" + myProgramPart + " " + myParameter.Trim() + ")");
			}
		}


		private void ExplainLink3_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Standardkommandos abarbeiten
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink3Program == null) return;
			if (myMainWindow.MyChecks[gl_CheckNr].ExplainLink3Program.Length < 2) return;

			string myPPBuff = myMainWindow.MyChecks[gl_CheckNr].ExplainLink3Program;
			string myProgramPart = myPPBuff;
			string myParameter = "";

			if (RunPredefinedActions(myProgramPart)) return;

			myPPBuff = myMainWindow.ReplaceVariables(myPPBuff);
			myProgramPart = myMainWindow.GetProgramPart(myPPBuff);

			myParameter = myPPBuff.Replace(myProgramPart,"");
			try
			{
				System.Diagnostics.Process.Start(myProgramPart, myParameter);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + " (" + myProgramPart + " " + myParameter.Trim() + ")");
			}
		}


		private bool RunPredefinedActions(string MyAction)
		{
			if (MyAction.ToLower() == "<showuserinfo>")
			{
				string myUser = myMainWindow.TextBoxUser.Text;
				int loc1 = myUser.IndexOf(@"\");
				if (loc1 > -1)
				{
					myUser = myUser.Substring(loc1+1);
				}
				myMainWindow.ShowUserInfo(myUser);
				return true;
			}
			return false;
		}

		private void wb_LoadCompleted(object sender, NavigationEventArgs e)
		{
			// Prevent scrolling on the form
			string jscript = "document.body.style.overflow = 'hidden'";
			((System.Windows.Controls.WebBrowser)sender).InvokeScript("execScript", new object[]{jscript, "JavaScript"});
		}

	}

}
