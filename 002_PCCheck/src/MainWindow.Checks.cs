using System.Windows;


namespace PC_Check
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs MyChecks[n] by its Type for the check types that the run engine does not run
        /// itself. Sets MyChecks[n].LabelResultText (and ResultDouble where the result is a
        /// number) and returns "ok", "warn" or "error"; null for a type it does not know.
        /// </summary>
        private string RunOtherCheckType(int n)
        {
            switch (MyChecks[n].Type)
            {
                default:
                    return null;
            }
        }
    }
}
