/*
 * The main window's form-handling part saves and reopens quotes, orders and consignment forms,
 * converts a form to an order, exports it to PDF for saving, emailing or printing, and backs up or
 * restores the database file. GetForm reconciles the billing and shipping fields on screen with
 * stored customer records, adding or modifying them, and then builds a FormInfo that SaveForm
 * hands to SaveNew or OverwriteExisting according to mCurrentMode. SetForm does the reverse,
 * filling every control from a stored FormInfo. The fields mCurrBillingId, mCurrShippingId and
 * mCurrentFormID record which stored records the screen was loaded from, and the save and copy
 * paths read and update them. Each PDF path writes the company logo to a temporary file, calls
 * QuoteSysExporter.SavePDF and then deletes that file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using PdfSharp;
using PdfSharp.Pdf.Printing;
using Microsoft.Win32;
using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    public partial class MainForm : Form
    {

 
        /// <summary>
        /// Builds the FormInfo to be saved and writes any customer changes to the database first,
        /// so customer records are added or modified before the sales item table is checked. It
        /// returns null only when GetSalesItems fails, after a message has been shown. Callers
        /// treat null as "abort the save".
        /// </summary>
        private FormInfo GetForm()
        {

            // Starts at -1, but each of the three billing branches below assigns it.
            int billingId = -1;

            // The billing customer the screen was last loaded with; null when nothing has been
            // opened or the id matches no record.
            CustomerInfo last = DatabaseManager.Instance.GetCustomer(mCurrBillingId);
            // if there is nothing loaded or user selected to create new
            if (last == null || this.mCreateNewBillChk.Checked ) 
            {
                // The billing ID text box holds the customer's own ID string, not the numeric
                // database Id, and lookup is by that string.
                string custId = this.mBillingIDTxt.Text;

                CustomerInfo cust = DatabaseManager.Instance.GetCustomer(custId);
                // This is registered as a new customer
                if (cust == null)
                {
                    // No stored customer has this ID, so the screen contents become a new record
                    // and AddCustomer supplies its numeric Id.
                    cust = new CustomerInfo();
                    GetBillingCustomer(ref cust, true);
                    billingId = DatabaseManager.Instance.AddCustomer(cust);
                }
                else // else it might be new, but it's already exists, OR not new but we matched some other customer
                {
                    // A fresh object with the matched record's Id receives the screen values, so
                    // it can be compared with the stored one and ModifyCustomer updates that same
                    // record.
                    CustomerInfo cust2 = new CustomerInfo();
                    cust2.Id = cust.Id;
                    GetBillingCustomer(ref cust2, true);
                    // If we edited anything
                    if (cust2 != cust)
                        DatabaseManager.Instance.ModifyCustomer(cust2, true);

                    // Whether or not anything was modified, the form points at the matched
                    // record's Id.
                    billingId = cust2.Id;
                } 

            } 
            // Check - is the contact we're writing to different than what we last opened?  For instance, was it just an edit of the last, or a completely different one
            // Check if the new Id is different from the last opened, was assigned an Id, and is new or changed from the last opened
            else if (!string.IsNullOrEmpty(this.mBillingIDTxt.Text) && this.mBillingIDTxt.Text != last.CustomerID)
            {
                // Reached when a customer was loaded, the create-new box is clear, and the ID text
                // is non-empty and differs from the loaded customer's ID; the typed ID is then
                // looked up and added or updated exactly as in the first branch.
                string custId = this.mBillingIDTxt.Text;

                CustomerInfo cust = DatabaseManager.Instance.GetCustomer(custId);
                // This is registered as a new customer
                if (cust == null)
                {
                    // The typed ID is unknown, so a new record is created from the screen.
                    cust = new CustomerInfo();
                    GetBillingCustomer(ref cust, true);
                    billingId = DatabaseManager.Instance.AddCustomer(cust);
                }
                else // else it might be new, but it's already exists, OR not new but we matched some other customer
                {
                    // The typed ID matches another stored customer; screen values are applied to
                    // that record rather than to the one originally loaded.
                    CustomerInfo cust2 = new CustomerInfo();
                    cust2.Id = cust.Id;
                    GetBillingCustomer(ref cust2, true);
                    // If we edited anything
                    if (cust2 != cust)
                        DatabaseManager.Instance.ModifyCustomer(cust2, true);

                    // The form links to the customer matched by the typed ID.
                    billingId = cust2.Id;
                } 
            }
            else
            {
                // The ID text is empty or equals the loaded customer's ID, so the screen values
                // are saved onto the loaded record's Id.
                CustomerInfo last2 = new CustomerInfo();
                last2.Id = last.Id;
                // just take what's on the screen, even if it's not matched up to the same as we last opened
                GetBillingCustomer(ref last2, true);

                // Check for changes
                if (last2 != last)
                    DatabaseManager.Instance.ModifyCustomer(last2, true);

                // The billing record keeps the Id it was loaded with, even when its contents
                // changed.
                billingId = last2.Id;
            }

            // SHIPPING

            CustomerInfo lastShip = DatabaseManager.Instance.GetCustomer(mCurrShippingId);
            // Assigned by every branch of the shipping chain below.
            int shippingId = -1;
            

            // Two fresh copies of the screen's billing and shipping fields, used only to decide
            // whether shipping is the same contact as billing.
            CustomerInfo formBilling = new CustomerInfo();
            GetBillingCustomer(ref formBilling, true);

            CustomerInfo formShipping = new CustomerInfo();
            GetShippingCustomer(ref formShipping, true);


            // When the two screen copies compare equal, shipping reuses billingId and no shipping
            // record is read or written.
            if (formBilling == formShipping)
                shippingId = billingId;
            else if (lastShip == null || this.mCreateNewShipChk.Checked) 
            {
                // Shipping follows the same lookup, add or update logic as billing, keyed on the
                // shipping ID text.
                string shipId = this.mShippingIDTxt.Text;

                CustomerInfo ship = DatabaseManager.Instance.GetCustomer(shipId);
                // This is registered as a new customer
                if (ship == null)
                {
                    // Unknown shipping ID, so the screen's shipping fields become a new customer
                    // record.
                    ship = new CustomerInfo();
                    GetShippingCustomer(ref ship, true);
                    shippingId = DatabaseManager.Instance.AddCustomer(ship);
                }
                else // else it might be new, but it's already exists, OR not new but we matched some other customer
                {
                    // Matched stored shipping customer; the screen values are applied to a copy
                    // carrying its Id.
                    CustomerInfo ship2 = new CustomerInfo();
                    ship2.Id = ship.Id;
                    GetShippingCustomer(ref ship2, true);

                    // If we edited anything
                    if (ship2 != ship)
                    {
                        // If we're overriding the contact we just saved, then we need to make a copy of this altered contact
                        if (ship2.Id == billingId)
                            ship2.Id = DatabaseManager.Instance.AddCustomer(ship2, true);
                        else
                            DatabaseManager.Instance.ModifyCustomer(ship2, true);
                    }
                    // Either the matched Id or the Id of the copy just added.
                    shippingId = ship2.Id;
                }

            }
            else if (!string.IsNullOrEmpty(this.mShippingIDTxt.Text) && this.mShippingIDTxt.Text != lastShip.CustomerID)
            {
                // Check - is the contact we're writing to different than what we last opened?  For instance, was it just an edit of the last, or a completely different one            
                string shipId = this.mShippingIDTxt.Text;

                // Reached when a shipping customer was loaded, the create-new box is clear, and
                // the typed shipping ID is non-empty and differs from the loaded one.
                CustomerInfo ship = DatabaseManager.Instance.GetCustomer(shipId);
                // This is registered as a new customer
                if (ship == null)
                {
                    // The typed shipping ID is unknown, so a new record is added.
                    ship = new CustomerInfo();
                    GetShippingCustomer(ref ship, true);
                    shippingId = DatabaseManager.Instance.AddCustomer(ship);
                }
                else // else it might be new, but it's already exists, OR not new but we matched some other customer
                {
                    // A different stored customer matched the typed ID; when its Id equals
                    // billingId and the screen differs, a copy is added instead of modifying the
                    // billing record. Example: billing and shipping both resolve to Id 12 and only
                    // the shipping street differs; the shipping copy gets a new Id from
                    // AddCustomer while billing stays 12.
                    CustomerInfo ship2 = new CustomerInfo();
                    ship2.Id = ship.Id;
                    GetShippingCustomer(ref ship2, true);


                    // If we edited anything
                    if (ship2 != ship)
                    {
                        // If we're overriding the contact we just saved, then we need to make a copy of this altered contact
                        if (ship2.Id == billingId)
                            ship2.Id = DatabaseManager.Instance.AddCustomer(ship2, true);
                        else
                            DatabaseManager.Instance.ModifyCustomer(ship2, true);
                    }
                    // Id of the matched record or of its newly added copy.
                    shippingId = ship2.Id;
                } 
             }
            else
            {
                // The shipping ID is empty or unchanged, so the screen values are saved onto the
                // loaded shipping record's Id.
                CustomerInfo lastShip2 = new CustomerInfo();
                lastShip2.Id = lastShip.Id;
                // just take what's on the screen, even if it's not matched up to the same as we last opened
                GetShippingCustomer(ref lastShip2, true);


                // Check for changes
                if (lastShip2 != lastShip)
                {
                    // If we're overriding the contact we just saved, then we need to make a copy of this altered contact
                    if (lastShip2.Id == billingId)
                        lastShip2.Id = DatabaseManager.Instance.AddCustomer(lastShip2, true);
                    else
                        DatabaseManager.Instance.ModifyCustomer(lastShip2, true);
                }

                // The loaded shipping Id, or a new Id when an edited copy had to be split from the
                // billing record.
                shippingId = lastShip2.Id;
            }

         
            // A null list from GetSalesItems signals a problem in the table; the customer writes
            // above have already happened at this point.
            List<SalesItemInfo> salesItems = this.GetSalesItems(false);
            if (salesItems == null)
            {
                MessageBox.Show("There is a problem with the sales item table.\n\rPlease correct it and save again", "Save failed");
                // Null tells SaveNew and OverwriteExisting to stop without saving the form.
                return null;
            }

            // Create the new form from all the different sources
            FormInfo formInfo = new FormInfo();
            // GetFormInfo fills the form fields from the screen; the company, customer ids and
            // item list are then set from the values resolved above.
            GetFormInfo(ref formInfo);
            formInfo.CompanyId = mCurrentCompany.Id;
            formInfo.BillingId = billingId;
            formInfo.ShippingId = shippingId;
            formInfo.SalesItems = salesItems;

            // The form is not yet stored; the caller decides whether to add it or to modify an
            // existing one.
            return formInfo;
        }


        /// <summary>
        /// Stores the screen as a new form after making sure its reference number is not already
        /// used by a form of the selected type.
        /// </summary>
        private void SaveNew()
        {

            // Check proposed Reference number to make sure  it isn't already taken - if it is, make sure the user knows, and get a different one
            // We base this off the type combo, because we might be converting, and trying to create a new order, when the number is already been used for an order
            FormInfo oldFormInfo = DatabaseManager.Instance.GetForm(mReferenceTxt.Text, ((MatchingResult)mTypeCombo.SelectedItem).mID);
            // A form with this reference and type already exists.
            if (oldFormInfo != null)
            {
                // OK replaces the reference with a new one and continues; Cancel marks the field
                // red and stops without saving.
                DialogResult result = MessageBox.Show("A " + ((MatchingResult)mTypeCombo.SelectedItem).mName + " already exists with this Reference Number.\nPress Ok to have a new one created for you.", "Reference # already used", MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel)
                {
                    mReferenceTxt.BackColor = Color.Red;
                    mReferenceTxt.Focus();
                    return;
                }
                else
                {
                    // The reference is replaced, the field's red mark from an earlier cancel is
                    // cleared, and saving continues.
                    SetReferenceToNewID();
                    mReferenceTxt.BackColor = mReferenceTxt.DefaultBackground;
                }
            }

            // GetForm has already shown a message when it returns null, so nothing more is
            // reported here.
            FormInfo newForm = GetForm();
            if (newForm != null)
            {
                // Only QuoteSysException is caught; the user is told and the screen stays in its
                // current mode.
                try
                {
                    // Saves new record and returns ID
                    newForm = DatabaseManager.Instance.SaveNewForm(newForm);
                }
                catch (QuoteSysException e)
                {
                    MessageBox.Show("Unable to save form: " + e.Message);
                    return;
                }

                MessageBox.Show(((MatchingResult)mTypeCombo.SelectedItem).mName + " saved.", "Save successful");

                // The reference shown afterwards is taken from the form returned by SaveNewForm.
                mReferenceTxt.Text = newForm.ReferenceNum;
                // After a save, the screen switches to viewing the stored form.
                SetMode(FORM_MODE.VIEWING);
                // Restore friendliness to menu items with the type combo
                ResetEditMenu();
                // Refreshes the form-type choices allowed for the saved type.
                getFormTypesByRule(newForm.Type);

                // Recording the stored Id lets a later edit find this form through
                // GetForm(mCurrentFormID).
                mCurrentFormID = newForm.Id;

            }
        }

        /// <summary>
        /// Replaces a stored form with the screen contents, keeping the stored Id and stamping the
        /// current time as its date.
        /// </summary>
        private void OverwriteExisting(FormInfo existingForm)
        {
            // Same assembly as for a new form; customer records may already have been written even
            // if the save later fails.
            FormInfo newForm = GetForm();
            if (newForm != null)
            {
                // Each overwrite resets the form's date to the moment of saving.
                newForm.Date = DateTime.Now;
                // The stored Id makes ModifyForm update that record instead of adding one.
                newForm.Id = existingForm.Id;

                // A QuoteSysException from ModifyForm is reported and the screen is left in its
                // current mode.
                try
                {
                    // Saves new record and returns ID
                    newForm = DatabaseManager.Instance.ModifyForm(newForm);
                }
                catch (QuoteSysException e)
                {
                    MessageBox.Show("Unable to save form: " + e.Message);
                    return;
                }

                // Reports success using the selected type's name.
                MessageBox.Show(((MatchingResult)mTypeCombo.SelectedItem).mName + " saved.", "Save successful");

                // Shows the reference from the form ModifyForm returned.
                mReferenceTxt.Text = newForm.ReferenceNum;
                // Switches to viewing, as SaveNew does.
                SetMode(FORM_MODE.VIEWING);


                // Keeps the tracked Id in step with the returned form.
                mCurrentFormID = newForm.Id;
            }
        }



        /// <summary>
        /// The save button delegates to SaveForm.
        /// </summary>
        private void mSaveFormBtn_Click(object sender, EventArgs e)
        {
            // All validation and the choice between new and existing happen in SaveForm.
            SaveForm();
        }

        /// <summary>
        /// Validates the screen and then saves according to mCurrentMode. The order is: sales rows,
        /// reference number, billing address, shipping address, then the save itself. The first
        /// failure stops the method. In modes other than CREATING, CONVERTING and EDITING nothing
        /// is saved.
        /// </summary>
        private void SaveForm()
        {

            // Every sales row is checked before anything else; any non-null result from
            // ValidateRow counts as an error.
            for (int i = 0; i < this.mItemsTable.Rows.Count; i++)
            {
                // Only the first bad row is reported; its number is shown one-based.
                if (ValidateRow(i) != null)
                {
                    // The message reuses the save button's caption so it matches the button the
                    // user sees.
                    MessageBox.Show("There is a problem in Row " + (i + 1) + " of the Sales Items table.\n\rPlease correct it and click '" + mSaveFormBtn.Text + "' again.", "Save failed.");
                    // Selects the first cell of the bad row and focuses the table so the user
                    // lands on it.
                    mItemsTable.CurrentCell = mItemsTable[0, i];
                    mItemsTable.Focus();
                    // Stops the save so nothing is written while a row is invalid.
                    return;
                }
            }

            // If the reference isn't longer than two charachters, give one automatically.  The user has probably cleared out the field because they want a new one.
            if ((mReferenceTxt.Text == null) || (mReferenceTxt.Text.Length <= 2))
                SetReferenceToNewID();

            // The first billing address line is mandatory.
            if (string.IsNullOrEmpty(this.mBillingAddr1Txt.Text))
            {
                // The message is paired with the field turning red and taking focus.
                MessageBox.Show("Please enter a Billing Address.", "Required field");
                // Marks the empty field red so it stands out.
                mBillingAddr1Txt.BackColor = Color.Red;
                // Puts the cursor in the empty billing field.
                mBillingAddr1Txt.Focus();
                // Stops the save until the billing address is filled.
                return;
            }

            // The first shipping address line is mandatory as well.
            if (string.IsNullOrEmpty(this.mShippingAddr1Txt.Text))
            {
                // Same handling as the billing check, applied to the shipping field.
                MessageBox.Show("Please enter a Shipping Address.", "Required field");
                // Marks the empty shipping field red.
                mShippingAddr1Txt.BackColor = Color.Red;
                // Puts the cursor in the empty shipping field.
                mShippingAddr1Txt.Focus();
                // Stops the save until the shipping address is filled.
                return;
            }

            // A form being created is always stored as a new record.
            if (this.mCurrentMode == FORM_MODE.CREATING)
            {
                // SaveNew handles its own duplicate-reference check.
                SaveNew();
                // Nothing else runs after a new save.
                return;
            }
            else if (mCurrentMode == FORM_MODE.CONVERTING)
            {
                // Check to see if the user has already saved and is now re-saving, or if they have a new order number
                FormInfo oldOrder = DatabaseManager.Instance.GetForm(mReferenceTxt.Text, ((MatchingResult)mTypeCombo.SelectedItem).mID);

                // An order with this reference already exists.
                if (oldOrder != null)
                {
                    // OK assigns a new reference and saves a new order; Cancel leaves everything
                    // unsaved.
                    DialogResult result = MessageBox.Show("This form has already been converted to an order.  A new Reference # will be created.", "Already converted", MessageBoxButtons.OKCancel);

                    if (result == DialogResult.Cancel)
                        return;
                    else
                    {
                        // The new reference is set before SaveNew, so its duplicate check sees the
                        // new number.
                        SetReferenceToNewID();
                        // Stores the converted form under the new reference.
                        SaveNew();
                    }
                }
                else
                {
                    // No order uses this reference yet, so the converted form is saved as new.
                    SaveNew();
                }
            }
            else if (mCurrentMode == FORM_MODE.EDITING)
            {
                // Check to see if the user has simply edited the quote
                FormInfo oldOrder = DatabaseManager.Instance.GetForm(mCurrentFormID);

                // The form being edited no longer exists in the database, so it is stored as a new
                // one.
                if (oldOrder == null)
                {
                    // Saves the edited form as new.
                    SaveNew();
                }
                else
                    OverwriteExisting(oldOrder);


            }
        }

        /// <summary>
        /// Copies the billing fields into the shipping fields and points the tracked shipping id at
        /// the billing record, so GetForm treats both as the same contact unless they are edited
        /// apart.
        /// </summary>
        private void mCopyToShippingBtn_Click(object sender, EventArgs e)
        {
            // A fresh object is filled from the billing fields and then written into the shipping
            // fields.
            CustomerInfo cust = new CustomerInfo();
            GetBillingCustomer(ref cust, true);
            // Writes the copied billing values into the shipping fields.
            SetShippingCustomer(cust);

            // The shipping fields now hold the billing contact, so the tracked shipping id
            // follows.
            mCurrShippingId = mCurrBillingId;
        }

        /// <summary>
        /// The mirror of copying billing to shipping: the shipping fields are copied into the
        /// billing fields.
        /// </summary>
        private void mCopyToBillingBtn_Click(object sender, EventArgs e)
        {
            // A fresh object is filled from the shipping fields and then written into the billing
            // fields.
            CustomerInfo cust = new CustomerInfo();
            GetShippingCustomer(ref cust, true);
            // Writes the copied shipping values into the billing fields.
            SetBillingCustomer(cust);

            // The billing fields now hold the shipping contact, so the tracked billing id follows.
            mCurrBillingId = mCurrShippingId;
        }



        /// <summary>
        /// Fills every control from a stored form and leaves the controls disabled for viewing.
        /// Related company, salesman and customer records are loaded by their stored ids. Totals
        /// are computed only after the rows and freight fields are set.
        /// </summary>
        private void SetForm(FormInfo openInfo)
        {
            // Clears the previous contents before any field is set.
            this.ClearAll();
            // Disables the controls so a loaded form opens read-only.
            this.SetAllEnabled(false);

            // Billing and shipping are loaded separately, so a form whose two ids are equal shows
            // the same contact twice.
            SetBillingCustomer(DatabaseManager.Instance.GetCustomer(openInfo.BillingId));
            SetShippingCustomer(DatabaseManager.Instance.GetCustomer(openInfo.ShippingId));
            // The company and salesman come from the form's stored ids.
            SetCompany(DatabaseManager.Instance.GetCompany(openInfo.CompanyId));
            SetSalesman(DatabaseManager.Instance.GetSalesman(openInfo.SalesmanId));
            this.getAllFormTypes(); // Reload the combobox contents based upon permissions, in case something changed ( like accepted )
            // The type is set only after the combo is reloaded, so the stored type can be found
            // among the fresh items.
            this.SetType(openInfo.Type);
            // Sets the program choice from the stored form.
            this.SetProgram(openInfo.Program);
            // Resets the edit menu before type choices are refreshed, as SaveNew does.
            this.ResetEditMenu();
            // Limits the type choices by rules tied to the stored type.
            this.getFormTypesByRule(openInfo.Type);

            // Reference and PO number are copied as stored.
            mReferenceTxt.Text = openInfo.ReferenceNum;
            mPONumberTxt.Text = openInfo.PONumber;
            // The stored dates replace whatever ClearAll left in the pickers.
            mCurrentDate.Value = openInfo.Date;

            // Shipping and payment terms are copied as stored.
            mShippingTermsTxt.Text = openInfo.ShippingTerms;
            mPaymentTermsTxt.Text = openInfo.PaymentTerms;
            // The stored delivery date is shown.
            mDeliveryDate.Value = openInfo.DeliveryDate;

            // The stored discount is shown with its default ToString form.
            mDiscountTxt.Text = openInfo.Discount.ToString();

            // Host machine and the numeric GSM, PSI and surcharge values are shown as stored.
            mHostMachineTxt.Text = openInfo.HostMachine;
            mGSMTxt.Text = openInfo.GSM.ToString();
            mPSITxt.Text = openInfo.PSI.ToString();
            mSurchargeTxt.Text = openInfo.Surcharge.ToString();

            // Rows whose item Id equals this blank item's Id are shown as empty lines instead of
            // item data.
            SalesItemInfo blank = DatabaseManager.Instance.GetBlankItem();
            // Removes the existing rows so only the stored items are shown.
            mItemsTable.Rows.Clear();
            // With no stored items the table stays empty.
            if (openInfo.SalesItems.Count > 0)
            {
                // Adds as many rows as there are stored items in one call, so row i lines up with
                // SalesItems[i].
                mItemsTable.Rows.Add(openInfo.SalesItems.Count);
                // Each stored item is placed in its own row by index.
                for (int i = 0; i < openInfo.SalesItems.Count; i++)
                {
                    // A real item fills its row; the blank placeholder leaves the row empty.
                    if (blank.Id != openInfo.SalesItems[i].Id)
                    {
                        // Prices and weights go through NumberUtil.GetRoundedString, and a zero
                        // line discount is shown as an empty cell.
                        mItemsTable[mDescriptionColumn.Index, i].Value = openInfo.SalesItems[i].Description;
                        mItemsTable[mUnitPriceColumn.Index, i].Value = NumberUtil.GetRoundedString(openInfo.SalesItems[i].Price);
                        mItemsTable[mWeightColumn.Index,i].Value = NumberUtil.GetRoundedString(openInfo.SalesItems[i].Weight);
                        mItemsTable[mSerialColumn.Index,i].Value = openInfo.SalesItems[i].SerialNumber;
                        mItemsTable[mItemNumberColumn.Index, i].Value = openInfo.SalesItems[i].ItemId;
                        mItemsTable[mQtyColumn.Index, i].Value = openInfo.SalesItems[i].Quantity.ToString();
                        mItemsTable[mLineDiscountColumn.Index, i].Value = NumberUtil.GetStringHideZero(openInfo.SalesItems[i].Item_Discount);


                        // Clear totals and calculate the row totals
                        this.CalculateRow(i);
                    }
                    else
                    {
                        // Placeholder rows get empty strings in every column and skip
                        // CalculateRow.
                        mItemsTable[mDescriptionColumn.Index, i].Value = "";
                        mItemsTable[mUnitPriceColumn.Index, i].Value = "";
                        mItemsTable[mWeightColumn.Index, i].Value = "";
                        mItemsTable[mSerialColumn.Index, i].Value = "";
                        mItemsTable[mItemNumberColumn.Index, i].Value = "";
                        mItemsTable[mQtyColumn.Index, i].Value = "";
                        mItemsTable[mLineDiscountColumn.Index, i].Value = "";

                    }
                }
                
           }

		  
           // A positive fixed freight cost shows the old fixed-amount panel; null or zero shows
           // the percentage panel. Example: FreightCost null and FreightPercentage 5 gives the
           // percentage panel showing 5 rounded.
           if (openInfo.FreightCost != null && openInfo.FreightCost > 0)
           {
               // The fixed freight amount is shown rounded.
               mFreightTxt.Text = NumberUtil.GetRoundedString(openInfo.FreightCost.Value);
               // Shows the fixed freight panel and hides the percentage panel.
               mOldFreightPanel.Visible = true;
               mFreightPercentPanel.Visible = false;
           }
           else
           {
               // The stored freight percentage is shown rounded.
               mFreightPercentTxt.Text = NumberUtil.GetRoundedString(openInfo.FreightPercentage);
               // Hides the fixed freight panel and shows the percentage panel.
               mOldFreightPanel.Visible = false;
               mFreightPercentPanel.Visible = true;
           }

           // Repositions the freight controls after one of the two panels was shown.
           fixFreightPosition();

            // fix sums in the wrong places
           this.CalculateTotals();

           // Runs the GSM/PSI leave handler directly, with the GSM box as sender and no event
           // arguments, so its logic applies to the loaded values.
           mGSMOrPSITxt_Leave(mGSMTxt, null);

           // Comments are filled last.
           mCommentsTxt.Text = openInfo.Comments;

        }

        /// <summary>
        /// The Open menu item delegates to Search.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The confirmation and loading happen in Search.
            Search();
            
        }

        /// <summary>
        /// Lets the user choose a stored form and loads it for viewing, asking first when unsaved
        /// changes would be lost.
        /// </summary>
        private void Search()
        {
            // A modified screen needs the user's consent before being replaced.
            if (this.Modified)
            {
                // No leaves the current screen untouched.
                DialogResult result = MessageBox.Show("You will lose any unsaved data.  Do you want to proceed?", "Confirm", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;
            }

            // Caching the search form, as it can get slow to create a new one every time if you use it a lot.
            if (mSearchForm == null)
            {
                // ClearAll runs only when the cached form is created; later searches start from
                // its previous state, reset by InitSearch.
                mSearchForm = new SearchForm();
                mSearchForm.ClearAll();
            }

            // Tell it to default to our invoices
            mSearchForm.InitSearch();

            // Modal; FormInfo is read only after the dialog closes.
            mSearchForm.ShowDialog(this);

            // A null FormInfo means nothing was chosen, and the current screen is kept.
            FormInfo form = mSearchForm.FormInfo;
            if (form != null)
            {
                // Loads the chosen form into the controls.
                SetForm(form);
                // A searched form opens in viewing mode.
                SetMode(FORM_MODE.VIEWING);
                // Focus goes to a hidden text box, so no visible field holds the cursor.
                mHiddenTxt.Focus();
                // Records the loaded form's Id so editing and saving can find it.
                mCurrentFormID = form.Id;
            }
        }

        /// <summary>
        /// Shared by the new-quote, new-order and new-consignment menu items; the sender picks
        /// which type is preselected, after any unsaved changes are confirmed.
        /// </summary>
        private void mNewMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved changes need the user's consent before being discarded.
            if (Modified)
            {
                // No keeps the current screen.
                DialogResult result = MessageBox.Show("You will lose any unsaved data.  Do you want to continue?", "Confirm discard changes", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;

            }
 
            // Clears the screen before the type and program lists are rebuilt.
            ClearAll();
            // Restore friendliness to menu items with the type combo
            ResetEditMenu();
            // Rebuilds the type and program lists before a type is chosen.
            initializeFormTypes();
            initializeProgramTypes();

            // Picks the first combo item whose upper-cased name contains the constant for the
            // clicked menu item; when nothing matches, the selection is left unchanged.
            for (int i = 0; i < mTypeCombo.Items.Count; i++)
            {
                // Selected when the new-quote item was clicked.
                if (((MatchingResult)mTypeCombo.Items[i]).mName.ToUpper().Contains(FORM_TYPE_QUOTE) && (sender == mNewQuoteMenuItem))
                {
                    // Selects the matching type and stops the search.
                    mTypeCombo.SelectedIndex = i;
                    break;
                }
                else if (((MatchingResult)mTypeCombo.Items[i]).mName.ToUpper().Contains(FORM_TYPE_ORDER) && (sender == mNewOrderMenuItem))
                {
                    // Selects the matching type and stops the search.
                    mTypeCombo.SelectedIndex = i;
                    break;
                }
                else if (((MatchingResult)mTypeCombo.Items[i]).mName.ToUpper().Contains(FORM_TYPE_CONSIGNMENT) && (sender == mNewConsignmentMenuItem))
                {
                    // Selects the matching type and stops the search.
                    mTypeCombo.SelectedIndex = i;
                    break;
                }
            }

            // Puts the screen in creating mode.
            SetMode(FORM_MODE.CREATING);
            // Reset after setup so the blank form counts as unmodified.
            Modified = false;
            // -1 marks that no stored form is loaded.
            mCurrentFormID = -1;

            // A new form starts with the default company and salesman.
            SetCompany(mDefaultCompany);
            SetSalesman(mDefaultSalesman);
        }

        /// <summary>
        /// Returns the first combo item whose upper-cased name contains name, or null. name itself
        /// is not upper-cased, so it must be passed in upper case. Example: with "REVISED ORDER"
        /// listed before "ORDER", GetType("ORDER") returns the revised one.
        /// </summary>
        public MatchingResult GetType(string name)
        {
            // Items are checked in combo order.
            for (int i = 0; i < mTypeCombo.Items.Count; i++)
            {
                // Substring test on the upper-cased item name.
                if (((MatchingResult)mTypeCombo.Items[i]).mName.ToUpper().Contains(name))
                    return (MatchingResult)mTypeCombo.Items[i];
            }

            // No item name contains the text.
            return null;
        }

        /// <summary>
        /// Returns the combo item whose name equals name, ignoring case, or null when none does.
        /// </summary>
        public MatchingResult GetExactType(string name)
        {
            // Items are checked in combo order.
            for (int i = 0; i < mTypeCombo.Items.Count; i++)
            {
                // Both sides are upper-cased, so case does not matter.
                if (((MatchingResult)mTypeCombo.Items[i]).mName.ToUpper().Equals(name.ToUpper()))
                    return (MatchingResult)mTypeCombo.Items[i];
            }

            // No item name equals the text.
            return null;
        }

        /// <summary>
        /// The convert button delegates to ConvertToOrder.
        /// </summary>
        private void mConvertBtn_Click(object sender, EventArgs e)
        {
            // The type switch and mode change happen in ConvertToOrder.
            ConvertToOrder();
        }

        /// <summary>
        /// Switches the screen to the order type in CONVERTING mode without saving; the save
        /// happens later through SaveForm's converting branch.
        /// </summary>
        private void ConvertToOrder()
        {
            // Switch to 'Order' form type
            FormInfo existingOrder = DatabaseManager.Instance.GetForm(mReferenceTxt.Text, GetType(FORM_TYPE_ORDER).mID);

            // Tells the user the converted form is not yet stored.
            MessageBox.Show("Modify form as desired and click '" + mSaveFormBtn.Text + "'.", "Form not yet saved.");

            // Sets the combo to the first type whose name contains the order constant.
            mTypeCombo.SelectedItem = GetType(FORM_TYPE_ORDER);

            // CONVERTING mode makes SaveForm check for an existing order with this reference.
            SetMode(FORM_MODE.CONVERTING);
            // Repositions the freight controls for the new mode.
            fixFreightPosition();
        }

        /// <summary>
        /// Asks for a file name, builds a PDF from what is on screen and opens it on success. The
        /// form is built from the screen, not read back from the database, so unsaved changes
        /// appear in the PDF.
        /// </summary>
        private void exportToPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets up the save dialog.
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.AddExtension = true;
            dialog.DefaultExt = "pdf";
            dialog.CheckPathExists = true;
            // The suggested name is the reference, the type name and the .pdf extension.
            dialog.FileName = mReferenceTxt.Text + " - " + ((MatchingResult)mTypeCombo.SelectedItem).mName + ".pdf";
            dialog.Filter = "PDF Files|*.pdf|All Files|*.*";
            dialog.FilterIndex = 0;
            // Overwriting an existing file needs the user's confirmation.
            dialog.OverwritePrompt = true;
            dialog.Title = "Export to PDF";
            dialog.ValidateNames = true;

            // Cancelling the dialog does nothing.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen file path.
                string filename = dialog.FileName;


                // Customers are read from the screen fields, not loaded by id.
                CustomerInfo billCust = new CustomerInfo();
                this.GetBillingCustomer(ref billCust, true);
                CustomerInfo shipCust = new CustomerInfo();
                this.GetShippingCustomer(ref shipCust, true);

                
                // Sales items are read with the flag set to true.
                List<SalesItemInfo> salesItems = this.GetSalesItems(true);

                // Builds the form from the screen fields.
                FormInfo form = new FormInfo();
                GetFormInfo(ref form);
                form.SalesItems = salesItems;

                // Filled by SavePDF when the export fails.
                string errorString = "";

                // Get company logo
                CompanyInfo company = DatabaseManager.Instance.GetCompanyLogo(mCurrentCompany.Id);
                // Stays empty when the company has no logo or writing it fails; the exporter then
                // receives an empty path.
                string filePath = string.Empty;

                // A non-null LogoHash marks a stored logo.
                if (company.LogoHash != null)
                {
                    try
                    {
                        // The temp folder comes from configuration, defaulting to the current
                        // directory; a new GUID with the stored logo type as extension keeps the
                        // name unique.
                        filePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, ".\\"), Guid.NewGuid().ToString() + "." + company.LogoType);
                        // Writes the logo bytes to the temporary file.
                        File.WriteAllBytes(filePath, company.LogoBin);
                    }
                    catch 
                    { 
                        // Maybe temp folder might not exist
                        filePath = string.Empty;
                    }
                }

                // Create PDF
                if (QuoteSys.QuoteSysExporter.SavePDF(filename, form, mCurrentCompany, filePath, mCurrentSalesman, billCust, shipCust, out errorString))
                {
                    // Launch PDF
                    ShellUtil.Open(filename);
                }
                else
                {
                    // The message includes the exporter's error text.
                    MessageBox.Show("Export failed: \n\r" + errorString, "Error");
                }
                // The temp logo is needed only while the PDF is made
                if (filePath != string.Empty)
                    File.Delete(filePath);
            }
        }

        /// <summary>
        /// Opens the sales item import dialog modally.
        /// </summary>
        private void salesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportSalesItemsForm importForm = new ImportSalesItemsForm();
            // Blocks until the import dialog closes.
            importForm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the customer import dialog modally.
        /// </summary>
        private void salesContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportCustomerForm importForm = new ImportCustomerForm();
            // Blocks until the import dialog closes.
            importForm.ShowDialog(this);
        }

        /// <summary>
        /// Writes a PDF of the screen contents to pdfFile with no dialog and nothing opened
        /// afterwards; used by the email and print actions. Returns the exporter's result, with its
        /// error text in errorStr.
        /// </summary>
        public bool SavePDF(string pdfFile, out string errorStr)
        {
            // Customers are read from the screen fields.
            CustomerInfo billCust = new CustomerInfo();
            this.GetBillingCustomer(ref billCust, true);
            CustomerInfo shipCust = new CustomerInfo();
            this.GetShippingCustomer(ref shipCust, true);

            // Sales items are read with the flag set to true.
            List<SalesItemInfo> salesItems = this.GetSalesItems(true);

            // Builds the form from the screen fields.
            FormInfo form = new FormInfo();
            GetFormInfo(ref form);

            // Get company logo
            CompanyInfo company = DatabaseManager.Instance.GetCompanyLogo(mCurrentCompany.Id);
            // Stays empty when there is no logo or writing it fails.
            string filePath = string.Empty;

            // A non-null LogoHash marks a stored logo.
            if (company.LogoHash != null)
            {
                try
                {
                    // Temporary logo file named by a new GUID with the logo type as extension.
                    filePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, ".\\"), Guid.NewGuid().ToString() + "." + company.LogoType);
                    // Writes the logo bytes to the temporary file.
                    File.WriteAllBytes(filePath, company.LogoBin);
                }
                catch
                {
                    // Failure to write the logo is not an error; the PDF is made without a logo
                    // file.
                    filePath = string.Empty;
                }
            }

            // The sales items are attached before export.
            form.SalesItems = salesItems;

            // Cleared before the exporter assigns it.
            errorStr = "";
            // The screen's company and salesman are passed with the customers read from screen.
            bool saved = QuoteSysExporter.SavePDF(pdfFile, form, mCurrentCompany, filePath, mCurrentSalesman, billCust, shipCust, out errorStr);
            // The temporary logo is removed whether or not the export succeeded.
            if (filePath != string.Empty)
                File.Delete(filePath);
            // Reports the exporter's result.
            return saved;
        }

        /// <summary>
        /// Writes a PDF of a stored form; unlike the other overload, company, salesman and both
        /// customers are loaded from the database by the form's ids instead of read from the
        /// screen.
        /// </summary>
        public bool SavePDF(FormInfo form, string pdfFile, out string errorStr)
        {
            // Get company logo
            CompanyInfo company = DatabaseManager.Instance.GetCompanyLogo(form.CompanyId);
            // Stays empty when there is no logo or writing it fails.
            string filePath = string.Empty;

            // The logo is looked up by the form's own company id, not the screen's.
            if (company.LogoHash != null)
            {
                try
                {
                    // Temporary logo file named by a new GUID with the logo type as extension.
                    filePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, ".\\"), Guid.NewGuid().ToString() + "." + company.LogoType);
                    // Writes the logo bytes to the temporary file.
                    File.WriteAllBytes(filePath, company.LogoBin);
                }
                catch
                {
                    // The PDF is still produced when the logo cannot be written.
                    filePath = string.Empty;
                }
            }


            // Cleared before the exporter assigns it.
            errorStr = "";
            // Every related record is loaded by the form's stored ids.
            bool saved = QuoteSysExporter.SavePDF(pdfFile, form, DatabaseManager.Instance.GetCompany(form.CompanyId), filePath, 
                DatabaseManager.Instance.GetSalesman(form.SalesmanId), DatabaseManager.Instance.GetCustomer(form.BillingId), 
                DatabaseManager.Instance.GetCustomer(form.ShippingId), out errorStr);
            // The temporary logo is removed after export.
            if (filePath != string.Empty)
                File.Delete(filePath);
            // Reports the exporter's result.
            return saved;
        }

        /// <summary>
        /// Saves a PDF of the screen to the temp folder and passes it to Emailer, choosing
        /// recipient and CC by form type.
        /// </summary>
        private void emailAsAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The temp folder setting defaults to a tmp folder in the working directory; the base
            // name is the type and reference.
            string sourcePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, Path.Combine(Context.WorkingDir, "tmp")), mTypeCombo.SelectedItem.ToString() + " - " + mReferenceTxt.Text);
            // The first name tried has no counter.
            string pdfFilePath = sourcePath + ".pdf";

            // Numbers the file until the name is free. Example: when "Quote - 100.pdf" exists,
            // "Quote - 100(1).pdf" is tried, then "(2)", and so on.
            int counter = 0;
            while (File.Exists(pdfFilePath))
            {
                // The counter is incremented before use, so numbering starts at 1.
                pdfFilePath = sourcePath + "(" + ++counter + ")" + ".pdf";
            }

            // Filled by SavePDF when the export fails.
            string errorStr = null;
            if (SavePDF(pdfFilePath, out errorStr))
            {
                // A billing email on a form that is not a consignment makes that address the
                // recipient; otherwise SendMail gets no recipient.
                if (!string.IsNullOrEmpty(mBillingEmailTxt.Text) && (MatchingResult)mTypeCombo.SelectedItem != GetType(FORM_TYPE_CONSIGNMENT))
                {
                    // Orders, and types whose name contains both the revised and order constants,
                    // go through SendMailCC; other types use SendMail.
                    MatchingResult formType = (MatchingResult)mTypeCombo.SelectedItem;
                    if (formType == GetType(FORM_TYPE_ORDER) || (formType.mName.ToUpper().Contains(FORM_TYPE_REVISED) && formType.mName.ToUpper().Contains(FORM_TYPE_ORDER)))
                        Emailer.SendMailCC(pdfFilePath, mTypeCombo.SelectedItem.ToString() + " - " + mReferenceTxt.Text, mBillingEmailTxt.Text);
                    else
                        Emailer.SendMail(pdfFilePath, mTypeCombo.SelectedItem.ToString() + " - " + mReferenceTxt.Text, mBillingEmailTxt.Text);
                }
                else
                    Emailer.SendMail(pdfFilePath, mTypeCombo.SelectedItem.ToString() + " - " + mReferenceTxt.Text);
            }
            else
            {
                // The message includes the exporter's error text.
                MessageBox.Show("Export failed: \n\r" + errorStr, "Error");
            }
        }

        /// <summary>
        /// Prints the screen's form as a PDF on the chosen printer. The PDF is printed through an
        /// installed Acrobat Reader found in the registry; without one, nothing is printed.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The print dialog allows only whole-document printing to a printer.
            PrintDialog diag = new PrintDialog();
            diag.AllowSelection = false;
            diag.AllowSomePages = false;
            diag.AllowCurrentPage = false;
            diag.AllowPrintToFile = false;

            // Only OK continues; the chosen printer name is passed on to PdfFilePrinter.
            DialogResult result = diag.ShowDialog();
            if (result == DialogResult.OK)
            {
                // PDFSharp cannot print in silent mode.  Had to locate adobe reader in registry (which we also would have had to do
                // so we could at least just call Acrobat Reader in silent mode.  But you get prompted multiple times

                // Now get Adobe path
                string name = diag.PrinterSettings.PrinterName;
                // Reader versions are searched under the local machine's Software\Adobe\Acrobat
                // Reader key.
                RegistryKey adobeReaderKey = Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Adobe");

                // Stays null unless an install path is found.
                string adobePath = null;
                // Any registry exception is swallowed, leaving adobePath null and leading to the
                // not-found message.
                try
                {
                    // Missing Adobe key means no Reader install path is searched.
                    if (adobeReaderKey != null)
                    {
                        // Missing Acrobat Reader key also leaves the path null.
                        RegistryKey theReaderKey = adobeReaderKey.OpenSubKey("Acrobat Reader");
                        if (theReaderKey != null)
                        {
                            // Each version subkey is tried in the order the registry returns them.
                            string[] versions = theReaderKey.GetSubKeyNames();
                            foreach (string version in versions)
                            {
                                // Opens the version subkey.
                                RegistryKey versionKey = theReaderKey.OpenSubKey(version);
                                // InstallPath is read from each version in turn.
                                RegistryKey installPathKey = versionKey.OpenSubKey("InstallPath");
                                // The version key is closed once its InstallPath subkey is open.
                                versionKey.Close();
                                // A version without InstallPath is skipped.
                                if (installPathKey != null)
                                {
                                    // The default value of InstallPath holds the folder.
                                    object data = installPathKey.GetValue("");
                                    // Closes InstallPath after reading.
                                    installPathKey.Close();
                                    // An empty default value moves on to the next version.
                                    if (data != null)
                                    {
                                        // The folder is kept as text.
                                        adobePath = data.ToString();

                                        // The first version with an install path wins.
                                        break; // Get out.  We found an install path
                                    }
                                }
                            }
                            // Closes the Acrobat Reader key.
                            theReaderKey.Close();
                        }
                        // Closes the Adobe key.
                        adobeReaderKey.Close();
                    }
                }
                catch
                {
                }

                // No Reader found, so printing stops with a message.
                if (adobePath == null)
                {
                    // Asks the user to install Adobe Reader.
                    MessageBox.Show("Adobe Reader not found.  Please install Adobe Reader", "Adobe Reader required.");
                    // Printing stops here.
                    return;
                }

                // The executable name is joined to the install folder.
                adobePath = Path.Combine(adobePath, "AcroRd32.exe");

                // Follow same workflow as 'Export to PDF'
                string sourcePath = Path.Combine(Context.GetValue(Context.TMP_DIR_KEY, Path.Combine(Context.WorkingDir, "tmp")), mTypeCombo.SelectedItem.ToString() + " - " + mReferenceTxt.Text);
                // Same temp naming and counter scheme as the email action.
                string pdfFilePath = sourcePath + ".pdf";

                // Numbers the file until the name is free.
                int counter = 0;
                while (File.Exists(pdfFilePath))
                {
                    // The counter is incremented before use, so numbering starts at 1.
                    pdfFilePath = sourcePath + "(" + ++counter + ")" + ".pdf";
                }

                // Filled by SavePDF when the export fails.
                string errorStr = null;
                if (SavePDF(pdfFilePath, out errorStr))
                {

                    // Hands printer name, PDF file and Reader path to PrintUsingPDFSharp.
                    PrintUsingPDFSharp(name, pdfFilePath, adobePath);
                }
                else
                {
                    // The message includes the exporter's error text.
                    MessageBox.Show("An error has occured: " + errorStr, "Printing failed");
                }

            }

        }

        /// <summary>
        /// Prints pdfFile on printerName through PdfSharp's PdfFilePrinter, reporting any exception
        /// in a message box.
        /// </summary>
        private void PrintUsingPDFSharp(string printerName, string pdfFile, string adobePath)
        {
            // Creates the printer for this file and printer.
            PdfFilePrinter printer = new PdfFilePrinter(pdfFile, printerName);
            // AdobeReaderPath is a static property, so it is set before Print.
            PdfFilePrinter.AdobeReaderPath = adobePath;
            // Any exception from Print is reported instead of propagated.
            try
            {
                // Runs the print through the Reader path set above.
                printer.Print();
            }
            catch (Exception e)
            {
                // Shows the exception's message.
                MessageBox.Show("Error printing: " + e.Message);
            }
        }

        /// <summary>
        /// Yes turns the shown form into an unsaved copy with a new reference; No reloads the
        /// stored form and enters EDITING so a save overwrites it; Cancel does nothing. The default
        /// button is No.
        /// </summary>
        private void mEditFormBtn_Click(object sender, EventArgs e)
        {
            // ask user - branch?
            DialogResult result = MessageBox.Show("This will overwrite the existing form.  Do you want to copy it to a new form instead?", "Confirm Editing", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            // The screen's contents become a new, unsaved form.
            if (result == DialogResult.Yes)
            {
                // Save date so keep intact
                DateTime date = mCurrentDate.Value;
                // The delivery date is saved alongside the form date.
                DateTime deliv = mDeliveryDate.Value;

                // The copy gets a new reference number.
                SetReferenceToNewID();
                // Saving later goes through SaveNew.
                SetMode(FORM_MODE.CREATING);
                // -1 detaches the copy from the stored form.
                mCurrentFormID = -1;

                // Restore
                mCurrentDate.Value = date;
                // The delivery date is restored as well.
                mDeliveryDate.Value = deliv;
            }
            else if (result == DialogResult.No)
            {
                // The stored version is reloaded, replacing whatever is on screen.
                FormInfo oldInfo = DatabaseManager.Instance.GetForm(mCurrentFormID);
                // When the stored form cannot be found, the screen is turned into a new form
                // instead.
                if (oldInfo == null)
                {
                    // Tells the user a new form will be created.
                    MessageBox.Show("An error has occured.  A new form will be created");
                    // The copy gets a new reference number.
                    SetReferenceToNewID();
                    // Saving later goes through SaveNew.
                    SetMode(FORM_MODE.CREATING);
                    // -1 detaches the screen from any stored form.
                    mCurrentFormID = -1;
                    // Editing does not start.
                    return;
                }

                // Loads the stored form into the controls.
                SetForm(oldInfo);

                // EDITING makes SaveForm overwrite this form through OverwriteExisting.
                SetMode(FORM_MODE.EDITING);
            }
        }



        /// <summary>
        /// After a Yes confirmation (default No), deletes the database, sets Restart and closes the
        /// window.
        /// </summary>
        private void clearDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default button is No.
            DialogResult result = MessageBox.Show("This will delete all sales items, contacts, AND orders and quotes!  Are you sure?", "Delete all?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Only Yes deletes the database.
            if (result == DialogResult.Yes)
            {
                // The modified flag is cleared before Close.
                mModified = false;
                // Deletes the database.
                DatabaseManager.DeleteDatabase();

                // Sets Restart before the window closes.
                Restart = true;
                // Closes the main window.
                Close();

            }
        }

        /// <summary>
        /// Copies the database file to a location the user chooses, overwriting an existing file
        /// there after the dialog's confirmation.
        /// </summary>
        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets up the backup file dialog.
            SaveFileDialog fd = new SaveFileDialog();
            fd.DefaultExt = "qdb";
            // The suggested name is backup.qdb.
            fd.FileName = "backup.qdb";
            fd.OverwritePrompt = true;
            fd.Title = "Choose backup location";

            // Cancelling the dialog does nothing.
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                // Any copy failure is reported with its message.
                try
                {
                    // A plain file copy of the database at DatabaseLocation, replacing the target.
                    File.Copy(DatabaseManager.Instance.DatabaseLocation, fd.FileName, true);
                    // Confirms the backup.
                    MessageBox.Show("Backup successful");
                }
                catch (Exception ex)
                {
                    // Shows the copy error.
                    MessageBox.Show("Backup failed: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Replaces the live database with a chosen file after confirmation, then sets Restart and
        /// closes the window.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open the File Dialog
            OpenFileDialog dialog = new OpenFileDialog();
            // Sets up the open file dialog for .qdb files.
            dialog.AddExtension = true;
            dialog.DefaultExt = "qdb";
            dialog.CheckPathExists = true;
            // Shows .qdb files by default, with an option for all files.
            dialog.Filter = "OQS 2.0 Files|*.qdb|All Files|*.*";
            dialog.FilterIndex = 0;


            // Cancelling the dialog does nothing.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // OK confirms overwriting the current data.
                DialogResult result = MessageBox.Show("This will overwrite all customers, sales items, etc.  Are you sure?", "Confirm restore", MessageBoxButtons.OKCancel);
                // Only OK continues with the restore.
                if (result == DialogResult.OK)
                {
                    // The chosen file is tested and upgraded before it replaces the live database;
                    // a failed test skips the copy and tells the user.
                    if (DatabaseManager.Instance.TestAndUpgradeDatabase(dialog.FileName))
                    {
                        // Copy errors are reported and the window stays open.
                        try
                        {
                            // Overwrites the live database file with the chosen file.
                            File.Copy(dialog.FileName, DatabaseManager.Instance.DatabaseLocation, true);
                            // Tells the user the program will restart.
                            MessageBox.Show("Restore successful. OQS 2.0 will be restarted.", "Restore successful.");

                            // The same flags as after clearing the database are set before Close.
                            mModified = false;
                            Restart = true;
                            // Closes the main window.
                            Close();
                        }
                        catch (Exception ex)
                        {
                            // Shows the copy error.
                            MessageBox.Show("Restore failed: " + ex.Message, "Restore failed.");
                        }
                    }
                    else
                    {
                        // Explains that nothing was restored.
                        MessageBox.Show("Restore failed: the file is not an OQS 2.0 database. Nothing was restored.", "Restore failed.");
                    }
                }
            }
        }

        /// <summary>
        /// Adds an empty sales row, appending it when no cell is selected and otherwise inserting
        /// it at the row after the current one, capped at the last row index.
        /// </summary>
        private void mInsertEmptyBtn_Click(object sender, EventArgs e)
        {
            // Five empty strings supply the new row's cell values.
            string[] cols =  { "", "", "", "", "" };
            // With no current cell the row goes at the end.
            if (mItemsTable.CurrentCell == null)
            {
                // Appends the empty row.
                mItemsTable.Rows.Add(cols);
                // Scrolls so the appended row is in view.
                mItemsTable.FirstDisplayedScrollingRowIndex = mItemsTable.RowCount - 1;
            }
            else
            {
                // Example: with 5 rows and the current cell in row 1, the row goes in at 2; with
                // the current cell in row 4, Min(5, 4) gives 4, so the new row goes in before the
                // last one.
                int dex = Math.Min(mItemsTable.CurrentCell.RowIndex + 1, mItemsTable.Rows.Count - 1 );
                // Inserts the empty row at the computed index.
                mItemsTable.Rows.Insert(dex, cols);
                // Scrolls the new row to the top of the view.
                mItemsTable.FirstDisplayedScrollingRowIndex = dex;
            }
        }
    }
}
