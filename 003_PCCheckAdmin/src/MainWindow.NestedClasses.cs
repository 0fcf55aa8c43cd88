/*
 * Nested helper types for the main window: two plain property bags that carry host rows and check
 * definitions, and an adorner that draws a sort-direction triangle on a list view column header.
 * The property bags hold no logic and only carry values set elsewhere. The adorner gets a fixed
 * direction when it is created and draws a filled blue triangle each time it renders, pointing up
 * for ascending and down for descending.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Media;
using System.Diagnostics;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Windows.Documents;
using System.ComponentModel;
using System.Security.Principal;
using System.Management;

namespace PC_Check_Admin
{
    public partial class MainWindow : Window
    {
        public class PcData
        {
            public string Hostname { get; set; }
            public string Username { get; set; }
            public string Date { get; set; }

        }

        #region for data from database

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

            public string TcpPort { get; set; }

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

            public bool LargeWindow { get; set; }


        }
        #endregion

        #region sort listview

        public class SortAdorner : Adorner
        {
            /// <summary>
            /// Closed triangle 10 units wide and 5 high with its apex at the top, drawn for
            /// ascending order.
            /// </summary>
            private static readonly Geometry _AscGeometry =
                Geometry.Parse("M 0,5 L 5,0 L 10,5 Z");

            /// <summary>
            /// Same-sized triangle with its apex at the bottom, drawn for descending order.
            /// </summary>
            private static readonly Geometry _DescGeometry =
                Geometry.Parse("M 0,0 L 5,5 L 10,0 Z");

            /// <summary>
            /// The private setter means the direction is fixed at construction, so showing the
            /// other direction needs a new adorner.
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

                // Nothing is drawn when the adorned element is narrower than 20 units.
                if (AdornedElement.RenderSize.Width < 20)
                    return;

                // Moves the origin so the triangle's left corner sits at the horizontal centre;
                // for a header 100 wide and 25 high the origin becomes (50, 4), since (25 - 5) / 2
                // - 6 = 4, which puts the 5-high triangle near the top edge.
                drawingContext.PushTransform(
                    new TranslateTransform(
                        AdornedElement.RenderSize.Width / 2,
                        (AdornedElement.RenderSize.Height - 5) / 2 - 6));

                // A null pen means the triangle is filled blue with no outline.
                drawingContext.DrawGeometry(
                    Brushes.Blue,
                    null,
                    this.Direction == ListSortDirection.Ascending ? _AscGeometry : _DescGeometry);

                // Pop removes the pushed translation so it does not shift later drawing in the
                // same context.
                drawingContext.Pop();
            }
        }
        #endregion
    }
}
