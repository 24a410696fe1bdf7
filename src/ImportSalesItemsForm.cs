/*
 * Runs a two-page wizard that imports sales items from a CSV file. The first page picks the file,
 * and the Next button opens it with CSVReader. The second page maps CSV columns onto the item
 * fields, with guesses made from the heading text. Finish starts a background thread that reads
 * every data row, builds a SalesItemInfo and creates, replaces or skips matching database items.
 * That thread marshals every UI change back through Invoke, then shows a summary of the four
 * counts and closes the form.
 */
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
namespace QuoteSys {
    public class ImportSalesItemsForm : Form {
        /// <summary>
        /// Pairs a column's display name with its zero-based position in the CSV row. ToString
        /// returns the name, so the ListBox and the grid cell both show the heading text while
        /// doImport reads Index back out of the cell value.
        /// </summary>
        public class ColumnHeading {
            public string Name;
            public int Index;

            public ColumnHeading( string name, int index ) {
                Name = name;
                Index = index;
            }

            public override string ToString() {
                return Name;
            }
        }

        /// <summary>
        /// Fixed row positions in mItemsTable: mNextBtn_Click adds exactly four rows and labels
        /// them in this order, and every lookup of a mapping goes through these numbers.
        /// </summary>
        const int ROW_ID = 0;
        const int ROW_DESCRIPTION = 1;
        const int ROW_PRICE = 2;
        const int ROW_WEIGHT = 3;

        /// <summary>
        /// Keys for the field-to-column dictionary built in doImport; the last three also serve as
        /// upper-case substrings when guessing mappings from heading names.
        /// </summary>
        const string COLUMN_ID = "ITEM_ID";
        const string COLUMN_DESCRIPTION = "DESCRIPTION";
        const string COLUMN_PRICE = "PRICE";
        const string COLUMN_WEIGHT = "WEIGHT";

        /// <summary>
        /// Created when leaving the first page and set back to null if opening fails; the import
        /// thread reads rows from it after Finish.
        /// </summary>
        private CSVReader mReader;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mPathTxt;
        private System.Windows.Forms.Button mBrowseBtn;
        private System.Windows.Forms.Button mNextBtn;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.TabControl mTabControl1;
        private System.Windows.Forms.TabPage mBrowseTab;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox mFoundList;
        private System.Windows.Forms.DataGridView mItemsTable;
        private System.Windows.Forms.Button mAddBtn;
        private System.Windows.Forms.Button mRemoveButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.CheckBox mHeadersChk;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn mCSVColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDBColumn;
        private System.Windows.Forms.CheckBox mOverwriteChk;

        /// <summary>
        /// Starts on the file page with Next disabled until a path is entered or browsed.
        /// </summary>
        public ImportSalesItemsForm() {
            InitializeComponent();
            mTabControl1.Location = new System.Drawing.Point( mTabControl1.Location.X, mTabControl1.Location.Y - 30 );
            mTabControl1.SelectedIndex = 0;
            mNextBtn.Enabled = false;
            mPathTxt.Select();
        }

