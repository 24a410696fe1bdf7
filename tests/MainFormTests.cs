/*
 * Drives the main window through its private handlers by reflection, and every test starts and
 * ends on a deleted database. Answering runs a synchronous action while a WinForms timer hands
 * each visible modal form to a callback. Start and Click are built on Answering: FinishWizard
 * completes the setup wizards, and Click confirms search dialogs and closes the rest. TypeQuote
 * enters a standard quote that the save, revision and validation tests reuse. Saved reads back the
 * form stored under the window's current id.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuoteSys.Tests
{
    /// <summary>
    /// MainForm as Program makes it, each test on a new database. The dialogs that open on the way
    /// are answered by a timer: the wizard pages are filled and finished, other dialogs closed.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Stays null if a test fails before Start, which is why Dispose checks it.
        /// </summary>
        private MainForm mForm;

        /// <summary>
        /// Reading TestEnv.DataHome runs its static constructor, so the data folder is redirected
        /// before DatabaseManager is first used. The delete then leaves each test an empty
        /// database.
        /// </summary>
        public MainFormTests()
        {
            Assert.NotNull(TestEnv.DataHome);
            DatabaseManager.DeleteDatabase();
        }

        public void Dispose()
        {
            if (mForm != null)
            {
                mForm.Modified = false;
                mForm.Dispose();
            }
            // The next class finds a new, open database
            DatabaseManager.DeleteDatabase();
            Assert.True(DatabaseManager.Instance.CreatedNew);
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// chained GetValue then throws and fails the test.
        /// </summary>
        private static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            // Searches public and non-public instance methods. An exception thrown by the invoked
            // method arrives wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// A WinForms timer ticks through the UI thread's message loop, which a modal dialog's own
        /// loop keeps running. Each dialog the action opens is therefore answered within about 50
        /// ms, and the action can return. Disposal stops the timer once the action is done.
        /// </summary>
        private static void Answering(Action action, Action<Form> answer)
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Only modal, visible forms are answered, so the main window is left alone.
                    // The list is copied first because closing a form removes it from OpenForms
                    // during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        answer(dialog);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Each wizard gets the one name its first page needs before it can go on, and is then
        /// finished through its private finish method. Any other modal form is closed unanswered.
        /// </summary>
        private static void FinishWizard(Form dialog)
        {
            if (dialog is CreateCompanyForm)
                ((TextBox)Get(dialog, "mCompanyNameTxt")).Text = "Acme";
            else if (dialog is CreateSalesmanForm)
                ((TextBox)Get(dialog, "mSalesNameTxt")).Text = "Tess Smith";
            else
            {
                dialog.Close();
                return;
            }
            Call(dialog, "finish");
        }

        private MainForm Start(Action<Form> answer)
        {
            MainForm form = null;
            // The constructor runs inside Answering because it can open the setup wizards modally.
            // CreatedNew tells it whether the database was just made.
            Answering(() => form = new MainForm(DatabaseManager.Instance.CreatedNew), answer);
            return form;
        }

        private void Click(string handler, object sender = null)
        {
            // The handler is called with sender and EventArgs.Empty, as if that control had raised
            // it. A search dialog it opens is confirmed through Choose.
            Answering(() => Call(mForm, handler, sender, EventArgs.Empty), dialog =>
            {
                if (dialog is SearchForm)
                    Call(dialog, "Choose");
                else
                    dialog.Close();
            });
        }

        private string Text(string control)
        {
            return ((Control)Get(mForm, control)).Text;
        }

        /// <summary>
        /// A customer and two rows (2 x 50.00 less 10 %, 1 x 20.00), 5 % discount, 3 % freight.
        /// </summary>
        private void TypeQuote(string firstQty)
        {
            // Completing the wizard first gives the quote a company and a salesperson, and so a
            // reference prefix.
            mForm = Start(FinishWizard);
            mForm.Show();
            ((Control)Get(mForm, "mBillingIDTxt")).Text = "C100";
            ((Control)Get(mForm, "mBillingCompanyNameTxt")).Text = "Jones Paper";
            ((Control)Get(mForm, "mBillingAddr1Txt")).Text = "12 Mill Rd";
            // Shipping is copied from billing, which the save test relies on when it reads the
            // shipping customer's name.
            Click("mCopyToShippingBtn_Click");
            DataGridView grid = (DataGridView)Get(mForm, "mItemsTable");
            // Column 5 holds the price and column 6 the row's discount percent. firstQty lets
            // InvalidRowStopsTheSave pass a quantity that is not a number.
            grid.Rows.Add(new object[] { firstQty, "W-1", "Widget", "", "3", "50", "10" });
            grid.Rows.Add(new object[] { "1", "G-2", "Gadget", "SN9", "1.5", "20", "" });
            ((Control)Get(mForm, "mDiscountTxt")).Text = "5";
            ((Control)Get(mForm, "mFreightPercentTxt")).Text = "3";
        }

        private FormInfo Saved()
        {
            // mCurrentFormID stays -1 until a save succeeds, as InvalidRowStopsTheSave shows.
            return DatabaseManager.Instance.GetForm((int)Get(mForm, "mCurrentFormID"));
        }

        [Fact]
        public void FirstStartRunsTheWizardUntilItIsCompleted()
        {
            // Each wizard's first page needs a name before Next
            foreach (Form wizard in new Form[] { new CreateCompanyForm(), new CreateSalesmanForm() })
                using (wizard)
                    Assert.False(((Button)Get(wizard, "mNextBtn")).Enabled);

            // Closing every dialog cancels the wizard, so WizardCompleted is false and the
            // database still counts as new.
            MainForm cancelled = Start(dialog => dialog.Close());
            Assert.False(cancelled.WizardCompleted);
            cancelled.Dispose();
            Assert.True(DatabaseManager.Instance.CreatedNew);

            // On the same database the wizard runs again, and this time it is filled in and
            // finished.
            mForm = Start(FinishWizard);
            Assert.True(mForm.WizardCompleted);
            Assert.StartsWith("Acme", Text("mCompanyInfoBox"));
            Assert.Equal("Tess Smith", Text("mSalesmanNameTxt"));
            // The reference joins the new salesperson's prefix TS with the first number, 1001.
            Assert.Equal("TS1001", Text("mReferenceTxt"));
            Assert.Equal("Quote", Text("mTypeCombo"));
            Assert.False(mForm.Modified);

            // A later start finds the defaults
            DatabaseManager.Terminate();
            // After Terminate the singleton reopens the existing file, so CreatedNew is false.
            Assert.False(DatabaseManager.Instance.CreatedNew);
            // Built without Answering, so this constructor must open no dialog; one would block
            // the test.
            using (MainForm later = new MainForm(false))
            {
                Assert.Equal("TS1001", ((Control)Get(later, "mReferenceTxt")).Text);
            }
        }

        [Fact]
        public void TypedQuoteIsSavedUnderTheSalespersonsPrefixWithItsTotal()
        {
            TypeQuote("2");
            Click("mSaveFormBtn_Click");

            FormInfo saved = Saved();
            Assert.Equal("TS1001", saved.ReferenceNum);
            Assert.Equal("Quote", DatabaseManager.Instance.GetFormType(saved.Type));
            Assert.Equal(2, saved.SalesItems.Count);
            // 90 + 20, less 5 % = 104.50, and 3 % freight rounded to 3
            Assert.Equal(107.5m, saved.GetTotalSale());
            Assert.Equal("Jones Paper", DatabaseManager.Instance.GetCustomer(saved.ShippingId).CompanyName);
            // Once the quote is saved, the billing id can no longer be edited.
            Assert.False(((Control)Get(mForm, "mBillingIDTxt")).Enabled);
            // The save used 1001, so the prefix's next number is 1002.
            Assert.Equal("TS1002", DatabaseManager.Instance.GetNewReferenceNumber("TS"));
        }

        [Fact]
        public void OpenedQuoteIsRevisedThenConvertedToAnOrder()
        {
            TypeQuote("2");
            Click("mSaveFormBtn_Click");
            // The New handler is told which menu item raised it, here the quote item, and the
            // blank quote takes the next number.
            Click("mNewMenuItem_Click", Get(mForm, "mNewQuoteMenuItem"));
            Assert.Equal("TS1002", Text("mReferenceTxt"));

            // Click confirms the search dialog's choice; with one saved form that is TS1001, which
            // opens read-only.
            Click("openToolStripMenuItem_Click");
            Assert.Equal("TS1001", Text("mReferenceTxt"));
            Assert.True(((DataGridView)Get(mForm, "mItemsTable")).ReadOnly);

            ToolStripDropDownButton edit = (ToolStripDropDownButton)Get(mForm, "mEditDropDownBtn");
            Click("createRevToolStripMenuItem_Click", edit.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Revised Quote"));
            Click("mSaveFormBtn_Click");
            // A revision keeps the base number and appends a letter.
            Assert.Equal("TS1001A", Saved().ReferenceNum);
            Assert.Equal("Revised Quote", DatabaseManager.Instance.GetFormType(Saved().Type));

            // Converting to an order keeps the revision's reference and its total.
            Click("createRevToolStripMenuItem_Click", edit.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Convert to Order"));
            Click("mSaveFormBtn_Click");
            Assert.Equal("TS1001A", Saved().ReferenceNum);
            Assert.Equal("Order", DatabaseManager.Instance.GetFormType(Saved().Type));
            Assert.Equal(107.5m, Saved().GetTotalSale());
        }

        [Fact]
        public void RowChangedToAnInvalidValueLeavesTheTotals()
        {
            TypeQuote("2");
            DataGridView grid = (DataGridView)Get(mForm, "mItemsTable");
            // Stands in for validating the price cell (column 5) of a row, which recalculates the
            // totals.
            Action<int> edited = row => Call(mForm, "mItemsTable_CellValidated", grid, new DataGridViewCellEventArgs(5, row));
            edited(0);
            edited(1);
            // 2 x 50.00 less 10 % is 90.00; adding 20.00 gives 110.00, and less 5 % gives 104.50.
            Assert.Equal("104.50", Text("mSubtotalTxt"));

            // Mono ends the edit (CellEndEdit), Windows also validates the row on leaving it
            grid[5, 0].Value = "abc";
            edited(0);
            // The unreadable price drops row 0 from the sum: 20.00 less 5 % is 19.00.
            Assert.Equal("19.00", Text("mSubtotalTxt"));
            grid[5, 1].Value = "x";
            Call(mForm, "mItemsTable_RowValidating", grid, new DataGridViewCellCancelEventArgs(5, 1));
            // Row validation drops the second bad row too, so nothing is left to total.
            Assert.Equal("0.00", Text("mSubtotalTxt"));

            // Delete with no current cell
            grid.CurrentCell = null;
            // Passes if pressing Delete with no current cell throws nothing.
            Call(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
        }

        [Fact]
        public void LookUpsKeepTheTypedTextAndTheChosenItem()
        {
            mForm = Start(FinishWizard);
            mForm.Show();
            // Stored straight in the database so that the grid's item lookup can find it.
            DatabaseManager.Instance.AddSalesItem(new SalesItemInfo { ItemId = "W-1", Description = "Widget", Price = 12.5m, Weight = 3m }, false);

            // A click into a box that has the focus places the caret
            TextBox box = (TextBox)Get(Get(mForm, "mBillingCompanyNameTxt"), "mTextBox");
            box.Focus();
            Assert.True(box.Focused);
            box.Text = "Jones";
            box.Select(2, 0);
            Call(Get(mForm, "mBillingCompanyNameTxt"), "mTextBox_OnMouseUp", box, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(0, box.SelectionLength);

            // The item arrowed to in the grid's list and taken with Enter fills the row
            DataGridView grid = (DataGridView)Get(mForm, "mItemsTable");
            grid.Rows.Add(new object[] { "1" });
            grid.CurrentCell = grid[1, 0];
            grid.BeginEdit(true);
            ComboBoxEditingControl combo = (ComboBoxEditingControl)grid.EditingControl;
            combo.Text = "W";
            // Raising OnTextUpdate after typing fills the drop-down with matching items, so index
            // 0 is the stored item.
            Call(combo, "OnTextUpdate", EventArgs.Empty);
            combo.SelectedIndex = 0;
            Assert.True(combo.DroppedDown);
            Message msg = new Message();
            // Enter goes through ProcessCmdKey with an empty Message. Taking the item fills the
            // description and the price, shown with two decimals.
            Call(combo, "ProcessCmdKey", msg, Keys.Return);
            Assert.Equal("Widget", grid[2, 0].Value);
            Assert.Equal("12.50", grid[5, 0].Value);
        }

        [Fact]
        public void InvalidRowStopsTheSave()
        {
            TypeQuote("two");
            Click("mSaveFormBtn_Click");

            // The id stays -1, and a search with empty filters over every date finds nothing
            // stored.
            Assert.Equal(-1, (int)Get(mForm, "mCurrentFormID"));
            Assert.Empty(DatabaseManager.Instance.SearchForms("", "", -1, DateTime.MinValue, DateTime.MaxValue));
            Assert.Equal("Please enter a valid quantity", ((ToolStripItem)Get(mForm, "mStatus")).Text);
        }
    }
}
