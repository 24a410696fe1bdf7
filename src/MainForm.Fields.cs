#region Using Statements

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using QuoteSys.Helper_Classes;

using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;

#endregion

namespace QuoteSys
{
	public partial class MainForm : Form
	{
		#region Validation and Calculations

		/// <summary>
		/// This validates a Row when it leaves edit mode
		/// </summary>
		private DataGridViewColumn ValidateRow(int row)
		{
			// Returns the first column that failed, in grid order, so the caller can move focus
			// there; null means the row passed or is not in use.
			bool useRow = DoUseRow(row);
			DataGridViewColumn toReturn = null;

			//clear all error text
			mItemsTable[mQtyColumn.Index, row].ErrorText = "";
			mItemsTable[mItemNumberColumn.Index, row].ErrorText = "";
			mItemsTable[mWeightColumn.Index, row].ErrorText = "";
			mItemsTable[mUnitPriceColumn.Index, row].ErrorText = "";
			mItemsTable[mLineDiscountColumn.Index, row].ErrorText = "";

			//if we use the row then validate all cells
			if (useRow)
			{
				//quantity
				if (mItemsTable[mQtyColumn.Index, row].Value == null || string.IsNullOrEmpty(mItemsTable[mQtyColumn.Index, row].Value.ToString()))
				{
					// An empty quantity is not an error: it becomes 1 and the row is still
					// validated.
					mItemsTable[mQtyColumn.Index, row].Value = "1";
				}
				else
				{
					if (!ValidateCell(row, mQtyColumn.Index))
					{
						mItemsTable[mQtyColumn.Index, row].ErrorText = "Quantity must be a number between 1 and 1,000,000";
						// Every failing cell gets its error text, but only the first failure sets
						// the returned column and the status message.
						if (toReturn == null)
						{
							toReturn = mQtyColumn;
							mStatus.Text = "Please enter a valid quantity";
						}
					}
				}

				//item number
				if (mItemsTable[mItemNumberColumn.Index, row].Value == null || string.IsNullOrEmpty(mItemsTable[mItemNumberColumn.Index, row].Value.ToString()) || !ValidateCell(row, mItemNumberColumn.Index))
				{
					mItemsTable[mItemNumberColumn.Index, row].ErrorText = "Item must have an ID number";
					if (toReturn == null)
					{
						toReturn = mItemNumberColumn;
						mStatus.Text = "Please enter an item number";
					}
				}

				//weight
				if (mItemsTable[mWeightColumn.Index, row].Value == null || string.IsNullOrEmpty(mItemsTable[mWeightColumn.Index, row].Value.ToString()) || !ValidateCell(row, mWeightColumn.Index))
				{
					mItemsTable[mWeightColumn.Index, row].ErrorText = "Weight must be a number between 0 and 999,999,999";
					if (toReturn == null)
					{
						toReturn = mWeightColumn;
						mStatus.Text = "Please enter a valid weight";
					}
				}

				//unit price
				if (mItemsTable[mUnitPriceColumn.Index, row].Value == null || string.IsNullOrEmpty(mItemsTable[mUnitPriceColumn.Index, row].Value.ToString()) || !ValidateCell(row, mUnitPriceColumn.Index))
				{
					mItemsTable[mUnitPriceColumn.Index, row].ErrorText = "Unit price must be a number between -999,999,999 and 999,999,999";

					if (toReturn == null)
					{
						toReturn = mUnitPriceColumn;
						mStatus.Text = "Please enter a valid unit price";
					}
				}

				//line discount
				if (mItemsTable[mLineDiscountColumn.Index, row].Value != null && !string.IsNullOrEmpty(mItemsTable[mLineDiscountColumn.Index, row].Value.ToString()))
				{
					if (!ValidateCell(row, mLineDiscountColumn.Index))
					{
						mItemsTable[mLineDiscountColumn.Index, row].ErrorText = "Line item Discount must be a number between 0 and 100.";

						if (toReturn == null)
						{
							toReturn = mLineDiscountColumn;
							mStatus.Text = "Please enter a line item discount";
						}
					}
				}

			}
			// When the row is not in use this is always null, because no cell was checked.
			return toReturn;
		}

