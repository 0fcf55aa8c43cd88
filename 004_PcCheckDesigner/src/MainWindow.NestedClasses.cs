/*
 * Holds data types nested in MainWindow and a marker that shows sort direction. PcData carries
 * three strings for one configuration. Check is a flat property bag for one check, with fields for
 * many kinds of check (ports, services, registry, files, event logs, certificates, WLANs) plus its
 * display texts, thresholds and explain-window settings. SortAdorner draws a small blue triangle
 * over the element it adorns, pointing up for ascending order and down for descending. Its
 * direction is fixed when it is constructed, so showing a new direction needs a new adorner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Diagnostics;
using System.Security.Principal;
using System.ComponentModel;
using System.Net.NetworkInformation;
using ListBoxSelectedIndex = System.Int32;
namespace PcCheckDesigner
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public class PcData
        {
            public string Configname { get; set; }
            public string Active { get; set; }
            public string Date { get; set; }
        }

        /// <summary>
        /// Has no logic of its own. Most fields are strings even where they hold numbers or lists,
        /// such as TcpPort or EventlogIds. Only ResultDouble, WarningValue and ErrorValue are
        /// doubles, Nummer is an int, and four flags are bools.
        /// </summary>
        public class Check
        {
            public int Nummer { get; set; }
            public string Type { get; set; }
            public string LabelDescText { get; set; }
            public string LabelResultText { get; set; }
            public double ResultDouble { get; set; }
            public string LabelButtonText { get; set; }
            public double WarningValue { get; set; }
            public double ErrorValue { get; set; }
            public string UserDefined1 { get; set; }
            public string ExplainHeadline { get; set; }
            public string ExplainText { get; set; }
            public string ExplainLink { get; set; }
            public string ExplainLink1Text { get; set; }
            public string ExplainLink2Text { get; set; }
            public string ExplainLink3Text { get; set; }
            public string ExplainLink1Program { get; set; }
            public string ExplainLink2Program { get; set; }
            public string ExplainLink3Program { get; set; }
            public string TcpPort { get; set;}
            public string Host { get; set; }
            public string Service { get; set; }
            public string Process { get; set; }
            public string AdGroup { get; set; }
            public string Url1 { get; set; }
            public string Url2 { get; set; }
            public string Url3 { get; set; }
            public string Drives { get; set; }
            public string Devices { get; set; }
            public bool AlwaysShowExplainButton { get; set; }
            public string ExplainButtonsText { get; set; }
            public string LocalGroup { get; set; }
            public string RegistryKey { get; set; }
            public string RegistryAttribute { get; set; }
            public string RegistryExpected { get; set; }
            public string Filename { get; set; }
            public string Foldername { get; set; }
            public bool LargeWindow { get; set; }
            public string FileContent { get; set; }
            public bool Reverse { get; set; }
            public string EventlogType { get; set; }
            public string EventlogSeverity { get; set; }
            public string EventlogIds { get; set; }
            public string EventlogTimerange { get; set; }
            public string ExpectedText { get; set; }
            public string Command { get; set; }
            public bool ShowUniversalWindow { get; set; }
            public string AlternateOkText { get; set; }
            public string AlternateErrorText { get; set; }
            public string WindowTitle { get; set; }
            public string Certificates { get; set; }
            public string Wlans { get; set; }
        }

        public class SortAdorner : Adorner
        {
            /// <summary>
            /// Triangle 10 units wide and 5 high with its apex at the top, drawn for ascending
            /// order. Both geometries are static, so every adorner shares them.
            /// </summary>
            private static readonly Geometry _AscGeometry =
                Geometry.Parse("M 0,5 L 5,0 L 10,5 Z");

            /// <summary>
            /// Mirror of the ascending shape, with the apex at the bottom.
            /// </summary>
            private static readonly Geometry _DescGeometry =
                Geometry.Parse("M 0,0 L 5,5 L 10,0 Z");

            /// <summary>
            /// The private setter means only the constructor sets the direction.
            /// </summary>
            public ListSortDirection Direction { get; private set; }

            public SortAdorner(UIElement element, ListSortDirection dir)
                : base(element)
            {
                this.Direction = dir;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                base.OnRender(drawingContext);

                // Elements narrower than 20 units get no marker at all.
                if (this.AdornedElement.RenderSize.Width < 20)
                    return;

                // Moves the origin so the triangle's left corner sits at the horizontal centre,
                // above the vertical middle. For a 100 by 25 element the offset is (50, (25 - 5) /
                // 2 - 6) = (50, 4).
                drawingContext.PushTransform(
                    new TranslateTransform(
                        this.AdornedElement.RenderSize.Width / 2,
                        (this.AdornedElement.RenderSize.Height - 5) / 2 - 6)
                    );

                drawingContext.DrawGeometry(Brushes.Blue, null, this.Direction == ListSortDirection.Ascending ? _AscGeometry : _DescGeometry);
                // Pop undoes the PushTransform, so later drawing in the same context is not
                // shifted.
                drawingContext.Pop();
            }
        }
    }
}
