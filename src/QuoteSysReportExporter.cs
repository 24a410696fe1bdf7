/*
 * Builds a PDF with MigraDocCore from a saved report definition, its matching forms and their
 * sales items, and saves it to a file. SavePDF sets up styles and a letter-size section, fills a
 * criteria table in a frame at the top through PrintInfo, and appends the results table through
 * PrintResults. PrintResults writes one row per form, adds rows for item numbers and descriptions
 * looked up in salesItems by form id, and ends with the summed sale total. Any exception during
 * the build is caught, and its message is handed back through errorStr with a false result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    public class QuoteSysReportExporter
    {
        // define our constants
        private static Unit PAGE_WIDTH = Unit.FromInch( 8.5 );
        /// <summary>
        /// PrintResults splits 7.5in of width in portrait and 10in in landscape, the 8.5in and 11in
        /// sides less two 0.5in margins.
        /// </summary>
        private static Unit PAGE_HEIGHT = Unit.FromInch( 11.0 );
        private static Unit TOP_MARGIN = Unit.FromInch( 0.5 );
        private static Unit SIDE_MARGIN = Unit.FromInch( 0.5 );
        /// <summary>
        /// Names of the styles that SetUpStyles adds; tables and paragraphs refer to them by these
        /// strings.
        /// </summary>
        private const string STYLE_INFO = "Info";
        private const string STYLE_ITEMS_TABLE = "Table";
        private const string STYLE_TYPE = "Type";

        /// <summary>
        /// Returns true on success, or false with the exception message in errorStr; no exception
        /// leaves the method, including one from a missing salesItems entry.
        /// </summary>
        public static bool SavePDF( string filename, ReportInfo report, List<FormInfo> forms, Dictionary<int, List<SalesItemInfo>> salesItems, CompanyInfo company, SalesmanInfo salesman, out string errorStr )
        {
            bool ret = true;
            errorStr = "";

            try
            {
                // Creater a PDF using migradoc
                Document doc = new Document();
                doc.Info.Title = report.Name;

                // Adds the Info, Type and Table styles that later content refers to by name.
                SetUpStyles( doc );

                // Create a section and set landscape if it is needed
                Section section = doc.AddSection();

                if ( report.UseLandscape )
                { section.PageSetup.Orientation = MigraDocCore.DocumentObjectModel.Orientation.Landscape; }

                section.PageSetup.PageWidth = PAGE_WIDTH;
                section.PageSetup.PageHeight = PAGE_HEIGHT;
                section.PageSetup.TopMargin = TOP_MARGIN;
                section.PageSetup.BottomMargin = TOP_MARGIN;
                section.PageSetup.LeftMargin = SIDE_MARGIN;
                section.PageSetup.RightMargin = SIDE_MARGIN;

                // Add the report info
                MigraDocCore.DocumentObjectModel.Shapes.TextFrame infoFrame = section.AddTextFrame();
                // Anchored to the top-left corner of the margin area with 2in of height; PrintInfo
                // fills it with the criteria table.
                infoFrame.Height = "2.0in";
                infoFrame.Left = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Left;
                infoFrame.RelativeHorizontal = MigraDocCore.DocumentObjectModel.Shapes.RelativeHorizontal.Margin;
                infoFrame.Top = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Top;
                infoFrame.RelativeVertical = MigraDocCore.DocumentObjectModel.Shapes.RelativeVertical.Margin;

                PrintInfo( company, salesman, report, infoFrame );

                // Create a second text frame to handle two column lists - Outdated - This isn't needed now
                MigraDocCore.DocumentObjectModel.Shapes.TextFrame statesFrame = section.AddTextFrame();
                statesFrame.Height = "2.0in";
                statesFrame.Width = "3in";
                statesFrame.Left = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Right;
                statesFrame.RelativeHorizontal = MigraDocCore.DocumentObjectModel.Shapes.RelativeHorizontal.Margin;
                statesFrame.Top = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Top;
                statesFrame.RelativeVertical = MigraDocCore.DocumentObjectModel.Shapes.RelativeVertical.Margin;

                // Add the results table
                MigraDocCore.DocumentObjectModel.Shapes.TextFrame resultsFrame = section.AddTextFrame();
                resultsFrame.Height = "2.0in";
                resultsFrame.Width = "7.0in";
                resultsFrame.Left = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Left;
                resultsFrame.RelativeHorizontal = MigraDocCore.DocumentObjectModel.Shapes.RelativeHorizontal.Margin;
                resultsFrame.Top = "3in";
                resultsFrame.RelativeVertical = MigraDocCore.DocumentObjectModel.Shapes.RelativeVertical.Margin;

                // PrintResults puts its table into the section body itself, starting it 3.5in down
                // so it clears the frames at the top.
                PrintResults( section, report, forms, salesItems );

                // add the total sector
                MigraDocCore.DocumentObjectModel.Shapes.TextFrame totalFrame = section.AddTextFrame();
                totalFrame.Width = "7.0in";
                totalFrame.Left = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Left;
                totalFrame.RelativeHorizontal = MigraDocCore.DocumentObjectModel.Shapes.RelativeHorizontal.Margin;
                totalFrame.Top = MigraDocCore.DocumentObjectModel.Shapes.ShapePosition.Bottom;
                totalFrame.RelativeVertical = MigraDocCore.DocumentObjectModel.Shapes.RelativeVertical.Margin;

                // Save just in case these are which PDFSharp Version we use!
                doc.UseCmykColor = true;
                
                // The true argument selects Unicode text encoding for the rendered PDF.
                PdfDocumentRenderer pdf = new PdfDocumentRenderer( true );
                pdf.Document = doc;
                // Pages are laid out here and then written to filename; a failure in either step,
                // such as an unwritable path, goes to the catch.
                pdf.RenderDocument();
                
                pdf.Save( filename );

            }
            catch ( Exception e )
            {
                ret = false;
                // Only the message is kept; the caller gets neither the exception type nor the
                // stack.
                errorStr = e.Message;
            }

            return ret;
        }

        /// <summary>
        /// Each added style is based on Normal, which is set to Arial here; Info and Table are 9pt,
        /// and Type is 16pt bold.
        /// </summary>
        private static void SetUpStyles( Document doc )
        {
            // Define our default style
            Style style = doc.Styles[StyleNames.Normal];
            style.Font.Name = "Arial";

            // Define the headers and footers styles
            style = doc.Styles[StyleNames.Header];
            style.ParagraphFormat.AddTabStop( "16cm", MigraDocCore.DocumentObjectModel.TabAlignment.Right );

            style = doc.Styles[StyleNames.Footer];
            style.ParagraphFormat.AddTabStop( "8cm", MigraDocCore.DocumentObjectModel.TabAlignment.Center );

            // define our "Info" Style
            style = doc.Styles.AddStyle( STYLE_INFO, StyleNames.Normal );
            style.Font.Name = "Arial";
            style.Font.Size = 9;
            style.Font.Bold = false;

            // Define the "Type Style"
            style = doc.Styles.AddStyle( STYLE_TYPE, StyleNames.Normal );
            style.Font.Name = "Arial";
            style.Font.Size = 16;
            style.Font.Bold = true;

            // Define the "Table" Style
            style = doc.Styles.AddStyle( STYLE_ITEMS_TABLE, StyleNames.Normal );
            style.Font.Name = "Arial";
            style.Font.Size = 9;
        }

        /// <summary>
        /// Writes the search criteria as a one-column, one-row table whose single cell holds a bold
        /// label paragraph and a value paragraph for each criterion. Criteria that are unset print
        /// as "All" or "Any".
        /// </summary>
        private static void PrintInfo( CompanyInfo company, SalesmanInfo salesman, ReportInfo reportInfo, MigraDocCore.DocumentObjectModel.Shapes.TextFrame infoFrame )
        {
            // Add a table to do the list info
            Table infoTable = infoFrame.AddTable();
            infoTable.Style = STYLE_INFO;
            infoTable.Borders.Color = Colors.Black;
            // With a zero width, the black borders are not drawn.
            infoTable.Borders.Width = Unit.FromPoint( 0.0 );
            infoTable.Rows.LeftIndent = 0;

            Column column = infoTable.AddColumn( "4.0in" );
            column.Format.Alignment = ParagraphAlignment.Left;

            // Add the actual row
            Row row = infoTable.AddRow();

            // Report Name
            Paragraph paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Size = 16;
            // ToShortDateString follows the current culture, so the date format depends on the
            // machine running the export.
            paragraph.AddText( "Report from " + reportInfo.BeginDate.ToShortDateString() + " to " + reportInfo.EndDate.ToShortDateString() );
            paragraph.AddLineBreak();

            // Add the search critera header
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Size = 12;
            paragraph.AddText( "Search Criteria:" );

            // Company
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Company" );
            paragraph = row.Cells[0].AddParagraph();
            // A negative company id means no company filter and prints "All"; a non-negative id
            // with an empty name leaves the value paragraph blank.
            if ( company.Id >= 0 )
            {
                if ( !String.IsNullOrEmpty( company.Name ) )
                { paragraph.AddText( company.Name ); }
            }
            else
            { paragraph.AddText( "All" ); }

            // Salesperson Text
                paragraph = row.Cells[0].AddParagraph();
                paragraph.Format.Font.Bold = true;
                paragraph.AddText( "Salesperson" );
                paragraph = row.Cells[0].AddParagraph();
                // Same rule as company: a negative id prints "All".
                if ( salesman.Id >= 0 )
                {
                    if ( !String.IsNullOrEmpty( salesman.Name ) )
                    { paragraph.AddText( salesman.Name ); }
                }
                else
                { paragraph.AddText( "All" ); }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Types" );
            paragraph = row.Cells[0].AddParagraph();

            // When CheckTypes is true, the type names are joined with ", ", so two types A and B
            // print "A, B".
            if ( !reportInfo.CheckTypes() )
            { paragraph.AddText( "All" ); }
            else
            {
                for ( int t = 0; t < reportInfo.Types.Count; t++ )
                {
                    if ( t > 0 )
                    { paragraph.AddText( ", " + reportInfo.Types[t].mName ); }
                    else
                    { paragraph.AddText( reportInfo.Types[t].mName ); }
                }
            }

            // Customer Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Billing Customer Name" );
            paragraph = row.Cells[0].AddParagraph();
            // An empty customer name prints a blank line rather than a placeholder.
            if ( !String.IsNullOrEmpty( reportInfo.CustomerName ) )
            { paragraph.AddText( reportInfo.CustomerName ); }
            else
            { paragraph.AddLineBreak(); }

            // State Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "State(s)" );
            paragraph = row.Cells[0].AddParagraph();
            // When CheckStates is true, the States string is printed as stored.
            if ( reportInfo.CheckStates() )
            { paragraph.AddText( reportInfo.States ); }
            else
            { paragraph.AddText( "Any" ); }

            // Program Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Program" );
            paragraph = row.Cells[0].AddParagraph();

            // Check and see if we have programs until we need this
            if ( !reportInfo.CheckPrograms() )
            { paragraph.AddText( "All" ); }
            else
            {
                // Program names are joined with ", " in the same way as the types.
                for ( int p = 0; p < reportInfo.Programs.Count; p++ )
                {
                    if ( p > 0 )
                    { paragraph.AddText( ", " + reportInfo.Programs[p] ); }
                    else
                    { paragraph.AddText( reportInfo.Programs[p] ); }
                }
            }

            // Item # Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Item #" );
            paragraph = row.Cells[0].AddParagraph();
            if ( !String.IsNullOrEmpty( reportInfo.ItemNumber ) )
            { paragraph.AddText( reportInfo.ItemNumber ); }
            else
            { paragraph.AddText( "Any" ); }

            // Item Description Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Item Description" );
            paragraph = row.Cells[0].AddParagraph();
            if ( !String.IsNullOrEmpty( reportInfo.ItemDescription ) )
            { paragraph.AddText( reportInfo.ItemDescription ); }
            else
            { paragraph.AddText( "Any" ); }

            // Comments Text
            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText( "Comments Contains" );
            paragraph = row.Cells[0].AddParagraph();
            if ( !String.IsNullOrEmpty( reportInfo.Comments ) )
            { paragraph.AddText( reportInfo.Comments ); }
            else
            { paragraph.AddText( "Any" ); }
        }

        /// <summary>
        /// Builds the results table in the section body. Fields whose PropertyName contains
        /// ITEM_NUMBER or ITEM_DESCRIPTION get no header or value cell of their own; instead each
        /// form gets one extra row per sales item. The last row holds the sum of GetTotalSale over
        /// all forms.
        /// </summary>
        private static void PrintResults( Section section, ReportInfo reportInfo, List<FormInfo> results, Dictionary<int, List<SalesItemInfo>> salesItems )
        {
            // This empty paragraph's 3.5in of space before pushes the table below the top frames,
            // which sit relative to the margin and do not take up space in the flow.
            section.AddParagraph().Format.SpaceBefore = "3.5in";
            Table resultsTable = section.AddTable();
            resultsTable.TopPadding = Unit.FromInch( 0.05 );
            resultsTable.Style = StyleNames.Normal;

            resultsTable.Rows.LeftIndent = 0;
            resultsTable.Format.Alignment = ParagraphAlignment.Left;

            // Calculate our column size
            // Subtract out those columns the span multiple lines
            int fieldCount = 0;
            int itemColumns = 0;

            for(int f = 0;f < reportInfo.Fields.Count; f++ )
            {
                if ( reportInfo.Fields[f].PropertyName.Contains( "ITEM_NUMBER" ) || reportInfo.Fields[f].PropertyName.Contains( "ITEM_DESCRIPTION" ) )
                { itemColumns++; }
                else
                { fieldCount++; }
            }

            // Uses the larger of the ordinary and item field counts so item rows also have enough
            // cells, e.g. 4 ordinary fields plus item number and description give max(4, 2) = 4
            // columns.
            int uniqueColumns = Math.Max( fieldCount, itemColumns );

            // The printable width (the page less two 0.5in margins) is split evenly. For example,
            // portrait with 5 columns gives 7.5/5 = 1.5, so "1.5in".
            string colSize = reportInfo.UseLandscape ? (10f/uniqueColumns).ToString() + "in" : (7.5f / uniqueColumns).ToString() + "in";

            // Sized by the full field count, which is at least uniqueColumns, but only the first
            // uniqueColumns entries are filled; the loops below use its Length as the number of
            // fields.
            Column[] resultColumns = new Column[reportInfo.Fields.Count];
            for ( int c = 0; c < uniqueColumns; c++ )
            {
                resultColumns[c] = resultsTable.AddColumn( colSize );
                resultColumns[c].Format.Alignment = ParagraphAlignment.Left;
            }
            
            // Add header row
            Row headers = resultsTable.AddRow();
            // cell advances only for ordinary fields, so headers are packed left in field order
            // with the item fields skipped.
            int cell = 0;
            for ( int i = 0; i < resultColumns.Length; i++ )
            {
                if ( !reportInfo.Fields[i].PropertyName.Contains( "ITEM_NUMBER" ) && !reportInfo.Fields[i].PropertyName.Contains( "ITEM_DESCRIPTION" ) )
                {
                    Paragraph resultHeader = headers.Cells[cell].AddParagraph();
                    resultHeader.Format.Font.Bold = true;
                    resultHeader.AddText( reportInfo.Fields[i].FriendlyName );
                    cell++;
                }
            }

            decimal totalSales = 0.0M;

            // used for finding where to start the add the item_number/description text
            int itemNumberColumn = Math.Min( 1, uniqueColumns - itemColumns );

            for ( int i = 0; i < results.Count; i++ )
            {
                // Add a row for each result
                Row resultRow = resultsTable.AddRow();
                // Form rows are shaded light gray, which sets them apart from the unshaded item
                // rows that follow.
                resultRow.Format.Shading.Color = Colors.LightGray;
                cell = 0;

                // add a flag so we don't iterate through again.
                bool hasItemNumber = false;
                // The flags depend only on Fields, so every form gets the same result, and they
                // are set while its value cells are filled.
                bool hasDescription = false;

                // Each cell corresponds to a column
                for ( int r = 0; r < resultColumns.Length; r++ )
                {
                    if ( !reportInfo.Fields[r].PropertyName.Contains( "ITEM_NUMBER" ) && !reportInfo.Fields[r].PropertyName.Contains( "ITEM_DESCRIPTION" ) )
                    {
                        Paragraph res = resultRow.Cells[cell].AddParagraph();
                        res.AddText( ReportInfo.GetResultString( results[i], reportInfo.Fields[r] ) );
                        cell++;
                    }
                    else if ( reportInfo.Fields[r].PropertyName.Contains( "ITEM_NUMBER" ) )
                    {
                        hasItemNumber = true;
                    }
                    else if ( reportInfo.Fields[r].PropertyName.Contains( "ITEM_DESCRIPTION" ) )
                    {
                        hasDescription = true;
                    }
                }

                // now make our rows for the item numbers and descriptions
                if ( hasItemNumber || hasDescription )
                {
                    // salesItems is indexed by the form's Id; a form with no entry makes the
                    // indexer throw KeyNotFoundException, which SavePDF turns into a false result.
                    for ( int i2 = 0; i2 < salesItems[results[i].Id].Count; i2++ )
                    {
                        Row itemRow = resultsTable.AddRow();

                        // reset our cell
                        cell = itemNumberColumn;

                        // The item number always comes before the description, whatever their
                        // order in Fields.
                        if ( hasItemNumber )
                        {
                            Paragraph resultI = itemRow.Cells[cell].AddParagraph();
                            resultI.Format.Font.Size = 9;
                            resultI.Format.Font.Italic = true;
                            resultI.AddText( salesItems[results[i].Id][i2].ItemId );
                            cell++;
                        }

                        if ( hasDescription )
                        {
                            Paragraph resultD = itemRow.Cells[cell].AddParagraph();
                            resultD.Format.Font.Size = 9;
                            resultD.Format.Font.Italic = true;
                            resultD.AddText( salesItems[results[i].Id][i2].Description );
                            cell++;
                        }
                    }
                }

                // Every form adds to the total, whether or not it has item rows.
                totalSales += results[i].GetTotalSale();
            }

            // Add the total
            Row totalRow = resultsTable.AddRow();
            totalRow.Format.Font.Bold = true;
            // The "Total:" label goes one column left of the amount, and only when there are more
            // than two columns; with 4 columns the label lands in cell 2 and the amount in cell 3.
            if ( uniqueColumns > 2 )
            {
                Paragraph totalHeader = totalRow.Cells[uniqueColumns - 2].AddParagraph();
                totalHeader.AddText( "Total:" );
            }

            Paragraph total = totalRow.Cells[uniqueColumns - 1].AddParagraph();
            // The "N" format gives two grouped decimals, e.g. 1234.5 becomes "$1,234.50" under an
            // en-US culture.
            total.AddText( "$" + NumberUtil.GetRoundedString( totalSales ) );
        }
    }
}
