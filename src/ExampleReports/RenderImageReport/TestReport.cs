/*
 * Builds a one-page portfolio summary as a C1PrintDocument. BuildReport is the override the base
 * report class calls: it sets page margins, a header and a footer on the page layout, adds the
 * single body area made by CreatePage1, and then publishes the document through FinishedReport.
 * CreatePage1 builds the page by nesting RenderTables inside table cells: an objective block, a
 * holdings table beside a returns and risk summary, category and sector lists side by side, and a
 * closing disclaimer. Page content comes from literals and lists built inline, plus the current
 * date and a logo loaded from the working directory. IsGeneratingReport is set on entry and
 * cleared at the end, so a second BuildReport call made while it is set returns without doing
 * anything.
 */
using System;
using System.Collections.Generic;
using C1.C1Preview;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using System.Windows.Media;
using System.Windows;

namespace RenderImageExample
{
    /// <summary>
    /// Report whose output is a printable C1PrintDocument left in FinishedReport; XLSX output is
    /// switched off in the constructor and refused in BuildXLSXReport.
    /// </summary>
    public class TestReport : BaseReport
    {
        #region Members

        double OneYearStandardDeviation;
        double ThreeYearStandardDeviation;
        double FiveYearStandardDeviation;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Sets the capability flags the base report reads: printing and PDF export are on, XLSX is
        /// off.
        /// </summary>
        public TestReport()
        {
            CanPrint = true;
            HasPDFOutput = true;
            // Keep this false while BuildXLSXReport throws NotSupportedException; turning it on
            // would offer an export that fails.
            HasXLSXOutput = false;
        }

        #endregion Constructor

        #region Report Initialization

        /// <summary>
        /// Steps run in a fixed order: guard, status, page layout (settings, header, footer), body,
        /// then publishing the document. The layout is fully set before the body is added.
        /// </summary>
        protected override void BuildReport()
        {
            // Kill any duplicate calls
            if (this.IsGeneratingReport) return;
            // The flag is raised before any work starts and is lowered only after FinishedReport
            // is assigned, so anything that sees it lowered also sees the finished document.
            this.IsGeneratingReport = true;
            
            // Name and StatusMessage are base-class properties set before building, so the status
            // reads "Working..." for the whole build.
            this.Name = "PortfolioTearSheet_Tactical";
            this.StatusMessage = "Working...";

            // Create the C1PrintDocument
            var document = new C1PrintDocument();
            // Clear is called on a freshly constructed document, so the body starts empty before
            // the page content is added.
            document.Clear();


            // Configure Page Settings
            PageLayout pl = new PageLayout();
            // Margins and orientation come from ConfigurePageSettings; header and footer are built
            // on every call, and both load the logo file from disk.
            pl.PageSettings = ConfigurePageSettings();

            // Set Header
            pl.PageHeader = CreateHeader();
            // The header and footer sit on the page layout, not in the body tree, so they frame
            // the page content that CreatePage1 returns.
            pl.PageFooter = CreateFooter();

            // Set page layout
            document.PageLayout = pl;

            RenderEmpty empty = new RenderEmpty();
            empty.BreakAfter = BreakEnum.Page;

            // The whole body is the one RenderArea from CreatePage1; every section of the page is
            // a child of that area.
            document.Body.Children.Add( CreatePage1() );

            #region Finish Report

            // Status is updated before FinishedReport is assigned, so the finished message is
            // already in place when the document appears.
            this.StatusMessage = "Report Finished";

            // Assign the document to the FinishedReport property.
            this.FinishedReport = document;
            // Cleared last; any new BuildReport call is accepted from this point on.
            this.IsGeneratingReport = false;
            #endregion
        }

        /// <summary>
        /// XLSX output is not built for this report, which matches HasXLSXOutput being false in the
        /// constructor.
        /// </summary>
        protected override void BuildXLSXReport()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No UI options are configured; the override exists only to satisfy the base class.
        /// </summary>
        protected override void ConfigureUI()
        {
        }

        #endregion

