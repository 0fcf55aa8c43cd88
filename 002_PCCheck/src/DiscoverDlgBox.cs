/*
 * Runs a WPF dialog that collects hosts as DiscoverData rows in a grid, starts one helper script
 * per address of an IPv4 range, and exports the selected rows as a ping-check configuration. Rows
 * come from four sample entries, from clipboard text split on '|', or from elsewhere, because the
 * start button only launches processes and adds no rows itself. A 400 ms timer advances the
 * progress bar until the grid has grown by the requested count. Combo box actions copy the grid
 * into the parallel sich_* arrays through ObjekteWegsichern and rebuild DiscoverCollection from
 * them. OK writes the config file to the desktop and starts PC-Check.exe with it, and both OK and
 * cancel close the dialog through DialogResult.
 */
using System.IO;
using System.Windows.Controls;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;

using System.Security.Principal;

using System.Data;
using System.Data.SqlTypes;

using System.Windows.Interop;

using System.Linq.Expressions;
using Microsoft.Win32;

using System.Text;

using System.Globalization;

using System.Management;
using System.Windows.Threading;



namespace PC_Check
{
    /// <summary>
    /// Interaktionslogik für DiscoverDlgBox.xaml
    /// </summary>
    public partial class DiscoverDlgBox : System.Windows.Window
    {
        //--- >> gemeinsame Variable
        public int anz_objekte = 0;
        public string own_ipaddress;
        /// <summary>
        /// Set true by the start button, and while it is true each progress tick advances the bar;
        /// no method in this class sets it back to false.
        /// </summary>
        private bool DiscoveryIsRunning = false;

        /// <summary>
        /// Grid item count captured when a discovery or a clipboard paste begins; the progress tick
        /// measures grid growth against it.
        /// </summary>
        public int anz_objekte_beim_start = 0;
        /// <summary>
        /// Number of addresses requested, after clamping to the end of the subnet; the bar jumps to
        /// 100 once the grid has gained this many rows.
        /// </summary>
        public int anzahl_soll = 0;


        public ObservableCollection<DiscoverData> DiscoverCollection
        {
            get
            {
                if (_DiscoverCollection == null)
                {
                    //--- den auch hier erstellen, da der Designer ansonsten die Styles nicht anzeigt bzw. zulaesst ---
                    _DiscoverCollection = new ObservableCollection<DiscoverData>();
                }
                return _DiscoverCollection;
            }
        }


        /// <summary>
        /// Field initialisers run before the constructor, so Application.Current.MainWindow must be
        /// a MainWindow (or null) when this dialog is created, or the cast throws
        /// InvalidCastException; OK later uses its owndir and StartProcess.
        /// </summary>
        public MainWindow myMainWindow = (MainWindow)Application.Current.MainWindow;
        public string appdatapath = Environment.ExpandEnvironmentVariables("%APPDATA%");

        /// <summary>
        /// Text of the disabled placeholder item; the combo handler recognises the placeholder by
        /// its ToString form, 'System.Windows.Controls.ComboBoxItem: ' followed by this text, so
        /// both stay in step through this one field.
        /// </summary>
        public string combotext = "Bearbeiten";

        /// <summary>
        /// Parallel snapshot arrays filled by ObjekteWegsichern, valid from index 0 to
        /// anz_objekte-1; a grid with more than 10000 rows would throw IndexOutOfRangeException
        /// there.
        /// </summary>
        public string[] sich_hostname = new string[10000];
        public string[] sich_ip = new string[10000];
        public string[] sich_typ = new string[10000];
        public string[] sich_benutzer = new string[10000];
        public string[] sich_mac = new string[10000];
        public string[] sich_description = new string[10000];
        public bool[] sich_selected = new bool[10000];



        /// <summary>
        /// One-second timer whose tick handler is empty; it is started in the constructor and by
        /// the start button, and stopped on OK or cancel.
        /// </summary>
        DispatcherTimer dispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// 400 ms timer that drives ProgressBarDiscovery through dispatcherTimerProgress_Tick.
        /// </summary>
        DispatcherTimer dispatcherTimerProgress = new DispatcherTimer();

