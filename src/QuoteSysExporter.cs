using System;
using System.Collections.Generic;

using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    /// <summary>
    /// Builds the PDF of one quote, order or consignment: the letterhead and form header at the
    /// top, the bill-to and ship-to blocks, the terms, the item table with the totals under it,
    /// the comments, and the company's bottom text in the footer.
    /// </summary>
    public class QuoteSysExporter
    {
        // define our constants
        private static Unit PAGE_WIDTH = Unit.FromInch( 8.5 );
        private static Unit PAGE_HEIGHT = Unit.FromInch( 11.0 );
        private static Unit TOP_MARGIN = Unit.FromInch( 0.5 );
        private static Unit SIDE_MARGIN = Unit.FromInch( 0.5 );
        private const string STYLE_INFO = "Info";
        private const string STYLE_ITEMS_TABLE = "Table";
        private const string STYLE_TYPE = "Type";

        /// <summary>
        /// Never throws. On any failure it returns false and puts the exception message in
        /// errorStr; on success errorStr is "". An empty logoPath leaves the logo out.
        /// </summary>
        public static bool SavePDF( string filename, FormInfo form, CompanyInfo company, string logoPath, SalesmanInfo salesman, CustomerInfo billing, CustomerInfo shipping, out string errorStr )
        {
            bool ret = true;
            errorStr = "";

            try
            {
                string typeName = DatabaseManager.Instance.GetFormType( form.Type );

                // Creater a PDF using migradoc
                Document doc = new Document();
                doc.Info.Title = typeName + " " + form.ReferenceNum;

                SetUpStyles( doc );

                Section section = doc.AddSection();
                section.PageSetup.PageWidth = PAGE_WIDTH;
                section.PageSetup.PageHeight = PAGE_HEIGHT;
                section.PageSetup.TopMargin = TOP_MARGIN;
                section.PageSetup.BottomMargin = Unit.FromInch( 1.0 );
                section.PageSetup.LeftMargin = SIDE_MARGIN;
                section.PageSetup.RightMargin = SIDE_MARGIN;

                PrintHeader( section, form, typeName, company, logoPath, salesman );
                PrintCustomers( section, billing, shipping );
                PrintTerms( section, form );
                PrintItems( section, form );

                // Comments
                if ( !String.IsNullOrEmpty( form.Comments ) )
                {
                    Paragraph paragraph = section.AddParagraph();
                    paragraph.Format.SpaceBefore = "0.2in";
                    paragraph.Format.Font.Bold = true;
                    paragraph.AddText( "Comments" );
                    AddLines( section.AddParagraph(), form.Comments );
                }

                // The company's bottom text sits at the foot of every page.
                if ( !String.IsNullOrEmpty( company.Bottom ) )
                {
                    Paragraph footer = section.Footers.Primary.AddParagraph();
                    footer.Style = STYLE_INFO;
                    footer.Format.Alignment = ParagraphAlignment.Center;
                    AddLines( footer, company.Bottom );
                }

                // Save just in case these are which PDFSharp Version we use!
                doc.UseCmykColor = true;

                // true requests Unicode text, so non-ASCII characters in names and descriptions
                // render.
                PdfDocumentRenderer pdf = new PdfDocumentRenderer( true );
                pdf.Document = doc;
                pdf.RenderDocument();

                pdf.Save( filename );
            }
            catch ( Exception e )
            {
                ret = false;
                errorStr = e.Message;
            }

            return ret;
        }

        /// <summary>
        /// Styles must exist before anything refers to them by name.
        /// </summary>
        private static void SetUpStyles( Document doc )
        {
            // Define our default style
            Style style = doc.Styles[StyleNames.Normal];
            style.Font.Name = "Arial";
            style.Font.Size = 10;

            // define our "Info" Style
            style = doc.Styles.AddStyle( STYLE_INFO, StyleNames.Normal );
            style.Font.Size = 9;
            style.Font.Bold = false;

            // Define the "Type Style"
            style = doc.Styles.AddStyle( STYLE_TYPE, StyleNames.Normal );
            style.Font.Size = 16;
            style.Font.Bold = true;

            // Define the "Table" Style
            style = doc.Styles.AddStyle( STYLE_ITEMS_TABLE, StyleNames.Normal );
            style.Font.Size = 9;
        }

        /// <summary>
        /// Letterhead (logo, then the company's lines) on the left; the form's type, reference
        /// number, date, PO number and salesperson on the right.
        /// </summary>
        private static void PrintHeader( Section section, FormInfo form, string typeName, CompanyInfo company, string logoPath, SalesmanInfo salesman )
        {
            Table header = section.AddTable();
            header.Style = STYLE_INFO;
            header.Borders.Width = Unit.FromPoint( 0.0 );
            header.Rows.LeftIndent = 0;
            header.AddColumn( "4.25in" );
            header.AddColumn( "3.25in" ).Format.Alignment = ParagraphAlignment.Right;
            Row row = header.AddRow();

            if ( !String.IsNullOrEmpty( logoPath ) )
            {
                // The image library is chosen once for the whole process. 90 is the JPEG quality.
                if ( ImageSource.ImageSourceImpl == null )
                { ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>(); }

                MigraDocCore.DocumentObjectModel.Shapes.Image logo = row.Cells[0].AddImage( ImageSource.FromFile( logoPath, 90 ) );
                logo.LockAspectRatio = true;
                logo.Height = "0.9in";
            }

            Paragraph paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Size = 12;
            paragraph.AddText( company.Name );
            // ToString starts with the name; the remaining lines follow in the normal font.
            string details = company.ToString();
            AddLines( row.Cells[0].AddParagraph(), details.Substring( details.IndexOf( "\r\n" ) + 2 ) );

            paragraph = row.Cells[1].AddParagraph();
            paragraph.Style = STYLE_TYPE;
            paragraph.AddText( typeName );
            paragraph.Format.SpaceAfter = "0.1in";

            AddLabelLine( row.Cells[1], "Reference #: ", form.ReferenceNum );
            AddLabelLine( row.Cells[1], "Date: ", form.Date.ToShortDateString() );
            AddLabelLine( row.Cells[1], "PO #: ", form.PONumber );
            AddLabelLine( row.Cells[1], "Salesperson: ", salesman.Name );
            AddLabelLine( row.Cells[1], "Phone: ", salesman.Phone );
            AddLabelLine( row.Cells[1], "Fax: ", salesman.Fax );
            AddLabelLine( row.Cells[1], "E-mail: ", salesman.Email );
        }

        /// <summary>
        /// Bill-to and ship-to blocks side by side.
        /// </summary>
        private static void PrintCustomers( Section section, CustomerInfo billing, CustomerInfo shipping )
        {
            Table customers = section.AddTable();
            customers.Style = STYLE_INFO;
            customers.Borders.Width = Unit.FromPoint( 0.0 );
            customers.Rows.LeftIndent = 0;
            customers.TopPadding = Unit.FromInch( 0.2 );
            customers.AddColumn( "3.75in" );
            customers.AddColumn( "3.75in" );

            Row row = customers.AddRow();
            row.Format.Font.Bold = true;
            row.Cells[0].AddParagraph( "Bill To:" );
            row.Cells[1].AddParagraph( "Ship To:" );

            row = customers.AddRow();
            row.TopPadding = 0;
            PrintCustomer( row.Cells[0], billing );
            PrintCustomer( row.Cells[1], shipping );
        }

        private static void PrintCustomer( Cell cell, CustomerInfo customer )
        {
            AddLabelLine( cell, "", customer.CompanyName );
            AddLabelLine( cell, "Attn: ", customer.SalesContact );
            AddLabelLine( cell, "", customer.Address1 );
            AddLabelLine( cell, "", customer.Address2 );
            AddLabelLine( cell, "", ( customer.City + " " + customer.State + " " + customer.Zip ).Trim() );
            AddLabelLine( cell, "", customer.Country );
            AddLabelLine( cell, "Phone: ", customer.Phone );
            AddLabelLine( cell, "Fax: ", customer.Fax1 );
            AddLabelLine( cell, "E-mail: ", customer.Email );
            AddLabelLine( cell, "Customer ID: ", customer.CustomerID );
        }

        /// <summary>
        /// Shipping and payment terms, delivery date and program; the host machine, GSM, PSI and
        /// HHP only where set.
        /// </summary>
        private static void PrintTerms( Section section, FormInfo form )
        {
            Table terms = section.AddTable();
            terms.Style = STYLE_INFO;
            terms.Borders.Width = Unit.FromPoint( 0.5 );
            terms.Rows.LeftIndent = 0;
            terms.TopPadding = Unit.FromInch( 0.03 );
            terms.BottomPadding = Unit.FromInch( 0.03 );

            List<string> labels = new List<string>( new string[] { "Shipping Terms", "Payment Terms", "Delivery Date", "Program" } );
            List<string> values = new List<string>( new string[] { form.ShippingTerms, form.PaymentTerms, form.DeliveryDate.ToShortDateString(), form.Program } );
            if ( !String.IsNullOrEmpty( form.HostMachine ) )
            {
                labels.Add( "Host Machine" );
                values.Add( form.HostMachine );
            }
            if ( form.GSM != 0 )
            {
                labels.Add( "GSM" );
                values.Add( form.GSM.ToString() );
            }
            if ( form.PSI != 0 )
            {
                labels.Add( "PSI" );
                values.Add( form.PSI.ToString() );
            }
            // The screen shows HHP only when both GSM and PSI are entered.
            if ( form.GSM != 0 && form.PSI != 0 )
            {
                labels.Add( "HHP" );
                values.Add( NumberUtil.GetRoundedNoDecimalsString( form.HHP ) );
            }

            for ( int c = 0; c < labels.Count; c++ )
            { terms.AddColumn( Unit.FromInch( 7.5 / labels.Count ) ); }

            Row row = terms.AddRow();
            row.Format.Font.Bold = true;
            row.Shading.Color = Colors.LightGray;
            Row valueRow = terms.AddRow();
            for ( int c = 0; c < labels.Count; c++ )
            {
                row.Cells[c].AddParagraph( labels[c] );
                valueRow.Cells[c].AddParagraph( values[c] ?? "" );
            }
        }

        /// <summary>
        /// The item table, then the totals as the main window computes them: each line total
        /// takes the line discount and then the general discount and is rounded as shown; the
        /// subtotal adds the shown line totals; the surcharge is a percentage of the subtotal;
        /// freight comes from FormInfo; the weight counts each item's weight times its quantity.
        /// A blank spacer item prints as an empty row.
        /// </summary>
        private static void PrintItems( Section section, FormInfo form )
        {
            section.AddParagraph().Format.SpaceBefore = "0.2in";
            Table items = section.AddTable();
            items.Style = STYLE_ITEMS_TABLE;
            items.Borders.Width = Unit.FromPoint( 0.5 );
            items.Rows.LeftIndent = 0;
            items.TopPadding = Unit.FromInch( 0.03 );
            items.BottomPadding = Unit.FromInch( 0.03 );

            string[] headers = { "Qty", "Item #", "Description", "Serial #", "Unit Price", "Disc %", "Line Total" };
            string[] widths = { "0.5in", "1.1in", "2.35in", "1.1in", "0.9in", "0.65in", "0.9in" };
            for ( int c = 0; c < headers.Length; c++ )
            {
                Column column = items.AddColumn( widths[c] );
                // The money columns are right aligned.
                column.Format.Alignment = ( c >= 4 ) ? ParagraphAlignment.Right : ParagraphAlignment.Left;
            }

            Row row = items.AddRow();
            row.HeadingFormat = true;
            row.Format.Font.Bold = true;
            row.Shading.Color = Colors.LightGray;
            for ( int c = 0; c < headers.Length; c++ )
            { row.Cells[c].AddParagraph( headers[c] ); }

            int blankId = DatabaseManager.Instance.GetBlankItem().Id;
            decimal subtotal = 0;
            decimal totalWeight = 0;

            foreach ( SalesItemInfo item in form.SalesItems )
            {
                row = items.AddRow();
                if ( item.Id == blankId )
                {
                    // Keeps the row's height with an empty line.
                    row.Cells[0].AddParagraph( "" );
                    continue;
                }

                decimal lineTotal = item.Price * item.Quantity;
                lineTotal -= lineTotal * item.Item_Discount * 0.01m;
                lineTotal -= lineTotal * form.Discount * 0.01m;
                string lineTotalStr = NumberUtil.GetRoundedString( lineTotal );

                // The screen adds up the line totals as they are shown.
                subtotal += decimal.Parse( lineTotalStr );
                totalWeight += item.Weight * item.Quantity;

                row.Cells[0].AddParagraph( item.Quantity.ToString() );
                row.Cells[1].AddParagraph( item.ItemId ?? "" );
                row.Cells[2].AddParagraph( item.Description ?? "" );
                row.Cells[3].AddParagraph( item.SerialNumber ?? "" );
                row.Cells[4].AddParagraph( NumberUtil.GetRoundedString( item.Price ) );
                row.Cells[5].AddParagraph( NumberUtil.GetStringHideZero( item.Item_Discount ) );
                row.Cells[6].AddParagraph( lineTotalStr );
            }

            decimal surcharge = subtotal * ( form.Surcharge.HasValue ? form.Surcharge.Value : 0 ) * 0.01m;
            decimal freight = form.getFreightEstimate( totalWeight, subtotal );
            decimal total = subtotal + surcharge + freight;

            List<string> labels = new List<string>();
            List<string> amounts = new List<string>();
            labels.Add( "Subtotal" );
            amounts.Add( NumberUtil.GetRoundedString( subtotal ) );
            labels.Add( "Surcharge" );
            amounts.Add( NumberUtil.GetRoundedString( surcharge ) );
            labels.Add( "Freight" );
            amounts.Add( NumberUtil.GetRoundedString( freight ) );
            labels.Add( "Total" );
            amounts.Add( "$" + NumberUtil.GetRoundedString( total ) );
            labels.Add( "Total Weight" );
            amounts.Add( NumberUtil.GetRoundedString( totalWeight ) );

            for ( int t = 0; t < labels.Count; t++ )
            {
                row = items.AddRow();
                row.Borders.Visible = false;
                row.Cells[4].MergeRight = 1;
                row.Cells[4].AddParagraph( labels[t] + ":" );
                row.Cells[6].AddParagraph( amounts[t] );
                if ( labels[t] == "Total" )
                { row.Format.Font.Bold = true; }
            }
        }

        /// <summary>
        /// Adds one "label value" line to a cell, or nothing when the value is empty.
        /// </summary>
        private static void AddLabelLine( Cell cell, string label, string value )
        {
            if ( !String.IsNullOrEmpty( value ) )
            {
                Paragraph paragraph = cell.AddParagraph();
                if ( label.Length > 0 )
                { paragraph.AddFormattedText( label, TextFormat.Bold ); }
                paragraph.AddText( value );
            }
        }

        /// <summary>
        /// Text with CRLF or LF line ends, one line break each.
        /// </summary>
        private static void AddLines( Paragraph paragraph, string text )
        {
            string[] lines = text.Replace( "\r\n", "\n" ).Split( '\n' );
            for ( int l = 0; l < lines.Length; l++ )
            {
                if ( l > 0 )
                { paragraph.AddLineBreak(); }
                paragraph.AddText( lines[l] );
            }
        }
    }
}