        private void mBrowseBtn_Click( object sender, System.EventArgs e ) {
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = "CSV Files|*.csv|All Files|*.*";
            fileDialog.Title = "Select CSV file";

            System.Windows.Forms.DialogResult result = fileDialog.ShowDialog();

            // Cancelling the dialog disables Next even if the text box still holds an earlier
            // path; typing in the box enables it again through mPathTxt_TextChanged.
            if ( result == System.Windows.Forms.DialogResult.OK ) {
                mPathTxt.Text = fileDialog.FileName;
                mNextBtn.Enabled = true;
                mNextBtn.Select();
            }
            else {
                mNextBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes button states from the first selected grid cell's row. Add needs an unused
        /// heading selected and an empty mapping in that row. Remove needs a filled mapping. Next
        /// needs AllColumnsMapped.
        /// </summary>
        private void SetSensitivities() {
            if ( mFoundList.SelectedItem != null && mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0 && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null ) {
                mAddBtn.Enabled = true;
            }
            else { mAddBtn.Enabled = false; }
            if ( mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0 && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null ) {
                mRemoveButton.Enabled = true;
            }
            else { mRemoveButton.Enabled = false; }
            mNextBtn.Enabled = AllColumnsMapped();
        }

        /// <summary>
        /// Weight is the only optional row. Example: ID, Description and Price filled with Weight
        /// empty gives true, but an empty Price row gives false at i = 2. With no rows the loop
        /// never runs and the result is true.
        /// </summary>
        private bool AllColumnsMapped() {
            bool all = true;
            for ( int i = 0; i < mItemsTable.RowCount; i++ ) {
                if ( mItemsTable[mCSVColumn.Index, i].Value == null && i != ROW_WEIGHT ) {
                    all = false;
                    break;
                }
            }
            return all;
        }

        private void mPathTxt_TextChanged( object sender, System.EventArgs e ) {
            // Only checks that the text is non-empty; whether the file can be read is found out
            // when CSVReader is constructed on Next.
            mNextBtn.Enabled = !string.IsNullOrEmpty( mPathTxt.Text );
        }

        private void mCancelBtn_Click( object sender, System.EventArgs e ) {
            Close();
        }

        /// <summary>
        /// The same button advances the wizard on page 0 and starts the import on page 1, so its
        /// caption changes to Finish after a successful load.
        /// </summary>
        private void mNextBtn_Click( object sender, System.EventArgs e ) {
            if ( mTabControl1.SelectedIndex == 0 ) {
                try {
                    // Opening the reader comes first so a failure reaches the catch below before
                    // the grid or list is touched.
                    mReader = new CSVReader( mPathTxt.Text );

                    //First time run values assigned and clearing for return to selection page
                    mItemsTable.Rows.Clear();
                    mFoundList.Items.Clear();

                    //Building table for assignments
                    mItemsTable.Rows.Add( 4 );
                    mItemsTable[mDBColumn.Index, ROW_ID].Value = "Item Number";
                    mItemsTable[mDBColumn.Index, ROW_DESCRIPTION].Value = "Description";
                    mItemsTable[mDBColumn.Index, ROW_PRICE].Value = "Price";
                    mItemsTable[mDBColumn.Index, ROW_WEIGHT].Value = "Weight";

                    mTabControl1.SelectedIndex = 1;

                    //Picking default values and setting found columns so user can remove
                    List<string> names = mReader.GetColumnNames();
                    // Each heading fills at most one empty row, tried in the order ID,
                    // Description, Price, Weight; the continue stops a heading from also landing
                    // in the unused list. Example: "Item Code" upper-cased contains "CODE", so it
                    // fills the ID row if that row is still empty, while a second such heading
                    // falls through to later rows or the list. A blank or missing name becomes
                    // "Column" plus its one-based position.
                    for ( int i = 0; i < mReader.NumColumns; i++ ) {
                        ColumnHeading heading = new ColumnHeading( "Column" + ( i + 1 ), i );
                        if ( i < names.Count && !string.IsNullOrEmpty( names[i] ) ) {
                            heading.Name = names[i];
                        }

                        if ( mItemsTable[mCSVColumn.Index, ROW_ID].Value == null || string.IsNullOrEmpty( mItemsTable[mCSVColumn.Index, ROW_ID].Value.ToString() ) ) {
                            if ( heading.Name.ToUpper().Contains( "ID" )
                                || heading.Name.ToUpper().Contains( "NUMBER" )
                                || heading.Name.ToUpper().Contains( "CODE" ) || heading.Name.ToUpper().Contains( "#" ) ) {
                                mItemsTable[mCSVColumn.Index, ROW_ID].Value = heading;
                                continue;
                            }
                        }
                        if ( mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION].Value == null || string.IsNullOrEmpty( mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION].Value.ToString() ) ) {
                            if ( heading.Name.ToUpper().Contains( COLUMN_DESCRIPTION ) || heading.Name.ToUpper().Contains( "NAME" ) ) {
                                mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION].Value = heading;
                                continue;
                            }
                        }
                        if ( mItemsTable[mCSVColumn.Index, ROW_PRICE].Value == null || string.IsNullOrEmpty( mItemsTable[mCSVColumn.Index, ROW_PRICE].Value.ToString() ) ) {
                            if ( heading.Name.ToUpper().Contains( COLUMN_PRICE ) || heading.Name.ToUpper().Contains( "COST" ) || heading.Name.ToUpper().Contains( "$" ) ) {
                                mItemsTable[mCSVColumn.Index, ROW_PRICE].Value = heading;
                                continue;
                            }
                        }
                        if ( mItemsTable[mCSVColumn.Index, ROW_WEIGHT].Value == null || string.IsNullOrEmpty( mItemsTable[mCSVColumn.Index, ROW_WEIGHT].Value.ToString() ) ) {
                            if ( heading.Name.ToUpper().Contains( COLUMN_WEIGHT ) ) {
                                mItemsTable[mCSVColumn.Index, ROW_WEIGHT].Value = heading;
                                continue;
                            }
                        }

                        // Headings that matched no empty row stay available for manual assignment
                        // with the Add button.
                        mFoundList.Items.Add( heading );
                    }

                    SetSensitivities();
                    mNextBtn.Text = "&Finish";
                }
                catch ( System.Exception ex ) {
                    System.Windows.Forms.MessageBox.Show( ex.Message );
                    mTabControl1.SelectedIndex = 0;
                    mNextBtn.Text = "&Next";
                    mReader = null;
                }
            }
            else {
                // Re-checks the mapping here because Finish could otherwise run with a required
                // row empty, and doImport casts those cells without a null check.
                if ( AllColumnsMapped() ) {
                    //Initiate the import
                    Thread importThread = new Thread( doImport );
                    importThread.Start();
                }
                else {
                    System.Windows.Forms.MessageBox.Show( "All columns must be assigned.  Please re-open this importer." );
                    Close();
                }
            }
        }