        ComboBoxItem ComboBoxAktionenItem1 = new ComboBoxItem();

        private ObservableCollection<DiscoverData> _DiscoverCollection = new ObservableCollection<DiscoverData>();


        //--- Konstruktor ---
        public DiscoverDlgBox()
        {
            // Owner is set before the window is shown, so the dialog stays above the main window.
            Owner = Application.Current.MainWindow;

            InitializeComponent();
 
            //--- erste Eintrag im ComboBox-Aktionen-Feld deaktivieren (da dorthin bei jeder Wertaenderung zurueck gesetzt wird)
            ComboBoxAktionenItem1.Content = combotext;
            ComboBoxAktionenItem1.IsEnabled = false;
            ComboBoxAktionen.Items.Add(ComboBoxAktionenItem1);
            // Selecting the placeholder here raises SelectionChanged, which the handler ignores
            // because keyboard focus is not on a ComboBoxItem or the value is the placeholder.
            ComboBoxAktionen.SelectedItem = ComboBoxAktionenItem1;


            //--- alle "temporaer"-Dateien auf dem Datenträger löschen ---
			Process process    = new Process();
			// Clears earlier discovery output with cmd's del /Q (quiet, no prompt) on
			// %APPDATA%\AdminsRobot\temp\Discover\*.*; CreateNoWindow with UseShellExecute false
			// keeps the console hidden.
			ProcessStartInfo startInfo = new ProcessStartInfo();
			process.StartInfo  = startInfo;

			startInfo.CreateNoWindow  = true; 
			startInfo.UseShellExecute = false; 
			startInfo.FileName        = "cmd.exe"; 
			startInfo.WindowStyle     = ProcessWindowStyle.Normal;
			string Arguments          = "/c del /Q \"" + appdatapath + "\\AdminsRobot\\temp\\Discover\\*.*\"";
			startInfo.Arguments       = Arguments;

			// Start returns without waiting and Close only frees the process handle, so the
			// deletion may still be running while the dialog loads.
			process.Start();
			process.Close();


            // Runs before the sample rows are added, so it reports whatever the grid held after
            // InitializeComponent.
            LabelAktualisieren();

            //--- Hier noch 4 Dummies hinzufuegen ---
            DiscoverCollection.Add(new DiscoverData(){Hostname = "server1.example", Description = "Comment1", Typ = "Ping"});
            DiscoverCollection.Add(new DiscoverData(){Hostname = "10.1.1.3", Description = "Comment2", Typ = "Ping"});
            DiscoverCollection.Add(new DiscoverData(){Hostname = "server2.example", Description = "Comment2", Typ = "Ping"});
            DiscoverCollection.Add(new DiscoverData(){Hostname = "10.70.0.15", Description = "Comment2", Typ = "Ping"});


            // Both timers start at once; the progress tick changes nothing until a discovery has
            // been started.
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            dispatcherTimer.Start();

            dispatcherTimerProgress.Tick += new EventHandler(dispatcherTimerProgress_Tick);
            dispatcherTimerProgress.Interval = new TimeSpan(0, 0, 0, 0, 400);  // h m s ms
            dispatcherTimerProgress.Start();

        }




        //----------------------------------- Start Eventhandling ---------------------------------------
        //----------------------------------- Start Eventhandling ---------------------------------------
        //----------------------------------- Start Eventhandling ---------------------------------------
        //----------------------------------- Start Eventhandling ---------------------------------------

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
		}

        private void dispatcherTimerProgress_Tick(object sender, EventArgs e)
        {
			// Adds 2 per 400 ms tick while a discovery runs, so going from 0 to 100 takes 50
			// ticks, about 20 seconds; the control clamps values past its Maximum.
			int anz_loaded = DataGridDiscover.Items.Count;

            if (DiscoveryIsRunning) {
	           	ProgressBarDiscovery.Value = ProgressBarDiscovery.Value + 2;
          		// True once the grid has gained at least anzahl_soll rows: with 4 rows at start
          		// and anzahl_soll 10 it holds at 14 rows, and with anzahl_soll 0 it holds at once.
          		if ((anz_loaded - anz_objekte_beim_start) > (anzahl_soll-1)) {
		           	ProgressBarDiscovery.Value = 100;
		        }
	        }
		}


