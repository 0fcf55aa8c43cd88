/*
 * Switches the status icons of a numbered list of checks on the main window. ShowErrorImage marks
 * the check whose number is held in gl_RunCheckNumber as failed, and HideImages clears the OK,
 * warning and error icons of all twenty-four checks plus the speed test OK icon. Both work only by
 * setting the Visibility of XAML elements named on a numbered pattern: ImageCheckNOK,
 * ImageCheckNWarning, ImageCheckNError, RectangleRedN, ImageNumberN and ImageNumberNForRed.
 * gl_RunCheckNumber is only read here, so it must hold the number of the check to mark before
 * ShowErrorImage is called. HideImages resets the icons but does not touch the red rectangles or
 * the number images that ShowErrorImage changes.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Security.Principal;
using System.Net;
using System.Windows.Threading;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Security;

using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Controls.Primitives;
using System.DirectoryServices.ActiveDirectory;
using System.Windows.Markup;
using System.Net.NetworkInformation;

namespace PC_Check_Admin
{
    public partial class MainWindow : Window
    {

        #region Functions


        /// <summary>
        /// Marks one check as failed. For the row chosen by gl_RunCheckNumber, it hides the OK and
        /// warning icons, shows the error icon and the red rectangle, and swaps the plain number
        /// image for its red variant. Only the values 1 to 24 match a block. Zero, negative or
        /// larger values fall through every test and leave the window unchanged. With
        /// gl_RunCheckNumber equal to 7, only the seventh block runs, and rows 1 to 6 and 8 to 24
        /// keep whatever state they had. Like any change to WPF element properties, it has to run
        /// on the window's UI thread.
        /// </summary>
        private void ShowErrorImage()
        {
                // The tests are separate ifs rather than else-ifs. Each one compares the same
                // value against a different constant, so at most one block can run per call, and
                // the order of the blocks does not matter.
                if (gl_RunCheckNumber == 1)
                {
                    // OK and warning are hidden before the error icon is shown, so a row that was
                    // marked OK or warning ends up with only the error icon visible. Without these
                    // two lines, two status icons could show at once for the same row.
                    ImageCheck1OK.Visibility = Visibility.Hidden;
                    ImageCheck1Warning.Visibility = Visibility.Hidden;
                    ImageCheck1Error.Visibility = Visibility.Visible;
                    // The red rectangle appears together with the error icon. Nothing in this
                    // method hides it again, and HideImages leaves it alone too, so a row turned
                    // red stays red until some other code resets RectangleRedN.
                    RectangleRed1.Visibility = Visibility.Visible;
                    // The plain number and its red version are swapped rather than both shown, so
                    // only one number image is visible for the row. Code that later clears the
                    // error state would need to reverse both assignments to restore the plain
                    // number.
                    ImageNumber1.Visibility = Visibility.Hidden;
                    ImageNumber1ForRed.Visibility = Visibility.Visible;
                }
                // Rows 2 to 24 repeat the first block with their own numbered elements, always the
                // same six assignments in the same order. A new check needs another block here,
                // and a matching group in HideImages, naming its own elements.
                if (gl_RunCheckNumber == 2)
                {
                    ImageCheck2OK.Visibility = Visibility.Hidden;
                    ImageCheck2Warning.Visibility = Visibility.Hidden;
                    ImageCheck2Error.Visibility = Visibility.Visible;
                    RectangleRed2.Visibility = Visibility.Visible;
                    ImageNumber2.Visibility = Visibility.Hidden;
                    ImageNumber2ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 3)
                {
                    ImageCheck3OK.Visibility = Visibility.Hidden;
                    ImageCheck3Warning.Visibility = Visibility.Hidden;
                    ImageCheck3Error.Visibility = Visibility.Visible;
                    RectangleRed3.Visibility = Visibility.Visible;
                    ImageNumber3.Visibility = Visibility.Hidden;
                    ImageNumber3ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 4)
                {
                    ImageCheck4OK.Visibility = Visibility.Hidden;
                    ImageCheck4Warning.Visibility = Visibility.Hidden;
                    ImageCheck4Error.Visibility = Visibility.Visible;
                    RectangleRed4.Visibility = Visibility.Visible;
                    ImageNumber4.Visibility = Visibility.Hidden;
                    ImageNumber4ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 5)
                {
                    ImageCheck5OK.Visibility = Visibility.Hidden;
                    ImageCheck5Warning.Visibility = Visibility.Hidden;
                    ImageCheck5Error.Visibility = Visibility.Visible;
                    RectangleRed5.Visibility = Visibility.Visible;
                    ImageNumber5.Visibility = Visibility.Hidden;
                    ImageNumber5ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 6)
                {
                    ImageCheck6OK.Visibility = Visibility.Hidden;
                    ImageCheck6Warning.Visibility = Visibility.Hidden;
                    ImageCheck6Error.Visibility = Visibility.Visible;
                    RectangleRed6.Visibility = Visibility.Visible;
                    ImageNumber6.Visibility = Visibility.Hidden;
                    ImageNumber6ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 7)
                {
                    ImageCheck7OK.Visibility = Visibility.Hidden;
                    ImageCheck7Warning.Visibility = Visibility.Hidden;
                    ImageCheck7Error.Visibility = Visibility.Visible;
                    RectangleRed7.Visibility = Visibility.Visible;
                    ImageNumber7.Visibility = Visibility.Hidden;
                    ImageNumber7ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 8)
                {
                    ImageCheck8OK.Visibility = Visibility.Hidden;
                    ImageCheck8Warning.Visibility = Visibility.Hidden;
                    ImageCheck8Error.Visibility = Visibility.Visible;
                    RectangleRed8.Visibility = Visibility.Visible;
                    ImageNumber8.Visibility = Visibility.Hidden;
                    ImageNumber8ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 9)
                {
                    ImageCheck9OK.Visibility = Visibility.Hidden;
                    ImageCheck9Warning.Visibility = Visibility.Hidden;
                    ImageCheck9Error.Visibility = Visibility.Visible;
                    RectangleRed9.Visibility = Visibility.Visible;
                    ImageNumber9.Visibility = Visibility.Hidden;
                    ImageNumber9ForRed.Visibility = Visibility.Visible;
            }
                // Two-digit rows follow the same naming, so row 10 uses ImageCheck10Error and
                // ImageNumber10ForRed. These names are the fields WPF generates from x:Name in the
                // window's XAML, so a misspelled or missing element fails at compile time rather
                // than at run time.
                if (gl_RunCheckNumber == 10)
                {
                    ImageCheck10OK.Visibility = Visibility.Hidden;
                    ImageCheck10Warning.Visibility = Visibility.Hidden;
                    ImageCheck10Error.Visibility = Visibility.Visible;
                    RectangleRed10.Visibility = Visibility.Visible;
                    ImageNumber10.Visibility = Visibility.Hidden;
                    ImageNumber10ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 11)
                {
                    ImageCheck11OK.Visibility = Visibility.Hidden;
                    ImageCheck11Warning.Visibility = Visibility.Hidden;
                    ImageCheck11Error.Visibility = Visibility.Visible;
                    RectangleRed11.Visibility = Visibility.Visible;
                    ImageNumber11.Visibility = Visibility.Hidden;
                    ImageNumber11ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 12)
                {
                    ImageCheck12OK.Visibility = Visibility.Hidden;
                    ImageCheck12Warning.Visibility = Visibility.Hidden;
                    ImageCheck12Error.Visibility = Visibility.Visible;
                    RectangleRed12.Visibility = Visibility.Visible;
                    ImageNumber12.Visibility = Visibility.Hidden;
                    ImageNumber12ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 13)
                {
                    ImageCheck13OK.Visibility = Visibility.Hidden;
                    ImageCheck13Warning.Visibility = Visibility.Hidden;
                    ImageCheck13Error.Visibility = Visibility.Visible;
                    RectangleRed13.Visibility = Visibility.Visible;
                    ImageNumber13.Visibility = Visibility.Hidden;
                    ImageNumber13ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 14)
                {
                    ImageCheck14OK.Visibility = Visibility.Hidden;
                    ImageCheck14Warning.Visibility = Visibility.Hidden;
                    ImageCheck14Error.Visibility = Visibility.Visible;
                    RectangleRed14.Visibility = Visibility.Visible;
                    ImageNumber14.Visibility = Visibility.Hidden;
                    ImageNumber14ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 15)
                {
                    ImageCheck15OK.Visibility = Visibility.Hidden;
                    ImageCheck15Warning.Visibility = Visibility.Hidden;
                    ImageCheck15Error.Visibility = Visibility.Visible;
                    RectangleRed15.Visibility = Visibility.Visible;
                    ImageNumber15.Visibility = Visibility.Hidden;
                    ImageNumber15ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 16)
                {
                    ImageCheck16OK.Visibility = Visibility.Hidden;
                    ImageCheck16Warning.Visibility = Visibility.Hidden;
                    ImageCheck16Error.Visibility = Visibility.Visible;
                    RectangleRed16.Visibility = Visibility.Visible;
                    ImageNumber16.Visibility = Visibility.Hidden;
                    ImageNumber16ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 17)
                {
                    ImageCheck17OK.Visibility = Visibility.Hidden;
                    ImageCheck17Warning.Visibility = Visibility.Hidden;
                    ImageCheck17Error.Visibility = Visibility.Visible;
                    RectangleRed17.Visibility = Visibility.Visible;
                    ImageNumber17.Visibility = Visibility.Hidden;
                    ImageNumber17ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 18)
                {
                    ImageCheck18OK.Visibility = Visibility.Hidden;
                    ImageCheck18Warning.Visibility = Visibility.Hidden;
                    ImageCheck18Error.Visibility = Visibility.Visible;
                    RectangleRed18.Visibility = Visibility.Visible;
                    ImageNumber18.Visibility = Visibility.Hidden;
                    ImageNumber18ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 19)
                {
                    ImageCheck19OK.Visibility = Visibility.Hidden;
                    ImageCheck19Warning.Visibility = Visibility.Hidden;
                    ImageCheck19Error.Visibility = Visibility.Visible;
                    RectangleRed19.Visibility = Visibility.Visible;
                    ImageNumber19.Visibility = Visibility.Hidden;
                    ImageNumber19ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 20)
                {
                    ImageCheck20OK.Visibility = Visibility.Hidden;
                    ImageCheck20Warning.Visibility = Visibility.Hidden;
                    ImageCheck20Error.Visibility = Visibility.Visible;
                    RectangleRed20.Visibility = Visibility.Visible;
                    ImageNumber20.Visibility = Visibility.Hidden;
                    ImageNumber20ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 21)
                {
                    ImageCheck21OK.Visibility = Visibility.Hidden;
                    ImageCheck21Warning.Visibility = Visibility.Hidden;
                    ImageCheck21Error.Visibility = Visibility.Visible;
                    RectangleRed21.Visibility = Visibility.Visible;
                    ImageNumber21.Visibility = Visibility.Hidden;
                    ImageNumber21ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 22)
                {
                    ImageCheck22OK.Visibility = Visibility.Hidden;
                    ImageCheck22Warning.Visibility = Visibility.Hidden;
                    ImageCheck22Error.Visibility = Visibility.Visible;
                    RectangleRed22.Visibility = Visibility.Visible;
                    ImageNumber22.Visibility = Visibility.Hidden;
                    ImageNumber22ForRed.Visibility = Visibility.Visible;
            }
                if (gl_RunCheckNumber == 23)
                {
                    ImageCheck23OK.Visibility = Visibility.Hidden;
                    ImageCheck23Warning.Visibility = Visibility.Hidden;
                    ImageCheck23Error.Visibility = Visibility.Visible;
                    RectangleRed23.Visibility = Visibility.Visible;
                    ImageNumber23.Visibility = Visibility.Hidden;
                    ImageNumber23ForRed.Visibility = Visibility.Visible;
            }
                // Row 24 is the last row handled. If gl_RunCheckNumber goes beyond 24, this method
                // does nothing and no error is shown for that check.
                if (gl_RunCheckNumber == 24)
                {
                    ImageCheck24OK.Visibility = Visibility.Hidden;
                    ImageCheck24Warning.Visibility = Visibility.Hidden;
                    ImageCheck24Error.Visibility = Visibility.Visible;
                    RectangleRed24.Visibility = Visibility.Visible;
                    ImageNumber24.Visibility = Visibility.Hidden;
                    ImageNumber24ForRed.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// Clears the status icons of every row, so no OK, warning or error icon stays visible, and
        /// also hides the speed test OK icon. It shows nothing and leaves RectangleRedN,
        /// ImageNumberN and ImageNumberNForRed unchanged. A row turned red by ShowErrorImage
        /// therefore keeps its red rectangle and red number after this call. Calling it twice has
        /// the same effect as calling it once.
        /// </summary>
        private void HideImages()
        {
            // Hidden, unlike Collapsed, keeps each icon's layout space. Hiding every icon
            // therefore does not move the other elements around it, and showing one again later
            // does not change the layout either.
            ImageCheck1OK.Visibility = Visibility.Hidden;
            ImageCheck1Warning.Visibility = Visibility.Hidden;
            ImageCheck1Error.Visibility = Visibility.Hidden;


            // Every row gets the same three assignments. Unlike ShowErrorImage, this does not
            // depend on gl_RunCheckNumber, so all twenty-four rows are reset no matter which check
            // ran last.
            ImageCheck2OK.Visibility = Visibility.Hidden;
            ImageCheck2Warning.Visibility = Visibility.Hidden;
            ImageCheck2Error.Visibility = Visibility.Hidden;

            ImageCheck3OK.Visibility = Visibility.Hidden;
            ImageCheck3Warning.Visibility = Visibility.Hidden;
            ImageCheck3Error.Visibility = Visibility.Hidden;

            ImageCheck4OK.Visibility = Visibility.Hidden;
            ImageCheck4Warning.Visibility = Visibility.Hidden;
            ImageCheck4Error.Visibility = Visibility.Hidden;

            ImageCheck5OK.Visibility = Visibility.Hidden;
            ImageCheck5Warning.Visibility = Visibility.Hidden;
            ImageCheck5Error.Visibility = Visibility.Hidden;

            ImageCheck6OK.Visibility = Visibility.Hidden;
            ImageCheck6Warning.Visibility = Visibility.Hidden;
            ImageCheck6Error.Visibility = Visibility.Hidden;

            ImageCheck7OK.Visibility = Visibility.Hidden;
            ImageCheck7Warning.Visibility = Visibility.Hidden;
            ImageCheck7Error.Visibility = Visibility.Hidden;

            ImageCheck8OK.Visibility = Visibility.Hidden;
            ImageCheck8Warning.Visibility = Visibility.Hidden;
            ImageCheck8Error.Visibility = Visibility.Hidden;

            ImageCheck9OK.Visibility = Visibility.Hidden;
            ImageCheck9Warning.Visibility = Visibility.Hidden;
            ImageCheck9Error.Visibility = Visibility.Hidden;

            ImageCheck10OK.Visibility = Visibility.Hidden;
            ImageCheck10Warning.Visibility = Visibility.Hidden;
            ImageCheck10Error.Visibility = Visibility.Hidden;

            ImageCheck11OK.Visibility = Visibility.Hidden;
            ImageCheck11Warning.Visibility = Visibility.Hidden;
            ImageCheck11Error.Visibility = Visibility.Hidden;

            ImageCheck12OK.Visibility = Visibility.Hidden;
            ImageCheck12Warning.Visibility = Visibility.Hidden;
            ImageCheck12Error.Visibility = Visibility.Hidden;

            ImageCheck13OK.Visibility = Visibility.Hidden;
            ImageCheck13Warning.Visibility = Visibility.Hidden;
            ImageCheck13Error.Visibility = Visibility.Hidden;

            ImageCheck14OK.Visibility = Visibility.Hidden;
            ImageCheck14Warning.Visibility = Visibility.Hidden;
            ImageCheck14Error.Visibility = Visibility.Hidden;


            // Rows 15 to 24 continue the same three-line pattern. The extra blank lines between
            // some groups carry no meaning.
            ImageCheck15OK.Visibility = Visibility.Hidden;
            ImageCheck15Warning.Visibility = Visibility.Hidden;
            ImageCheck15Error.Visibility = Visibility.Hidden;

            ImageCheck16OK.Visibility = Visibility.Hidden;
            ImageCheck16Warning.Visibility = Visibility.Hidden;
            ImageCheck16Error.Visibility = Visibility.Hidden;

            ImageCheck17OK.Visibility = Visibility.Hidden;
            ImageCheck17Warning.Visibility = Visibility.Hidden;
            ImageCheck17Error.Visibility = Visibility.Hidden;

            ImageCheck18OK.Visibility = Visibility.Hidden;
            ImageCheck18Warning.Visibility = Visibility.Hidden;
            ImageCheck18Error.Visibility = Visibility.Hidden;

            ImageCheck19OK.Visibility = Visibility.Hidden;
            ImageCheck19Warning.Visibility = Visibility.Hidden;
            ImageCheck19Error.Visibility = Visibility.Hidden;


            ImageCheck20OK.Visibility = Visibility.Hidden;
            ImageCheck20Warning.Visibility = Visibility.Hidden;
            ImageCheck20Error.Visibility = Visibility.Hidden;


            ImageCheck21OK.Visibility = Visibility.Hidden;
            ImageCheck21Warning.Visibility = Visibility.Hidden;
            ImageCheck21Error.Visibility = Visibility.Hidden;


            ImageCheck22OK.Visibility = Visibility.Hidden;
            ImageCheck22Warning.Visibility = Visibility.Hidden;
            ImageCheck22Error.Visibility = Visibility.Hidden;


            ImageCheck23OK.Visibility = Visibility.Hidden;
            ImageCheck23Warning.Visibility = Visibility.Hidden;
            ImageCheck23Error.Visibility = Visibility.Hidden;

            // Row 24 is the last row cleared, which matches the highest value that ShowErrorImage
            // handles.
            ImageCheck24OK.Visibility = Visibility.Hidden;
            ImageCheck24Warning.Visibility = Visibility.Hidden;
            ImageCheck24Error.Visibility = Visibility.Hidden;

            // For the speed test, only an OK icon is hidden here. ShowErrorImage has no block for
            // the speed test, so gl_RunCheckNumber cannot mark it as failed through this code.
            ImageSpeedtestOK.Visibility = Visibility.Hidden;

        }

        #endregion

    }
}
