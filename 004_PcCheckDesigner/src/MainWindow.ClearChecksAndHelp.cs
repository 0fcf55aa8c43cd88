/*
 * Resets check definitions to empty defaults, gives image buttons a hand cursor on hover, opens
 * the PDF manual at a given page and shows the about dialog. Clearing works in place on the shared
 * MyChecks list and the gl_ script fields, so the number of entries never changes. PDF help first
 * looks for a registered Acrobat Reader through GetAcrobatReaderExe and otherwise opens a file
 * URI; both paths read the manual from owndir.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Security.AccessControl;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Interop;
using System.Security.Cryptography.X509Certificates;
namespace PcCheckDesigner
{
	/// <summary>
	/// Interaktionslogik für MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Clears the pre-run, post-run and error scripts, turns off their window display, then
		/// blanks every MyChecks entry: text fields become null, flags false, Nummer and
		/// ResultDouble 0. With an empty list only the script fields change.
		/// </summary>
		private void MyChecksLoeschen()
		{
			gl_PreRunScript = "";
			gl_PostRunScript = "";
			gl_PostRunErrorScript = "";
			gl_ScriptsShowWindow = false;
			for (int z = 0; z < MyChecks.Count; z++)
			{
				MyChecks[z].Nummer = 0;
				MyChecks[z].Type = null;
				MyChecks[z].LabelDescText = null;
				MyChecks[z].LabelResultText = null;
				MyChecks[z].ResultDouble = 0;
				MyChecks[z].LabelButtonText = null;
				// Cleared thresholds are -1, not 0.
				MyChecks[z].WarningValue = -1;
				MyChecks[z].ErrorValue = -1;
				MyChecks[z].UserDefined1 = null;
				MyChecks[z].ExplainHeadline = null;
				MyChecks[z].ExplainText = null;
				MyChecks[z].ExplainLink = null;

				MyChecks[z].ExplainLink1Text = null;
				MyChecks[z].ExplainLink2Text = null;
				MyChecks[z].ExplainLink3Text = null;
				MyChecks[z].ExplainLink1Program = null;
				MyChecks[z].ExplainLink2Program = null;
				MyChecks[z].ExplainLink3Program = null;

				MyChecks[z].TcpPort = null;
				MyChecks[z].Host = null;
				MyChecks[z].Service = null;
				MyChecks[z].Process = null;
				MyChecks[z].AdGroup = null;
				MyChecks[z].Url1 = null;
				MyChecks[z].Url2 = null;
				MyChecks[z].Url3 = null;
				MyChecks[z].Drives = null;
				MyChecks[z].Devices = null;
				MyChecks[z].WindowTitle = null;
				MyChecks[z].Wlans= null;
				MyChecks[z].Certificates = null;

				MyChecks[z].RegistryKey = null;
				MyChecks[z].RegistryAttribute = null;
				MyChecks[z].RegistryExpected = null;

				MyChecks[z].Filename = null;
				MyChecks[z].Foldername = null;
				MyChecks[z].FileContent = null;
				MyChecks[z].Reverse = false;
				MyChecks[z].EventlogType = null;
				MyChecks[z].EventlogSeverity = null;
				MyChecks[z].EventlogIds = null;
				MyChecks[z].EventlogTimerange = null;
				MyChecks[z].Command = null;
				MyChecks[z].ExpectedText = null;
				MyChecks[z].AlternateOkText = null;
				MyChecks[z].AlternateErrorText = null;
				MyChecks[z].ShowUniversalWindow = false;

				MyChecks[z].AlwaysShowExplainButton = false;
				MyChecks[z].LargeWindow = false;
			}
		}
		/// <summary>
		/// Does the same reset for the single entry at index z, which must lie in
		/// 0..MyChecks.Count-1, and leaves the script fields alone. Its field list repeats the one
		/// in MyChecksLoeschen, so a field added to the check type must be cleared in both places.
		/// </summary>
		private void MyCheckLoeschen(int z)
		{
			MyChecks[z].Nummer = 0;
			MyChecks[z].Type = null;
			MyChecks[z].LabelDescText = null;
			MyChecks[z].LabelResultText = null;
			MyChecks[z].ResultDouble = 0;
			MyChecks[z].LabelButtonText = null;
			MyChecks[z].WarningValue = -1;
			MyChecks[z].ErrorValue = -1;
			MyChecks[z].UserDefined1 = null;
			MyChecks[z].ExplainHeadline = null;
			MyChecks[z].ExplainText = null;
			MyChecks[z].ExplainLink = null;
			MyChecks[z].ExplainLink1Text = null;
			MyChecks[z].ExplainLink2Text = null;
			MyChecks[z].ExplainLink3Text = null;
			MyChecks[z].ExplainLink1Program = null;
			MyChecks[z].ExplainLink2Program = null;
			MyChecks[z].ExplainLink3Program = null;
			MyChecks[z].TcpPort = null;
			MyChecks[z].Host = null;
			MyChecks[z].Service = null;
			MyChecks[z].Process = null;
			MyChecks[z].AdGroup = null;
			MyChecks[z].Url1 = null;
			MyChecks[z].Url2 = null;
			MyChecks[z].Url3 = null;
			MyChecks[z].Drives = null;
			MyChecks[z].Devices = null;
			MyChecks[z].WindowTitle = null;
			MyChecks[z].Wlans = null;
			MyChecks[z].Certificates = null;
			MyChecks[z].RegistryKey = null;
			MyChecks[z].RegistryAttribute = null;
			MyChecks[z].RegistryExpected = null;
			MyChecks[z].Filename = null;
			MyChecks[z].Foldername = null;
			MyChecks[z].FileContent = null;
			MyChecks[z].Reverse = false;
			MyChecks[z].EventlogType = null;
			MyChecks[z].EventlogSeverity = null;
			MyChecks[z].EventlogIds = null;
			MyChecks[z].EventlogTimerange = null;
			MyChecks[z].Command = null;
			MyChecks[z].ExpectedText = null;
			MyChecks[z].AlternateOkText = null;
			MyChecks[z].AlternateErrorText = null;
			MyChecks[z].ShowUniversalWindow = false;
			MyChecks[z].AlwaysShowExplainButton = false;
			MyChecks[z].LargeWindow = false;
		}

		/// <summary>
		/// The Enter handlers set a hand cursor on the whole window to mark the image as clickable,
		/// and the matching Leave handlers set the arrow back.
		/// </summary>
		private void ImageDeleteFile_MouseEnter(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void ImageDeleteFile_MouseLeave(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Arrow;
		}

		private void ImageRenameFile_MouseEnter(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void ImageRenameFile_MouseLeave(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Arrow;
		}
		/// <summary>
		/// Opens Explorer with the text box content as its argument.
		/// </summary>
		private void TextBoxPath_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			StartProcess("explorer.exe", TextBoxPath.Text, false);
		}

		private void ShowPdfHelp(int page)
		{
			string pdfpath="";
			pdfpath = GetAcrobatReaderExe();
			if(pdfpath != "")
			{
				try
				{
					Process Acrobat = new Process();
					Acrobat.StartInfo.FileName = pdfpath;
					// The PDF path is quoted so a folder name with spaces stays one argument.
					Acrobat.StartInfo.Arguments = "/A page=" + page.ToString() + " \"" + owndir + "\\PC-Check-Anleitung.pdf\"";
					Acrobat.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				try
				{
					Process pdffile = new Process();
					pdffile.StartInfo.FileName = "file:///" + owndir + "/PC-Check-Anleitung.pdf" + "#page=" + page.ToString();
					pdffile.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Walks the subkeys of the machine-wide App Paths key and returns the default value of the
		/// first one whose path ends in acrord32.exe, ignoring case. It returns an empty string
		/// when none match. A subkey without a default value throws on ToString, and the empty
		/// catch skips it.
		/// </summary>
		public string GetAcrobatReaderExe()
		{
			int i = 0;
			string keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
			{
				string[] subKeyNames = key.GetSubKeyNames();
				foreach (var subKeyName in subKeyNames)
				{
					using (RegistryKey subKey = key.OpenSubKey(subKeyName))
					{
						try
						{
							string path = subKey.GetValue("").ToString();

							if (path.ToLower().EndsWith("acrord32.exe"))
							{
								return path;
							}
							else
							{
								i++;
							}
						}
						catch (Exception e)
						{

						}
					}
				}
			}

			return "";
		}
		private void MenuItemHelp_Click(object sender, RoutedEventArgs e)
		{
			// The Help menu opens the HTML manual; ShowPdfHelp is not called here.
			ShowHtmlManual();
		}

		private void ImagePointsAuswahl_MouseEnter(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void ImagePointsAuswahl_MouseLeave(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// A left click opens the image's own context menu, anchored to the image, so a left click
		/// works like a right click. The sender must be an Image that has a ContextMenu.
		/// </summary>
		private void ImagePointsAuswahl_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
			{
				Image image = sender as Image;
				ContextMenu contexMenu = image.ContextMenu;
				contexMenu.PlacementTarget = image;
				contexMenu.IsOpen = true;
			}
		}

		/// <summary>
		/// Shows the about dialog as a modal window, with texts passed through gls and the version
		/// taken from gl_version.
		/// </summary>
		private void MenuItemAbout_Click(object sender, RoutedEventArgs e)
		{
			AboutDlgBox aboutdlg = new AboutDlgBox();
			aboutdlg.Title = gls("Über PC-Check Designer");
			aboutdlg.ButtonOK.Content = gls("_OK");

			aboutdlg.TextBoxMessage1.Text = "PC-Check Designer " + gl_version;
			aboutdlg.LabelCopyright.Content = "© 2023 Garnelor Software GmbH";
			if(own_domain.ToLower() == "zenriro")
			{
				aboutdlg.LabelCopyright.Content = "von Robert Lanrevik 01/2023";
				aboutdlg.TextBlockMoreTools.Visibility = Visibility.Visible;
			}
			// The text is set in every case, but it is made visible only in the branch above.
			aboutdlg.TextBlockMoreTools.Text = gls("Weitere Tools...");

			aboutdlg.ShowDialog();
		}
	}
}