        //------------------------------------------------------------------------------
        private void LabelAktualisieren()
        {
            // The total shown is Items.Count minus one, e.g. 5 grid items give '4 Objekt(e)'.
            int objekt_anzahl = DataGridDiscover.Items.Count - 1;
            LabelAnzahlObjekte.Content = objekt_anzahl.ToString() + " Objekt(e)";

            //--- 'mitzaehlen' anzahl der ausgewaehlten Objekte ---
            int objekt_anzahl_selected;
            objekt_anzahl_selected = 0;
            // Counts only DiscoverData items among SelectedItems; with at least one, the label
            // switches to 'k markiert (von n)' using the same reduced total.
            foreach(var fch_ch in DataGridDiscover.SelectedItems) {
                DiscoverData ch = fch_ch as DiscoverData; // Find the item
                if (ch != null) {
                   objekt_anzahl_selected++;
                }
            }

			if (objekt_anzahl_selected > 0) {
               LabelAnzahlObjekte.Content = objekt_anzahl_selected.ToString() + " markiert (von " + objekt_anzahl.ToString() + ")";
			}
        }
        //--------------------------------------------------------
        private void ButtonStart_Click(object sender, RoutedEventArgs e)
        {
            // Bar is shown and reset before validation, so rejected input still leaves it visible
            // at 0.
            ProgressBarDiscovery.Visibility = Visibility.Visible;
            ProgressBarDiscovery.Value = 0;

            // Baseline for the progress tick, so rows already present do not count toward the
            // requested number.
            anz_objekte_beim_start = DataGridDiscover.Items.Count;

            // IstPositiveZahl accepts 0, so a count of 0 passes and the loop below launches
            // nothing.
            if(!IstPositiveZahl(TextboxAnzahl.Text)) {
                msg("Bitte gültige Anzahl eingeben.");
                return;
            }

            // Requires exactly three dots before parsing, because IPAddress.TryParse also accepts
            // shorter forms such as '10.1' and IPv6 text.
            if(anzahl_punkte(TextBoxStartip.Text)!=3) {
                msg("Bitte gültige IPv4-Adresse eingeben.");
                return;
            }

            IPAddress startaddress;
            if (!IPAddress.TryParse(TextBoxStartip.Text, out startaddress)) {
                msg("Bitte gültige IPv4-Adresse eingeben.");
                return;
            }


            anzahl_soll = Int32.Parse(TextboxAnzahl.Text);


            string ip_start = TextBoxStartip.Text;
            string datei = "";
            string ip_full = "";
            int anz = 0;
            string ip_vorher ="";
            int j_start = 0;

            string ardir = "";
            // Directory of the running executable, taken from argument 0 up to its last backslash;
            // the helper script is expected in its bin subfolder, and ardir stays empty when there
            // is no backslash.
            string exepath = System.Environment.GetCommandLineArgs()[0];
            int i0 = exepath.LastIndexOf("\\");
            if (i0 > -1)
            {
                ardir = exepath.Substring(0, i0);
            }


            int i = ip_start.LastIndexOf(".");
            if (i > -1)
            {
                string s1 = ip_start.Substring(i+1);
                if (!IstPositiveZahl(s1)) {
                    msg("Bitte gültige IPv4-Adresse eingeben.");
                    return;
                }
                j_start = Int32.Parse(s1);
            }

            anz = Int32.Parse(TextboxAnzahl.Text);

            // At most 256 addresses, which is one full last octet.
            if (anz > 256 )
            {
                msg("Bitte gültige Anzahl eingeben (Höchstwert: 256).");
                return;
            }

            // Clamps the range to end at .255 and writes the shortened count back to the text box
            // and anzahl_soll: start .250 with count 10 gives 260 > 255, so anz becomes 6 and .250
            // to .255 are scanned.
            if ((j_start + anz) > 255 ) {
                anz = 256 - j_start;
                TextboxAnzahl.Text = anz.ToString();
                anzahl_soll = anz;
            }

            DiscoveryIsRunning = true;
            dispatcherTimer.Start();



            i = ip_start.LastIndexOf(".");
            if (i > -1)
            {
                // Prefix up to and including the last dot, e.g. '192.168.1.'.
                ip_vorher = ip_start.Substring(0, i + 1);
            }


            // Launches one helper process per address without waiting, so up to 256 processes may
            // run at once; the progress bar follows grid growth rather than this loop.
            for (int j=j_start; j<=j_start+anz-1; j++) {

                ip_full = ip_vorher + j.ToString();
                // Per-address path in the same folder that the constructor empties.
                datei = appdatapath + "\\AdminsRobot\\Temp\\Discover\\" + ip_full;

                DiscoverDevices(ip_full,ardir,datei);

            }
        }
        //--------------------------------------------------------
        private void DiscoverDevices(string ip,string ardir,string datei)    {

            try {

				Process process    = new Process();

				ProcessStartInfo startInfo = new ProcessStartInfo();
				process.StartInfo  = startInfo;

				startInfo.CreateNoWindow  = true; 
				startInfo.UseShellExecute = false; 
				// Runs bin\GetHostname.cmd from the executable's folder with the address as its
				// only argument, hidden and without a shell.
				startInfo.FileName        = ardir + "\\bin\\GetHostname.cmd"; 
				startInfo.WindowStyle     = ProcessWindowStyle.Normal;
				string Arguments          =  ip;
				startInfo.Arguments       = Arguments;

			
					process.Start();
					// Close releases the handle without waiting for the script to finish.
					process.Close();
				
			}
			catch (Exception e) {
				// A failure to start, such as a missing script, shows a message box for this
				// address, and the caller goes on with the next one, so the failure repeats once
				// per address.
				MessageBox.Show(e.Message);
			}
        }

