/*
 * Checks that SavePDF writes a quote as a PDF and that it reports failure through its return value
 * and error text. The file is turned back into text by an external pdftotext process, so these
 * tests need that tool on the path. Quote builds a three-row form whose middle row is the
 * database's blank item.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace QuoteSys.Tests
{
    public class QuoteSysExporterTests
    {
        public QuoteSysExporterTests()
        {
            Assert.NotNull(TestEnv.DataHome);
        }

        private static string PdfText(string pdf)
        {
            // -layout keeps columns aligned, and "-" sends the text to standard output.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot stall the
                // child process.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        private static FormInfo Quote()
        {
            FormInfo form = new FormInfo();
            // GetFormTypeId returns the id as a string, so it is parsed.
            form.Type = int.Parse(DatabaseManager.Instance.GetFormTypeId("Quote"));
            form.ReferenceNum = "JD-1001";
            form.Discount = 5m;
            form.Surcharge = 2m;
            form.FreightPercentage = 3m;
            form.SalesItems.Add(new SalesItemInfo { Id = 5, ItemId = "A-1", Description = "Nozzle tip", Price = 50m, Quantity = 2, Item_Discount = 10m });
            // The spacer row is known by the blank item's id alone: what else it holds is not printed.
            SalesItemInfo blank = DatabaseManager.Instance.GetBlankItem();
            blank.Description = "Spacer text";
            blank.Price = 500m;
            blank.Quantity = 1;
            form.SalesItems.Add(blank);
            form.SalesItems.Add(new SalesItemInfo { Id = 6, ItemId = "B-2", Description = "Pump", Price = 1000m, Quantity = 1 });
            return form;
        }

        [Fact]
        public void SavePDFWritesTheFormWithCustomersLogoAndTotal()
        {
            // Any valid PNG will do; the check at the end only looks for an image object in the
            // raw file.
            string logo = TestEnv.NewFile("logo.png");
            using (Bitmap bitmap = new Bitmap(40, 30))
            { bitmap.Save(logo, ImageFormat.Png); }
            string pdf = TestEnv.NewFile("quote.pdf");
            CustomerInfo billing = new CustomerInfo { CompanyName = "Farm Co", City = "Ames" };
            CustomerInfo shipping = new CustomerInfo { CompanyName = "Dock Warehouse" };
            CompanyInfo company = new CompanyInfo { Name = "Acme Sprayers", Bottom = "Thank you" };
            string error;

            // If the save fails, the error text becomes the assertion message.
            Assert.True(QuoteSysExporter.SavePDF(pdf, Quote(), company, logo, new SalesmanInfo { Name = "Jane Doe" }, billing, shipping, out error), error);
            Assert.Equal("", error);

            string text = PdfText(pdf);
            foreach (string part in new[] { "Quote", "JD-1001", "Farm Co", "Dock Warehouse", "Acme Sprayers", "Jane Doe", "Thank you" })
            { Assert.Contains(part, text); }
            Assert.DoesNotContain("Spacer text", text);
            // 100 less 10 % less 5 % = 85.50, 1000 less 5 % = 950; 2 % surcharge on 1035.50 is
            // 20.71; 3 % freight is 31.065, rounded to 31.
            Assert.Contains("$" + Helper_Classes.NumberUtil.GetRoundedString(1087.21m), text);
            // A PDF that draws a picture carries an /Image entry in its raw content, so this shows
            // the logo was embedded.
            Assert.Contains("/Image", File.ReadAllText(pdf));
        }

        [Fact]
        public void SavePDFToABadPathReturnsFalseWithAMessage()
        {
            // NewFile creates only the parent folder, so "missing" does not exist and the PDF
            // cannot be created inside it.
            string pdf = Path.Combine(TestEnv.NewFile("missing"), "quote.pdf");
            string error;
            // Every argument is empty, including the logo path; only the bad path is expected to
            // cause the failure.
            Assert.False(QuoteSysExporter.SavePDF(pdf, Quote(), new CompanyInfo(), "", new SalesmanInfo(), new CustomerInfo(), new CustomerInfo(), out error));
            Assert.False(string.IsNullOrEmpty(error));
        }
    }
}
