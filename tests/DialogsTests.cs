/*
 * Tests that drive the search, company, customer edit, report open/save and customer export/import
 * dialogs by setting their private controls through reflection and pressing their buttons, then
 * check the results through DatabaseManager. ShowDialog and message boxes block the test thread,
 * so steps meant for a modal window are queued with Later on a WinForms timer that fires inside
 * that window's modal loop. An exception there is kept in sError, the modal windows are closed so
 * ShowDialog returns, and Check rethrows it on the test thread. Answer uses the same mechanism to
 * set the result of the message box that the next click opens. Each test prefixes its records with
 * a random tag, so its searches match only the rows it added, whatever else the database holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuoteSys.Forms;
using Xunit;

namespace QuoteSys.Tests
{
    /// <summary>
    /// The search, company, customer edit and customer export dialogs, driven as a user drives them.
    /// </summary>
    public class DialogsTests
    {
        /// <summary>
        /// Fails the test before the database is touched when TestEnv.DataHome is unset, then hands
        /// out the singleton instance.
        /// </summary>
        private static DatabaseManager DB
        {
            get { Assert.NotNull(TestEnv.DataHome); return DatabaseManager.Instance; }
        }

        /// <summary>
        /// Walks from the runtime type up through every base type, because GetField with NonPublic
        /// does not return private fields declared on a base class; throws MissingFieldException
        /// when no type in the chain declares the name.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static void Click(Form form, string button)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled button does nothing here.
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs the action from the message loop of the next modal window (dialog or message box).
        /// </summary>
        private static void Later(Action action)
        {
            // A WinForms timer ticks on the UI thread's message loop, so it still fires while
            // ShowDialog or a message box runs its own modal loop; the 100 ms delay lets that
            // window open first.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Stopped before the action runs, so it runs once even if the action opens another
                // modal loop that keeps pumping ticks.
                t.Stop();
                try { action(); }
                catch (Exception ex)
                {
                    // Closes the modal windows, so that Check reports the error
                    sError = ex;
                    // Copied with ToList because closing forms changes Application.OpenForms;
                    // closing them ends ShowDialog, so the test reaches Check instead of hanging.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
                }
            };
            t.Start();
        }

        /// <summary>
        /// Static, so the timer's lambda and the test method share it; read and cleared by Check.
        /// </summary>
        private static Exception sError;

        private static void Check()
        {
            Exception e = sError;
            // Cleared before throwing, so one dialog's failure is not reported again by a later
            // Check.
            sError = null;
            if (e != null)
                throw new Exception("In a dialog: " + e.Message, e);
        }

        /// <summary>
        /// Answers the message box that the next step shows.
        /// </summary>
        private static void Answer(DialogResult answer)
        {
            // Last picks the most recently opened MessageBoxForm; setting DialogResult on a modal
            // form closes it and makes the Show call return that value.
            Later(() => Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "MessageBoxForm").DialogResult = answer);
        }

        private static int AddCustomer(string company, string contact, string city)
        {
            // The ID is the company's first six characters upper-cased, so the company name needs
            // at least six; "Srch1a2b3c Acme" gives "SRCH1A", and the Bolt customer of the same
            // test gets the same ID. The address holds a comma and quotes, which the CSV round
            // trip must keep.
            return DB.AddCustomer(new CustomerInfo { CustomerID = company.Substring(0, 6).ToUpper(), CompanyName = company,
                SalesContact = contact, Address1 = "1 Main St, Unit \"B\"", City = city, State = "OH", Country = "USA", Email = "a@b.c" });
        }

        private static FormInfo SaveForm(int type, int billingId, int companyId, decimal price)
        {
            // Billing and shipping point to the same customer; the single item's price is what
            // tells the saved forms apart when one is read back.
            FormInfo form = new FormInfo { Type = type, BillingId = billingId, ShippingId = billingId, CompanyId = companyId };
            form.ReferenceNum = DB.GetNewReferenceNumber("DLG");
            form.SalesItems.Add(new SalesItemInfo { ItemId = "W1", Description = "Widget", Price = price, Quantity = 2 });
            return DB.SaveNewForm(form);
        }

        private static List<int> Shown(SearchForm search)
        {
            // The id in the first column of each results row, in display order; the cast fails the
            // test if that cell is not an int.
            return Field<DataGridView>(search, "mResultsTable").Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value).ToList();
        }

        [Fact]
        public void SearchFindsByCustomerAndTypeAndChoosesOneOrSeveral()
        {
            string tag = "Srch" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int acme = AddCustomer(tag + " Acme", "Ann", "Dayton");
            int bolt = AddCustomer(tag + " Bolt", "Bob", "Akron");
            List<MatchingResult> types = DB.GetAllFormTypes();
            FormInfo f1 = SaveForm(types[0].mID, acme, -1, 10m);
            FormInfo f2 = SaveForm(types[1].mID, acme, -1, 20m);
            FormInfo f3 = SaveForm(types[0].mID, bolt, -1, 30m);

            SearchForm search = new SearchForm();
            // Starts from cleared criteria before the first search.
            search.ClearAll();
            Later(() =>
            {
                // By customer: both of Acme's forms, newest first
                Field<TextBox>(search, "mCustomerTxt").Text = tag + " Acme";
                Click(search, "mSearchBtn");
                // f2 was saved after f1, so newest first puts it ahead.
                Assert.Equal(new List<int> { f2.Id, f1.Id }, Shown(search));
                // By type: the first type's forms of both customers
                Field<TextBox>(search, "mCustomerTxt").Text = tag;
                // The expected rows show that index 1 selects types[0]; the customer text is cut
                // back to the tag so both customers match.
                Field<ComboBox>(search, "mTypeCombo").SelectedIndex = 1;
                Click(search, "mSearchBtn");
                Assert.Equal(new List<int> { f3.Id, f1.Id }, Shown(search));
                DataGridView grid = Field<DataGridView>(search, "mResultsTable");
                // Column 1 of the second row, f1's row; making it the current cell selects that
                // row for Open.
                grid.CurrentCell = grid[1, 1];
                Click(search, "mOpenBtn");
            });
            search.ShowDialog();
            Check();
            // Read back from the dialog after it closed; the price of 10 proves it loaded f1 with
            // its items.
            Assert.Equal(f1.Id, search.FormInfo.Id);
            Assert.Equal(10m, search.FormInfo.SalesItems.Single().Price);

            // Opened again: the criteria stay, the last choice is forgotten, several rows can be chosen
            Later(() =>
            {
                Assert.Null(search.FormInfo);
                Assert.Equal(new List<int> { f3.Id, f1.Id }, Shown(search));
                Field<DataGridView>(search, "mResultsTable").SelectAll();
                Click(search, "mOpenBtn");
            });
            search.InitSearch();
            search.ShowDialog();
            Check();
            // Sorted before comparing, which assumes ids grow in save order, so f1 comes before
            // f3.
            Assert.Equal(new[] { f1.Id, f3.Id }, search.getMultipleSelected().OrderBy(i => i));

            // Closed without a choice: nothing chosen
            Later(() => Click(search, "mCancelBtn"));
            search.InitSearch();
            search.ShowDialog();
            Check();
            // Cancel leaves both the single and the multiple choice empty.
            Assert.Null(search.FormInfo);
            Assert.Empty(search.getMultipleSelected());
        }

        /// <summary>
        /// Picks the company in ModifyCompanyForm, renames it and finishes; returns the dialog.
        /// </summary>
        private static ModifyCompanyForm Rename(int companyId, string newName, bool retroactive)
        {
            // Shown non-modally, so the test can step through the wizard directly, with no timer
            // except for message boxes.
            ModifyCompanyForm dlg = new ModifyCompanyForm();
            dlg.Show();
            ListBox list = Field<ListBox>(dlg, "mCompaniesListBox");
            list.SelectedItem = list.Items.Cast<MatchingResult>().Single(m => m.mID == companyId);
            Click(dlg, "mNextBtn");
            Field<TextBox>(dlg, "mCompanyNameTxt").Text = newName;
            // Three Next presses pass the remaining pages without changes, so the city and the
            // logo are kept.
            for (int i = 0; i < 3; i++)
                Click(dlg, "mNextBtn");
            if (retroactive)
            {
                // Queued before the box is ticked because ticking it shows a message box; Check
                // right after surfaces any failure in answering it.
                Answer(DialogResult.OK);
                Field<CheckBox>(dlg, "mRetroactiveChk").Checked = true;
                Check();
            }
            // The last Next finishes the wizard and sets Completed.
            Click(dlg, "mNextBtn");
            Assert.True(dlg.Completed);
            Assert.Equal(retroactive, dlg.Retroactive);
            Assert.Equal(companyId, dlg.CompanyInfo.Id);
            return dlg;
        }

        [Fact]
        public void ModifyCompanyChangesOldFormsOnlyWhenRetroactiveAndDeletes()
        {
            string tag = "Co" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int customer = AddCustomer(tag + " Customer", "Cy", "Kent");
            int kept = DB.AddCompany(new CompanyInfo { Name = tag + " Kept", City = "Erie" });
            int retro = DB.AddCompany(new CompanyInfo { Name = tag + " Retro", City = "Erie" });
            // Added without a city, so the delete step needs nothing but the id.
            int gone = DB.AddCompany(new CompanyInfo { Name = tag + " Gone" });
            // A logo on the company that is changed without one being chosen again
            byte[] png;
            using (MemoryStream ms = new MemoryStream())
            {
                new Bitmap(4, 4).Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            // Stored only on the kept company, for the check that the wizard does not drop a logo
            // it was not given again.
            DB.SetCompanyLogo(new CompanyInfo { LogoBin = png, LogoType = "PNG", LogoHash = CompanyInfo.CalculateLogoHash(png) }, kept);
            FormInfo oldKept = SaveForm(DB.GetAllFormTypes()[0].mID, customer, kept, 1m);
            FormInfo oldRetro = SaveForm(DB.GetAllFormTypes()[0].mID, customer, retro, 1m);

            // As MainForm applies the dialog's result
            foreach (ModifyCompanyForm dlg in new[] { Rename(kept, tag + " Kept 2", false), Rename(retro, tag + " Retro 2", true) })
            {
                // The city is untouched in both runs, proving the wizard kept the other fields.
                Assert.Equal("Erie", dlg.CompanyInfo.City);
                DB.ModifyCompany(dlg.CompanyInfo, !dlg.Retroactive);
                if (!string.IsNullOrEmpty(dlg.CompanyInfo.LogoHash))
                    DB.SetCompanyLogo(dlg.CompanyInfo, dlg.CompanyInfo.Id);
            }
            Assert.Equal(tag + " Kept 2", DB.GetCompany(kept).Name);
            Assert.Equal(png, DB.GetCompanyLogo(kept).LogoBin);
            // The old form was saved before a non-retroactive rename, so its company still reads
            // with the old name while the kept id has the new one.
            Assert.Equal(tag + " Kept", DB.GetCompany(DB.GetForm(oldKept.Id).CompanyId).Name);
            // The retroactive rename changes the name seen by the old form too.
            Assert.Equal(tag + " Retro 2", DB.GetCompany(DB.GetForm(oldRetro.Id).CompanyId).Name);

            // Delete: confirmed, the company is gone and the dialog closes as cancelled
            ModifyCompanyForm del = new ModifyCompanyForm();
            del.Show();
            ListBox list = Field<ListBox>(del, "mCompaniesListBox");
            list.SelectedItem = list.Items.Cast<MatchingResult>().Single(m => m.mID == gone);
            // Queued before the click, which shows the confirmation and blocks until it is
            // answered.
            Answer(DialogResult.Yes);
            Click(del, "mDeleteBtn");
            Check();
            // A deleted company leaves the dialog closed as not completed.
            Assert.False(del.Completed);
            Assert.Null(DB.GetCompany(gone));
            Assert.DoesNotContain(DB.GetAllCompanies(), c => c.Id == gone);
        }

        [Fact]
        public void CustomerEditedFromModifyCustomersKeepsItsIdWithNewDetails()
        {
            string tag = "Ed" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int id = AddCustomer(tag + " Edit Co", "Eve", "Troy");
            ModifyCustomersForm customers = new ModifyCustomersForm();
            customers.Show();
            // The tag matches only this test's customer, so the edited row is row 0.
            Field<TextBox>(customers, "mSearchTxt").Text = tag;
            Click(customers, "mSearchBtn");
            // Runs inside the edit dialog's modal loop, which the Edit click below opens.
            Later(() =>
            {
                EditCustomerForm edit = Application.OpenForms.OfType<EditCustomerForm>().Single();
                Assert.Equal("Troy", Field<TextBox>(edit, "mCityTxt").Text);
                Field<TextBox>(edit, "mCityTxt").Text = "Salem";
                Click(edit, "mSaveBtn");
            });
            DataGridView grid = Field<DataGridView>(customers, "mCustomersTable");
            grid.CurrentCell = grid[1, 0];
            Click(customers, "mEditBtn");
            Check();
            CustomerInfo saved = DB.GetCustomer(id);
            Assert.Equal("Salem", saved.City);
            Assert.Equal(tag + " Edit Co", saved.CompanyName);
            // Column 4 of the row shows the city, so the table is refreshed after the save.
            Assert.Equal("Salem", grid[4, 0].Value);
        }

        [Fact]
        public void ReportNameDeclinedOrNotFoundIsNotGivenBack()
        {
            string name = "Dlg " + Guid.NewGuid().ToString("N").Substring(0, 6);
            DB.SaveReport(new ReportInfo { Name = name });
            OpenSaveReportForm save = new OpenSaveReportForm(true);
            OpenSaveReportForm open = new OpenSaveReportForm(false);
            // An existing name, so saving asks whether to overwrite.
            save.SaveName = name;
            // A name no report has, so opening reports it missing.
            Field<ComboBox>(open, "mNameCombo").Text = name + " 2";
            foreach (OpenSaveReportForm dlg in new[] { save, open })
            {
                // Overwrite declined, or no such report; then the window is closed
                dlg.Show();
                // No declines the overwrite on the save dialog; OK dismisses the missing-report
                // box on the open dialog.
                Answer(dlg == save ? DialogResult.No : DialogResult.OK);
                Click(dlg, "mSaveBtn");
                Check();
                // Still visible after the refused Save, so neither dialog closed itself.
                Assert.True(dlg.Visible);
                dlg.Close();
            }
            // After closing, both give back an empty name rather than the one typed.
            Assert.Equal("", save.SaveName);
            Assert.Equal("", open.OpenName);
        }

        [Fact]
        public void ExportedCustomersAreReadBackByTheImportsGuessing()
        {
            string tag = "Ex" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AddCustomer(tag + " One, Inc", "Olga", "Lima");
            // Every customer, read before export, so the counts and values can be compared after
            // importing the same file.
            List<CustomerInfo> stored = DB.SearchCustomers("");
            string file = TestEnv.NewFile("customers.csv");
            ExportCustomersForm export = new ExportCustomersForm();
            export.Show();
            Field<TextBox>(export, "mPathTxt").Text = file;
            Click(export, "mExportBtn");

            // The import's guessing finds a field for every heading, and every customer unchanged
            ImportCustomerForm import = new ImportCustomerForm();
            import.Show();
            Field<TextBox>(import, "mPathTxt").Text = file;
            Click(import, "mNextBtn");
            Assert.Empty(Field<ListBox>(import, "mFoundList").Items);
            Assert.True(Field<Button>(import, "mNextBtn").Enabled);
            // Answers the message box shown when the import finishes.
            Answer(DialogResult.OK);
            Click(import, "mNextBtn");
            Check();
            // An unchanged count means importing the exported customers added none.
            Assert.Equal(stored.Count, DB.SearchCustomers("").Count);
            // Looked up by the tag, the re-read customer is compared with the one read before
            // export, including the comma in its company name.
            Assert.True(DB.SearchCustomers(tag).Single() == stored.Single(c => c.CompanyName == tag + " One, Inc"));
        }
    }
}
