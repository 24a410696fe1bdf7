/*
 * Menu, toolbar and control handlers for the main quote and order screen. They confirm bulk
 * deletes before passing them to DatabaseManager, and they open report, maintenance and search
 * dialogs. They also move the screen between creating, editing and revising modes, and they export
 * forms to PDF for preview or email. The handlers share the screen's state: mCurrentFormID, the
 * selected entry in mTypeCombo, the reference text box, and the Edit drop-down's item list, which
 * revision handling rebuilds. Mode changes reset mCurrentFormID to -1, so the screen no longer
 * points at the record it was loaded from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using QuoteSys.Forms;


namespace QuoteSys
{
    public partial class MainForm : Form, IDisposable
    {
        private void clearSalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter at the prompt cancels the delete.
            if (MessageBox.Show("This will delete all sales items, but not existing orders and quotes.  Are you sure?", "Delete sales items?", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DatabaseManager.Instance.ClearSalesItems();
            }
        }

        private void clearContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will delete all customers, but not existing orders and quotes.  Are you sure?", "Delete customers", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DatabaseManager.Instance.ClearCustomers();
            }
        }    

        #region Top-Level Menu Handlers

        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CreateReportForm frm = new CreateReportForm(mCurrentCompany.Id, mCurrentSalesman.Id);
            frm.Show();
        }

        private void openToolStripReport_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so OpenName is only read after the user has closed it.
            OpenSaveReportForm frm = new OpenSaveReportForm(false);
            frm.ShowDialog(this);            
            if (!string.IsNullOrEmpty(frm.OpenName))
            {
                // A lookup that throws and one that returns a negative ID are both treated as not
                // found.
                int report = -1;
                try
                {
                    report = DatabaseManager.Instance.GetReportID(frm.OpenName);
                }
                catch
                {
                    report = -1;
                }

                if (report < 0)
                {
                    MessageBox.Show(frm.OpenName + " not found!");
                    return;
                }

                CreateReportForm reportForm = new CreateReportForm(report);
                reportForm.Show();
            }
        }


        #endregion

        #region Controls

        /// <summary>
        /// Deletes whole selected rows, or, when only cells are selected, the row that owns each
        /// selected cell.
        /// </summary>
        private void mDeleteRowBtn_Click(object sender, EventArgs e)
        {
            if(mItemsTable.SelectedRows.Count == 0)
            {
                //Nothing selected, so we'll delete the selected cells?
                foreach (DataGridViewCell cell in mItemsTable.SelectedCells)
                {
                    // Rows whose Index is -1 are skipped rather than passed to RemoveAt.
                    if(cell.OwningRow.Index != -1)
                        mItemsTable.Rows.RemoveAt(cell.OwningRow.Index);
                }
            }
            else
            {
                foreach (DataGridViewRow row in mItemsTable.SelectedRows)
                {
                    mItemsTable.Rows.RemoveAt(row.Index);
                }
            }
        }

        private void mSearchButton_Click(object sender, EventArgs e)
        {
            Search();
        }  

        #endregion

        /// <summary>
        /// Reloads the stored form into the editor. If the stored form can no longer be read, the
        /// screen falls back to creating a new form under a new reference.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {                                    
            FormInfo info = DatabaseManager.Instance.GetForm(mCurrentFormID);
            if (info == null)
            {
                MessageBox.Show("An error has occured.  A new form will be created");
                SetReferenceToNewID();
                SetMode(FORM_MODE.CREATING);
                mCurrentFormID = -1;
            }
            else
            {
                SetForm(info);
                SetMode(FORM_MODE.EDITING);
            }
        }

        private void copyToNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Today's date and the current delivery date are captured first and written back after
            // the mode change, so the copy carries them whatever SetReferenceToNewID and SetMode
            // do to the pickers.
            DateTime date = DateTime.Now;
            DateTime delivery = mDeliveryDate.Value;

            SetReferenceToNewID();
            SetMode(FORM_MODE.EDITING);
            mCurrentFormID = -1;

            mCurrentDate.Value = date;            
            mDeliveryDate.Value = delivery;
            
            // Any type whose name contains "Order" or "Quote" is narrowed to that exact base type;
            // for example, a revised order is copied as a plain Order.
            if(((MatchingResult)mTypeCombo.SelectedItem).mName.Contains("Order"))
                mTypeCombo.SelectedItem = GetExactType("Order");
            else if (((MatchingResult)mTypeCombo.SelectedItem).mName.Contains("Quote"))
                mTypeCombo.SelectedItem = GetExactType("Quote");            
        }

        /// <summary>
        /// The clicked menu item's text selects the branch, so the item captions must contain
        /// "Revised", "Convert", "Lost" or "Cancelled" for the special handling to apply.
        /// </summary>
        private void createRevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string selectedMenu = (sender as ToolStripMenuItem).Text;

            DateTime date = DateTime.Now;
            DateTime delivery = mDeliveryDate.Value;
            string refNumber = this.mReferenceTxt.Text;

            ResetEditMenu();

            SetMode(FORM_MODE.REVISING);
            mCurrentFormID = -1;

            mCurrentDate.Value = date;
            mDeliveryDate.Value = delivery;
            this.mReferenceTxt.Text = refNumber;

            // The reference's last character decides how the revision suffix advances.
            char lastChar = mReferenceTxt.Text[mReferenceTxt.Text.Length - 1];

            // Revision suffixes advance through the letters: "1234B" becomes "1234C", and "1234Z"
            // becomes "1234ZA".
            if (selectedMenu.Contains("Revised"))
            {
                // isAlphabetic only accepts letters, whitespace and commas, so a trailing digit
                // falls through to the else branch and gets a first "A" suffix instead of being
                // incremented.
                if (isAlphabetic(lastChar.ToString()))
                {
                    string refNo = mReferenceTxt.Text.Remove(mReferenceTxt.Text.Length - 1);

                    if (lastChar != 'Z')
                        lastChar = (char)(lastChar + 1);
                    else
                    {
                        // On Z the Z is kept and a new A is appended after it, so the suffix grows
                        // instead of wrapping.
                        refNo += 'Z';
                        lastChar = 'A';
                    }

                    refNo += lastChar;

                    mReferenceTxt.Text = refNo;                    
                }
                else
                {
                    // A reference that ends in a non-letter, such as "1234", gets a first suffix
                    // and becomes "1234A".
                    getAllFormTypes();
                    mReferenceTxt.Text += "A";
                }

                mTypeCombo.SelectedItem = GetExactType(selectedMenu);
                ResetEditMenu();
                // The type choices offered next are limited by the rules for the revised form's
                // type ID.
                getFormTypesByRule(((MatchingResult)mTypeCombo.SelectedItem).mID);
            }
            else if (selectedMenu.Contains("Convert"))
            {
                ResetEditMenu();

                string orderID = DatabaseManager.Instance.GetFormTypeId("Order");
                int oID;
                // If the stored Order type ID is not numeric, TryParse leaves oID at 0 and the
                // rules are looked up for ID 0.
                int.TryParse(orderID, out oID);

                getFormTypesByRule(oID);

                ConvertToOrder();
            }
            else if (selectedMenu.Contains("Lost") || selectedMenu.Contains("Cancelled"))
            {
                // Lost and cancelled forms are offered every form type instead of a rule-limited
                // list.
                getAllFormTypes();
                mTypeCombo.SelectedItem = GetExactType(selectedMenu);
            }
            else
            {
                ResetEditMenu();
                getAllFormTypes();
                mTypeCombo.SelectedItem = GetExactType(selectedMenu);
            }

            // Runs after every branch, once the type and its dependent choices have been set.
            fixFreightPosition();
        }

        /// <summary>
        /// Restores the Edit drop-down to only Edit and Copy to New, removing any revision items
        /// added to it.
        /// </summary>
        private void ResetEditMenu()
        {
            mEditDropDownBtn.DropDownItems.Clear();
            mEditDropDownBtn.DropDownItems.AddRange(new ToolStripItem[] { editToolStripMenuItem, copyToNewToolStripMenuItem });
        }

        private void mSurchargeTxt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Text that decimal.Parse rejects in the current culture is replaced with "0" before the
        /// totals are recalculated, so the totals never see an invalid surcharge.
        /// </summary>
        private void mSurchargeTxt_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(this.mSurchargeTxt.Text);
            }
            catch (Exception)
            {
                mSurchargeTxt.Text = "0";
            }

            CalculateTotals();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {               
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog(this);
        }

        /// <summary>
        /// Matches ASCII letters, whitespace and commas. An empty string also matches, because of
        /// the * quantifier.
        /// </summary>
        public static bool isAlphabetic(string strToCheck)
        {
            System.Text.RegularExpressions.Regex objAlphabeticPattern = new System.Text.RegularExpressions.Regex("^[a-zA-Z\\s,]*$");
            return objAlphabeticPattern.IsMatch(strToCheck);
        }


        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            SaveForm();
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The preview goes to the configured temp directory, or to a tmp folder under the
            // working directory. The type name plus a new GUID keeps each preview file distinct.
            string filePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, Path.Combine(Context.WorkingDir, "tmp")),
                (mTypeCombo.SelectedItem.ToString() + " - " + Guid.NewGuid().ToString()));

            string pdfPath = filePath + ".pdf";

            string error;
            if (SavePDF(pdfPath, out error))
            {
                QuoteSys.Helper_Classes.ShellUtil.Open(pdfPath);
            }
            else
            {
                MessageBox.Show("Export failed: \n\r" + error, "Error");
            }
        }


        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
           

        }

        private void MainForm_Resize(object sender, EventArgs e)
        {            
            // The items grid tracks the form's width, leaving a fixed 67-pixel margin.
            mItemsTable.Width = Width - 67;            
        }

        private void mItemsTable_Resize(object sender, EventArgs e)
        {
            // Sums the row headers and every fixed-width column, so the description column absorbs
            // whatever width is left.
            int width = mItemsTable.RowHeadersWidth + mQtyColumn.Width + mItemNumberColumn.Width + mWeightColumn.Width + 
                mSerialColumn.Width + mLineDiscountColumn.Width + mUnitPriceColumn.Width + mLineTotalColumn.Width + 2;
            mDescriptionColumn.Width = mItemsTable.Width - width;
        }

        private void emailMultipleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The search form is created and cleared only once, then reused, so earlier search
            // state carries over apart from what InitSearch resets.
            if(mSearchForm == null)
            {
                mSearchForm = new SearchForm();
                mSearchForm.ClearAll();
            }

            mSearchForm.InitSearch();
            mSearchForm.ShowDialog(this);
            List<int> forms = mSearchForm.getMultipleSelected();
            if (forms != null && forms.Count > 0)
            {
                List<string> paths = new List<string>();
                string referenceText = string.Empty;

                // Each email batch gets its own GUID-named folder, so files from earlier batches
                // cannot collide with it.
                string tmpDir = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, Path.Combine(Context.WorkingDir, "tmp")),
                    Guid.NewGuid().ToString());

                Directory.CreateDirectory(tmpDir);

                foreach (var fid in forms)
                {
                    // Forms that can no longer be loaded are skipped without an error.
                    FormInfo info = DatabaseManager.Instance.GetForm(fid);
                    if (info != null)
                    {
                        // Forms with the same reference number (a quote and its order) get
                        // (1), (2) and so on, so each keeps its own PDF.
                        string path = Path.Combine(tmpDir, info.ReferenceNum) + ".pdf";
                        for (int counter = 1; File.Exists(path); counter++)
                            path = Path.Combine(tmpDir, info.ReferenceNum) + "(" + counter + ").pdf";
                        string error;
                        // One failed export stops the whole batch, and no email is sent.
                        if(!SavePDF(info, path, out error))
                        {
                            MessageBox.Show("An error has occurred");
                            return;
                        }

                        paths.Add(path);
                        if (!string.IsNullOrEmpty(referenceText))
                            referenceText += ", ";
                        // References are joined with commas, for example "Q100, Q100, Q101" for
                        // two forms sharing Q100.
                        referenceText += info.ReferenceNum;                        
                    }
                }

                // The mail is still sent if every selected form was skipped, with an empty path
                // list and empty reference text.
                Emailer.SendMail(paths, referenceText);
            }
        }

        private void salesItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuoteSys.Forms.ModifySalesItemForm frm = new QuoteSys.Forms.ModifySalesItemForm();
            frm.ShowDialog(this);
        }

        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuoteSys.Forms.ModifyCustomersForm frm = new QuoteSys.Forms.ModifyCustomersForm();
            frm.ShowDialog(this);
        }

        private void programsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuoteSys.Forms.EditProgramsForm frm = new QuoteSys.Forms.EditProgramsForm();
            frm.ShowDialog();

            // The program list is saved only when the dialog was accepted. The current selection
            // is remembered by its text, because initializeProgramTypes rebuilds the combo and
            // SetProgram then reselects it.
            if (frm.Accepted)
            {
                DatabaseManager.Instance.SetProgramTypes(frm.getPrograms());

                string current = mProgramCombo.SelectedItem.ToString();
                initializeProgramTypes();
                SetProgram(current);
            }
        }

        private void mShippingContactTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A Tab keypress moves focus straight to the shipping company name field.
            if(e.KeyChar == (char)Keys.Tab)
            {
                mShippingCompanyNameTxt.Focus();
            }
        }

        private void exportCustomersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuoteSys.Forms.ExportCustomersForm frm = new QuoteSys.Forms.ExportCustomersForm();
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