        /// <summary>
        /// Reads the grid mapping into a field-to-column dictionary, then walks the reader's rows
        /// from start to NumRows. Each row is counted as ignored (empty ID), unchanged (exactly one
        /// identical match), modified (replaced) or created. An exception ends the loop early, but
        /// the summary and close still follow.
        /// </summary>
        private void doImport() {
            int start = 0;
            int numCreated = 0;
            int numModified = 0;
            int numIgnored = 0;
            int numUnchanged = 0;
            // With the header box checked, row 0 is taken as the heading row and the data starts
            // at row 1.
            if ( mHeadersChk.Checked ) {
                start = 1;
            }

            System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;

            Dictionary<string, int> fields = new Dictionary<string, int>();

            fields.Add( COLUMN_ID, ( (ColumnHeading) mItemsTable[mCSVColumn.Index, ROW_ID].Value ).Index );
            fields.Add( COLUMN_DESCRIPTION, ( (ColumnHeading) mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION].Value ).Index );
            fields.Add( COLUMN_PRICE, ( (ColumnHeading) mItemsTable[mCSVColumn.Index, ROW_PRICE].Value ).Index );
            if ( mItemsTable[mCSVColumn.Index, ROW_WEIGHT].Value != null ) {
                fields.Add( COLUMN_WEIGHT, ( (ColumnHeading) mItemsTable[mCSVColumn.Index, ROW_WEIGHT].Value ).Index );
            }

            bool overwriteOK = false, dontOverwrite = false;

