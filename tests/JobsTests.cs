/*
 * Tests that run MainForm's menu and button handlers through reflection on a new database each
 * time: the constructor deletes the database and builds the form, and Dispose deletes it again.
 * Each handler runs inside Answering, whose timer finds the topmost visible modal form and answers
 * it by kind: message boxes from mReply, file dialogs with mFile, print dialogs accepted, company
 * and salesperson creation filled in, anything else through mAnswer. Answering calls itself for
 * each answer, so dialogs that an answer opens are answered too; a failure there is kept in
 * mFault, which Click asserts is null. The static constructor builds a folder registry and points
 * MONO_REGISTRY_PATH at it, so the print and About jobs read known values. Results are checked in
 * the database, in files written under Context.WorkingDir and in MainForm's private controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using Timer = System.Windows.Forms.Timer;
using QuoteSys.Forms;
using Xunit;

namespace QuoteSys.Tests
{
    /// <summary>
    /// The jobs that MainForm's menus start, each through its handler on a new database, with the
    /// dialogs that open on the way answered from a timer as a user answers them.
    /// </summary>
    public class JobsTests : IDisposable
    {
        // Mono keeps the registry in a folder: the reader's folder for printing, a version for About
        private static readonly string sRegistry = Path.Combine(TestEnv.DataHome, "registry");

        private MainForm mForm;
        /// <summary>
        /// Used as is for Yes/No boxes; for other boxes Yes maps to OK and anything else to Cancel.
        /// </summary>
        private DialogResult mReply = DialogResult.Yes;
        /// <summary>
        /// Typed into every file dialog; a .png ending also makes company creation browse for a
        /// logo.
        /// </summary>
        private string mFile;
        private string mSalesman = "Tess Smith";
        /// <summary>
        /// Unknown dialogs are closed unless a test sets its own answer.
        /// </summary>
        private Action<Form> mAnswer = dialog => dialog.Close();
        /// <summary>
        /// Only the first failure is kept.
        /// </summary>
        private string mFault;
        /// <summary>
        /// Counts the message boxes answered, for the exit test.
        /// </summary>
        private int mQuestions;

        static JobsTests()
        {
            // Even indexes are key paths, odd ones the value stored under each: the reader's
            // install path is the registry folder itself, and the version that About shows.
            string[] keys = { "adobe/acrobat reader/11.0/installpath", sRegistry,
                "hf_technologies/oqs 2.0/installedversion", "2.0.7" };
            for (int i = 0; i < keys.Length; i += 2)
            {
                string folder = Path.Combine(sRegistry, "LocalMachine/software/" + keys[i]);
                Directory.CreateDirectory(folder);
                // Each value is written as the key's unnamed default value in a values.xml file
                // inside the key's folder.
                File.WriteAllText(Path.Combine(folder, "values.xml"),
                    "<values><value name=\"\" type=\"string\">" + keys[i + 1] + "</value></values>");
            }
            // Versions left behind with no install path come before the one that has it
            foreach (string version in new[] { "9.0", "10.0", "12.0" })
                Directory.CreateDirectory(Path.Combine(sRegistry, "LocalMachine/software/adobe/acrobat reader/" + version));
            // Set in the static constructor, so it is in place before any test's code opens the
            // registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", sRegistry);
        }

        public JobsTests()
        {
            // Built inside Answering because a new database can make MainForm open dialogs while
            // it is constructed.
            DatabaseManager.DeleteDatabase();
            Answering(() => mForm = new MainForm(DatabaseManager.Instance.CreatedNew));
            mForm.Show();
        }

        public void Dispose()
        {
            mForm.Modified = false;
            mForm.Dispose();
            DatabaseManager.DeleteDatabase();
        }

        /// <summary>
        /// Unlike the other tests' helper, returns null when no type in the chain declares the
        /// field; Answer relies on this for forms without an owner field.
        /// </summary>
        private static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(target);
            }
            return null;
        }

        private static void Press(object dialog, string button)
        {
            ((Button)Field(dialog, button)).PerformClick();
        }

        /// <summary>
        /// Runs the action while a timer answers the topmost dialog, with a timer of its own for the
        /// dialogs that the answer opens. A dialog whose answer fails or that stays open for 20 s is
        /// closed, and the test fails.
        /// </summary>
        private void Answering(Action action)
        {
            // Each Answering level has its own stopwatch, so the 20 s limit counts from when that
            // level began.
            Stopwatch watch = Stopwatch.StartNew();
            // Disposed when the action returns, so this level stops answering once its handler is
            // done.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The last visible modal form in OpenForms is the most recently opened one.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    try
                    {
                        if (top != null && watch.Elapsed.TotalSeconds > 20)
                            throw new TimeoutException(top.Text + " did not close");
                        if (top != null)
                            Answering(() => Answer(top));
                    }
                    catch (Exception e)
                    {
                        mFault = mFault ?? e.ToString();
                        // Re-enabled before closing, because a modal window under another modal
                        // window is disabled.
                        top.Enabled = true;
                        top.Close();
                    }
                };
                timer.Start();
                action();
            }
        }

        private void Answer(Form dialog)
        {
            // The platform's common dialogs run in a form whose private owner field holds the
            // FileDialog or PrintDialog component; other forms give null here.
            object common = Field(dialog, "owner");
            if (dialog.GetType().Name == "MessageBoxForm")
            {
                mQuestions++;
                // Buttons whose name starts with Yes take mReply; otherwise an OK/Cancel box gets
                // OK for a Yes reply and Cancel for any other, so No on an OK/Cancel box gives
                // Cancel.
                dialog.DialogResult = Field(dialog, "msgbox_buttons").ToString().StartsWith("Yes") ? mReply
                    : mReply == DialogResult.Yes ? DialogResult.OK : DialogResult.Cancel;
            }
            else if (common is FileDialog)
            {
                ((ComboBox)Field(common, "fileNameComboBox")).Text = mFile;
                Press(common, "openSaveButton");
            }
            else if (common is PrintDialog)
                Press(common, "accept_button");
            else if (dialog is CreateCompanyForm || dialog is CreateSalesmanForm)
            {
                bool company = dialog is CreateCompanyForm;
                // Browsing opens a file dialog, which the nested timer answers with the same path.
                if (company && mFile != null && mFile.EndsWith(".png"))
                    MainFormTests.Call(dialog, "mLogoBrowseBtn_Click", null, EventArgs.Empty);
                ((TextBox)Field(dialog, company ? "mCompanyNameTxt" : "mSalesNameTxt")).Text = company ? "Acme" : mSalesman;
                // Calling finish directly skips the remaining wizard pages.
                MainFormTests.Call(dialog, "finish");
            }
            else
                mAnswer(dialog);
        }

        private void Click(string handler)
        {
            // The handler gets a null sender; mFault is checked after every handler, so a failure
            // inside a dialog fails the step that caused it.
            Answering(() => MainFormTests.Call(mForm, handler, null, EventArgs.Empty));
            Assert.Null(mFault);
        }

        private void Enter(string control, string text)
        {
            ((Control)Field(mForm, control)).Text = text;
        }

        private void TypeQuote()
        {
            Enter("mBillingIDTxt", "C100");
            Enter("mBillingCompanyNameTxt", "Jones Paper");
            Enter("mBillingAddr1Txt", "12 Mill Rd");
            Click("mCopyToShippingBtn_Click");
            ((DataGridView)Field(mForm, "mItemsTable")).Rows.Add(new object[] { "2", "W-1", "Widget", "", "3", "50", "10" });
        }

        /// <summary>
        /// Either importer: the file is typed in, Next reads its headings, Finish imports.
        /// </summary>
        private void Import(Form importer)
        {
            // A reader that is already set is taken as the file already being read, so the
            // importer is filled in and advanced only once.
            if (Field(importer, "mReader") != null)
                return;
            ((TextBox)Field(importer, "mPathTxt")).Text = mFile;
            // The first Next reads the headings and the second imports.
            Press(importer, "mNextBtn");
            Press(importer, "mNextBtn");
        }

        private static string Csv(params string[] lines)
        {
            string file = TestEnv.NewFile("import.csv");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The message folder that the mail program writes with the given attachment.
        /// </summary>
        private static string Sent(string attachment)
        {
            string outbox = Path.Combine(Context.WorkingDir, "outbox");
            // Polls up to 150 times, 100 ms apart, about 15 s, because the message folder is
            // written after the handler returns; Sleep runs after each miss.
            for (int i = 0; i < 150; i++, Thread.Sleep(100))
            {
                // A folder counts only when it holds both the attachment and message.txt.
                string found = !Directory.Exists(outbox) ? null : Directory.GetDirectories(outbox).FirstOrDefault(d =>
                    File.Exists(Path.Combine(d, attachment)) && File.Exists(Path.Combine(d, "message.txt")));
                if (found != null)
                    return found;
            }
            throw new TimeoutException("No message with " + attachment);
        }

        [Fact]
        public void PrintPutsThePdfAtThePrinterWithTheReaderFoundInTheRegistry()
        {
            TypeQuote();
            Click("printToolStripMenuItem_Click");
            // The PDF lands in the folder for the default printer; Single fails if anything else
            // was printed.
            string printed = Directory.GetFiles(Path.Combine(Context.WorkingDir, "printed/default")).Single();
            // TS are the initials of the default salesperson name in mSalesman, and 1001 is the
            // first number on a new database.
            Assert.StartsWith("Quote - TS1001", Path.GetFileName(printed));
            Assert.StartsWith("%PDF", File.ReadAllText(printed));
        }

        [Fact]
        public void EmailSendsTheFormOrSeveralSavedFormsAsAttachments()
        {
            TypeQuote();
            Enter("mBillingEmailTxt", "buyer@example.com");
            Click("emailAsAttachmentToolStripMenuItem_Click");
            Assert.Contains("To: buyer@example.com", File.ReadAllText(Path.Combine(Sent("Quote - TS1001.pdf"), "message.txt")));

            // Saves TS1001, copies it to a new form and saves that as TS1002, giving two forms to
            // choose.
            Click("mSaveFormBtn_Click");
            Click("copyToNewToolStripMenuItem_Click");
            Click("mSaveFormBtn_Click");
            // The search dialog picks every result, so both forms go into one message.
            mAnswer = search =>
            {
                ((DataGridView)Field(search, "mResultsTable")).SelectAll();
                Press(search, "mOpenBtn");
            };
            Click("emailMultipleToolStripMenuItem_Click");
            Assert.True(File.Exists(Path.Combine(Sent("TS1002.pdf"), "TS1001.pdf")));
        }

        [Fact]
        public void CustomersComeFromAnUnknownShippingIdAndCopyToBilling()
        {
            DatabaseManager db = DatabaseManager.Instance;
            // A customer with no ID, which must not be mistaken for a customer with a blank ID
            // later.
            int other = db.AddCustomer(new CustomerInfo { CompanyName = "Other Co", Address1 = "1 Elm St" });
            mAnswer = created =>
            {
                ((TextBox)Field(created, "mCompanyNameTxt")).Text = "Ship Co";
                ((TextBox)Field(created, "mAddr1Txt")).Text = "5 Dock Rd";
                Press(created, "mSaveBtn");
            };
            Enter("mShippingIDTxt", "S9");
            // Leaving the box with an unknown ID opens the customer creation dialog, which mAnswer
            // fills and saves.
            Click("mShippingIDTxt_Leave");
            Assert.Equal("Ship Co", db.GetCustomer("S9").CompanyName);
            Assert.True(((Control)Field(mForm, "mShippingContactTxt")).Visible);

            // Customers without an ID: the copy is the one shipped to, not another with a blank ID
            int billing = db.AddCustomer(new CustomerInfo { CustomerID = "B1", CompanyName = "Bill Co", Address1 = "2 Oak St" });
            int shipping = db.AddCustomer(new CustomerInfo { CompanyName = "Dock Co", Address1 = "5 Dock Rd" });
            // Neither customer has an ID, so copying must use the shipping customer's own record.
            mForm.PopulateBillingInfoCB(billing, null);
            mForm.PopulateShippingInfoCB(shipping, null);
            Click("mCopyToBillingBtn_Click");
            ((DataGridView)Field(mForm, "mItemsTable")).Rows.Add(new object[] { "1", "W-1", "Widget", "", "3", "50", "" });
            Click("mSaveFormBtn_Click");
            FormInfo saved = db.GetForm((int)Field(mForm, "mCurrentFormID"));
            Assert.Equal(new[] { shipping, shipping }, new[] { saved.BillingId, saved.ShippingId });
            Assert.Equal("Other Co", db.GetCustomer(other).CompanyName);
        }

        [Fact]
        public void CompanyAddedWithALargeLogoWhileAFormIsViewedBecomesTheDefault()
        {
            TypeQuote();
            Click("mSaveFormBtn_Click");
            mFile = TestEnv.NewFile("logo.png");
            using (Bitmap big = new Bitmap(300, 200))
                big.Save(mFile, System.Drawing.Imaging.ImageFormat.Png);
            // With a .png in mFile, company creation browses for that logo before finishing.
            Click("mAddCompanyMenuItem_Click");

            // The highest id is the company just added.
            int added = DatabaseManager.Instance.GetAllCompanies().Max(c => c.Id);
            string nothing;
            int id;
            DatabaseManager.Instance.GetDefaultValue(DBStatics.DEFAULT_COMPANY, out nothing, out id);
            Assert.Equal(added, id);
            // Stored as it was resized, a BMP
            CompanyInfo logo = DatabaseManager.Instance.GetCompanyLogo(added);
            Assert.Equal(CompanyInfo.CalculateLogoHash(logo.LogoBin), logo.LogoHash);
            using (Image stored = Image.FromStream(new MemoryStream(logo.LogoBin)))
                Assert.Equal(new object[] { "BMP", 150, 100 }, new object[] { CompanyInfo.GetLogoType(stored.RawFormat), stored.Width, stored.Height });
        }

        [Fact]
        public void AddedSalespersonChosenOnTheFormGivesTheSavedFormTheirPrefix()
        {
            mSalesman = "Rob Jones";
            // Adds the salesperson through the creation dialog, named from mSalesman.
            Click("mAddSalesmanMenuItem1_Click");
            Click("mChangeSalesmanBtn_Click");
            ListBox list = (ListBox)Field(mForm, "mSalesmanListBox");
            list.SelectedItem = list.Items.Cast<MatchingResult>().Single(s => s.mName == "Rob Jones");
            TypeQuote();
            Click("mSaveFormBtn_Click");
            // The saved form's reference takes the chosen salesperson's initials, giving RJ1001.
            Assert.Equal("RJ1001", DatabaseManager.Instance.GetForm((int)Field(mForm, "mCurrentFormID")).ReferenceNum);
        }

        [Fact]
        public void CustomersImportedFromCsvAreStored()
        {
            // The quoted "Smith, Ann" is one field that becomes first name first, and c7 is stored
            // upper-cased as C7.
            mFile = Csv("Customer ID,Last Name,Company,Address,City,Email", "c7,\"Smith, Ann\",Jones Paper,12 Mill Rd,Lima,a@b.c");
            mAnswer = Import;
            Click("salesContactsToolStripMenuItem_Click");
            CustomerInfo stored = DatabaseManager.Instance.SearchCustomers("Jones").Single();
            Assert.Equal(new[] { "C7", "Ann Smith", "12 Mill Rd", "Lima", "a@b.c" },
                new[] { stored.CustomerID, stored.SalesContact, stored.Address1, stored.City, stored.Email });

            // The same contact and company in another city, with a column that has no heading
            mFile = Csv("Customer ID,Last Name,Company,Address,City,Email", "c7,\"Smith, Ann\",Jones Paper,12 Mill Rd,Troy,a@b.c,2024");
            mAnswer = dialog =>
            {
                // The persistent box asks about the matching existing customer; Yes updates it.
                if (dialog is MessageBoxPersistent)
                    Press(dialog, "mYes");
                else
                    Import(dialog);
            };
            Click("salesContactsToolStripMenuItem_Click");
            // Still a single match, now in Troy: the existing customer was updated rather than
            // duplicated.
            Assert.Equal("Troy", DatabaseManager.Instance.SearchCustomers("Jones").Single().City);
        }

        [Fact]
        public void SalesItemsImportedFromCsvAreLookedUpAndOneIsDeleted()
        {
            // A row with no item number, a heading that names no field, and a column with none
            mFile = Csv("Item Number,Description,Price,Kg", ",Blank,1,1", "w-1,Widget,$12.50,3,new", "W-2,Gadget,4,1");
            mAnswer = Import;
            Click("salesItemsToolStripMenuItem_Click");
            Func<string[]> lookUp = () => DatabaseManager.Instance.GetMatches("SalesItems", "ItemId", "W-", true, true)
                .Select(m => m.mName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "W-1", "W-2" }, lookUp());
            Assert.Equal(12.5m, DatabaseManager.Instance.GetSalesItems("W-1").Single().Price);

            mAnswer = items =>
            {
                if (items is EditItemForm)
                {
                    // A blank weight is accepted
                    ((TextBox)Field(items, "mDescTxt")).Text = "Widget 2";
                    ((TextBox)Field(items, "mWeightTxt")).Text = "";
                    Press(items, "mOkBtn");
                    return;
                }
                DataGridView grid = (DataGridView)Field(items, "mItemsTable");
                ((TextBox)Field(items, "mSearchTxt")).Text = "W-2";
                Press(items, "mSearchBtn");
                grid.Rows[0].Selected = true;
                // The delete's confirmation box is answered Yes from mReply.
                Press(items, "mDeleteBtn");
                ((TextBox)Field(items, "mSearchTxt")).Text = "W-1";
                Press(items, "mSearchBtn");
                // A current cell on row 0 makes Edit open W-1, answered by the EditItemForm branch
                // above.
                grid.CurrentCell = grid[1, 0];
                Press(items, "mEditBtn");
                items.Close();
            };
            Click("salesItemToolStripMenuItem_Click");
            Assert.Equal(new[] { "W-1" }, lookUp());
            SalesItemInfo edited = DatabaseManager.Instance.GetSalesItems("W-1").Single();
            // The blank weight is stored as 0 and the price from the import is kept.
            Assert.Equal(new object[] { "Widget 2", 12.5m, 0m }, new object[] { edited.Description, edited.Price, edited.Weight });
        }

        [Fact]
        public void ProgramAddedToTheListIsStoredAfterNone()
        {
            mAnswer = dialog =>
            {
                if (dialog is AddProgramForm)
                    ((TextBox)Field(dialog, "mProgramTxt")).Text = "Offset";
                else
                    Press(dialog, "mAddBtn");
                Press(dialog, "mOkBtn");
            };
            Click("programsToolStripMenuItem_Click");
            // The new program is stored after the (None) entry and shows up in the form's combo.
            Assert.Equal(new[] { "(None)", "Offset" }, DatabaseManager.Instance.GetAllProgramTypes().Select(p => p.mName));
            Assert.Contains("Offset", ((ComboBox)Field(mForm, "mProgramCombo")).Items.Cast<object>().Select(p => p.ToString()));
        }

        [Fact]
        public void RestoredBackupRestartsAndClearedDatabaseStartsWithTheWizard()
        {
            mFile = TestEnv.NewFile("backup.qdb");
            // Backs up to mFile through the save dialog.
            Click("backToolStripMenuItem_Click");
            // Added after the backup, so a real restore drops it.
            DatabaseManager.Instance.AddCustomer(new CustomerInfo { CompanyName = "Later Co", Address1 = "1 Main St" });
            Click("restoreToolStripMenuItem_Click");
            Assert.True(mForm.Restart);
            // Terminate makes the next Instance open the restored database.
            DatabaseManager.Terminate();
            Assert.Empty(DatabaseManager.Instance.SearchCustomers("Later"));

            // The restart finds the restored database, then clears it
            mForm = new MainForm(DatabaseManager.Instance.CreatedNew);
            mForm.Show();
            Click("clearDatabaseToolStripMenuItem_Click");
            Assert.True(mForm.Restart);
            DatabaseManager.Terminate();
            // After clearing and restarting, the database is created new, which starts the wizard.
            Assert.True(DatabaseManager.Instance.CreatedNew);
        }

        [Fact]
        public void AboutShowsTheInstalledVersionAndItsIcon()
        {
            // Images are compared as PNG bytes, since Image has no value equality.
            Func<Image, byte[]> png = image => (byte[])new ImageConverter().ConvertTo(image, typeof(byte[]));
            string version = null;
            byte[] icon = null;
            mAnswer = about =>
            {
                version = ((Label)Field(about, "mAppVersionLbl")).Text;
                icon = png(((PictureBox)Field(about, "mIconBox")).Image);
                about.Close();
            };
            Click("aboutToolStripMenuItem_Click");
            // The version written to the folder registry by the static constructor.
            Assert.Equal("v. 2.0.7", version);
            // The icon from AboutForm's own resources is what the About dialog must show.
            Icon resource = (Icon)new ComponentResourceManager(typeof(AboutForm)).GetObject("$this.Icon");
            Assert.Equal(png(resource.ToBitmap()), icon);
        }

        [Fact]
        public void ExitAsksFirstWhenThereAreUnsavedChanges()
        {
            TypeQuote();
            // No to the unsaved-changes question cancels the exit, so the form stays.
            mReply = DialogResult.No;
            Click("exitToolStripMenuItem_Click");
            Assert.True(mForm.Visible);

            mReply = DialogResult.Yes;
            Click("exitToolStripMenuItem_Click");
            // Yes lets the exit go ahead and dispose the form.
            Assert.True(mForm.IsDisposed);
            // One question each time
            Assert.Equal(2, mQuestions);
        }
    }
}
