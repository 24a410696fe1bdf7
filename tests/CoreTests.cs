/*
 * Checks core arithmetic and file formats against the fresh data folder TestEnv prepares. It
 * covers sales totals with discount, surcharge and freight, the HHP value, settings that Context
 * keeps in main.cfg, and CSV files that CSVWriter writes and CSVReader reads back or rejects. The
 * tests share only that folder and its settings file.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace QuoteSys.Tests
{
    public class CoreTests
    {
        public CoreTests()
        {
            // Context reads its folder once, so the fresh folder must be set first.
            Assert.NotNull(TestEnv.DataHome);
        }

        /// <summary>
        /// The priced row gives 27 after its 10 % line discount. The zero-priced row adds nothing
        /// to the sale, but its weight still counts toward freight.
        /// </summary>
        private static FormInfo Form(decimal discount, decimal surcharge, decimal freightCost, decimal freightPercent)
        {
            FormInfo form = new FormInfo();
            form.SalesItems.Add(new SalesItemInfo { Price = 10m, Quantity = 3, Item_Discount = 10m, Weight = 4m });
            form.SalesItems.Add(new SalesItemInfo { Price = 0m, Quantity = 1, Weight = 1m });
            form.Discount = discount;
            form.Surcharge = surcharge;
            form.FreightCost = freightCost;
            form.FreightPercentage = freightPercent;
            return form;
        }

        /// <summary>
        /// In the last case a freight of 32 is added to the 27 left after the line discount, giving
        /// 59; the 50 % freight percentage plays no part.
        /// </summary>
        [Fact]
        public void TotalsApplyDiscountsSurchargeAndFreightInOrder()
        {
            // 27 after the line discount, 25.65 after 5 %, 26.163 with 2 % surcharge,
            // percentage freight on 25.65 (1.2825 rounds to 1).
            Assert.Equal(27.163m, Form(5m, 2m, 0m, 5m).GetTotalSale());
            // A negative surcharge is ignored.
            Assert.Equal(25.65m, Form(5m, -2m, 0m, 0m).GetTotalSale());
            // A freight rate per weight wins over the percentage; each item's weight counts once
            // a unit (4 * 3 + 1 = 13): 2.5 * 13 = 32.5 rounds to even 32.
            Assert.Equal(59m, Form(0m, 0m, 2.5m, 50m).GetTotalSale());
        }

        /// <summary>
        /// Worked: 50 * 3428 = 171400, and 171400 / 1714 = 100.
        /// </summary>
        [Fact]
        public void HHPIsGSMTimesPSIOver1714()
        {
            FormInfo form = new FormInfo { GSM = 50m, PSI = 3428m };
            Assert.Equal(100m, form.HHP);
        }

        [Fact]
        public void ContextKeepsSettingsInItsFileUnderTheDataFolder()
        {
            // Booleans are stored as upper-case words, as the check for FALSE below shows, and a
            // value holding '=' still reads back whole.
            Context.Instance.AddValue("Round_Freight", false);
            Context.Instance.AddValue("SomeKey", "a=b");
            string file = Path.Combine(Context.WorkingDir, "main.cfg");
            Assert.StartsWith(TestEnv.DataHome, file);
            string text = File.ReadAllText(file);
            Assert.Contains("Round_Freight = FALSE", text);
            // The file also holds an entry this test never set.
            Assert.Contains("DBFile = qsys.qdb", text);
            Assert.False(Context.Instance.GetBoolValue("Round_Freight", true));
            Assert.Equal("a=b", Context.GetValue("SomeKey", ""));
            Assert.Equal(7, Context.GetValue("Missing", 7));
            // Set back to true so the setting does not stay false in the shared file.
            Context.Instance.AddValue("Round_Freight", true);
        }

        [Fact]
        public void CsvWriterQuotesWhatCsvReaderReadsBack()
        {
            string file = TestEnv.NewFile("c.csv");
            List<string> headers = new List<string> { "Name", "Note" };
            List<List<string>> rows = new List<List<string>>
            {
                new List<string> { "Smith, Inc", "say \"hi\"" },
                new List<string> { "plain", "two\nlines" },
            };
            new CSVWriter(file, headers, rows).writeFile();
            CSVReader reader = new CSVReader(file);
            Assert.Equal(headers, reader.GetColumnNames());
            // Row 0 is the header, so two data rows make NumRows 3. Cells are addressed by row,
            // then column, and the newline inside a field comes back as a space.
            Assert.Equal(3, reader.NumRows);
            Assert.Equal("Smith, Inc", reader.GetCell(1, 0));
            Assert.Equal("say \"hi\"", reader.GetCell(1, 1));
            Assert.Equal("two lines", reader.GetCell(2, 1));
        }

        [Fact]
        public void CsvReaderLeavesOutCommentsFromAnApostropheToTheLineEnd()
        {
            string file = TestEnv.NewFile("comments.csv");
            File.WriteAllText(file, "a,b\n'exported by hand, \"draft\"\nx,y,'checked\n");
            CSVReader reader = new CSVReader(file);
            // The whole comment line is dropped, and the comment after 'y' removes 'checked',
            // leaving the header and one row of two cells.
            Assert.Equal(2, reader.NumRows);
            Assert.Equal(2, reader.NumColumns);
            Assert.Equal(new[] { "x", "y" }, new[] { reader.GetCell(1, 0), reader.GetCell(1, 1) });
        }

        [Fact]
        public void CsvReaderRejectsBrokenQuoting()
        {
            string file = TestEnv.NewFile("bad.csv");
            File.WriteAllText(file, "a,b\n\"x\"y,z\n");
            InvalidDataException e = Assert.Throws<InvalidDataException>(() => new CSVReader(file));
            Assert.Contains("line 2", e.Message);
        }
    }
}