        /// <summary>
        /// Header is a 5-row by 3-column grid on the dark blue band. The column widths 30 + 570 +
        /// 220 add up to 820, the same total used by every top-level table on the page. Column 0 is
        /// a left margin, column 1 holds two lines of text, and column 2 holds the logo.
        /// </summary>
        protected override RenderObject CreateHeader()
        {
            RenderTable rtHeader = new RenderTable();
            rtHeader.CellStyle.Spacing.All = new Unit(1, UnitTypeEnum.Pixel);
            rtHeader.Style.BackColor = CustomColors.DARK_BLUE;
            rtHeader.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtHeader.Cols[0].Width = 30;
            rtHeader.Cols[1].Width = 570;
            rtHeader.Cols[2].Width = 220;

            // Row heights 0.2, 0.3, 0.06, 0.3 and 0.2 put the title (row 1) and the date line (row
            // 3) between padding rows, with a thin 0.06 gap between them; the total is 1.06.
            rtHeader.Rows[0].Height = 0.2;
            rtHeader.Rows[1].Height = 0.3;
            // 6.0 / 100 evaluates to 0.06, giving the thin gap row between the two text lines.
            rtHeader.Rows[2].Height = 6.0 / 100;
            rtHeader.Rows[3].Height = 0.3;
            rtHeader.Rows[4].Height = 0.2;

            TableCell cell;

            // Header (line one)
            cell = rtHeader.Cells[1, 1];
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 15;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextColor = Colors.White;
            cell.Text = @"The Portfolio Name";

            cell = rtHeader.Cells[3, 1];
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextColor = Colors.White;
            // Uses today's date at build time, without the time part, formatted year-month-day;
            // every build restamps the header.
            cell.Text = string.Format("As-of Date: {0:yyyy-MM-dd}", DateTime.Now.Date);

            // Logo
            string fileName = System.Environment.CurrentDirectory + @"\Trilogy_Light.png";
            // The path is the process working directory joined with a backslash, and
            // Image.FromFile throws if the file is absent, so the logo must be present there
            // before any build or the header (and the whole report) fails.
            System.Drawing.Image logo = System.Drawing.Image.FromFile(fileName);        
            cell = rtHeader.Cells[0, 2];
            // Spanning all 5 rows makes the logo cover the full height of the right-hand column
            // next to both text lines.
            cell.SpanRows = 5;
            cell.Image = logo;

            cell = rtHeader.Cells[1, 2];
            cell.SpanCols = 2;
            

            return rtHeader;
        }

        /// <summary>
        /// Footer is a 4-row by 4-column grid on the dark blue band, with widths 30 + 220 + 540 +
        /// 30 = 820 to match the header. Every row is 0.2 high, for a total of 0.8.
        /// </summary>
        protected override RenderObject CreateFooter()
        {
            RenderTable rtFooter = new RenderTable();
            rtFooter.CellStyle.Spacing.All = new Unit(1, UnitTypeEnum.Pixel);
            rtFooter.Style.BackColor = CustomColors.DARK_BLUE;
            rtFooter.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtFooter.Cols[0].Width = 30;
            rtFooter.Cols[1].Width = 220;
            rtFooter.Cols[2].Width = 540;
            rtFooter.Cols[3].Width = 30;

            rtFooter.Rows[0].Height = 0.2;
            rtFooter.Rows[1].Height = 0.2;
            rtFooter.Rows[2].Height = 0.2;
            rtFooter.Rows[3].Height = 0.2;

            // Logo
            string fileName = System.Environment.CurrentDirectory + @"\Trilogy_Light.png";
            System.Drawing.Image logo = System.Drawing.Image.FromFile(fileName);
            // The logo sits at the top-left cell and spans 2 columns and all 4 rows, so it fills
            // columns 0 and 1 (30 + 220 = 250 wide). The text therefore goes in column 2, and
            // column 3 is a right margin.
            TableCell cell = rtFooter.Cells[0, 0];
            cell.Image = logo;
            cell.SpanCols = 2;
            cell.SpanRows = 4;

            // Footer (line two)
            cell = rtFooter.Cells[1, 2];
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 11;
            // DashStyle here is the System.Drawing.Drawing2D enum through the alias in the using
            // block, because System.Windows.Media also defines a DashStyle. The white lines on
            // this cell (left, right, top) and on the next one (left, right, bottom) together draw
            // one box around both footer lines.
            cell.Style.GridLines.Left = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.GridLines.Right = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.GridLines.Top = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.White;
            cell.Text = @"For Professional Use Only";


            // Footer (line three)
            cell = rtFooter.Cells[2, 2];
            // The second footer line is bold at size 9, set apart from the size-11 line above it.
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 9;
            cell.Style.GridLines.Bottom = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.GridLines.Left = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.GridLines.Right = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.White;
            cell.Text = @"Intended for educational use only. Not for use with the public.";

            return rtFooter;
        }

