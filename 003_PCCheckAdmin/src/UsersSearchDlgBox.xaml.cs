/*
 * Shows a dialog for picking one domain account from the main window's user list, and filters that
 * list as the user types. Each list entry is split into account, first name, last name, display
 * name and status columns, and is matched against one or two search words. A 500 ms timer treats
 * the search text as settled once it is unchanged between two ticks, then re-filters. The same
 * timer reloads the list once the main window reports the list as complete. OK or a double-click
 * writes the chosen account name into TextBoxResult and closes the dialog with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections.ObjectModel;


namespace PC_Check_Admin
{
    public partial class UsersSearchDlgBox : Window
    {
        /// <summary>
        /// Rows currently shown in the list. AccountsAnzeigen empties it through this field and
        /// adds rows through UserCollection, and both refer to the same instance.
        /// </summary>
        ObservableCollection<UserDataSuche> _UserCollection = new ObservableCollection<UserDataSuche>();

        /// <summary>
        /// Recreates the collection if the field has been set to null, so callers always get a
        /// collection to read or add to.
        /// </summary>
        public ObservableCollection<UserDataSuche> UserCollection
        {
            get
            {
                if (_UserCollection == null)
                    _UserCollection = new ObservableCollection<UserDataSuche>();
                return _UserCollection;
            }
        }

        /// <summary>
        /// Number of rows the last filter pass added; shown in LabelObjects.
        /// </summary>
        int UsersCounter = 0;
        /// <summary>
        /// Set by TextChanged and consumed by the timer, which re-filters only once the text has
        /// stopped changing.
        /// </summary>
        public bool gl_text_has_changed = false;
        public string gl_filtertext = "";
        /// <summary>
        /// Search text seen at the previous timer tick; comparing it with the current text is how
        /// the timer detects that typing has paused.
        /// </summary>
        public string gl_filtertext_old = "";
        /// <summary>
        /// The parsed search words are kept between calls, so reloads from the timer or the
        /// checkbox reuse the last filter instead of reparsing the text box.
        /// </summary>
        public string suchwort1_global = "";
        public string suchwort2_global = "";
        public MainWindow myMainWindow = (MainWindow)System.Windows.Application.Current.MainWindow;
        /// <summary>
        /// Completion flag seen at the previous tick. It starts false, so a list that is already
        /// complete when the dialog opens still causes one reload on the first tick.
        /// </summary>
        bool gl_DomainUsersComplete_old = false;
        private GridViewColumnHeader _CurSortCol;
        private SortAdorner _CurAdorner;


        /// <summary>
        /// Sets the owner, builds the five sortable columns in code, fills the list with the
        /// initial empty search words, and starts the polling timer.
        /// </summary>
        public UsersSearchDlgBox()
        {
            // Quelle:
            //   Eigentümer holen:
            //   http://stackoverflow.com/questions/5545479/wpf-get-owner-window-of-a-usercontrol

            this.Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();
            LabelListInProgress.Visibility = Visibility.Hidden;
            TextBlockRefresh.Visibility = Visibility.Hidden;
            // Columns anlegen, Sortierung bei Klick auf Ueberschrift:
            //-------------------------------------
            // Username
            GridViewColumn gvColumn = new GridViewColumn();
            GridViewColumnHeader gvColumnHeader = new GridViewColumnHeader();
            gvColumnHeader.Content = "Account";
            // WPF-Workaround
            // https://stackoverflow.com/questions/3587445/combining-dataannotations-displayattribute-and-wpfs-gridviewcolumnheader-conten

            gvColumnHeader.Tag = "Username";
            gvColumnHeader.Click += new RoutedEventHandler(this.SortClickListViewBenutzerSuche);
            gvColumn.Width = 110;
            gvColumn.Header = gvColumnHeader;

            gvColumn.DisplayMemberBinding = new Binding("Username");
            GridViewControlUserSuche.Columns.Add(gvColumn);

            // Displayname
            GridViewColumn gvColumndn = new GridViewColumn();
            GridViewColumnHeader gvColumnHeaderdn = new GridViewColumnHeader();
            // The non-account headers take their text from gls on the main window; the account
            // header uses a fixed text.
            gvColumnHeaderdn.Content = myMainWindow.gls("Anzeigename");
            gvColumnHeaderdn.Click += new RoutedEventHandler(this.SortClickListViewBenutzerSuche);
            gvColumnHeaderdn.Tag = "Displayname";
            gvColumndn.Header = gvColumnHeaderdn;
            gvColumndn.Width = 240;
            gvColumndn.DisplayMemberBinding = new Binding("Displayname");
            GridViewControlUserSuche.Columns.Add(gvColumndn);

            // Lastname
            GridViewColumn gvColumnln = new GridViewColumn();
            GridViewColumnHeader gvColumnHeaderln = new GridViewColumnHeader();
            gvColumnHeaderln.Content = myMainWindow.gls("Nachname");
            gvColumnHeaderln.Click += new RoutedEventHandler(this.SortClickListViewBenutzerSuche);
            gvColumnHeaderln.Tag = "Lastname";
            gvColumnln.Header = gvColumnHeaderln;
            gvColumnln.Width = 90;
            gvColumnln.DisplayMemberBinding = new Binding("Lastname");
            GridViewControlUserSuche.Columns.Add(gvColumnln);

            // Firstname
            GridViewColumn gvColumnfn = new GridViewColumn();
            GridViewColumnHeader gvColumnHeaderfn = new GridViewColumnHeader();
            gvColumnHeaderfn.Content = myMainWindow.gls("Vorname");
            gvColumnHeaderfn.Click += new RoutedEventHandler(this.SortClickListViewBenutzerSuche);
            gvColumnHeaderfn.Tag = "Firstname";
            gvColumnfn.Header = gvColumnHeaderfn;
            gvColumnfn.Width = 90;
            gvColumnfn.DisplayMemberBinding = new Binding("Firstname");
            GridViewControlUserSuche.Columns.Add(gvColumnfn);

            // Active
            GridViewColumn gvColumnActive = new GridViewColumn();
            GridViewColumnHeader gvColumnHeaderActive = new GridViewColumnHeader();
            gvColumnHeaderActive.Content = myMainWindow.gls("Aktiv");
            gvColumnHeaderActive.Click += new RoutedEventHandler(this.SortClickListViewBenutzerSuche);
            gvColumnHeaderActive.Tag = "Active";
            gvColumnActive.Header = gvColumnHeaderActive;
            gvColumnActive.Width = 60;
            gvColumnActive.DisplayMemberBinding = new Binding("Active");
            GridViewControlUserSuche.Columns.Add(gvColumnActive);

            // Benutzerkonten auflisten:
            AccountsAnzeigen();

            TextBoxSearch.Focus();

            // Laden finischen
            System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);  // 500 Millisekunden
            dispatcherTimer.Start();

        }//END UsersSearchDlgBox

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            ReturnSelectedObjects();
            this.DialogResult = true;
        }//END ButtonOK_Click

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is boolean
            this.DialogResult = false; 
        }//END ButtonCancel_Click

        /// <summary>
        /// A click on the current column flips an ascending sort to descending. Any other click,
        /// including a click on a new column or on a column already sorted descending, sorts
        /// ascending. The old arrow adorner and sort are removed first, so only one column ever
        /// carries an arrow.
        /// </summary>
        private void SortClickListViewBenutzerSuche(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            string sortBy = column.Tag as string;
            if (_CurSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(_CurSortCol).Remove(_CurAdorner);
                ListViewBenutzerSuche.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            if (_CurSortCol == column && _CurAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            _CurSortCol = column;
            _CurAdorner = new SortAdorner(_CurSortCol, newDir);
            AdornerLayer.GetAdornerLayer(_CurSortCol).Add(_CurAdorner);
            ListViewBenutzerSuche.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));
        }//END SortClickListViewBenutzerSuche

        /// <summary>
        /// The flag is set only when nothing has focus or the focused element's runtime type is
        /// exactly TextBox. A subclass or any other control in focus leaves the flag unchanged.
        /// </summary>
        private void TextBoxSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Nicht, wenn anderes Feld den Focus hat
            object focusedElement = System.Windows.Input.Keyboard.FocusedElement;
            if (focusedElement != null)
            {
                if (focusedElement.GetType().ToString() != "System.Windows.Controls.TextBox")
                    return;
            }

            gl_text_has_changed = true;
        }//END TextBoxSearch_TextChanged

        /// <summary>
        /// Suppose the user types "mei". The first tick sees "mei" differ from the old value and
        /// only stores it. The next tick finds it equal, sees the flag set and filters. Text that
        /// changes on every tick is never filtered until typing pauses.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            gl_filtertext = TextBoxSearch.Text;
            if (gl_filtertext == gl_filtertext_old)
            {
                if (gl_text_has_changed)
                {
                    ShowAccounts();
                }
                gl_text_has_changed = false;
            }

            gl_filtertext_old = gl_filtertext;

            // Anzeige, dass User-Liste noch bearbeitet wird:
            if (myMainWindow.gl_DomainUsersComplete == false)
            {
                LabelListInProgress.Visibility = Visibility.Visible;
                TextBlockRefresh.Visibility = Visibility.Visible;
                RectangleYellow.Visibility = Visibility.Visible;
            }
            else
            {
                LabelListInProgress.Visibility = Visibility.Hidden;
                TextBlockRefresh.Visibility = Visibility.Hidden;
                RectangleYellow.Visibility = Visibility.Hidden;

                // nur, wenn sich gl_DomainUsersComplete geändert hat (von: false nach; true):
                // (sonst lässt sich das Suchfenster nicht schliessen)
                if (myMainWindow.gl_DomainUsersComplete != gl_DomainUsersComplete_old)
                {
                    AccountsAnzeigen();
                }
            }
            gl_DomainUsersComplete_old = myMainWindow.gl_DomainUsersComplete;

            // Keine Domänen-User vorhanden:
            if (myMainWindow.gl_DomainUserList.Count < 1)
            {
                // nur Info-Feld für "no domain user found" anzeigen:
                TextBoxNoDomain.Visibility = Visibility.Visible;
                RectangleYellow.Visibility = Visibility.Hidden;
                TextBlockRefresh.Visibility = Visibility.Hidden;
                LabelListInProgress.Visibility = Visibility.Hidden;
            }
        }//END dispatcherTimer_Tick

        /// <summary>
        /// Parses the current text into the two stored search words and rebuilds the list with
        /// them.
        /// </summary>
        private void ShowAccounts()
        {
            string[] z = new string[2];

            z = GetSearchWords(TextBoxSearch.Text);
            suchwort1_global = z[0];
            suchwort2_global = z[1];
            AccountsAnzeigen();
        }//END ShowAccounts

        /// <summary>
        /// Works on a sorted copy, so the main window's list keeps its own order. Sorting the whole
        /// entry string effectively orders rows by account name first.
        /// </summary>
        private void AccountsAnzeigen()
        {
            List<string> gl_DomainUserList_mitte = new List<string>();
            for (int j = 0; j < myMainWindow.gl_DomainUserList.Count; j++)
            {
                gl_DomainUserList_mitte.Add(myMainWindow.gl_DomainUserList[j]);
            }
            gl_DomainUserList_mitte.Sort();

            try
            {
                this._UserCollection.Clear();
                UsersCounter = 0;
                foreach (string user in gl_DomainUserList_mitte)
                {
                    string username_mit = "";
                    string firstname_mit = "";
                    string lastname_mit = "";
                    string displayname_mit = "";
                    string activestring_mit = "";

                    // Entries use ":|:" between fields in the order account, first name, last
                    // name, display name, status. Missing trailing fields stay empty strings.
                    string[] s = new string[] { ":|:" };
                    string[] resultArray = user.Split(s, StringSplitOptions.None);
                    foreach (string item in resultArray)
                    {
                        if (resultArray.Count() > 0)
                        {
                            username_mit = resultArray[0];
                        }
                        if (resultArray.Count() > 1)
                        {
                            firstname_mit = resultArray[1];
                        }
                        if (resultArray.Count() > 2)
                        {
                            lastname_mit = resultArray[2];
                        }
                        if (resultArray.Count() > 3)
                        {
                            displayname_mit = resultArray[3];
                        }
                        if (resultArray.Count() > 4)
                        {
                            activestring_mit = resultArray[4];
                        }
                    }//ENDE loop s

                    // Usernamen in der Liste suchen:
                    bool user_match = false;
                    // Suchbegriffe:
                    if (suchwort1_global == null)
                        suchwort1_global = "";
                    if (suchwort2_global == null)
                        suchwort2_global = "";
                    {
                        // The match is a case-insensitive substring test against the whole raw
                        // entry, so any field and even the status text can match. An empty first
                        // word matches every entry, because Contains("") is true. With two words,
                        // both must occur, in any order.
                        if (suchwort2_global == "")
                        {
                            if (user.ToLower().Contains(suchwort1_global.ToLower()))
                            {
                                user_match = true;
                            }
                        }
                        else
                        {
                            if ((user.ToLower().Contains(suchwort1_global.ToLower())) &&
                                (user.ToLower().Contains(suchwort2_global.ToLower())))
                            {
                                user_match = true;
                            }
                        }
                    }

                    // Inaktive Benutzer:
                    if (user.ToLower().Contains(":|:inactive"))
                    {
                        if (CheckBoxOnlyActive.IsChecked == true)
                        {
                            user_match = false;
                        }
                    }


                    if (user_match)
                    {
                        this.UserCollection.Add(new UserDataSuche()
                        {
                            Username = username_mit,
                            Displayname = displayname_mit,
                            Lastname = lastname_mit,
                            Firstname = firstname_mit,
                            Active = activestring_mit
                        });
                        UsersCounter = UsersCounter + 1;
                    }
                }//ENDE loop gl_DomainUserList_mitte

                LabelObjects.Content = UsersCounter.ToString() + myMainWindow.gls(" Benutzer");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }//END AccountsAnzeigen

        /// <summary>
        /// Splits the search text into two words. With "max admin" you get "max" and "admin". With
        /// "max" you get "max" and an empty second word. With a first quoted part, as in "\"Max
        /// Muster\" admin", you get "Max Muster" and "admin". A later quote after a space, as in
        /// "admin \"Max Muster\"", gives "admin" and "Max Muster". Only the first space splits
        /// unquoted text, so "a b c" gives "a" and "b c".
        /// </summary>
        private string[] GetSearchWords(string text1)
        {
            string[] value = new string[] { string.Empty, string.Empty };
            int i_index;

            // Anführungszeichen: Suchen
            i_index = text1.Trim().IndexOf("\"");
            if (i_index > -1)
            {
                if (i_index == 0)
                {
                    // Anführungszeichen, falls am Anfang:
                    //  --> Hinteres:
                    text1 = text1.Substring(1);
                    i_index = text1.IndexOf("\"");
                    if (i_index > -1)
                    {
                        value[0] = text1.Substring(0, i_index);
                        value[1] = text1.Substring(i_index + 1).Trim();
                    }
                    else
                    {
                        value[0] = text1;
                        value[1] = "";
                    }
                }
                else
                {
                    // Leerzeichen + Ansührungszeichen
                    // -->Anführungszeichen repräsentiert zweiten Suchbegriff
                    i_index = text1.Trim().IndexOf(" \"");
                    if (i_index > -1)
                    {
                        value[0] = text1.Substring(0, i_index).Trim();
                        value[1] = text1.Substring(i_index + 2);
                    }
                    else
                    {
                        // A quote that is neither first nor preceded by a space sets both words to
                        // this marker text, so only entries containing it would match.
                        value[0] = "<nichtaufloesbar>";
                        value[1] = "<nichtaufloesbar>";
                    }
                }
            }//ENDE Anführungszeichen

            else
            {
                i_index = text1.Trim().IndexOf(" ");
                if (i_index > -1)
                {
                    value[0] = text1.Trim().Substring(0, i_index).Trim();
                    value[1] = text1.Trim().Substring(i_index + 1).Trim();
                }
                else
                {
                    value[0] = text1.Trim();
                    value[1] = "";
                }
            }

            // Removes stray quotes left at either end, such as the closing quote of a trailing
            // quoted word.
            value[0] = value[0].Trim('"');
            value[1] = value[1].Trim('"');
            return value;
        } //END GetSearchWords

		/// <summary>
		/// Ignores double-clicks whose element directly under the mouse is a Thumb, a RepeatButton
		/// or a column header, by its exact runtime type name. Resizing a column, clicking a
		/// scrollbar arrow or clicking a header twice then does not pick an account and close the
		/// dialog.
		/// </summary>
		private void ListViewBenutzerSuche_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
            string oo = e.MouseDevice.DirectlyOver.GetType().ToString();
            if (oo == "System.Windows.Controls.Primitives.Thumb")
                return;
            if (oo == "System.Windows.Controls.Primitives.RepeatButton")
                return;
            if (oo == "System.Windows.Controls.GridViewColumnHeader")
                return;
            ReturnSelectedObjects();
            this.DialogResult = true;
        }//END ListViewBenutzerSuche_MouseDoubleClick

        private void ReturnSelectedObjects()
        {
            // With no selection nothing is written and TextBoxResult stays empty, so the caller
            // ignores the result even though the dialog closes with DialogResult true.
            int SelectedItemsCount = this.ListViewBenutzerSuche.SelectedItems.Count;
            if (SelectedItemsCount == 0)
                return;
            UserDataSuche so = this.ListViewBenutzerSuche.SelectedItems[0] as UserDataSuche;
            // The loop leaves the last entry of SelectedItems in so, so with several rows selected
            // only that one account is returned.
            for (int i = 0; i < SelectedItemsCount; i++)
            {
                so = this.ListViewBenutzerSuche.SelectedItems[i] as UserDataSuche;
            }
            TextBoxResult.Text = so.Username;
        }

        /// <summary>
        /// Clears the search text and re-filters at once, instead of waiting for the timer to
        /// notice the empty text.
        /// </summary>
        private void TextBlockRefresh_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBoxSearch.Text = "";
            ShowAccounts();
        }

        /// <summary>
        /// Re-filters at once with the stored search words, so the inactive rule takes effect
        /// without retyping.
        /// </summary>
        private void CheckBoxOnlyActive_Click(object sender, RoutedEventArgs e)
        {
            AccountsAnzeigen();
        }

        private void TextBlockRefresh_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TextBlockRefresh_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Draws a small blue triangle on a sorted column header. Its point faces down for
        /// ascending and up for descending, as the two path geometries give.
        /// </summary>
        public class SortAdorner : Adorner
        {
            private static readonly Geometry _AscGeometry =
                    Geometry.Parse("M 0,0 L 6,0 L 3,3 Z");

            private static readonly Geometry _DescGeometry =
                Geometry.Parse("M 0,3 L 6,3 L 3,0 Z");

            /// <summary>
            /// Read by the sort handler to decide whether a repeat click on the same column flips
            /// the direction.
            /// </summary>
            public ListSortDirection Direction { get; private set; }

            public SortAdorner(UIElement element, ListSortDirection dir)
                : base(element)
            {
                this.Direction = dir;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                base.OnRender(drawingContext);

                // Headers narrower than 20 units get no arrow, so the arrow never overlaps narrow
                // header text.
                if (AdornedElement.RenderSize.Width < 20)
                    return;

                // Moves the origin to the horizontal centre and near the top. For a 110 by 25
                // header the offset is (55, 4), since (25 - 5) / 2 - 6 = 4, and the 6-wide
                // triangle starts at that centre point.
                drawingContext.PushTransform(
                  new TranslateTransform(
                      AdornedElement.RenderSize.Width / 2,
                      (AdornedElement.RenderSize.Height - 5) / 2 - 6));

                drawingContext.DrawGeometry(
                  Brushes.Blue,
                  null,
                  this.Direction == ListSortDirection.Ascending ?
                      _AscGeometry : _DescGeometry);

                // Pops the transform pushed above, so nothing else drawn in this context is
                // shifted.
                drawingContext.Pop();
            }
        }

 
    }//END class UsersSearchDlgBox

}//END namespace
