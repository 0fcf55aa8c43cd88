/*
 * Pushes the editor's shared state into a fixed grid of 24 check rows and reads fields out of
 * "::"-separated lines. DisplayDescriptions reads fields such as gl_Count, gl_active,
 * gl_NetworkSpeedtestIsDeactivated, gl_order, gl_scope_value, gl_Mode and gl_NoWriteAccess. It
 * sets the header controls from them, enables only rows 1..gl_Count and fills each of those rows'
 * description boxes from the matching MyChecks entry. PutValuesInLine splits one result line and
 * writes its description field into a single row box, plus optional explanation fields into
 * MyChecks. GetValue and GetStatus extract the middle part or the last part of a
 * "key::...::status" line and fall back to a caller-supplied value when the key does not match.
 */
using System;
using System.Diagnostics;
using System.IO.Packaging;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;



namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the whole check list view from the shared state in three passes, and the order
        /// of the passes matters. First it sets the header controls and enables all 24 rows. Next
        /// it disables every row whose number exceeds gl_Count. Last it fills descriptions from
        /// MyChecks. MyChecks[0] belongs to the speedtest box, and MyChecks[1..gl_Count] belong to
        /// rows 1..gl_Count, so MyChecks must hold at least gl_Count + 1 entries.
        /// </summary>
        void DisplayDescriptions()
        {
            int i;
            // Called before any row is refilled, because the fill pass at the end of this method
            // only ever sets rows 1..gl_Count to Visible and never sets a row back to Hidden
            // itself.
            DeleteDescriptions();
            HideNumbers();
            // With no checks at all, LabelNewLine is shown and the "new check" text and both
            // add-check images are hidden. With one or more checks, the visibility is the other
            // way round.
            if (gl_Count == 0)
            {
                LabelNewLine.Visibility = Visibility.Visible;
                TextBlockNewCheck.Visibility = Visibility.Hidden;
                ImageAddCheck.Visibility = Visibility.Hidden;
                ImageAddCheckEntered.Visibility = Visibility.Hidden;
            }
            else
            {
                LabelNewLine.Visibility = Visibility.Hidden;
                TextBlockNewCheck.Visibility = Visibility.Visible;
                ImageAddCheck.Visibility = Visibility.Visible;
                ImageAddCheckEntered.Visibility = Visibility.Visible;
            }
            // The checkbox mirrors gl_active directly, so the box is ticked exactly when gl_active
            // is true.
            if (gl_active == true)
            {
                CheckBoxActive.IsChecked = true;
            }
            else
            {
                CheckBoxActive.IsChecked = false;
            }
            // The sense is inverted here: a ticked CheckBoxSpeedtest means the network speedtest
            // is deactivated. In that state the button that runs the speedtest is disabled, and it
            // is enabled only when the test is active.
            if (gl_NetworkSpeedtestIsDeactivated == true)
            {
                CheckBoxSpeedtest.IsChecked = true;
                ButtonCheckNetworkSpeedtest.IsEnabled = false;
            }
            else
            {
                CheckBoxSpeedtest.IsChecked = false;
                ButtonCheckNetworkSpeedtest.IsEnabled = true;
            }
            // gl_order is shown as its plain number text, for example 5 becomes "5".
            TextBoxOrder.Text = gl_order.ToString();
            TextBoxScope.Text = gl_scope_value;
            // gl_Mode is trimmed and lower-cased before comparing, so " Replace " also matches.
            // Only "replace" and "add" are recognised, and each is mapped to a label passed
            // through gls. Any other value leaves ComboBoxMode.Text as it was.
            if (gl_Mode.Trim().ToLower() == "replace") { ComboBoxMode.Text = gls("Ersetzen"); }
            if (gl_Mode.Trim().ToLower() == "add") { ComboBoxMode.Text = gls("Hinzufügen"); }

            // All 24 check buttons are enabled unconditionally here so that the disable pass
            // further down only has to switch off the rows beyond gl_Count. Reversing the two
            // steps would leave every row enabled.
            ButtonCheck1.IsEnabled = true;
            ButtonCheck2.IsEnabled = true;
            ButtonCheck3.IsEnabled = true;
            ButtonCheck4.IsEnabled = true;
            ButtonCheck5.IsEnabled = true;
            ButtonCheck6.IsEnabled = true;
            ButtonCheck7.IsEnabled = true;
            ButtonCheck8.IsEnabled = true;
            ButtonCheck9.IsEnabled = true;
            ButtonCheck10.IsEnabled = true;
            ButtonCheck11.IsEnabled = true;
            ButtonCheck12.IsEnabled = true;
            ButtonCheck13.IsEnabled = true;
            ButtonCheck14.IsEnabled = true;
            ButtonCheck15.IsEnabled = true;
            ButtonCheck16.IsEnabled = true;
            ButtonCheck17.IsEnabled = true;
            ButtonCheck18.IsEnabled = true;
            ButtonCheck19.IsEnabled = true;
            ButtonCheck20.IsEnabled = true;
            ButtonCheck21.IsEnabled = true;
            ButtonCheck22.IsEnabled = true;
            ButtonCheck23.IsEnabled = true;
            ButtonCheck24.IsEnabled = true;

            // Copy buttons, delete images and swap images are switched on only when writing is
            // allowed. The swap images are offset by one: ImageSwapK is set in row K+1's group, so
            // it depends on row K+1 existing. Row 1 therefore has no swap image, and ImageSwap23
            // goes with row 24.
            if (gl_NoWriteAccess == false)
            {
                ButtonCopy1.IsEnabled = true;
                ImageDeleteCheck1.IsEnabled = true;

                ButtonCopy2.IsEnabled = true;
                ImageDeleteCheck2.IsEnabled = true;
                ImageSwap1.Visibility = Visibility.Visible;

                ButtonCopy3.IsEnabled = true;
                ImageDeleteCheck3.IsEnabled = true;
                ImageSwap2.Visibility = Visibility.Visible;

                ButtonCopy4.IsEnabled = true;
                ImageDeleteCheck4.IsEnabled = true;
                ImageSwap3.Visibility = Visibility.Visible;

                ButtonCopy5.IsEnabled = true;
                ImageDeleteCheck5.IsEnabled = true;
                ImageSwap4.Visibility = Visibility.Visible;

                ButtonCopy6.IsEnabled = true;
                ImageDeleteCheck6.IsEnabled = true;
                ImageSwap5.Visibility = Visibility.Visible;

                ButtonCopy7.IsEnabled = true;
                ImageDeleteCheck7.IsEnabled = true;
                ImageSwap6.Visibility = Visibility.Visible;

                ButtonCopy8.IsEnabled = true;
                ImageDeleteCheck8.IsEnabled = true;
                ImageSwap7.Visibility = Visibility.Visible;

                ButtonCopy9.IsEnabled = true;
                ImageDeleteCheck9.IsEnabled = true;
                ImageSwap8.Visibility = Visibility.Visible;

                ButtonCopy10.IsEnabled = true;
                ImageDeleteCheck10.IsEnabled = true;
                ImageSwap9.Visibility = Visibility.Visible;

                ButtonCopy11.IsEnabled = true;
                ImageDeleteCheck11.IsEnabled = true;
                ImageSwap10.Visibility = Visibility.Visible;

                ButtonCopy12.IsEnabled = true;
                ImageDeleteCheck12.IsEnabled = true;
                ImageSwap11.Visibility = Visibility.Visible;

                ButtonCopy13.IsEnabled = true;
                ImageDeleteCheck13.IsEnabled = true;
                ImageSwap12.Visibility = Visibility.Visible;

                ButtonCopy14.IsEnabled = true;
                ImageDeleteCheck14.IsEnabled = true;
                ImageSwap13.Visibility = Visibility.Visible;

                ButtonCopy15.IsEnabled = true;
                ImageDeleteCheck15.IsEnabled = true;
                ImageSwap14.Visibility = Visibility.Visible;

                ButtonCopy16.IsEnabled = true;
                ImageDeleteCheck16.IsEnabled = true;
                ImageSwap15.Visibility = Visibility.Visible;

                ButtonCopy17.IsEnabled = true;
                ImageDeleteCheck17.IsEnabled = true;
                ImageSwap16.Visibility = Visibility.Visible;

                ButtonCopy18.IsEnabled = true;
                ImageDeleteCheck18.IsEnabled = true;
                ImageSwap17.Visibility = Visibility.Visible;

                ButtonCopy19.IsEnabled = true;
                ImageDeleteCheck19.IsEnabled = true;
                ImageSwap18.Visibility = Visibility.Visible;

                ButtonCopy20.IsEnabled = true;
                ImageDeleteCheck20.IsEnabled = true;
                ImageSwap19.Visibility = Visibility.Visible;

                ButtonCopy21.IsEnabled = true;
                ImageDeleteCheck21.IsEnabled = true;
                ImageSwap20.Visibility = Visibility.Visible;

                ButtonCopy22.IsEnabled = true;
                ImageDeleteCheck22.IsEnabled = true;
                ImageSwap21.Visibility = Visibility.Visible;

                ButtonCopy23.IsEnabled = true;
                ImageDeleteCheck23.IsEnabled = true;
                ImageSwap22.Visibility = Visibility.Visible;

                ButtonCopy24.IsEnabled = true;
                ImageDeleteCheck24.IsEnabled = true;
                ImageSwap23.Visibility = Visibility.Visible;
            }

            // i walks the row numbers 1 to 24. Every row with i > gl_Count has its check button,
            // copy button and delete image disabled, and its swap image hidden. Example with
            // gl_Count = 3: rows 1 to 3 stay enabled, rows 4 to 24 are disabled, ImageSwap1 and
            // ImageSwap2 stay visible, and ImageSwap3 onward are hidden.
            i = 0;
            i++;
            // Row 1 has no swap image to hide. With gl_Count = 0 this test is already true, so
            // even the first row is disabled.
            if (i > gl_Count)
            {
                ButtonCheck1.IsEnabled = false;
                ButtonCopy1.IsEnabled = false;
                ImageDeleteCheck1.IsEnabled = false;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck2.IsEnabled = false;
                ButtonCopy2.IsEnabled = false;
                ImageDeleteCheck2.IsEnabled = false;
                // ImageSwap1 is hidden as soon as row 2 is missing, so with a single check no swap
                // image remains visible.
                ImageSwap1.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck3.IsEnabled = false;
                ButtonCopy3.IsEnabled = false;
                ImageDeleteCheck3.IsEnabled = false;
                ImageSwap2.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck4.IsEnabled = false;
                ButtonCopy4.IsEnabled = false;
                ImageDeleteCheck4.IsEnabled = false;
                ImageSwap3.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck5.IsEnabled = false;
                ButtonCopy5.IsEnabled = false;
                ImageDeleteCheck5.IsEnabled = false;
                ImageSwap4.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck6.IsEnabled = false;
                ButtonCopy6.IsEnabled = false;
                ImageDeleteCheck6.IsEnabled = false;
                ImageSwap5.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck7.IsEnabled = false;
                ButtonCopy7.IsEnabled = false;
                ImageDeleteCheck7.IsEnabled = false;
                ImageSwap6.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck8.IsEnabled = false;
                ButtonCopy8.IsEnabled = false;
                ImageDeleteCheck8.IsEnabled = false;
                ImageSwap7.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck9.IsEnabled = false;
                ButtonCopy9.IsEnabled = false;
                ImageDeleteCheck9.IsEnabled = false;
                ImageSwap8.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck10.IsEnabled = false;
                ButtonCopy10.IsEnabled = false;
                ImageDeleteCheck10.IsEnabled = false;
                ImageSwap9.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck11.IsEnabled = false;
                ButtonCopy11.IsEnabled = false;
                ImageDeleteCheck11.IsEnabled = false;
                ImageSwap10.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck12.IsEnabled = false;
                ButtonCopy12.IsEnabled = false;
                ImageDeleteCheck12.IsEnabled = false;
                ImageSwap11.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck13.IsEnabled = false;
                ButtonCopy13.IsEnabled = false;
                ImageDeleteCheck13.IsEnabled = false;
                ImageSwap12.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck14.IsEnabled = false;
                ButtonCopy14.IsEnabled = false;
                ImageDeleteCheck14.IsEnabled = false;
                ImageSwap13.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck15.IsEnabled = false;
                ButtonCopy15.IsEnabled = false;
                ImageDeleteCheck15.IsEnabled = false;
                ImageSwap14.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck16.IsEnabled = false;
                ButtonCopy16.IsEnabled = false;
                ImageDeleteCheck16.IsEnabled = false;
                ImageSwap15.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck17.IsEnabled = false;
                ButtonCopy17.IsEnabled = false;
                ImageDeleteCheck17.IsEnabled = false;
                ImageSwap16.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck18.IsEnabled = false;
                ButtonCopy18.IsEnabled = false;
                ImageDeleteCheck18.IsEnabled = false;
                ImageSwap17.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck19.IsEnabled = false;
                ButtonCopy19.IsEnabled = false;
                ImageDeleteCheck19.IsEnabled = false;
                ImageSwap18.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck20.IsEnabled = false;
                ButtonCopy20.IsEnabled = false;
                ImageDeleteCheck20.IsEnabled = false;
                ImageSwap19.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck21.IsEnabled = false;
                ButtonCopy21.IsEnabled = false;
                ImageDeleteCheck21.IsEnabled = false;
                ImageSwap20.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck22.IsEnabled = false;
                ButtonCopy22.IsEnabled = false;
                ImageDeleteCheck22.IsEnabled = false;
                ImageSwap21.Visibility = Visibility.Hidden;
            }
            i++;
            if (i > gl_Count)
            {
                ButtonCheck23.IsEnabled = false;
                ButtonCopy23.IsEnabled = false;
                ImageDeleteCheck23.IsEnabled = false;
                ImageSwap22.Visibility = Visibility.Hidden;
            }
            i++;
            // Row 24 is the last one. A gl_Count above 24 disables nothing here, and the rows
            // simply stay enabled.
            if (i > gl_Count)
            {
                ButtonCheck24.IsEnabled = false;
                ButtonCopy24.IsEnabled = false;
                ImageDeleteCheck24.IsEnabled = false;
                ImageSwap23.Visibility = Visibility.Hidden;
            }
            // The selection flag is reset only after ComboBoxMode.Text has been assigned above and
            // the rows have been enabled or disabled.
            gl_DontFire_SelectionChanged = false;
            SetNewCheckPosition();

            // Index 0 fills the speedtest description. It is read whenever execution gets past the
            // disable pass, even when gl_Count is 0, so MyChecks[0] must exist. Unlike the rows
            // below, its text is not passed through ReplaceAvailableVariables.
            i = 0;
            TextBoxDescSpeedtest.Text = MyChecks[i].LabelDescText;

            // Each block fills row i from MyChecks[i] and then shows that row's description box
            // and number image. The method returns at the first i above gl_Count, so later rows
            // keep whatever state the earlier steps left them in. Example with gl_Count = 2: rows
            // 1 and 2 are filled and shown, and the method returns when i reaches 3.
            i++;
            if (i > gl_Count) { return; }
            // The second argument is the row number, which always equals i in these blocks. A row
            // copied or added later must keep the two values in step.
            TextBoxDescCheck1.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 1);
            TextBoxDescCheck1.Visibility = Visibility.Visible;
            ImageNumber1.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck2.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 2);
            TextBoxDescCheck2.Visibility = Visibility.Visible;
            ImageNumber2.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck3.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 3);
            TextBoxDescCheck3.Visibility = Visibility.Visible;
            ImageNumber3.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck4.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 4);
            TextBoxDescCheck4.Visibility = Visibility.Visible;
            ImageNumber4.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck5.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 5);
            TextBoxDescCheck5.Visibility = Visibility.Visible;
            ImageNumber5.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck6.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 6);
            TextBoxDescCheck6.Visibility = Visibility.Visible;
            ImageNumber6.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck7.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 7);
            TextBoxDescCheck7.Visibility = Visibility.Visible;
            ImageNumber7.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck8.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 8);
            TextBoxDescCheck8.Visibility = Visibility.Visible;
            ImageNumber8.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck9.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 9);
            TextBoxDescCheck9.Visibility = Visibility.Visible;
            ImageNumber9.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck10.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 10);
            TextBoxDescCheck10.Visibility = Visibility.Visible;
            ImageNumber10.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck11.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 11);
            TextBoxDescCheck11.Visibility = Visibility.Visible;
            ImageNumber11.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck12.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 12);
            TextBoxDescCheck12.Visibility = Visibility.Visible;
            ImageNumber12.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck13.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 13);
            TextBoxDescCheck13.Visibility = Visibility.Visible;
            ImageNumber13.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck14.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 14);
            TextBoxDescCheck14.Visibility = Visibility.Visible;
            ImageNumber14.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck15.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 15);
            TextBoxDescCheck15.Visibility = Visibility.Visible;
            ImageNumber15.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck16.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 16);
            TextBoxDescCheck16.Visibility = Visibility.Visible;
            ImageNumber16.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck17.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 17);
            TextBoxDescCheck17.Visibility = Visibility.Visible;
            ImageNumber17.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck18.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText, 18);
            TextBoxDescCheck18.Visibility = Visibility.Visible;
            ImageNumber18.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck19.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,19);
            TextBoxDescCheck19.Visibility = Visibility.Visible;
            ImageNumber19.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck20.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,20);
            TextBoxDescCheck20.Visibility = Visibility.Visible;
            ImageNumber20.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck21.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,21);
            TextBoxDescCheck21.Visibility = Visibility.Visible;
            ImageNumber21.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck22.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,22);
            TextBoxDescCheck22.Visibility = Visibility.Visible;
            ImageNumber22.Visibility = Visibility.Visible;

            i++;
            if (i > gl_Count) { return; }
            TextBoxDescCheck23.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,23);
            TextBoxDescCheck23.Visibility = Visibility.Visible;
            ImageNumber23.Visibility = Visibility.Visible;

            i++;
            // This is the last fixed row. A gl_Count above 24 still shows only 24 descriptions,
            // and MyChecks entries after index 24 are never read here.
            if (i > gl_Count) { return; }
            TextBoxDescCheck24.Text = ReplaceAvailableVariables(MyChecks[i].LabelDescText,24);
            TextBoxDescCheck24.Visibility = Visibility.Visible;
            ImageNumber24.Visibility = Visibility.Visible;

        }
        /// <summary>
        /// Takes one "::"-separated result line and updates the row numbered MyLine. Field 3
        /// becomes the row's description text. Fields 4 and 5 become that check's explanation
        /// headline and text, but only when the line has more than five fields. The line must have
        /// at least four fields, or the index of field 3 is out of range. Example: "ping::12
        /// ms::x::Router::Head::Body" with MyLine 2 sets TextBoxDescCheck2 to "Router" and stores
        /// "Head" and "Body" in MyChecks[2].
        /// </summary>
        void PutValuesInLine(string MyZeile,int MyLine)
        {
            string[] MyWordArray;

            // SPLITTING LINE
            MyWordArray = MyZeile.Split(new string[] { "::" }, StringSplitOptions.None);

            // STATUS
            string MyStatus = MyWordArray[1];

            int pos9 = MyStatus.LastIndexOf("||");
            if (pos9 > -1)
            {
                MyStatus = MyStatus.Substring(pos9 + 2);    // Name after "||""
            }
            if (MyStatus == "<timeout>") { MyStatus = gls("nicht erreichbar"); }

            if (MyZeile.StartsWith("ping::") == true || MyZeile.StartsWith("pingdefaultgateway::") == true)
            {
                if (MyStatus == "0 ms") { MyStatus = "<1 ms"; }
            }

            // gl_RunCheckNumber is set before the row branches run, so it takes the value of
            // MyLine even when MyLine is outside 1..24. In that case no row matches and nothing
            // else changes.
            gl_RunCheckNumber = MyLine;
            // Only the branch whose number equals MyLine runs. Both explanation fields use the
            // same test, Length > 5. A five-field line such as "a::b::c::Desc::Head" therefore
            // sets only the description, and field 4 is ignored.
            if (MyLine == 1)
            {
                TextBoxDescCheck1.Text = MyWordArray[3];
                // Index 1 of MyChecks matches row 1 here, the same mapping DisplayDescriptions
                // uses, because index 0 is reserved for the speedtest entry.
                if (MyWordArray.Length > 5) { MyChecks[1].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[1].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 2)
            {
                TextBoxDescCheck2.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[2].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[2].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 3)
            {
                TextBoxDescCheck3.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[3].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[3].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 4)
            {
                TextBoxDescCheck4.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[4].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[4].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 5)
            {
                TextBoxDescCheck5.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[5].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[5].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 6)
            {
                TextBoxDescCheck6.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[6].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[6].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 7)
            {
                TextBoxDescCheck7.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[7].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[7].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 8)
            {
                TextBoxDescCheck8.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[8].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[8].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 9)
            {
                TextBoxDescCheck9.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[9].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[9].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 10)
            {
                TextBoxDescCheck10.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[10].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[10].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 11)
            {
                TextBoxDescCheck11.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[11].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[11].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 12)
            {
                TextBoxDescCheck12.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[12].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[12].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 13)
            {
                TextBoxDescCheck13.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[13].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[13].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 14)
            {
                TextBoxDescCheck14.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[14].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[14].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 15)
            {
                TextBoxDescCheck15.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[15].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[15].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 16)
            {
                TextBoxDescCheck16.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[16].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[16].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 17)
            {
                TextBoxDescCheck17.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[17].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[17].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 18)
            {
                TextBoxDescCheck18.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[18].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[18].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 19)
            {
                TextBoxDescCheck19.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[19].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[19].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 20)
            {
                TextBoxDescCheck20.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[20].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[20].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 21)
            {
                TextBoxDescCheck21.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[21].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[21].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 22)
            {
                TextBoxDescCheck22.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[22].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[22].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 23)
            {
                TextBoxDescCheck23.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[23].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[23].ExplainText = MyWordArray[5]; }
            }
            if (MyLine == 24)
            {
                // Row 24's explanation fields are stored in MyChecks[24], so MyChecks must hold 25
                // entries for this branch to work.
                TextBoxDescCheck24.Text = MyWordArray[3];
                if (MyWordArray.Length > 5) { MyChecks[24].ExplainHeadline = MyWordArray[4]; }
                if (MyWordArray.Length > 5) { MyChecks[24].ExplainText = MyWordArray[5]; }
            }

        }
        /// <summary>
        /// Starts an external remote-control program from a fixed installation path and passes
        /// AktuelleConfig after "/reautoconnect:". No check is made that the file exists.
        /// Process.Start raises an exception when it cannot launch the file, and that exception is
        /// not caught here.
        /// </summary>
        private void ButtonRemoteControl_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("C:\\Program Files (x86)\\Matrix42\\Remote Control Master\\FastMaster.exe", "/reautoconnect:" + AktuelleConfig);
            return;
        }
        /// <summary>
        /// Returns the part between the first and the last "::" of line1 when the key before the
        /// first "::" matches value1. Otherwise it returns oldvalue. Callers can therefore call
        /// this repeatedly over many lines, passing the previous result through, and only the
        /// matching line changes the value.
        /// </summary>
        string GetValue(string line1,string value1 ,string oldvalue)
        {
            string returnvalue;

            returnvalue = oldvalue;
            // pos1 must be greater than 0. A line that starts with "::" has an empty key, so it is
            // skipped and oldvalue is returned.
            int pos1 = line1.IndexOf("::");
            if (pos1 > 0)
            {
                // The key is trimmed and lower-cased, but value1 is only lower-cased. "  Name "
                // therefore matches "name", while a value1 that carries spaces never matches.
                // Example: "Name::abc::ok" with value1 "NAME" gives "abc::ok" at this point.
                if (line1.Substring(0,pos1).Trim().ToLower() == value1.ToLower()) {returnvalue = line1.Substring(pos1 + 2);}
                int pos2 = returnvalue.LastIndexOf("::");
                // This cuts the text from the last "::" onward, which strips the trailing status
                // field. Continuing the example, "abc::ok" becomes "abc", and "a::b::c" becomes
                // "a::b". A remainder without "::", such as "abc" from "Name::abc", is returned
                // whole.
                if (pos2 > 0) {returnvalue = returnvalue.Substring(0, pos2 - 0);}
            }
            return returnvalue;
        }
        /// <summary>
        /// Returns the text after the last "::" when line1 starts with value1 followed by "::".
        /// Otherwise it returns oldvalue unchanged. Unlike GetValue, the prefix test here is
        /// case-sensitive and does not trim, so "Ping::..." does not match value1 "ping". Examples:
        /// "ping::12 ms" gives "12 ms", and "ping::host::12 ms" also gives "12 ms".
        /// </summary>
        string GetStatus(string line1, string value1, string oldvalue)
        {
            string returnvalue;

            returnvalue = oldvalue;
            if (line1.StartsWith(value1 + "::") == true)
            {
                // LastIndexOf picks the final field, however many fields come before it. If the
                // line ends in "::", the result is an empty string rather than oldvalue.
                int pos1 = line1.LastIndexOf("::");
                if (pos1 > 0)
                {
                    returnvalue = line1.Substring(pos1 + 2);
                }
            }
            return returnvalue;
        }
    }
}
