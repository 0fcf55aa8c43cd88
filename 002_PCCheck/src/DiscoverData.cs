/*
 * Plain row model for one host in the discovery grid: six string properties with no change
 * notification, created by the dialog from sample data, clipboard text or rebuilt snapshots.
 */
using System.Windows.Controls;
using System.Windows;



namespace PC_Check
{
		//--------------------------------------------------
		//--------------------------------------------------
		//--------------------------------------------------


        public class DiscoverData
        { 

            public string Hostname     { get; set; }
            public string Description     { get; set; }
            public string IP     { get; set; }
            public string Mac     { get; set; }
            public string Typ     { get; set; }
            public string Benutzer     { get; set; }
        }


}
