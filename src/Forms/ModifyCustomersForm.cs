/*
 * Searches customers by the text in the search box, lists them in a read-only grid, and lets the
 * user delete or edit the listed rows. A search replaces every grid row with the results from
 * DatabaseManager, and each row keeps its customer id in a hidden column. Delete and edit read
 * that hidden id back from the grid and act on the database through DatabaseManager. They then
 * remove or rewrite the matching grid rows, so the grid reflects the change without another
 * search. Editing starts from the Edit button or from a double-click on any cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace QuoteSys.Forms
{
    public class ModifyCustomersForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button mEditBtn;
        private Button mDeleteBtn;
        private Button mSearchBtn;
        private TextBox mSearchTxt;
        private Label label1;
        private Button mCloseBtn;
        private QuoteSysDataGridView mCustomersTable;
        private DataGridViewTextBoxColumn mCustomerIdColumn;
        private ComboBoxColumn mContactNameColumn;
        private DataGridViewTextBoxColumn mCompanyNameColumn;
        private DataGridViewTextBoxColumn mAddressColumn;
        private DataGridViewTextBoxColumn mCityColumn;
        private DataGridViewTextBoxColumn mStateColumn;

        #region Constructors
        /// <summary>
        /// Blank Constructor to specify no conditions for search
        /// </summary>
        public ModifyCustomersForm()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Handling

        private void mSearchBtn_Click(object sender, EventArgs e)
        {
            List<CustomerInfo> customerList = DatabaseManager.Instance.SearchCustomers(mSearchTxt.Text);
            // The grid is cleared before the result count is checked, so a search with no matches
            // leaves the grid empty.
            mCustomersTable.Rows.Clear();
            if (customerList.Count > 0)
            {
                // All rows are added at once and then filled by index. The grid was just cleared
                // and user-added rows are off, so row i holds result i.
                mCustomersTable.Rows.Add(customerList.Count);
                for (int i = 0; i < customerList.Count; i++)
                {
                    mCustomersTable[mCustomerIdColumn.Index, i].Value = customerList[i].Id;
                    mCustomersTable[mCompanyNameColumn.Index, i].Value = customerList[i].CompanyName;
                    mCustomersTable[mContactNameColumn.Index, i].Value = customerList[i].SalesContact;
                    mCustomersTable[mAddressColumn.Index, i].Value = customerList[i].Address1;
                    mCustomersTable[mCityColumn.Index, i].Value = customerList[i].City;
                    mCustomersTable[mStateColumn.Index, i].Value = customerList[i].State;

                }
            }
        }

        private void mCloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            // Both collections are sets, so a row counts once however many of its cells are
            // selected. For example, three selected cells across two rows give two ids, and the
            // prompt says 2.
            HashSet<int> toDelete = new HashSet<int>();
            HashSet<DataGridViewRow> rowsToDelete = new HashSet<DataGridViewRow>();
            String customerIdStr;
            foreach (DataGridViewCell item in mCustomersTable.SelectedCells)
            {
                // Cells whose row index is -1 are skipped, so only real data rows supply an id.
                if (item.OwningRow.Index != -1) //the header
                {
                    customerIdStr = mCustomersTable[mCustomerIdColumn.Index, item.RowIndex].Value.ToString();
                    toDelete.Add(Int32.Parse(customerIdStr));
                    rowsToDelete.Add(item.OwningRow);
                }

            }

            // Full-row selections are added as well; the sets drop any id or row the cell loop
            // already added.
            foreach (DataGridViewRow row in mCustomersTable.SelectedRows)
            {
                toDelete.Add(Int32.Parse(mCustomersTable[mCustomerIdColumn.Index, row.Index].Value.ToString()));
                rowsToDelete.Add(row);
            }

            if (toDelete.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Permanently delete " + toDelete.Count + " customers?", "Confirm Delete", MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // The database delete runs first, and grid rows are removed only after the
                    // user answers Yes.
                    DatabaseManager.Instance.ClearCustomers(toDelete.ToList());
                    foreach (DataGridViewRow row in rowsToDelete)
                    {
                        mCustomersTable.Rows.Remove(row);
                    }
                }
            }

        }

        private void mCustomersTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            showEdit();
        }

        private void mEditBtn_Click(object sender, EventArgs e)
        {
            showEdit();
        }
        #endregion

        /// <summary>
        /// Opens the customer editor for the current row and writes the saved changes back into the grid.
        /// </summary>
        private void showEdit()
        {
            // The value -1 means there is no row to edit; index is only used when an id was found.
            int id = -1;
            int index = -1;

            try
            {
                // The current row is tried first, and the current cell's row is the fallback.
                if (mCustomersTable.CurrentRow != null)
                {
                    id = Int32.Parse(mCustomersTable[mCustomerIdColumn.Index, mCustomersTable.CurrentRow.Index].Value.ToString());
                    index = mCustomersTable.CurrentRow.Index;
                }
                else if (mCustomersTable.CurrentCell != null)
                {
                    id = Int32.Parse(mCustomersTable[mCustomerIdColumn.Index, mCustomersTable.CurrentCell.RowIndex].Value.ToString());
                    index = mCustomersTable.CurrentCell.RowIndex;
                }

            }
            catch
            {
                // Any exception while reading the id, such as a null or non-numeric id cell,
                // leaves id at -1, so no editor opens.
                id = -1;
            }
            if (id != -1)
            {
                EditCustomerForm form = new EditCustomerForm(id);
                form.ShowDialog();
                // The edit form's own Result property decides whether to save; the value returned
                // by ShowDialog is not used.
                if (form.Result == System.Windows.Forms.DialogResult.OK)
                {
                    CustomerInfo customer = form.getCustomer();
                    // A returned id of -1 skips both the database write and the grid update.
                    if (customer.Id != -1)
                    {
                        DatabaseManager.Instance.ModifyCustomer(customer, true);
                        // The saved row index is reused here, so the edited customer's row is
                        // rewritten in place.
                        mCustomersTable[mCustomerIdColumn.Index, index].Value = customer.Id;
                        mCustomersTable[mCompanyNameColumn.Index, index].Value = customer.CompanyName;
                        mCustomersTable[mContactNameColumn.Index, index].Value = customer.SalesContact;
                        mCustomersTable[mAddressColumn.Index, index].Value = customer.Address1;
                        mCustomersTable[mCityColumn.Index, index].Value = customer.City;
                        mCustomersTable[mStateColumn.Index, index].Value = customer.State;

                    }
                }
                // The edit form is disposed after it closes, whether or not the changes were
                // saved.
                form.Dispose();
            }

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

        private void InitializeComponent()
        {
            this.mEditBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mSearchBtn = new System.Windows.Forms.Button();
            this.mSearchTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mCloseBtn = new System.Windows.Forms.Button();
            this.mCustomersTable = new QuoteSysDataGridView();
            this.mCustomerIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mContactNameColumn = new ComboBoxColumn();
            this.mCompanyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mCityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomersTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mEditBtn
            // 
            this.mEditBtn.Location = new System.Drawing.Point(140, 293);
            this.mEditBtn.Name = "mEditBtn";
            this.mEditBtn.Size = new System.Drawing.Size(75, 23);
            this.mEditBtn.TabIndex = 39;
            this.mEditBtn.Text = "&Edit Item";
            this.mEditBtn.UseVisualStyleBackColor = true;
            this.mEditBtn.Click += new System.EventHandler(this.mEditBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(15, 293);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(119, 23);
            this.mDeleteBtn.TabIndex = 38;
            this.mDeleteBtn.Text = "&Delete Selected";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mSearchBtn
            // 
            this.mSearchBtn.Location = new System.Drawing.Point(367, 4);
            this.mSearchBtn.Name = "mSearchBtn";
            this.mSearchBtn.Size = new System.Drawing.Size(75, 23);
            this.mSearchBtn.TabIndex = 34;
            this.mSearchBtn.Text = "&Search";
            this.mSearchBtn.UseVisualStyleBackColor = true;
            this.mSearchBtn.Click += new System.EventHandler(this.mSearchBtn_Click);
            // 
            // mSearchTxt
            // 
            this.mSearchTxt.Location = new System.Drawing.Point(59, 6);
            this.mSearchTxt.Name = "mSearchTxt";
            this.mSearchTxt.Size = new System.Drawing.Size(302, 20);
            this.mSearchTxt.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Search";
            // 
            // mCloseBtn
            // 
            this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCloseBtn.Location = new System.Drawing.Point(633, 293);
            this.mCloseBtn.Name = "mCloseBtn";
            this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.mCloseBtn.TabIndex = 37;
            this.mCloseBtn.Text = "&Close";
            this.mCloseBtn.UseVisualStyleBackColor = true;
            this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
            // 
            // mCustomersTable
            // 
            this.mCustomersTable.AllowUserToAddRows = false;
            this.mCustomersTable.AllowUserToDeleteRows = false;
            this.mCustomersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mCustomersTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mCustomerIdColumn,
            this.mContactNameColumn,
            this.mCompanyNameColumn,
            this.mAddressColumn,
            this.mCityColumn,
            this.mStateColumn});
            this.mCustomersTable.Location = new System.Drawing.Point(15, 33);
            this.mCustomersTable.Name = "mCustomersTable";
            this.mCustomersTable.ReadOnly = true;
            this.mCustomersTable.Size = new System.Drawing.Size(696, 254);
            this.mCustomersTable.TabIndex = 35;
            this.mCustomersTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mCustomersTable_CellDoubleClick);
            // 
            // mCustomerIdColumn
            // 
            this.mCustomerIdColumn.HeaderText = "ID";
            this.mCustomerIdColumn.Name = "mCustomerIdColumn";
            this.mCustomerIdColumn.ReadOnly = true;
            this.mCustomerIdColumn.Visible = false;
            // 
            // mContactNameColumn
            // 
            this.mContactNameColumn.HeaderText = "Contact Name";
            this.mContactNameColumn.Name = "mContactNameColumn";
            this.mContactNameColumn.ReadOnly = true;
            this.mContactNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mContactNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.mContactNameColumn.Width = 150;
            // 
            // mCompanyNameColumn
            // 
            this.mCompanyNameColumn.HeaderText = "Company";
            this.mCompanyNameColumn.Name = "mCompanyNameColumn";
            this.mCompanyNameColumn.ReadOnly = true;
            this.mCompanyNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mCompanyNameColumn.Width = 150;
            // 
            // mAddressColumn
            // 
            this.mAddressColumn.HeaderText = "Address";
            this.mAddressColumn.Name = "mAddressColumn";
            this.mAddressColumn.ReadOnly = true;
            this.mAddressColumn.Width = 175;
            // 
            // mCityColumn
            // 
            this.mCityColumn.HeaderText = "City";
            this.mCityColumn.Name = "mCityColumn";
            this.mCityColumn.ReadOnly = true;
            // 
            // mStateColumn
            // 
            this.mStateColumn.HeaderText = "State";
            this.mStateColumn.Name = "mStateColumn";
            this.mStateColumn.ReadOnly = true;
            this.mStateColumn.Width = 75;
            // 
            // ModifyCustomersForm
            // 
            this.AcceptButton = this.mSearchBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCloseBtn;
            this.ClientSize = new System.Drawing.Size(720, 331);
            this.Controls.Add(this.mEditBtn);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mSearchBtn);
            this.Controls.Add(this.mSearchTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mCloseBtn);
            this.Controls.Add(this.mCustomersTable);
            this.Name = "ModifyCustomersForm";
            this.Text = "Modify Customers";
            ((System.ComponentModel.ISupportInitialize)(this.mCustomersTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