        //--------------------------------------------------------
        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        //--------------------------------------------------------
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
			//--- pruefen, ob Datagrid ausgewaehlt ist und mind. 1 Eintrag enthaelt ---

			int selected_count;
			selected_count = 0;
            // Counts selected rows with a non-blank Hostname; Hostname must not be null here,
            // because Trim on null throws. The loop below applies the same filter, so Count
            // matches the number of check blocks.
            foreach (var items_ch in DataGridDiscover.SelectedItems) {
                DiscoverData ch = items_ch as DiscoverData; // Find the item
                if (ch != null) {
					if (ch.Hostname.Trim().Length > 0) {
						selected_count = selected_count + 1;
					}
                } 
			}

			// With nothing usable selected the dialog stays open and nothing is written.
			if (selected_count == 0) {
				msg("Bitte Objekte markieren.");
				return;
			}

            dispatcherTimer.Stop();
            // Detaches the empty tick handler; the progress timer keeps running.
            dispatcherTimer.Tick -= new EventHandler(dispatcherTimer_Tick);

			string ini_content;
			ini_content = "";
			// Header of the generated check file; Count is the number of blocks that follow, e.g.
			// two selected hosts give Count=2 and two [Check:ping] sections.
			ini_content = ini_content + "active=True" + Environment.NewLine;
			ini_content = ini_content + "order=1" + Environment.NewLine;
			ini_content = ini_content + "scope:always" + Environment.NewLine;
			ini_content = ini_content + "networkspeedtest=True" + Environment.NewLine;
			ini_content = ini_content + "Count=" + selected_count + Environment.NewLine;
			ini_content = ini_content + "mode=replace" + Environment.NewLine;
			ini_content = ini_content + Environment.NewLine;


