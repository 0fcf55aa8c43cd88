/*
 * Copies the command-line arguments into a static array at startup, so other code can read each of
 * six slots as a string.
 */
using System;
using System.Windows;

namespace PC_Check
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static string[] mArgs;

        private void App_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length != 0)
            {
                mArgs = e.Args;
                // Resize keeps exactly six slots and drops any arguments past the sixth. Padded
                // slots start as null, so the lines below turn them into empty strings. For
                // example, two arguments give slots 2 to 5 as "". With no arguments, this handler
                // leaves mArgs unassigned.
                Array.Resize(ref mArgs, 6);

                if (mArgs[0] == null) { mArgs[0] = ""; }
                if (mArgs[1] == null) { mArgs[1] = ""; }
                if (mArgs[2] == null) { mArgs[2] = ""; }
                if (mArgs[3] == null) { mArgs[3] = ""; }
                if (mArgs[4] == null) { mArgs[4] = ""; }
                if (mArgs[5] == null) { mArgs[5] = ""; }

            }
        }
    }
}