		//When Cell validation fails, the row's total no longer counts
		private void mItemsTable_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The row is not kept in edit mode here: a failure only blanks the line total, and
			// CalculateTotals then leaves the row out of the subtotal.
			DataGridViewColumn validateResult = ValidateRow(e.RowIndex);
			if (validateResult != null)
			{
				//block out the total
				mItemsTable[mLineTotalColumn.Index, e.RowIndex].Value = "";
				CalculateTotals();
			}
			else
			{
				//calculate the total for the line
				CalculateRow(e.RowIndex);

				//update totals
				CalculateTotals();
			}
		}

		void mItemsTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The line total is worked out, never typed: Mono validates every field on closing,
			// and the discount check rewrites the totals then.
			if (e.ColumnIndex != mLineTotalColumn.Index)
				Modified = true;
		}

		void mItemsTable_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			//Round Unit Price
			object price = mItemsTable[e.ColumnIndex, e.RowIndex].Value;

			string old = "";
			// The "old" copy is taken before rounding, so the Old columns keep what the user
			// typed.
			if (price != null)
				old = price.ToString();

			try
			{
				if (price != null && mItemsTable.Columns[e.ColumnIndex] == mUnitPriceColumn)
				{
					decimal unitVal = decimal.Parse(price.ToString());
					mItemsTable[mUnitPriceColumn.Index, e.RowIndex].Value = NumberUtil.GetRoundedString(unitVal);
					mStatus.Text = "";
				}

			}
			catch { }

			//Round weight
			try
			{
				if (price != null && mItemsTable.Columns[e.ColumnIndex] == mWeightColumn)
				{
					decimal unitVal = decimal.Parse(price.ToString());
					mItemsTable[mWeightColumn.Index, e.RowIndex].Value = NumberUtil.GetRoundedString(unitVal);
					mStatus.Text = "";
				}

			}
			catch { }

			//update the old values
			if (e.ColumnIndex == mItemNumberColumn.Index)
			{
				mItemsTable[mOldItemNumberColumn.Index, e.RowIndex].Value = old;
			}
			else if (e.ColumnIndex == mUnitPriceColumn.Index)
			{
				mItemsTable[mOldPrice.Index, e.RowIndex].Value = old;
			}
			else if (e.ColumnIndex == mDescriptionColumn.Index)
			{
				mItemsTable[mOldDescriptionColumn.Index, e.RowIndex].Value = old;
			}
			else if (e.ColumnIndex == mWeightColumn.Index)
			{
				mItemsTable[mOldWeightColumn.Index, e.RowIndex].Value = old;
			}

			// The row is recalculated only when it is in use and every cell passes, so
			// CalculateRow's parsing never sees an invalid value. A row in use that fails has its
			// total blanked, as RowValidating does (Mono raises no RowValidating).
			if (DoUseRow(e.RowIndex) && ValidateRow(e.RowIndex) == null)
			{
				CalculateRow(e.RowIndex);
				CalculateTotals();
			}
			else if (DoUseRow(e.RowIndex))
			{
				mItemsTable[mLineTotalColumn.Index, e.RowIndex].Value = "";
				CalculateTotals();
			}
		}

		/// <summary>
		/// Discounts compound: the line discount is taken first, then the general discount from the
		/// reduced amount. For example 2 x 50.00 = 100.00, minus 10% line discount = 90.00, minus
		/// 5% general discount = 85.50.
		/// </summary>
		private void CalculateRow(int row)
		{
			// Rows not in use get a blank total, which CalculateTotals skips.
			if (DoUseRow(row))
			{
				//get the general discount
				decimal genDiscount = 0;
				if (!string.IsNullOrEmpty(mDiscountTxt.Text))
					genDiscount = decimal.Parse(mDiscountTxt.Text);

				//get the quantity
				decimal quantity = decimal.Parse(mItemsTable[mQtyColumn.Index, row].Value.ToString());

				//get the unit price
				decimal unitPrice = decimal.Parse(mItemsTable[mUnitPriceColumn.Index, row].Value.ToString());

				//get the line discount
				decimal lineDiscount = 0;
				if (mItemsTable[mLineDiscountColumn.Index, row].Value != null && !string.IsNullOrEmpty(mItemsTable[mLineDiscountColumn.Index, row].Value.ToString()))
				{
					lineDiscount = decimal.Parse(mItemsTable[mLineDiscountColumn.Index, row].Value.ToString());
				}

				//calculate the row total
				decimal total = quantity * unitPrice;

				//take of the line discount
				decimal newTotal = total - (total * lineDiscount * 0.01m);

				// take off the general discount
				newTotal = newTotal - (newTotal * genDiscount * 0.01m);

				//set the value
				mItemsTable[mLineTotalColumn.Index, row].Value = NumberUtil.GetRoundedString(newTotal);
			}
			else
				mItemsTable[mLineTotalColumn.Index, row].Value = "";
		}

		/// <summary>
		/// Recomputes the subtotal, weight, surcharge, freight and total from the grid and the
		/// header fields; each step feeds the next, so their order matters.
		/// </summary>
		private void CalculateTotals()
		{
			decimal subtotal = 0;
			decimal totalWeight = 0;

			//first calculate the subtotal and totalWeight
			for (int y = 0; y < mItemsTable.Rows.Count; y++)
			{
				//if the row is valid
				if (DoUseRow(y))
				{
					// A blank line total means the row failed validation, so it adds nothing to
					// the subtotal.
					if (mItemsTable[mLineTotalColumn.Index, y].Value != null && !string.IsNullOrEmpty(mItemsTable[mLineTotalColumn.Index, y].Value.ToString()))
					{
						subtotal += decimal.Parse(mItemsTable[mLineTotalColumn.Index, y].Value.ToString());
					}

					//get the weight
					decimal quantity = 1;
					try
					{
						if (mItemsTable[mQtyColumn.Index, y].Value != null && !string.IsNullOrEmpty(mItemsTable[mQtyColumn.Index, y].Value.ToString()))
							quantity = decimal.Parse(mItemsTable[mQtyColumn.Index, y].Value.ToString());
					}
					catch
					{
						quantity = 1;
					}
					if (mItemsTable[mWeightColumn.Index, y].Value != null && !string.IsNullOrEmpty(mItemsTable[mWeightColumn.Index, y].Value.ToString()))
						totalWeight += (decimal.Parse(mItemsTable[mWeightColumn.Index, y].Value.ToString()) * quantity);
				}
			}
			mSubtotalTxt.Text = NumberUtil.GetRoundedString(subtotal);
			mTotalWeightTxt.Text = NumberUtil.GetRoundedString(totalWeight);

			//calculate the surcharge
			decimal surchrg = 0;
			if (!string.IsNullOrEmpty(mSurchargeTxt.Text))
			{
				surchrg = decimal.Parse(mSurchargeTxt.Text);
			}
			// The surcharge is a percentage of the discounted subtotal. For example a subtotal of
			// 1000.00 with a 2% surcharge gives 20.00, so net is 1020.00.
			decimal surcharge = subtotal * surchrg * 0.01m;
			mSurchargeCalcDiscTxt.Text = NumberUtil.GetRoundedString(surcharge);

			decimal net = subtotal + surcharge;
			mNetOrderTxt.Text = NumberUtil.GetRoundedString(net);
			decimal freight = 0;
			// With the old freight panel visible, freight is a rate per unit of total weight and
			// is rounded only when the Round_Freight setting is on (default true). Otherwise it is
			// a percentage of the subtotal and is always rounded.
			if (mOldFreightPanel.Visible)
			{
				if (!string.IsNullOrEmpty(mFreightTxt.Text))
				{
					freight = decimal.Parse(mFreightTxt.Text);
				}
				// For example a rate of 0.45 on a total weight of 100 gives 45.
				freight = freight * totalWeight;
				if (Context.Instance.GetBoolValue(Context.ROUND_FREIGHT_KEY, true))
				{
					freight = Math.Round(freight);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(mFreightPercentTxt.Text))
				{
					freight = decimal.Parse(mFreightPercentTxt.Text);
				}
				// Freight is taken on the subtotal, not on the net, so the surcharge is not
				// charged freight. For example 3% of 1000.00 is 30, and the total is 1020.00 + 30
				// = 1050.00.
				freight = freight * subtotal * 0.01m;
				freight = Math.Round(freight);
			}
			mFreightTotalTxt.Text = NumberUtil.GetRoundedString(freight);
			decimal total = net + freight;
			mTotalTxt.Text = NumberUtil.GetRoundedString(total);

		}

		#region Loading and setting values

		/// <summary>
		/// An empty entry is stored as "0". A value outside 0 to 100 cancels validation so focus
		/// stays in the box.
		/// </summary>
		private void mDiscountTxt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool goodEntry = true;
			if (!string.IsNullOrEmpty(mDiscountTxt.Text))
			{
				try
				{
					decimal val = decimal.Parse(mDiscountTxt.Text);
					if (val < 0 || val > 100)
					{
						goodEntry = false;
					}
					else
					{
						mDiscountTxt.Text = NumberUtil.GetRoundedString(val);
					}
				}
				catch (Exception ex) { goodEntry = false; }
			}
			else
			{
				mDiscountTxt.Text = "0";
			}
			if (!goodEntry)
			{
				MessageBox.Show("Discount must be between 0 and 100.");
				e.Cancel = true;
				return;
			}
			//recalculate all the rows
			for (int x = 0; x < mItemsTable.RowCount; x++)
			{
				if (DoUseRow(x) && ValidateRow(x) == null)
				{
					CalculateRow(x);
				}
			}
			CalculateTotals();
		}

		/// <summary>
		/// The freight rate is limited to 0 to 100,000. Only the totals are recalculated, since
		/// freight does not change line totals.
		/// </summary>
		private void mFreightTxt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool goodEntry = true;
			if (!string.IsNullOrEmpty(mFreightTxt.Text))
			{
				try
				{
					decimal val = decimal.Parse(mFreightTxt.Text);
					if (val < 0 || val > 100000)
					{
						goodEntry = false;
					}
					else
					{
						mFreightTxt.Text = NumberUtil.GetRoundedString(val);
					}
				}
				catch (Exception ex) { goodEntry = false; }
			}
			else
			{
				mFreightTxt.Text = "0";
			}
			if (!goodEntry)
			{
				MessageBox.Show("Freight must be between 0 and 100,000.");
				e.Cancel = true;
				return;
			}
			CalculateTotals();
		}

		private void mFreightPercentTxt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool goodEntry = true;
			if (!string.IsNullOrEmpty(mFreightPercentTxt.Text))
			{
				try
				{
					decimal val = decimal.Parse(mFreightPercentTxt.Text);
					if (val < 0 || val > 100)
					{
						goodEntry = false;
					}
					else
					{
						mFreightPercentTxt.Text = NumberUtil.GetRoundedString(val);
					}
				}
				catch (Exception ex) { goodEntry = false; }
			}
			else
			{
				mFreightPercentTxt.Text = "0";
			}
			if (!goodEntry)
			{
				MessageBox.Show("Freight must be between 0 and 100.");
				// Unlike the other header fields, a rejected percentage is reset to 0 as well as
				// keeping focus.
				mFreightPercentTxt.Text = "0";
				e.Cancel = true;
				return;
			}
			CalculateTotals();
		}

		#endregion

		/// <summary>
		/// This creates a new SalesmanInfo entry in the db
		/// </summary>
		private void mAddSalesmanMenuItem1_Click(object sender, EventArgs e)
		{
			//bring up the form for information entry
			CreateSalesmanForm createSalesmanForm = new CreateSalesmanForm();

			// The dialog is modal; Completed tells a finished entry apart from a closed or
			// cancelled one.
			createSalesmanForm.ShowDialog(this);

			//make sure we a completed
			if (createSalesmanForm.Completed)
			{
				SalesmanInfo newSalesman = createSalesmanForm.SalesmanInfo;

				//make the database addition
				try
				{
					DatabaseManager.Instance.AddSalesman(newSalesman);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, "Failed to create salesperson.\r\nReason: " + ex.Message);
				}

				//just to be sure
				getSalesmen();

			}
		}

		//this modifies a SalesmanInfo entry in the db
		private void mModifySalesmanMenuItem1_Click(object sender, EventArgs e)
		{
			ModifySalesmanForm modifySalesmanForm = new ModifySalesmanForm();
			modifySalesmanForm.ShowDialog(this);
			if (modifySalesmanForm.Completed)
			{
				SalesmanInfo info = modifySalesmanForm.SalesmanInfo;

				//make the database modification
				try
				{
					// The second argument is the inverse of the form's Retroactive choice.
					DatabaseManager.Instance.ModifySalesman(info, !modifySalesmanForm.Retroactive);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, "Failed to modify Salesman.\r\nReason: " + ex.Message);
				}

				//just to be sure
				getSalesmen();

				//the next new form uses the modified details of the default salesperson
				if (mDefaultSalesman != null && mDefaultSalesman.Id == info.Id)
				{
					mDefaultSalesman = mSalesmen[info.Id];
				}

				//if we are using the modified SalesPerson then update that we want to use it in salesman info
				if (mCurrentMode == FORM_MODE.CREATING && mCurrentSalesman != null &&mCurrentSalesman.Id == modifySalesmanForm.SalesmanInfo.Id)
				{
					SalesmanInfo salesman = DatabaseManager.Instance.GetSalesman(modifySalesmanForm.SalesmanInfo.Id);
					mDefaultSalesman = salesman;
					SetSalesman(salesman);

				}
			}
		}

		private void mBillingTxt_Leave(object sender, EventArgs e)
		{
			// Autocomplete is switched off once any billing field has text, so typed values are
			// not replaced by suggestions.
			if ((sender is TextBox && !string.IsNullOrEmpty(((TextBox)sender).Text)) || (sender is AutoCompleteControl && !string.IsNullOrEmpty(((AutoCompleteControl)sender).Text)))
			{
				SetBillingAutoComplete(false);
			}
		}

		private void mBillingIDTxt_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(mBillingIDTxt.Text))//changed company
			{
				//get the info
				CustomerInfo billing = DatabaseManager.Instance.GetCustomer(mBillingIDTxt.Text);

				if (billing == null)
				{
					CreateCustomerForm newCustomer;
					// Creating a customer is offered only when the contact, company and first
					// address line are empty. If they are filled, the unknown ID is kept with the
					// typed details.
					if (string.IsNullOrEmpty(mBillingContactTxt.Text) && string.IsNullOrEmpty(mBillingCompanyNameTxt.Text) && string.IsNullOrEmpty(mBillingAddr1Txt.Text))
					{
						DialogResult result = MessageBox.Show("Customer ID does not exist, do you want to create a\n\rnew customer with this ID?", "Customer ID", MessageBoxButtons.YesNoCancel);
						if (result == DialogResult.Yes)
						{
							newCustomer = new CreateCustomerForm(mBillingIDTxt.Text);
							newCustomer.ShowDialog(this);
							if (newCustomer.Completed)
							{
								CustomerInfo info = newCustomer.CustomerInfo;
								int custInfoId = DatabaseManager.Instance.AddCustomer(info);
								// AddCustomer reports failure with a negative ID, and then the
								// billing fields are not filled.
								if (custInfoId < 0)
								{
									MessageBox.Show("An error occured trying to create Customer", "Error");
									return;
								}
								PopulateBillingInfoCB(custInfoId, mBillingIDTxt);
								mBillingContactTxt.setListVisible(false);
								mShippingIDTxt.Focus();
							}
						}
						else
						{
							// Both No and Cancel send focus back to the ID box.
							mBillingIDTxt.Focus();
						}
					}
				}
				else
				{
					PopulateBillingInfoCB(billing.Id, mBillingIDTxt);
				}

				SetBillingAutoComplete(false);
			}
		}

		/// <summary>
		/// This clears out all the current billing
		/// </summary>
		private void mClearBillingBtn_Click(object sender, EventArgs e)
		{
			ClearBilling(null);
			SetBillingAutoComplete(true);
		}



		/// <summary>
		/// This clears the shipping info and autofills from the table
		/// </summary>
		private void mShippingIDTxt_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(mShippingIDTxt.Text))//changed company
			{
				//get the info
				CustomerInfo shipping = DatabaseManager.Instance.GetCustomer(mShippingIDTxt.Text);

				if (shipping == null)
				{
					CreateCustomerForm newCustomer;
					// Same rule as billing: creating a customer is offered only when the main
					// shipping fields are empty.
					if (string.IsNullOrEmpty(mShippingContactTxt.Text) && string.IsNullOrEmpty(mShippingCompanyNameTxt.Text) && string.IsNullOrEmpty(mShippingAddr1Txt.Text))
					{
						DialogResult result = MessageBox.Show("Customer ID does not exist, do you want to create a\n\rnew customer with this ID?", "Customer ID", MessageBoxButtons.YesNoCancel);
						if (result == DialogResult.Yes)
						{
							newCustomer = new CreateCustomerForm(mShippingIDTxt.Text);
							newCustomer.ShowDialog(this);
							if (newCustomer.Completed)
							{
								CustomerInfo info = newCustomer.CustomerInfo;
								int custInfoId = DatabaseManager.Instance.AddCustomer(info);
								if (custInfoId < 0)
								{
									MessageBox.Show("An error occured trying to create Customer", "Error");
									return;
								}
								PopulateShippingInfoCB(custInfoId, mShippingIDTxt);
								mShippingContactTxt.setListVisible(false);
								mShippingTermsTxt.Focus();
							}
						}
						else
						{
							mShippingIDTxt.Focus();
						}
					}
				}
				else
				{
					PopulateShippingInfoCB(shipping.Id, mShippingIDTxt);
				}

				SetShippingAutoComplete(false);
			}

		}

		private void mShippingTxt_Leave(object sender, EventArgs e)
		{
			if ((sender is TextBox && !string.IsNullOrEmpty(((TextBox)sender).Text)) || (sender is AutoCompleteControl && !string.IsNullOrEmpty(((AutoCompleteControl)sender).Text)))
				SetShippingAutoComplete(false);

		}

		/// <summary>
		/// This will clear out all of the shipping info and turn autocomplete back on
		/// </summary>
		private void mClearShippingBtn_Click(object sender, EventArgs e)
		{
			ClearShipping(null);
			SetShippingAutoComplete(true);
		}

		/// <summary>
		/// Because they both refer to the same logic, this function is shared among both.
		/// </summary>
		private void mGSMOrPSITxt_Leave(object sender, EventArgs e)
		{

			// This handler is shared by the GSM and PSI boxes. The result is computed only when
			// both boxes hold numbers; otherwise the result box is cleared.
			TextBox box = ((TextBox)sender);
			string entered = box.Text;
			if (string.IsNullOrEmpty(entered))
			{
				mHHPTxt.Text = "";
				return;
			}

			//get the value entered
			try { decimal.Parse(entered); }
			catch
			{
				MessageBox.Show("Invalid number!");
				box.Focus();
				// The red background stays until the text is edited, when InvalidatedTextChanged
				// sets it back.
				box.BackColor = Color.Red;
				mHHPTxt.Text = "";
				return;
			}

			//if the sender is GSM
			if (sender == mGSMTxt)
				box = mPSITxt;
			else
				box = mGSMTxt;


			entered = box.Text;
			if (string.IsNullOrEmpty(entered))
			{
				mHHPTxt.Text = "";
				return;
			}
			//get the value entered
			try { decimal.Parse(entered); }
			catch
			{
				MessageBox.Show("Invalid number!");
				box.Focus();
				box.BackColor = Color.Red;
				mHHPTxt.Text = "";
				return;
			}

			// Both boxes were checked above, so these parses cannot fail here.
			decimal HHP = FormInfo.GetHHP(decimal.Parse(mGSMTxt.Text), decimal.Parse(mPSITxt.Text));

			mHHPTxt.Text = NumberUtil.GetRoundedNoDecimalsString(HHP);
		}

		/// <summary>
		/// When the form is edited, we change the color to the default
		/// </summary>
		private void InvalidatedTextChanged(object sender, EventArgs e)
		{
			if (sender is QuoteSysTextBox)
				((QuoteSysTextBox)sender).BackColor = ((QuoteSysTextBox)sender).DefaultBackground;
		}

		/// <summary>
		/// This fills the given CustomerInfo object with
		/// all of the fields currently entered in billing
		/// </summary>
		public void GetBillingCustomer(ref CustomerInfo emptyInfo, bool fillId)
		{
			// With fillId false the customer ID already in the object is kept, and only the other
			// fields are overwritten.
			if (fillId)
				emptyInfo.CustomerID = mBillingIDTxt.Text;

			emptyInfo.CompanyName = mBillingCompanyNameTxt.Text;
			emptyInfo.SalesContact = mBillingContactTxt.Text;
			emptyInfo.Address1 = mBillingAddr1Txt.Text;
			emptyInfo.Address2 = mBillingAddr2Txt.Text;
			emptyInfo.City = mBillingCityTxt.Text;
			emptyInfo.State = mBillingStateTxt.Text;
			emptyInfo.Zip = mBillingZipTxt.Text;
			emptyInfo.Country = mBillingCountryTxt.Text;
			emptyInfo.Phone = mBillingPhoneTxt.Text;
			emptyInfo.Fax1 = mBillingFaxTxt.Text;
			emptyInfo.Email = mBillingEmailTxt.Text;
		}

		/// <summary>
		/// This sets the billing form using the given CustomerInfo
		/// object
		/// </summary>
		/// <param name="info"></param>
		public void SetBillingCustomer(CustomerInfo info)
		{
			mBillingIDTxt.Text = info.CustomerID;
			mBillingCompanyNameTxt.Text = info.CompanyName;
			mBillingContactTxt.Text = info.SalesContact;
			mBillingAddr1Txt.Text = info.Address1;
			mBillingAddr2Txt.Text = info.Address2;
			mBillingCityTxt.Text = info.City;
			mBillingStateTxt.Text = info.State;
			mBillingZipTxt.Text = info.Zip;
			mBillingCountryTxt.Text = info.Country;
			mBillingPhoneTxt.Text = info.Phone;
			mBillingFaxTxt.Text = info.Fax1;
			mBillingEmailTxt.Text = info.Email;

			//store the current Id
			mCurrBillingId = info.Id;
		}

		/// <summary>
		/// This fills the given CustomerInfo object with
		/// all of the fields currently entered in shipping
		/// </summary>
		public void GetShippingCustomer(ref CustomerInfo emptyInfo, bool fillId)
		{
			if (fillId)
				emptyInfo.CustomerID = mShippingIDTxt.Text;
			emptyInfo.CompanyName = mShippingCompanyNameTxt.Text;
			emptyInfo.SalesContact = mShippingContactTxt.Text;
			emptyInfo.Address1 = mShippingAddr1Txt.Text;
			emptyInfo.Address2 = mShippingAddr2Txt.Text;
			emptyInfo.City = mShippingCityTxt.Text;
			emptyInfo.State = mShippingStateTxt.Text;
			emptyInfo.Zip = mShippingZipTxt.Text;
			emptyInfo.Country = mShippingCountryTxt.Text;
			emptyInfo.Phone = mShippingPhoneTxt.Text;
			emptyInfo.Fax1 = mShippingFaxTxt.Text;
			emptyInfo.Email = mShippingEmailTxt.Text;
		}

		/// <summary>
		/// This sets the shipping form using the given CustomerInfo
		/// object
		/// </summary>
		/// <param name="info"></param>
		public void SetShippingCustomer(CustomerInfo info)
		{
			mShippingIDTxt.Text = info.CustomerID;
			mShippingCompanyNameTxt.Text = info.CompanyName;
			mShippingContactTxt.Text = info.SalesContact;
			mShippingAddr1Txt.Text = info.Address1;
			mShippingAddr2Txt.Text = info.Address2;
			mShippingCityTxt.Text = info.City;
			mShippingStateTxt.Text = info.State;
			mShippingZipTxt.Text = info.Zip;
			mShippingCountryTxt.Text = info.Country;
			mShippingPhoneTxt.Text = info.Phone;
			mShippingFaxTxt.Text = info.Fax1;
			mShippingEmailTxt.Text = info.Email;

			//store the current Id from the database
			mCurrShippingId = info.Id;
		}

		/// <summary>
		/// This fills the given FormInfo with the values
		/// entered on the form
		/// </summary>
		/// <param name="fInfo"></param>
		public void GetFormInfo(ref FormInfo fInfo)
		{
			//we already did most of the validation
			fInfo.ReferenceNum = mReferenceTxt.Text;
			fInfo.PONumber = mPONumberTxt.Text;
			// The type and program combos must have a selection, and a current company and
			// salesperson must be set, or these lines throw.
			fInfo.Type = ((MatchingResult)mTypeCombo.SelectedItem).mID;
			fInfo.Program = ((MatchingResult)mProgramCombo.SelectedItem).mName;
			fInfo.Date = mCurrentDate.Value;
			fInfo.CompanyId = mCurrentCompany.Id;
			fInfo.SalesmanId = mCurrentSalesman.Id;
			fInfo.ShippingTerms = mShippingTermsTxt.Text;
			fInfo.DeliveryDate = mDeliveryDate.Value;
			fInfo.PaymentTerms = mPaymentTermsTxt.Text;
			fInfo.Discount = string.IsNullOrEmpty(mDiscountTxt.Text) ? 0 : decimal.Parse(mDiscountTxt.Text);
			fInfo.HostMachine = mHostMachineTxt.Text.Trim();
			fInfo.GSM = string.IsNullOrEmpty(mGSMTxt.Text) ? 0 : decimal.Parse(mGSMTxt.Text);
			fInfo.PSI = string.IsNullOrEmpty(mPSITxt.Text) ? 0 : decimal.Parse(mPSITxt.Text);
			fInfo.Surcharge = string.IsNullOrEmpty(mSurchargeTxt.Text) ? 0 : decimal.Parse(mSurchargeTxt.Text);
			// Only the freight field for the current mode is written; the other one keeps whatever
			// value fInfo already had.
			if (mOldFreightPanel.Visible)
			{
				fInfo.FreightCost = string.IsNullOrEmpty(mFreightTxt.Text) ? 0 : decimal.Parse(mFreightTxt.Text);
			}
			else
			{
				fInfo.FreightPercentage = string.IsNullOrEmpty(mFreightPercentTxt.Text) ? 0 : decimal.Parse(mFreightPercentTxt.Text);
			}
			fInfo.Comments = mCommentsTxt.Text;
		}

		/// <summary>
		/// This will return a List<SalesItemInfo> object that
		/// represents all of the fields currently entered in the FormData section
		/// </summary>
		/// <returns></returns>
		public List<SalesItemInfo> GetSalesItems(bool ignoreProblems)
		{
			List<SalesItemInfo> toReturn = new List<SalesItemInfo>();

			//goes through all the rows, return null if any problems (from decimal.parse)
			bool allGood = true;
			// Rows are checked in order. With ignoreProblems false, stopping at the first bad row
			// means only that row gets the error text.
			for (int x = 0; x < mItemsTable.RowCount; x++)
			{
				object description = mItemsTable[mDescriptionColumn.Index, x].Value;
				object unit_price = mItemsTable[mUnitPriceColumn.Index, x].Value;
				object weight = mItemsTable[mWeightColumn.Index, x].Value;
				object serial = mItemsTable[mSerialColumn.Index, x].Value;
				object item = mItemsTable[mItemNumberColumn.Index, x].Value;
				object count = mItemsTable[mQtyColumn.Index, x].Value;
				object item_discount = mItemsTable[mLineDiscountColumn.Index, x].Value;

				//don't add empty rows
				if ((description != null && !String.IsNullOrEmpty(description.ToString())) ||
					(unit_price != null && !String.IsNullOrEmpty(unit_price.ToString())) ||
					(serial != null && !String.IsNullOrEmpty(serial.ToString())) ||
					(item != null && !String.IsNullOrEmpty(item.ToString())) ||
					(count != null && !String.IsNullOrEmpty(count.ToString())) ||
					(item_discount != null && !String.IsNullOrEmpty(item_discount.ToString())))
				{
					bool goodRow = true;

					//generate a salesItemInfo
					SalesItemInfo info = new SalesItemInfo();

					//get the description
					info.Description = description == null ? "" : description.ToString();

					//calculate the price
					try
					{
						info.Price = decimal.Parse(unit_price.ToString());
					}
					catch (Exception ex) { goodRow = false; }

					try
					{
						info.Weight = decimal.Parse(weight.ToString());
					}
					catch (Exception ex) { goodRow = false; }

					//serial number
					info.SerialNumber = serial == null ? "" : serial.ToString();

					// Quantity must be a whole number here, so a decimal quantity accepted by the
					// grid marks the row as a problem.
					info.ItemId = item == null ? "" : item.ToString();

					//the count
					try
					{
						info.Quantity = int.Parse(count.ToString());
					}
					catch (Exception ex) { goodRow = false; }

					//the sort index
					info.SortIndex = x;

					//the discount
					try
					{
						info.Item_Discount = (item_discount == null || String.IsNullOrEmpty(item_discount.ToString())) ? 0 : decimal.Parse(item_discount.ToString());
					}
					catch (Exception ex) { goodRow = false; }

					//add the row to the sales items
					toReturn.Add(info);

					//see if we had a problem with this row
					if (!goodRow)
					{
						allGood = false;
						if (!ignoreProblems)
						{
							mItemsTable.Rows[x].ErrorText = "There is a problem with this row";
							break;
						}
					}
				}
				//this will help if they clicked out of an empty row and is still valid, it will add a row back in
				else
				{
					// A blank row before the last one is kept as a blank item so later rows keep
					// their positions; the final row, the grid's new-entry row, is dropped.
					if (x < mItemsTable.RowCount - 1)
						toReturn.Add(DatabaseManager.Instance.GetBlankItem());
				}
			}

			//no problems
			if (allGood || ignoreProblems)
				return toReturn;


			// Null means at least one row failed and problems were not being ignored.
			return null;


		}

		#endregion
	}
}