            foreach (var items_ch in DataGridDiscover.SelectedItems) {
                DiscoverData ch = items_ch as DiscoverData; // Find the item
                if (ch != null) {
					if (ch.Hostname.Trim().Length > 0) {
						// One ping check per row, with Warning 100, Error 1000 and the row's
						// Hostname as the target.
						ini_content = ini_content + "[Check:ping]" + Environment.NewLine;
						ini_content = ini_content + "Title:Ping auf %host%" + Environment.NewLine;
						ini_content = ini_content + "Warning:100" + Environment.NewLine;
						ini_content = ini_content + "Error:1000" + Environment.NewLine;
						ini_content = ini_content + "Host:" + ch.Hostname + Environment.NewLine;
						ini_content = ini_content + Environment.NewLine;
					}
				}
			}


			string temp_name;
			// Fixed file on the current user's desktop; each OK overwrites it because the writer
			// opens with append false.
			temp_name			   = Environment.ExpandEnvironmentVariables("%USERPROFILE%") + "\\Desktop\\PC-Check-Config1.cfg";			
			
			try {
				// Encoding.Default picks a code page that depends on runtime and system; WriteLine
				// adds one more line break after the content.
				StreamWriter sw        = new StreamWriter(temp_name, false, Encoding.Default);
				sw.WriteLine(ini_content);
				sw.Close();

				// Starts PC-Check.exe from the main window's owndir with the config path in
				// quotes, so spaces in the profile path survive.
				myMainWindow.StartProcess(myMainWindow.owndir + "\\PC-Check.exe","-t -nu \"" + temp_name + "\"", false);  

			}
			catch(Exception) {
			}

