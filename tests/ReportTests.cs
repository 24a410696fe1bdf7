/*
 * Covers report building in two ways. The first test stores forms straight through
 * DatabaseManager, sets the report dialog's controls found by name, and checks both the forms
 * GetReportForms picks and the text of the exported PDF. The second sends a fully filled
 * ReportInfo through the dialog, the database and a reopened dialog, comparing one-line
 * descriptions each time. Customers take ids from a static counter, and forms take the next
 * reference number for the RPT prefix.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuoteSys.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Static, so customer ids keep counting across both tests in the process.
        /// </summary>
        private static int mCustomerCount;

        public ReportTests()
        {
            // The fresh data folder must be set before DatabaseManager is first touched.
            Assert.NotNull(TestEnv.DataHome);
        }

        private static T Ctl<T>(Form form, string name) where T : Control
        {
            // Searches nested containers as well. An unknown name leaves the array empty, and
            // indexing it throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static int Customer(string name)
        {
            CustomerInfo customer = new CustomerInfo();
            // The counter is incremented before use, so the first customer is RC1.
            customer.CustomerID = "RC" + (++mCustomerCount);
            customer.CompanyName = name;
            customer.City = "Austin";
            customer.State = "TX";
            // AddCustomer's result is used as both the billing and the shipping id.
            return DatabaseManager.Instance.AddCustomer(customer);
        }

        private static string Save(int type, int billing, int companyId, int salesmanId, DateTime date, decimal price)
        {
            FormInfo form = new FormInfo();
            form.Type = type;
            form.Date = date;
            form.CompanyId = companyId;
            form.SalesmanId = salesmanId;
            form.BillingId = billing;
            form.ShippingId = billing;
            form.ReferenceNum = DatabaseManager.Instance.GetNewReferenceNumber("RPT");
            // The item id carries the price, for example PUMP-100. With one unit, each form's
            // total equals price.
            form.SalesItems.Add(new SalesItemInfo { ItemId = "PUMP-" + price, Description = "Pump", Price = price, Quantity = 1 });
            return DatabaseManager.Instance.SaveNewForm(form).ReferenceNum;
        }

        private static string PdfText(string file)
        {
            // Plain extraction without -layout, written to standard output.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void ReportPicksFormsByTypeCustomerAndDatesSortedIntoItsPdf()
        {
            int company = DatabaseManager.Instance.AddCompany(new CompanyInfo { Name = "Report Co" });
            int salesman = DatabaseManager.Instance.AddSalesman(new SalesmanInfo { Name = "Rita", Prefix = "RPT" });
            List<MatchingResult> types = DatabaseManager.Instance.GetAllFormTypes();
            int acme = Customer("Acme Pumps");
            int other = Customer("Other Works");
            DateTime day = new DateTime(2024, 3, 10, 15, 0, 0);

            // Only early and late meet every criterion. The other three each miss one: form type,
            // customer, or a date 30 days before the range.
            string early = Save(types[0].mID, acme, company, salesman, day, 100m);
            string late = Save(types[0].mID, acme, company, salesman, day.AddDays(2), 250m);
            string wrongType = Save(types[1].mID, acme, company, salesman, day, 1000m);
            string wrongCustomer = Save(types[0].mID, other, company, salesman, day, 1000m);
            string tooOld = Save(types[0].mID, acme, company, salesman, day.AddDays(-30), 1000m);

            using (CreateReportForm form = new CreateReportForm(company, salesman))
            {
                // The Custom span, whole days from the first to the last picked
                Ctl<ComboBox>(form, "mTimeSpanCombo").SelectedIndex = 0;
                Ctl<DateTimePicker>(form, "mBeginPicker").Value = day.Date;
                Ctl<DateTimePicker>(form, "mEndPicker").Value = day.Date.AddDays(2);
                // A partial name that matches the first customer but not the second.
                Ctl<TextBox>(form, "mCustomerTxt").Text = "Acme";
                ListBox typeList = Ctl<ListBox>(form, "mTypesList");
                typeList.ClearSelected();
                // List index 1 is the entry that maps to types[0], as the check after
                // GetReportInfo confirms.
                typeList.SetSelected(1, true);
                // Descending order puts the later form first.
                Ctl<RadioButton>(form, "mDescendingRadio").Checked = true;
                // The reference number and customer columns, chosen from the available fields
                ListBox chosen = Ctl<ListBox>(form, "mChosenFieldsList");
                foreach (ReportField field in Ctl<ListBox>(form, "mAvailableFieldsList").Items)
                {
                    if (field.PropertyName == "Forms_REFERENCE_ID" || field.PropertyName == "Custom_CUSTOMER")
                    {
                        chosen.Items.Add(field);
                    }
                }

                ReportInfo report = form.GetReportInfo();
                Assert.Equal(types[0].mID, report.Types.Single().mID);
                Assert.Equal(2, report.Fields.Count);

                List<FormInfo> forms = DatabaseManager.Instance.GetReportForms(report);
                // The newest form comes first, and no other form gets through the filters.
                Assert.Equal(new[] { late, early }, forms.Select(f => f.ReferenceNum).ToArray());

                string file = TestEnv.NewFile("report.pdf");
                string error;
                Assert.True(CreateReportForm.ExportReport(file, report, out error), error);
                string text = PdfText(file);
                Assert.Contains(early, text);
                Assert.Contains(late, text);
                Assert.Contains("Acme Pumps", text);
                // 100.00 + 250.00 = 350.00, the sum of the two included forms.
                Assert.Contains("$350.00", text);
                Assert.DoesNotContain(wrongType, text);
                Assert.DoesNotContain(wrongCustomer, text);
                Assert.DoesNotContain(tooOld, text);
            }
        }

        private static string Describe(ReportInfo r)
        {
            // Joins every stored property, with dates cut to the day and the ids of types,
            // programs and fields in their order. Two reports then compare as one string.
            return string.Join("|", r.Name, r.CompanyId, r.SalesmanId, r.TimeSpan.ID, r.BeginDate.Date, r.EndDate.Date,
                r.CustomerName, r.States, r.ItemNumber, r.ItemDescription, r.Comments, r.SortBy, r.SortAscending, r.UseLandscape,
                string.Join(",", r.Types.Select(t => t.mID)), string.Join(",", r.Programs), string.Join(",", r.Fields.Select(f => f.ID)));
        }

        [Fact]
        public void ReportSavedOpenedAndDeletedKeepsEveryCriterionAndField()
        {
            int company = DatabaseManager.Instance.AddCompany(new CompanyInfo { Name = "Saved Co" });
            int salesman = DatabaseManager.Instance.AddSalesman(new SalesmanInfo { Name = "Sam", Prefix = "SV" });
            List<ReportField> fields = DatabaseManager.Instance.GetAllReportFields();

            ReportInfo report = new ReportInfo();
            report.Name = "Texas pumps";
            report.CompanyId = company;
            report.SalesmanId = salesman;
            report.TimeSpan = new ReportTimeSpan(0, ReportTimeSpan.CUSTOM, 0);
            report.BeginDate = new DateTime(2024, 1, 5);
            report.EndDate = new DateTime(2024, 2, 7);
            report.CustomerName = "Acme";
            report.States = "TX,OK";
            report.ItemNumber = "PUMP";
            report.ItemDescription = "seal";
            report.Comments = "rush";
            report.SortBy = 2;
            report.SortAscending = true;
            report.UseLandscape = false;
            report.Types.Add(DatabaseManager.Instance.GetAllFormTypes()[1]);
            report.Programs.Add(DatabaseManager.Instance.GetAllProgramTypes()[0].mName);
            // The fields are added out of list order, so the round trip must keep the order given.
            report.Fields.Add(fields[3]);
            report.Fields.Add(fields[0]);

            // SetReportInfo supplies the company and salesperson, so the dialog can start with -1
            // for both.
            using (CreateReportForm form = new CreateReportForm(-1, -1))
            {
                form.SetReportInfo(report);
                Assert.Equal(Describe(report), Describe(form.GetReportInfo()));
                int id = DatabaseManager.Instance.SaveReport(form.GetReportInfo());
                // Looking the name up finds the id the save returned.
                Assert.Equal(id, DatabaseManager.Instance.GetReportID(report.Name));

                // The id constructor loads the saved report into a new dialog.
                using (CreateReportForm opened = new CreateReportForm(id))
                {
                    Assert.Equal(Describe(report), Describe(opened.GetReportInfo()));
                }

                DatabaseManager.Instance.DeleteReport(id);
                // A negative id means no report has that name.
                Assert.True(DatabaseManager.Instance.GetReportID(report.Name) < 0);
            }
        }
    }
}