        /// <summary>
        /// Sets 0.25 inch margins on all four sides and portrait orientation; BuildReport places
        /// these settings on the page layout before the header and footer.
        /// </summary>
        C1PageSettings ConfigurePageSettings()
        {
            var pageSettings = new C1PageSettings();

            // Configure the page
            pageSettings.BottomMargin = new Unit(0.25, UnitTypeEnum.Inch);
            pageSettings.LeftMargin = new Unit(0.25, UnitTypeEnum.Inch);
            pageSettings.RightMargin = new Unit(0.25, UnitTypeEnum.Inch);
            pageSettings.TopMargin = new Unit(0.25, UnitTypeEnum.Inch);
            pageSettings.Landscape = false; 

            return pageSettings;
        }

        /// <summary>
        /// Returns one RenderArea whose children appear in the order they are added: the objective
        /// block, the holdings and summary row, the category and sector lists, and the disclaimer.
        /// Each section is a RenderTable, and inner tables are placed inside cells through
        /// Cell.Area.Children.
        /// </summary>
        RenderObject CreatePage1()
        {
            RenderArea raMain = new RenderArea();
            TableCell cell; 

            // Begin Investment Objectives 
            RenderTable rtMarketingText = new RenderTable();
            rtMarketingText.CellStyle.Spacing.All = new Unit(1, UnitTypeEnum.Pixel);
            rtMarketingText.Style.BackColor = Colors.White;
            rtMarketingText.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtMarketingText.Rows[0].Height = 0.2;
            rtMarketingText.Rows[2].Height = 0.1;

            // Header (line one)
            cell = rtMarketingText.Cells[1, 0];
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            // The heading is dark blue bold text on white, the same style as the other section
            // headings below.
            cell.Text = "INVESTMENT OBJECTIVE";

            TableCell labelTop_text;
            labelTop_text = rtMarketingText.Cells[3, 0];
            labelTop_text.Style.FontName = "Gotham Book";
            labelTop_text.Style.FontSize = 10;
            labelTop_text.Style.LineSpacing = 120;
            labelTop_text.Style.TextAlignHorz = AlignHorzEnum.Left;
            labelTop_text.Style.TextColor = CustomColors.DARK_BLUE;
            // Row 3 holds the body text, left-aligned with wider line spacing than the heading.
            labelTop_text.Text = "Marketing text";

            raMain.Children.Add(rtMarketingText);
            // End Investment Objectives


            #region Middle Section

            // Table to hold both tables
            RenderTable allTables = new RenderTable();
            // Outer row for the middle of the page: column 0 (540) holds current holdings, column
            // 1 (10) is a gutter, and column 2 (270) holds the summary box; 540 + 10 + 270 = 820.
            allTables.Cols[0].Width = 540;
            allTables.Cols[1].Width = 10;
            allTables.Cols[2].Width = 270; 


            // Current Holdings Table
            RenderTable rtCurrentHoldings = new RenderTable();
            rtCurrentHoldings.Style.BackColor = Colors.White;
            rtCurrentHoldings.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtCurrentHoldings.Rows[0].Height = 0.2;
            rtCurrentHoldings.Rows[2].Height = 0.1;

            // Header (line one)
            cell = rtCurrentHoldings.Cells[1, 0];
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Bottom;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Text = "CURRENT HOLDINGS";

            // Holdings grid of 9 rows by 3 columns: a header row plus up to 8 data rows. Its
            // widths are 65 + 395 + 85 = 545, for ticker label, description and weighting, with
            // light grey lines around every cell.
            RenderTable rtQty = new RenderTable();
            rtQty.CellStyle.Spacing.Left = new Unit(1, UnitTypeEnum.Point);
            rtQty.Style.GridLines.All = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.LightGray, DashStyle.Solid);

