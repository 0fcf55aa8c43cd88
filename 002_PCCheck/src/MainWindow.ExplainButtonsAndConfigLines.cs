/*
 * Handles the more-info buttons of the results window and parses lines of the check definition
 * file. A button handler either opens its check's ExplainLink directly or shows an ExplainDlgBox
 * built from that check's explanation fields, with a localized title and close-button caption. The
 * parsing helpers recognize the start and end lines of a check block, pull the check type out of a
 * start line, and read "key:value" or "key=value" lines. Each key reader returns the caller's old
 * value unless the line's key matches, so one variable can be passed through every line of a
 * block.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ServiceProcess;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Security.Principal;

namespace PC_Check
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {        
        //---start here with buttons in results window---

        private void ButtonCheck24_Click(object sender, RoutedEventArgs e) //button more info
        {
            // Index into MyChecks for the check this button explains.
            int I = 24;
            // A non-empty ExplainLink takes priority: it is handed to Process.Start and no dialog
            // is shown.
            if ((MyChecks[I].ExplainLink != null) && (MyChecks[I].ExplainLink != ""))
            {
                System.Diagnostics.Process.Start(MyChecks[I].ExplainLink);
                return;
            }
            ExplainDlgBox Dlg = new ExplainDlgBox(I, MyChecks[I].ExplainHeadline,
                MyChecks[I].ExplainText, MyChecks[I].ExplainLink1Text,
                MyChecks[I].ExplainLink1Program, MyChecks[I].ExplainLink2Text, 
                MyChecks[I].ExplainLink2Program, MyChecks[I].ExplainLink3Text,
                MyChecks[I].ExplainLink3Program);
            // The title comes from gls and is then passed through ReplaceText with the key
            // "ExplanationWindowTitle"; the second assignment overwrites the first with that
            // result.
            Dlg.Title = gls("Erklärung");
            Dlg.Title = ReplaceText(Dlg.Title, "ExplanationWindowTitle");
            Dlg.ButtonCancel.Content = gls("Schließen");
            Dlg.ButtonCancel.Content = ReplaceText(Dlg.ButtonCancel.Content.ToString(), "CloseButtonDefault");

            Dlg.ShowDialog();
        }

        private void ButtonSpeedtestWhat_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as ButtonCheck24_Click, but for the check at index 0.
            int I = 0;
            if ((MyChecks[I].ExplainLink != null) && (MyChecks[I].ExplainLink != ""))
            {
                System.Diagnostics.Process.Start(MyChecks[I].ExplainLink);
                return;
            }
            ExplainDlgBox Dlg = new ExplainDlgBox(I, MyChecks[I].ExplainHeadline,
                MyChecks[I].ExplainText, MyChecks[I].ExplainLink1Text,
                MyChecks[I].ExplainLink1Program, MyChecks[I].ExplainLink2Text,
                MyChecks[I].ExplainLink2Program, MyChecks[I].ExplainLink3Text,
                MyChecks[I].ExplainLink3Program);
            Dlg.Title = gls("Erklärung");
            Dlg.Title = ReplaceText(Dlg.Title, "ExplanationWindowTitle");
            Dlg.ButtonCancel.Content = gls("Schließen");
            Dlg.ButtonCancel.Content = ReplaceText(Dlg.ButtonCancel.Content.ToString(), "CloseButtonDefault");

            Dlg.ShowDialog();
        }

        //------------------------helper methods---------------------

        //methods for reading the definition file 
        private bool IsCheckLineBegin(string text1)
        {
            text1 = text1.Trim();
            // Matched after trimming and ignoring case, so "[check: ping]" and "[CHECK:x]" match.
            // At least one character must follow the colon. An end line such as "[/check:x]" does
            // not match because of the slash.
            string patternCheckBegin = @"^ *\[ *check:.+\]$";
            return System.Text.RegularExpressions.Regex.IsMatch(text1, patternCheckBegin, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        private bool IsCheckLineEnd(string text1)
        {
            text1 = text1.Trim();
            // Same shape as the start pattern, but it needs "/" before "check", for example
            // "[/check:ping]".
            string patternCheckEnd = @"^ *\[ */check:.+\]$";
            return System.Text.RegularExpressions.Regex.IsMatch(text1, patternCheckEnd, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        private string GetCheckTypeFromLine(string MyLine)
        {
            string TypeOfCheck = "";
            // The first colon splits the line, so the type is everything after it. A line without
            // a colon gives "".
            int Index1 = MyLine.IndexOf(":");
            if (Index1 > -1)
            {
                TypeOfCheck = MyLine.Substring(Index1 + 1);
                TypeOfCheck = TypeOfCheck.Trim();
                if (TypeOfCheck.EndsWith("]"))
                {
                    TypeOfCheck = TypeOfCheck.Substring(0, TypeOfCheck.Length - 1);
                }
                TypeOfCheck = TypeOfCheck.Trim();
                // Worked case: "[Check: Ping ]" becomes " Ping ]", then "Ping ]", then "Ping ",
                // and finally "ping".
                TypeOfCheck = TypeOfCheck.ToLower();
            }
            return TypeOfCheck;
        }

        private string GetLine(string line1, string value1, string oldvalue)
        {
            string ret = oldvalue;
            int index1 = line1.IndexOf(":");
            // Index 0 is rejected, so a line starting with ":" never matches any key.
            if ((index1 > 0))
            {
                if (line1.Substring(0, index1).Trim().ToLower() == value1.ToLower())
                {
                    // The value is not trimmed: "Name: abc" read with key "name" gives " abc".
                    // Later colons stay part of the value.
                    ret = line1.Substring(index1 + 1);
                }
            }
            return ret;
        }

        private string GetLineWithEqual(string line1, string value1, string oldvalue)
        {
            string ret = oldvalue;
            int index1 = line1.IndexOf("=");
            if ((index1 > 0))
            {
                if (line1.Substring(0, index1).Trim().ToLower() == value1.ToLower())
                {
                    // Unlike GetLine, this trims the value. A line like "key=" therefore
                    // overwrites the old value with "".
                    ret = line1.Substring(index1 + 1).Trim();
                }
            }
            return ret;
        }


        private string GetLineWithEqual_only_when_value(string line1, string value1, string oldvalue)
        {
            string ret = oldvalue;
            int index1 = line1.IndexOf("=");
            if ((index1 > 0))
            {
                if ((line1.Substring(0, index1).Trim().ToLower() == value1.ToLower())
                  && (line1.Substring(index1 + 1).Trim() != ""))
                {
                    ret = line1.Substring(index1 + 1).Trim();
                }
            }
            return ret;
        }
    }
}
