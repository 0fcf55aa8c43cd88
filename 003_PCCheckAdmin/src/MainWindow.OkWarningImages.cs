/*
 * Marks one numbered check row of the window as passed or as warned, choosing the row by the
 * current value of gl_RunCheckNumber. Both methods run the same ladder of 24 equality tests, one
 * per row, and change at most one row per call, because the tested value is not modified inside
 * either method. For the matching row, one of the three status images (OK, Warning, Error) is made
 * visible, the other two are hidden, and a coloured rectangle for that row is shown.
 * gl_RunCheckNumber must hold the row number before either method is called, and a value outside 1
 * to 24 changes nothing.
 */
using System.Net.NetworkInformation;
using System.Windows;

using System.Windows.Interop;


namespace PC_Check_Admin
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shows the passed state for the row numbered gl_RunCheckNumber: its OK image becomes
        /// visible, its Warning and Error images are hidden, and its green rectangle is shown. For
        /// example, with gl_RunCheckNumber equal to 7, only the seventh test matches, so
        /// ImageCheck7OK and RectangleGreen7 become visible, while rows 1 to 6 and 8 to 24 keep
        /// whatever state they had. Zero, negative values and anything above 24 match no test, so
        /// the method returns without touching the window. Because it sets properties on WPF
        /// elements, it has to run on the window's UI thread, or WPF throws
        /// InvalidOperationException.
        /// </summary>
        private void ShowOKImage()
        {
            // The tests are separate if statements rather than an else-if chain, so all 24
            // comparisons are evaluated on every call. Since no body changes gl_RunCheckNumber, at
            // most one body runs. Adding a row means adding a block here and a matching block in
            // ShowWarningImage, and each named control must exist as a member of this partial
            // class, or the code will not compile.
            if (gl_RunCheckNumber == 1)
            {
                ImageCheck1OK.Visibility = Visibility.Visible;
                // Hidden rather than Collapsed keeps each image's layout slot reserved, so
                // switching which of the three stacked images is visible does not shift
                // neighbouring elements in the window.
                ImageCheck1Warning.Visibility = Visibility.Hidden;
                ImageCheck1Error.Visibility = Visibility.Hidden;
                // Only the green rectangle is set here, and the row's yellow rectangle keeps its
                // current visibility.
                RectangleGreen1.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 2)
            {
                // Row 2 follows the same four steps as row 1. With gl_RunCheckNumber equal to 2,
                // this block is the only one entered, and the images and rectangle of row 1 stay
                // as they were.
                ImageCheck2OK.Visibility = Visibility.Visible;
                ImageCheck2Warning.Visibility = Visibility.Hidden;
                ImageCheck2Error.Visibility = Visibility.Hidden;
                RectangleGreen2.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 3)
            {
                ImageCheck3OK.Visibility = Visibility.Visible;
                ImageCheck3Warning.Visibility = Visibility.Hidden;
                ImageCheck3Error.Visibility = Visibility.Hidden;
                RectangleGreen3.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 4)
            {
                ImageCheck4OK.Visibility = Visibility.Visible;
                ImageCheck4Warning.Visibility = Visibility.Hidden;
                ImageCheck4Error.Visibility = Visibility.Hidden;
                RectangleGreen4.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 5)
            {
                ImageCheck5OK.Visibility = Visibility.Visible;
                ImageCheck5Warning.Visibility = Visibility.Hidden;
                ImageCheck5Error.Visibility = Visibility.Hidden;
                RectangleGreen5.Visibility = Visibility.Visible;
            }


            // Rows 6 to 24 repeat the same four assignments with only the number changed. Each
            // block must name its own row's three images and rectangle. A copied block that keeps
            // an old number would silently update a different row instead.
            if (gl_RunCheckNumber == 6)
            {
                ImageCheck6OK.Visibility = Visibility.Visible;
                ImageCheck6Warning.Visibility = Visibility.Hidden;
                ImageCheck6Error.Visibility = Visibility.Hidden;
                RectangleGreen6.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 7)
            {
                ImageCheck7OK.Visibility = Visibility.Visible;
                ImageCheck7Warning.Visibility = Visibility.Hidden;
                ImageCheck7Error.Visibility = Visibility.Hidden;
                RectangleGreen7.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 8)
            {
                ImageCheck8OK.Visibility = Visibility.Visible;
                ImageCheck8Warning.Visibility = Visibility.Hidden;
                ImageCheck8Error.Visibility = Visibility.Hidden;
                RectangleGreen8.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 9)
            {
                ImageCheck9OK.Visibility = Visibility.Visible;
                ImageCheck9Warning.Visibility = Visibility.Hidden;
                ImageCheck9Error.Visibility = Visibility.Hidden;
                RectangleGreen9.Visibility = Visibility.Visible;
            }

            // Two-digit rows work the same way. Here 10 is compared as an integer, so a value such
            // as 1 never matches this block by its first digit.
            if (gl_RunCheckNumber == 10)
            {
                ImageCheck10OK.Visibility = Visibility.Visible;
                ImageCheck10Warning.Visibility = Visibility.Hidden;
                ImageCheck10Error.Visibility = Visibility.Hidden;
                RectangleGreen10.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 11)
            {
                ImageCheck11OK.Visibility = Visibility.Visible;
                ImageCheck11Warning.Visibility = Visibility.Hidden;
                ImageCheck11Error.Visibility = Visibility.Hidden;
                RectangleGreen11.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 12)
            {
                ImageCheck12OK.Visibility = Visibility.Visible;
                ImageCheck12Warning.Visibility = Visibility.Hidden;
                ImageCheck12Error.Visibility = Visibility.Hidden;
                RectangleGreen12.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 13)
            {
                ImageCheck13OK.Visibility = Visibility.Visible;
                ImageCheck13Warning.Visibility = Visibility.Hidden;
                ImageCheck13Error.Visibility = Visibility.Hidden;
                RectangleGreen13.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 14)
            {
                ImageCheck14OK.Visibility = Visibility.Visible;
                ImageCheck14Warning.Visibility = Visibility.Hidden;
                ImageCheck14Error.Visibility = Visibility.Hidden;
                RectangleGreen14.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 15)
            {
                ImageCheck15OK.Visibility = Visibility.Visible;
                ImageCheck15Warning.Visibility = Visibility.Hidden;
                ImageCheck15Error.Visibility = Visibility.Hidden;
                RectangleGreen15.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 16)
            {
                ImageCheck16OK.Visibility = Visibility.Visible;
                ImageCheck16Warning.Visibility = Visibility.Hidden;
                ImageCheck16Error.Visibility = Visibility.Hidden;
                RectangleGreen16.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 17)
            {
                ImageCheck17OK.Visibility = Visibility.Visible;
                ImageCheck17Warning.Visibility = Visibility.Hidden;
                ImageCheck17Error.Visibility = Visibility.Hidden;
                RectangleGreen17.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 18)
            {
                ImageCheck18OK.Visibility = Visibility.Visible;
                ImageCheck18Warning.Visibility = Visibility.Hidden;
                ImageCheck18Error.Visibility = Visibility.Hidden;
                RectangleGreen18.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 19)
            {
                ImageCheck19OK.Visibility = Visibility.Visible;
                ImageCheck19Warning.Visibility = Visibility.Hidden;
                ImageCheck19Error.Visibility = Visibility.Hidden;
                RectangleGreen19.Visibility = Visibility.Visible;
            }

            // Status rows beyond 19 follow the identical pattern. The control suffix and the
            // compared number must agree, so that, for example, a value of 20 reaches
            // ImageCheck20OK and RectangleGreen20.
            if (gl_RunCheckNumber == 20)
            {
                ImageCheck20OK.Visibility = Visibility.Visible;
                ImageCheck20Warning.Visibility = Visibility.Hidden;
                ImageCheck20Error.Visibility = Visibility.Hidden;
                RectangleGreen20.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 21)
            {
                ImageCheck21OK.Visibility = Visibility.Visible;
                ImageCheck21Warning.Visibility = Visibility.Hidden;
                ImageCheck21Error.Visibility = Visibility.Hidden;
                RectangleGreen21.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 22)
            {
                ImageCheck22OK.Visibility = Visibility.Visible;
                ImageCheck22Warning.Visibility = Visibility.Hidden;
                ImageCheck22Error.Visibility = Visibility.Hidden;
                RectangleGreen22.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 23)
            {
                ImageCheck23OK.Visibility = Visibility.Visible;
                ImageCheck23Warning.Visibility = Visibility.Hidden;
                ImageCheck23Error.Visibility = Visibility.Hidden;
                RectangleGreen23.Visibility = Visibility.Visible;
            }

            // This is the last row handled. No block exists for 25 or higher, so such values leave
            // every row unchanged rather than raising an error.
            if (gl_RunCheckNumber == 24)
            {
                ImageCheck24OK.Visibility = Visibility.Visible;
                ImageCheck24Warning.Visibility = Visibility.Hidden;
                ImageCheck24Error.Visibility = Visibility.Hidden;
                RectangleGreen24.Visibility = Visibility.Visible;
            }

        }


        /// <summary>
        /// Shows the warned state for the row numbered gl_RunCheckNumber. It mirrors ShowOKImage,
        /// but the Warning image is visible, the OK and Error images are hidden, and the yellow
        /// rectangle is shown. With gl_RunCheckNumber equal to 3, the third block makes
        /// ImageCheck3Warning and RectangleYellow3 visible and hides ImageCheck3OK and
        /// ImageCheck3Error, while the other 23 rows are not touched. Values outside 1 to 24 make
        /// the call do nothing, and it too must run on the UI thread.
        /// </summary>
        private void ShowWarningImage()
        {

            // Each block hides both the OK and Error images, so calling this method after
            // ShowOKImage for the same row replaces the visible status image. The row's green
            // rectangle is not changed here and keeps its current visibility.
            if (gl_RunCheckNumber == 1)
            {
                ImageCheck1OK.Visibility = Visibility.Hidden;
                ImageCheck1Warning.Visibility = Visibility.Visible;
                ImageCheck1Error.Visibility = Visibility.Hidden;
                // As in ShowOKImage, the rectangle is only ever set to Visible; no statement in
                // either method sets a rectangle to Hidden or Collapsed.
                RectangleYellow1.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 2)
            {
                ImageCheck2OK.Visibility = Visibility.Hidden;
                ImageCheck2Warning.Visibility = Visibility.Visible;
                ImageCheck2Error.Visibility = Visibility.Hidden;
                RectangleYellow2.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 3)
            {
                ImageCheck3OK.Visibility = Visibility.Hidden;
                ImageCheck3Warning.Visibility = Visibility.Visible;
                ImageCheck3Error.Visibility = Visibility.Hidden;
                RectangleYellow3.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 4)
            {
                ImageCheck4OK.Visibility = Visibility.Hidden;
                ImageCheck4Warning.Visibility = Visibility.Visible;
                ImageCheck4Error.Visibility = Visibility.Hidden;
                RectangleYellow4.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 5)
            {
                ImageCheck5OK.Visibility = Visibility.Hidden;
                ImageCheck5Warning.Visibility = Visibility.Visible;
                ImageCheck5Error.Visibility = Visibility.Hidden;
                RectangleYellow5.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 6)
            {
                ImageCheck6OK.Visibility = Visibility.Hidden;
                ImageCheck6Warning.Visibility = Visibility.Visible;
                ImageCheck6Error.Visibility = Visibility.Hidden;
                RectangleYellow6.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 7)
            {
                ImageCheck7OK.Visibility = Visibility.Hidden;
                ImageCheck7Warning.Visibility = Visibility.Visible;
                ImageCheck7Error.Visibility = Visibility.Hidden;
                RectangleYellow7.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 8)
            {
                ImageCheck8OK.Visibility = Visibility.Hidden;
                ImageCheck8Warning.Visibility = Visibility.Visible;
                ImageCheck8Error.Visibility = Visibility.Hidden;
                RectangleYellow8.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 9)
            {
                ImageCheck9OK.Visibility = Visibility.Hidden;
                ImageCheck9Warning.Visibility = Visibility.Visible;
                ImageCheck9Error.Visibility = Visibility.Hidden;
                RectangleYellow9.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 10)
            {
                ImageCheck10OK.Visibility = Visibility.Hidden;
                ImageCheck10Warning.Visibility = Visibility.Visible;
                ImageCheck10Error.Visibility = Visibility.Hidden;
                RectangleYellow10.Visibility = Visibility.Visible;
            }

            // Row 11 sets the same three images and rectangle as every other row. The blank line
            // inside the block has no effect on the order or result of the assignments.
            if (gl_RunCheckNumber == 11)
            {
                ImageCheck11OK.Visibility = Visibility.Hidden;
                ImageCheck11Warning.Visibility = Visibility.Visible;
                ImageCheck11Error.Visibility = Visibility.Hidden;
                RectangleYellow11.Visibility = Visibility.Visible;

            }

            if (gl_RunCheckNumber == 12)
            {
                ImageCheck12OK.Visibility = Visibility.Hidden;
                ImageCheck12Warning.Visibility = Visibility.Visible;
                ImageCheck12Error.Visibility = Visibility.Hidden;
                RectangleYellow12.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 13)
            {
                ImageCheck13OK.Visibility = Visibility.Hidden;
                ImageCheck13Warning.Visibility = Visibility.Visible;
                ImageCheck13Error.Visibility = Visibility.Hidden;
                RectangleYellow13.Visibility = Visibility.Visible;
            }


            // Rows 14 to 24 repeat the pattern with their own numbered controls. Each number here
            // must match the one used in the corresponding ShowOKImage block, so that both methods
            // act on the same row for the same value.
            if (gl_RunCheckNumber == 14)
            {
                ImageCheck14OK.Visibility = Visibility.Hidden;
                ImageCheck14Warning.Visibility = Visibility.Visible;
                ImageCheck14Error.Visibility = Visibility.Hidden;
                RectangleYellow14.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 15)
            {
                ImageCheck15OK.Visibility = Visibility.Hidden;
                ImageCheck15Warning.Visibility = Visibility.Visible;
                ImageCheck15Error.Visibility = Visibility.Hidden;
                RectangleYellow15.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 16)
            {
                ImageCheck16OK.Visibility = Visibility.Hidden;
                ImageCheck16Warning.Visibility = Visibility.Visible;
                ImageCheck16Error.Visibility = Visibility.Hidden;
                RectangleYellow16.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 17)
            {
                ImageCheck17OK.Visibility = Visibility.Hidden;
                ImageCheck17Warning.Visibility = Visibility.Visible;
                ImageCheck17Error.Visibility = Visibility.Hidden;
                RectangleYellow17.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 18)
            {
                ImageCheck18OK.Visibility = Visibility.Hidden;
                ImageCheck18Warning.Visibility = Visibility.Visible;
                ImageCheck18Error.Visibility = Visibility.Hidden;
                RectangleYellow18.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 19)
            {
                ImageCheck19OK.Visibility = Visibility.Hidden;
                ImageCheck19Warning.Visibility = Visibility.Visible;
                ImageCheck19Error.Visibility = Visibility.Hidden;
                RectangleYellow19.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 20)
            {
                ImageCheck20OK.Visibility = Visibility.Hidden;
                ImageCheck20Warning.Visibility = Visibility.Visible;
                ImageCheck20Error.Visibility = Visibility.Hidden;
                RectangleYellow20.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 21)
            {
                ImageCheck21OK.Visibility = Visibility.Hidden;
                ImageCheck21Warning.Visibility = Visibility.Visible;
                ImageCheck21Error.Visibility = Visibility.Hidden;
                RectangleYellow21.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 22)
            {
                ImageCheck22OK.Visibility = Visibility.Hidden;
                ImageCheck22Warning.Visibility = Visibility.Visible;
                ImageCheck22Error.Visibility = Visibility.Hidden;
                RectangleYellow22.Visibility = Visibility.Visible;
            }

            if (gl_RunCheckNumber == 23)
            {
                ImageCheck23OK.Visibility = Visibility.Hidden;
                ImageCheck23Warning.Visibility = Visibility.Visible;
                ImageCheck23Error.Visibility = Visibility.Hidden;
                RectangleYellow23.Visibility = Visibility.Visible;
            }

            // Row 24 is the highest value that has any effect in this method, matching the upper
            // bound of ShowOKImage.
            if (gl_RunCheckNumber == 24)
            {
                ImageCheck24OK.Visibility = Visibility.Hidden;
                ImageCheck24Warning.Visibility = Visibility.Visible;
                ImageCheck24Error.Visibility = Visibility.Hidden;
                RectangleYellow24.Visibility = Visibility.Visible;
            }

        }


    }
}
