/*
 * Lets the user search sales items, then delete or edit them in a read-only grid. Search replaces
 * the grid contents with one row per matching item and keeps the database Id in a hidden column.
 * Delete and edit read that hidden Id back from the grid to find the records to change, so every
 * row must carry a parseable Id. Edits go through EditItemForm and are written to the database
 * before the row is refreshed in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using QuoteSys.Helper_Classes;

namespace QuoteSys.Forms
{
    public partial class ModifySalesItemForm : Form
    {
        public ModifySalesItemForm()
        {
            InitializeComponent();
        }
        
        private void mCloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mSearchBtn_Click(object sender, EventArgs e)
        {
            List<SalesItemInfo> items = DatabaseManager.Instance.SearchSalesItems(mSearchTxt.Text);
            // Clearing first makes each search replace the previous results; an empty result
            // leaves the grid empty.
            mItemsTable.Rows.Clear();
            if (items.Count > 0)
            {
                // Adds all rows at once as blank rows, which the loop then fills by index.
                mItemsTable.Rows.Add(items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    mItemsTable[mItemIdColumn.Index, i].Value = items[i].Id;
                    mItemsTable[mItemNumberColumn.Index, i].Value = items[i].ItemId;
                    mItemsTable[mDescriptionColumn.Index, i].Value = items[i].Description;
                    mItemsTable[mUnitPriceColumn.Index, i].Value = NumberUtil.GetRoundedString(items[i].Price);
                    mItemsTable[mWeightColumn.Index, i].Value = NumberUtil.GetRoundedString(items[i].Weight);
                }
            }
        }

        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            HashSet<int> itemIDs = new HashSet<int>();
            HashSet<DataGridViewRow> rows = new HashSet<DataGridViewRow>();
            // A row may be reached through several selected cells and also appear in SelectedRows,
            // so both sets drop duplicates; the confirmation count is the number of distinct Ids.
            foreach (DataGridViewCell cell in mItemsTable.SelectedCells)
            {
                // Cells whose owning row reports index -1 are skipped.
                if (cell.OwningRow.Index != -1)
                {
                    string itemIdStr = mItemsTable[mItemIdColumn.Index, cell.RowIndex].Value.ToString();
                    itemIDs.Add(Int32.Parse(itemIdStr));
                    rows.Add(cell.OwningRow);
                }
            }
            foreach(DataGridViewRow row in mItemsTable.SelectedRows)
            {
                itemIDs.Add(Int32.Parse(mItemsTable[mItemIdColumn.Index, row.Index].Value.ToString()));
                rows.Add(row);
            }
            if(itemIDs.Count > 0)
            {
                DialogResult result = MessageBox.Show("Permanently delete " + itemIDs.Count + " items?",
                    "Confirm Delete",
                    MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    DatabaseManager.Instance.ClearSalesItems(itemIDs.ToList());
                    // Rows are removed only after the database call returns, so a throwing call
                    // leaves the grid unchanged.
                    foreach (DataGridViewRow row in rows)
                    {
                        mItemsTable.Rows.Remove(row);
                    }
                }
            }
        }

        private void mItemsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            showEdit();
        }

        private void mEditBtn_Click(object sender, EventArgs e)
        {
            showEdit();
        }
        /// <summary>
        /// Serves both the Edit button and double-clicks, using the current row rather than the
        /// event arguments; a missing or unparseable Id is caught and becomes -1, so the method
        /// then does nothing.
        /// </summary>
        private void showEdit()
        {
            int itemId = -1;
            int rowIndex = -1;
            try
            {
                if (mItemsTable.CurrentRow != null)
                {
                    itemId = Int32.Parse(mItemsTable[mItemIdColumn.Index, mItemsTable.CurrentRow.Index].Value.ToString());
                    rowIndex = mItemsTable.CurrentRow.Index;
                }
                else if (mItemsTable.CurrentCell != null)
                {
                    itemId = Int32.Parse(mItemsTable[mItemIdColumn.Index, mItemsTable.CurrentCell.RowIndex].Value.ToString());
                    rowIndex = mItemsTable.CurrentCell.RowIndex;
                }
            }
            catch
            {
                itemId = -1;
            }
            if(itemId != -1)
            {
                // rowIndex was captured before the dialog, so the refreshed values go back into
                // the row that was current when editing began.
                EditItemForm edit = new EditItemForm(itemId);
                edit.ShowDialog();
                if (edit.Result == System.Windows.Forms.DialogResult.OK)
                {
                    SalesItemInfo item = edit.getItem();
                    // An item still carrying Id -1 is neither saved nor shown.
                    if (item.Id != -1)
                    {
                        DatabaseManager.Instance.ModifySalesItem(item, true);
                        mItemsTable[mItemIdColumn.Index, rowIndex].Value = item.Id;
                        mItemsTable[mItemNumberColumn.Index, rowIndex].Value = item.ItemId;
                        mItemsTable[mDescriptionColumn.Index, rowIndex].Value = item.Description;
                        mItemsTable[mUnitPriceColumn.Index, rowIndex].Value = NumberUtil.GetRoundedString(item.Price);
                        mItemsTable[mWeightColumn.Index, rowIndex].Value = NumberUtil.GetRoundedString(item.Weight);
                    }
                }
            }
        }       
    }
}