            rtQty.Cols[0].Width = 65;
            rtQty.Cols[1].Width = 395;
            rtQty.Cols[2].Width = 85;

            rtQty.Rows[0].Height = 0.2;
            rtQty.Rows[1].Height = 0.2;
            rtQty.Rows[2].Height = 0.2;
            rtQty.Rows[3].Height = 0.2;
            rtQty.Rows[4].Height = 0.2;
            rtQty.Rows[5].Height = 0.2;
            rtQty.Rows[6].Height = 0.2;
            rtQty.Rows[7].Height = 0.2;
            rtQty.Rows[8].Height = 0.2;

            cell = rtQty.Cells[0, 0];
            // The ticker header cell alone uses a solid dark blue fill with white text; the other
            // header cells use the 20% teal fill.
            cell.Style.BackColor = CustomColors.DARK_BLUE;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.LineSpacing = 11;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "TICKER";

            cell = rtQty.Cells[0, 1];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "DESCRIPTIONS";

            cell = rtQty.Cells[0, 2];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            // The asterisk in this header points to the red asterisk at the start of the bottom
            // disclaimer.
            cell.Text = "Weightings*";

            // Seven descriptions fill data rows 1 to 7; the table has room for 8.
            List<string> sTickerText = new List<string>();
            sTickerText.Add("Ticker A");
            sTickerText.Add("Ticker B");
            sTickerText.Add("Ticker C");
            sTickerText.Add("Ticker D");
            sTickerText.Add("Ticker E");
            sTickerText.Add("Ticker F");
            sTickerText.Add("Ticker G");
            
            // Row i shows list item i - 1. With 7 items, rows 1 to 7 are filled; at i = 8 the
            // check 7 >= 7 skips the row, so row 8 keeps its height but stays blank.
            for (int i = 1; i < 9; i++)
            {
                // This bound check is what lets the list be shorter than the table without an
                // index error; a list with more than 8 items would be cut off at 8.
                if (i - 1 >= sTickerText.Count) continue;
            
                cell = rtQty.Cells[i, 0];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontBold = true;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 8;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Center;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                // The label comes from the row number, not the list, so the rows read FUND1 to
                // FUND7.
                cell.Text = "FUND" + i.ToString();

                cell = rtQty.Cells[i, 1];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Left;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                cell.Text = sTickerText[i - 1];

                cell = rtQty.Cells[i, 2];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Center;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                // Every filled row shows the same fixed weighting text.
                cell.Text = "11.11%";
            }


            // Nesting order: the grid goes into row 3 of the holdings section, and that section
            // goes into the left cell of the outer row.
            rtCurrentHoldings.Cells[3, 0].Area.Children.Add(rtQty);
            allTables.Cells[0,0].Area.Children.Add(rtCurrentHoldings);

            // Summary box with two columns, 165 + 105 = 270, which matches column 2 of the outer
            // row it is placed in.
            RenderTable rtInfoBox = new RenderTable();
            rtInfoBox.Style.BackColor = Colors.White;
            rtInfoBox.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtInfoBox.Cols[0].Width = 165;
            rtInfoBox.Cols[1].Width = 105;

            rtInfoBox.Rows[0].Height = 0.2;
            rtInfoBox.Rows[2].Height = 0.1;

            // Header (line one)
            cell = rtInfoBox.Cells[1, 0];
            // The heading spans both columns and holds a small nested table instead of Text. This
            // lets the trailing asterisk be red while the label stays dark blue.
            cell.SpanCols = 2;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Bottom;
            cell.Style.TextColor = CustomColors.DARK_BLUE;

            RenderTable innerCells;
            innerCells = new RenderTable();
            // The label column (102) and the asterisk column (3) add up to 105.
            innerCells.Cols[0].Width = 102;
            innerCells.Cols[1].Width = 3;
            innerCells.Cells[0, 0].Text = "BACKTESTED/SIMULATED DATA";
            innerCells.Cells[0, 1].Style.TextColor = Colors.Red;
            innerCells.Cells[0, 1].Text = "*";
            cell.Area.Children.Add(innerCells);

