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
        private DialogResult mReply = DialogResult.Yes;
        private string mFile;
        private string mSalesman = "Tess Smith";
        private Action<Form> mAnswer = dialog => dialog.Close();
        private string mFault;
        private int mQuestions;

        static JobsTests()
        {
            string[] keys = { "adobe/acrobat reader/11.0/installpath", sRegistry,
                "hf_technologies/oqs 2.0/installedversion", "2.0.7" };
            for (int i = 0; i < keys.Length; i += 2)
            {
                string folder = Path.Combine(sRegistry, "LocalMachine/software/" + keys[i]);
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "values.xml"),
                    "<values><value name=\"\" type=\"string\">" + keys[i + 1] + "</value></values>");
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", sRegistry);
        }

        public JobsTests()
        {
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
            Stopwatch watch = Stopwatch.StartNew();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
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
            object common = Field(dialog, "owner");
            if (dialog.GetType().Name == "MessageBoxForm")
            {
                mQuestions++;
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
                ((TextBox)Field(dialog, company ? "mCompanyNameTxt" : "mSalesNameTxt")).Text = company ? "Acme" : mSalesman;
                MainFormTests.Call(dialog, "finish");
            }
            else
                mAnswer(dialog);
        }

        private void Click(string handler)
        {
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
            if (Field(importer, "mReader") != null)
                return;
            ((TextBox)Field(importer, "mPathTxt")).Text = mFile;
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
            for (int i = 0; i < 150; i++, Thread.Sleep(100))
            {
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
            string printed = Directory.GetFiles(Path.Combine(Context.WorkingDir, "printed/default")).Single();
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

            Click("mSaveFormBtn_Click");
            Click("copyToNewToolStripMenuItem_Click");
            Click("mSaveFormBtn_Click");
            mAnswer = search =>
            {
                ((DataGridView)Field(search, "mResultsTable")).SelectAll();
                Press(search, "mOpenBtn");
            };
            Click("emailMultipleToolStripMenuItem_Click");
            Assert.True(File.Exists(Path.Combine(Sent("TS1002.pdf"), "TS1001.pdf")));
        }

        [Fact]
        public void AddedSalespersonChosenOnTheFormGivesTheSavedFormTheirPrefix()
        {
            mSalesman = "Rob Jones";
            Click("mAddSalesmanMenuItem1_Click");
            Click("mChangeSalesmanBtn_Click");
            ListBox list = (ListBox)Field(mForm, "mSalesmanListBox");
            list.SelectedItem = list.Items.Cast<MatchingResult>().Single(s => s.mName == "Rob Jones");
            TypeQuote();
            Click("mSaveFormBtn_Click");
            Assert.Equal("RJ1001", DatabaseManager.Instance.GetForm((int)Field(mForm, "mCurrentFormID")).ReferenceNum);
        }

        [Fact]
        public void CustomersImportedFromCsvAreStored()
        {
            mFile = Csv("Customer ID,Last Name,Company,Address,City,Email", "c7,\"Smith, Ann\",Jones Paper,12 Mill Rd,Lima,a@b.c");
            mAnswer = Import;
            Click("salesContactsToolStripMenuItem_Click");
            CustomerInfo stored = DatabaseManager.Instance.SearchCustomers("Jones").Single();
            Assert.Equal(new[] { "C7", "Ann Smith", "12 Mill Rd", "Lima", "a@b.c" },
                new[] { stored.CustomerID, stored.SalesContact, stored.Address1, stored.City, stored.Email });
        }

        [Fact]
        public void SalesItemsImportedFromCsvAreLookedUpAndOneIsDeleted()
        {
            mFile = Csv("Item Number,Description,Price,Weight", "w-1,Widget,$12.50,3", "W-2,Gadget,4,1");
            mAnswer = Import;
            Click("salesItemsToolStripMenuItem_Click");
            Func<string[]> lookUp = () => DatabaseManager.Instance.GetMatches("SalesItems", "ItemId", "W-", true, true)
                .Select(m => m.mName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "W-1", "W-2" }, lookUp());
            Assert.Equal(12.5m, DatabaseManager.Instance.GetSalesItems("W-1").Single().Price);

            mAnswer = items =>
            {
                ((TextBox)Field(items, "mSearchTxt")).Text = "W-2";
                Press(items, "mSearchBtn");
                ((DataGridView)Field(items, "mItemsTable")).Rows[0].Selected = true;
                Press(items, "mDeleteBtn");
                items.Close();
            };
            Click("salesItemToolStripMenuItem_Click");
            Assert.Equal(new[] { "W-1" }, lookUp());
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
            Assert.Equal(new[] { "(None)", "Offset" }, DatabaseManager.Instance.GetAllProgramTypes().Select(p => p.mName));
            Assert.Contains("Offset", ((ComboBox)Field(mForm, "mProgramCombo")).Items.Cast<object>().Select(p => p.ToString()));
        }

        [Fact]
        public void RestoredBackupRestartsAndClearedDatabaseStartsWithTheWizard()
        {
            mFile = TestEnv.NewFile("backup.qdb");
            Click("backToolStripMenuItem_Click");
            DatabaseManager.Instance.AddCustomer(new CustomerInfo { CompanyName = "Later Co", Address1 = "1 Main St" });
            Click("restoreToolStripMenuItem_Click");
            Assert.True(mForm.Restart);
            DatabaseManager.Terminate();
            Assert.Empty(DatabaseManager.Instance.SearchCustomers("Later"));

            // The restart finds the restored database, then clears it
            mForm = new MainForm(DatabaseManager.Instance.CreatedNew);
            mForm.Show();
            Click("clearDatabaseToolStripMenuItem_Click");
            Assert.True(mForm.Restart);
            DatabaseManager.Terminate();
            Assert.True(DatabaseManager.Instance.CreatedNew);
        }

        [Fact]
        public void AboutShowsTheInstalledVersionAndItsIcon()
        {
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
            Assert.Equal("v. 2.0.7", version);
            Icon resource = (Icon)new ComponentResourceManager(typeof(AboutForm)).GetObject("$this.Icon");
            Assert.Equal(png(resource.ToBitmap()), icon);
        }

        [Fact]
        public void ExitAsksFirstWhenThereAreUnsavedChanges()
        {
            TypeQuote();
            mReply = DialogResult.No;
            Click("exitToolStripMenuItem_Click");
            Assert.True(mForm.Visible);

            mReply = DialogResult.Yes;
            Click("exitToolStripMenuItem_Click");
            Assert.True(mForm.IsDisposed);
            // One question each time
            Assert.Equal(2, mQuestions);
        }
    }
}
