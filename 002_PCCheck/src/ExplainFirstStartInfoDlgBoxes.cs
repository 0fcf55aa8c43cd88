/*
 * Three WPF dialog windows that are owned by the main window. ExplainDlgBox takes a check index, a
 * title, a text and up to three link text and program pairs, and runs each through the main
 * window's ReplaceVariables. It writes the title and text into an HTML file that its embedded
 * browser then loads, and when a link is clicked it runs either a predefined action or a process.
 * FirstStartDlgBox is a welcome screen: it can delete a setup marker file, open the PDF manual,
 * and start the Designer or Admin executables, showing NotInstalledDlgBox if a start fails.
 * InfoDlgBox shows a log text box scrolled to its end.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Text;
using System.Management;

namespace PC_Check
{
	/// <summary>
	/// Logik für ExplainDlgBox.xaml
	/// </summary>
	public partial class ExplainDlgBox : System.Windows.Window
	{
        /// <summary>
        /// The cast runs whenever a dialog is constructed, so the application's main window must
        /// already exist and must be a MainWindow.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;
        /// <summary>
        /// The link texts are kept as passed in, while the program fields hold strings already
        /// resolved by ReplaceVariables for the dialog's check. The mouse handlers read these
        /// fields later, after the constructor has returned.
        /// </summary>
        string gl_MyExplainLink1Text;
        string gl_MyExplainLink1Program;
        string gl_MyExplainLink2Text;
        string gl_MyExplainLink2Program;
        string gl_MyExplainLink3Text;
        string gl_MyExplainLink3Program;
        /// <summary>
        /// currentnumber indexes myMainWindow.MyChecks and is passed to every ReplaceVariables call
        /// here. If it is out of range, the LargeWindow lookup throws before the dialog is shown.
        /// </summary>
        public ExplainDlgBox(int currentnumber, string MyTitle, string MyText, string MyExplainLink1Text, string MyExplainLink1Program, string MyExplainLink2Text, string MyExplainLink2Program, string MyExplainLink3Text, string MyExplainLink3Program)
		{
            Owner = System.Windows.Application.Current.MainWindow;
            // Each null argument becomes an empty string, so the later Trim, Replace and
            // ReplaceVariables calls always get a string. Each link's tooltip shows its resolved
            // program string, not its label.
            this.InitializeComponent(); if (MyTitle == null) MyTitle = ""; if (MyText == null) MyText = ""; if (MyExplainLink1Text == null) MyExplainLink1Text = ""; if (MyExplainLink1Program == null) MyExplainLink1Program = ""; if (MyExplainLink2Text == null) MyExplainLink2Text = ""; if (MyExplainLink2Program == null) MyExplainLink2Program = "";if (MyExplainLink3Text == null) MyExplainLink3Text = ""; if (MyExplainLink3Program == null) MyExplainLink3Program = ""; ExplainLink1.ToolTip = myMainWindow.ReplaceVariables(MyExplainLink1Program, currentnumber); ExplainLink2.ToolTip = myMainWindow.ReplaceVariables(MyExplainLink2Program, currentnumber); ExplainLink3.ToolTip = myMainWindow.ReplaceVariables(MyExplainLink3Program, currentnumber);
            // With LargeWindow set, the size grows from the XAML 640x450 to 800x580.
            if (myMainWindow.MyChecks[currentnumber].LargeWindow)
            {this.Height = 580; this.Width = 800;}
			gl_MyExplainLink1Text = MyExplainLink1Text; gl_MyExplainLink1Program = myMainWindow.ReplaceVariables(MyExplainLink1Program, currentnumber);
			gl_MyExplainLink2Text = MyExplainLink2Text; gl_MyExplainLink2Program = myMainWindow.ReplaceVariables(MyExplainLink2Program, currentnumber);
            // The browser margin is ordered left, top, right, bottom. Only the bottom changes, to
            // leave room for the link rows: 87 when link 2 has text and 111 when link 3 has text.
            // The link 3 check runs second, so with both links present the bottom margin ends at
            // 111.
            if (gl_MyExplainLink2Text.Trim() != "")
            {
                System.Windows.Thickness newmargin = new System.Windows.Thickness(38, 22, 47, 87);
                WebBrowserExplain.Margin = newmargin;
            }
			gl_MyExplainLink3Text = MyExplainLink3Text; gl_MyExplainLink3Program = myMainWindow.ReplaceVariables(MyExplainLink3Program, currentnumber);
			if (gl_MyExplainLink3Text.Trim() != "")
			{
				System.Windows.Thickness newmargin = new System.Windows.Thickness(38, 22, 47, 111);
				WebBrowserExplain.Margin = newmargin;
			}
            MyTitle = myMainWindow.ReplaceVariables(MyTitle, currentnumber);
            ExplainLink1.Text = myMainWindow.ReplaceVariables(MyExplainLink1Text, currentnumber);
            ExplainLink2.Text = myMainWindow.ReplaceVariables(MyExplainLink2Text, currentnumber);
            ExplainLink3.Text = myMainWindow.ReplaceVariables(MyExplainLink3Text, currentnumber);
            // In video mode, any check other than index 0 replaces the visible label of link 1
            // with a fixed German text. Its tooltip and its program are left unchanged.
            if (myMainWindow.gl_ForVideo && currentnumber > 0) { ExplainLink1.Text = "Details zu Benutzerkonto mustermann"; }
			MyText = myMainWindow.ReplaceVariables(MyText, currentnumber);
            // This runs after variable replacement, so a "[newline]" that comes from a replaced
            // value also becomes an HTML line break.
            MyText = MyText.Replace("[newline]", "<br>");
			try
			{
				// The explanation is written to a file in gl_SpeedtestLocalPath and then loaded by
				// URI below, so the file must be complete and closed before navigation. If
				// writing fails, only the message is shown and the browser still loads whatever
				// ExplainText.htm was left there before.
				var writer = new StreamWriter(myMainWindow.gl_SpeedtestLocalPath + "\\ExplainText.htm", false, Encoding.Default);
				// The WebBrowser control hosts Internet Explorer, and this meta tag asks it for
				// IE10 document mode. The title and text that follow are written as they are, so
				// any HTML markup in them is rendered by the browser.
				writer.WriteLine("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=10\">");
				writer.WriteLine("<font face=\"Segoe UI\">");
                writer.WriteLine("<b><span style=\"font-size:18px;color:#0072c6\">");
                writer.WriteLine(MyTitle + "</span><span style=\"font-size:6px\"><p></p></b>");
				writer.WriteLine("</span><span style=\"font-size:15px\">");
				writer.WriteLine(MyText);
				writer.Close();
			}
			catch (System.Exception ex1)
			{
				System.Windows.MessageBox.Show(ex1.Message);
			}
			// This is set only after the write block, so on success the browser loads the newly
			// closed file.
			WebBrowserExplain.Source = new System.Uri(myMainWindow.gl_SpeedtestLocalPath + "\\ExplainText.htm");

		}

		/// <summary>
		/// Setting DialogResult closes a window that was opened with ShowDialog and returns false
		/// to the caller.
		/// </summary>
		void ButtonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Escape) this.DialogResult = false;
		}

		/// <summary>
		/// The hand cursor appears only over a link that has a program to run; the leave handlers
		/// always restore the arrow. Links 2 and 3 follow the same pattern.
		/// </summary>
		void MouseEnterHand1(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (gl_MyExplainLink1Program.Trim().Length > 0)
				this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		void MouseLeave1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

		void MouseEnterHand2(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (gl_MyExplainLink2Program.Trim().Length > 0)
				this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		void MouseLeave2(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}
		void MouseEnterHand3(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (gl_MyExplainLink3Program.Trim().Length > 0)
				this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		void MouseLeave3(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

        /// <summary>
        /// Returns true only when the whole action string equals "&lt;showuserinfo&gt;", ignoring
        /// case. Any other string returns false, and the caller then treats it as a process command
        /// line.
        /// </summary>
        bool RunPredefinedActions(string MyAction)
        {
            if (MyAction.ToLower() == "<showuserinfo>")
            {
                myMainWindow.ShowUserInfo();
                return true;
            }
            else return false;
        }

		/// <summary>
		/// The stored program was already resolved for the dialog's check, and ReplaceVariables now
		/// runs on it a second time with index 0. GetProgramPart takes the executable part. The
		/// arguments are whatever remains after every occurrence of that part is removed, so a
		/// leading space normally stays on them.
		/// </summary>
		void ExplainLink1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			string MyProgram = gl_MyExplainLink1Program;
			string MyProgramArgs = "";
			if (MyProgram.Trim().Length < 1) return;
            string ProgramStart = MyProgram;
            // Each link checks for a predefined action such as "<showuserinfo>" before anything
            // is started as a process. The comparison is case-insensitive and needs the whole
            // string to match.
            if (RunPredefinedActions(ProgramStart)) return;
			MyProgram = myMainWindow.ReplaceVariables(MyProgram, 0);
			ProgramStart = myMainWindow.GetProgramPart(MyProgram);
			MyProgramArgs = MyProgram.Replace(ProgramStart, "");
			try
			{
				System.Diagnostics.Process.Start(ProgramStart, MyProgramArgs);
			}
			catch (System.Exception ex1)
			{
				// If the start fails, the user sees the exception message followed by the
				// attempted command, and the dialog stays open.
				System.Windows.MessageBox.Show(ex1.Message + " (" + ProgramStart + " " + MyProgramArgs.Trim() + ")");
				return;
			}
		}

		/// <summary>
		/// Same sequence as link 1, using the link 2 program.
		/// </summary>
		void ExplainLink2_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			string MyProgram = gl_MyExplainLink2Program;
			string MyProgramArgs = "";
			if (MyProgram.Trim().Length < 1) return;
            string ProgramStart = MyProgram;
            if (RunPredefinedActions(ProgramStart)) return;
			MyProgram = myMainWindow.ReplaceVariables(MyProgram, 0);
			ProgramStart = myMainWindow.GetProgramPart(MyProgram);
			MyProgramArgs = MyProgram.Replace(ProgramStart, "");
			try
			{
				System.Diagnostics.Process.Start(ProgramStart, MyProgramArgs);
			}
			catch (System.Exception ex1)
			{
				System.Windows.MessageBox.Show(ex1.Message + " (" + ProgramStart + " " + MyProgramArgs.Trim() + ")");
				return;
			}
		}

		/// <summary>
		/// Same sequence as link 1, using the link 3 program.
		/// </summary>
		void ExplainLink3_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			string MyProgram = gl_MyExplainLink3Program;
			string MyProgramArgs = "";
			if (MyProgram.Trim().Length < 1) return;
            string ProgramStart = MyProgram;
            if (RunPredefinedActions(ProgramStart)) return;
			MyProgram = myMainWindow.ReplaceVariables(MyProgram, 0);
			ProgramStart = myMainWindow.GetProgramPart(MyProgram);
			MyProgramArgs = MyProgram.Replace(ProgramStart, "");
			try
			{
				System.Diagnostics.Process.Start(ProgramStart, MyProgramArgs);
			}
			catch (System.Exception ex1)
			{
				System.Windows.MessageBox.Show(ex1.Message + " (" + ProgramStart + " " + MyProgramArgs.Trim() + ")");
				return;
			}
		}

		/// <summary>
		/// After each page load, the browser calls IE's execScript to hide the body's scrollbars,
		/// so the explanation fits the fixed browser area without scrolling.
		/// </summary>
		void wb_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
		{
			string script = "document.body.style.overflow = 'hidden'";
			((WebBrowser)sender).InvokeScript("execScript", new Object[] { script, "JavaScript" });
		}

        /// <summary>
        /// The whole string is lowercased first, so everything except the inserted paths comes back
        /// in lower case. Only %localappdata% and %appdata% are expanded.
        /// </summary>
        string ReplaceEnvVariables(string MyString)
        {
            MyString = MyString.ToLower();
            MyString = MyString.Replace("%localappdata%", System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%"));
            MyString = MyString.Replace("%appdata%", System.Environment.ExpandEnvironmentVariables("%APPDATA%"));
            return MyString;
        }
	}

	/// <summary>
	/// Interaction logic for FirstStartDlgBox.xaml
	/// </summary>
	public partial class FirstStartDlgBox : System.Windows.Window
	{
		public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;

		/// <summary>
		/// Both highlight rectangles start hidden, and the mouse enter and leave handlers below
		/// toggle them.
		/// </summary>
		public FirstStartDlgBox()
		{
			Owner = System.Windows.Application.Current.MainWindow;
			this.InitializeComponent();
			RectangleDesigner.Visibility = System.Windows.Visibility.Hidden;
			RectangleAdmin.Visibility = System.Windows.Visibility.Hidden;
		}

		/// <summary>
		/// Escape uses Close instead of DialogResult, which works whether or not the window was
		/// shown modally.
		/// </summary>
		void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Handles Key Events for Window in General
			if (e.Key == System.Windows.Input.Key.Escape) this.Close();
		}

		void ButtonOK_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The marker file is deleted only when the checkbox is ticked. Any failure, such as a
			// missing file, is ignored, and the window closes in every case.
			if (CheckBoxDontShow.IsChecked == true) { try { System.IO.File.Delete(myMainWindow.PublicFolder + "\\PC-Check\\InstalledFromSetup.txt"); } catch (System.Exception) { } }
			this.Close();
		}

		private void TextBlockManual_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		private void TextBlockManual_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

		/// <summary>
		/// The manual's path is built from owndir and handed to the shell, which opens the PDF with
		/// its associated program. A missing file or viewer shows the exception message.
		/// </summary>
		private void TextBlockManual_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			try
			{
				string p = myMainWindow.owndir + "\\Manual\\PC-Check-Manual.pdf";
				System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
				myprocess.StartInfo.FileName = p;
				myprocess.Start();
			}
			catch (System.Exception ex1)
			{
				System.Windows.MessageBox.Show(ex1.Message);
			}
		}

		private void ImageboxDesigner_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			StartDesigner();
		}

		/// <summary>
		/// Starts the executable in owndir. Any exception is treated as "not installed", and a
		/// modal explanation is shown whose texts are passed through gls.
		/// </summary>
		void StartDesigner()
		{
			try
			{
				string p = myMainWindow.owndir + "\\PC-Check-Designer.exe";
				System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
				myprocess.StartInfo.FileName = p;
				myprocess.Start();
			}
			catch (System.Exception)
			{
				NotInstalledDlgBox MyDlg = new NotInstalledDlgBox();
				MyDlg.TextBoxWelcome.Text = myMainWindow.gls("Der PC-Check Designer");
				MyDlg.TextBoxTodo1.Text = myMainWindow.gls("Der PC-Check Designer konnte nicht gefunden werden. Möglicherweise ist er noch nicht installiert.");
				MyDlg.TextBoxTodo2.Text = myMainWindow.gls("Sie benötigen den PC-Check Designer, um Checks zu erstellen und anzupassen. Sie benötigen den Designer nicht unbedingt auf diesem Computer.") + System.Environment.NewLine + System.Environment.NewLine +
					myMainWindow.gls("Wenn Sie den PC-Check Designer jetzt installieren möchten, können Sie die Datei Setup.exe aufrufen und Punkt 3b ausführen.");
				MyDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Same pattern as StartDesigner, but for the Admin executable and its own texts.
		/// </summary>
		void StartAdmin()
		{
			try
			{
				string p = myMainWindow.owndir + "\\PC-Check-Admin.exe";
				System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
				myprocess.StartInfo.FileName = p;
				myprocess.Start();
			}
			catch (System.Exception)
			{
				NotInstalledDlgBox MyDlg = new NotInstalledDlgBox();
				MyDlg.TextBoxWelcome.Text = myMainWindow.gls("Der PC-Check Admin");
				MyDlg.TextBoxTodo1.Text = myMainWindow.gls("Der PC-Check Admin konnte nicht gefunden werden. Möglicherweise ist er noch nicht installiert.");
				MyDlg.TextBoxTodo2.Text = myMainWindow.gls("Sie benötigen den PC-Check Admin nicht, wenn Sie PC-Check nur als Einzelplatzinstallation verwenden möchten. Mit dem PC-Check Admin lassen sich netzwerkweit durchgeführte Checks zentral analysieren.") + System.Environment.NewLine + System.Environment.NewLine +
					myMainWindow.gls("Wenn Sie den PC-Check Admin jetzt installieren möchten, können Sie die Datei Setup.exe aufrufen und Punkt 3a ausführen.");
				MyDlg.ShowDialog();
			}
		}

		/// <summary>
		/// The highlight rectangle is shown only while the pointer is over its image.
		/// </summary>
		private void ImageboxDesigner_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Cursor = System.Windows.Input.Cursors.Arrow;
			HideRectangleDesigner();
		}

		private void ImageboxDesigner_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			ShowRectangleDesigner();
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		private void ImageboxAdmin_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			ShowRectangleAdmin();
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}

		private void ImageboxAdmin_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			HideRectangleAdmin();
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

		private void ImageboxAdmin_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			StartAdmin();
		}

		/// <summary>
		/// Empty handlers; clicks on the Designer text are handled by the preview handler below.
		/// </summary>
		private void TextBoxDesigner_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
		}

		private void TextBoxDesigner_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// The Preview event is tunnelling, so it reaches this window before child elements of the
		/// text box can handle the click.
		/// </summary>
		private void TextBoxDesigner_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			StartDesigner();
		}

		private void ShowRectangleDesigner()
		{
			RectangleDesigner.Visibility = System.Windows.Visibility.Visible;
		}

		private void HideRectangleDesigner()
		{
			RectangleDesigner.Visibility = System.Windows.Visibility.Hidden;
		}

		private void ShowRectangleAdmin()
		{
			RectangleAdmin.Visibility = System.Windows.Visibility.Visible;
		}

		private void HideRectangleAdmin()
		{
			RectangleAdmin.Visibility = System.Windows.Visibility.Hidden;
		}

		private void TextBoxAdmin_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			StartAdmin();
		}

        /// <summary>
        /// Both language branches hand the same page address to the shell, which opens it in the
        /// default browser.
        /// </summary>
        private void TextBlockVideo_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
			if (myMainWindow.gl_Language == "german")
			{
				System.Diagnostics.Process.Start("https://www.vendor.example/pc-check-video");
			}
			else
			{
				System.Diagnostics.Process.Start("https://www.vendor.example/pc-check-video");
			}
		}
    }

	public partial class InfoDlgBox : System.Windows.Window
	{

		/// <summary>
		/// Scrolling in the constructor puts the last log lines in view when the window opens.
		/// </summary>
		public InfoDlgBox()
		{
			Owner = System.Windows.Application.Current.MainWindow;
			this.InitializeComponent();
			TextBoxLog.ScrollToEnd();
		}

		void ButtonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		/// <summary>
		/// DialogResult can be set only on a window opened with ShowDialog. On a window shown with
		/// Show, this line throws InvalidOperationException.
		/// </summary>
		void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Handles Key Events for Window in General
			if (e.Key == System.Windows.Input.Key.Escape) this.DialogResult = false;
		}
	}
}