            cell = rtInfoBox.Cells[1, 1];
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Bottom;
            // The date cell uses a month/day/year format, unlike the year-month-day format in the
            // page header.
            cell.Text = string.Format("{0:MM/dd/yyyy}", DateTime.Now.Date);

            // Returns and risk grid of 8 rows by 4 columns, widths 50 + 90 + 50 + 90 = 280. Rows 0
            // to 2 are two side-by-side pairs of year and return; row 3 is a spacer; row 4 is a
            // banner; row 5 holds risk headings; rows 6 and 7 hold risk values.
            RenderTable rtYearly = new RenderTable();
            rtYearly.CellStyle.Spacing.Left = new Unit(1, UnitTypeEnum.Point);
            rtYearly.Style.GridLines.All = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.LightGray, DashStyle.Solid);

            rtYearly.Cols[0].Width = 50;
            rtYearly.Cols[1].Width = 90;
            rtYearly.Cols[2].Width = 50;
            rtYearly.Cols[3].Width = 90;

            // Rows 0 and 4, the two heading bands, are 0.3 high; all the other rows are 0.2.
            rtYearly.Rows[0].Height = 0.3;
            rtYearly.Rows[1].Height = 0.2;
            rtYearly.Rows[2].Height = 0.2;
            rtYearly.Rows[3].Height = 0.2;
            rtYearly.Rows[4].Height = 0.3;
            rtYearly.Rows[5].Height = 0.2;
            rtYearly.Rows[6].Height = 0.2;
            rtYearly.Rows[7].Height = 0.2;

            cell = rtYearly.Cells[0, 0];
            // Year headers use solid teal with white text, while the return headers next to them
            // use the 20% teal fill with dark text, alternating across the four columns.
            cell.Style.BackColor = CustomColors.TEAL;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 7;
            cell.Style.LineSpacing = 110;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Year";

            cell = rtYearly.Cells[0, 1];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Style.FlowAlign = FlowAlignEnum.RightBaseline;
            cell.Text = "Simulated Returns";

            cell = rtYearly.Cells[0, 2];
            cell.Style.BackColor = CustomColors.TEAL;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Year";

            cell = rtYearly.Cells[0, 3];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontBold = true;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Simulated Returns";

            // The left pair (columns 0 and 1) holds the first two year rows, and the right pair
            // (columns 2 and 3) holds the next two. Years and returns are fixed strings.
            cell = rtYearly.Cells[1, 0];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;                
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "2015";

            cell = rtYearly.Cells[1, 1];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.Black;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "32.4%";

            cell = rtYearly.Cells[2, 0];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "2016";

            cell = rtYearly.Cells[2, 1];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.Black;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "21.8%";

            // Rows 1 and 2 are reused for the right-hand pair, so four years fit in two rows.
            cell = rtYearly.Cells[1, 2];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "2017";

            cell = rtYearly.Cells[1, 3];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.Black;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "68.5%";

            cell = rtYearly.Cells[2, 2];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "2018";

            cell = rtYearly.Cells[2, 3];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.Black;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "12.9%";

