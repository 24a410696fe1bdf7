/*
 * Runs a two-step wizard that imports customer contacts from a CSV file. On the first page the
 * user picks a file and says whether its first row holds column names. The first Next click opens
 * a CSVReader and builds a fixed 13-row grid with one row per customer property. It then guesses
 * which CSV column fills each row from the header text, and puts leftover columns in the unused
 * list. The user moves ColumnHeading objects between that list and the grid with the arrow
 * buttons, and SetSensitivities keeps the buttons consistent. The second click (Finish) reads
 * every data row into a CustomerInfo, looks it up through DatabaseManager, and adds, updates or
 * skips it, then shows the counts and closes. The reader stored in mReader by the first click is
 * what the second click reads from, and the selected tab index decides which step Next performs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuoteSys
{
    public class ImportCustomerForm : Form
    {
        /// <summary>
        /// Row positions in mItemsTable. They must match the 13 rows added and labeled in
        /// mNextBtn_Click. AllColumnsMapped tests ROW_COMPANY, ROW_CONTACTNAME_LAST and
        /// ROW_ADDRESS1 by these numbers, so reordering them changes which rows are required.
        /// </summary>
        const int ROW_ID                = 0;
        const int ROW_CONTACTNAME_FIRST = 1;
        const int ROW_CONTACTNAME_LAST  = 2;
        const int ROW_COMPANY           = 3;
        const int ROW_ADDRESS1          = 4;
        const int ROW_ADDRESS2          = 5;
        const int ROW_CITY              = 6;
        const int ROW_STATE             = 7;
        const int ROW_COUNTRY           = 8;
        const int ROW_ZIP               = 9;
        const int ROW_PHONE             = 10;
        const int ROW_FAX               = 11;
        const int ROW_EMAIL             = 12;

        /// <summary>
        /// Keys for the columnIndexes dictionary built at import time. CITY, STATE, COUNTRY, ZIP,
        /// PHONE and EMAIL are also the uppercase substrings that header names are searched for, so
        /// editing their text changes the column guessing as well.
        /// </summary>
        internal const string COLUMN_ID                = "CUSTOMER_ID";
        const string COLUMN_CONTACTNAME_FIRST = "GARBAGE";
        const string COLUMN_CONTACTNAME_LAST  = "SALESCONTACT";
        const string COLUMN_COMPANY           = "COMPANYNAME";
        internal const string COLUMN_ADDRESS1          = "ADDRESS1";
        internal const string COLUMN_ADDRESS2          = "ADDRESS2";
        internal const string COLUMN_CITY              = "CITY";
        internal const string COLUMN_STATE             = "STATE";
        internal const string COLUMN_COUNTRY           = "COUNTRY";
        internal const string COLUMN_ZIP               = "ZIP";
        internal const string COLUMN_PHONE             = "PHONE";
        internal const string COLUMN_FAX               = "FAX1";
        internal const string COLUMN_EMAIL             = "EMAIL";

        /// <summary>
        /// A CSV column's display name paired with its zero-based position. These objects are what
        /// move between mFoundList and the grid's imported-column cells, and Index is what the
        /// import passes to GetCell.
        /// </summary>
        public class ColumnHeading
        {
            public string Name;
            public int Index;

            public ColumnHeading(string name, int index)
            {
                Name = name;
                Index = index;
            }

            /// <summary>
            /// The ListBox and the grid cells both show this text. IsCellEmpty also relies on it to
            /// decide whether a cell holds a heading.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn mCSVColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDBColumn;
        private System.Windows.Forms.Button mAddBtn;
        private System.Windows.Forms.Button mRemoveButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.CheckBox mHeadersChk;
        private System.Windows.Forms.StatusStrip mStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel mStatusLbl;
        private System.Windows.Forms.ProgressBar mProgressBar;

        /// <summary>
        /// Set by the first Next click and read by the second. It is reset to null when opening or
        /// reading column names fails.
        /// </summary>
        private CSVReader mReader;

        /// <summary>
        /// Nothing in this form assigns components, so in practice only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tab pages: page 0 holds the path box, Browse and the header checkbox, and
        /// page 1 holds the unused-column list, the arrow buttons and the mapping grid. The grid is
        /// read-only and allows no user-added or deleted rows, so its row count stays whatever
        /// mNextBtn_Click adds. mNextBtn is the AcceptButton, so Enter runs the current step, and
        /// mCancelBtn is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.mPathTxt = new System.Windows.Forms.TextBox();
            this.mBrowseBtn = new System.Windows.Forms.Button();
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mTabControl1 = new System.Windows.Forms.TabControl();
            this.mBrowseTab = new System.Windows.Forms.TabPage();
            this.mHeadersChk = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mAddBtn = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mItemsTable = new System.Windows.Forms.DataGridView();
            this.mCSVColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFoundList = new System.Windows.Forms.ListBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mStatusBar = new System.Windows.Forms.StatusStrip();
            this.mStatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.mProgressBar = new System.Windows.Forms.ProgressBar();
            this.mTabControl1.SuspendLayout();
            this.mBrowseTab.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select a Comma-delimited (CSV) File to import";
            // 
            // mPathTxt
            // 
            this.mPathTxt.Location = new System.Drawing.Point(52, 75);
            this.mPathTxt.Name = "mPathTxt";
            this.mPathTxt.Size = new System.Drawing.Size(237, 20);
            this.mPathTxt.TabIndex = 1;
            this.mPathTxt.TextChanged += new System.EventHandler(this.mPathTxt_TextChanged);
            // 
            // mBrowseBtn
            // 
            this.mBrowseBtn.Location = new System.Drawing.Point(295, 73);
            this.mBrowseBtn.Name = "mBrowseBtn";
            this.mBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.mBrowseBtn.TabIndex = 2;
            this.mBrowseBtn.Text = "B&rowse";
            this.mBrowseBtn.UseVisualStyleBackColor = true;
            this.mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
            // 
            // mNextBtn
            // 
            this.mNextBtn.Location = new System.Drawing.Point(418, 379);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 3;
            this.mNextBtn.Text = "&Next";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(321, 379);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 4;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mTabControl1
            // 
            this.mTabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.mTabControl1.Controls.Add(this.mBrowseTab);
            this.mTabControl1.Controls.Add(this.tabPage2);
            this.mTabControl1.Location = new System.Drawing.Point(13, 1);
            this.mTabControl1.Name = "mTabControl1";
            this.mTabControl1.SelectedIndex = 0;
            this.mTabControl1.Size = new System.Drawing.Size(484, 372);
            this.mTabControl1.TabIndex = 5;
            // 
            // mBrowseTab
            // 
            this.mBrowseTab.Controls.Add(this.mHeadersChk);
            this.mBrowseTab.Controls.Add(this.mPathTxt);
            this.mBrowseTab.Controls.Add(this.label1);
            this.mBrowseTab.Controls.Add(this.mBrowseBtn);
            this.mBrowseTab.Location = new System.Drawing.Point(4, 25);
            this.mBrowseTab.Name = "mBrowseTab";
            this.mBrowseTab.Padding = new System.Windows.Forms.Padding(3);
            this.mBrowseTab.Size = new System.Drawing.Size(476, 343);
            this.mBrowseTab.TabIndex = 0;
            this.mBrowseTab.Text = "tabPage1";
            this.mBrowseTab.UseVisualStyleBackColor = true;
            // 
            // mHeadersChk
            // 
            this.mHeadersChk.AutoSize = true;
            this.mHeadersChk.Checked = true;
            this.mHeadersChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mHeadersChk.Location = new System.Drawing.Point(52, 110);
            this.mHeadersChk.Name = "mHeadersChk";
            this.mHeadersChk.Size = new System.Drawing.Size(156, 17);
            this.mHeadersChk.TabIndex = 3;
            this.mHeadersChk.Text = "File contains column names";
            this.mHeadersChk.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.mAddBtn);
            this.tabPage2.Controls.Add(this.mRemoveButton);
            this.tabPage2.Controls.Add(this.mItemsTable);
            this.tabPage2.Controls.Add(this.mFoundList);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(476, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Column assignments:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Unused Columns:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(366, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "The columns found are listed below.   If incorrect, please modify accordingly.";
            // 
            // mAddBtn
            // 
            this.mAddBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAddBtn.Location = new System.Drawing.Point(271, 140);
            this.mAddBtn.Name = "mAddBtn";
            this.mAddBtn.Size = new System.Drawing.Size(47, 23);
            this.mAddBtn.TabIndex = 4;
            this.mAddBtn.Text = "\\/";
            this.mAddBtn.UseVisualStyleBackColor = true;
            this.mAddBtn.Click += new System.EventHandler(this.mAddBtn_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mRemoveButton.Location = new System.Drawing.Point(218, 140);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new System.Drawing.Size(47, 23);
            this.mRemoveButton.TabIndex = 3;
            this.mRemoveButton.Text = "/\\";
            this.mRemoveButton.UseVisualStyleBackColor = true;
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // mItemsTable
            // 
            this.mItemsTable.AllowUserToAddRows = false;
            this.mItemsTable.AllowUserToDeleteRows = false;
            this.mItemsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mItemsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mCSVColumn,
            this.mDBColumn});
            this.mItemsTable.Location = new System.Drawing.Point(116, 169);
            this.mItemsTable.Name = "mItemsTable";
            this.mItemsTable.ReadOnly = true;
            this.mItemsTable.Size = new System.Drawing.Size(294, 168);
            this.mItemsTable.TabIndex = 2;
            this.mItemsTable.SelectionChanged += new System.EventHandler(this.mItemsTable_SelectionChanged);
            // 
            // mCSVColumn
            // 
            this.mCSVColumn.HeaderText = "Imported Column";
            this.mCSVColumn.Name = "mCSVColumn";
            this.mCSVColumn.ReadOnly = true;
            this.mCSVColumn.Width = 125;
            // 
            // mDBColumn
            // 
            this.mDBColumn.HeaderText = "Customer Property";
            this.mDBColumn.Name = "mDBColumn";
            this.mDBColumn.ReadOnly = true;
            this.mDBColumn.Width = 125;
            // 
            // mFoundList
            // 
            this.mFoundList.FormattingEnabled = true;
            this.mFoundList.Location = new System.Drawing.Point(161, 39);
            this.mFoundList.Name = "mFoundList";
            this.mFoundList.Size = new System.Drawing.Size(206, 95);
            this.mFoundList.TabIndex = 1;
            this.mFoundList.SelectedValueChanged += new System.EventHandler(this.mFoundList_SelectedValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Imported Column";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Customer Property";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 125;
            // 
            // mStatusBar
            // 
            this.mStatusBar.Items.Add(this.mStatusLbl);
            this.mStatusBar.Location = new System.Drawing.Point(0, 412);
            this.mStatusBar.Name = "mStatusBar";
            this.mStatusBar.Size = new System.Drawing.Size(521, 22);
            this.mStatusBar.TabIndex = 6;
            this.mStatusBar.Text = "statusStrip1";
            // 
            // mProgressBar
            // 
            this.mProgressBar.Location = new System.Drawing.Point(17, 379);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(298, 23);
            this.mProgressBar.TabIndex = 7;
            this.mProgressBar.Visible = false;
            // 
            // ImportCustomerForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(521, 434);
            this.Controls.Add(this.mProgressBar);
            this.Controls.Add(this.mStatusBar);
            this.Controls.Add(this.mTabControl1);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Name = "ImportCustomerForm";
            this.Text = "Import Sales Contacts";
            this.mTabControl1.ResumeLayout(false);
            this.mBrowseTab.ResumeLayout(false);
            this.mBrowseTab.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ImportCustomerForm()
        {
            InitializeComponent();
            // Moves the tab control 30 pixels up, from a designed Y of 1 to -29. Pages start 25
            // pixels into the control, so the flat tab buttons sit above the client area, and
            // pages are changed only by setting SelectedIndex in code.
            mTabControl1.Location = new System.Drawing.Point(mTabControl1.Location.X, mTabControl1.Location.Y-30);
            mTabControl1.SelectedIndex = 0;
            // Next stays disabled until mPathTxt_TextChanged or a successful browse puts a path in
            // the box.
            mNextBtn.Enabled = false;
            mPathTxt.Select();
        }
        /// <summary>
        /// On OK the chosen path goes into the text box, which also raises TextChanged. Cancelling
        /// the dialog disables Next even if the box still holds an earlier path, until the text
        /// changes again.
        /// </summary>
        private void mBrowseBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV Files|*.csv|All Files|*.*";
            dlg.Title = "Select CSV file";

            DialogResult result = dlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                mPathTxt.Text = dlg.FileName;
                mNextBtn.Enabled = true;
                mNextBtn.Select();
            }
            else
                mNextBtn.Enabled = false;
        }

        /// <summary>
        /// Recomputes the three buttons from the current selection, using the row of the first
        /// selected grid cell. Add needs a list item selected and an empty imported cell in that
        /// row. Remove needs a filled imported cell. Next depends on the required rows being
        /// filled. It is called after every selection change and every move.
        /// </summary>
        void SetSensitivities()
        {
            // enable the remove and add buttons if possible            
            if (mFoundList.SelectedItem != null
                && mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null)
            {
                mAddBtn.Enabled = true;
            }
            else
                mAddBtn.Enabled = false;

            if(mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null)
            {
                mRemoveButton.Enabled = true;
            }
            else
                mRemoveButton.Enabled = false;

            // enable the next button if all required columns are here
            mNextBtn.Enabled = AllColumnsMapped();
        }

        /// <summary>
        /// Scans all grid rows, but only rows 2, 3 and 4 (last name, company, address 1) can fail
        /// the test. For example, if row 3 has no heading, the status text is set at i == 3 and
        /// false is returned. The status is cleared first, so the message disappears once all three
        /// rows are filled.
        /// </summary>
        private bool AllColumnsMapped()
        {
            mStatusLbl.Text = "";
            bool All = true;

            for (int i = 0; i < mItemsTable.RowCount; i++)
            {
                if (mItemsTable[mCSVColumn.Index, i].Value == null && (i == ROW_COMPANY || i ==  ROW_CONTACTNAME_LAST || i == ROW_ADDRESS1))
                {
                    All = false;
                    mStatusLbl.Text = "Address1, Last Name, and Company Name are required.";
                    break;
                }
            }
            return All;
        }

        /// <summary>
        /// Any non-empty text enables Next. Failures from opening the path surface later, in the
        /// catch of mNextBtn_Click.
        /// </summary>
        private void mPathTxt_TextChanged(object sender, EventArgs e)
        {
            mNextBtn.Enabled = !String.IsNullOrEmpty(mPathTxt.Text);
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The selected tab chooses the step. Page 0 opens the file, fills the grid and moves to
        /// page 1. Page 1 imports the rows and closes the form.
        /// </summary>
        private void mNextBtn_Click(object sender, EventArgs e)
        {
            if (mTabControl1.SelectedIndex == 0)
            {
                // open the file and get the column names
                try
                {
                    // Replaces any reader from a previous attempt. If this constructor throws, the
                    // catch below resets the wizard.
                    mReader = new CSVReader(mPathTxt.Text);
                    // clear any prior data
                    mItemsTable.Rows.Clear();
                    // Clearing both controls lets a retry after a failed attempt start from an
                    // empty grid and an empty list.
                    mFoundList.Items.Clear();
                    // add our row names
                    mItemsTable.Rows.Add(13);
                    // Labels the property column for each row. The 13 rows added above must be at
                    // least ROW_EMAIL + 1, or these indexers go out of range.
                    mItemsTable[mDBColumn.Index, ROW_ID].Value = "ID";
                    mItemsTable[mDBColumn.Index, ROW_CONTACTNAME_FIRST].Value = "First Name";
                    mItemsTable[mDBColumn.Index, ROW_CONTACTNAME_LAST].Value = "Last Name";
                    mItemsTable[mDBColumn.Index, ROW_COMPANY].Value = "Company Name";
                    mItemsTable[mDBColumn.Index, ROW_ADDRESS1].Value = "Address Line 1";
                    mItemsTable[mDBColumn.Index, ROW_ADDRESS2].Value = "Address Line 2";
                    mItemsTable[mDBColumn.Index, ROW_CITY].Value = "City";
                    mItemsTable[mDBColumn.Index, ROW_STATE].Value = "State";
                    mItemsTable[mDBColumn.Index, ROW_COUNTRY].Value = "Country";
                    mItemsTable[mDBColumn.Index, ROW_ZIP].Value = "Zip";
                    mItemsTable[mDBColumn.Index, ROW_PHONE].Value = "Phone";
                    mItemsTable[mDBColumn.Index, ROW_FAX].Value = "Fax";
                    mItemsTable[mDBColumn.Index, ROW_EMAIL].Value = "Email";

                    // The page switches before column names are read. If reading fails, the catch
                    // switches back to page 0.
                    mTabControl1.SelectedIndex = 1;
                    List<string> columns = mReader.GetColumnNames();
                    // A null result becomes an exception whose message the catch shows to the
                    // user.
                    if (columns == null)
                        throw (new QuoteSysException("No data found!"));

                    // The loop runs over NumColumns, which can be larger than the number of
                    // heading names returned: those columns are guessed by their generated name.
                    for (int i = 0; i < mReader.NumColumns; i++)
                    {
                        // we try to guestimate column assignment, since the column headings
                        // won't match what we think they are anyway.
                        ColumnHeading header = new ColumnHeading("Column" + (i+1), i);
                        // A missing or empty name keeps the generated label. For example, an empty
                        // name at index 2 stays "Column3", and ColumnHeading.Index remains 2
                        // either way.
                        if (i < columns.Count() && !String.IsNullOrEmpty(columns[i]))
                            header.Name = columns[i];
                        // Each block fills its row only while that row is unassigned, and its
                        // continue gives a column to at most one row. The block order is therefore
                        // the priority order, and the first matching column wins each row.
                        // Matching is on uppercased text, so it ignores case.
                        if (mItemsTable[mCSVColumn.Index, ROW_ID].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_ID].Value.ToString()))
                        {
                            // The tests are plain substring checks, so any header containing "ID",
                            // "NUMBER" or "#" lands here first. For example, "Phone #" becomes the
                            // ID column if the ID row is still empty.
                            if (header.Name.ToUpper().Contains("ID") || header.Name.ToUpper().Contains("NUMBER") || header.Name.ToUpper().Contains("#"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_ID].Value = header;
                                continue;

                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_LAST].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_LAST].Value.ToString()))
                        {
                            // Any header with NAME but not FIRST matches here. "Company Name"
                            // therefore fills the last-name row before the company block is
                            // reached, while "First Name" falls through to the next block.
                            if (header.Name.ToUpper().Contains("LAST") || header.Name.ToUpper().Contains("SURNAME")
                                | (header.Name.ToUpper().Contains("NAME") && !header.Name.ToUpper().Contains("FIRST")))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_LAST].Value = header;
                                continue;

                            }
                        }
                        // Reached only by headers the ID and last-name blocks did not take, such
                        // as "First Name" or "Given Name".
                        if (mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_FIRST].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_FIRST].Value.ToString()))
                        {
                            if (header.Name.ToUpper().Contains("FIRST") || header.Name.ToUpper().Contains("GIVEN"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_FIRST].Value = header;
                                continue;

                            }
                        }
                        // A header like "Company Name" reaches this block only when the last-name
                        // row is already filled, because the NAME test above takes it first.
                        if (mItemsTable[mCSVColumn.Index, ROW_COMPANY].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_COMPANY].Value.ToString()))
                        {
                            if (header.Name.ToUpper().Contains("COMPANY") || header.Name.ToUpper().Contains("ORGANIZATION"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_COMPANY].Value = header;
                                continue;
                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_ADDRESS1].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_ADDRESS1].Value.ToString()))
                        {
                            if ((header.Name.ToUpper().Contains("ADDRESS") && !header.Name.ToUpper().Contains("2"))
                                || header.Name.ToUpper().Contains("STREET") && !header.Name.ToUpper().Contains("2"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_ADDRESS1].Value = header;
                                continue;
                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_ADDRESS2].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_ADDRESS2].Value.ToString()))
                        {
                            if ((header.Name.ToUpper().Contains("ADDRESS") && header.Name.ToUpper().Contains("2"))
                                || header.Name.ToUpper().Contains("STREET") && header.Name.ToUpper().Contains("2"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_ADDRESS2].Value = header;
                                continue;
                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_CITY].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_CITY].Value.ToString()))
                        {
                            // The test text comes from COLUMN_CITY, so the constant doubles as the
                            // match string.
                            if (header.Name.ToUpper().Contains(COLUMN_CITY))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_CITY].Value = header;
                                continue;
                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_STATE].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_STATE].Value.ToString()))
                        {
                            // Uses COLUMN_STATE as the search text, just as the city block uses
                            // COLUMN_CITY.
                            if (header.Name.ToUpper().Contains(COLUMN_STATE))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_STATE].Value = header;
                                continue;

                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_COUNTRY].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_COUNTRY].Value.ToString()))
                        {
                            // Matches on COLUMN_COUNTRY; any header containing that word fills the
                            // country row if it is empty.
                            if (header.Name.ToUpper().Contains(COLUMN_COUNTRY))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_COUNTRY].Value = header;
                                continue;

                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_ZIP].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_ZIP].Value.ToString()))
                        {
                            // && binds tighter than ||, so this reads as ZIP, or POSTAL together
                            // with CODE. "Postal Code" matches, but "Postal" alone does not.
                            if (header.Name.ToUpper().Contains(COLUMN_ZIP) || header.Name.ToUpper().Contains("POSTAL") && header.Name.ToUpper().Contains("CODE"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_ZIP].Value = header;
                                continue;

                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_PHONE].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_PHONE].Value.ToString()))
                        {
                            // Either PHONE or MOBILE fills the phone row, and only the first such
                            // column is taken.
                            if (header.Name.ToUpper().Contains(COLUMN_PHONE) || header.Name.ToUpper().Contains("MOBILE"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_PHONE].Value = header;
                                continue;

                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_FAX].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_FAX].Value.ToString()))
                        {
                            // Any header containing FAX fills the fax row; later fax columns go to
                            // the unused list.
                            if (header.Name.ToUpper().Contains("FAX"))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_FAX].Value = header;
                                continue;
                            }
                        }
                        if (mItemsTable[mCSVColumn.Index, ROW_EMAIL].Value == null || String.IsNullOrEmpty(mItemsTable[mCSVColumn.Index, ROW_EMAIL].Value.ToString()))
                        {
                            if (header.Name.ToUpper().Contains(COLUMN_EMAIL))
                            {
                                mItemsTable[mCSVColumn.Index, ROW_EMAIL].Value = header;
                                continue;

                            }
                        }
                        // if we didn't find anything, add it
                        mFoundList.Items.Add(header);

                    } // for each column

                    // Sets the buttons for the new page. Next is enabled only if the guesses
                    // already filled all three required rows.
                    SetSensitivities();

                    // Only the label changes. The step actually run is still chosen by the tab
                    // index.
                    mNextBtn.Text = "&Finish";
                }
                catch (Exception ex)
                {
                    // Any failure while opening the file, reading column names or filling the grid
                    // returns to page 0, restores the Next label and drops the reader.
                    MessageBox.Show(ex.Message);
                    mTabControl1.SelectedIndex = 0;
                    mNextBtn.Text = "&Next";
                    mReader = null;
                }
            }
            else // mTabControl.SelectedIndex == 1, attempt to do import
            {
                // The required rows are checked again at Finish, because the user may have moved
                // headings off them.
                if (AllColumnsMapped())
                {
                    // Headings left in the unused list are not imported. The default button is No,
                    // so pressing Enter keeps the user on the mapping page.
                    if (mFoundList.Items.Count > 0)
                    {
                        DialogResult res = MessageBox.Show("You have 1 or more unassigned columns.  Do you want to continue?",
                                        "Confirm unassigned columns",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button2);
                        if (res == System.Windows.Forms.DialogResult.No)
                            return;
                    }
                    // When the checkbox says the first row holds names, reading starts at reader
                    // row 1; otherwise it starts at row 0.
                    int row = 0;
                    if (mHeadersChk.Checked)
                        row = 1;

                    // map columns to their respective CSV column indexes
                    Dictionary<string, int> columnIndexes = new Dictionary<string, int>();
                    // Only assigned rows get a key, and later reads test ContainsKey, so unmapped
                    // properties stay unset on each CustomerInfo. Imported cells only ever receive
                    // ColumnHeading objects, from the guessing loop or the add button, which is
                    // what makes this cast hold.
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_ID]))
                        columnIndexes.Add(COLUMN_ID, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_ID].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_FIRST]))
                        columnIndexes.Add(COLUMN_CONTACTNAME_FIRST, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_FIRST].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_LAST]))
                        columnIndexes.Add(COLUMN_CONTACTNAME_LAST, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_CONTACTNAME_LAST].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_COMPANY]))
                        columnIndexes.Add(COLUMN_COMPANY, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_COMPANY].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_ADDRESS1]))
                        columnIndexes.Add(COLUMN_ADDRESS1, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_ADDRESS1].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_ADDRESS2]))
                        columnIndexes.Add(COLUMN_ADDRESS2, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_ADDRESS2].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_CITY]))
                        columnIndexes.Add(COLUMN_CITY, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_CITY].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_STATE]))
                        columnIndexes.Add(COLUMN_STATE, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_STATE].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_COUNTRY]))
                        columnIndexes.Add(COLUMN_COUNTRY, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_COUNTRY].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_ZIP]))
                        columnIndexes.Add(COLUMN_ZIP, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_ZIP].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_PHONE]))
                        columnIndexes.Add(COLUMN_PHONE, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_PHONE].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_FAX]))
                        columnIndexes.Add(COLUMN_FAX, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_FAX].Value).Index);
                    if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_EMAIL]))
                        columnIndexes.Add(COLUMN_EMAIL, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_EMAIL].Value).Index);

                    // The counters feed the final summary. OverwriteAll and NoToAll, once set by
                    // the prompt, stay set for every later row of this import.
                    int numAdded = 0, numExisted = 0, numModified = 0, numSkipped = 0;
                    bool OverwriteAll = false;
                    bool NoToAll = false;
                    // do the import
                    Cursor myCursor = Cursor.Current;
                    try
                    {
                        // Disabling the form blocks clicks on Next and the arrow buttons while the
                        // loop runs. The form is enabled again just before it closes.
                        this.Enabled = false;
                        Cursor.Current = Cursors.WaitCursor;
                        // The bar has one step per reader row. When the first row holds names, it
                        // performs one step fewer than NumRows.
                        mProgressBar.Maximum = mReader.NumRows;
                        mProgressBar.Minimum = 0;
                        mProgressBar.Step = 1;
                        mProgressBar.Visible = true;
                        for (; row < mReader.NumRows; row++)
                        {
                            bool valid = true;
                            // read a row
                            CustomerInfo newItem = new CustomerInfo();

                            // The ID is uppercased, so the later CustomerID comparison is made
                            // against the uppercased value.
                            if (columnIndexes.ContainsKey(COLUMN_ID))
                                newItem.CustomerID = mReader.GetCell(row, columnIndexes[COLUMN_ID]).ToUpper();

                            // Builds the contact as "First Last" when a first-name column is
                            // mapped. Otherwise a comma in the last-name cell is treated as "Last,
                            // First": for "Smith, John", IndexOf gives 5, Substring(6).Trim()
                            // gives "John", and Substring(0, 5) gives "Smith", so the result is
                            // "John Smith". Only the first comma is used.
                            if (columnIndexes.ContainsKey(COLUMN_CONTACTNAME_LAST))
                            {
                                newItem.SalesContact = mReader.GetCell(row, columnIndexes[COLUMN_CONTACTNAME_LAST]);
                                if (columnIndexes.ContainsKey(COLUMN_CONTACTNAME_FIRST))
                                    newItem.SalesContact = mReader.GetCell(row, columnIndexes[COLUMN_CONTACTNAME_FIRST]) + " " + newItem.SalesContact;
                                else if(newItem.SalesContact.Contains(','))
                                    newItem.SalesContact = newItem.SalesContact.Substring(newItem.SalesContact.IndexOf(',') + 1).Trim() + " " + newItem.SalesContact.Substring(0, newItem.SalesContact.IndexOf(','));
                            }

                            if (columnIndexes.ContainsKey(COLUMN_COMPANY))
                                newItem.CompanyName = mReader.GetCell(row, columnIndexes[COLUMN_COMPANY]);

                            if (columnIndexes.ContainsKey(COLUMN_ADDRESS1))
                                newItem.Address1 = mReader.GetCell(row, columnIndexes[COLUMN_ADDRESS1]);

                            if (columnIndexes.ContainsKey(COLUMN_ADDRESS2))
                                newItem.Address2 = mReader.GetCell(row, columnIndexes[COLUMN_ADDRESS2]);

                            if (columnIndexes.ContainsKey(COLUMN_CITY))
                                newItem.City = mReader.GetCell(row, columnIndexes[COLUMN_CITY]);

                            // State and country are uppercased before they are stored and
                            // compared.
                            if (columnIndexes.ContainsKey(COLUMN_STATE))
                                newItem.State = mReader.GetCell(row, columnIndexes[COLUMN_STATE]).ToUpper();

                            if (columnIndexes.ContainsKey(COLUMN_COUNTRY))
                                newItem.Country = mReader.GetCell(row, columnIndexes[COLUMN_COUNTRY]).ToUpper();

                            if (columnIndexes.ContainsKey(COLUMN_ZIP))
                                newItem.Zip = mReader.GetCell(row, columnIndexes[COLUMN_ZIP]);

                            if (columnIndexes.ContainsKey(COLUMN_PHONE))
                                newItem.Phone = mReader.GetCell(row, columnIndexes[COLUMN_PHONE]);

                            if (columnIndexes.ContainsKey(COLUMN_FAX))
                                newItem.Fax1 = mReader.GetCell(row, columnIndexes[COLUMN_FAX]);

                            if (columnIndexes.ContainsKey(COLUMN_EMAIL))
                                newItem.Email = mReader.GetCell(row, columnIndexes[COLUMN_EMAIL]);

                            // save the item to disk if it valid
                            if (valid)
                            {
                                // The lookup uses the contact built above ("First Last" or the
                                // reordered form) together with the company, so matching depends
                                // on that same formatting.
                                List<CustomerInfo> customerInfos = DatabaseManager.Instance.GetCustomers(newItem.SalesContact, newItem.CompanyName);
                                bool exists = false;
                                bool doesntExists = true;
                                CustomerInfo toBeModified = null;
                                // first look to see if this sales contact already exists
                                foreach (CustomerInfo customer in customerInfos)
                                {
                                    // Every candidate has this contact and company, so it exists;
                                    // one that differs is offered for overwrite.
                                    exists = true;
                                    toBeModified = customer;
                                    // Without an ID column, a candidate is unchanged when it
                                    // equals the new item ignoring IDs. With an ID column,
                                    // CustomerID must also be equal. If no candidate qualifies,
                                    // toBeModified is left as the last candidate examined.
                                    if ((customer.EqualsIgnoreIDs(newItem) && !columnIndexes.ContainsKey(COLUMN_ID)) ||
                                        (columnIndexes.ContainsKey(COLUMN_ID) && newItem.CustomerID == customer.CustomerID && customer.EqualsIgnoreIDs(newItem)))
                                    {
                                        doesntExists = false;
                                        break;
                                    }

                                }

                                // An exact match found in the loop above is counted here as
                                // unchanged. Only rows with no candidate fall through to the add
                                // branch.
                                if (exists && !doesntExists)
                                    numExisted++;

                                else if (exists)
                                {
                                    // if so, set up to update its info instead
                                    newItem.Id = toBeModified.Id;
                                    // prompt user for overwrite if not already told to overwrite all
                                    bool modify;
                                    // The prompt appears only while neither sticky answer is set.
                                    // NO and YES act on this row only, NO_TO_ALL skips this and
                                    // every later conflict, and any other result overwrites this
                                    // and every later conflict.
                                    if (!OverwriteAll && !NoToAll)
                                    {

                                        // This form is passed as the dialog's owner.
                                        MessageBoxPersistent.Persistent_Result res =
                                            MessageBoxPersistent.ShowDialog("Customer " + newItem.SalesContact + " from " + newItem.CompanyName + " already exists.  Overwrite?", "Confirm Overwrite?", this);

                                        if (res == MessageBoxPersistent.Persistent_Result.NO)
                                            modify = false;
                                        else if (res == MessageBoxPersistent.Persistent_Result.NO_TO_ALL)
                                        {
                                            modify = false;
                                            NoToAll = true;
                                        }
                                        else if (res == MessageBoxPersistent.Persistent_Result.YES)
                                            modify = true;
                                        else
                                        {
                                            modify = true;
                                            OverwriteAll = true;
                                        }
                                    }
                                    else if (OverwriteAll)
                                        modify = true;
                                    else
                                        modify = false;

                                    // The existing record's Id was copied onto newItem above, so
                                    // the update targets that record.
                                    if (modify)
                                    {
                                        DatabaseManager.Instance.ModifyCustomer(newItem, true);
                                        numModified++;
                                    }
                                    else
                                        numSkipped++;

                                }
                                else  // not found, add to the db
                                {
                                    // Reached only when the lookup returned no candidates.
                                    DatabaseManager.Instance.AddCustomer(newItem, false);
                                    numAdded++;
                                }

                            } // if (valid)
                            // Every row steps the bar, whether it was added, modified, skipped or
                            // unchanged.
                            mProgressBar.PerformStep();
                        } // for row
                    }
                    catch (Exception ex)
                    {
                        // An exception ends the loop at the failing row. Rows handled before it
                        // stay saved, and the summary below still reports the counts reached so
                        // far.
                        MessageBox.Show("Error occured: " + ex.Message + ".  Some items may not have been imported");
                    }
                    // Restores the cursor captured before the import began.
                    this.Cursor = myCursor;

                    // Shows the four counters; together they cover every row processed before the
                    // loop ended.
                    MessageBox.Show(String.Format("{0} customers created, {1} modified, {2} skipped, {3} unchanged", numAdded, numModified, numSkipped, numExisted),
                        "Result summary", MessageBoxButtons.OK);
                    this.Enabled = true; // Mono does not close a disabled form
                    Close();
                }
                else  // not all columns mapped
                {
                    // The form closes instead of returning to the mapping page, so the user has to
                    // open the importer again.
                    MessageBox.Show("All required columns must be assigned.  Please re-open this importer.");
                    Close();
                }
            }
        }

        /// <summary>
        /// Determines whether the specified cell is empty.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <returns>
        ///   <c>true</c> if the specified cell is null or empty; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCellEmpty(DataGridViewCell cell)
        {
            // A ColumnHeading counts as empty only if its Name is empty. Headings built in
            // mNextBtn_Click always get a non-empty name, either from the file or the generated
            // "ColumnN".
            return cell.Value == null || String.IsNullOrEmpty(cell.Value.ToString());
        }

        /// <summary>
        /// Keeps Add and Remove in step with whichever grid row now holds the selection.
        /// </summary>
        private void mItemsTable_SelectionChanged(object sender, EventArgs e)
        {
            SetSensitivities();
        }

        /// <summary>
        /// Moves the heading from the selected row back to the end of the unused list. The cell
        /// becomes null, so AllColumnsMapped treats that row as unassigned again.
        /// </summary>
        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            if (mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null)
            {
                mFoundList.Items.Add(mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value);
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = null;
            }
            SetSensitivities();
        }

        /// <summary>
        /// Moves the selected list heading into the selected row, but only when that row's imported
        /// cell is empty, so no assigned heading is overwritten. Clearing the list selection leaves
        /// Add disabled until another heading is picked.
        /// </summary>
        private void mAddBtn_Click(object sender, EventArgs e)
        {
            if (mFoundList.SelectedItem != null
                && mItemsTable.SelectedCells != null && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null)
            {
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = mFoundList.SelectedItem;
                mFoundList.Items.Remove(mFoundList.SelectedItem);
                mFoundList.ClearSelected();
            }
            SetSensitivities();
        }

        /// <summary>
        /// Keeps Add in step with whether an unused heading is currently selected.
        /// </summary>
        private void mFoundList_SelectedValueChanged(object sender, EventArgs e)
        {
            SetSensitivities();
        }
    }
}