            try {
                // Disables the whole form so the grid and buttons cannot change the mapping while
                // rows are read.
                Invoke( (System.Windows.Forms.MethodInvoker) delegate() {
                    Enabled = false;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    mProgressBar.Maximum = mReader.NumRows;
                    mProgressBar.Minimum = 0;
                    mProgressBar.Step = 1;
                    mProgressBar.Visible = true;
                } );

                for ( ; start < mReader.NumRows; start++ ) {
                    bool newID = true;
                    // Rows with no ID still step the progress bar so the bar keeps pace with the
                    // loop index.
                    if ( string.IsNullOrEmpty( mReader.GetCell( start, fields[COLUMN_ID] ) ) ) {
                        numIgnored++;
                        Invoke( (System.Windows.Forms.MethodInvoker) delegate() {
                            mProgressBar.PerformStep();
                        } );
                        continue;
                    }
                    SalesItemInfo newItem = new SalesItemInfo();
                    // IDs are upper-cased before the lookup and the save, so "ab12" and "AB12" in
                    // the file refer to the same item.
                    newItem.ItemId = mReader.GetCell( start, fields[COLUMN_ID] ).ToUpper();
                    newItem.Description = mReader.GetCell( start, fields[COLUMN_DESCRIPTION] );

                    //Valid price?
                    try {
                        // A single leading dollar sign is stripped after trimming. Example: "
                        // $12.50 " becomes "12.50" and parses to 12.50. Text that will not parse,
                        // such as "n/a", sets the price to 0 instead of stopping the import.
                        string rawPrice = mReader.GetCell( start, fields[COLUMN_PRICE] ).Trim();
                        if ( !string.IsNullOrEmpty( rawPrice ) && rawPrice[0] == '$' ) {
                            rawPrice = rawPrice.Substring( 1 );
                        }
                        newItem.Price = decimal.Parse( rawPrice );
                    }
                    catch {
                        newItem.Price = 0;
                    }

                    //If column was mapped
                    if ( fields.ContainsKey( COLUMN_WEIGHT ) ) {
                        //Valid weight?
                        try {
                            // Unlike the price, the weight is neither trimmed nor stripped; a
                            // failed parse sets 0.
                            string rawWeight = mReader.GetCell( start, fields[COLUMN_WEIGHT] );
                            newItem.Weight = decimal.Parse( rawWeight );
                        }
                        catch {
                            newItem.Weight = 0;
                        }
                    }

                    if ( newID ) {
                        List<SalesItemInfo> existing = DatabaseManager.Instance.GetSalesItems( newItem.ItemId );
                        // Unchanged needs exactly one stored item whose description, price and
                        // weight all equal the row's. Several matches, or one that differs in any
                        // of these, goes on to the overwrite decision.
                        if ( existing.Count == 1 && existing[0].Description.Equals( newItem.Description ) && existing[0].Price == newItem.Price && existing[0].Weight == newItem.Weight ) {
                            numUnchanged++;
                        }
                        else if ( existing.Count > 0 ) {
                            bool edit = false;
                            //overwrite the first  existing item, if accepted or if it's already been through
                            if ( !overwriteOK && !dontOverwrite ) {
                                // The checkbox stands in for a prompt: checked acts as yes-to-all
                                // and unchecked as no-to-all, so the first duplicate sets
                                // overwriteOK or dontOverwrite and later duplicates skip this block.
                                MessageBoxPersistent.Persistent_Result result = mOverwriteChk.Checked ? MessageBoxPersistent.Persistent_Result.YES_TO_ALL : MessageBoxPersistent.Persistent_Result.NO_TO_ALL;

                                if ( result == MessageBoxPersistent.Persistent_Result.NO )
                                    edit = false;
                                else if ( result == MessageBoxPersistent.Persistent_Result.NO_TO_ALL ) { edit = false; dontOverwrite = true; }
                                else if ( result == MessageBoxPersistent.Persistent_Result.YES )
                                    edit = true;
                                else { edit = true; overwriteOK = true; }
                            }
                            else if ( overwriteOK )
                                edit = true;
                            else
                                edit = false;

                            // Without overwrite the row is still saved, added as a further item
                            // alongside the existing ones with that ID, and counted as created.
                            if ( edit ) {
                                DatabaseManager.Instance.ReplaceSalesItemsWithItemId( newItem );
                                numModified++;
                            }
                            else {
                                DatabaseManager.Instance.AddSalesItem( newItem, false );
                                numCreated++;
                            }

                        }
                        else {   //doesn't exist at all
                            DatabaseManager.Instance.AddSalesItem( newItem, false );
                            numCreated++;
                        }

                    }
                    Invoke( (System.Windows.Forms.MethodInvoker) delegate() {
                        mProgressBar.PerformStep();
                    } );
                }
            }
            catch ( System.Exception exc ) {
                Invoke( (System.Windows.Forms.MethodInvoker) delegate() {
                    System.Windows.Forms.MessageBox.Show( "Error occured: " + exc.Message + ".  Some items may not have been imported" );
                } );
            }