            // Write and start errors are swallowed above, so the dialog closes with DialogResult
            // true either way.
            DialogResult = true;
        }
        //--------------------------------------------------------
        private void ButtonAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Closes with DialogResult false; no file is written.
            dispatcherTimer.Stop();
            dispatcherTimer.Tick -= new EventHandler(dispatcherTimer_Tick);
            DialogResult = false;
        }
        //--------------------------------------------------------
		private void Window_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Runs on every close path, even after OK or cancel have already detached; removing a
            // freshly created EventHandler works because delegates compare equal by target and
            // method, and removing one that is not attached does nothing.
            dispatcherTimer.Tick -= new EventHandler(dispatcherTimer_Tick);
		}
        //--------------------------------------------------------
        private void DataGridDiscover_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the count label in step with the grid selection.
            LabelAktualisieren();
        }


        //--------------------------------------------------------
        private void ComboBoxAktionen_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {

            // Acts only when keyboard focus is on a ComboBoxItem, as when the user picks from the
            // open drop-down; selection changes made in code are ignored, and with no focused
            // element at all the handler goes on.
            IInputElement focusedObject = Keyboard.FocusedElement;

            if (focusedObject != null) {
                if (focusedObject.GetType().ToString() != "System.Windows.Controls.ComboBoxItem") {
                	return;
				}
			}

     


            // Read before the reset below; action items are matched by their text, and the
            // placeholder by its ComboBoxItem ToString form.
            string item_new = ComboBoxAktionen.SelectedValue.ToString();

			// Reset to the placeholder so the same action can be picked again; the nested
			// SelectionChanged this raises reads the placeholder value and is dropped by the check
			// below.
			ComboBoxAktionen.SelectedItem = ComboBoxAktionenItem1;

            if (item_new != "System.Windows.Controls.ComboBoxItem: " + combotext && item_new != "Abbrechen") {
   
                if (item_new == "Domain aus Hostnamen entfernen") {

                    //--- aktuelle Daten im Hintergrund 'wegsichern ---
                    ObjekteWegsichern();

                    int pos = 0;
                    int pos2 = 0;
                    string mystr1 = "";
                    string mystr2 = "";
                    string url = "";

                    for (int ct = 0; ct < anz_objekte; ct++) {

                        pos = sich_hostname[ct].LastIndexOf(".");
                        if (pos > -1) {
                            mystr1 = sich_hostname[ct].Substring(0, pos);
                            pos2 = mystr1.LastIndexOf(".");
                            if (pos2 > -1) {
                                mystr2 = mystr1.Substring(0, pos2);
                                url = sich_hostname[ct].Replace(mystr2,"");  
                                if (!isNumeric(url.Substring(1, 1), NumberStyles.Integer))  {      
                                    break;                                                              
                                }
                            }
                        }
                    }

                    InitializeComponent();
                }

                if (item_new == "Typ für markierte Objekte neu setzen") {
                    // Both selection-based actions need at least one selected row; returning here
                    // also skips the later action checks.
                    if (DataGridDiscover.SelectedItems.Count == 0) {
                        msg("Bitte Objekte markieren.");
                        return;
                    }
                    else {
						InitializeComponent();
					}
				}

                if (item_new == "Beschreibung für markierte Objekte neu setzen") {
                    if (DataGridDiscover.SelectedItems.Count == 0) {
                        msg("Bitte Objekte markieren.");
                        return;
                    }
                    else {
						InitializeComponent();
					}
				}

                if (item_new == "Hostname und Beschreibung tauschen") {

                    // Rows are rebuilt from the snapshot with Hostname and Description exchanged
                    // and other columns kept. The snapshot reads DataGridDiscover.Items but rows
                    // go into DiscoverCollection, so the grid must show that collection. New row
                    // objects leave the selection empty.
                    ObjekteWegsichern();

				    DiscoverCollection.Clear();

					for (int ct=0;ct<=anz_objekte-1;ct++) {

						DiscoverCollection.Add(new DiscoverData() {Hostname = sich_description[ct], 
																	Description = sich_hostname[ct],
  																	IP = sich_ip[ct],
  																	Mac = sich_mac[ct],
  																	Benutzer = sich_benutzer[ct],
	 																Typ = sich_typ[ct]
									  								});

					}
				}

                if (item_new == "Benutzernamen zufällig vergeben") {
					// Fixed list of 50 surnames, handed out in order rather than at random.
					string[] xbenutzer = new string[50] {"Mueller", "Schmidt", "Schneider", "Fischer", "Weber", 
                        "Meyer", "Wagner", "Becker", "Schulz", "Hofmann", "Schaefer", "Koch", "Bauer", "Richter", 
                        "Klein","Wolf", "Schroeder", "Neumann", "Schwarz", "Zimmermann", "Braun", "Krueger", "Hofmann", 
                        "Hartmann","Lange", "Schmitt", "Werner", "Schmitz", "Krause", "Meier", "Lehmann", "Schmid", 
                        "Schulze" , "Maier" , "Koehler" , "Herrmann" , "Koenig" , "Mayer" , "Walter" , "Huber" , "Kaiser" , 
                        "Fuchs" , "Peters" , "Lang" , "Scholz" , "Moeller" , "Weiss" , "Jung" , "Hahn" , "Schubert"
						};

                    ObjekteWegsichern();

				    DiscoverCollection.Clear();

					int zwcnt = 0;

					// zwcnt wraps after 49, so row ct gets name ct mod 50: row 0 Mueller, row 49
					// Schubert, row 50 Mueller again. Only Hostname, IP, Benutzer and Typ are set,
					// so Description and Mac are null in the rebuilt rows.
					for (int ct=0;ct<=anz_objekte-1;ct++) {
						if (zwcnt > 49) {
							zwcnt = 0;
						}

						DiscoverCollection.Add(new DiscoverData() {Hostname   = sich_hostname[ct], 
  																	IP        = sich_ip[ct],
  																	Benutzer  = xbenutzer[zwcnt],
	 																Typ       = sich_typ[ct]
									  								});
						zwcnt = zwcnt + 1;
					}
				}

			}
        }
        //--------------------------------------------------------
        private void ObjekteWegsichern()
        {
            // Resetting the count makes the new snapshot overwrite from index 0; slots beyond the
            // new count keep values from earlier calls.
            anz_objekte = 0;
            foreach(var ch in DataGridDiscover.Items) {
                DiscoverData discoverdata = ch as DiscoverData;
                if (discoverdata != null) {
				    sich_hostname[anz_objekte] = discoverdata.Hostname;
				    sich_ip[anz_objekte] = discoverdata.IP;
				    sich_typ[anz_objekte] = discoverdata.Typ;
				    sich_benutzer[anz_objekte] = discoverdata.Benutzer;
				    sich_mac[anz_objekte] = discoverdata.Mac;
				    sich_description[anz_objekte] = discoverdata.Description;

				    anz_objekte++;
				}
			}


		    // Marks a saved row selected when a selected grid row has the same Hostname. Matching
		    // is by text, so duplicate hostnames are all marked when one is selected. Rows with an
		    // empty hostname keep their previous flag, as does every row when nothing is selected.
		    for (int zchk = 0; zchk <= anz_objekte - 1; zchk++) {
		        if (sich_hostname[zchk].Length > 0) {
					//--- pruefen, ob Eintrag selektiert ---
		            foreach(var ch2 in DataGridDiscover.SelectedItems) {
		                DiscoverData discoverdata2 = ch2 as DiscoverData;
		                if (discoverdata2 != null) {
		                    if (sich_hostname[zchk] == discoverdata2.Hostname) {
    		                    sich_selected[zchk] = true;
		  			            break;
							}
							else {
    		                    sich_selected[zchk] = false;
							}
					    }
		 			}
			    }
		    }
        }


        //--- Image: alle markieren ---
        private void ImageAlleMarkieren_Click(object sender, MouseButtonEventArgs e)
        {
            // SelectAll raises SelectionChanged, which refreshes the count label; Focus makes the
            // selection show as active.
            DataGridDiscover.SelectAll();
            DataGridDiscover.Focus();

        }
        //--- Image: Objekte vom Datagrid entfernen ---
        private void ImageLoeschen_Click(object sender, MouseButtonEventArgs e)
        {
            // Empties the rows held in DiscoverCollection, then refreshes the label.
            DiscoverCollection.Clear();
			LabelAktualisieren();
        }




        //----------------------------------- Start Subroutines ---------------------------------------
        //----------------------------------- Start Subroutines ---------------------------------------
        //----------------------------------- Start Subroutines ---------------------------------------
        //----------------------------------- Start Subroutines ---------------------------------------

        //--------------------------------------------------------
        public void msg(string text)
        {
            MessageBox.Show(text);
        }
        //--------------------------------------------------------
        public Boolean isNumeric(String val, NumberStyles NumberStyle)
        {
            Double result = 0;
            // NumberStyles.Integer allows surrounding white space and a leading sign but no
            // decimal point or thousands separator; sign symbols come from the current culture.
            return (Double.TryParse(val, NumberStyle, CultureInfo.CurrentCulture, out result));
        }
        //--------------------------------------------------------
        private bool IstPositiveZahl(string wert)
        {
            bool xreturn = true;

            // More than 9 characters is rejected up front so Int32.Parse below cannot overflow:
            // the largest accepted value, 999999999, is below Int32.MaxValue 2147483647.
            if (wert.Length > 9) {
				return false;
			}

            if (isNumeric(wert, NumberStyles.Integer)) {
                // Zero passes; negatives such as '-5' are rejected.
                if (Int32.Parse(wert) < 0) {
					xreturn = false;
				}
			}
            else {
				xreturn = false;
			}


			return xreturn;
		}
        //--------------------------------------------------------
		private int anzahl_punkte(string ipaddress)
		{
			int i;
			int zcnt;
			zcnt = 0;
			bool zklaus;
			zklaus = true;	
			do {
				i= ipaddress.LastIndexOf(".");
				if (i > -1)  {
					ipaddress = ipaddress.Substring(0,i);
					zcnt++;
				}
				else {
					zklaus = false;
				}
			} while (zklaus == true);


			return zcnt;
		}
        //--------------------------------------------------------
    	private void TextBoxStartip_GotFocus(object sender, RoutedEventArgs e)
    	{
    	    TextBoxStartip.SelectAll();
    	}
        //--------------------------------------------------------
    	private void TextboxAnzahl_GotFocus(object sender, RoutedEventArgs e)
    	{
    	    TextboxAnzahl.SelectAll();
    	}
        //--------------------------------------------------------
        private void TextBoxStartip_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		    var tb = sender as TextBox;
		    if (tb == null)
		        return;
		    // A first click into an unfocused box selects all text instead of placing the caret.
		    // Handled stops the click from clearing that selection, and Focus raises GotFocus,
		    // which selects all again. Once focus is inside, clicks behave normally.
		    if (!tb.IsKeyboardFocusWithin) {
		        tb.SelectAll();
		        e.Handled = true;
		        tb.Focus();
		    }
		}
        //--------------------------------------------------------
        private void TextboxAnzahl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		    var tb = sender as TextBox;
		    if (tb == null)
		        return;
		    // Same first-click select-all behaviour as the start IP box.
		    if (!tb.IsKeyboardFocusWithin) {
		        tb.SelectAll();
		        e.Handled = true;
		        tb.Focus();
		    }
		}
        //--------------------------------------------------------
        private void ImageHilfe_MouseUp(object sender, MouseButtonEventArgs e)
        {
			string adir				= Environment.GetEnvironmentVariable("AdminsRobotDir");
			// Opens a topic of the compiled help file through hh.exe; the path is joined with no
			// separator, so AdminsRobotDir must end with a backslash.
			Process.Start("hh.exe", "mk:@MSITStore:" + adir + @"AdminsRobot.chm::/NeueObjekteDiscovern.htm");
        }
        //--------------------------------------------------------
        private void ImageLoeschen_MouseEnter(object sender, MouseEventArgs e)
        {
			// Hand cursor over the clickable images, arrow again when the mouse leaves.
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}

        //--------------------------------------------------------
        private void ImageLoeschen_MouseLeave(object sender, MouseEventArgs e)
        {
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}
        //--------------------------------------------------------
        private void ImageAlleMarkieren_MouseEnter(object sender, MouseEventArgs e)
        {
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}
        //--------------------------------------------------------
        private void ImageAlleMarkieren_MouseLeave(object sender, MouseEventArgs e)
        {
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}
        //--------------------------------------------------------
        private void ImageHilfe_MouseEnter(object sender, MouseEventArgs e)
        {
			this.Cursor = System.Windows.Input.Cursors.Hand;
		}
        //--------------------------------------------------------
        private void ImageHilfe_MouseLeave(object sender, MouseEventArgs e)
        {
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

        //--------------------------------------------------------
        private void ButtonClipboard_Click(object sender, RoutedEventArgs e)
		{
            // Moves the progress baseline to the current row count, so only rows added after this
            // paste count toward anzahl_soll.
            anz_objekte_beim_start = DataGridDiscover.Items.Count;

			// Returns without change when the clipboard holds no text.
			var text				= System.Windows.Clipboard.GetData(DataFormats.Text) as string;
			if (text == null) { return; }


			text      = text.Trim();

			// Only text starting with '|' is parsed, one row per line split on '\n', in the form
			// '|Hostname|Description|IP|Mac'.
			if (text.StartsWith("|")) {
				try {
					foreach (var datarow_ch in text.Split('\n')) {

						// Drops the first character of each line, the leading '|'. An empty line
						// makes Substring throw, and the catch below then abandons all remaining
						// lines but keeps rows already added.
						var datarow = datarow_ch.Substring(1).Split('|');
	
						int zapos = 0;
						string Hostname = "";
						string Description = "";
						string IP = "";
						string Mac = "";

						foreach (var datafield_ch in datarow) {
							if (zapos==0) { Hostname    = datafield_ch.TrimEnd('\t'); }
							if (zapos==1) { Description = datafield_ch.TrimEnd('\t'); }
							if (zapos==2) { IP          = datafield_ch.TrimEnd('\t'); }
							if (zapos==3) { Mac         = datafield_ch.TrimEnd('\t'); }

							zapos++;
						}

						// Lines without any '|' are skipped; Typ and Benutzer stay null in pasted
						// rows.
						if (datarow_ch.Contains("|")) {
				
							//--- Objekt dem Datagrid hinzufuegen ---
							DiscoverCollection.Add(new DiscoverData() {Hostname = Hostname, 
																		Description = Description,
  																		IP = IP,
	  																	Mac = Mac
	 								  								});
						}
					}
				}
				catch (Exception) {
				}
            }

			LabelAktualisieren();
        }
    }

}
