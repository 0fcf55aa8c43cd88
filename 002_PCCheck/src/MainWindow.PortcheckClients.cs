/*
 * Declares two sets of static arrays shared across the MainWindow class, each set holding 100
 * TcpClient slots and 100 boolean flags.
 */
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;


namespace PC_Check
{
    public partial class MainWindow : Window
    {
        #region Variablen

        // Port-Test im Ping Classes
        internal static bool[] portcheck_done_ic = new bool[100];
        /// <summary>
        /// Elements start as null, and only indexes 0 to 99 exist.
        /// </summary>
        internal static TcpClient[] tcpclnt_ic = new TcpClient[100];

        // Port-Test
        internal static TcpClient[] tcpclnt = new TcpClient[100];
        /// <summary>
        /// Every flag starts as false.
        /// </summary>
        internal static bool[] portcheck_done = new bool[100];

        #endregion
    }
}
