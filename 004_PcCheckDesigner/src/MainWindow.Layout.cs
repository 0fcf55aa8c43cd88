/*
 * Builds the main window's whole interface in code: it creates each control into an internal
 * field, subscribes its event handlers and positions it by fixed pixel margins. InitializeLayout
 * makes a three-row, two-column grid the window content, adds the controls to it in one loop, then
 * calls Platzieren to give each a cell, a top-left offset and a size. The 24 check rows are then
 * moved into a second grid held by ScrollViewerConfig, their offsets taken from a table and a 28
 * px row pitch. Platzieren moves a control out of MyGrid when given another grid, so the add loop
 * has to run before any such call.
 */
using System.IO;
using System.Diagnostics;	//Für Launch-Anwendung usw.
using System.Security.Principal;
using Microsoft.Win32;  //--> für File Open



//WPF
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;	//für Rectangle
using System.Windows.Threading;
using System.Windows.Documents;		//für Textblock

//für registry
using System.Security.Permissions;



using System.Globalization;	//für globalization




using System.Windows.Interop;

using PcCheckDesigner; //für Datasource usw


namespace PcCheckDesigner
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Root grid that InitializeLayout makes the window Content; all controls enter it first,
        /// and Platzieren compares against it to decide whether a control stays or is moved to
        /// another grid. InitializeLayout assigns it, as it does each field below.
        /// </summary>
        internal Grid MyGrid;
        /// <summary>
        /// Row indices follow the order in which InitializeLayout adds the rows: RowOben is 0
        /// (fixed 160 px header), RowMitte is 1 (remaining height, holds the PC list and the check
        /// rows), RowUnten is 2 (fixed 80 px).
        /// </summary>
        internal RowDefinition RowOben;
        internal RowDefinition RowMitte;
        internal RowDefinition RowUnten;
        /// <summary>
        /// ColumnDefinitionLinks is column 0, fixed at 300 px for the list side;
        /// ColumnDefinitionMitte is column 1 and takes the rest of the width.
        /// </summary>
        internal ColumnDefinition ColumnDefinitionLinks;
        internal ColumnDefinition ColumnDefinitionMitte;
        /// <summary>
        /// Small 8x8 rectangle between ImageRefresh and the progress animation in the top-left
        /// cell; no handlers are attached to it.
        /// </summary>
        internal Rectangle RectangleRefresh;
        /// <summary>
        /// One of the two controls that stretch over their whole cell (column 0, RowMitte), so it
        /// grows and shrinks with the window.
        /// </summary>
        internal ListView ListViewPC;
        /// <summary>
        /// View of ListViewPC; it is not a UIElement and so is not in the elements array.
        /// </summary>
        internal GridView GridViewPC;
        internal Image ImageRefresh;
        /// <summary>
        /// Sits at 54,10 in the top-left cell, 20 px right of ImageRefresh's right edge (10+24 =
        /// 34); with Manual loaded behaviour nothing plays until code calls Play.
        /// </summary>
        internal MediaElement MediaElementProgressDetails;
        internal TextBox TextBoxConfig;
        internal Image ImageConfig;
        /// <summary>
        /// Hosts GridChecks, the 768x690 grid with the 24 check rows; it stretches over column 1 of
        /// RowMitte, so the rows scroll whenever that cell is smaller than the grid.
        /// </summary>
        internal ScrollViewer ScrollViewerConfig;
        /// <summary>
        /// ImageAddCheck and ImageAddCheckEntered are stacked on one 20x20 spot at 235,8 in
        /// GridChecks, the same left as the row number images; each has its own enter, leave and
        /// click handlers.
        /// </summary>
        internal Image ImageAddCheck;
        internal Image ImageAddCheckEntered;

        /// <summary>
        /// Description box of check row n (1 to 24), 440x24 at left 260 in GridChecks; row 3, for
        /// example, starts at top 64 (8+2*28). No handlers are attached to these boxes.
        /// </summary>
        internal TextBox TextBoxDescCheck1;
        internal TextBox TextBoxDescCheck2;
        internal TextBox TextBoxDescCheck3;
        internal TextBox TextBoxDescCheck4;
        internal TextBox TextBoxDescCheck5;
        internal TextBox TextBoxDescCheck6;
        internal TextBox TextBoxDescCheck7;
        internal TextBox TextBoxDescCheck8;
        internal TextBox TextBoxDescCheck9;
        internal TextBox TextBoxDescCheck10;
        internal TextBox TextBoxDescCheck11;
        internal TextBox TextBoxDescCheck12;
        internal TextBox TextBoxDescCheck13;
        internal TextBox TextBoxDescCheck14;
        internal TextBox TextBoxDescCheck15;
        internal TextBox TextBoxDescCheck16;
        internal TextBox TextBoxDescCheck17;
        internal TextBox TextBoxDescCheck18;
        internal TextBox TextBoxDescCheck19;
        internal TextBox TextBoxDescCheck20;
        internal TextBox TextBoxDescCheck21;
        internal TextBox TextBoxDescCheck22;
        internal TextBox TextBoxDescCheck23;
        internal TextBox TextBoxDescCheck24;

        /// <summary>
        /// Number image of row n, 20x20 at left 235 and two pixels below the row top, so row 1's
        /// image starts at 10 and row 24's at 654 (10+23*28).
        /// </summary>
        internal Image ImageNumber1;
        internal Image ImageNumber2;
        internal Image ImageNumber3;
        internal Image ImageNumber4;
        internal Image ImageNumber5;
        internal Image ImageNumber6;
        internal Image ImageNumber7;
        internal Image ImageNumber8;
        internal Image ImageNumber9;
        internal Image ImageNumber10;
        internal Image ImageNumber11;
        internal Image ImageNumber12;
        internal Image ImageNumber13;
        internal Image ImageNumber14;
        internal Image ImageNumber15;
        internal Image ImageNumber16;
        internal Image ImageNumber17;
        internal Image ImageNumber18;
        internal Image ImageNumber19;
        internal Image ImageNumber20;
        internal Image ImageNumber21;
        internal Image ImageNumber22;
        internal Image ImageNumber23;
        internal Image ImageNumber24;

        /// <summary>
        /// Separator n is 440x1 at left 260 and top 34+(n-1)*28; separator 1 at 34 lies between row
        /// 1's bottom at 32 (8+24) and row 2's top at 36.
        /// </summary>
        internal Line LineTrenner1;
        internal Line LineTrenner2;
        internal Line LineTrenner3;
        internal Line LineTrenner4;
        internal Line LineTrenner5;
        internal Line LineTrenner6;
        internal Line LineTrenner7;
        internal Line LineTrenner8;
        internal Line LineTrenner9;
        internal Line LineTrenner10;
        internal Line LineTrenner11;
        internal Line LineTrenner12;
        internal Line LineTrenner13;
        internal Line LineTrenner14;
        internal Line LineTrenner15;
        internal Line LineTrenner16;
        internal Line LineTrenner17;
        internal Line LineTrenner18;
        internal Line LineTrenner19;
        internal Line LineTrenner20;
        internal Line LineTrenner21;
        internal Line LineTrenner22;
        internal Line LineTrenner23;

        /// <summary>
        /// Swap image n is 16x16 at left 212 and top 28+(n-1)*28, so swap 1 covers 28..44 and
        /// overlaps both row 1 (ends 32) and row 2 (starts 36).
        /// </summary>
        internal Image ImageSwap1;
        internal Image ImageSwap2;
        internal Image ImageSwap3;
        internal Image ImageSwap4;
        internal Image ImageSwap5;
        internal Image ImageSwap6;
        internal Image ImageSwap7;
        internal Image ImageSwap8;
        internal Image ImageSwap9;
        internal Image ImageSwap10;
        internal Image ImageSwap11;
        internal Image ImageSwap12;
        internal Image ImageSwap13;
        internal Image ImageSwap14;
        internal Image ImageSwap15;
        internal Image ImageSwap16;
        internal Image ImageSwap17;
        internal Image ImageSwap18;
        internal Image ImageSwap19;
        internal Image ImageSwap20;
        internal Image ImageSwap21;
        internal Image ImageSwap22;
        internal Image ImageSwap23;

        /// <summary>
        /// Button of row n, 85x24 at left 40 on the row top; each button has its own numbered Click
        /// handler, ButtonCheckN_Click.
        /// </summary>
        internal Button ButtonCheck1;
        internal Button ButtonCheck2;
        internal Button ButtonCheck3;
        internal Button ButtonCheck4;
        internal Button ButtonCheck5;
        internal Button ButtonCheck6;
        internal Button ButtonCheck7;
        internal Button ButtonCheck8;
        internal Button ButtonCheck9;
        internal Button ButtonCheck10;
        internal Button ButtonCheck11;
        internal Button ButtonCheck12;
        internal Button ButtonCheck13;
        internal Button ButtonCheck14;
        internal Button ButtonCheck15;
        internal Button ButtonCheck16;
        internal Button ButtonCheck17;
        internal Button ButtonCheck18;
        internal Button ButtonCheck19;
        internal Button ButtonCheck20;
        internal Button ButtonCheck21;
        internal Button ButtonCheck22;
        internal Button ButtonCheck23;
        internal Button ButtonCheck24;

        /// <summary>
        /// Copy button of row n, 70x24 at left 131, 6 px right of the check button's right edge
        /// (40+85 = 125); each has its own numbered Click handler.
        /// </summary>
        internal Button ButtonCopy1;
        internal Button ButtonCopy2;
        internal Button ButtonCopy3;
        internal Button ButtonCopy4;
        internal Button ButtonCopy5;
        internal Button ButtonCopy6;
        internal Button ButtonCopy7;
        internal Button ButtonCopy8;
        internal Button ButtonCopy9;
        internal Button ButtonCopy10;
        internal Button ButtonCopy11;
        internal Button ButtonCopy12;
        internal Button ButtonCopy13;
        internal Button ButtonCopy14;
        internal Button ButtonCopy15;
        internal Button ButtonCopy16;
        internal Button ButtonCopy17;
        internal Button ButtonCopy18;
        internal Button ButtonCopy19;
        internal Button ButtonCopy20;
        internal Button ButtonCopy21;
        internal Button ButtonCopy22;
        internal Button ButtonCopy23;
        internal Button ButtonCopy24;

        /// <summary>
        /// Delete image of row n, 16x16 at left 712 and 4 px below the row top, just right of the
        /// description box end at 700 (260+440); each has its own numbered press handler but shares
        /// the hover handlers of ImageDeleteFile.
        /// </summary>
        internal Image ImageDeleteCheck1;
        internal Image ImageDeleteCheck2;
        internal Image ImageDeleteCheck3;
        internal Image ImageDeleteCheck4;
        internal Image ImageDeleteCheck5;
        internal Image ImageDeleteCheck6;
        internal Image ImageDeleteCheck7;
        internal Image ImageDeleteCheck8;
        internal Image ImageDeleteCheck9;
        internal Image ImageDeleteCheck10;
        internal Image ImageDeleteCheck11;
        internal Image ImageDeleteCheck12;
        internal Image ImageDeleteCheck13;
        internal Image ImageDeleteCheck14;
        internal Image ImageDeleteCheck15;
        internal Image ImageDeleteCheck16;
        internal Image ImageDeleteCheck17;
        internal Image ImageDeleteCheck18;
        internal Image ImageDeleteCheck19;
        internal Image ImageDeleteCheck20;
        internal Image ImageDeleteCheck21;
        internal Image ImageDeleteCheck22;
        internal Image ImageDeleteCheck23;
        internal Image ImageDeleteCheck24;

        /// <summary>
        /// Markers at left 10 and 738 in GridChecks, 20x20, placed on row 1's top (8) at start;
        /// 738+20 = 758 stays inside the 768 px grid width.
        /// </summary>
        internal Image ImageMarkerLeft;
        internal Image ImageMarkerRight;
        /// <summary>
        /// Text link in GridChecks at 260,13; LabelNewLine is added to GridChecks later at 260,8
        /// and is therefore drawn above it where they overlap.
        /// </summary>
        internal TextBlock TextBlockNewCheck;
        /// <summary>
        /// Label in the top-left cell at 84,9, 210 px wide, so it ends at 294 inside the 300 px
        /// column.
        /// </summary>
        internal Label LabelCheckCount;
        /// <summary>
        /// Header checkbox at 10,60, first control of the second header line together with
        /// LabelOrder, TextBoxOrder, ImageInfo1, LabelMode, ComboBoxMode and ImageInfo2.
        /// </summary>
        internal CheckBox CheckBoxActive;
        internal Label LabelOrder;
        /// <summary>
        /// Header text box at 190,57, 50 px wide; ImageInfo1 follows 6 px after its right edge
        /// (190+50+6 = 246).
        /// </summary>
        internal TextBox TextBoxOrder;
        internal Label LabelScope;
        /// <summary>
        /// Free-text box beside ComboBoxScope on the third header line, 355 px wide from 246 to
        /// 601; ImageInfo3 starts at the same left, on top of it.
        /// </summary>
        internal TextBox TextBoxScope;
        /// <summary>
        /// Header counterpart of TextBlockNewCheck at 36,130 in RowOben; both route clicks to
        /// LabelNewLine_MouseLeftButtonDown but have separate hover handlers.
        /// </summary>
        internal TextBlock TextBlockNewCheckTop;
        internal Image ImageAddCheckTop;
        internal Image ImageAddCheckEnteredTop;
        /// <summary>
        /// Clickable label added last to GridChecks, 300x24 at 260,8, so it is drawn above the row
        /// 1 description box and TextBlockNewCheck at its start position.
        /// </summary>
        internal Label LabelNewLine;
        internal Label LabelMode;
        /// <summary>
        /// ComboBoxMode is 130 px wide at 370; ImageInfo2 sits 6 px after it (370+130+6 = 506), the
        /// same gap as ImageInfo1 after TextBoxOrder.
        /// </summary>
        internal ComboBox ComboBoxMode;
        /// <summary>
        /// The three info images have one MouseEnter handler each and share one MouseLeave handler,
        /// ImageInfo_MouseLeave.
        /// </summary>
        internal Image ImageInfo1;
        internal Image ImageInfo2;
        internal Image ImageInfo3;
        /// <summary>
        /// Scope selector at 100,91, 140 px wide, sharing the third header line with TextBoxScope
        /// and ImageInfo3.
        /// </summary>
        internal ComboBox ComboBoxScope;
        /// <summary>
        /// TextBlockManual and TextBlockManualMore share their enter, leave and mouse-down
        /// handlers; they sit next to each other in the header at 520 and 606.
        /// </summary>
        internal TextBlock TextBlockManual;
        internal Image ImageDeleteFile;
        internal Image ImageRenameFile;
        /// <summary>
        /// Carries the help ContextMenu built in InitializeLayout; its own MouseUp handler is
        /// attached separately from that menu.
        /// </summary>
        internal Image ImagePointsAuswahl;
        /// <summary>
        /// The three help items belong to the ContextMenu of ImagePointsAuswahl, not to a grid, so
        /// they are not in the elements array.
        /// </summary>
        internal MenuItem MenuItemHelp;
        internal MenuItem MenuItemEnhancement;
        internal MenuItem MenuItemAbout;
        internal Button ButtonPaste;
        internal Label LabelNewFile;
        /// <summary>
        /// Read-only path box in column 0, RowUnten, at 10,8 and 280 px wide; the only handler
        /// attached to it is for double-click.
        /// </summary>
        internal TextBox TextBoxPath;
        /// <summary>
        /// ImageSaveGreen and ImageSave occupy the same 24x24 spot at 446,18; ImageSave comes later
        /// in the elements array and so is drawn above ImageSaveGreen where both are visible.
        /// </summary>
        internal Image ImageSaveGreen;
        internal Image ImageSave;
        /// <summary>
        /// ImageNewConfig and ImageNewConfigEntered share the spot 10,50 and the same hover
        /// handlers, and differ only in their click handlers; the Entered image is added later and
        /// drawn on top.
        /// </summary>
        internal Image ImageNewConfig;
        internal Image ImageNewConfigEntered;
        internal TextBlock TextBlockManualMore;
        /// <summary>
        /// Two 20x20 images at 640,60 and 670,60 in the header; no handlers are attached to them.
        /// </summary>
        internal Image ImagePreMarkerLeft;
        internal Image ImagePreMarkerRight;
        /// <summary>
        /// Uses Checked and Unchecked, which fire for user clicks and also whenever code changes
        /// IsChecked.
        /// </summary>
        internal CheckBox CheckBoxSpeedtest;
        internal Button ButtonCheckNetworkSpeedtest;
        internal TextBox TextBoxDescSpeedtest;
        /// <summary>
        /// Rule 760 px wide and 2 px high at 10,4 in column 1 of RowUnten, above the speedtest
        /// line.
        /// </summary>
        internal Rectangle RectangleLine;
        internal Button ButtonNewButton;
        internal Button ButtonScripts;
        internal Button ButtonCommandline;
        internal TextBox TextBoxInfo;
        internal Label LabelAddConfig;
        internal Button ButtonRunTest;
        internal RichTextBox RichTextBoxInfo;
        /// <summary>
        /// Thin 760x8 text box at the very top of the header, 10,4 in column 1.
        /// </summary>
        internal TextBox TextBoxTop;
        /// <summary>
        /// Holds the run menu as its ContextMenu (MenuItemRunPcCheck, MenuItemRunAdmin,
        /// MenuItemRunDesigner); its left-button and hover handlers are set separately and the
        /// hover ones are shared with the save images.
        /// </summary>
        internal Image ImageGridMenu;
        internal MenuItem MenuItemRunPcCheck;
        internal MenuItem MenuItemRunAdmin;
        internal MenuItem MenuItemRunDesigner;
        /// <summary>
        /// Read-only box in RowUnten of column 0 at 36,42, beside ImageUserIcon at 10,44.
        /// </summary>
        internal TextBox TextBoxLoggedOnUser;
        internal Image ImageUserIcon;


        //Oberfläche aufbauen und Ereignisse verbinden
        private void InitializeLayout()
        {
            // Subscribed here, so each call of InitializeLayout adds one more Window_Closing
            // subscription; a second call would run the handler twice on close and rebuild every
            // control as a new instance.
            Closing += Window_Closing;

            //Grundraster
            MyGrid = new Grid();
            // The definitions get no size here; the fixed heights and width are set further down,
            // and RowMitte and ColumnDefinitionMitte keep the default star size that takes the
            // remaining space.
            RowOben = new RowDefinition();
            RowMitte = new RowDefinition();
            RowUnten = new RowDefinition();
            ColumnDefinitionLinks = new ColumnDefinition();
            ColumnDefinitionMitte = new ColumnDefinition();
            // The add order fixes the row index used by Grid.SetRow and Platzieren: RowOben 0,
            // RowMitte 1, RowUnten 2; reordering these lines would move controls to other rows.
            MyGrid.RowDefinitions.Add(RowOben);
            MyGrid.RowDefinitions.Add(RowMitte);
            MyGrid.RowDefinitions.Add(RowUnten);
            // Column 0 is ColumnDefinitionLinks, column 1 is ColumnDefinitionMitte, again by add
            // order.
            MyGrid.ColumnDefinitions.Add(ColumnDefinitionLinks);
            MyGrid.ColumnDefinitions.Add(ColumnDefinitionMitte);
            // Replaces any earlier Content of the window; from here on MyGrid is the window's
            // visual root.
            Content = MyGrid;

            //PC-Liste
            RectangleRefresh = new Rectangle();
            ListViewPC = new ListView();
            GridViewPC = new GridView();
            // The GridView gets one placeholder column, which SpaltenErstellen removes before it
            // adds the real ones.
            GridViewPC.Columns.Add(new GridViewColumn());
            ListViewPC.View = GridViewPC;
            // ItemsSource takes the object PcCollection refers to at this moment; if it is null
            // here the list stays empty, and assigning a new collection to PcCollection later
            // leaves the list on the old one until ItemsSource is set again.
            ListViewPC.ItemsSource = PcCollection;
            // SelectionChanged fires for user selections and also for selection changes made from
            // code.
            ListViewPC.SelectionChanged += ListViewPC_SelectionChanged;

            ImageRefresh = new Image();
            // MouseUp is raised on release of any mouse button, not only the left one.
            ImageRefresh.MouseUp += ImageRefresh_MouseUp;
            ImageRefresh.MouseEnter += ImageRefresh_MouseEnter;
            ImageRefresh.MouseLeave += ImageRefresh_MouseLeave;

            MediaElementProgressDetails = new MediaElement();
            // Manual, so that MediaEnded may call Play again.
            MediaElementProgressDetails.LoadedBehavior = MediaState.Manual;
            MediaElementProgressDetails.MediaEnded += MediaElementProgressDetails_MediaEnded;

            //Konfiguration
            TextBoxConfig = new TextBox();
            // ImageConfig sits at 10,20 in the header, directly left of TextBoxConfig at 36,18.
            ImageConfig = new Image();
            // Created empty here; further down it stretches over RowMitte of column 1 and receives
            // GridChecks as its Content.
            ScrollViewerConfig = new ScrollViewer();

            // ImageAddCheck and ImageAddCheckEntered each get their own enter, leave and
            // left-button handlers; both end up on the same spot in GridChecks.
            ImageAddCheck = new Image();
            ImageAddCheck.MouseEnter += ImageAddCheck_MouseEnter;
            ImageAddCheck.MouseLeave += ImageAddCheck_MouseLeave;
            ImageAddCheck.MouseLeftButtonDown += ImageAddCheck_MouseLeftButtonDown;

            ImageAddCheckEntered = new Image();
            ImageAddCheckEntered.MouseEnter += ImageAddCheckEntered_MouseEnter;
            ImageAddCheckEntered.MouseLeave += ImageAddCheckEntered_MouseLeave;
            ImageAddCheckEntered.MouseLeftButtonDown += ImageAddCheckEntered_MouseLeftButtonDown;

            //Beschreibungen der Checks
            TextBoxDescCheck1 = new TextBox();
            // No handlers are attached to the 24 description boxes.
            TextBoxDescCheck2 = new TextBox();
            TextBoxDescCheck3 = new TextBox();
            TextBoxDescCheck4 = new TextBox();
            TextBoxDescCheck5 = new TextBox();
            TextBoxDescCheck6 = new TextBox();
            TextBoxDescCheck7 = new TextBox();
            TextBoxDescCheck8 = new TextBox();
            TextBoxDescCheck9 = new TextBox();
            TextBoxDescCheck10 = new TextBox();
            TextBoxDescCheck11 = new TextBox();
            TextBoxDescCheck12 = new TextBox();
            TextBoxDescCheck13 = new TextBox();
            TextBoxDescCheck14 = new TextBox();
            TextBoxDescCheck15 = new TextBox();
            TextBoxDescCheck16 = new TextBox();
            TextBoxDescCheck17 = new TextBox();
            TextBoxDescCheck18 = new TextBox();
            TextBoxDescCheck19 = new TextBox();
            TextBoxDescCheck20 = new TextBox();
            TextBoxDescCheck21 = new TextBox();
            TextBoxDescCheck22 = new TextBox();
            TextBoxDescCheck23 = new TextBox();
            TextBoxDescCheck24 = new TextBox();

            //Nummern
            ImageNumber1 = new Image();
            ImageNumber2 = new Image();
            ImageNumber3 = new Image();
            ImageNumber4 = new Image();
            ImageNumber5 = new Image();
            ImageNumber6 = new Image();
            ImageNumber7 = new Image();
            ImageNumber8 = new Image();
            ImageNumber9 = new Image();
            ImageNumber10 = new Image();
            ImageNumber11 = new Image();
            ImageNumber12 = new Image();
            ImageNumber13 = new Image();
            ImageNumber14 = new Image();
            ImageNumber15 = new Image();
            ImageNumber16 = new Image();
            ImageNumber17 = new Image();
            ImageNumber18 = new Image();
            ImageNumber19 = new Image();
            ImageNumber20 = new Image();
            ImageNumber21 = new Image();
            ImageNumber22 = new Image();
            ImageNumber23 = new Image();
            ImageNumber24 = new Image();

            //Trennlinien
            LineTrenner1 = new Line();
            LineTrenner2 = new Line();
            LineTrenner3 = new Line();
            LineTrenner4 = new Line();
            LineTrenner5 = new Line();
            LineTrenner6 = new Line();
            LineTrenner7 = new Line();
            LineTrenner8 = new Line();
            LineTrenner9 = new Line();
            LineTrenner10 = new Line();
            LineTrenner11 = new Line();
            LineTrenner12 = new Line();
            LineTrenner13 = new Line();
            LineTrenner14 = new Line();
            LineTrenner15 = new Line();
            LineTrenner16 = new Line();
            LineTrenner17 = new Line();
            LineTrenner18 = new Line();
            LineTrenner19 = new Line();
            LineTrenner20 = new Line();
            LineTrenner21 = new Line();
            LineTrenner22 = new Line();
            // Separator 23 is the last: row 23 starts at 624 (8+22*28) and ends at 648, so this
            // line at 650 lies in the gap before row 24 at 652.
            LineTrenner23 = new Line();

            //Tauschen
            ImageSwap1 = new Image();
            // MouseUp fires for any button release over the image, so swap 1's handler also runs
            // on right or middle clicks.
            ImageSwap1.MouseUp += ImageSwap1_Click;
            // All 23 swap images share ImageX_MouseEnter and ImageX_MouseLeave; inside those
            // handlers only the sender tells the images apart.
            ImageSwap1.MouseEnter += ImageX_MouseEnter;
            ImageSwap1.MouseLeave += ImageX_MouseLeave;
            ImageSwap2 = new Image();
            ImageSwap2.MouseUp += ImageSwap2_Click;
            ImageSwap2.MouseEnter += ImageX_MouseEnter;
            ImageSwap2.MouseLeave += ImageX_MouseLeave;
            ImageSwap3 = new Image();
            ImageSwap3.MouseUp += ImageSwap3_Click;
            ImageSwap3.MouseEnter += ImageX_MouseEnter;
            ImageSwap3.MouseLeave += ImageX_MouseLeave;
            ImageSwap4 = new Image();
            ImageSwap4.MouseUp += ImageSwap4_Click;
            ImageSwap4.MouseEnter += ImageX_MouseEnter;
            ImageSwap4.MouseLeave += ImageX_MouseLeave;
            ImageSwap5 = new Image();
            ImageSwap5.MouseUp += ImageSwap5_Click;
            ImageSwap5.MouseEnter += ImageX_MouseEnter;
            ImageSwap5.MouseLeave += ImageX_MouseLeave;
            ImageSwap6 = new Image();
            ImageSwap6.MouseUp += ImageSwap6_Click;
            ImageSwap6.MouseEnter += ImageX_MouseEnter;
            ImageSwap6.MouseLeave += ImageX_MouseLeave;
            ImageSwap7 = new Image();
            ImageSwap7.MouseUp += ImageSwap7_Click;
            ImageSwap7.MouseEnter += ImageX_MouseEnter;
            ImageSwap7.MouseLeave += ImageX_MouseLeave;
            ImageSwap8 = new Image();
            ImageSwap8.MouseUp += ImageSwap8_Click;
            ImageSwap8.MouseEnter += ImageX_MouseEnter;
            ImageSwap8.MouseLeave += ImageX_MouseLeave;
            ImageSwap9 = new Image();
            ImageSwap9.MouseUp += ImageSwap9_Click;
            ImageSwap9.MouseEnter += ImageX_MouseEnter;
            ImageSwap9.MouseLeave += ImageX_MouseLeave;
            ImageSwap10 = new Image();
            ImageSwap10.MouseUp += ImageSwap10_Click;
            ImageSwap10.MouseEnter += ImageX_MouseEnter;
            ImageSwap10.MouseLeave += ImageX_MouseLeave;
            ImageSwap11 = new Image();
            ImageSwap11.MouseUp += ImageSwap11_Click;
            ImageSwap11.MouseEnter += ImageX_MouseEnter;
            ImageSwap11.MouseLeave += ImageX_MouseLeave;
            ImageSwap12 = new Image();
            ImageSwap12.MouseUp += ImageSwap12_Click;
            ImageSwap12.MouseEnter += ImageX_MouseEnter;
            ImageSwap12.MouseLeave += ImageX_MouseLeave;
            ImageSwap13 = new Image();
            ImageSwap13.MouseUp += ImageSwap13_Click;
            ImageSwap13.MouseEnter += ImageX_MouseEnter;
            ImageSwap13.MouseLeave += ImageX_MouseLeave;
            ImageSwap14 = new Image();
            ImageSwap14.MouseUp += ImageSwap14_Click;
            ImageSwap14.MouseEnter += ImageX_MouseEnter;
            ImageSwap14.MouseLeave += ImageX_MouseLeave;
            ImageSwap15 = new Image();
            ImageSwap15.MouseUp += ImageSwap15_Click;
            ImageSwap15.MouseEnter += ImageX_MouseEnter;
            ImageSwap15.MouseLeave += ImageX_MouseLeave;
            ImageSwap16 = new Image();
            ImageSwap16.MouseUp += ImageSwap16_Click;
            ImageSwap16.MouseEnter += ImageX_MouseEnter;
            ImageSwap16.MouseLeave += ImageX_MouseLeave;
            ImageSwap17 = new Image();
            ImageSwap17.MouseUp += ImageSwap17_Click;
            ImageSwap17.MouseEnter += ImageX_MouseEnter;
            ImageSwap17.MouseLeave += ImageX_MouseLeave;
            ImageSwap18 = new Image();
            ImageSwap18.MouseUp += ImageSwap18_Click;
            ImageSwap18.MouseEnter += ImageX_MouseEnter;
            ImageSwap18.MouseLeave += ImageX_MouseLeave;
            ImageSwap19 = new Image();
            ImageSwap19.MouseUp += ImageSwap19_Click;
            ImageSwap19.MouseEnter += ImageX_MouseEnter;
            ImageSwap19.MouseLeave += ImageX_MouseLeave;
            ImageSwap20 = new Image();
            ImageSwap20.MouseUp += ImageSwap20_Click;
            ImageSwap20.MouseEnter += ImageX_MouseEnter;
            ImageSwap20.MouseLeave += ImageX_MouseLeave;
            ImageSwap21 = new Image();
            ImageSwap21.MouseUp += ImageSwap21_Click;
            ImageSwap21.MouseEnter += ImageX_MouseEnter;
            ImageSwap21.MouseLeave += ImageX_MouseLeave;
            ImageSwap22 = new Image();
            ImageSwap22.MouseUp += ImageSwap22_Click;
            ImageSwap22.MouseEnter += ImageX_MouseEnter;
            ImageSwap22.MouseLeave += ImageX_MouseLeave;
            // Swap 23 sits at top 644 (624+20) and covers 644..660, straddling the end of row 23
            // at 648 and the start of row 24 at 652.
            ImageSwap23 = new Image();
            ImageSwap23.MouseUp += ImageSwap23_Click;
            ImageSwap23.MouseEnter += ImageX_MouseEnter;
            ImageSwap23.MouseLeave += ImageX_MouseLeave;

            //Check-Buttons
            ButtonCheck1 = new Button();
            // Each ButtonCheckN gets its own ButtonCheckN_Click; the pattern repeats for all 24
            // rows.
            ButtonCheck1.Click += ButtonCheck1_Click;
            ButtonCheck2 = new Button();
            ButtonCheck2.Click += ButtonCheck2_Click;
            ButtonCheck3 = new Button();
            ButtonCheck3.Click += ButtonCheck3_Click;
            ButtonCheck4 = new Button();
            ButtonCheck4.Click += ButtonCheck4_Click;
            ButtonCheck5 = new Button();
            ButtonCheck5.Click += ButtonCheck5_Click;
            ButtonCheck6 = new Button();
            ButtonCheck6.Click += ButtonCheck6_Click;
            ButtonCheck7 = new Button();
            ButtonCheck7.Click += ButtonCheck7_Click;
            ButtonCheck8 = new Button();
            ButtonCheck8.Click += ButtonCheck8_Click;
            ButtonCheck9 = new Button();
            ButtonCheck9.Click += ButtonCheck9_Click;
            ButtonCheck10 = new Button();
            ButtonCheck10.Click += ButtonCheck10_Click;
            ButtonCheck11 = new Button();
            ButtonCheck11.Click += ButtonCheck11_Click;
            ButtonCheck12 = new Button();
            ButtonCheck12.Click += ButtonCheck12_Click;
            ButtonCheck13 = new Button();
            ButtonCheck13.Click += ButtonCheck13_Click;
            ButtonCheck14 = new Button();
            ButtonCheck14.Click += ButtonCheck14_Click;
            ButtonCheck15 = new Button();
            ButtonCheck15.Click += ButtonCheck15_Click;
            ButtonCheck16 = new Button();
            ButtonCheck16.Click += ButtonCheck16_Click;
            ButtonCheck17 = new Button();
            ButtonCheck17.Click += ButtonCheck17_Click;
            ButtonCheck18 = new Button();
            ButtonCheck18.Click += ButtonCheck18_Click;
            ButtonCheck19 = new Button();
            ButtonCheck19.Click += ButtonCheck19_Click;
            ButtonCheck20 = new Button();
            ButtonCheck20.Click += ButtonCheck20_Click;
            ButtonCheck21 = new Button();
            ButtonCheck21.Click += ButtonCheck21_Click;
            ButtonCheck22 = new Button();
            ButtonCheck22.Click += ButtonCheck22_Click;
            ButtonCheck23 = new Button();
            ButtonCheck23.Click += ButtonCheck23_Click;
            // Button 24 belongs to the last row, at top 652 (8+23*28).
            ButtonCheck24 = new Button();
            ButtonCheck24.Click += ButtonCheck24_Click;

            //Kopieren
            ButtonCopy1 = new Button();
            // Copy buttons follow the same one-handler-per-row pattern as the check buttons.
            ButtonCopy1.Click += ButtonCopy1_Click;
            ButtonCopy2 = new Button();
            ButtonCopy2.Click += ButtonCopy2_Click;
            ButtonCopy3 = new Button();
            ButtonCopy3.Click += ButtonCopy3_Click;
            ButtonCopy4 = new Button();
            ButtonCopy4.Click += ButtonCopy4_Click;
            ButtonCopy5 = new Button();
            ButtonCopy5.Click += ButtonCopy5_Click;
            ButtonCopy6 = new Button();
            ButtonCopy6.Click += ButtonCopy6_Click;
            ButtonCopy7 = new Button();
            ButtonCopy7.Click += ButtonCopy7_Click;
            ButtonCopy8 = new Button();
            ButtonCopy8.Click += ButtonCopy8_Click;
            ButtonCopy9 = new Button();
            ButtonCopy9.Click += ButtonCopy9_Click;
            ButtonCopy10 = new Button();
            ButtonCopy10.Click += ButtonCopy10_Click;
            ButtonCopy11 = new Button();
            ButtonCopy11.Click += ButtonCopy11_Click;
            ButtonCopy12 = new Button();
            ButtonCopy12.Click += ButtonCopy12_Click;
            ButtonCopy13 = new Button();
            ButtonCopy13.Click += ButtonCopy13_Click;
            ButtonCopy14 = new Button();
            ButtonCopy14.Click += ButtonCopy14_Click;
            ButtonCopy15 = new Button();
            ButtonCopy15.Click += ButtonCopy15_Click;
            ButtonCopy16 = new Button();
            ButtonCopy16.Click += ButtonCopy16_Click;
            ButtonCopy17 = new Button();
            ButtonCopy17.Click += ButtonCopy17_Click;
            ButtonCopy18 = new Button();
            ButtonCopy18.Click += ButtonCopy18_Click;
            ButtonCopy19 = new Button();
            ButtonCopy19.Click += ButtonCopy19_Click;
            ButtonCopy20 = new Button();
            ButtonCopy20.Click += ButtonCopy20_Click;
            ButtonCopy21 = new Button();
            ButtonCopy21.Click += ButtonCopy21_Click;
            ButtonCopy22 = new Button();
            ButtonCopy22.Click += ButtonCopy22_Click;
            ButtonCopy23 = new Button();
            ButtonCopy23.Click += ButtonCopy23_Click;
            ButtonCopy24 = new Button();
            ButtonCopy24.Click += ButtonCopy24_Click;

            //Löschen
            ImageDeleteCheck1 = new Image();
            // Row n's delete image reacts on left-button press (MouseLeftButtonDown), not on
            // release as the swap images do.
            ImageDeleteCheck1.MouseLeftButtonDown += ImageDeleteCheck1_MouseLeftButtonDown;
            // Hover handling is shared with ImageDeleteFile, so the same enter and leave handlers
            // serve 25 images.
            ImageDeleteCheck1.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck1.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck2 = new Image();
            ImageDeleteCheck2.MouseLeftButtonDown += ImageDeleteCheck2_MouseLeftButtonDown;
            ImageDeleteCheck2.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck2.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck3 = new Image();
            ImageDeleteCheck3.MouseLeftButtonDown += ImageDeleteCheck3_MouseLeftButtonDown;
            ImageDeleteCheck3.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck3.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck4 = new Image();
            ImageDeleteCheck4.MouseLeftButtonDown += ImageDeleteCheck4_MouseLeftButtonDown;
            ImageDeleteCheck4.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck4.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck5 = new Image();
            ImageDeleteCheck5.MouseLeftButtonDown += ImageDeleteCheck5_MouseLeftButtonDown;
            ImageDeleteCheck5.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck5.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck6 = new Image();
            ImageDeleteCheck6.MouseLeftButtonDown += ImageDeleteCheck6_MouseLeftButtonDown;
            ImageDeleteCheck6.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck6.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck7 = new Image();
            ImageDeleteCheck7.MouseLeftButtonDown += ImageDeleteCheck7_MouseLeftButtonDown;
            ImageDeleteCheck7.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck7.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck8 = new Image();
            ImageDeleteCheck8.MouseLeftButtonDown += ImageDeleteCheck8_MouseLeftButtonDown;
            ImageDeleteCheck8.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck8.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck9 = new Image();
            ImageDeleteCheck9.MouseLeftButtonDown += ImageDeleteCheck9_MouseLeftButtonDown;
            ImageDeleteCheck9.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck9.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck10 = new Image();
            ImageDeleteCheck10.MouseLeftButtonDown += ImageDeleteCheck10_MouseLeftButtonDown;
            ImageDeleteCheck10.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck10.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck11 = new Image();
            ImageDeleteCheck11.MouseLeftButtonDown += ImageDeleteCheck11_MouseLeftButtonDown;
            ImageDeleteCheck11.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck11.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck12 = new Image();
            ImageDeleteCheck12.MouseLeftButtonDown += ImageDeleteCheck12_MouseLeftButtonDown;
            ImageDeleteCheck12.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck12.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck13 = new Image();
            ImageDeleteCheck13.MouseLeftButtonDown += ImageDeleteCheck13_MouseLeftButtonDown;
            ImageDeleteCheck13.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck13.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck14 = new Image();
            ImageDeleteCheck14.MouseLeftButtonDown += ImageDeleteCheck14_MouseLeftButtonDown;
            ImageDeleteCheck14.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck14.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck15 = new Image();
            ImageDeleteCheck15.MouseLeftButtonDown += ImageDeleteCheck15_MouseLeftButtonDown;
            ImageDeleteCheck15.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck15.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck16 = new Image();
            ImageDeleteCheck16.MouseLeftButtonDown += ImageDeleteCheck16_MouseLeftButtonDown;
            ImageDeleteCheck16.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck16.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck17 = new Image();
            ImageDeleteCheck17.MouseLeftButtonDown += ImageDeleteCheck17_MouseLeftButtonDown;
            ImageDeleteCheck17.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck17.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck18 = new Image();
            ImageDeleteCheck18.MouseLeftButtonDown += ImageDeleteCheck18_MouseLeftButtonDown;
            ImageDeleteCheck18.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck18.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck19 = new Image();
            ImageDeleteCheck19.MouseLeftButtonDown += ImageDeleteCheck19_MouseLeftButtonDown;
            ImageDeleteCheck19.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck19.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck20 = new Image();
            ImageDeleteCheck20.MouseLeftButtonDown += ImageDeleteCheck20_MouseLeftButtonDown;
            ImageDeleteCheck20.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck20.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck21 = new Image();
            ImageDeleteCheck21.MouseLeftButtonDown += ImageDeleteCheck21_MouseLeftButtonDown;
            ImageDeleteCheck21.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck21.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck22 = new Image();
            ImageDeleteCheck22.MouseLeftButtonDown += ImageDeleteCheck22_MouseLeftButtonDown;
            ImageDeleteCheck22.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck22.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck23 = new Image();
            ImageDeleteCheck23.MouseLeftButtonDown += ImageDeleteCheck23_MouseLeftButtonDown;
            ImageDeleteCheck23.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck23.MouseLeave += ImageDeleteFile_MouseLeave;
            ImageDeleteCheck24 = new Image();
            ImageDeleteCheck24.MouseLeftButtonDown += ImageDeleteCheck24_MouseLeftButtonDown;
            ImageDeleteCheck24.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteCheck24.MouseLeave += ImageDeleteFile_MouseLeave;

            //Marker und Eingaben
            ImageMarkerLeft = new Image();
            ImageMarkerRight = new Image();

            // TextBlockNewCheck keeps its own hover handlers, separate from those of
            // TextBlockNewCheckTop.
            TextBlockNewCheck = new TextBlock();
            // Shares its click handler with TextBlockNewCheckTop and LabelNewLine, so the three
            // run the same click code.
            TextBlockNewCheck.MouseLeftButtonDown += LabelNewLine_MouseLeftButtonDown;
            TextBlockNewCheck.MouseEnter += TextBlockNewCheck_MouseEnter;
            TextBlockNewCheck.MouseLeave += TextBlockNewCheck_MouseLeave;

            LabelCheckCount = new Label();

            CheckBoxActive = new CheckBox();
            // Click is raised by user action (mouse or keyboard), not when code sets IsChecked, so
            // programmatic changes to this box do not run CheckBoxActive_Click.
            CheckBoxActive.Click += CheckBoxActive_Click;

            LabelOrder = new Label();
            TextBoxOrder = new TextBox();
            // TextChanged also fires when code assigns Text, so filling TextBoxOrder from code
            // runs TextBoxOrder_TextChanged as well.
            TextBoxOrder.TextChanged += TextBoxOrder_TextChanged;

            LabelScope = new Label();
            TextBoxScope = new TextBox();
            // As with TextBoxOrder, assigning Text from code runs TextBoxScope_TextChanged.
            TextBoxScope.TextChanged += TextBoxScope_TextChanged;
            TextBoxScope.KeyDown += TextBoxScope_KeyDown;

            TextBlockNewCheckTop = new TextBlock();
            // Header counterpart of TextBlockNewCheck, wired to the same click handler.
            TextBlockNewCheckTop.MouseLeftButtonDown += LabelNewLine_MouseLeftButtonDown;
            TextBlockNewCheckTop.MouseEnter += TextBlockNewCheckTop_MouseEnter;
            TextBlockNewCheckTop.MouseLeave += TextBlockNewCheckTop_MouseLeave;

            // ImageAddCheckTop and ImageAddCheckEnteredTop repeat the GridChecks pair in the
            // header at 10,128, each with its own handlers.
            ImageAddCheckTop = new Image();
            ImageAddCheckTop.MouseEnter += ImageAddCheckTop_MouseEnter;
            ImageAddCheckTop.MouseLeave += ImageAddCheckTop_MouseLeave;
            ImageAddCheckTop.MouseLeftButtonDown += ImageAddCheckTop_MouseLeftButtonDown;

            ImageAddCheckEnteredTop = new Image();
            ImageAddCheckEnteredTop.MouseEnter += ImageAddCheckEnteredTop_MouseEnter;
            ImageAddCheckEnteredTop.MouseLeave += ImageAddCheckEnteredTop_MouseLeave;
            ImageAddCheckEnteredTop.MouseLeftButtonDown += ImageAddCheckEnteredTop_MouseLeftButtonDown;

            LabelNewLine = new Label();
            LabelNewLine.MouseEnter += LabelNewLine_MouseEnter;
            LabelNewLine.MouseLeave += LabelNewLine_MouseLeave;
            // MouseDown here, unlike the MouseLeftButtonDown of the two text blocks, so
            // LabelNewLine also runs the handler on right or middle clicks.
            LabelNewLine.MouseDown += LabelNewLine_MouseLeftButtonDown;

            LabelMode = new Label();
            ComboBoxMode = new ComboBox();
            // SelectionChanged also fires when code sets SelectedIndex or SelectedItem.
            ComboBoxMode.SelectionChanged += ComboBoxMode_SelectionChanged;

            ImageInfo1 = new Image();
            ImageInfo1.MouseEnter += ImageInfo1_MouseEnter;
            // One MouseLeave handler serves all three info images, while MouseEnter is separate
            // per image.
            ImageInfo1.MouseLeave += ImageInfo_MouseLeave;
            ImageInfo2 = new Image();
            ImageInfo2.MouseEnter += ImageInfo2_MouseEnter;
            ImageInfo2.MouseLeave += ImageInfo_MouseLeave;
            ImageInfo3 = new Image();
            ImageInfo3.MouseEnter += ImageInfo3_MouseEnter;
            ImageInfo3.MouseLeave += ImageInfo_MouseLeave;

            ComboBoxScope = new ComboBox();
            // As with ComboBoxMode, selection changes made from code also run this handler.
            ComboBoxScope.SelectionChanged += ComboBoxScope_SelectionChanged;

            TextBlockManual = new TextBlock();
            TextBlockManual.MouseEnter += TextBlockManual_MouseEnter;
            TextBlockManual.MouseLeave += TextBlockManual_MouseLeave;
            // MouseDown makes TextBlockManual react to any mouse button.
            TextBlockManual.MouseDown += TextBlockManual_MouseDown;

            //Datei
            ImageDeleteFile = new Image();
            // ImageDeleteFile and ImageRenameFile sit side by side in column 0 at 272,52 and
            // 246,52.
            ImageDeleteFile.MouseLeftButtonDown += ImageDeleteFile_MouseLeftButtonDown;
            ImageDeleteFile.MouseEnter += ImageDeleteFile_MouseEnter;
            ImageDeleteFile.MouseLeave += ImageDeleteFile_MouseLeave;

            ImageRenameFile = new Image();
            ImageRenameFile.MouseLeftButtonDown += ImageRenameFile_MouseLeftButtonDown;
            ImageRenameFile.MouseEnter += ImageRenameFile_MouseEnter;
            ImageRenameFile.MouseLeave += ImageRenameFile_MouseLeave;

            ImagePointsAuswahl = new Image();
            // MouseUp for any button; the help ContextMenu is attached to this image a few lines
            // below.
            ImagePointsAuswahl.MouseUp += ImagePointsAuswahl_MouseUp;
            ImagePointsAuswahl.MouseEnter += ImagePointsAuswahl_MouseEnter;
            ImagePointsAuswahl.MouseLeave += ImagePointsAuswahl_MouseLeave;

            //Menü
            MenuItemHelp = new MenuItem();
            MenuItemHelp.Click += MenuItemHelp_Click;
            MenuItemEnhancement = new MenuItem();
            MenuItemEnhancement.Click += MenuItemEnhancement_Click;
            MenuItemAbout = new MenuItem();
            MenuItemAbout.Click += MenuItemAbout_Click;
            // The help menu opens as the context menu of ImagePointsAuswahl (click or Alt+.).
            // A MenuItem can have only one logical parent, so these items cannot also be placed
            // in another menu.
            ContextMenu menuHelp = new ContextMenu();
            // Item order here is the order in the menu: help, enhancement, about.
            menuHelp.Items.Add(MenuItemHelp);
            menuHelp.Items.Add(MenuItemEnhancement);
            menuHelp.Items.Add(MenuItemAbout);
            // WPF opens an element's ContextMenu on right click or the menu key without further
            // code.
            ImagePointsAuswahl.ContextMenu = menuHelp;

            ButtonPaste = new Button();
            ButtonPaste.Click += ButtonPaste_Click;

            LabelNewFile = new Label();
            TextBoxPath = new TextBox();
            // IsReadOnly blocks typing but keeps selection, copying and mouse events such as the
            // double-click below.
            TextBoxPath.IsReadOnly = true;
            TextBoxPath.MouseDoubleClick += TextBoxPath_MouseDoubleClick;

            ImageSaveGreen = new Image();
            // ImageSaveGreen, ImageSave and ImageGridMenu share the hover handlers
            // ImageCheckIcon_MouseEnter and ImageCheckIcon_MouseLeave.
            ImageSaveGreen.MouseEnter += ImageCheckIcon_MouseEnter;
            ImageSaveGreen.MouseLeave += ImageCheckIcon_MouseLeave;
            // The two save images have different click handlers although they share one position.
            ImageSaveGreen.MouseLeftButtonDown += ImageSaveGreen_MouseLeftButtonDown;

            ImageSave = new Image();
            ImageSave.MouseEnter += ImageCheckIcon_MouseEnter;
            ImageSave.MouseLeave += ImageCheckIcon_MouseLeave;
            ImageSave.MouseLeftButtonDown += ImageSave_MouseLeftButtonDown;

            ImageNewConfig = new Image();
            ImageNewConfig.MouseEnter += ImageNewConfig_MouseEnter;
            ImageNewConfig.MouseLeave += ImageNewConfig_MouseLeave;
            ImageNewConfig.MouseLeftButtonDown += ImageNewConfig_MouseLeftButtonDown;

            ImageNewConfigEntered = new Image();
            ImageNewConfigEntered.MouseEnter += ImageNewConfig_MouseEnter;
            ImageNewConfigEntered.MouseLeave += ImageNewConfig_MouseLeave;
            // ImageNewConfigEntered has its own click handler while its hover handlers are those
            // of ImageNewConfig.
            ImageNewConfigEntered.MouseLeftButtonDown += ImageNewConfigEntered_MouseLeftButtonDown;

            TextBlockManualMore = new TextBlock();
            // The second manual text block reuses all three handlers of TextBlockManual.
            TextBlockManualMore.MouseEnter += TextBlockManual_MouseEnter;
            TextBlockManualMore.MouseLeave += TextBlockManual_MouseLeave;
            TextBlockManualMore.MouseDown += TextBlockManual_MouseDown;

            ImagePreMarkerLeft = new Image();
            ImagePreMarkerRight = new Image();

            //Speedtest
            CheckBoxSpeedtest = new CheckBox();
            // Checked and Unchecked fire for user clicks and whenever code changes IsChecked,
            // unlike the Click used on CheckBoxActive.
            CheckBoxSpeedtest.Checked += CheckBoxSpeedtest_Checked;
            CheckBoxSpeedtest.Unchecked += CheckBoxSpeedtest_Unchecked;

            ButtonCheckNetworkSpeedtest = new Button();
            ButtonCheckNetworkSpeedtest.Click += ButtonCheckNetworkSpeedtest_Click;

            // TextBoxDescSpeedtest and RectangleLine get no handlers.
            TextBoxDescSpeedtest = new TextBox();
            RectangleLine = new Rectangle();

            ButtonNewButton = new Button();
            // Three tool buttons in RowUnten, each with its own Click handler.
            ButtonNewButton.Click += ButtonNewButton_Click;
            ButtonScripts = new Button();
            ButtonScripts.Click += ButtonScripts_Click;
            ButtonCommandline = new Button();
            ButtonCommandline.Click += ButtonCommandline_Click;

            TextBoxInfo = new TextBox();

            LabelAddConfig = new Label();
            // LabelAddConfig reacts on left-button press and has hover handlers; it lies next to
            // ImageNewConfig in column 0.
            LabelAddConfig.MouseEnter += LabelAddConfig_MouseEnter;
            LabelAddConfig.MouseLeave += LabelAddConfig_MouseLeave;
            LabelAddConfig.MouseLeftButtonDown += LabelAddConfig_MouseLeftButtonDown;

            ButtonRunTest = new Button();
            ButtonRunTest.Click += ButtonRunTest_Click;

            RichTextBoxInfo = new RichTextBox();
            TextBoxTop = new TextBox();

            ImageGridMenu = new Image();
            ImageGridMenu.MouseEnter += ImageCheckIcon_MouseEnter;
            ImageGridMenu.MouseLeave += ImageCheckIcon_MouseLeave;
            // Left-button press has its own handler; right click opens the run ContextMenu
            // assigned below.
            ImageGridMenu.MouseLeftButtonDown += ImageGridMenu_MouseLeftButtonDown;

            MenuItemRunPcCheck = new MenuItem();
            MenuItemRunPcCheck.Click += MenuItemRunPcCheck_Click;
            MenuItemRunAdmin = new MenuItem();
            MenuItemRunAdmin.Click += MenuItemRunAdmin_Click;
            MenuItemRunDesigner = new MenuItem();
            MenuItemRunDesigner.Click += MenuItemRunDesigner_Click;
            // A ContextMenu instance separate from menuHelp; each MenuItem is added to one menu
            // only.
            ContextMenu contextMenuRun = new ContextMenu();
            contextMenuRun.Items.Add(MenuItemRunPcCheck);
            contextMenuRun.Items.Add(MenuItemRunAdmin);
            contextMenuRun.Items.Add(MenuItemRunDesigner);
            ImageGridMenu.ContextMenu = contextMenuRun;

            //Benutzer
            TextBoxLoggedOnUser = new TextBox();
            // Read-only like TextBoxPath, but without a double-click handler.
            TextBoxLoggedOnUser.IsReadOnly = true;
            ImageUserIcon = new Image();

            // Every control that goes into a grid must be listed here, since the loop below is
            // what puts it into MyGrid and Platzieren only moves controls out of MyGrid; each
            // entry must be a FrameworkElement or the cast in the loop throws
            // InvalidCastException. Array order is child order, so later entries are drawn above
            // earlier ones where they overlap.
            UIElement[] elements = new UIElement[]
            {
                RectangleRefresh, ListViewPC, ImageRefresh, MediaElementProgressDetails,
                TextBoxConfig, ImageConfig, ScrollViewerConfig, ImageAddCheck, ImageAddCheckEntered,
                TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6,
                TextBoxDescCheck7, TextBoxDescCheck8, TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12,
                TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16, TextBoxDescCheck17, TextBoxDescCheck18,
                TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24,
                ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6,
                ImageNumber7, ImageNumber8, ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12,
                ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16, ImageNumber17, ImageNumber18,
                ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24,
                LineTrenner1, LineTrenner2, LineTrenner3, LineTrenner4, LineTrenner5, LineTrenner6,
                LineTrenner7, LineTrenner8, LineTrenner9, LineTrenner10, LineTrenner11, LineTrenner12,
                LineTrenner13, LineTrenner14, LineTrenner15, LineTrenner16, LineTrenner17, LineTrenner18,
                LineTrenner19, LineTrenner20, LineTrenner21, LineTrenner22, LineTrenner23,
                ImageSwap1, ImageSwap2, ImageSwap3, ImageSwap4, ImageSwap5, ImageSwap6,
                ImageSwap7, ImageSwap8, ImageSwap9, ImageSwap10, ImageSwap11, ImageSwap12,
                ImageSwap13, ImageSwap14, ImageSwap15, ImageSwap16, ImageSwap17, ImageSwap18,
                ImageSwap19, ImageSwap20, ImageSwap21, ImageSwap22, ImageSwap23,
                ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6,
                ButtonCheck7, ButtonCheck8, ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12,
                ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16, ButtonCheck17, ButtonCheck18,
                ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24,
                ButtonCopy1, ButtonCopy2, ButtonCopy3, ButtonCopy4, ButtonCopy5, ButtonCopy6,
                ButtonCopy7, ButtonCopy8, ButtonCopy9, ButtonCopy10, ButtonCopy11, ButtonCopy12,
                ButtonCopy13, ButtonCopy14, ButtonCopy15, ButtonCopy16, ButtonCopy17, ButtonCopy18,
                ButtonCopy19, ButtonCopy20, ButtonCopy21, ButtonCopy22, ButtonCopy23, ButtonCopy24,
                ImageDeleteCheck1, ImageDeleteCheck2, ImageDeleteCheck3, ImageDeleteCheck4, ImageDeleteCheck5, ImageDeleteCheck6,
                ImageDeleteCheck7, ImageDeleteCheck8, ImageDeleteCheck9, ImageDeleteCheck10, ImageDeleteCheck11, ImageDeleteCheck12,
                ImageDeleteCheck13, ImageDeleteCheck14, ImageDeleteCheck15, ImageDeleteCheck16, ImageDeleteCheck17, ImageDeleteCheck18,
                ImageDeleteCheck19, ImageDeleteCheck20, ImageDeleteCheck21, ImageDeleteCheck22, ImageDeleteCheck23, ImageDeleteCheck24,
                ImageMarkerLeft, ImageMarkerRight, TextBlockNewCheck, LabelCheckCount, CheckBoxActive,
                LabelOrder, TextBoxOrder, LabelScope, TextBoxScope, TextBlockNewCheckTop,
                ImageAddCheckTop, ImageAddCheckEnteredTop, LabelNewLine, LabelMode, ComboBoxMode,
                ImageInfo1, ImageInfo2, ImageInfo3, ComboBoxScope, TextBlockManual,
                ImageDeleteFile, ImageRenameFile, ImagePointsAuswahl, ButtonPaste,
                LabelNewFile, TextBoxPath, ImageSaveGreen, ImageSave, ImageNewConfig, ImageNewConfigEntered,
                TextBlockManualMore, ImagePreMarkerLeft, ImagePreMarkerRight, CheckBoxSpeedtest,
                ButtonCheckNetworkSpeedtest, TextBoxDescSpeedtest, RectangleLine, ButtonNewButton,
                ButtonScripts, ButtonCommandline, TextBoxInfo, LabelAddConfig, ButtonRunTest,
                RichTextBoxInfo, TextBoxTop, ImageGridMenu, TextBoxLoggedOnUser, ImageUserIcon
            };
            // All entries go into MyGrid first, including the check row controls that Platzieren
            // moves into GridChecks later.
            foreach (UIElement element in elements)
            {
                // Adding an element that already has a parent throws InvalidOperationException, so
                // each control may appear only once in the array.
                MyGrid.Children.Add(element);
                // Jedes Steuerelement wird von links oben über seine Margin gesetzt
                ((FrameworkElement)element).HorizontalAlignment = HorizontalAlignment.Left;
                ((FrameworkElement)element).VerticalAlignment = VerticalAlignment.Top;
            }

            //Raster: links die Liste, rechts Kopf (RowOben), Checks (RowMitte) und Buttons (RowUnten)
            ColumnDefinitionLinks.Width = new GridLength(300);
            // RowOben is 160 px; the lowest header control, TextBoxInfo at 126 with height 24,
            // ends at 150.
            RowOben.Height = new GridLength(160);
            // RowUnten is 80 px; the buttons at top 46 with height 24 end at 70.
            RowUnten.Height = new GridLength(80);

            // Liste und Checks füllen ihre Zelle in RowMitte und wachsen mit dem Fenster
            Grid.SetRow(ListViewPC, 1);
            // Stretch overrides the Left/Top set in the loop, so these lines must come after it;
            // with no column set, ListViewPC stays in column 0.
            ListViewPC.HorizontalAlignment = HorizontalAlignment.Stretch;
            ListViewPC.VerticalAlignment = VerticalAlignment.Stretch;
            // Like ListViewPC, ScrollViewerConfig gets no fixed size, so it fills row 1, column 1.
            Grid.SetRow(ScrollViewerConfig, 1);
            Grid.SetColumn(ScrollViewerConfig, 1);
            ScrollViewerConfig.HorizontalAlignment = HorizontalAlignment.Stretch;
            ScrollViewerConfig.VerticalAlignment = VerticalAlignment.Stretch;
            // A ScrollViewer disables horizontal scrolling by default; Auto shows a horizontal bar
            // when the cell is narrower than GridChecks' 768 px.
            ScrollViewerConfig.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;

            //Liste: Spalte 0 (Zelle, links, oben, Breite, Höhe)
            Platzieren(MyGrid, ImageRefresh, 0, 0, 10, 10, 24, 24);
            Platzieren(MyGrid, RectangleRefresh, 0, 0, 40, 18, 8, 8);
            Platzieren(MyGrid, MediaElementProgressDetails, 0, 0, 54, 10, 24, 24);
            Platzieren(MyGrid, LabelCheckCount, 0, 0, 84, 9, 210, 26);
            // ImageNewConfig and ImageNewConfigEntered get identical placement; the later one in
            // the elements array is drawn on top.
            Platzieren(MyGrid, ImageNewConfig, 0, 0, 10, 50, 24, 24);
            Platzieren(MyGrid, ImageNewConfigEntered, 0, 0, 10, 50, 24, 24);
            // LabelAddConfig starts at 40, 6 px after the 24 px image at 10.
            Platzieren(MyGrid, LabelAddConfig, 0, 0, 40, 49, 200, 26);
            // Rename at 246..266 and delete at 272..292 stay inside the 300 px column.
            Platzieren(MyGrid, ImageRenameFile, 0, 0, 246, 52, 20, 20);
            Platzieren(MyGrid, ImageDeleteFile, 0, 0, 272, 52, 20, 20);
            Platzieren(MyGrid, LabelNewFile, 0, 0, 10, 84, 284, 26);
            // TextBoxPath and the user line sit in RowUnten (row 2) of column 0, below the PC
            // list.
            Platzieren(MyGrid, TextBoxPath, 0, 2, 10, 8, 280, 24);
            Platzieren(MyGrid, ImageUserIcon, 0, 2, 10, 44, 20, 20);
            // TextBoxLoggedOnUser spans 36..290, 6 px right of ImageUserIcon's right edge (10+20 =
            // 30).
            Platzieren(MyGrid, TextBoxLoggedOnUser, 0, 2, 36, 42, 254, 24);

            //Kopf: Spalte 1, RowOben
            Platzieren(MyGrid, TextBoxTop, 1, 0, 10, 4, 760, 8);
            Platzieren(MyGrid, ImageConfig, 1, 0, 10, 20, 20, 20);
            // TextBoxConfig spans 36..436; the save images start 10 px after it at 446.
            Platzieren(MyGrid, TextBoxConfig, 1, 0, 36, 18, 400, 24);
            Platzieren(MyGrid, ImageSaveGreen, 1, 0, 446, 18, 24, 24);
            Platzieren(MyGrid, ImageSave, 1, 0, 446, 18, 24, 24);
            Platzieren(MyGrid, TextBlockManual, 1, 0, 520, 21, 80, 18);
            Platzieren(MyGrid, TextBlockManualMore, 1, 0, 606, 21, 60, 18);
            // ImageGridMenu at 700 and ImagePointsAuswahl at 734, both 24x24 with a 10 px gap
            // between them.
            Platzieren(MyGrid, ImageGridMenu, 1, 0, 700, 18, 24, 24);
            Platzieren(MyGrid, ImagePointsAuswahl, 1, 0, 734, 18, 24, 24);
            Platzieren(MyGrid, CheckBoxActive, 1, 0, 10, 60, 80, 18);
            Platzieren(MyGrid, LabelOrder, 1, 0, 100, 56, 90, 26);
            Platzieren(MyGrid, TextBoxOrder, 1, 0, 190, 57, 50, 24);
            // ImageInfo1's corner also matches the help box's start position: 246+20 = 266 and
            // 61+20 = 81.
            Platzieren(MyGrid, ImageInfo1, 1, 0, 246, 61, 16, 16);
            Platzieren(MyGrid, LabelMode, 1, 0, 300, 56, 70, 26);
            Platzieren(MyGrid, ComboBoxMode, 1, 0, 370, 57, 130, 24);
            // ImageInfo2 sits 6 px after ComboBoxMode's right edge (370+130 = 500).
            Platzieren(MyGrid, ImageInfo2, 1, 0, 506, 61, 16, 16);
            Platzieren(MyGrid, ImagePreMarkerLeft, 1, 0, 640, 60, 20, 20);
            Platzieren(MyGrid, ImagePreMarkerRight, 1, 0, 670, 60, 20, 20);
            Platzieren(MyGrid, LabelScope, 1, 0, 10, 90, 90, 26);
            // ComboBoxScope, TextBoxScope und ImageInfo3 in einer Zelle: SetImageRelativeToControl
            // setzt ImageInfo3 auf ComboBoxScope + 146 (neben die ComboBox) oder + 508 (hinter TextBoxScope)
            Platzieren(MyGrid, ComboBoxScope, 1, 0, 100, 91, 140, 24);
            // TextBoxScope covers 246..601; ImageInfo3 starts at the same left and, coming later
            // in the elements array, is drawn above the box.
            Platzieren(MyGrid, TextBoxScope, 1, 0, 246, 91, 355, 24);
            // 246 equals ComboBoxScope's left 100 plus 146, the beside-the-ComboBox position; the
            // other position, 100+508 = 608, lies 7 px past TextBoxScope's right edge at 601.
            Platzieren(MyGrid, ImageInfo3, 1, 0, 246, 94, 16, 16);
            Platzieren(MyGrid, ImageAddCheckTop, 1, 0, 10, 128, 20, 20);
            Platzieren(MyGrid, ImageAddCheckEnteredTop, 1, 0, 10, 128, 20, 20);
            Platzieren(MyGrid, TextBlockNewCheckTop, 1, 0, 36, 130, 200, 18);
            // TextBoxInfo runs from 260 to 760 and ends at 150, inside the 160 px header row.
            Platzieren(MyGrid, TextBoxInfo, 1, 0, 260, 126, 500, 24);
            // ShowHelpText setzt die Hilfe 20 px rechts unter das Info-Bild und liest ihre Breite;
            // sie liegt über allen Nachbarn und reicht bis in die Checks
            Platzieren(MyGrid, RichTextBoxInfo, 1, 0, 266, 81, 320, 200);
            // Without the span the box, ending 81+200 = 281 px below the row top, would be cut at
            // the 160 px row edge; spanning rows 0 to 2 gives it the header plus RowMitte.
            Grid.SetRowSpan(RichTextBoxInfo, 3);
            // ZIndex 1 is above the default 0 of the other MyGrid children, so the box is drawn
            // over ScrollViewerConfig and the header controls regardless of child order.
            Panel.SetZIndex(RichTextBoxInfo, 1);

            //Speedtest und Buttons: Spalte 1, RowUnten
            Platzieren(MyGrid, RectangleLine, 1, 2, 10, 4, 760, 2);
            // The speedtest line reuses the check row columns (button at 40 with width 85,
            // checkbox at 131, description at 260 with width 440), so it lines up with the rows
            // above while GridChecks is not scrolled sideways.
            Platzieren(MyGrid, ButtonCheckNetworkSpeedtest, 1, 2, 40, 12, 85, 24);
            Platzieren(MyGrid, CheckBoxSpeedtest, 1, 2, 131, 15, 110, 18);
            Platzieren(MyGrid, TextBoxDescSpeedtest, 1, 2, 260, 12, 440, 24);
            // Five buttons in one line at top 46: 10..110, 120..270, 280..430, 440..570 and
            // 580..750, each 10 px apart.
            Platzieren(MyGrid, ButtonPaste, 1, 2, 10, 46, 100, 24);
            Platzieren(MyGrid, ButtonNewButton, 1, 2, 120, 46, 150, 24);
            Platzieren(MyGrid, ButtonScripts, 1, 2, 280, 46, 150, 24);
            Platzieren(MyGrid, ButtonCommandline, 1, 2, 440, 46, 130, 24);
            Platzieren(MyGrid, ButtonRunTest, 1, 2, 580, 46, 170, 24);

            // Die 24 Checks liegen im ScrollViewer. Zeile n beginnt oben bei 8+(n-1)*28 wie in ShowMarker
            // (Marker links 10, rechts 738) und SetNewCheckPosition (Bild 235, Text 260).
            Grid GridChecks = new Grid();
            // Left/Top with a fixed size keeps the check grid at 768x690 instead of stretching to
            // the ScrollViewer, which is what lets it scroll.
            GridChecks.HorizontalAlignment = HorizontalAlignment.Left;
            GridChecks.VerticalAlignment = VerticalAlignment.Top;
            GridChecks.Width = 768;
            // 690 leaves 14 px below row 24, whose controls end at 676 (652+24); a 25th row would
            // start at 680 and end at 704, past this height.
            GridChecks.Height = 690;
            ScrollViewerConfig.Content = GridChecks;
            // Each inner array holds one kind of control, indexed by row minus one; its position
            // in the outer array selects the matching line of checkPlace, so both must keep the
            // same order and count.
            FrameworkElement[][] checkRows = new FrameworkElement[][]
            {
                new FrameworkElement[] { ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6, ButtonCheck7, ButtonCheck8,
                    ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12, ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16,
                    ButtonCheck17, ButtonCheck18, ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24 },
                new FrameworkElement[] { ButtonCopy1, ButtonCopy2, ButtonCopy3, ButtonCopy4, ButtonCopy5, ButtonCopy6, ButtonCopy7, ButtonCopy8,
                    ButtonCopy9, ButtonCopy10, ButtonCopy11, ButtonCopy12, ButtonCopy13, ButtonCopy14, ButtonCopy15, ButtonCopy16,
                    ButtonCopy17, ButtonCopy18, ButtonCopy19, ButtonCopy20, ButtonCopy21, ButtonCopy22, ButtonCopy23, ButtonCopy24 },
                new FrameworkElement[] { ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6, ImageNumber7, ImageNumber8,
                    ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12, ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16,
                    ImageNumber17, ImageNumber18, ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24 },
                new FrameworkElement[] { TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6,
                    TextBoxDescCheck7, TextBoxDescCheck8, TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12,
                    TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16, TextBoxDescCheck17, TextBoxDescCheck18,
                    TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24 },
                new FrameworkElement[] { ImageDeleteCheck1, ImageDeleteCheck2, ImageDeleteCheck3, ImageDeleteCheck4, ImageDeleteCheck5, ImageDeleteCheck6,
                    ImageDeleteCheck7, ImageDeleteCheck8, ImageDeleteCheck9, ImageDeleteCheck10, ImageDeleteCheck11, ImageDeleteCheck12,
                    ImageDeleteCheck13, ImageDeleteCheck14, ImageDeleteCheck15, ImageDeleteCheck16, ImageDeleteCheck17, ImageDeleteCheck18,
                    ImageDeleteCheck19, ImageDeleteCheck20, ImageDeleteCheck21, ImageDeleteCheck22, ImageDeleteCheck23, ImageDeleteCheck24 },
                // Tauschen und Trennlinie gehören zur Lücke unter Zeile n, daher nur 23
                new FrameworkElement[] { ImageSwap1, ImageSwap2, ImageSwap3, ImageSwap4, ImageSwap5, ImageSwap6, ImageSwap7, ImageSwap8,
                    ImageSwap9, ImageSwap10, ImageSwap11, ImageSwap12, ImageSwap13, ImageSwap14, ImageSwap15, ImageSwap16,
                    ImageSwap17, ImageSwap18, ImageSwap19, ImageSwap20, ImageSwap21, ImageSwap22, ImageSwap23 },
                new FrameworkElement[] { LineTrenner1, LineTrenner2, LineTrenner3, LineTrenner4, LineTrenner5, LineTrenner6, LineTrenner7, LineTrenner8,
                    LineTrenner9, LineTrenner10, LineTrenner11, LineTrenner12, LineTrenner13, LineTrenner14, LineTrenner15, LineTrenner16,
                    LineTrenner17, LineTrenner18, LineTrenner19, LineTrenner20, LineTrenner21, LineTrenner22, LineTrenner23 }
            };
            // je Satz: links, oben in der Zeile, Breite, Höhe
            int[,] checkPlace = new int[,] { { 40, 0, 85, 24 }, { 131, 0, 70, 24 }, { 235, 2, 20, 20 }, { 260, 0, 440, 24 },
                                             { 712, 4, 16, 16 }, { 212, 20, 16, 16 }, { 260, 26, 440, 1 } };
            // Row-major loop: all controls of row 1 go into GridChecks before row 2, which also
            // fixes their draw order inside GridChecks.
            for (int n = 1; n <= 24; n++)
            {
                for (int k = 0; k < checkRows.Length; k++)
                {
                    // Skips the 23-element swap and separator sets at n = 24, where
                    // checkRows[k][23] would throw IndexOutOfRangeException. Example for n = 2, k
                    // = 3: TextBoxDescCheck2 lands at left 260, top 8+1*28+0 = 36, size 440x24.
                    if (n <= checkRows[k].Length)
                        Platzieren(GridChecks, checkRows[k][n - 1], 0, 0, checkPlace[k, 0], 8 + (n - 1) * 28 + checkPlace[k, 1], checkPlace[k, 2], checkPlace[k, 3]);
                }
            }
            // Placed after all rows, so where they overlap row 1 (the add images on number image
            // 1, the label on description box 1) these controls are drawn on top.
            Platzieren(GridChecks, ImageMarkerLeft, 0, 0, 10, 8, 20, 20);
            Platzieren(GridChecks, ImageMarkerRight, 0, 0, 738, 8, 20, 20);
            Platzieren(GridChecks, ImageAddCheck, 0, 0, 235, 8, 20, 20);
            Platzieren(GridChecks, ImageAddCheckEntered, 0, 0, 235, 8, 20, 20);
            // Top 13 puts the 18 px block at 13..31, inside row 1's 8..32.
            Platzieren(GridChecks, TextBlockNewCheck, 0, 0, 260, 13, 200, 18);
            // Added last to GridChecks, so among equal ZIndex it lies above TextBlockNewCheck and
            // TextBoxDescCheck1 at this start position.
            Platzieren(GridChecks, LabelNewLine, 0, 0, 260, 8, 300, 24);
        }

        //Steuerelement in eine Zelle setzen: links oben, feste Breite und Höhe; was nicht
        //im Grundraster bleibt, wird dorthin umgehängt
        private void Platzieren(Grid MyPanel, FrameworkElement MyControl, int MyColumn, int MyRow, double MyLeft, double MyTop, double MyWidth, double MyHeight)
        {
            // An element can have only one parent, so it must leave MyGrid before the Add below;
            // this relies on the loop in InitializeLayout having put it into MyGrid.
            if (MyPanel != MyGrid)
            {
                // If the control already sat in MyPanel, the Add below would fail, so each control
                // is moved at most once, straight from MyGrid.
                MyGrid.Children.Remove(MyControl);
                MyPanel.Children.Add(MyControl);
            }
            // Row and column are set even inside GridChecks, which has no definitions; there 0,0
            // is its single cell.
            Grid.SetColumn(MyControl, MyColumn);
            Grid.SetRow(MyControl, MyRow);
            // Only left and top are set; Platzieren sets no alignment itself, so the margin acts
            // as an offset from the cell's top-left corner only for controls aligned Left/Top, as
            // the loop in InitializeLayout does.
            MyControl.Margin = new Thickness(MyLeft, MyTop, 0, 0);
            // Fixed Width and Height override any stretching, so a control passed here no longer
            // follows its cell size.
            MyControl.Width = MyWidth;
            MyControl.Height = MyHeight;
        }
    }
}
