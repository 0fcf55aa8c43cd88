/*
 * Lets the user pick a Windows service or a running process from a sorted list. The constructor
 * stores the type string, rebuilds the grid columns for it, fills the collection with one
 * UniversalData row per service or process and sorts the view by Feld1. OK or a double-click on a
 * row runs ItemAuswaehlen, which writes the Feld1 of the selection to TextBoxResult and closes
 * with true; Cancel and Escape close with false. Only "service" and "process" are handled; any
 * other string leaves an empty list with no columns.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PcCheckDesigner
{
    /// <summary>
    /// Dialogbox für das Auswählen eines Services oder Prozesses
    /// </summary>
    public partial class PickerDlgBox : Window
    {
        /// <summary>
        /// Recreates the collection if the backing field is null; the constructor fills the backing
        /// field directly.
        /// </summary>
        public ObservableCollection<UniversalData> UniversalCollection
        {
            get
            {
                if (_UniversalCollection == null)
                {
                    _UniversalCollection = new ObservableCollection<UniversalData>();
                }
                return _UniversalCollection;
            }
        }

        public MainWindow myMainWindow = ((MainWindow)Application.Current.MainWindow);
        private ObservableCollection<UniversalData> _UniversalCollection = new ObservableCollection<UniversalData>();
        /// <summary>
        /// Set once in the constructor and compared against "service" and "process" in the
        /// constructor, SpaltenErstellen and ButtonServices_Click.
        /// </summary>
        private string gl_Type = "";

        public PickerDlgBox(string type)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            gl_Type = type;
            // Must run after gl_Type is set, because the columns it adds depend on it.
            SpaltenErstellen();

            // Liste mit der Grundmenge mit Services zu einer ObservableCollection hinzufügen
            if (gl_Type == "service")
            {
                foreach (ServiceController SC in ServiceController.GetServices())
                {
                    // Feld1 holds the display name, and that is what ItemAuswaehlen returns, not
                    // the service name in Feld2.
                    _UniversalCollection.Add(new UniversalData { Feld1 = SC.DisplayName, Feld2 = SC.ServiceName });
                }
            }
            if (gl_Type == "process")
            {
                foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
                {
                    // A snapshot taken when the dialog opens; processes started or ended later do
                    // not appear or disappear.
                    _UniversalCollection.Add(new UniversalData { Feld1 = proc.ProcessName, Feld2 = proc.Id.ToString() });
                }
                // In process mode this button opens Task Manager (see ButtonServices_Click); in
                // service mode it keeps its XAML label.
                ButtonExtra.Content = "Task Manager";
            }

            // erste Spalte sortieren
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(ListViewUni.ItemsSource);
            // Sorting the default view changes only the displayed order, not the order inside the
            // collection.
            view.SortDescriptions.Add(new SortDescription("Feld1", ListSortDirection.Ascending));

        }

        ///--------------------------------------
        /// Button OK wurde geklickt
        ///--------------------------------------
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            ItemAuswaehlen();
        }

        /// <summary>
        /// ausgewählten Namen in der Textbox zurückstellen
        /// </summary>
        private void ItemAuswaehlen()
        {
            // With several rows selected, the loop leaves the Feld1 of the last item in
            // SelectedItems.
            string myReturn = "";
            foreach (var myObj in ListViewUni.SelectedItems)
            {
                myReturn = ((UniversalData)(myObj)).Feld1;
            }
            // The caller reads the result from this hidden text box after ShowDialog. With no
            // selection the dialog stays open.
            if (ListViewUni.SelectedItems.Count == 0) return;
            TextBoxResult.Text = myReturn;
            DialogResult = true;
        }

        ///--------------------------------------
        /// Tabellenspalten löschen und neu erstellen
        ///--------------------------------------
        private void SpaltenErstellen()
        {
            // Removes the first column defined in XAML; this throws if the grid has no columns.
            GridViewUni.Columns.RemoveAt(0);

            if (gl_Type == "service") 
            {
                GridViewColumn myColumn1 = new GridViewColumn();
                // Only the first column gets a fixed width; the second sizes itself.
                myColumn1.Width = 210;
                GridViewColumnHeader myGridViewColumnHeader1 = new GridViewColumnHeader();
                myGridViewColumnHeader1.Content = "Name";
                myGridViewColumnHeader1.FontSize = 11;
                myGridViewColumnHeader1.Tag = "Feld1";
                myColumn1.Header = myGridViewColumnHeader1;
                myColumn1.DisplayMemberBinding = new Binding("Feld1");

                GridViewUni.Columns.Add(myColumn1);

                GridViewColumn myColumn2 = new GridViewColumn();

                GridViewColumnHeader myGridViewColumnHeader2 = new GridViewColumnHeader();
                myGridViewColumnHeader2.Content = "Service";
                myGridViewColumnHeader2.FontSize = 11;
                myGridViewColumnHeader2.Tag = "Feld2";
                myColumn2.Header = myGridViewColumnHeader2;
                myColumn2.DisplayMemberBinding = new Binding("Feld2");

                GridViewUni.Columns.Add(myColumn2);
            }

            if (gl_Type == "process")
            {
                GridViewColumn myColumn1 = new GridViewColumn();
                myColumn1.Width = 210;
                GridViewColumnHeader myGridViewColumnHeader1 = new GridViewColumnHeader();
                myGridViewColumnHeader1.Content = "Name";
                myGridViewColumnHeader1.FontSize = 11;
                myGridViewColumnHeader1.Tag = "Feld1";
                myColumn1.Header = myGridViewColumnHeader1;
                myColumn1.DisplayMemberBinding = new Binding("Feld1");

                GridViewUni.Columns.Add(myColumn1);

                GridViewColumn myColumn2 = new GridViewColumn();

                GridViewColumnHeader myGridViewColumnHeader2 = new GridViewColumnHeader();
                myGridViewColumnHeader2.Content = "Id";
                myGridViewColumnHeader2.FontSize = 11;
                myGridViewColumnHeader2.Tag = "Feld2";
                myColumn2.Header = myGridViewColumnHeader2;
                myColumn2.DisplayMemberBinding = new Binding("Feld2");

                GridViewUni.Columns.Add(myColumn2);
            }
        
        }

        ///--------------------------------------
        /// Dialog abbrechen
        ///--------------------------------------
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                DialogResult = false;
            }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult=false;
        }

        /// <summary>
        /// Windows-Admin-Tools aufrufen
        /// </summary>
        private void ButtonServices_Click(object sender, RoutedEventArgs e)
        {
            // Opens the Services console or Task Manager; the list is not reloaded afterwards.
            if (gl_Type == "service") { Process.Start("services.msc", ""); }
            if (gl_Type == "process") { Process.Start("taskmgr.exe", ""); }
        }


        /// <summary>
        /// Row type for both modes: Feld1 is the name shown first and returned, and Feld2 is the
        /// service name or the process id as text.
        /// </summary>
        public class UniversalData
        {
            public string Feld1 { get; set; }
            public string Feld2 { get; set; }
            public string Feld3 { get; set; }
        }

        private void ListViewUni_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The type of the element under the mouse decides whether a double-click counts.
            // Scrollbar parts, column headers and the scroll viewer are always ignored. Border and
            // Rectangle hits are ignored only when nothing is selected, so with a selection a
            // double-click on them still picks it.
            string x = e.MouseDevice.DirectlyOver.GetType().ToString();
            if (x == "System.Windows.Controls.Primitives.Thumb") { return; }
            if (x == "System.Windows.Controls.Primitives.RepeatButton") { return; }
            if (x == "System.Windows.Controls.GridViewColumnHeader") { return; }
            if (x == "System.Windows.Controls.Border" && ListViewUni.SelectedItems.Count == 0) { return; }
            if (x == "System.Windows.Controls.ScrollViewer") { return; }
            if (x == "System.Windows.Shapes.Rectangle" && ListViewUni.SelectedItems.Count == 0) { return; }
            ItemAuswaehlen();
        }


       
    }
}
