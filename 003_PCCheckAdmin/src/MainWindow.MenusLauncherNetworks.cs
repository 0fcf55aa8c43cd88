/*
 * Handles several window tasks: staged help bubbles, clearing check text, context menus for the PC
 * list and for starting the sibling executables, checks for fresh launcher "*.running" files, a
 * directory-wide domain user list, saving and restoring window geometry, appending request flag
 * lines, and delegated-admin file filtering. The bubbles run in two stages: ShowBubblesNow shows
 * stage one, a click on its text block swaps to stage two, and a click on stage two hides it and
 * deletes the setup marker file. WriteWindowSize and ReadWindowSize share one four-line text file
 * and must keep the same line order. Networks are resolved by CopyNetworksTxt, then
 * ReadNetworksTxt filling gl_NetworkList, then GetLocation testing each entry with IsInSubnet.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Threading;

namespace PC_Check_Admin
{
    public partial class MainWindow : Window
    {
        private void ImageBubbleSpeedtest_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Moves the help bubbles from stage one to stage two by hiding the first bubble and its
        /// text and showing the second bubble with placeholders 2 and 3. Placeholder 1 is left as
        /// it is.
        /// </summary>
        private void TextBlockBubbleAdmin1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBubbleAdmin1.Visibility = Visibility.Hidden;
            ImageBubbleAdmin2.Visibility = Visibility.Visible;
            TextBoxBubbleAdmin1.Visibility = Visibility.Hidden;
            TextBoxBubbleAdmin2.Visibility = Visibility.Visible;
            TextBlockBubbleAdmin1.Visibility = Visibility.Hidden;
            RectanglePlaceholder2.Visibility = Visibility.Visible;
            RectanglePlaceholder3.Visibility = Visibility.Visible;
        }

        #region ShowHideBubbles
        /// <summary>
        /// Sets gl_ShowBubblesCounter to 30 only while the InstalledFromSetup.txt marker exists
        /// under PublicFolder. Otherwise the counter keeps its current value. Once
        /// ImageBubbleAdmin2_MouseLeftButtonDown deletes the marker, later calls have no effect.
        /// </summary>
        private void ShowBubblesIfNeccesary()
        {
            if (File.Exists(PublicFolder + "\\PC-Check\\InstalledFromSetup.txt"))
            {
                gl_ShowBubblesCounter = 30;
            }
        }
        /// <summary>
        /// Shows only the stage-one bubble elements and does not touch any placeholder rectangle.
        /// </summary>
        private void ShowBubblesNow()
        {
            ImageBubbleAdmin1.Visibility = Visibility.Visible;
            ImageBubbleAdmin2.Visibility = Visibility.Hidden;
            TextBoxBubbleAdmin1.Visibility = Visibility.Visible;
            TextBoxBubbleAdmin2.Visibility = Visibility.Hidden;
            TextBlockBubbleAdmin1.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Hides every bubble element, including all three placeholders, whatever stage is
        /// currently showing.
        /// </summary>
        private void HideBubblesNow()
        {
            ImageBubbleAdmin1.Visibility = Visibility.Hidden;
            ImageBubbleAdmin2.Visibility = Visibility.Hidden;
            TextBoxBubbleAdmin1.Visibility = Visibility.Hidden;
            TextBoxBubbleAdmin2.Visibility = Visibility.Hidden;
            TextBlockBubbleAdmin1.Visibility = Visibility.Hidden;
            RectanglePlaceholder1.Visibility = Visibility.Hidden;
            RectanglePlaceholder2.Visibility = Visibility.Hidden;
            RectanglePlaceholder3.Visibility = Visibility.Hidden;
        }
        #endregion
        private void Mouse_Hand(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void Mouse_Arrow(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Closes stage two and deletes the setup marker, so that on later starts
        /// ShowBubblesIfNeccesary leaves the bubble counter alone. DeleteFileSafe ignores any
        /// failure to delete.
        /// </summary>
        private void ImageBubbleAdmin2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBubbleAdmin2.Visibility = Visibility.Hidden;
            TextBoxBubbleAdmin2.Visibility = Visibility.Hidden;
            RectanglePlaceholder1.Visibility = Visibility.Hidden;
            RectanglePlaceholder2.Visibility = Visibility.Hidden;
            RectanglePlaceholder3.Visibility = Visibility.Hidden;
            DeleteFileSafe(PublicFolder + "\\PC-Check\\InstalledFromSetup.txt");
        }
        /// <summary>
        /// Opens the context menu of ImagePointsAuswahl from code. PlacementTarget is set before
        /// IsOpen so that WPF positions the popup relative to the image and not to the mouse or
        /// window.
        /// </summary>
        private void Shortcut_ClickAltPeriod(object sender, RoutedEventArgs e)
        {
            var target = ImagePointsAuswahl;

            var cm = target.ContextMenu;

            cm.PlacementTarget = target;

            cm.IsOpen = true;
        }
        /// <summary>
        /// Clears all 24 check description boxes and the speedtest and machine-info boxes. It also
        /// disables the clipboard and speedtest explanation buttons, so they stay off until other
        /// code enables them again. Result boxes are left alone; HideResults clears those.
        /// </summary>
        private void HideDescriptions()
        {
            TextBoxDescCheck1.Text = "";
            TextBoxDescCheck2.Text = "";
            TextBoxDescCheck3.Text = "";
            TextBoxDescCheck4.Text = "";
            TextBoxDescCheck5.Text = "";
            TextBoxDescCheck6.Text = "";
            TextBoxDescCheck7.Text = "";
            TextBoxDescCheck8.Text = "";
            TextBoxDescCheck9.Text = "";
            TextBoxDescCheck10.Text = "";
            TextBoxDescCheck11.Text = "";
            TextBoxDescCheck12.Text = "";
            TextBoxDescCheck13.Text = "";
            TextBoxDescCheck14.Text = "";
            TextBoxDescCheck15.Text = "";
            TextBoxDescCheck16.Text = "";
            TextBoxDescCheck17.Text = "";
            TextBoxDescCheck18.Text = "";
            TextBoxDescCheck19.Text = "";
            TextBoxDescCheck20.Text = "";
            TextBoxDescCheck21.Text = "";
            TextBoxDescCheck22.Text = "";
            TextBoxDescCheck23.Text = "";
            TextBoxDescCheck24.Text = "";
            TextBoxSpeedtest.Text = "";
            TextBoxIpAddress.Text = "";
            TextBoxMacAddress.Text = "";
            TextBoxUser.Text = "";
            TextBoxOsVersion.Text = "";
            TextBoxComputer.Text = "";

            ButtonClipboard.IsEnabled = false;
            ButtonSpeedtestWhat.IsEnabled = false;
        }
        /// <summary>
        /// Clears the 24 result text boxes only. Descriptions and buttons are not changed.
        /// </summary>
        private void HideResults()
        {
            TextBoxResultCheck1.Text = "";
            TextBoxResultCheck2.Text = "";
            TextBoxResultCheck3.Text = "";
            TextBoxResultCheck4.Text = "";
            TextBoxResultCheck5.Text = "";
            TextBoxResultCheck6.Text = "";
            TextBoxResultCheck7.Text = "";
            TextBoxResultCheck8.Text = "";
            TextBoxResultCheck9.Text = "";
            TextBoxResultCheck10.Text = "";
            TextBoxResultCheck11.Text = "";
            TextBoxResultCheck12.Text = "";
            TextBoxResultCheck13.Text = "";
            TextBoxResultCheck14.Text = "";
            TextBoxResultCheck15.Text = "";
            TextBoxResultCheck16.Text = "";
            TextBoxResultCheck17.Text = "";
            TextBoxResultCheck18.Text = "";
            TextBoxResultCheck19.Text = "";
            TextBoxResultCheck20.Text = "";
            TextBoxResultCheck21.Text = "";
            TextBoxResultCheck22.Text = "";
            TextBoxResultCheck23.Text = "";
            TextBoxResultCheck24.Text = "";
        }

        private void ImageButton1ThreeDots_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void ImageButton1ThreeDots_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Returns true when the top level of the Launcher folder under gl_ResultShare holds a
        /// "*.running" file whose name starts with gl_LauncherRequestedFile (ignoring case) and was
        /// written less than 120 seconds ago. A missing folder or any other exception ends the scan
        /// and returns whatever was found up to that point, which is false if nothing matched yet.
        /// </summary>
        private bool RequestCheckFileExists()
        {
            bool ReturnValue = false;
            try
            {
                foreach (string NextFile in Directory.GetFiles(gl_ResultShare + "\\Launcher\\", "*.running", SearchOption.TopDirectoryOnly))
                {
                    int i = NextFile.LastIndexOf("\\");
                    if (i > -1)
                    {
                        string FileNameOnly = NextFile.Substring(i + 1);
                        if (gl_LauncherRequestedFile.EndsWith("---AllUsers"))//PC-CheckAll---AllUsers
                        {
                            // Only "AllUsers" is removed, so "PC-CheckAll---AllUsers" becomes the
                            // prefix "PC-CheckAll---". That prefix then matches the running file
                            // of any user of that request.
                            string SearchString = gl_LauncherRequestedFile.Replace("AllUsers", "");//PC-CheckAll---
                            if (FileNameOnly.ToLower().StartsWith(SearchString.ToLower()))
                            {
                                // see if file is new enough
                                double AgeInSeconds = GetFileAgeInSeconds(NextFile);
                                // A matching file last written 120 seconds ago or earlier counts
                                // as stale and does not set the result. Only recently refreshed
                                // files count.
                                if (AgeInSeconds < 120)
                                    ReturnValue = true;
                            }
                        }
                        else
                        {
                            if (FileNameOnly.ToLower().StartsWith(gl_LauncherRequestedFile.ToLower()))
                            {
                                // see if file is new enough
                                double AgeInSeconds = GetFileAgeInSeconds(NextFile);
                                if (AgeInSeconds < 120)
                                    ReturnValue = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return ReturnValue;
        }


        /// <summary>
        /// Computes the age as local now minus local last-write time, in seconds with fractions.
        /// For a missing file, GetLastWriteTime returns a fixed very early time, so the age is huge
        /// and fails any freshness check.
        /// </summary>
        private double GetFileAgeInSeconds(string MyFile)
        {
            double ReturnValue = 0;
            DateTime dt1 = File.GetLastWriteTime(MyFile);
            DateTime dt2 = DateTime.Now;
            ReturnValue = dt2.Subtract(dt1).TotalSeconds;
            return ReturnValue;
        }



        /// <summary>
        /// Deletes a file and swallows every exception, for example a locked file or a denied
        /// access. Callers cannot tell whether the file is gone.
        /// </summary>
        private void DeleteFileSafe(string MyFile)
        {
            try
            {
                File.Delete(MyFile);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enumerates every user principal of the current user's domain and appends one line per
        /// user to gl_DomainUserList, in the form "sam:|:given:|:sn:|:display:|:state".
        /// gl_DomainUsersComplete is false while the loop runs and true after it. If an exception
        /// stops the loop, the flag stays false and the lines already added remain. The list is
        /// never cleared here, so a second run appends duplicates.
        /// </summary>
        private void CreateDomainUserList()
        {
            try
            {
                using (var d = new PrincipalContext(ContextType.Domain, Environment.UserDomainName))
                {
                    using (var searcher = new PrincipalSearcher(new UserPrincipal(d)))
                    {
                        gl_DomainUsersComplete = false;
                        foreach (var result in searcher.FindAll())
                        {
                            DirectoryEntry de = result.GetUnderlyingObject() as DirectoryEntry;
                            string NextOutput = "";
                            if (de.Properties["samAccountName"].Value != null)
                                NextOutput += de.Properties["samAccountName"].Value;
                            // The separator is added even when an attribute is missing, so every
                            // line has exactly five fields. For example, a disabled account with
                            // no names gives "user1:|::|::|::|:inactive".
                            NextOutput += ":|:";

                            if (de.Properties["givenName"].Value != null)
                                NextOutput += de.Properties["givenName"].Value;
                            NextOutput += ":|:";
                            if (de.Properties["sn"].Value != null)
                                NextOutput += de.Properties["sn"].Value;
                            NextOutput += ":|:";
                            if (de.Properties["displayName"].Value != null)
                                NextOutput += de.Properties["displayName"].Value;
                            NextOutput += ":|:";
                      
                            int flags = 0;
                            string State = "active";
                            if (de.Properties["userAccountControl"].Value != null)
                                flags = (int)de.Properties["userAccountControl"].Value;
                            // Bit 0x0002 of userAccountControl is the directory's account-disabled
                            // flag. A value of 514 (0x202) gives "inactive", and 512 (0x200) stays
                            // "active". A missing attribute leaves flags at 0, which counts as
                            // active.
                            if (Convert.ToBoolean(flags & 0x0002))
                                State = "inactive";
                            NextOutput += State;

                            gl_DomainUserList.Add(NextOutput);
                        }
                        gl_DomainUsersComplete = true;
                    }
                }
                gl_DomainUsersComplete = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Aborts ThreadCreateDomainUserList if it is still running, then saves the window
        /// geometry, so closing does not wait for the directory search.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if ((ThreadCreateDomainUserList != null) && (ThreadCreateDomainUserList.ThreadState == System.Threading.ThreadState.Running))
                ThreadCreateDomainUserList.Abort();
            WriteWindowSize();
        }
        /// <summary>
        /// Saves width, height, left and top as four lines, in the order ReadWindowSize parses
        /// them. Values use the current culture's number format, which the matching Double.Parse
        /// also uses. Write errors are ignored, so the previous file, if any, stays.
        /// </summary>
        private void WriteWindowSize()
        {
            double WindowWidth = this.Width;
            double WindowHeight = this.Height;
            double WindowLeft = Left;
            double WindowTop = Top;

            try
            {
                // Append is false, so the file is rewritten and always holds just these four
                // lines.
                StreamWriter writetext = new StreamWriter(gl_LocalResultShare + "\\PC-Check-Admin-WindowSize.txt", false, Encoding.Default);
                writetext.WriteLine(WindowWidth.ToString());
                writetext.WriteLine(WindowHeight.ToString());
                writetext.WriteLine(WindowLeft.ToString());
                writetext.WriteLine(WindowTop.ToString());
                writetext.Close();
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Restores the geometry saved by WriteWindowSize. Any failure, such as a missing file,
        /// fewer than four lines (ReadLine gives null and Parse throws) or bad numbers, falls back
        /// to 1298 x 700 with Top 10 and leaves Left unchanged.
        /// </summary>
        private void ReadWindowSize()
        {
            double MyOldWidth = 0;
            double MyOldHeight = 0;
            double MyOldLeft = 0;
            double MyOldTop = 0;
            try
            {
                StreamReader readtext = new StreamReader(gl_LocalResultShare + "\\PC-Check-Admin-WindowSize.txt", Encoding.Default);
                MyOldWidth = Double.Parse(readtext.ReadLine());
                MyOldHeight = Double.Parse(readtext.ReadLine());
                MyOldLeft = Double.Parse(readtext.ReadLine());
                MyOldTop = Double.Parse(readtext.ReadLine());
                readtext.Close();
                // Without gl_UseSecondScreen, a left edge beyond the primary screen width or below
                // zero is reset to 0. For example, a saved Left of 2500 on a 1920-wide primary
                // screen becomes 0. Top is only kept from being negative, and size is not clamped.
                if (!gl_UseSecondScreen)
                {
                    Double screenWidth = SystemParameters.PrimaryScreenWidth;
                    if (MyOldLeft > screenWidth) MyOldLeft = 0;
                    if (MyOldLeft < 0) MyOldLeft = 0;
                    if (MyOldTop < 0) MyOldTop = 0;
                }
                this.Width = MyOldWidth;
                this.Height = MyOldHeight;
                Left = MyOldLeft;
                Top = MyOldTop;
            }
            catch (Exception)
            {
                this.Height = 700;
                this.Width = 1298;
                Top = 10;
            }
        }
        /// <summary>
        /// Uses the German caption only when gl_Language is exactly "german". Any other value,
        /// including empty, gives "Explanation". The caption goes to all 24 check buttons and the
        /// speedtest button.
        /// </summary>
        private void LabelExplanationButtons()
        {
            string ExplanationButtonText = "Was bedeutet das?";
            if (gl_Language != "german")
                ExplanationButtonText = "Explanation";
            ButtonCheck1.Content = ExplanationButtonText;
            ButtonCheck2.Content = ExplanationButtonText;
            ButtonCheck3.Content = ExplanationButtonText;
            ButtonCheck4.Content = ExplanationButtonText;
            ButtonCheck5.Content = ExplanationButtonText;
            ButtonCheck6.Content = ExplanationButtonText;
            ButtonCheck7.Content = ExplanationButtonText;
            ButtonCheck8.Content = ExplanationButtonText;
            ButtonCheck9.Content = ExplanationButtonText;
            ButtonCheck10.Content = ExplanationButtonText;
            ButtonCheck11.Content = ExplanationButtonText;
            ButtonCheck12.Content = ExplanationButtonText;
            ButtonCheck13.Content = ExplanationButtonText;
            ButtonCheck14.Content = ExplanationButtonText;
            ButtonCheck15.Content = ExplanationButtonText;
            ButtonCheck16.Content = ExplanationButtonText;
            ButtonCheck17.Content = ExplanationButtonText;
            ButtonCheck18.Content = ExplanationButtonText;
            ButtonCheck19.Content = ExplanationButtonText;
            ButtonCheck20.Content = ExplanationButtonText;
            ButtonCheck21.Content = ExplanationButtonText;
            ButtonCheck22.Content = ExplanationButtonText;
            ButtonCheck23.Content = ExplanationButtonText;
            ButtonCheck24.Content = ExplanationButtonText;
            ButtonSpeedtestWhat.Content = ExplanationButtonText;
        }
        private void ImagePing_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PingHost();
        }
        /// <summary>
        /// Opens a window running a ping with -t against gl_SelectedComputer. The -t option pings
        /// continuously until that window is stopped.
        /// </summary>
        private void PingHost()
        {
            StartProcess_WithWindow("ping.exe", "-t " + gl_SelectedComputer, false);
        }

        /// <summary>
        /// Replaces ListViewPC's context menu with a new one holding Ping, a separator and six
        /// items mirroring Button1 to Button6. The item Names ("PingIVD", "Button1IVD" and so on)
        /// are what ListViewPCContextMenuItem_Click matches on, so both places must change
        /// together. Items for unconfigured buttons still exist and are clickable.
        /// </summary>
        private void CreateContextMenu()
        {
            ContextMenu cm = new ContextMenu();
            ListViewPC.ContextMenu = cm;

            MenuItem mi = new MenuItem();
            mi.Header = gls("Ping");
            mi.Name = "PingIVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            cm.Items.Add(new Separator());

            // A button's caption is copied only when its gl_ButtonNText is non-empty. Otherwise
            // the item shows the gls text for "<leer>". Captions are read at build time, so later
            // caption changes need a rebuild.
            string HeaderText = gls("<leer>");
            if (gl_Button1Text != "")
                HeaderText = this.Button1.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button1IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            HeaderText = gls("<leer>");
            if (gl_Button2Text != "")
                HeaderText = this.Button2.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button2IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            HeaderText = gls("<leer>");
            if (gl_Button3Text != "")
                HeaderText = this.Button3.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button3IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            HeaderText = gls("<leer>");
            if (gl_Button4Text != "")
                HeaderText = this.Button4.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button4IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            HeaderText = gls("<leer>");
            if (gl_Button5Text != "")
                HeaderText = this.Button5.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button5IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);

            HeaderText = gls("<leer>");
            if (gl_Button6Text != "")
                HeaderText = this.Button6.Content.ToString();
            mi = new MenuItem();
            mi.Header = HeaderText;
            mi.Name = "Button6IVD";
            mi.Click += ListViewPCContextMenuItem_Click;
            cm.Items.Add(mi);
        }
       
        /// <summary>
        /// Does nothing when no row is selected. Otherwise it dispatches on the clicked item's Name
        /// and calls the matching ButtonN_Click with null sender and args, so those handlers must
        /// not rely on their arguments. The ping item runs PingHost, which uses
        /// gl_SelectedComputer.
        /// </summary>
        private void ListViewPCContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = e.Source as MenuItem;
            if (ListViewPC.SelectedItems.Count == 0)
                return;
            string Hostname = "";
            foreach (MainWindow.PcData DataSource in ListViewPC.SelectedItems)
            {
                Hostname = DataSource.Hostname;
            }
            if (mi.Name == "PingIVD")
            {
                PingHost();
            }
            if (mi.Name == "Button1IVD")
                Button1_Click(null, null);
            if (mi.Name == "Button2IVD")
                Button2_Click(null, null);
            if (mi.Name == "Button3IVD")
                Button3_Click(null, null);
            if (mi.Name == "Button4IVD")
                Button4_Click(null, null);
            if (mi.Name == "Button5IVD")
                Button5_Click(null, null);
            if (mi.Name == "Button6IVD")
                Button6_Click(null, null);
        }

        /// <summary>
        /// Opens the clicked image's own context menu anchored to that image. The sender must be an
        /// Image that has a ContextMenu set.
        /// </summary>
        private void ImageGridMenu_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
            {
                var target = sender as Image;

                var cm = target.ContextMenu;

                cm.PlacementTarget = target;

                cm.IsOpen = true;
            }
        }

        /// <summary>
        /// Starts the admin executable from owndir. Any exception from StartProcess is shown in a
        /// message box and does not propagate.
        /// </summary>
        private void MenuItemRunAdmin_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check-Admin.exe", "", false);
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
        }

        /// <summary>
        /// Starts the designer executable from owndir and reports any exception in a message box.
        /// </summary>
        private void MenuItemRunDesigner_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check-Designer.exe", "", false);
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
        }
        /// <summary>
        /// Starts the main check executable from owndir and reports any exception in a message box.
        /// </summary>
        private void MenuItemRunPcCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartProcess(owndir + "\\PC-Check.exe", "", false);
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
        }

        /// <summary>
        /// Gives the three launcher menu items their icons from relative image URIs.
        /// </summary>
        private void ContextMenuErstellen()
        {
            Image n;
            n = new Image();
            n.Source = new BitmapImage(new Uri("Check-Icon3.png", UriKind.Relative));
            MenuItemRunPcCheck.Icon = n;
            // A new Image is created for each item because a WPF element can have only one parent,
            // so one Image cannot serve as the icon of two menu items.
            n = new Image();
            n.Source = new BitmapImage(new Uri("Admin-Icon2.png", UriKind.Relative));
            MenuItemRunAdmin.Icon = n;
            n = new Image();
            n.Source = new BitmapImage(new Uri("Designer-Icon.png", UriKind.Relative));
            MenuItemRunDesigner.Icon = n;
        }

        /// <summary>
        /// Appends three lines to MyFile: TIMESTAMP (whole seconds since the fixed epoch in the
        /// code), ENCRYPTION (ten random integers as hex) and TIMEEXPIRED (the character-sum
        /// checksum times 7307). The file is opened for append, so earlier content is kept and a
        /// missing file is created. A write error is reported through msg.
        /// </summary>
        private void FillRequestFlagFile(string MyFile, string MySpeedtest)
        {
            // seconds since 2010-01-01
            double TimeStamp = (DateTime.Now - new DateTime(2010, 1, 1)).TotalSeconds;
            TimeStamp = Math.Round(TimeStamp, 0);

            // get timestamp of date of request file, this will be the encrypted date of the answer
            double SpeedtestTimeStamp = (File.GetCreationTime(MyFile) - new DateTime(2010, 1, 1)).TotalSeconds;
            SpeedtestTimeStamp = Math.Round(SpeedtestTimeStamp, 0);

            string Encryption = "";
            RandomNumberGenerator r = RandomNumberGenerator.Create();
            // Each value lies in 1 to 999999998 and becomes up to eight uppercase hex digits
            // without padding. The concatenated string therefore has a varying length and cannot
            // be split back into numbers.
            int NextInt = NextSecureInt(r, 1, 999999999);
            Encryption = NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");
            NextInt = NextSecureInt(r, 1, 999999999);
            Encryption += NextInt.ToString("X");

            // calculate checksum
            string FileNameOnly = MyFile;
            // Only the file name after the last backslash enters the checksum, so the same request
            // checks the same way from any folder.
            int i = MyFile.LastIndexOf("\\");
            if (i > 0)
                FileNameOnly = MyFile.Substring(i + 1);
            // The checksum covers the name, MySpeedtest and both written lines. For example, if
            // the whole input were "AB", CalculateCS gives 65+66 = 131, and 131 * 7307 = 957217 is
            // written.
            double Checksum = CalculateCS(FileNameOnly + MySpeedtest + "TIMESTAMP:" + TimeStamp + "ENCRYPTION:" + Encryption);
            Checksum = Checksum * 7307;
            try
            {
                StreamWriter writetext = new StreamWriter(MyFile, true, Encoding.Default);
                writetext.WriteLine("TIMESTAMP:" + TimeStamp);
                writetext.WriteLine("ENCRYPTION:" + Encryption);
                writetext.WriteLine("TIMEEXPIRED:" + Checksum.ToString());
                writetext.Close();
            }
            catch (Exception EE)
            {
                msg(EE.Message);
            }
        }

        /// <summary>
        /// Draws four random bytes as a uint and maps them into [MyMin, MyMax) by remainder plus
        /// MyMin, so MyMax itself is never returned. For example, with 1 and 999999999 the range is
        /// 999999998; a raw value of 1000000005 leaves 7 and returns 8.
        /// </summary>
        private int NextSecureInt(RandomNumberGenerator MyRng, int MyMin, int MyMax)
        {
            byte[] Buffer = new byte[4];
            MyRng.GetBytes(Buffer);
            uint Value = BitConverter.ToUInt32(Buffer, 0);
            return MyMin + (int)(Value % (uint)(MyMax - MyMin));
        }

        /// <summary>
        /// Adds the UTF-16 code of every character, so the sum ignores order: "AB" and "BA" both
        /// give 131. An empty string gives 0.
        /// </summary>
        private double CalculateCS(string MyString)
        {
            double ReturnValue = 0;
            string MyInput = MyString;
            foreach (char NextChar in MyInput)
            {
                int j = NextChar;
                ReturnValue = ReturnValue + j;
            }
            return ReturnValue;
        }
        /// <summary>
        /// Decides whether a delegated admin may see a result file. The name without its folder,
        /// cut at the first "---", must match a comma-separated pattern in gl_DelegatedAdminInclude
        /// and none in gl_DelegatedAdminExclude; an exclude match always wins. For example, include
        /// "PC-Check*" and exclude "*Test" reject "PC-CheckTest---x.zip". An empty include list
        /// allows no non-empty name.
        /// </summary>
        private bool ResultFileIsAllowed(string MyFile)
        {
            // e.g. PC-Check-<name>_<computer>_<domain>_09-40-00.zip
            int i = MyFile.LastIndexOf("\\");
            if (i > 0)
                MyFile = MyFile.Substring(i + 1);

            bool ReturnValue = false;
            string[] RequestedFiles = gl_DelegatedAdminInclude.Split(new string[] { "," }, StringSplitOptions.None);
            foreach (string NextIncludeString in RequestedFiles)
            {
                // The cut runs inside the include loop, but Split always returns at least one
                // element, so it always happens before the exclude patterns are tested. Repeating
                // it changes nothing once no "---" remains.
                int j = MyFile.IndexOf("---");
                if (j > -1)
                   MyFile = MyFile.Substring(0,j);
                if (WildcardCompare(NextIncludeString, MyFile))
                {
                    ReturnValue = true;
                }
            }
            string[] ExcludeFiles = gl_DelegatedAdminExclude.Split(new string[] { "," }, StringSplitOptions.None);
            foreach (string NextExcludeString in ExcludeFiles)
            {
                if (WildcardCompare(NextExcludeString, MyFile))
                {
                    ReturnValue = false;
                }
            }
            return ReturnValue;
        }
        private bool WildcardCompare(string MyWildcardString, string MyFullString)
        {
            bool ReturnValue = false;
            MyWildcardString = MyWildcardString.Trim();
            if (MyWildcardString.Trim() == "*")
                return true;
            if (MyWildcardString.Trim().ToLower() == MyFullString.Trim().ToLower())
                return true;
            // The only supported forms are a lone "*", an exact match, "*x*" (contains), "*x"
            // (ends with) and "x*" (starts with). Matching ignores case and outer spaces. A "*" in
            // the middle is compared literally.
            if ((MyWildcardString.StartsWith("*")) && (MyWildcardString.EndsWith("*")))
            {
                // The pattern variable is overwritten here, so the ends-with and starts-with
                // checks below see "abc" for "*abc*" and fire only if stars remain. "**" becomes
                // empty and matches every name.
                MyWildcardString = MyWildcardString.Substring(1, MyWildcardString.Length - 2);
                if (MyFullString.ToLower().Trim().Contains(MyWildcardString.ToLower().Trim()))
                    return true;
            }
            if (MyWildcardString.StartsWith("*"))
            {
                MyWildcardString = MyWildcardString.Substring(1);
                if (MyFullString.ToLower().Trim().EndsWith(MyWildcardString.ToLower().Trim()))
                    return true;
            }
            if (MyWildcardString.EndsWith("*"))
            {
                MyWildcardString = MyWildcardString.Substring(0, MyWildcardString.Length - 1);
                if (MyFullString.ToLower().Trim().StartsWith(MyWildcardString.ToLower().Trim()))
                    return true;
            }
            return ReturnValue;
        }
        private bool IsInSubnet(string MyIp, string MySubnet, string MyMask)
        {
            bool ReturnValue = false;
            try
            {
                long ipAddress;
                long ipSubnet;
                int numBits;
                uint ipMaskV4;

                // Convert IP addresses to I0-based long, to match subnet's 0-based long.
                // Do not use Reverse() as it reverses the order of the array entries, not
                // the order of the bytes in each array entry.
                ipAddress = (uint)IPAddress.NetworkToHostOrder(
                    (int)IPAddress.Parse(MyIp).Address);
                // NetworkToHostOrder puts the first octet in the top bits, so the left shift of
                // the mask below covers the leading octets as the prefix length means.
                ipSubnet = (uint)IPAddress.NetworkToHostOrder(
                    (int)IPAddress.Parse(MySubnet).Address);

                // This should be an IPv4 address mask, or you'll get the wrong result.
                numBits = int.Parse(MyMask);

                // Create a "raw" mask from the specified number of bits (max 32).
                // Again, make sure the mask is an unsigned type so you get a zero-padded
                // bitmask, not an extended-sign bitmask.
                ipMaskV4 = uint.MaxValue << (32 - numBits);

                // Mask off the host bits so we see only the network ID.
                if ((ipAddress & ipMaskV4) == (ipSubnet & ipMaskV4))
                {
                    ReturnValue = true;
                }
                else
                {
                    ReturnValue = false;
                }
            }
            catch (Exception)
            {
            }
            return ReturnValue;
        }

        /// <summary>
        /// Refreshes the local copy of networks.txt from the config share and overwrites the old
        /// copy. If the share is unreachable, the error is ignored and ReadNetworksTxt uses
        /// whatever local copy already exists.
        /// </summary>
        private void CopyNetworksTxt()
        {
            try
            {
                File.Copy(gl_ConfigShare + "\\networks.txt", gl_LocalResultShare + "\\networks.txt", true);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Appends every line longer than five characters from the local networks.txt to
        /// gl_NetworkList, so short and blank lines are skipped. The list is not cleared first, and
        /// a read error keeps the lines read so far.
        /// </summary>
        private void ReadNetworksTxt()
        {
            try
            {
                string tmpString = "";
                StreamReader readtext = new StreamReader(gl_LocalResultShare + "\\networks.txt", Encoding.UTF8);
                while (readtext.Peek() != -1)
                {
                    tmpString = readtext.ReadLine();
                    if (tmpString.Length > 5)
                    {
                        gl_NetworkList.Add(tmpString);
                    }
                }
                readtext.Close();
            }
            catch (Exception)
            {
            }
        }
        private string GetLocation(string MyIp)
        {
            string ReturnValue = "";
            foreach (string NextString in gl_NetworkList)
            {
                string IpMask = "";
                string IpSubnet = "";
                string IpLocation = "";
                int i = NextString.IndexOf("/");
                if (i > -1)
                {
                    IpSubnet = NextString.Substring(0, i).Trim();
                }
                int j = NextString.IndexOf("|");
                // A line without "|" or with "|" before "/" leaves the mask empty, and a line
                // without "/" leaves the subnet empty. IsInSubnet then fails to parse and the line
                // never matches.
                if (j > i)
                {
                    IpMask = NextString.Substring(i + 1, j - i - 1).Trim();
                    IpLocation = NextString.Substring(j + 1);
                }
                if (IsInSubnet(MyIp, IpSubnet, IpMask))
                {
                    ReturnValue = IpLocation;
                    break;
                }
            }
            return ReturnValue;
        }
    }
}
