/*
 * Exercises DatabaseManager's seeding, customer history, forms with sales items, reference numbers
 * and searches, stored reports, backup restore and clearing. Every test begins and ends with
 * DeleteDatabase, so Instance builds a new seeded database each time and CreatedNew starts true.
 * Tests that must see what is on disk call Terminate, then Instance, which opens the same file
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace QuoteSys.Tests
{
    /// <summary>
    /// DatabaseManager on a real SQLite file in the test data folder, a fresh database per test.
    /// </summary>
    public class DatabaseManagerTests : IDisposable
    {
        /// <summary>
        /// Taken once in the constructor; checks after Terminate or DeleteDatabase go through
        /// DatabaseManager.Instance to reach the reopened database.
        /// </summary>
        private readonly DatabaseManager mDb;

        /// <summary>
        /// DataHome is read before the database is touched, and the delete makes the following
        /// Instance create a new file.
        /// </summary>
        public DatabaseManagerTests()
        {
            Assert.NotNull(TestEnv.DataHome);
            DatabaseManager.DeleteDatabase();
            mDb = DatabaseManager.Instance;
        }

        public void Dispose()
        {
            DatabaseManager.DeleteDatabase();
        }

        /// <summary>
        /// Only CustomerID and address differ between calls, so tests tell versions of a customer
        /// apart by Address1.
        /// </summary>
        private static CustomerInfo Customer(string customerId, string address)
        {
            return new CustomerInfo { CustomerID = customerId, SalesContact = "Ann Lee", CompanyName = "Acme Paper", Address1 = address, City = "Austin", State = "TX" };
        }

        /// <summary>
        /// Billing and shipping are the same customer, and the program is the (None) type that
        /// seeding provides. Tests use the returned Id to read the stored form again.
        /// </summary>
        private FormInfo SaveForm(string reference, int type, int billingId, DateTime date, params SalesItemInfo[] items)
        {
            FormInfo form = new FormInfo { ReferenceNum = reference, Type = type, BillingId = billingId, ShippingId = billingId, Date = date, Program = "(None)" };
            form.SalesItems.AddRange(items);
            return mDb.SaveNewForm(form);
        }

        [Fact]
        public void NewDatabaseIsSeededAndReopened()
        {
            Assert.True(mDb.CreatedNew);
            Assert.True(File.Exists(mDb.DatabaseLocation));
            List<MatchingResult> types = mDb.GetAllFormTypes();
            // Quote and Order are the first two seeded types. Quote's rules include ones whose
            // names contain Revised and Convert, and a rule's id resolves back to its name through
            // GetFormType.
            Assert.Equal(new[] { "Quote", "Order" }, types.Take(2).Select(t => t.mName));
            Assert.Contains(mDb.GetFormTypesRules(types[0].mID), r => r.mName.Contains("Revised") && mDb.GetFormType(r.mID) == r.mName);
            Assert.Contains(mDb.GetFormTypesRules(types[0].mID), r => r.mName.Contains("Convert"));
            Assert.Equal(types[1].mID.ToString(), mDb.GetFormTypeId("Order"));

            mDb.SetProgramTypes(new List<string> { "Cardboard", "Tissue" });
            Assert.Equal(new[] { "(None)", "Cardboard", "Tissue" }, mDb.GetAllProgramTypes().Select(p => p.mName));

            string text;
            int value;
            // A fresh database has no default company, so the lookup returns false; the stored 7
            // must survive the reopen below.
            Assert.False(mDb.GetDefaultValue(DBStatics.DEFAULT_COMPANY, out text, out value));
            mDb.SetDefaultValue(DBStatics.DEFAULT_COMPANY, "", 7);

            DatabaseManager.Terminate();
            DatabaseManager reopened = DatabaseManager.Instance;
            Assert.False(reopened.CreatedNew);
            Assert.True(reopened.GetDefaultValue(DBStatics.DEFAULT_COMPANY, out text, out value));
            Assert.Equal(7, value);
        }

        [Fact]
        public void CustomerIsFoundAndChangedWithAndWithoutHistory()
        {
            int id = mDb.AddCustomer(Customer("ACME1", "1 Old Road"));
            Assert.Equal(id, mDb.GetCustomer("ACME1").Id);
            Assert.Null(mDb.GetCustomer("NOBODY"));
            // Matching ignores case and finds 'acme' inside the company name; an unknown column
            // gives an empty list instead of an error.
            Assert.Equal(id, mDb.GetMatches("Customers", "CompanyName", "acme", true, true).Single().mID);
            Assert.Empty(mDb.GetMatches("Customers", "NoSuchColumn", "acme", true, true));
            FormInfo form = SaveForm("Q1001", 1, id, DateTime.Now);

            CustomerInfo moved = Customer("ACME1", "2 New Street");
            moved.Id = id;
            // With history on, the customer id keeps the new address. The form saved earlier now
            // points at a record holding the old address, and that record does not show up in a
            // CustomerID search.
            mDb.ModifyCustomer(moved, true);
            Assert.Equal("2 New Street", mDb.GetCustomer(id).Address1);
            Assert.Equal("1 Old Road", mDb.GetCustomer(mDb.GetForm(form.Id).BillingId).Address1);
            Assert.Single(mDb.GetMatches("Customers", "CustomerID", "ACME", true, true));

            FormInfo second = SaveForm("Q1002", 1, id, DateTime.Now);
            moved.Address1 = "3 Third Avenue";
            // With history off the change is made in place, so the later form keeps the same id
            // and sees the new address.
            mDb.ModifyCustomer(moved, false);
            Assert.Equal(id, mDb.GetForm(second.Id).BillingId);
            Assert.Equal("3 Third Avenue", mDb.GetCustomer(mDb.GetForm(second.Id).BillingId).Address1);
        }

        [Fact]
        public void FormWithBlankRowIsSavedFoundAndChanged()
        {
            SalesItemInfo blank = mDb.GetBlankItem();
            Assert.Empty(mDb.GetMatches("SalesItems", "Description", "", true, false));
            SalesItemInfo item = new SalesItemInfo { ItemId = "P-1", Description = "Pump", Price = 12.50m, Weight = 3m, Quantity = 2, Item_Discount = 10m, SerialNumber = "S9" };
            // The same unsaved item appears twice, with the blank row between them.
            FormInfo saved = SaveForm("Q1001", 1, -1, new DateTime(2024, 5, 6, 7, 8, 9), item, blank, item);

            FormInfo found = mDb.GetForm("Q1001", 1);
            Assert.Equal(saved.Id, found.Id);
            Assert.Null(mDb.GetForm("Q1001", 2));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), found.Date);
            // Order is kept; the unsaved items stay at -1, while the blank row keeps its own id.
            Assert.Equal(new[] { -1, blank.Id, -1 }, found.SalesItems.Select(i => i.Id));
            Assert.Equal(12.50m, found.SalesItems[2].Price);
            Assert.Equal("S9", found.SalesItems[0].SerialNumber);
            // Worked: 12.50 * 2 = 25, less 10 % is 22.50, and twice that is 45; the blank row adds
            // nothing.
            Assert.Equal(45m, found.GetTotalSale());

            found.PONumber = "PO-7";
            found.SalesItems.RemoveAt(0);
            FormInfo changed = mDb.ModifyForm(found);
            Assert.Equal("PO-7", mDb.GetForm(saved.Id).PONumber);
            Assert.Equal(2, changed.SalesItems.Count);
            // An Id with no stored form is refused with QuoteSysException.
            Assert.Throws<QuoteSysException>(() => mDb.ModifyForm(new FormInfo { Id = 999 }));
        }

        [Fact]
        public void FormsAreSearchedAndGetNewReferenceNumbers()
        {
            int acme = mDb.AddCustomer(Customer("ACME1", "1 Road"));
            Assert.Equal("JS1001", mDb.GetNewReferenceNumber("JS"));
            SaveForm("JS1001", 1, acme, new DateTime(2024, 1, 10, 15, 0, 0));
            SaveForm("JS1005B", 2, -1, new DateTime(2024, 1, 12));
            // The highest number in use is 1005, despite the trailing B, so the next is 1006.
            Assert.Equal("JS1006", mDb.GetNewReferenceNumber("JS"));

            List<FormInfo> all = mDb.SearchForms("", "", -1, new DateTime(2024, 1, 10), new DateTime(2024, 1, 12));
            // Newest first. Both range ends are included: the later form sits exactly at the range
            // end, and the earlier one falls at 15:00 on the first day.
            Assert.Equal(new[] { "JS1005B", "JS1001" }, all.Select(f => f.ReferenceNum));
            // The text 'ann' is found only through the billing customer's sales contact; the other
            // form has no customer (-1).
            Assert.Equal("JS1001", mDb.SearchForms("", "ann", -1, DateTime.MinValue, DateTime.MaxValue).Single().ReferenceNum);
            // The reference matches JS1001, but its type is 1, not 2, so nothing is found.
            Assert.Empty(mDb.SearchForms("1001", "", 2, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)));
            Assert.Empty(mDb.SearchForms("", "", -1, new DateTime(2024, 1, 11), new DateTime(2024, 1, 11)));
        }

        [Fact]
        public void ReportIsStoredRunAndDeleted()
        {
            int tx = mDb.AddCustomer(Customer("TX1", "1 Road"));
            CustomerInfo ohio = Customer("OH1", "2 Road");
            ohio.State = "OH";
            ohio.CompanyName = "Aardvark";
            int oh = mDb.AddCustomer(ohio);
            SalesItemInfo pump = new SalesItemInfo { ItemId = "P-1", Description = "Pump" };
            SaveForm("A1", 1, tx, new DateTime(2024, 3, 1), pump);
            SaveForm("A2", 2, oh, new DateTime(2024, 3, 2), pump);
            SaveForm("A3", 1, oh, new DateTime(2024, 3, 3));

            List<ReportField> fields = mDb.GetAllReportFields();
            Assert.Contains(fields, f => f.PropertyName == "Items_ITEM_DESCRIPTION");
            // States form a comma-separated list, and the item number 'p-' matches P-1 regardless
            // of case; A3 has no items and so drops out.
            ReportInfo report = new ReportInfo { Name = "Weekly", BeginDate = new DateTime(2024, 3, 1), EndDate = new DateTime(2024, 3, 3),
                TimeSpan = new ReportTimeSpan(3, ReportTimeSpan.ONE_WEEK, 168), States = "TX, OH", ItemNumber = "p-", SortBy = 1, SortAscending = true };
            report.Fields.AddRange(fields.Take(2));
            report.Types.Add(new MatchingResult(1, "Quote"));
            report.Types.Add(new MatchingResult(2, "Order"));
            report.Programs.Add("(None)");
            int id = mDb.SaveReport(report);

            ReportInfo stored = mDb.GetReport(id);
            Assert.Equal(id, mDb.GetReportID("Weekly"));
            Assert.Equal(ReportTimeSpan.ONE_WEEK, stored.TimeSpan.Name);
            Assert.Equal(fields.Take(2).Select(f => f.PropertyName), stored.Fields.Select(f => f.PropertyName));
            Assert.Equal(new[] { "Quote", "Order" }, stored.Types.Select(t => t.mName));
            // With SortBy 1 ascending, the Ohio customer's form comes first.
            Assert.Equal("A2 A1", string.Join(" ", mDb.GetReportForms(stored).Select(f => f.ReferenceNum)));

            stored.States = "TX";
            stored.ItemNumber = "";
            // Saving a stored report keeps its id instead of adding a new one.
            Assert.Equal(id, mDb.SaveReport(stored));
            // Only the Texas form is left once the state list is narrowed, and the cleared item
            // number no longer filters.
            Assert.Equal("A1", mDb.GetReportForms(mDb.GetAllReports().Single()).Single().ReferenceNum);

            mDb.DeleteReport(id);
            Assert.Equal(-1, mDb.GetReportID("Weekly"));
            Assert.Empty(mDb.GetAllReports());
        }

        [Fact]
        public void BackupIsRestoredAndRestoreTestAcceptsOnlyADatabase()
        {
            string backup = TestEnv.NewFile("backup.qdb");
            File.Copy(mDb.DatabaseLocation, backup);
            Assert.True(mDb.TestAndUpgradeDatabase(backup));
            mDb.AddCustomer(Customer("LATER", "1 Road"));
            // Overwriting the file drops the customer added after the backup, but only a new
            // instance after Terminate shows that.
            File.Copy(backup, mDb.DatabaseLocation, true);
            DatabaseManager.Terminate();
            Assert.Null(DatabaseManager.Instance.GetCustomer("LATER"));

            string other = TestEnv.NewFile("notes.qdb");
            File.WriteAllText(other, "not a database");
            // A text file is rejected, and so is the new path named missing.qdb.
            Assert.False(mDb.TestAndUpgradeDatabase(other));
            Assert.False(mDb.TestAndUpgradeDatabase(TestEnv.NewFile("missing.qdb")));
        }

        [Fact]
        public void ClearKeepsWhatFormsUseAndDeleteStartsAnew()
        {
            int used = mDb.AddCustomer(Customer("USED", "1 Road"));
            int unused = mDb.AddCustomer(Customer("UNUSED", "2 Road"));
            mDb.AddSalesItem(new SalesItemInfo { ItemId = "P-1" }, false);
            SaveForm("Q1", 1, used, DateTime.Now);

            // Clearing removes customers and catalog items from searches. A customer that a form
            // uses stays readable by id, one that nothing uses is gone, and the blank item
            // survives.
            mDb.ClearCustomers();
            mDb.ClearSalesItems();
            Assert.Empty(mDb.SearchCustomers(""));
            Assert.Null(mDb.GetCustomer(unused));
            Assert.Equal("USED", mDb.GetCustomer(used).CustomerID);
            Assert.Empty(mDb.SearchSalesItems(""));
            Assert.NotNull(mDb.GetBlankItem());

            // A deleted company that a form uses leaves the list but stays for the form
            int company = mDb.AddCompany(new CompanyInfo { Name = "Letterhead" });
            int kept = mDb.AddCompany(new CompanyInfo { Name = "Kept" });
            mDb.SaveNewForm(new FormInfo { ReferenceNum = "Q2", Type = 1, CompanyId = kept, BillingId = used, ShippingId = used, Date = DateTime.Now, Program = "(None)" });
            mDb.DeleteCompany(company);
            mDb.DeleteCompany(kept);
            // After deletion, GetCompany no longer finds the unused company, yet GetCompanyLogo
            // still returns something for its id.
            Assert.Null(mDb.GetCompany(company));
            Assert.NotNull(mDb.GetCompanyLogo(company));
            Assert.Equal("Kept", mDb.GetCompany(kept).Name);
            Assert.Empty(mDb.GetAllCompanies());

            // Deleting the database and asking for the instance again yields a newly created,
            // seeded database without the saved forms.
            DatabaseManager.DeleteDatabase();
            Assert.True(DatabaseManager.Instance.CreatedNew);
            Assert.Null(DatabaseManager.Instance.GetForm("Q1", 1));
        }
    }
}
