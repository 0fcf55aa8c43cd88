#pragma warning disable CS0162, CS0219

using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Threading;
using Microsoft.Win32;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;


namespace PC_Check_Admin
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Header of the column the list is currently sorted by. Null means no sort has been
		/// applied yet.
		/// </summary>
		private GridViewColumnHeader _CurSortCol = null;
		/// <summary>
		/// Sort arrow shown on _CurSortCol. Null whenever _CurSortCol is null.
		/// </summary>
		private SortAdorner _CurAdorner = null;
        private Boolean gl_ForScreenshots = false;  //wenn in true, dann werden bei einer Kurze Liste die Screenshots gemacht
        public int gl_RunCheckNumber = 0;
        private int gl_files_in_resultshare = 0;
        private int gl_files_in_resultshare_old = 0;
        private int gl_TimerCounter = 0;    //Anzahl Minuten in der der Timer in den letzten Minuten ausgelöst hat
        /// <summary>
        /// Counts minutes, unlike gl_TimerCounter, which counts timer firings.
        /// </summary>
        private int gl_TimerCounter100 = 0;    //Anzahl Minuten, die ein Check schon läuft
        private Boolean gl_LabelsMustBeShown;
        private Boolean gl_UseSecondScreen;
        /// <summary>
        /// Defaults to 5 until a value is set elsewhere.
        /// </summary>
        private int gl_ChecksInFileSystemCount = 5;    //Anzahl Checks, die im Dateisystem des Computers liegen ("Checks.ini")
        private int gl_FilterTextChangedCounter = 0;
        private Boolean gl_AccountPasswordExpiredState = false;      //Check: "Benutzer muss das Passwort ändern"
        private Boolean gl_AccountExpiredState = false;                     //Check: "Benutzer ist deaktiviert oder abgelaufen"
        public int gl_NoNetworkAvailable = 0;
        public Boolean gl_NoNetworkBlockade = true;
        private int gl_TextBoxInfoVisible = 0;
        private int gl_ShowBubblesCounter = 0;
        private LauncherDlgBox dlgLauncherDlgBox = null;
        private Boolean gl_RequestCheckIsRunning = false;
        private int gl_CheckRequestCounter = 0;
        private int gl_CheckRunningCounter = 0;
        private Boolean gl_TerminalServerOptimization = false;  //Check ob TS oder RDS vorhanden ist
        public Boolean gl_DomainUsersComplete = false;
        public Thread ThreadCreateDomainUserList = null;
        private Boolean gl_RequestAlsoSpeedtest = false;

		/// <summary>
		/// Created lazily on first read, so it is never null for callers. Every later read returns
		/// the same instance, which lets bindings keep one collection and see its change
		/// notifications.
		/// </summary>
		public ObservableCollection<PcData> PcCollection
		{
			get
			{
				if (_PcCollection == null)
					_PcCollection = new ObservableCollection<PcData>();
				return _PcCollection;
			}
		}
	}
}