            // Runs whether or not the loop failed: it restores the cursor, reports the four counts
            // and closes the form from the UI thread.
            Invoke( (System.Windows.Forms.MethodInvoker) delegate() {
                Cursor = oldCursor;
                System.Windows.Forms.MessageBox.Show( ( numCreated.ToString() + " sales items created, "
                    + numModified.ToString() + " modified, "
                    + numIgnored.ToString() + " skipped, "
                    + numUnchanged.ToString() + " unchanged" ), "Result summary", System.Windows.Forms.MessageBoxButtons.OK );
                Enabled = true; // Mono does not close a disabled form
                Close();
            } );
        }

        private void mItemsTable_SelectionChanged( object sender, System.EventArgs e ) {
            SetSensitivities();
        }

        /// <summary>
        /// Moves the selected row's heading back to the unused list so it can be assigned to
        /// another row.
        /// </summary>
        private void mRemoveButton_Click( object sender, System.EventArgs e ) {
            if ( mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0 && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null ) {
                mFoundList.Items.Add( mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value );
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = null;
            }
            SetSensitivities();
        }

        /// <summary>
        /// Moves the selected unused heading into the selected empty row and deselects the list,
        /// which leaves Add disabled until another heading is picked.
        /// </summary>
        private void mAddBtn_Click( object sender, System.EventArgs e ) {
            if ( mFoundList.SelectedItem != null && mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0 && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null ) {
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = mFoundList.SelectedItem;
                mFoundList.Items.Remove( mFoundList.SelectedItem );
                mFoundList.ClearSelected();
            }
            SetSensitivities();
        }

        private void mFoundList_SelectedValueChanged( object sender, System.EventArgs e ) {
            SetSensitivities();
        }

        /// <summary>
        /// Releases designer-held components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: the grid is read-only with a fixed set of rows, so mappings change only
        /// through the Add and Remove buttons, and the progress bar stays hidden until the import
        /// starts.
        /// </summary>
        private void InitializeComponent() {
            label1 = new System.Windows.Forms.Label();
            mPathTxt = new System.Windows.Forms.TextBox();
            mBrowseBtn = new System.Windows.Forms.Button();
            mNextBtn = new System.Windows.Forms.Button();
            mCancelBtn = new System.Windows.Forms.Button();
            mTabControl1 = new System.Windows.Forms.TabControl();
            mBrowseTab = new System.Windows.Forms.TabPage();
            mHeadersChk = new System.Windows.Forms.CheckBox();
            tabPage2 = new System.Windows.Forms.TabPage();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            mAddBtn = new System.Windows.Forms.Button();
            mRemoveButton = new System.Windows.Forms.Button();
            mItemsTable = new System.Windows.Forms.DataGridView();
            mFoundList = new System.Windows.Forms.ListBox();
            mProgressBar = new System.Windows.Forms.ProgressBar();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mCSVColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mDBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mOverwriteChk = new System.Windows.Forms.CheckBox();
            mTabControl1.SuspendLayout();
            mBrowseTab.SuspendLayout();
            tabPage2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize) mItemsTable ).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point( 22, 32 );
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size( 253, 13 );
            label1.TabIndex = 0;
            label1.Text = "Please select a Comma-delimited (CSV) File to import";
            // 
            // mPathTxt
            // 
            mPathTxt.Location = new System.Drawing.Point( 52, 75 );
            mPathTxt.Name = "mPathTxt";
            mPathTxt.Size = new System.Drawing.Size( 237, 20 );
            mPathTxt.TabIndex = 1;
            mPathTxt.TextChanged += new System.EventHandler( mPathTxt_TextChanged );
            // 
            // mBrowseBtn
            // 
            mBrowseBtn.Location = new System.Drawing.Point( 295, 73 );
            mBrowseBtn.Name = "mBrowseBtn";
            mBrowseBtn.Size = new System.Drawing.Size( 75, 23 );
            mBrowseBtn.TabIndex = 2;
            mBrowseBtn.Text = "B&rowse";
            mBrowseBtn.UseVisualStyleBackColor = true;
            mBrowseBtn.Click += new System.EventHandler( mBrowseBtn_Click );
            // 
            // mNextBtn
            // 
            mNextBtn.Location = new System.Drawing.Point( 418, 379 );
            mNextBtn.Name = "mNextBtn";
            mNextBtn.Size = new System.Drawing.Size( 75, 23 );
            mNextBtn.TabIndex = 3;
            mNextBtn.Text = "&Next";
            mNextBtn.UseVisualStyleBackColor = true;
            mNextBtn.Click += new System.EventHandler( mNextBtn_Click );
            // 
            // mCancelBtn
            // 
            mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mCancelBtn.Location = new System.Drawing.Point( 321, 379 );
            mCancelBtn.Name = "mCancelBtn";
            mCancelBtn.Size = new System.Drawing.Size( 75, 23 );
            mCancelBtn.TabIndex = 4;
            mCancelBtn.Text = "C&ancel";
            mCancelBtn.UseVisualStyleBackColor = true;
            mCancelBtn.Click += new System.EventHandler( mCancelBtn_Click );
            // 
            // mTabControl1
            // 
            mTabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            mTabControl1.Controls.Add( mBrowseTab );
            mTabControl1.Controls.Add( tabPage2 );
            mTabControl1.Location = new System.Drawing.Point( 13, 1 );
            mTabControl1.Name = "mTabControl1";
            mTabControl1.SelectedIndex = 0;
            mTabControl1.Size = new System.Drawing.Size( 484, 372 );
            mTabControl1.TabIndex = 5;
            // 
            // mBrowseTab
            // 
            mBrowseTab.Controls.Add( mHeadersChk );
            mBrowseTab.Controls.Add( mPathTxt );
            mBrowseTab.Controls.Add( label1 );
            mBrowseTab.Controls.Add( mBrowseBtn );
            mBrowseTab.Location = new System.Drawing.Point( 4, 25 );
            mBrowseTab.Name = "mBrowseTab";
            mBrowseTab.Padding = new System.Windows.Forms.Padding( 3 );
            mBrowseTab.Size = new System.Drawing.Size( 476, 343 );
            mBrowseTab.TabIndex = 0;
            mBrowseTab.Text = "tabPage1";
            mBrowseTab.UseVisualStyleBackColor = true;
            // 
            // mHeadersChk
            // 
            mHeadersChk.AutoSize = true;
            mHeadersChk.Checked = true;
            mHeadersChk.CheckState = System.Windows.Forms.CheckState.Checked;
            mHeadersChk.Location = new System.Drawing.Point( 52, 110 );
            mHeadersChk.Name = "mHeadersChk";
            mHeadersChk.Size = new System.Drawing.Size( 156, 17 );
            mHeadersChk.TabIndex = 3;
            mHeadersChk.Text = "File contains column names";
            mHeadersChk.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add( mOverwriteChk );
            tabPage2.Controls.Add( label4 );
            tabPage2.Controls.Add( label3 );
            tabPage2.Controls.Add( label2 );
            tabPage2.Controls.Add( mAddBtn );
            tabPage2.Controls.Add( mRemoveButton );
            tabPage2.Controls.Add( mItemsTable );
            tabPage2.Controls.Add( mFoundList );
            tabPage2.Location = new System.Drawing.Point( 4, 25 );
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding( 3 );
            tabPage2.Size = new System.Drawing.Size( 476, 343 );
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point( 6, 177 );
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size( 106, 13 );
            label4.TabIndex = 7;
            label4.Text = "Column assignments:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point( 22, 47 );
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size( 90, 13 );
            label3.TabIndex = 6;
            label3.Text = "Unused Columns:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point( 6, 16 );
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size( 366, 13 );
            label2.TabIndex = 5;
            label2.Text = "The columns found are listed below.   If incorrect, please modify accordingly.";
            // 
            // mAddBtn
            // 
            mAddBtn.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            mAddBtn.Location = new System.Drawing.Point( 273, 148 );
            mAddBtn.Name = "mAddBtn";
            mAddBtn.Size = new System.Drawing.Size( 47, 23 );
            mAddBtn.TabIndex = 4;
            mAddBtn.Text = "\\/";
            mAddBtn.UseVisualStyleBackColor = true;
            mAddBtn.Click += new System.EventHandler( mAddBtn_Click );
            // 
            // mRemoveButton
            // 
            mRemoveButton.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            mRemoveButton.Location = new System.Drawing.Point( 220, 148 );
            mRemoveButton.Name = "mRemoveButton";
            mRemoveButton.Size = new System.Drawing.Size( 47, 23 );
            mRemoveButton.TabIndex = 3;
            mRemoveButton.Text = "/\\";
            mRemoveButton.UseVisualStyleBackColor = true;
            mRemoveButton.Click += new System.EventHandler( mRemoveButton_Click );
            // 
            // mItemsTable
            // 
            mItemsTable.AllowUserToAddRows = false;
            mItemsTable.AllowUserToDeleteRows = false;
            mItemsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            mItemsTable.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
                mCSVColumn,
                mDBColumn} );
            mItemsTable.Location = new System.Drawing.Point( 118, 177 );
            mItemsTable.Name = "mItemsTable";
            mItemsTable.ReadOnly = true;
            mItemsTable.Size = new System.Drawing.Size( 294, 125 );
            mItemsTable.TabIndex = 2;
            mItemsTable.SelectionChanged += new System.EventHandler( mItemsTable_SelectionChanged );
            // 
            // mFoundList
            // 
            mFoundList.FormattingEnabled = true;
            mFoundList.Location = new System.Drawing.Point( 163, 47 );
            mFoundList.Name = "mFoundList";
            mFoundList.Size = new System.Drawing.Size( 206, 95 );
            mFoundList.TabIndex = 1;
            mFoundList.SelectedValueChanged += new System.EventHandler( mFoundList_SelectedValueChanged );
            // 
            // mProgressBar
            // 
            mProgressBar.Location = new System.Drawing.Point( 17, 379 );
            mProgressBar.Name = "mProgressBar";
            mProgressBar.Size = new System.Drawing.Size( 298, 23 );
            mProgressBar.TabIndex = 8;
            mProgressBar.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Imported Column";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Customer Property";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 125;
            // 
            // mCSVColumn
            // 
            mCSVColumn.HeaderText = "Imported Column";
            mCSVColumn.Name = "mCSVColumn";
            mCSVColumn.ReadOnly = true;
            mCSVColumn.Width = 125;
            // 
            // mDBColumn
            // 
            mDBColumn.HeaderText = "Item Property";
            mDBColumn.Name = "mDBColumn";
            mDBColumn.ReadOnly = true;
            mDBColumn.Width = 125;
            // 
            // mOverwriteChk
            // 
            mOverwriteChk.AutoSize = true;
            mOverwriteChk.Location = new System.Drawing.Point( 9, 320 );
            mOverwriteChk.Name = "mOverwriteChk";
            mOverwriteChk.Size = new System.Drawing.Size( 136, 17 );
            mOverwriteChk.TabIndex = 8;
            mOverwriteChk.Text = "&Overwrite matching IDs";
            mOverwriteChk.UseVisualStyleBackColor = true;
            // 
            // ImportSalesItemsForm
            // 
            AcceptButton = mNextBtn;
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = mCancelBtn;
            ClientSize = new System.Drawing.Size( 521, 414 );
            Controls.Add( mProgressBar );
            Controls.Add( mTabControl1 );
            Controls.Add( mCancelBtn );
            Controls.Add( mNextBtn );
            Name = "ImportSalesItemsForm";
            Text = "Import Sales Items";
            mTabControl1.ResumeLayout( false );
            mBrowseTab.ResumeLayout( false );
            mBrowseTab.PerformLayout();
            tabPage2.ResumeLayout( false );
            tabPage2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize) mItemsTable ).EndInit();
            ResumeLayout( false );
        }
    }
}
