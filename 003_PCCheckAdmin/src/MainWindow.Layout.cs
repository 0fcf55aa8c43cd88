/*
 * Builds the whole window in code instead of XAML: InitializeComponent creates every control, adds
 * it through Add to one grid of three rows and three columns, positions it with Platziere, and
 * then wires its events to handlers of this class. Elements are placed by top-left margins inside
 * a cell, not by nested panels, so many of them overlap on purpose. For overlapping elements, the
 * order of the Add calls decides which one draws on top. Every field stays null until
 * InitializeComponent has run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace PC_Check_Admin
{
    public partial class MainWindow : Window
    {
        #region Layout-Elemente
        /// <summary>
        /// Set as the window's Content; every element added through Add is a direct child of this
        /// grid, so their order in Children is their stacking order.
        /// </summary>
        internal Grid MyGrid;
        internal RowDefinition RowOben, RowMitte, RowUnten;
        /// <summary>
        /// Only the middle column has no fixed width, so it alone grows or shrinks when the window
        /// is resized.
        /// </summary>
        internal ColumnDefinition ColumnDefinitionLinks, ColumnDefinitionMitte, ColumnDefinitionMitteRechts;

        internal Rectangle RectangleWhiteRight, RectangleWhiteMiddle, RectanglePlaceholder1, RectanglePlaceholder2, RectanglePlaceholder3, RectangleRefresh;
        internal Rectangle RectangleOldFile, RectangleLine2, RectangleWhiteBox, RectangleSeparator, RectangleWhiteBoxRight;

        /// <summary>
        /// ListViewPC uses GridViewPC as its View; it gets one placeholder column during
        /// construction, which SpaltenErstellen replaces by the real ones.
        /// </summary>
        internal ListView ListViewPC;
        internal GridView GridViewPC;

        internal Image ImagePC, ImagePCAdmin, ImageRefresh, ImageInfoDefaultGateway, ImageSpeedtestOK, ImageFilter, ImageX, ImagePing;
        internal Image ImagePointsAuswahl, ImageBubbleAdmin1, ImageBubbleAdmin2, ImageGridMenu, ImageUserIcon;

        internal TextBox TextBoxComputer, TextBoxOsVersion, TextBoxUser, TextBoxIpAddress, TextBoxMacAddress, TextBoxDate;
        internal TextBox TextBoxFilter, TextBoxPath, TextBoxComputerUser, TextBoxBubbleAdmin1, TextBoxBubbleAdmin2;
        internal TextBox TextBoxSpeedtestDownload, TextBoxSpeedtestUpload, TextBoxSpeedtest, TextBoxInfo, TextBoxTop, TextBoxLoggedOnUser;

        internal Label LabelOsDesc, LabelUserDesc, LabelIpAddressDesc, LabelMacAddressDesc, LabelCheckCount, LabelDownload, LabelUpload;

        internal TextBlock TextBlockBubbleAdmin1;
        /// <summary>
        /// Its LoadedBehavior is set to Manual, so the media does not play by itself; it plays only
        /// when code starts it, and MediaEnded is handled.
        /// </summary>
        internal MediaElement MediaElementProgressDetails;

        /// <summary>
        /// These items belong to the context menu of ImagePointsAuswahl (opened by its click and
        /// by Alt+.) and are never children of MyGrid.
        /// </summary>
        internal MenuItem MenuItemHelp, MenuItemEnhancement, MenuItemAbout;
        internal MenuItem MenuItemRunPcCheck, MenuItemRunAdmin, MenuItemRunDesigner;

        internal Button ButtonClipboard, ButtonSpeedtestWhat;
        internal Button Button1, Button2, Button3, Button4, Button5, Button6;
        internal Button Button1Addon, Button2Addon, Button3Addon, Button4Addon, Button5Addon, Button6Addon;
        internal Button ButtonUser1, ButtonUser2, ButtonUser3, ButtonUser4, ButtonUser5;

        /// <summary>
        /// All 24 buttons sit at x 580 in the middle column, one per check row, to the right of the
        /// coloured bars.
        /// </summary>
        internal Button ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6, ButtonCheck7, ButtonCheck8,
            ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12, ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16,
            ButtonCheck17, ButtonCheck18, ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24;

        /// <summary>
        /// The yellow, green and red bars of a check share the same 572 by 20 spot; where more than
        /// one is visible, red covers green and green covers yellow, because that is the order of
        /// the Add calls.
        /// </summary>
        internal Rectangle RectangleYellow1, RectangleYellow2, RectangleYellow3, RectangleYellow4, RectangleYellow5, RectangleYellow6,
            RectangleYellow7, RectangleYellow8, RectangleYellow9, RectangleYellow10, RectangleYellow11, RectangleYellow12,
            RectangleYellow13, RectangleYellow14, RectangleYellow15, RectangleYellow16, RectangleYellow17, RectangleYellow18,
            RectangleYellow19, RectangleYellow20, RectangleYellow21, RectangleYellow22, RectangleYellow23, RectangleYellow24;

        internal Rectangle RectangleGreen1, RectangleGreen2, RectangleGreen3, RectangleGreen4, RectangleGreen5, RectangleGreen6,
            RectangleGreen7, RectangleGreen8, RectangleGreen9, RectangleGreen10, RectangleGreen11, RectangleGreen12,
            RectangleGreen13, RectangleGreen14, RectangleGreen15, RectangleGreen16, RectangleGreen17, RectangleGreen18,
            RectangleGreen19, RectangleGreen20, RectangleGreen21, RectangleGreen22, RectangleGreen23, RectangleGreen24;

        internal Rectangle RectangleRed1, RectangleRed2, RectangleRed3, RectangleRed4, RectangleRed5, RectangleRed6,
            RectangleRed7, RectangleRed8, RectangleRed9, RectangleRed10, RectangleRed11, RectangleRed12,
            RectangleRed13, RectangleRed14, RectangleRed15, RectangleRed16, RectangleRed17, RectangleRed18,
            RectangleRed19, RectangleRed20, RectangleRed21, RectangleRed22, RectangleRed23, RectangleRed24;

        /// <summary>
        /// The OK, warning and error icons of a check sit on the same 16 by 16 spot at x 558, and
        /// each kind shares one BitmapImage across all 24 rows.
        /// </summary>
        internal Image ImageCheck1OK, ImageCheck2OK, ImageCheck3OK, ImageCheck4OK, ImageCheck5OK, ImageCheck6OK,
            ImageCheck7OK, ImageCheck8OK, ImageCheck9OK, ImageCheck10OK, ImageCheck11OK, ImageCheck12OK,
            ImageCheck13OK, ImageCheck14OK, ImageCheck15OK, ImageCheck16OK, ImageCheck17OK, ImageCheck18OK,
            ImageCheck19OK, ImageCheck20OK, ImageCheck21OK, ImageCheck22OK, ImageCheck23OK, ImageCheck24OK;

        internal Image ImageCheck1Error, ImageCheck2Error, ImageCheck3Error, ImageCheck4Error, ImageCheck5Error, ImageCheck6Error,
            ImageCheck7Error, ImageCheck8Error, ImageCheck9Error, ImageCheck10Error, ImageCheck11Error, ImageCheck12Error,
            ImageCheck13Error, ImageCheck14Error, ImageCheck15Error, ImageCheck16Error, ImageCheck17Error, ImageCheck18Error,
            ImageCheck19Error, ImageCheck20Error, ImageCheck21Error, ImageCheck22Error, ImageCheck23Error, ImageCheck24Error;

        internal Image ImageCheck1Warning, ImageCheck2Warning, ImageCheck3Warning, ImageCheck4Warning, ImageCheck5Warning, ImageCheck6Warning,
            ImageCheck7Warning, ImageCheck8Warning, ImageCheck9Warning, ImageCheck10Warning, ImageCheck11Warning, ImageCheck12Warning,
            ImageCheck13Warning, ImageCheck14Warning, ImageCheck15Warning, ImageCheck16Warning, ImageCheck17Warning, ImageCheck18Warning,
            ImageCheck19Warning, ImageCheck20Warning, ImageCheck21Warning, ImageCheck22Warning, ImageCheck23Warning, ImageCheck24Warning;

        internal Image ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6,
            ImageNumber7, ImageNumber8, ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12,
            ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16, ImageNumber17, ImageNumber18,
            ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24;

        /// <summary>
        /// Placed on exactly the same spot as the matching ImageNumber, so the two can take each
        /// other's place.
        /// </summary>
        internal Image ImageNumber1ForRed, ImageNumber2ForRed, ImageNumber3ForRed, ImageNumber4ForRed, ImageNumber5ForRed, ImageNumber6ForRed,
            ImageNumber7ForRed, ImageNumber8ForRed, ImageNumber9ForRed, ImageNumber10ForRed, ImageNumber11ForRed, ImageNumber12ForRed,
            ImageNumber13ForRed, ImageNumber14ForRed, ImageNumber15ForRed, ImageNumber16ForRed, ImageNumber17ForRed, ImageNumber18ForRed,
            ImageNumber19ForRed, ImageNumber20ForRed, ImageNumber21ForRed, ImageNumber22ForRed, ImageNumber23ForRed, ImageNumber24ForRed;

        /// <summary>
        /// Made read-only, borderless and transparent, so the coloured bar of the row shows through
        /// the text.
        /// </summary>
        internal TextBox TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6,
            TextBoxDescCheck7, TextBoxDescCheck8, TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12,
            TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16, TextBoxDescCheck17, TextBoxDescCheck18,
            TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24;

        internal TextBox TextBoxResultCheck1, TextBoxResultCheck2, TextBoxResultCheck3, TextBoxResultCheck4, TextBoxResultCheck5, TextBoxResultCheck6,
            TextBoxResultCheck7, TextBoxResultCheck8, TextBoxResultCheck9, TextBoxResultCheck10, TextBoxResultCheck11, TextBoxResultCheck12,
            TextBoxResultCheck13, TextBoxResultCheck14, TextBoxResultCheck15, TextBoxResultCheck16, TextBoxResultCheck17, TextBoxResultCheck18,
            TextBoxResultCheck19, TextBoxResultCheck20, TextBoxResultCheck21, TextBoxResultCheck22, TextBoxResultCheck23, TextBoxResultCheck24;
        #endregion

        /// <summary>
        /// Must run once before any field is used. ListViewPC.ItemsSource takes the PcCollection
        /// reference that exists at this moment, so a collection assigned later is not shown. The
        /// two white rectangles are added first, so they stay behind everything placed on them.
        /// Check rows follow y = 84 + i * 21; for Check24 (i = 23), y = 567, and the 20-pixel bar
        /// ends at 587, inside the 599-pixel white area. The admin buttons are spaced 26 apart from
        /// y 6, so Button6 starts at 136. The user buttons start at 200, so ButtonUser5 starts at
        /// 304.
        /// </summary>
        public void InitializeComponent()
        {
            #region Grid
            Title = "PC-Check Admin";
            MyGrid = new Grid { Name = "MyGrid" };
            Content = MyGrid;

            RowOben = new RowDefinition { Name = "RowOben" };
            RowMitte = new RowDefinition { Name = "RowMitte" };
            RowUnten = new RowDefinition { Name = "RowUnten" };
            MyGrid.RowDefinitions.Add(RowOben);
            MyGrid.RowDefinitions.Add(RowMitte);
            MyGrid.RowDefinitions.Add(RowUnten);

            ColumnDefinitionLinks = new ColumnDefinition { Name = "ColumnDefinitionLinks" };
            ColumnDefinitionMitte = new ColumnDefinition { Name = "ColumnDefinitionMitte" };
            ColumnDefinitionMitteRechts = new ColumnDefinition { Name = "ColumnDefinitionMitteRechts" };
            MyGrid.ColumnDefinitions.Add(ColumnDefinitionLinks);
            MyGrid.ColumnDefinitions.Add(ColumnDefinitionMitte);
            MyGrid.ColumnDefinitions.Add(ColumnDefinitionMitteRechts);

            // Kopfband, Fußzeile, PC-Liste und Admin-Buttons haben feste Größen; die Ergebnisse nehmen den Rest.
            RowOben.Height = new GridLength(34);
            RowUnten.Height = new GridLength(28);
            ColumnDefinitionLinks.Width = new GridLength(340);
            ColumnDefinitionMitteRechts.Width = new GridLength(230);
            #endregion

            #region Kopfbereich + PC-Liste
            RectangleWhiteRight = Add(new Rectangle(), "RectangleWhiteRight");
            RectangleWhiteMiddle = Add(new Rectangle(), "RectangleWhiteMiddle");
            RectanglePlaceholder1 = Add(new Rectangle(), "RectanglePlaceholder1");
            RectanglePlaceholder2 = Add(new Rectangle(), "RectanglePlaceholder2");
            RectanglePlaceholder3 = Add(new Rectangle(), "RectanglePlaceholder3");
            RectangleRefresh = Add(new Rectangle(), "RectangleRefresh");

            ListViewPC = Add(new ListView(), "ListViewPC");
            GridViewPC = new GridView();
            ListViewPC.View = GridViewPC;
            // Placeholder column; SpaltenErstellen removes it and adds the real ones.
            GridViewPC.Columns.Add(new GridViewColumn());
            ListViewPC.ItemsSource = PcCollection;

            ImagePC = Add(new Image(), "ImagePC");
            ImagePCAdmin = Add(new Image(), "ImagePCAdmin");
            TextBoxComputer = Add(new TextBox(), "TextBoxComputer");
            LabelOsDesc = Add(new Label(), "LabelOsDesc");
            TextBoxOsVersion = Add(new TextBox(), "TextBoxOsVersion");
            TextBoxUser = Add(new TextBox(), "TextBoxUser");
            TextBoxIpAddress = Add(new TextBox(), "TextBoxIpAddress");
            TextBoxMacAddress = Add(new TextBox(), "TextBoxMacAddress");
            RectangleOldFile = Add(new Rectangle(), "RectangleOldFile");
            TextBoxDate = Add(new TextBox(), "TextBoxDate");
            LabelUserDesc = Add(new Label(), "LabelUserDesc");
            LabelIpAddressDesc = Add(new Label(), "LabelIpAddressDesc");
            LabelMacAddressDesc = Add(new Label(), "LabelMacAddressDesc");
            ImageRefresh = Add(new Image(), "ImageRefresh");
            #endregion

            #region ButtonCheck 1 - 24
            ButtonCheck1 = Add(new Button(), "ButtonCheck1");
            ButtonCheck2 = Add(new Button(), "ButtonCheck2");
            ButtonCheck3 = Add(new Button(), "ButtonCheck3");
            ButtonCheck4 = Add(new Button(), "ButtonCheck4");
            ButtonCheck5 = Add(new Button(), "ButtonCheck5");
            ButtonCheck6 = Add(new Button(), "ButtonCheck6");
            ButtonCheck7 = Add(new Button(), "ButtonCheck7");
            ButtonCheck8 = Add(new Button(), "ButtonCheck8");
            ButtonCheck9 = Add(new Button(), "ButtonCheck9");
            ButtonCheck10 = Add(new Button(), "ButtonCheck10");
            ButtonCheck11 = Add(new Button(), "ButtonCheck11");
            ButtonCheck12 = Add(new Button(), "ButtonCheck12");
            ButtonCheck13 = Add(new Button(), "ButtonCheck13");
            ButtonCheck14 = Add(new Button(), "ButtonCheck14");
            ButtonCheck15 = Add(new Button(), "ButtonCheck15");
            ButtonCheck16 = Add(new Button(), "ButtonCheck16");
            ButtonCheck17 = Add(new Button(), "ButtonCheck17");
            ButtonCheck18 = Add(new Button(), "ButtonCheck18");
            ButtonCheck19 = Add(new Button(), "ButtonCheck19");
            ButtonCheck20 = Add(new Button(), "ButtonCheck20");
            ButtonCheck21 = Add(new Button(), "ButtonCheck21");
            ButtonCheck22 = Add(new Button(), "ButtonCheck22");
            ButtonCheck23 = Add(new Button(), "ButtonCheck23");
            ButtonCheck24 = Add(new Button(), "ButtonCheck24");
            #endregion

            #region Rectangles gelb / grün / rot
            RectangleYellow1 = Add(new Rectangle(), "RectangleYellow1");
            RectangleYellow2 = Add(new Rectangle(), "RectangleYellow2");
            RectangleYellow3 = Add(new Rectangle(), "RectangleYellow3");
            RectangleYellow4 = Add(new Rectangle(), "RectangleYellow4");
            RectangleYellow5 = Add(new Rectangle(), "RectangleYellow5");
            RectangleYellow6 = Add(new Rectangle(), "RectangleYellow6");
            RectangleYellow7 = Add(new Rectangle(), "RectangleYellow7");
            RectangleYellow8 = Add(new Rectangle(), "RectangleYellow8");
            RectangleYellow9 = Add(new Rectangle(), "RectangleYellow9");
            RectangleYellow10 = Add(new Rectangle(), "RectangleYellow10");
            RectangleYellow11 = Add(new Rectangle(), "RectangleYellow11");
            RectangleYellow12 = Add(new Rectangle(), "RectangleYellow12");
            RectangleYellow13 = Add(new Rectangle(), "RectangleYellow13");
            RectangleYellow14 = Add(new Rectangle(), "RectangleYellow14");
            RectangleYellow15 = Add(new Rectangle(), "RectangleYellow15");
            RectangleYellow16 = Add(new Rectangle(), "RectangleYellow16");
            RectangleYellow17 = Add(new Rectangle(), "RectangleYellow17");
            RectangleYellow18 = Add(new Rectangle(), "RectangleYellow18");
            RectangleYellow19 = Add(new Rectangle(), "RectangleYellow19");
            RectangleYellow20 = Add(new Rectangle(), "RectangleYellow20");
            RectangleYellow21 = Add(new Rectangle(), "RectangleYellow21");
            RectangleYellow22 = Add(new Rectangle(), "RectangleYellow22");
            RectangleYellow23 = Add(new Rectangle(), "RectangleYellow23");
            RectangleYellow24 = Add(new Rectangle(), "RectangleYellow24");

            RectangleGreen1 = Add(new Rectangle(), "RectangleGreen1");
            RectangleGreen2 = Add(new Rectangle(), "RectangleGreen2");
            RectangleGreen3 = Add(new Rectangle(), "RectangleGreen3");
            RectangleGreen4 = Add(new Rectangle(), "RectangleGreen4");
            RectangleGreen5 = Add(new Rectangle(), "RectangleGreen5");
            RectangleGreen6 = Add(new Rectangle(), "RectangleGreen6");
            RectangleGreen7 = Add(new Rectangle(), "RectangleGreen7");
            RectangleGreen8 = Add(new Rectangle(), "RectangleGreen8");
            RectangleGreen9 = Add(new Rectangle(), "RectangleGreen9");
            RectangleGreen10 = Add(new Rectangle(), "RectangleGreen10");
            RectangleGreen11 = Add(new Rectangle(), "RectangleGreen11");
            RectangleGreen12 = Add(new Rectangle(), "RectangleGreen12");
            RectangleGreen13 = Add(new Rectangle(), "RectangleGreen13");
            RectangleGreen14 = Add(new Rectangle(), "RectangleGreen14");
            RectangleGreen15 = Add(new Rectangle(), "RectangleGreen15");
            RectangleGreen16 = Add(new Rectangle(), "RectangleGreen16");
            RectangleGreen17 = Add(new Rectangle(), "RectangleGreen17");
            RectangleGreen18 = Add(new Rectangle(), "RectangleGreen18");
            RectangleGreen19 = Add(new Rectangle(), "RectangleGreen19");
            RectangleGreen20 = Add(new Rectangle(), "RectangleGreen20");
            RectangleGreen21 = Add(new Rectangle(), "RectangleGreen21");
            RectangleGreen22 = Add(new Rectangle(), "RectangleGreen22");
            RectangleGreen23 = Add(new Rectangle(), "RectangleGreen23");
            RectangleGreen24 = Add(new Rectangle(), "RectangleGreen24");

            RectangleRed1 = Add(new Rectangle(), "RectangleRed1");
            RectangleRed2 = Add(new Rectangle(), "RectangleRed2");
            RectangleRed3 = Add(new Rectangle(), "RectangleRed3");
            RectangleRed4 = Add(new Rectangle(), "RectangleRed4");
            RectangleRed5 = Add(new Rectangle(), "RectangleRed5");
            RectangleRed6 = Add(new Rectangle(), "RectangleRed6");
            RectangleRed7 = Add(new Rectangle(), "RectangleRed7");
            RectangleRed8 = Add(new Rectangle(), "RectangleRed8");
            RectangleRed9 = Add(new Rectangle(), "RectangleRed9");
            RectangleRed10 = Add(new Rectangle(), "RectangleRed10");
            RectangleRed11 = Add(new Rectangle(), "RectangleRed11");
            RectangleRed12 = Add(new Rectangle(), "RectangleRed12");
            RectangleRed13 = Add(new Rectangle(), "RectangleRed13");
            RectangleRed14 = Add(new Rectangle(), "RectangleRed14");
            RectangleRed15 = Add(new Rectangle(), "RectangleRed15");
            RectangleRed16 = Add(new Rectangle(), "RectangleRed16");
            RectangleRed17 = Add(new Rectangle(), "RectangleRed17");
            RectangleRed18 = Add(new Rectangle(), "RectangleRed18");
            RectangleRed19 = Add(new Rectangle(), "RectangleRed19");
            RectangleRed20 = Add(new Rectangle(), "RectangleRed20");
            RectangleRed21 = Add(new Rectangle(), "RectangleRed21");
            RectangleRed22 = Add(new Rectangle(), "RectangleRed22");
            RectangleRed23 = Add(new Rectangle(), "RectangleRed23");
            RectangleRed24 = Add(new Rectangle(), "RectangleRed24");
            #endregion

            #region Ergebnis-Icons OK / Error / Warning
            ImageCheck1OK = Add(new Image(), "ImageCheck1OK");
            ImageCheck2OK = Add(new Image(), "ImageCheck2OK");
            ImageCheck3OK = Add(new Image(), "ImageCheck3OK");
            ImageCheck4OK = Add(new Image(), "ImageCheck4OK");
            ImageCheck6OK = Add(new Image(), "ImageCheck6OK");
            ImageCheck7OK = Add(new Image(), "ImageCheck7OK");
            ImageCheck8OK = Add(new Image(), "ImageCheck8OK");
            ImageCheck9OK = Add(new Image(), "ImageCheck9OK");
            ImageCheck10OK = Add(new Image(), "ImageCheck10OK");
            ImageCheck11OK = Add(new Image(), "ImageCheck11OK");
            ImageCheck12OK = Add(new Image(), "ImageCheck12OK");
            ImageCheck13OK = Add(new Image(), "ImageCheck13OK");
            ImageCheck14OK = Add(new Image(), "ImageCheck14OK");
            ImageCheck15OK = Add(new Image(), "ImageCheck15OK");
            ImageCheck16OK = Add(new Image(), "ImageCheck16OK");
            ImageCheck17OK = Add(new Image(), "ImageCheck17OK");
            ImageCheck18OK = Add(new Image(), "ImageCheck18OK");
            ImageCheck19OK = Add(new Image(), "ImageCheck19OK");
            ImageCheck20OK = Add(new Image(), "ImageCheck20OK");
            ImageCheck21OK = Add(new Image(), "ImageCheck21OK");
            ImageCheck22OK = Add(new Image(), "ImageCheck22OK");
            ImageCheck23OK = Add(new Image(), "ImageCheck23OK");
            ImageCheck24OK = Add(new Image(), "ImageCheck24OK");

            ImageCheck1Error = Add(new Image(), "ImageCheck1Error");
            ImageCheck1Warning = Add(new Image(), "ImageCheck1Warning");
            ImageCheck2Error = Add(new Image(), "ImageCheck2Error");
            ImageCheck2Warning = Add(new Image(), "ImageCheck2Warning");
            ImageCheck3Error = Add(new Image(), "ImageCheck3Error");
            ImageCheck3Warning = Add(new Image(), "ImageCheck3Warning");
            ImageCheck4Error = Add(new Image(), "ImageCheck4Error");
            ImageCheck4Warning = Add(new Image(), "ImageCheck4Warning");
            ImageCheck5OK = Add(new Image(), "ImageCheck5OK");
            ImageCheck5Error = Add(new Image(), "ImageCheck5Error");
            ImageCheck5Warning = Add(new Image(), "ImageCheck5Warning");

            ImageCheck6Error = Add(new Image(), "ImageCheck6Error");
            ImageCheck7Error = Add(new Image(), "ImageCheck7Error");
            ImageCheck8Error = Add(new Image(), "ImageCheck8Error");
            ImageCheck9Error = Add(new Image(), "ImageCheck9Error");
            ImageCheck10Error = Add(new Image(), "ImageCheck10Error");
            ImageCheck11Error = Add(new Image(), "ImageCheck11Error");
            ImageCheck12Error = Add(new Image(), "ImageCheck12Error");
            ImageCheck13Error = Add(new Image(), "ImageCheck13Error");
            ImageCheck14Error = Add(new Image(), "ImageCheck14Error");
            ImageCheck15Error = Add(new Image(), "ImageCheck15Error");
            ImageCheck16Error = Add(new Image(), "ImageCheck16Error");
            ImageCheck17Error = Add(new Image(), "ImageCheck17Error");
            ImageCheck18Error = Add(new Image(), "ImageCheck18Error");
            ImageCheck19Error = Add(new Image(), "ImageCheck19Error");
            ImageCheck20Error = Add(new Image(), "ImageCheck20Error");
            ImageCheck21Error = Add(new Image(), "ImageCheck21Error");
            ImageCheck22Error = Add(new Image(), "ImageCheck22Error");
            ImageCheck23Error = Add(new Image(), "ImageCheck23Error");
            ImageCheck24Error = Add(new Image(), "ImageCheck24Error");

            ImageCheck6Warning = Add(new Image(), "ImageCheck6Warning");
            ImageCheck7Warning = Add(new Image(), "ImageCheck7Warning");
            ImageCheck8Warning = Add(new Image(), "ImageCheck8Warning");
            ImageCheck9Warning = Add(new Image(), "ImageCheck9Warning");
            ImageCheck10Warning = Add(new Image(), "ImageCheck10Warning");
            ImageCheck11Warning = Add(new Image(), "ImageCheck11Warning");
            ImageCheck12Warning = Add(new Image(), "ImageCheck12Warning");
            ImageCheck13Warning = Add(new Image(), "ImageCheck13Warning");
            ImageCheck14Warning = Add(new Image(), "ImageCheck14Warning");
            ImageCheck15Warning = Add(new Image(), "ImageCheck15Warning");
            ImageCheck16Warning = Add(new Image(), "ImageCheck16Warning");
            ImageCheck17Warning = Add(new Image(), "ImageCheck17Warning");
            ImageCheck18Warning = Add(new Image(), "ImageCheck18Warning");
            ImageCheck19Warning = Add(new Image(), "ImageCheck19Warning");
            ImageCheck20Warning = Add(new Image(), "ImageCheck20Warning");
            ImageCheck21Warning = Add(new Image(), "ImageCheck21Warning");
            ImageCheck22Warning = Add(new Image(), "ImageCheck22Warning");
            ImageCheck23Warning = Add(new Image(), "ImageCheck23Warning");
            ImageCheck24Warning = Add(new Image(), "ImageCheck24Warning");
            #endregion

            #region Nummern-Icons
            ImageNumber1 = Add(new Image(), "ImageNumber1");
            ImageNumber2 = Add(new Image(), "ImageNumber2");
            ImageNumber3 = Add(new Image(), "ImageNumber3");
            ImageNumber4 = Add(new Image(), "ImageNumber4");
            ImageNumber5 = Add(new Image(), "ImageNumber5");
            ImageNumber6 = Add(new Image(), "ImageNumber6");
            ImageNumber7 = Add(new Image(), "ImageNumber7");
            ImageNumber8 = Add(new Image(), "ImageNumber8");
            ImageNumber9 = Add(new Image(), "ImageNumber9");
            ImageNumber10 = Add(new Image(), "ImageNumber10");
            ImageNumber11 = Add(new Image(), "ImageNumber11");
            ImageNumber12 = Add(new Image(), "ImageNumber12");
            ImageNumber13 = Add(new Image(), "ImageNumber13");
            ImageNumber14 = Add(new Image(), "ImageNumber14");
            ImageNumber15 = Add(new Image(), "ImageNumber15");
            ImageNumber16 = Add(new Image(), "ImageNumber16");
            ImageNumber17 = Add(new Image(), "ImageNumber17");
            ImageNumber18 = Add(new Image(), "ImageNumber18");
            ImageNumber19 = Add(new Image(), "ImageNumber19");
            ImageNumber20 = Add(new Image(), "ImageNumber20");
            ImageNumber21 = Add(new Image(), "ImageNumber21");
            ImageNumber22 = Add(new Image(), "ImageNumber22");
            ImageNumber23 = Add(new Image(), "ImageNumber23");
            ImageNumber24 = Add(new Image(), "ImageNumber24");

            ImageNumber1ForRed = Add(new Image(), "ImageNumber1ForRed");
            ImageNumber2ForRed = Add(new Image(), "ImageNumber2ForRed");
            ImageNumber3ForRed = Add(new Image(), "ImageNumber3ForRed");
            ImageNumber4ForRed = Add(new Image(), "ImageNumber4ForRed");
            ImageNumber5ForRed = Add(new Image(), "ImageNumber5ForRed");
            ImageNumber6ForRed = Add(new Image(), "ImageNumber6ForRed");
            ImageNumber7ForRed = Add(new Image(), "ImageNumber7ForRed");
            ImageNumber8ForRed = Add(new Image(), "ImageNumber8ForRed");
            ImageNumber9ForRed = Add(new Image(), "ImageNumber9ForRed");
            ImageNumber10ForRed = Add(new Image(), "ImageNumber10ForRed");
            ImageNumber11ForRed = Add(new Image(), "ImageNumber11ForRed");
            ImageNumber12ForRed = Add(new Image(), "ImageNumber12ForRed");
            ImageNumber13ForRed = Add(new Image(), "ImageNumber13ForRed");
            ImageNumber14ForRed = Add(new Image(), "ImageNumber14ForRed");
            ImageNumber15ForRed = Add(new Image(), "ImageNumber15ForRed");
            ImageNumber16ForRed = Add(new Image(), "ImageNumber16ForRed");
            ImageNumber17ForRed = Add(new Image(), "ImageNumber17ForRed");
            ImageNumber18ForRed = Add(new Image(), "ImageNumber18ForRed");
            ImageNumber19ForRed = Add(new Image(), "ImageNumber19ForRed");
            ImageNumber20ForRed = Add(new Image(), "ImageNumber20ForRed");
            ImageNumber21ForRed = Add(new Image(), "ImageNumber21ForRed");
            ImageNumber22ForRed = Add(new Image(), "ImageNumber22ForRed");
            ImageNumber23ForRed = Add(new Image(), "ImageNumber23ForRed");
            ImageNumber24ForRed = Add(new Image(), "ImageNumber24ForRed");
            #endregion

            #region Beschreibungen + Ergebnisse
            TextBoxDescCheck1 = Add(new TextBox(), "TextBoxDescCheck1");
            TextBoxDescCheck2 = Add(new TextBox(), "TextBoxDescCheck2");
            TextBoxDescCheck3 = Add(new TextBox(), "TextBoxDescCheck3");
            TextBoxDescCheck4 = Add(new TextBox(), "TextBoxDescCheck4");
            TextBoxDescCheck5 = Add(new TextBox(), "TextBoxDescCheck5");
            TextBoxDescCheck6 = Add(new TextBox(), "TextBoxDescCheck6");
            TextBoxDescCheck7 = Add(new TextBox(), "TextBoxDescCheck7");
            TextBoxDescCheck8 = Add(new TextBox(), "TextBoxDescCheck8");
            TextBoxDescCheck9 = Add(new TextBox(), "TextBoxDescCheck9");
            TextBoxDescCheck10 = Add(new TextBox(), "TextBoxDescCheck10");
            TextBoxDescCheck11 = Add(new TextBox(), "TextBoxDescCheck11");
            TextBoxDescCheck12 = Add(new TextBox(), "TextBoxDescCheck12");
            TextBoxDescCheck13 = Add(new TextBox(), "TextBoxDescCheck13");
            TextBoxDescCheck14 = Add(new TextBox(), "TextBoxDescCheck14");
            TextBoxDescCheck15 = Add(new TextBox(), "TextBoxDescCheck15");
            TextBoxDescCheck16 = Add(new TextBox(), "TextBoxDescCheck16");
            TextBoxDescCheck17 = Add(new TextBox(), "TextBoxDescCheck17");
            TextBoxDescCheck18 = Add(new TextBox(), "TextBoxDescCheck18");
            TextBoxDescCheck19 = Add(new TextBox(), "TextBoxDescCheck19");
            TextBoxDescCheck20 = Add(new TextBox(), "TextBoxDescCheck20");
            TextBoxDescCheck21 = Add(new TextBox(), "TextBoxDescCheck21");
            TextBoxDescCheck22 = Add(new TextBox(), "TextBoxDescCheck22");
            TextBoxDescCheck23 = Add(new TextBox(), "TextBoxDescCheck23");
            TextBoxDescCheck24 = Add(new TextBox(), "TextBoxDescCheck24");

            TextBoxResultCheck11 = Add(new TextBox(), "TextBoxResultCheck11");
            TextBoxResultCheck12 = Add(new TextBox(), "TextBoxResultCheck12");
            TextBoxResultCheck13 = Add(new TextBox(), "TextBoxResultCheck13");
            TextBoxResultCheck14 = Add(new TextBox(), "TextBoxResultCheck14");
            TextBoxResultCheck15 = Add(new TextBox(), "TextBoxResultCheck15");
            TextBoxResultCheck16 = Add(new TextBox(), "TextBoxResultCheck16");
            TextBoxResultCheck17 = Add(new TextBox(), "TextBoxResultCheck17");
            TextBoxResultCheck18 = Add(new TextBox(), "TextBoxResultCheck18");
            TextBoxResultCheck19 = Add(new TextBox(), "TextBoxResultCheck19");
            TextBoxResultCheck20 = Add(new TextBox(), "TextBoxResultCheck20");
            TextBoxResultCheck21 = Add(new TextBox(), "TextBoxResultCheck21");
            TextBoxResultCheck22 = Add(new TextBox(), "TextBoxResultCheck22");
            TextBoxResultCheck23 = Add(new TextBox(), "TextBoxResultCheck23");
            TextBoxResultCheck24 = Add(new TextBox(), "TextBoxResultCheck24");
            TextBoxResultCheck10 = Add(new TextBox(), "TextBoxResultCheck10");
            TextBoxResultCheck9 = Add(new TextBox(), "TextBoxResultCheck9");
            TextBoxResultCheck8 = Add(new TextBox(), "TextBoxResultCheck8");
            TextBoxResultCheck7 = Add(new TextBox(), "TextBoxResultCheck7");
            TextBoxResultCheck6 = Add(new TextBox(), "TextBoxResultCheck6");
            TextBoxResultCheck5 = Add(new TextBox(), "TextBoxResultCheck5");
            TextBoxResultCheck4 = Add(new TextBox(), "TextBoxResultCheck4");
            TextBoxResultCheck3 = Add(new TextBox(), "TextBoxResultCheck3");
            TextBoxResultCheck2 = Add(new TextBox(), "TextBoxResultCheck2");
            TextBoxResultCheck1 = Add(new TextBox(), "TextBoxResultCheck1");
            #endregion

            #region Fußbereich, Admin-Buttons, Speedtest
            ImageInfoDefaultGateway = Add(new Image(), "ImageInfoDefaultGateway");
            ImageSpeedtestOK = Add(new Image(), "ImageSpeedtestOK");
            ButtonClipboard = Add(new Button(), "ButtonClipboard");
            MediaElementProgressDetails = Add(new MediaElement { LoadedBehavior = MediaState.Manual }, "MediaElementProgressDetails");

            Button1 = Add(new Button(), "Button1");
            Button2 = Add(new Button(), "Button2");
            Button3 = Add(new Button(), "Button3");
            Button4 = Add(new Button(), "Button4");
            Button5 = Add(new Button(), "Button5");
            Button6 = Add(new Button(), "Button6");

            LabelCheckCount = Add(new Label(), "LabelCheckCount");
            TextBoxFilter = Add(new TextBox(), "TextBoxFilter");
            ImageFilter = Add(new Image(), "ImageFilter");
            ImageX = Add(new Image(), "ImageX");
            ImagePing = Add(new Image(), "ImagePing");
            TextBoxPath = Add(new TextBox(), "TextBoxPath");
            RectangleLine2 = Add(new Rectangle(), "RectangleLine2");
            ImagePointsAuswahl = Add(new Image(), "ImagePointsAuswahl");

            var menuHelp = new ContextMenu();
            MenuItemHelp = new MenuItem { Name = "MenuItemHelp" };
            MenuItemEnhancement = new MenuItem { Name = "MenuItemEnhancement" };
            MenuItemAbout = new MenuItem { Name = "MenuItemAbout" };
            menuHelp.Items.Add(MenuItemHelp);
            menuHelp.Items.Add(MenuItemEnhancement);
            menuHelp.Items.Add(MenuItemAbout);
            ImagePointsAuswahl.ContextMenu = menuHelp;

            TextBoxComputerUser = Add(new TextBox(), "TextBoxComputerUser");
            ImageBubbleAdmin1 = Add(new Image(), "ImageBubbleAdmin1");
            TextBoxBubbleAdmin1 = Add(new TextBox(), "TextBoxBubbleAdmin1");
            TextBlockBubbleAdmin1 = Add(new TextBlock(), "TextBlockBubbleAdmin1");

            Button1Addon = Add(new Button(), "Button1Addon");
            Button2Addon = Add(new Button(), "Button2Addon");
            Button3Addon = Add(new Button(), "Button3Addon");
            Button4Addon = Add(new Button(), "Button4Addon");
            Button5Addon = Add(new Button(), "Button5Addon");
            Button6Addon = Add(new Button(), "Button6Addon");

            RectangleWhiteBox = Add(new Rectangle(), "RectangleWhiteBox");
            TextBoxSpeedtestDownload = Add(new TextBox(), "TextBoxSpeedtestDownload");
            TextBoxSpeedtestUpload = Add(new TextBox(), "TextBoxSpeedtestUpload");
            LabelDownload = Add(new Label(), "LabelDownload");
            LabelUpload = Add(new Label(), "LabelUpload");
            TextBoxSpeedtest = Add(new TextBox(), "TextBoxSpeedtest");
            RectangleSeparator = Add(new Rectangle(), "RectangleSeparator");

            ButtonUser1 = Add(new Button(), "ButtonUser1");
            ButtonUser2 = Add(new Button(), "ButtonUser2");
            ButtonUser3 = Add(new Button(), "ButtonUser3");
            ButtonUser4 = Add(new Button(), "ButtonUser4");
            ButtonUser5 = Add(new Button(), "ButtonUser5");
            ButtonSpeedtestWhat = Add(new Button(), "ButtonSpeedtestWhat");

            ImageBubbleAdmin2 = Add(new Image(), "ImageBubbleAdmin2");
            TextBoxBubbleAdmin2 = Add(new TextBox(), "TextBoxBubbleAdmin2");
            RectangleWhiteBoxRight = Add(new Rectangle(), "RectangleWhiteBoxRight");
            TextBoxInfo = Add(new TextBox(), "TextBoxInfo");
            TextBoxTop = Add(new TextBox(), "TextBoxTop");
            TextBoxLoggedOnUser = Add(new TextBox(), "TextBoxLoggedOnUser");

            ImageGridMenu = Add(new Image(), "ImageGridMenu");
            var menuRun = new ContextMenu();
            MenuItemRunPcCheck = new MenuItem { Name = "MenuItemRunPcCheck" };
            MenuItemRunAdmin = new MenuItem { Name = "MenuItemRunAdmin" };
            MenuItemRunDesigner = new MenuItem { Name = "MenuItemRunDesigner" };
            menuRun.Items.Add(MenuItemRunPcCheck);
            menuRun.Items.Add(MenuItemRunAdmin);
            menuRun.Items.Add(MenuItemRunDesigner);
            ImageGridMenu.ContextMenu = menuRun;

            ImageUserIcon = Add(new Image(), "ImageUserIcon");
            #endregion

            #region Positionen
            // Kopfband: TextBoxTop füllt RowOben; nur was danach hinzugefügt wird, liegt darauf.
            TextBoxTop.HorizontalAlignment = HorizontalAlignment.Stretch;
            TextBoxTop.VerticalAlignment = VerticalAlignment.Stretch;
            Grid.SetColumnSpan(TextBoxTop, 3);
            Platziere(ImageGridMenu, 0, 0, 8, 7, 20, 20);
            Platziere(ImageUserIcon, 0, 2, 8, 7, 20, 20);
            Platziere(TextBoxLoggedOnUser, 0, 2, 32, 8, 190, 0);

            // PC-Liste mit Werkzeugleiste; ShowFilter/HideFilter schieben ImagePing um 102 nach links und zurück.
            Platziere(RectangleRefresh, 1, 0, 6, 2, 24, 24);
            Platziere(ImageRefresh, 1, 0, 8, 4, 20, 20);
            Platziere(LabelCheckCount, 1, 0, 34, 0, 140, 0);
            Platziere(ImagePing, 1, 0, 0, 4, 20, 20);
            Platziere(ImageFilter, 1, 0, 0, 4, 20, 20);
            Platziere(ImageX, 1, 0, 0, 4, 20, 20);
            Platziere(TextBoxFilter, 1, 0, 0, 4, 100, 0);
            ImagePing.HorizontalAlignment = HorizontalAlignment.Right;
            ImageFilter.HorizontalAlignment = HorizontalAlignment.Right;
            ImageX.HorizontalAlignment = HorizontalAlignment.Right;
            TextBoxFilter.HorizontalAlignment = HorizontalAlignment.Right;
            ImagePing.Margin = new Thickness(0, 4, 30, 0);
            ImageFilter.Margin = new Thickness(0, 4, 5, 0);
            ImageX.Margin = new Thickness(0, 4, 5, 0);
            TextBoxFilter.Margin = new Thickness(0, 4, 27, 0);
            ListViewPC.HorizontalAlignment = HorizontalAlignment.Stretch;
            ListViewPC.VerticalAlignment = VerticalAlignment.Stretch;
            Grid.SetRow(ListViewPC, 1);
            ListViewPC.Margin = new Thickness(6, 28, 4, 6);

            // Kopf der Ergebnisse
            Platziere(ImagePC, 1, 1, 8, 4, 20, 20);
            Platziere(ImagePCAdmin, 1, 1, 8, 4, 20, 20);
            Platziere(TextBoxComputer, 1, 1, 32, 4, 300, 0);
            Platziere(RectangleOldFile, 1, 1, 396, 2, 312, 22);
            Platziere(TextBoxDate, 1, 1, 400, 4, 304, 0);
            Platziere(LabelOsDesc, 1, 1, 4, 26, 112, 0);
            Platziere(TextBoxOsVersion, 1, 1, 118, 30, 228, 0);
            Platziere(LabelUserDesc, 1, 1, 356, 26, 90, 0);
            Platziere(TextBoxUser, 1, 1, 448, 30, 256, 0);
            Platziere(LabelIpAddressDesc, 1, 1, 4, 52, 112, 0);
            Platziere(TextBoxIpAddress, 1, 1, 118, 56, 210, 0);
            Platziere(ImageInfoDefaultGateway, 1, 1, 332, 57, 16, 16);
            Platziere(LabelMacAddressDesc, 1, 1, 356, 52, 90, 0);
            Platziere(TextBoxMacAddress, 1, 1, 448, 56, 256, 0);
            foreach (TextBox MyBox in new TextBox[] { TextBoxComputer, TextBoxOsVersion, TextBoxUser, TextBoxIpAddress, TextBoxMacAddress, TextBoxDate, TextBoxLoggedOnUser, TextBoxComputerUser, TextBoxPath })
            {
                MyBox.IsReadOnly = true;
            }

            // Check 1 - 24: eine Zeile alle 21 px ab y 84. Die Rechtecke liegen hinter Nummer, Texten und Icon,
            // aber über den Buttons (sie werden danach hinzugefügt), darum enden sie vor der Button-Spalte.
            Rectangle[] MyGreens = { RectangleGreen1, RectangleGreen2, RectangleGreen3, RectangleGreen4, RectangleGreen5, RectangleGreen6, RectangleGreen7, RectangleGreen8,
                RectangleGreen9, RectangleGreen10, RectangleGreen11, RectangleGreen12, RectangleGreen13, RectangleGreen14, RectangleGreen15, RectangleGreen16,
                RectangleGreen17, RectangleGreen18, RectangleGreen19, RectangleGreen20, RectangleGreen21, RectangleGreen22, RectangleGreen23, RectangleGreen24 };
            Rectangle[] MyYellows = { RectangleYellow1, RectangleYellow2, RectangleYellow3, RectangleYellow4, RectangleYellow5, RectangleYellow6, RectangleYellow7, RectangleYellow8,
                RectangleYellow9, RectangleYellow10, RectangleYellow11, RectangleYellow12, RectangleYellow13, RectangleYellow14, RectangleYellow15, RectangleYellow16,
                RectangleYellow17, RectangleYellow18, RectangleYellow19, RectangleYellow20, RectangleYellow21, RectangleYellow22, RectangleYellow23, RectangleYellow24 };
            Rectangle[] MyReds = { RectangleRed1, RectangleRed2, RectangleRed3, RectangleRed4, RectangleRed5, RectangleRed6, RectangleRed7, RectangleRed8,
                RectangleRed9, RectangleRed10, RectangleRed11, RectangleRed12, RectangleRed13, RectangleRed14, RectangleRed15, RectangleRed16,
                RectangleRed17, RectangleRed18, RectangleRed19, RectangleRed20, RectangleRed21, RectangleRed22, RectangleRed23, RectangleRed24 };
            Image[] MyNumbers = { ImageNumber1, ImageNumber2, ImageNumber3, ImageNumber4, ImageNumber5, ImageNumber6, ImageNumber7, ImageNumber8,
                ImageNumber9, ImageNumber10, ImageNumber11, ImageNumber12, ImageNumber13, ImageNumber14, ImageNumber15, ImageNumber16,
                ImageNumber17, ImageNumber18, ImageNumber19, ImageNumber20, ImageNumber21, ImageNumber22, ImageNumber23, ImageNumber24 };
            Image[] MyNumbersForRed = { ImageNumber1ForRed, ImageNumber2ForRed, ImageNumber3ForRed, ImageNumber4ForRed, ImageNumber5ForRed, ImageNumber6ForRed, ImageNumber7ForRed, ImageNumber8ForRed,
                ImageNumber9ForRed, ImageNumber10ForRed, ImageNumber11ForRed, ImageNumber12ForRed, ImageNumber13ForRed, ImageNumber14ForRed, ImageNumber15ForRed, ImageNumber16ForRed,
                ImageNumber17ForRed, ImageNumber18ForRed, ImageNumber19ForRed, ImageNumber20ForRed, ImageNumber21ForRed, ImageNumber22ForRed, ImageNumber23ForRed, ImageNumber24ForRed };
            TextBox[] MyDescBoxes = { TextBoxDescCheck1, TextBoxDescCheck2, TextBoxDescCheck3, TextBoxDescCheck4, TextBoxDescCheck5, TextBoxDescCheck6, TextBoxDescCheck7, TextBoxDescCheck8,
                TextBoxDescCheck9, TextBoxDescCheck10, TextBoxDescCheck11, TextBoxDescCheck12, TextBoxDescCheck13, TextBoxDescCheck14, TextBoxDescCheck15, TextBoxDescCheck16,
                TextBoxDescCheck17, TextBoxDescCheck18, TextBoxDescCheck19, TextBoxDescCheck20, TextBoxDescCheck21, TextBoxDescCheck22, TextBoxDescCheck23, TextBoxDescCheck24 };
            TextBox[] MyResultBoxes = { TextBoxResultCheck1, TextBoxResultCheck2, TextBoxResultCheck3, TextBoxResultCheck4, TextBoxResultCheck5, TextBoxResultCheck6, TextBoxResultCheck7, TextBoxResultCheck8,
                TextBoxResultCheck9, TextBoxResultCheck10, TextBoxResultCheck11, TextBoxResultCheck12, TextBoxResultCheck13, TextBoxResultCheck14, TextBoxResultCheck15, TextBoxResultCheck16,
                TextBoxResultCheck17, TextBoxResultCheck18, TextBoxResultCheck19, TextBoxResultCheck20, TextBoxResultCheck21, TextBoxResultCheck22, TextBoxResultCheck23, TextBoxResultCheck24 };
            Image[] MyOKImages = { ImageCheck1OK, ImageCheck2OK, ImageCheck3OK, ImageCheck4OK, ImageCheck5OK, ImageCheck6OK, ImageCheck7OK, ImageCheck8OK,
                ImageCheck9OK, ImageCheck10OK, ImageCheck11OK, ImageCheck12OK, ImageCheck13OK, ImageCheck14OK, ImageCheck15OK, ImageCheck16OK,
                ImageCheck17OK, ImageCheck18OK, ImageCheck19OK, ImageCheck20OK, ImageCheck21OK, ImageCheck22OK, ImageCheck23OK, ImageCheck24OK };
            Image[] MyWarningImages = { ImageCheck1Warning, ImageCheck2Warning, ImageCheck3Warning, ImageCheck4Warning, ImageCheck5Warning, ImageCheck6Warning, ImageCheck7Warning, ImageCheck8Warning,
                ImageCheck9Warning, ImageCheck10Warning, ImageCheck11Warning, ImageCheck12Warning, ImageCheck13Warning, ImageCheck14Warning, ImageCheck15Warning, ImageCheck16Warning,
                ImageCheck17Warning, ImageCheck18Warning, ImageCheck19Warning, ImageCheck20Warning, ImageCheck21Warning, ImageCheck22Warning, ImageCheck23Warning, ImageCheck24Warning };
            Image[] MyErrorImages = { ImageCheck1Error, ImageCheck2Error, ImageCheck3Error, ImageCheck4Error, ImageCheck5Error, ImageCheck6Error, ImageCheck7Error, ImageCheck8Error,
                ImageCheck9Error, ImageCheck10Error, ImageCheck11Error, ImageCheck12Error, ImageCheck13Error, ImageCheck14Error, ImageCheck15Error, ImageCheck16Error,
                ImageCheck17Error, ImageCheck18Error, ImageCheck19Error, ImageCheck20Error, ImageCheck21Error, ImageCheck22Error, ImageCheck23Error, ImageCheck24Error };
            Button[] MyButtons = { ButtonCheck1, ButtonCheck2, ButtonCheck3, ButtonCheck4, ButtonCheck5, ButtonCheck6, ButtonCheck7, ButtonCheck8,
                ButtonCheck9, ButtonCheck10, ButtonCheck11, ButtonCheck12, ButtonCheck13, ButtonCheck14, ButtonCheck15, ButtonCheck16,
                ButtonCheck17, ButtonCheck18, ButtonCheck19, ButtonCheck20, ButtonCheck21, ButtonCheck22, ButtonCheck23, ButtonCheck24 };
            Brush MyGreen = (Brush)new BrushConverter().ConvertFrom("#FFE8F5E8");
            Brush MyYellow = (Brush)new BrushConverter().ConvertFrom("#FFFFF6D5");
            Brush MyRed = (Brush)new BrushConverter().ConvertFrom("#FFFBE3E3");
            BitmapImage MyOK = new BitmapImage(new Uri("pack://application:,,,/OK.png"));
            BitmapImage MyWarning = new BitmapImage(new Uri("pack://application:,,,/Warning.png"));
            BitmapImage MyError = new BitmapImage(new Uri("pack://application:,,,/Error.png"));
            for (int i = 0; i < 24; i++)
            {
                double y = 84 + i * 21;
                Platziere(MyGreens[i], 1, 1, 4, y, 572, 20);
                Platziere(MyYellows[i], 1, 1, 4, y, 572, 20);
                Platziere(MyReds[i], 1, 1, 4, y, 572, 20);
                MyGreens[i].Fill = MyGreen;
                MyYellows[i].Fill = MyYellow;
                MyReds[i].Fill = MyRed;
                Platziere(MyNumbers[i], 1, 1, 8, y + 2, 16, 16);
                Platziere(MyNumbersForRed[i], 1, 1, 8, y + 2, 16, 16);
                Platziere(MyDescBoxes[i], 1, 1, 30, y + 2, 300, 0);
                Platziere(MyResultBoxes[i], 1, 1, 334, y + 2, 220, 0);
                Platziere(MyOKImages[i], 1, 1, 558, y + 2, 16, 16);
                Platziere(MyWarningImages[i], 1, 1, 558, y + 2, 16, 16);
                Platziere(MyErrorImages[i], 1, 1, 558, y + 2, 16, 16);
                MyOKImages[i].Source = MyOK;
                MyWarningImages[i].Source = MyWarning;
                MyErrorImages[i].Source = MyError;
                Platziere(MyButtons[i], 1, 1, 580, y, 120, 0);
                MyDescBoxes[i].IsReadOnly = true;
                MyResultBoxes[i].IsReadOnly = true;
                MyDescBoxes[i].BorderThickness = new Thickness(0);
                MyResultBoxes[i].BorderThickness = new Thickness(0);
                MyDescBoxes[i].Background = Brushes.Transparent;
                MyResultBoxes[i].Background = Brushes.Transparent;
            }

            // Admin-Buttons 1 - 6 mit "…" daneben, darunter die Buttons des Benutzers und der Speedtest
            Button[] MyAdminButtons = { Button1, Button2, Button3, Button4, Button5, Button6 };
            Button[] MyAddonButtons = { Button1Addon, Button2Addon, Button3Addon, Button4Addon, Button5Addon, Button6Addon };
            Button[] MyUserButtons = { ButtonUser1, ButtonUser2, ButtonUser3, ButtonUser4, ButtonUser5 };
            for (int i = 0; i < 6; i++)
            {
                Platziere(MyAdminButtons[i], 1, 2, 10, 6 + i * 26, 176, 0);
                Platziere(MyAddonButtons[i], 1, 2, 192, 6 + i * 26, 28, 0);
                MyAddonButtons[i].Content = "…";
            }
            for (int i = 0; i < 5; i++)
            {
                Platziere(MyUserButtons[i], 1, 2, 10, 200 + i * 26, 210, 0);
            }
            Platziere(RectangleWhiteMiddle, 1, 1, 0, 0, 712, 599);
            Platziere(RectangleWhiteRight, 1, 2, 0, 0, 230, 599);
            Platziere(RectanglePlaceholder1, 1, 2, 10, 6, 176, 20);
            Platziere(RectanglePlaceholder2, 1, 2, 10, 32, 176, 20);
            Platziere(RectanglePlaceholder3, 1, 2, 10, 58, 176, 20);
            Platziere(ButtonClipboard, 1, 2, 10, 170, 210, 0);
            Platziere(RectangleSeparator, 1, 2, 10, 330, 210, 1);
            Platziere(RectangleWhiteBox, 1, 2, 4, 336, 222, 130);
            Platziere(TextBoxSpeedtest, 1, 2, 10, 342, 190, 0);
            Platziere(ImageSpeedtestOK, 1, 2, 204, 343, 16, 16);
            ImageSpeedtestOK.Source = MyOK;
            Platziere(LabelDownload, 1, 2, 10, 364, 80, 0);
            Platziere(TextBoxSpeedtestDownload, 1, 2, 92, 368, 128, 0);
            Platziere(LabelUpload, 1, 2, 10, 390, 80, 0);
            Platziere(TextBoxSpeedtestUpload, 1, 2, 92, 394, 128, 0);
            Platziere(ButtonSpeedtestWhat, 1, 2, 10, 422, 210, 0);
            Platziere(RectangleWhiteBoxRight, 1, 2, 4, 470, 222, 100);

            // Tipp 1 zwischen Liste und Ergebnissen, Tipp 2 über den Admin-Buttons
            Platziere(ImageBubbleAdmin1, 1, 0, 250, 150, 300, 175);
            Platziere(TextBoxBubbleAdmin1, 1, 0, 260, 158, 280, 130);
            Platziere(TextBlockBubbleAdmin1, 1, 0, 260, 298, 120, 0);
            Grid.SetColumnSpan(ImageBubbleAdmin1, 2);
            Grid.SetColumnSpan(TextBoxBubbleAdmin1, 2);
            Grid.SetColumnSpan(TextBlockBubbleAdmin1, 2);
            Platziere(ImageBubbleAdmin2, 1, 2, 5, 6, 220, 160);
            Platziere(TextBoxBubbleAdmin2, 1, 2, 15, 14, 200, 110);
            TextBoxBubbleAdmin1.TextWrapping = TextWrapping.Wrap;
            TextBoxBubbleAdmin2.TextWrapping = TextWrapping.Wrap;
            // Die Blase füllt ihre ganze Fläche, so liegt sie wirklich über den Admin-Buttons
            ImageBubbleAdmin1.Stretch = Stretch.Fill;
            ImageBubbleAdmin2.Stretch = Stretch.Fill;

            // Fußzeile
            Platziere(RectangleLine2, 2, 0, 0, 0, 340, 1);
            Platziere(TextBoxPath, 2, 0, 6, 4, 330, 0);
            Platziere(TextBoxComputerUser, 2, 1, 4, 4, 300, 0);
            Platziere(TextBoxInfo, 2, 1, 310, 4, 396, 0);
            Platziere(MediaElementProgressDetails, 2, 2, 8, 4, 20, 20);
            Platziere(ImagePointsAuswahl, 2, 2, 202, 4, 20, 20);
            #endregion

            #region Ereignisse
            KeyDown += Window_KeyDown;
            Closing += Window_Closing;

            ListViewPC.SelectionChanged += ListViewPC_SelectionChanged;
            ListViewPC.PreviewMouseLeftButtonDown += ListViewPC_PreviewMouseLeftButtonDown;

            ImageRefresh.MouseUp += ImageRefresh_MouseUp;
            ImageRefresh.MouseEnter += ImageRefresh_MouseEnter;
            ImageRefresh.MouseLeave += ImageRefresh_MouseLeave;

            ButtonCheck1.Click += ButtonCheck1_Click;
            ButtonCheck2.Click += ButtonCheck2_Click;
            ButtonCheck3.Click += ButtonCheck3_Click;
            ButtonCheck4.Click += ButtonCheck4_Click;
            ButtonCheck5.Click += ButtonCheck5_Click;
            ButtonCheck6.Click += ButtonCheck6_Click;
            ButtonCheck7.Click += ButtonCheck7_Click;
            ButtonCheck8.Click += ButtonCheck8_Click;
            ButtonCheck9.Click += ButtonCheck9_Click;
            ButtonCheck10.Click += ButtonCheck10_Click;
            ButtonCheck11.Click += ButtonCheck11_Click;
            ButtonCheck12.Click += ButtonCheck12_Click;
            ButtonCheck13.Click += ButtonCheck13_Click;
            ButtonCheck14.Click += ButtonCheck14_Click;
            ButtonCheck15.Click += ButtonCheck15_Click;
            ButtonCheck16.Click += ButtonCheck16_Click;
            ButtonCheck17.Click += ButtonCheck17_Click;
            ButtonCheck18.Click += ButtonCheck18_Click;
            ButtonCheck19.Click += ButtonCheck19_Click;
            ButtonCheck20.Click += ButtonCheck20_Click;
            ButtonCheck21.Click += ButtonCheck21_Click;
            ButtonCheck22.Click += ButtonCheck22_Click;
            ButtonCheck23.Click += ButtonCheck23_Click;
            ButtonCheck24.Click += ButtonCheck24_Click;

            ButtonClipboard.Click += ButtonClipboard_Click;
            MediaElementProgressDetails.MediaEnded += MediaElementProgressDetails_MediaEnded;

            Button1.Click += Button1_Click;
            Button2.Click += Button2_Click;
            Button3.Click += Button3_Click;
            Button4.Click += Button4_Click;
            Button5.Click += Button5_Click;
            Button6.Click += Button6_Click;

            TextBoxFilter.TextChanged += TextBoxFilter_TextChanged;
            TextBoxFilter.MouseLeftButtonUp += TextBoxFilter_MouseLeftButtonUp;

            ImageFilter.MouseEnter += ImageRefresh_MouseEnter;
            ImageFilter.MouseLeave += ImageRefresh_MouseLeave;
            ImageFilter.MouseLeftButtonDown += ImageFilter_MouseLeftButtonDown;

            ImageX.MouseEnter += ImageRefresh_MouseEnter;
            ImageX.MouseLeave += ImageRefresh_MouseLeave;
            ImageX.MouseLeftButtonDown += ImageX_MouseLeftButtonDown;

            ImagePing.MouseEnter += ImageRefresh_MouseEnter;
            ImagePing.MouseLeave += ImageRefresh_MouseLeave;
            ImagePing.MouseLeftButtonDown += ImagePing_MouseLeftButtonDown;

            TextBoxPath.MouseDoubleClick += TextBoxPath_MouseDoubleClick;

            ImagePointsAuswahl.MouseUp += ImagePointsAuswahl_MouseUp;
            ImagePointsAuswahl.MouseEnter += ImagePointsAuswahl_MouseEnter;
            ImagePointsAuswahl.MouseLeave += ImagePointsAuswahl_MouseLeave;

            MenuItemHelp.Click += MenuItemHelp_Click;
            MenuItemEnhancement.Click += MenuItemEnhancement_Click;
            MenuItemAbout.Click += MenuItemAbout_Click;

            ImageBubbleAdmin1.MouseLeftButtonDown += ImageBubbleSpeedtest_MouseLeftButtonDown;

            TextBlockBubbleAdmin1.MouseEnter += Mouse_Hand;
            TextBlockBubbleAdmin1.MouseLeave += Mouse_Arrow;
            TextBlockBubbleAdmin1.MouseLeftButtonDown += TextBlockBubbleAdmin1_MouseLeftButtonDown;

            Button1Addon.Click += Button1Addon_Click;
            Button2Addon.Click += Button2Addon_Click;
            Button3Addon.Click += Button3Addon_Click;
            Button4Addon.Click += Button4Addon_Click;
            Button5Addon.Click += Button5Addon_Click;
            Button6Addon.Click += Button6Addon_Click;

            ButtonSpeedtestWhat.Click += ButtonSpeedtestWhat_Click;
            ImageBubbleAdmin2.MouseLeftButtonDown += ImageBubbleAdmin2_MouseLeftButtonDown;

            ImageGridMenu.MouseEnter += ImageCheckIcon_MouseEnter;
            ImageGridMenu.MouseLeave += ImageCheckIcon_MouseLeave;
            ImageGridMenu.MouseLeftButtonDown += ImageGridMenu_MouseLeftButtonDown;

            MenuItemRunPcCheck.Click += MenuItemRunPcCheck_Click;
            MenuItemRunAdmin.Click += MenuItemRunAdmin_Click;
            MenuItemRunDesigner.Click += MenuItemRunDesigner_Click;
            #endregion
        }

        /// <summary>
        /// Names the element, aligns it top left and appends it to MyGrid's children. No row or
        /// column is set here, so every element sits in the grid's first row and column unless its
        /// position is set elsewhere (Platziere).
        /// </summary>
        private T Add<T>(T element, string name) where T : FrameworkElement
        {
            element.Name = name;
            // Left/Top alignment makes the margins set by Platziere act as offsets from the cell's
            // top-left corner; elements that are later switched to Right or Stretch measure from
            // another edge instead.
            element.HorizontalAlignment = HorizontalAlignment.Left;
            element.VerticalAlignment = VerticalAlignment.Top;
            // A later child draws over earlier ones when their ZIndex is equal, which is why the
            // order of Add calls in InitializeComponent matters.
            MyGrid.Children.Add(element);
            return element;
        }

        /// <summary>
        /// Puts the element into a cell of MyGrid, left and top from the cell's corner, with its
        /// width; a height of 0 keeps the element's own height.
        /// </summary>
        private void Platziere(FrameworkElement element, int row, int column, double left, double top, double width, double height)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            // Right and bottom margins are 0, and the alignment comes from Add. For example, the
            // bar of Check3 gets Margin(4, 126, 0, 0), because 84 + 2 * 21 = 126. Code that later
            // sets a Right alignment has to overwrite this margin, as is done for ImagePing and
            // the filter controls.
            element.Margin = new Thickness(left, top, 0, 0);
            // The width is always set as a fixed value, so an element placed here no longer
            // stretches with its column.
            element.Width = width;
            // A height of 0 or less leaves Height untouched, so text boxes, labels and buttons
            // keep their automatic height.
            if (height > 0) { element.Height = height; }
        }
    }
}
