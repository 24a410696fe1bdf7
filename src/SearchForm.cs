/*
 * Searches saved forms by reference number, billing customer, type and date range, lists the
 * matches in a grid, and hands the user's pick back to the caller. Before showing the dialog, the
 * caller runs ClearAll to give the type combo a selection, then InitSearch to drop any earlier
 * choice and fill the grid. DoSearch reads the combo's selected item without a null check. After
 * the dialog closes, FormInfo holds the fully loaded chosen form and getMultipleSelected holds the
 * ids of the selected rows. Cancel leaves FormInfo null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    /// <summary>
    /// Finds saved quotes, orders and consignments by reference number, billing customer, type
    /// and date, and lets the user choose one (or several) of them.
    /// </summary>
    public class SearchForm : Form
    {
        private FormInfo mFormInfo;                     // the chosen form, null until the user chooses
        private List<int> mSelectedIds;                 // ids of the rows selected when the user chose
        /// <summary>
        /// Gives type names to the grid's Type column without a database call for each row.
        /// </summary>
        private Dictionary<int, string> mFormTypes;     // form type id -> name
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox mReferenceTxt;
        private TextBox mCustomerTxt;
        private ComboBox mTypeCombo;
        private DateTimePicker mBeginDate;
        private DateTimePicker mEndDate;
        private Button mSearchBtn;
        private Button mOpenBtn;
        private Button mCancelBtn;
        private DataGridView mResultsTable;
        private DataGridViewTextBoxColumn mIdColumn;
        private DataGridViewTextBoxColumn mReferenceColumn;
        private DataGridViewTextBoxColumn mTypeColumn;
        private DataGridViewTextBoxColumn mDateColumn;
        private DataGridViewTextBoxColumn mCustomerColumn;
        private DataGridViewTextBoxColumn mTotalColumn;

        public SearchForm()
        {
            InitializeComponent();

            // Keeps typed criteria no longer than a stored reference number can be.
            mReferenceTxt.MaxLength = FormInfo.REFERENCE_NUMBER_LENGTH;
            mFormTypes = new Dictionary<int, string>();
            // Entry -1 is the "any type" choice
            mTypeCombo.Items.Add(new MatchingResult(-1, "(Any)"));
            // The same items fill both the combo and the name lookup, so each type id shown has a
            // name.
            foreach (MatchingResult type in DatabaseManager.Instance.GetAllFormTypes())
            {
                mFormTypes[type.mID] = type.mName;
                mTypeCombo.Items.Add(type);
            }
            mSelectedIds = new List<int>();
        }

        /// <summary>
        /// Resets the criteria: any reference, customer and type, dated within the last year.
        /// </summary>
        public void ClearAll()
        {
            mReferenceTxt.Text = "";
            mCustomerTxt.Text = "";
            // Index 0 is the (Any) entry; DoSearch needs some entry selected or its cast yields
            // null.
            mTypeCombo.SelectedIndex = 0;
            mBeginDate.Value = DateTime.Today.AddYears(-1);
            mEndDate.Value = DateTime.Today;
        }

        /// <summary>
        /// Forgets the last choice and lists the forms that match the current criteria.
        /// </summary>
        public void InitSearch()
        {
            mFormInfo = null;
            mSelectedIds = new List<int>();
            DoSearch();
            mResultsTable.Select();
        }

        /// <summary>
        /// The chosen form with its items, or null when the dialog closed without a choice.
        /// </summary>
        public FormInfo FormInfo
        {
            get { return mFormInfo; }
        }

        public List<int> getMultipleSelected()
        {
            return mSelectedIds;
        }

        private void DoSearch()
        {
            int type = ((MatchingResult)mTypeCombo.SelectedItem).mID;
            // Whole days: the end day is included
            List<FormInfo> forms = DatabaseManager.Instance.SearchForms(mReferenceTxt.Text, mCustomerTxt.Text, type,
                mBeginDate.Value, mEndDate.Value);

            mResultsTable.Rows.Clear();
            foreach (FormInfo info in forms)
            {
                string typeName;
                // An id with no known type leaves typeName null, which shows as a blank cell.
                mFormTypes.TryGetValue(info.Type, out typeName);
                // One customer lookup per result row; a missing customer shows an empty name.
                CustomerInfo customer = DatabaseManager.Instance.GetCustomer(info.BillingId);
                string customerName = "";
                if (customer != null)
                    customerName = string.IsNullOrEmpty(customer.CompanyName) ? customer.SalesContact : customer.CompanyName;
                // Values go in grid column order: hidden id, reference, type, date, customer,
                // total.
                mResultsTable.Rows.Add(info.Id, info.ReferenceNum, typeName, info.Date.ToShortDateString(),
                    customerName, NumberUtil.GetRoundedString(info.GetTotalSale()));
            }
            // Open stays disabled when nothing matched, though a double click on a row still
            // reaches Choose.
            mOpenBtn.Enabled = forms.Count > 0;
        }

        /// <summary>
        /// Takes the current row as the chosen form and every selected row for getMultipleSelected.
        /// </summary>
        private void Choose()
        {
            // No current row means the grid is empty, so nothing is chosen and the dialog stays
            // open.
            if (mResultsTable.CurrentRow == null)
                return;
            mSelectedIds = new List<int>();
            foreach (DataGridViewRow row in mResultsTable.SelectedRows)
            {
                // The hidden column holds the int id added in DoSearch, so the cast matches.
                mSelectedIds.Add((int)row.Cells[mIdColumn.Index].Value);
            }
            // The current row can be unselected after a ctrl-click, so its id is added separately
            // to keep it in the returned list.
            int id = (int)mResultsTable[mIdColumn.Index, mResultsTable.CurrentRow.Index].Value;
            if (!mSelectedIds.Contains(id))
                mSelectedIds.Add(id);
            // The grid rows carry only summary data; this loads the full form for the caller.
            mFormInfo = DatabaseManager.Instance.GetForm(id);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mSearchBtn_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void mOpenBtn_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void mResultsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on the column headers are sorting, not choosing
            if (e.RowIndex >= 0)
                Choose();
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so a caller checking the result
            // sees Cancel and FormInfo stays null.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Enter runs a search, because AcceptButton is the Search button, and Escape cancels; the
        /// column order must stay in step with the Rows.Add call in DoSearch.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mReferenceTxt = new System.Windows.Forms.TextBox();
            this.mCustomerTxt = new System.Windows.Forms.TextBox();
            this.mTypeCombo = new System.Windows.Forms.ComboBox();
            this.mBeginDate = new System.Windows.Forms.DateTimePicker();
            this.mEndDate = new System.Windows.Forms.DateTimePicker();
            this.mSearchBtn = new System.Windows.Forms.Button();
            this.mOpenBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mResultsTable = new System.Windows.Forms.DataGridView();
            this.mIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mReferenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mCustomerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mResultsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reference No.";
            // 
            // mReferenceTxt
            // 
            this.mReferenceTxt.Location = new System.Drawing.Point(95, 12);
            this.mReferenceTxt.Name = "mReferenceTxt";
            this.mReferenceTxt.Size = new System.Drawing.Size(150, 20);
            this.mReferenceTxt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Customer";
            // 
            // mCustomerTxt
            // 
            this.mCustomerTxt.Location = new System.Drawing.Point(317, 12);
            this.mCustomerTxt.Name = "mCustomerTxt";
            this.mCustomerTxt.Size = new System.Drawing.Size(200, 20);
            this.mCustomerTxt.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(532, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Type";
            // 
            // mTypeCombo
            // 
            this.mTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTypeCombo.Location = new System.Drawing.Point(569, 12);
            this.mTypeCombo.Name = "mTypeCombo";
            this.mTypeCombo.Size = new System.Drawing.Size(139, 21);
            this.mTypeCombo.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "From";
            // 
            // mBeginDate
            // 
            this.mBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mBeginDate.Location = new System.Drawing.Point(95, 40);
            this.mBeginDate.Name = "mBeginDate";
            this.mBeginDate.Size = new System.Drawing.Size(150, 20);
            this.mBeginDate.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "To";
            // 
            // mEndDate
            // 
            this.mEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mEndDate.Location = new System.Drawing.Point(317, 40);
            this.mEndDate.Name = "mEndDate";
            this.mEndDate.Size = new System.Drawing.Size(150, 20);
            this.mEndDate.TabIndex = 9;
            // 
            // mSearchBtn
            // 
            this.mSearchBtn.Location = new System.Drawing.Point(633, 39);
            this.mSearchBtn.Name = "mSearchBtn";
            this.mSearchBtn.Size = new System.Drawing.Size(75, 23);
            this.mSearchBtn.TabIndex = 10;
            this.mSearchBtn.Text = "&Search";
            this.mSearchBtn.UseVisualStyleBackColor = true;
            this.mSearchBtn.Click += new System.EventHandler(this.mSearchBtn_Click);
            // 
            // mResultsTable
            // 
            this.mResultsTable.AllowUserToAddRows = false;
            this.mResultsTable.AllowUserToDeleteRows = false;
            this.mResultsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mResultsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mIdColumn,
            this.mReferenceColumn,
            this.mTypeColumn,
            this.mDateColumn,
            this.mCustomerColumn,
            this.mTotalColumn});
            this.mResultsTable.Location = new System.Drawing.Point(12, 70);
            this.mResultsTable.Name = "mResultsTable";
            this.mResultsTable.ReadOnly = true;
            this.mResultsTable.RowHeadersVisible = false;
            this.mResultsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mResultsTable.Size = new System.Drawing.Size(696, 254);
            this.mResultsTable.TabIndex = 11;
            this.mResultsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mResultsTable_CellDoubleClick);
            // 
            // mIdColumn
            // 
            this.mIdColumn.HeaderText = "ID";
            this.mIdColumn.Name = "mIdColumn";
            this.mIdColumn.Visible = false;
            // 
            // mReferenceColumn
            // 
            this.mReferenceColumn.HeaderText = "Reference No.";
            this.mReferenceColumn.Name = "mReferenceColumn";
            this.mReferenceColumn.Width = 130;
            // 
            // mTypeColumn
            // 
            this.mTypeColumn.HeaderText = "Type";
            this.mTypeColumn.Name = "mTypeColumn";
            this.mTypeColumn.Width = 120;
            // 
            // mDateColumn
            // 
            this.mDateColumn.HeaderText = "Date";
            this.mDateColumn.Name = "mDateColumn";
            this.mDateColumn.Width = 90;
            // 
            // mCustomerColumn
            // 
            this.mCustomerColumn.HeaderText = "Customer";
            this.mCustomerColumn.Name = "mCustomerColumn";
            this.mCustomerColumn.Width = 230;
            // 
            // mTotalColumn
            // 
            this.mTotalColumn.HeaderText = "Total";
            this.mTotalColumn.Name = "mTotalColumn";
            this.mTotalColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mTotalColumn.Width = 100;
            // 
            // mOpenBtn
            // 
            this.mOpenBtn.Location = new System.Drawing.Point(552, 333);
            this.mOpenBtn.Name = "mOpenBtn";
            this.mOpenBtn.Size = new System.Drawing.Size(75, 23);
            this.mOpenBtn.TabIndex = 12;
            this.mOpenBtn.Text = "&Open";
            this.mOpenBtn.UseVisualStyleBackColor = true;
            this.mOpenBtn.Click += new System.EventHandler(this.mOpenBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(633, 333);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 13;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // SearchForm
            // 
            this.AcceptButton = this.mSearchBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(720, 368);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mReferenceTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mCustomerTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mTypeCombo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mBeginDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mEndDate);
            this.Controls.Add(this.mSearchBtn);
            this.Controls.Add(this.mResultsTable);
            this.Controls.Add(this.mOpenBtn);
            this.Controls.Add(this.mCancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Forms";
            ((System.ComponentModel.ISupportInitialize)(this.mResultsTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