            // A blank spacer across all 4 columns. Its white left and right lines cover the grey
            // grid edges, so the gap looks like a break between two boxes.
            cell = rtYearly.Cells[3, 0];
            cell.SpanCols = 4;
            cell.Style.BackColor = Colors.White;
            cell.Style.GridLines.Left = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Style.GridLines.Right = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.White, DashStyle.Solid);
            cell.Text = "";

            // The banner spans all 4 columns and starts the risk section of the grid.
            cell = rtYearly.Cells[4, 0];
            cell.SpanCols = 4;
            cell.Style.BackColor = CustomColors.TEAL;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "PORTFOLIO SUMMARY";

            // The empty teal cell continues the heading band over the row-label column.
            cell = rtYearly.Cells[5, 0];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Text = "";

            // Standard Deviation spans columns 1 and 2, so the value cells in rows 6 and 7 also
            // span 2 columns to stay under it; Beta keeps column 3.
            cell = rtYearly.Cells[5, 1];
            cell.SpanCols = 2;
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Standard Deviation";

            cell = rtYearly.Cells[5, 3];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Beta";

            cell = rtYearly.Cells[6, 0];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Year 1";

            cell = rtYearly.Cells[6, 1];
            cell.SpanCols = 2;
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "3.05%";

            cell = rtYearly.Cells[6, 3];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            // The beta cell for the first row is left empty.
            cell.Text = string.Empty;

            cell = rtYearly.Cells[7, 0];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "Year 3";

            cell = rtYearly.Cells[7, 1];
            cell.SpanCols = 2;
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "4.55%";

            cell = rtYearly.Cells[7, 3];
            cell.Style.BackColor = Colors.White;
            cell.Style.FontBold = false;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 7;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "3.23";

            // The nested grid is placed in row 3, and the cell then spans both columns so the grid
            // gets the box's full 270 width.
            rtInfoBox.Cells[3, 0].Area.Children.Add(rtYearly);
            rtInfoBox.Cells[3, 0].SpanCols = 2;
            // The finished box goes into column 2 of the outer row, to the right of the 10-wide
            // gutter.
            allTables.Cells[0, 2].Area.Children.Add(rtInfoBox);

            

            raMain.Children.Add(allTables);

            // Begin Inner Info Boxes
            RenderTable innerInfoTable = new RenderTable();
            innerInfoTable.Cols[0].Width = 405;
            innerInfoTable.Cols[1].Width = 10;
            innerInfoTable.Cols[2].Width = 405;

            // Available Holdings Table
            RenderTable rtAvailableHoldings = new RenderTable();
            rtAvailableHoldings.Style.BackColor = Colors.White;
            rtAvailableHoldings.Style.TextAlignHorz = AlignHorzEnum.Center;

            rtAvailableHoldings.Rows[0].Height = 0.2;
            rtAvailableHoldings.Rows[2].Height = 0.1;

            // Header (line one)
            cell = rtAvailableHoldings.Cells[1, 0];
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Bottom;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Text = "AVAILABLE HOLDINGS";

            // Category grid of 15 rows by 2 columns, widths 55 + 350 = 405, matching its column in
            // the lower table.
            RenderTable rtQty2 = new RenderTable();
            rtQty2.CellStyle.Spacing.Left = new Unit(1, UnitTypeEnum.Point);
            rtQty2.Style.GridLines.All = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.LightGray, DashStyle.Solid);

            rtQty2.Cols[0].Width = 55;
            rtQty2.Cols[1].Width = 350;

            rtQty2.Rows[0].Height = 0.2;
            rtQty2.Rows[1].Height = 0.2;
            rtQty2.Rows[2].Height = 0.2;
            rtQty2.Rows[3].Height = 0.2;
            rtQty2.Rows[4].Height = 0.2;
            rtQty2.Rows[5].Height = 0.2;
            rtQty2.Rows[6].Height = 0.2;
            rtQty2.Rows[7].Height = 0.2;
            rtQty2.Rows[8].Height = 0.2;
            rtQty2.Rows[9].Height = 0.2;
            rtQty2.Rows[10].Height = 0.2;
            rtQty2.Rows[11].Height = 0.2;
            rtQty2.Rows[12].Height = 0.2;
            rtQty2.Rows[13].Height = 0.2;
            rtQty2.Rows[14].Height = 0.2;

            cell = rtQty2.Cells[0, 0];
            cell.Style.BackColor = CustomColors.DARK_BLUE;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.LineSpacing = 11;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "QTY";

            cell = rtQty2.Cells[0, 1];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "CATEGORIES";

            // Twelve categories for data rows 1 to 13.
            List<string> sCatList = new List<string>();
            sCatList.Add("Category A");            
            sCatList.Add("Category B");
            sCatList.Add("Category C");
            sCatList.Add("Category D");
            sCatList.Add("Category E");
            sCatList.Add("Category F");
            sCatList.Add("Category G");
            sCatList.Add("Category H");
            sCatList.Add("Category I");
            sCatList.Add("Category J");
            sCatList.Add("Category K");
            sCatList.Add("Category L");

            // Rows 1 to 12 are filled from the 12 categories; at i = 13, 12 >= 12 skips the row.
            // Row 14 has a height but is outside the loop, so rows 13 and 14 stay blank.
            for (int i = 1; i < 14; i++)
            {
                if (i - 1 >= sCatList.Count) continue;

                cell = rtQty2.Cells[i, 0];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontBold = true;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Center;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                // The number is the row index plus 3, so the categories are numbered 4 to 15.
                cell.Text = (i + 3).ToString();

                cell = rtQty2.Cells[i, 1];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Left;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                cell.Text = sCatList[i - 1];

            }

            // SECTORS portion

            RenderTable rtLower = new RenderTable();
            rtLower.CellStyle.Spacing.Left = new Unit(1, UnitTypeEnum.Point);
            rtLower.Style.GridLines.All = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.LightGray, DashStyle.Solid);

            rtLower.Cols[0].Width = 55;
            rtLower.Cols[1].Width = 350;

            rtLower.Rows[0].Height = 0.2;
            rtLower.Rows[1].Height = 0.2;
            rtLower.Rows[2].Height = 0.2;
            rtLower.Rows[3].Height = 0.2;
            rtLower.Rows[4].Height = 0.2;
            rtLower.Rows[5].Height = 0.2;
            rtLower.Rows[6].Height = 0.2;
            rtLower.Rows[7].Height = 0.2;
            rtLower.Rows[8].Height = 0.2;
            rtLower.Rows[9].Height = 0.2;
            rtLower.Rows[10].Height = 0.2;
            rtLower.Rows[11].Height = 0.2;
            rtLower.Rows[12].Height = 0.2;
            rtLower.Rows[13].Height = 0.2;
            rtLower.Rows[14].Height = 0.2;

            cell = rtLower.Cells[0, 0];
            cell.Style.BackColor = CustomColors.DARK_BLUE;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.LineSpacing = 11;
            cell.Style.TextColor = Colors.White;
            cell.Style.TextAlignHorz = AlignHorzEnum.Center;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "QTY";

            cell = rtLower.Cells[0, 1];
            cell.Style.BackColor = CustomColors.TEAL_20PCT;
            cell.Style.FontBold = true;
            cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
            cell.Style.FontSize = 8;
            cell.Style.TextColor = CustomColors.DARK_BLUE;
            cell.Style.TextAlignHorz = AlignHorzEnum.Left;
            cell.Style.TextAlignVert = AlignVertEnum.Center;
            cell.Text = "SECTORS";

            // Ten entries, all with the same label text.
            List<string> sSectorList = new List<string>();
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");
            sSectorList.Add("Sector A");


            // With 10 entries, rows 1 to 10 are filled and i = 11 to 13 are skipped; the numbers
            // run from 4 to 13, and rows 11 to 14 stay blank.
            for (int i = 1; i < 14; i++)
            {
                if (i - 1 >= sSectorList.Count) continue;

                cell = rtLower.Cells[i, 0];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontBold = true;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Center;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                cell.Text = (i + 3).ToString();

                cell = rtLower.Cells[i, 1];
                cell.Style.BackColor = Colors.White;
                cell.Style.FontName = CustomFontNames.GOTHAM_BOOK;
                cell.Style.FontSize = 7;
                cell.Style.TextColor = CustomColors.DARK_BLUE;
                cell.Style.TextAlignHorz = AlignHorzEnum.Left;
                cell.Style.TextAlignVert = AlignVertEnum.Center;
                cell.Text = sSectorList[i - 1];                

            }

            // The heading goes in row 0 over the left column only; row 1 places the category grid
            // left and the sector grid right of the gutter. The sector grid carries its own header
            // row instead of a separate heading.
            innerInfoTable.Cells[0, 0].Area.Children.Add(rtAvailableHoldings);
            innerInfoTable.Cells[1, 0].Area.Children.Add(rtQty2);
            innerInfoTable.Cells[1, 2].Area.Children.Add(rtLower);
            raMain.Children.Add(innerInfoTable);

            #endregion

            #region Bottom Component 
            //* The portfolio and model performance ..
            RenderTable rtBottomDisclaimer = new RenderTable();
            rtBottomDisclaimer.Cols[0].Width = 20;
            rtBottomDisclaimer.Cols[1].Width = 780;
            rtBottomDisclaimer.Cols[2].Width = 20;

            rtBottomDisclaimer.Rows[0].Height = 0.2;

            // The red asterisk is right-aligned against the text column, matching the asterisks on
            // the weighting and simulated data labels above.
            cell = rtBottomDisclaimer.Cells[1, 0];
            cell.Style.FontName = CustomFontNames.MINION_PRO;
            cell.Style.FontSize = 11;
            cell.Style.TextAlignHorz = AlignHorzEnum.Right;
            cell.Style.TextColor = Colors.Red;
            cell.Text = "*";

            cell = rtBottomDisclaimer.Cells[1, 1];
            cell.Style.FontName = CustomFontNames.MINION_PRO;
            cell.Style.FontSize = 8;
            // A thin light grey top line separates the disclaimer from the tables above it.
            cell.Style.GridLines.Top = new LineDef(new Unit(0.3, UnitTypeEnum.Point), Colors.LightGray, DashStyle.Solid);
            cell.Text = @"THE PORTFOLIO AND MODEL PERFORMANCE PRESENTED ABOVE IS HYPOTHETICAL PERFORMANCE INFORMATION. The performance information DOES NOT REPRESENT THE RESULTS OF ACTUAL TRADING using client funds, but is the result of the application of the technology to models and portfolios assembled after the fact. The performance information does not reflect the impact of the many risks-including sociopolitical, market, economic-which may have affected a financial professional's decision making. The technology utilizes financial instruments such as exchange traded funds and mutual funds, all of which bear a variety of risks. These risks include, but are not limited to, liquidity risk, market risk, economic risk, credit risk, interest rate risk, among others. All investors should read carefully a fund's prospectus for a more complete understanding of the fund's risks. Further, the performance does not reflect the deduction of advisory fees or transaction costs normally associated with investment advisory programs. Any investment in securities has the potential for loss as well as for profit.";
            raMain.Children.Add(rtBottomDisclaimer);
            #endregion

            // The caller adds this area to the document body; nothing here touches the page
            // layout.
            return raMain;
        }

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="width">The width to resize to.</param>
        /// <param name="height">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            // The destination rectangle covers the whole new bitmap. The full source is drawn into
            // it, so the aspect ratio is not kept: a 200×100 image resized to 50×50 is shrunk 4
            // times horizontally and 2 times vertically.
            var destRect = new System.Drawing.Rectangle(0, 0, width, height);
            var destImage = new System.Drawing.Bitmap(width, height);

            // Copies the source DPI so the resized bitmap keeps the same resolution metadata.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                // SourceCopy replaces destination pixels instead of blending with them, so
                // transparent source pixels stay transparent in the new bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling gives the interpolator reflected pixels past the source
                    // edges, which stops the edges from fading into a border when scaled.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, wrapMode);
                }
            }

            // Returns a new Bitmap that the caller owns and must dispose; the source image is not
            // disposed here.
            return destImage;
        }

        /// <summary>
        /// Color here is System.Windows.Media.Color, since the System.Drawing namespace itself is
        /// not imported. FromRgb creates fully opaque colours.
        /// </summary>
        static class CustomColors
        {
            public static readonly Color CYAN = Color.FromRgb(0, 255, 255);
            public static readonly Color DARK_BLUE = Color.FromRgb(37, 55, 70);
            public static readonly Color TEAL = Color.FromRgb(0, 115, 152);
            /// <summary>
            /// An alpha of 50 out of 255 is about 20% opacity (50 / 255 ≈ 0.196), so on the white
            /// cells this shows as a light teal tint.
            /// </summary>
            public static readonly Color TEAL_20PCT = Color.FromArgb(50, 0, 115, 152);
        }

        /// <summary>
        /// Font family names used by the cell styles; changing a value here restyles every cell
        /// that refers to the constant.
        /// </summary>
        static class CustomFontNames
        {
            public static readonly string GOTHAM_BOOK = "Gotham";
            public static readonly string MINION_PRO = "Minon Pro";
        }
    }
}
