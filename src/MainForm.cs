/*
 * Drives the main quote form: it switches the form between viewing, creating, converting, editing
 * and revising, loads lookup data, fills customer and item details from autocomplete callbacks,
 * and checks the item grid. Mode changes flip control enablement, the save and edit buttons,
 * billing and shipping autocompletion and the Modified flag together. Companies, logos and
 * salesmen are loaded through the DatabaseManager singleton into list boxes and into the
 * mCompanies, mLogos and mSalesmen dictionaries, which SetCompany and SetSalesman then read. The
 * autocomplete callbacks copy a looked-up record into every related box except the one being typed
 * in. The Modified flag decides whether closing asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets the form to one of five modes by toggling enablement, the save and edit buttons,
        /// billing and shipping autocompletion and the Modified flag; any other mode value throws
        /// QuoteSysException and leaves the form as it was.
        /// </summary>
        private void SetMode(FORM_MODE mode)
        {
            if (mode == FORM_MODE.VIEWING)
            {
                // Viewing locks every control, hides save and shows the edit drop-down, so further
                // changes can only start from that drop-down's items.
                mCurrentMode = FORM_MODE.VIEWING;

                // Viewing clears both searching flags directly because it does not call the
                // autocomplete setters, which would otherwise assign them.
                mSearchingForBilling = false;
                mSearchingForShipping = false;

                SetAllEnabled(false);

                mSaveFormBtn.Visible = false;

                mTypeCombo.Enabled = false;
                mEditDropDownBtn.Visible = true;

                //make form unmodified
                this.Modified = false;
            }
            else if (mode == FORM_MODE.CREATING)
            {
                mCurrentMode = FORM_MODE.CREATING;

                // These true values do not last: SetShippingAutoComplete(true) and
                // SetBillingAutoComplete(true) below assign the inverse of their argument, so both
                // flags end false in this mode too.
                mSearchingForBilling = true;
                mSearchingForShipping = true;

                SetAllEnabled(true);

                // Picks a fresh reference number; SetSalesman calls the same method, so the
                // reference is recomputed whenever the salesman changes.
                SetReferenceToNewID();

                mSaveFormBtn.Visible = true;

                SetShippingAutoComplete(true);
                SetBillingAutoComplete(true);

                // The quote date keeps the current time of day, while the delivery date is
                // midnight of the next day; for example, a form created at 14:30 on the 3rd gets a
                // delivery date of 00:00 on the 4th.
                mCurrentDate.Value = DateTime.Now;

                mDeliveryDate.Value = DateTime.Today + TimeSpan.FromDays(1);

                mPONumberTxt.Focus();
                mEditDropDownBtn.Visible = false;

                mCurrentFormID = -1;//temporarily negative for autocomplete to work properly
                // A new form starts unmodified, so closing it at once does not prompt; later edits
                // set Modified through handlers such as Generic_ValueChanged, and formClosing then
                // asks for confirmation.
                this.Modified = false;
                // Only creating and viewing set the type combo's enablement explicitly; the other
                // modes leave it as SetAllEnabled set it.
                mTypeCombo.Enabled = true;
            }
            else if (mode == FORM_MODE.CONVERTING)
            {
                // Converting and editing turn autocompletion off on every billing and shipping
                // box, so the loaded customer details are not replaced by lookups. They also mark
                // the form modified, so leaving asks for confirmation even before any change is
                // made.
                mCurrentMode = FORM_MODE.CONVERTING;

                mSearchingForBilling = false;
                mSearchingForShipping = false;

                SetAllEnabled(true);

                SetShippingAutoComplete(false);
                SetBillingAutoComplete(false);

                // Converting resets both dates the same way creating does, while editing leaves
                // the loaded dates untouched.
                mCurrentDate.Value = DateTime.Now;

                mDeliveryDate.Value = DateTime.Today + TimeSpan.FromDays(1);

                mSaveFormBtn.Visible = true;

                mBillingIDTxt.Focus();
                mEditDropDownBtn.Visible = false;

                this.Modified = true;
            }
            else if (mode == FORM_MODE.EDITING)
            {
                mCurrentMode = FORM_MODE.EDITING;

                mSearchingForBilling = false;
                mSearchingForShipping = false;

                SetAllEnabled(true);

                SetShippingAutoComplete(false);
                SetBillingAutoComplete(false);

                mSaveFormBtn.Visible = true;

                mBillingIDTxt.Focus();
                mEditDropDownBtn.Visible = false;

                this.Modified = true;
            }
            else if (mode == FORM_MODE.REVISING)
            {
                // Revising records EDITING as the current mode, so later checks of mCurrentMode
                // treat a revised form exactly like an edited one.
                mCurrentMode = FORM_MODE.EDITING;

                mSearchingForBilling = false;
                mSearchingForShipping = false;

                SetAllEnabled(true);

                SetShippingAutoComplete(false);
                SetBillingAutoComplete(false);

                mSaveFormBtn.Visible = true;

                mBillingIDTxt.Focus();
                mEditDropDownBtn.Visible = false;

                this.Modified = true;
            }
            else
            {
                throw new QuoteSysException("Bad mode change!");
            }
        }

        /// <summary>
        /// Clears the company box and current company first, so a null argument leaves the form
        /// without a company. Logos come from mLogos, which getCompanies fills with one entry per
        /// company, null for companies without a logo. On a cache miss the logo is fetched once and
        /// stored, even when it is null, so a later call for the same id skips the database.
        /// </summary>
        public void SetCompany(CompanyInfo info)
        {
            mCompanyInfoBox.Text = "";
            mCurrentCompany = null;

            if (info != null)
            {
                mCompanyInfoBox.Text = info.ToString();
                mCurrentCompany = info;

                if (mLogos.ContainsKey(info.Id))
                {
                    try
                    {
                        // If assigning the cached image throws, the form falls back to showing no
                        // logo.
                        mCompanyLogo.Image = mLogos[info.Id];
                    }
                    catch
                    {
                        mCompanyLogo.Image = null;
                    }
                }
                else
                {
                    CompanyInfo logoInfo = DatabaseManager.Instance.GetCompanyLogo(info.Id);
                    // A missing or empty LogoHash counts as no logo, and a null is cached so the
                    // lookup is not repeated.
                    if (!string.IsNullOrEmpty(logoInfo.LogoHash))
                    {
                        System.Drawing.Image logo = ImageUtil.GetImage(logoInfo);
                        
                        mCompanyLogo.Image = logo;
                        
                        mLogos.Add(info.Id, logo);
                    }
                    else
                    {
                        mCompanyLogo.Image = null;

                        mLogos.Add(info.Id, null);
                    }
                }
            }
        }

        /// <summary>
        /// Works like SetCompany: a null argument clears the name box and the current salesman and
        /// does not recompute the reference.
        /// </summary>
        public void SetSalesman(SalesmanInfo info)
        {
            mSalesmanNameTxt.Text = "";
            mCurrentSalesman = null;

            if (info != null)
            {
                mSalesmanNameTxt.Text = info.Name;
                mCurrentSalesman = info;

                //don't forget to set the new form ID based on the new salesman!
                SetReferenceToNewID();
            }
        }

        /// <summary>
        /// Selects the first type whose mID matches; if none matches, the current selection is
        /// kept.
        /// </summary>
        public void SetType(int id)
        {
            for (int i = 0; i < mTypeCombo.Items.Count; i++)
            {
                if (((MatchingResult)mTypeCombo.Items[i]).mID == id)
                {
                    mTypeCombo.SelectedIndex = i;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Initialze the list of form types
        /// </summary>
        private void initializeFormTypes()
        {
            //load the types
            mFormTypes = DatabaseManager.Instance.GetAllFormTypes();
            // Loads the types from the database and keeps them in mFormTypes, so getAllFormTypes
            // can refill the combo later without another query.
            mTypeCombo.Items.Clear();

            foreach (MatchingResult result in mFormTypes)
            {
                mTypeCombo.Items.Add(result);
            }

            // Selecting index 0 needs at least one item; setting SelectedIndex to 0 on an empty
            // ComboBox throws ArgumentOutOfRangeException.
            mTypeCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the type combo from the cached mFormTypes without querying, so
        /// initializeFormTypes must have run first.
        /// </summary>
        private void getAllFormTypes()
        {
            mTypeCombo.Items.Clear();

            foreach (MatchingResult result in mFormTypes)
            {
                mTypeCombo.Items.Add(result);
            }

            mTypeCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends one edit drop-down item for each type that the rules for formType return, each
        /// wired to createRevToolStripMenuItem_Click; items already in the drop-down are not
        /// removed here.
        /// </summary>
        private void getFormTypesByRule(int formType)
        {
            List<MatchingResult> rule_results = DatabaseManager.Instance.GetFormTypesRules(formType);

            Dictionary<string, ToolStripMenuItem> menu_items = new Dictionary<string, ToolStripMenuItem>();

            foreach (MatchingResult r in rule_results)
            {
                ToolStripMenuItem menu_item = new ToolStripMenuItem(r.mName, null, createRevToolStripMenuItem_Click);

                // Dictionary.Add throws ArgumentException if two rule results share a name, which
                // stops the loop after the earlier items were added.
                menu_items.Add(r.mName, menu_item);
                mEditDropDownBtn.DropDownItems.Add(menu_item);
            }
        }

        /// <summary>
        /// Matches the program by exact, case-sensitive name. An unknown name is appended with id
        /// -1 and selected; for example, with three programs loaded, an unseen name lands at index
        /// 3. Because index 0 is set first, an empty combo throws before the search starts.
        /// </summary>
        public void SetProgram(string name)
        {
            mProgramCombo.SelectedIndex = 0;
            
            bool found = false;
            for(int i = 0; i < mProgramCombo.Items.Count; ++i)
            {
                if(((MatchingResult)mProgramCombo.Items[i]).mName.Equals(name))
                {
                    mProgramCombo.SelectedIndex = i;
                    found = true;
                    break;
                }
            }

            if(!found)
            {
                mProgramCombo.Items.Add(new MatchingResult(-1, name));
                mProgramCombo.SelectedIndex = mProgramCombo.Items.Count - 1;
            }
        }

        private void initializeProgramTypes()
        {
            // Same pattern as initializeFormTypes: the list is cached in mProgramTypes and index 0
            // is selected, which needs at least one program.
            mProgramTypes = DatabaseManager.Instance.GetAllProgramTypes();

            mProgramCombo.Items.Clear();

            foreach (MatchingResult result in mProgramTypes)
            {
                mProgramCombo.Items.Add(result);
            }

            mProgramCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads every company and rebuilds mCompanies and mLogos from scratch, so any logo
        /// SetCompany cached earlier is fetched again here.
        /// </summary>
        private void getCompanies()
        {
            List<CompanyInfo> infos = DatabaseManager.Instance.GetAllCompanies();

            // Both dictionaries are created together on the first call, so later code can count on
            // mLogos existing whenever mCompanies does.
            if (mCompanies == null)
            {
                mCompanies = new Dictionary<int, CompanyInfo>();
                mLogos = new Dictionary<int, System.Drawing.Image>();
            }

            mCompanyListBox.Items.Clear();
            mCompanies.Clear();
            mLogos.Clear();

            foreach (CompanyInfo company in infos)
            {
                mCompanyListBox.Items.Add(new MatchingResult(company.Id, company.Name));
                mCompanies.Add(company.Id, company);
                // Only companies with a logo hash cost a second query. The rest get a null entry,
                // so SetCompany finds the key and does not go back to the database.
                if (!string.IsNullOrEmpty(company.LogoHash))
                {
                    CompanyInfo logoInfo = DatabaseManager.Instance.GetCompanyLogo(company.Id);
                    System.Drawing.Image logo = ImageUtil.GetImage(logoInfo);
                    mLogos.Add(company.Id, logo);
                }
                else
                {
                    mLogos.Add(company.Id, null);
                }
            }
        }

        private void getSalesmen()
        {
            // mSalesmen is cleared, not created, here, so it must already exist before the first
            // call.
            List<SalesmanInfo> infos = DatabaseManager.Instance.GetAllSalesmen();

            mSalesmanListBox.Items.Clear();
            mSalesmen.Clear();

            foreach (SalesmanInfo salesman in infos)
            {
                mSalesmanListBox.Items.Add(new MatchingResult(salesman.Id, salesman.Name));
                mSalesmen.Add(salesman.Id, salesman);
            }
        }

        /// <summary>
        /// Empties every billing box except the one passed as ignore, so the text the user is
        /// typing survives. It then sets mCurrBillingId to -1 to mark that no customer is chosen.
        /// Passing null clears all twelve boxes.
        /// </summary>
        private void ClearBilling(AutoCompleteControl ignore)
        {
            if (mBillingIDTxt != ignore)
            {
                mBillingIDTxt.Text = "";
            }

            if (mBillingContactTxt != ignore)
            {
                mBillingContactTxt.Text = "";
            }

            if (mBillingCompanyNameTxt != ignore)
            {
                mBillingCompanyNameTxt.Text = "";
            }

            if (mBillingAddr1Txt != ignore)
            {
                mBillingAddr1Txt.Text = "";
            }

            if (mBillingAddr2Txt != ignore)
            {
                mBillingAddr2Txt.Text = "";
            }

            if (mBillingCityTxt != ignore)
            {
                mBillingCityTxt.Text = "";
            }

            if (mBillingStateTxt != ignore)
            {
                mBillingStateTxt.Text = "";
            }

            if (mBillingZipTxt != ignore)
            {
                mBillingZipTxt.Text = "";
            }

            if (mBillingCountryTxt != ignore)
            {
                mBillingCountryTxt.Text = "";
            }

            if (mBillingPhoneTxt != ignore)
            {
                mBillingPhoneTxt.Text = "";
            }

            if (mBillingFaxTxt != ignore)
            {
                mBillingFaxTxt.Text = "";
            }

            if (mBillingEmailTxt != ignore)
            {
                mBillingEmailTxt.Text = "";
            }

            mCurrBillingId = -1;
        }

        private void SetBillingAutoComplete(bool enabled)
        {
            // Sets mSearchingForBilling to the inverse of enabled, overriding any value a caller
            // set just before, then applies the same inverse to DisableAutoComplete on all twelve
            // billing boxes.
            mSearchingForBilling = !enabled;

            mBillingIDTxt.DisableAutoComplete = !enabled;
            mBillingContactTxt.DisableAutoComplete = !enabled;
            mBillingCompanyNameTxt.DisableAutoComplete = !enabled;
            mBillingAddr1Txt.DisableAutoComplete = !enabled;
            mBillingAddr2Txt.DisableAutoComplete = !enabled;
            mBillingCityTxt.DisableAutoComplete = !enabled;
            mBillingStateTxt.DisableAutoComplete = !enabled;
            mBillingZipTxt.DisableAutoComplete = !enabled;
            mBillingCountryTxt.DisableAutoComplete = !enabled;
            mBillingPhoneTxt.DisableAutoComplete = !enabled;
            mBillingFaxTxt.DisableAutoComplete = !enabled;
            mBillingEmailTxt.DisableAutoComplete = !enabled;
        }

        /// <summary>
        /// Shipping twin of ClearBilling: every shipping box except ignore is emptied and
        /// mCurrShippingId becomes -1.
        /// </summary>
        private void ClearShipping(AutoCompleteControl ignore)
        {
            if (mShippingIDTxt != ignore)
            {
                mShippingIDTxt.Text = "";
            }

            if (mShippingContactTxt != ignore)
            {
                mShippingContactTxt.Text = "";
            }

            if (mShippingCompanyNameTxt != ignore)
            {
                mShippingCompanyNameTxt.Text = "";
            }

            if (mShippingAddr1Txt != ignore)
            {
                mShippingAddr1Txt.Text = "";
            }

            if (mShippingAddr2Txt != ignore)
            {
                mShippingAddr2Txt.Text = "";
            }

            if (mShippingCityTxt != ignore)
            {
                mShippingCityTxt.Text = "";
            }

            if (mShippingStateTxt != ignore)
            {
                mShippingStateTxt.Text = "";
            }

            if (mShippingZipTxt != ignore)
            {
                mShippingZipTxt.Text = "";
            }

            if (mShippingCountryTxt != ignore)
            {
                mShippingCountryTxt.Text = "";
            }

            if (mShippingPhoneTxt != ignore)
            {
                mShippingPhoneTxt.Text = "";
            }

            if (mShippingFaxTxt != ignore)
            {
                mShippingFaxTxt.Text = "";
            }

            if (mShippingEmailTxt != ignore)
            {
                mShippingEmailTxt.Text = "";
            }

            mCurrShippingId = -1;
        }

        private void SetShippingAutoComplete(bool enabled)
        {
            // Same rule as the billing setter: the shipping searching flag and every shipping
            // box's DisableAutoComplete take the inverse of enabled.
            mSearchingForShipping = !enabled;

            mShippingIDTxt.DisableAutoComplete = !enabled;
            mShippingContactTxt.DisableAutoComplete = !enabled;
            mShippingCompanyNameTxt.DisableAutoComplete = !enabled;
            mShippingAddr1Txt.DisableAutoComplete = !enabled;
            mShippingAddr2Txt.DisableAutoComplete = !enabled;
            mShippingCityTxt.DisableAutoComplete = !enabled;
            mShippingStateTxt.DisableAutoComplete = !enabled;
            mShippingZipTxt.DisableAutoComplete = !enabled;
            mShippingCountryTxt.DisableAutoComplete = !enabled;
            mShippingPhoneTxt.DisableAutoComplete = !enabled;
            mShippingFaxTxt.DisableAutoComplete = !enabled;
            mShippingEmailTxt.DisableAutoComplete = !enabled;
        }

        /// <summary>
        /// Autocomplete callback for the billing block. A negative id clears it except for the
        /// active control. Otherwise the customer is loaded and copied into every other box; for
        /// example, typing in the company name box and picking customer 12 fills the ID, address
        /// and contact boxes while the typed name stays as typed.
        /// </summary>
        public void PopulateBillingInfoCB(int id, AutoCompleteControl control)
        {
            if (id < 0)
            {
                ClearBilling(control);
                return;
            }

            CustomerInfo info = DatabaseManager.Instance.GetCustomer(id);
            // If the lookup returns null, nothing changes, and mCurrBillingId keeps its previous
            // value.
            if (info != null)
            {
                //fill everything, but leave alone whatever control you were typing into
                if (control != mBillingIDTxt)
                {
                    mBillingIDTxt.Text = info.CustomerID;
                }

                if (control != mBillingContactTxt)
                {
                    mBillingContactTxt.Text = info.SalesContact;
                }

                if (control != mBillingCompanyNameTxt)
                {
                    mBillingCompanyNameTxt.Text = info.CompanyName;
                }

                if (control != mBillingAddr1Txt)
                {
                    mBillingAddr1Txt.Text = info.Address1;
                }

                if (control != mBillingAddr2Txt)
                {
                    mBillingAddr2Txt.Text = info.Address2;
                }

                if (control != mBillingCityTxt)
                {
                    mBillingCityTxt.Text = info.City;
                }

                if (control != mBillingStateTxt)
                {
                    mBillingStateTxt.Text = info.State;
                }

                if (control != mBillingZipTxt)
                {
                    mBillingZipTxt.Text = info.Zip;
                }

                if (control != mBillingCountryTxt)
                {
                    mBillingCountryTxt.Text = info.Country;
                }

                if (control != mBillingPhoneTxt)
                {
                    mBillingPhoneTxt.Text = info.Phone;
                }

                if (control != mBillingFaxTxt)
                {
                    // The fax box is filled from the customer's Fax1 field.
                    mBillingFaxTxt.Text = info.Fax1;
                }

                if (control != mBillingEmailTxt)
                {
                    mBillingEmailTxt.Text = info.Email;
                }

                mCurrBillingId = id;
            }
        }

        /// <summary>
        /// Same rules as PopulateBillingInfoCB, applied to the shipping boxes and mCurrShippingId.
        /// </summary>
        public void PopulateShippingInfoCB(int id, AutoCompleteControl control)
        {
            if (id < 0)
            {
                ClearShipping(control);
                return;
            }

            CustomerInfo info = DatabaseManager.Instance.GetCustomer(id);
            if (info != null)
            {
                //fill everything, but leave alone whatever control you were typing into
                if (control != mShippingIDTxt)
                {
                    mShippingIDTxt.Text = info.CustomerID;
                }

                if (control != mShippingContactTxt)
                {
                    mShippingContactTxt.Text = info.SalesContact;
                }

                if (control != mShippingCompanyNameTxt)
                {
                    mShippingCompanyNameTxt.Text = info.CompanyName;
                }

                if (control != mShippingAddr1Txt)
                {
                    mShippingAddr1Txt.Text = info.Address1;
                }

                if (control != mShippingAddr2Txt)
                {
                    mShippingAddr2Txt.Text = info.Address2;
                }

                if (control != mShippingCityTxt)
                {
                    mShippingCityTxt.Text = info.City;
                }

                if (control != mShippingStateTxt)
                {
                    mShippingStateTxt.Text = info.State;
                }

                if (control != mShippingZipTxt)
                {
                    mShippingZipTxt.Text = info.Zip;
                }

                if (control != mShippingCountryTxt)
                {
                    mShippingCountryTxt.Text = info.Country;
                }

                if (control != mShippingPhoneTxt)
                {
                    mShippingPhoneTxt.Text = info.Phone;
                }

                if (control != mShippingFaxTxt)
                {
                    mShippingFaxTxt.Text = info.Fax1;
                }

                if (control != mShippingEmailTxt)
                {
                    mShippingEmailTxt.Text = info.Email;
                }

                mCurrShippingId = id;
            }
        }

        /// <summary>
        /// Loads a stored form by id and copies its GSM and PSI values into their boxes; when no
        /// form is found, GSM, PSI and HHP are all emptied.
        /// </summary>
        public void PopulateHostMachineCB(int id, AutoCompleteControl control)
        {
            FormInfo info = DatabaseManager.Instance.GetForm(id);
            if (info != null)
            {
                mGSMTxt.Text = info.GSM.ToString();
                mPSITxt.Text = info.PSI.ToString();
                // Calls the GSM box's leave handler with null event args, so the same follow-up as
                // leaving that box runs after this programmatic fill.
                mGSMOrPSITxt_Leave(mGSMTxt, null);
            }
            else
            {
                mGSMTxt.Text = String.Empty;
                mPSITxt.Text = String.Empty;
                mHHPTxt.Text = String.Empty;
            }
        }

        //nothing special happens here
        public void PopulateGenericInfoCB(int id, AutoCompleteControl control)
        {
        }

        /// <summary>
        /// Grid callback while the user moves through item suggestions. The old-value columns hold
        /// the row's values from before the lookup; an id of -1 puts them back, and any other id
        /// overwrites from the sales item. Typing in the item number fills description, weight and
        /// price, while typing in the description fills the item number, weight and price. In any
        /// other column nothing is written.
        /// </summary>
        public void HighlightItemInfoCB(int id, int controlRowIndex)
        {
            string oldOrderNum = "";
            // A null or empty old value is read as an empty string, so restoring writes empty text
            // rather than null.
            if (mItemsTable[mOldItemNumberColumn.Index, controlRowIndex].Value != null && !String.IsNullOrEmpty(mItemsTable[mOldItemNumberColumn.Index, controlRowIndex].Value.ToString()))
            {
                oldOrderNum = mItemsTable[mOldItemNumberColumn.Index, controlRowIndex].Value.ToString();
            }
            string oldDesc = "";
            if (mItemsTable[mOldDescriptionColumn.Index, controlRowIndex].Value != null && !String.IsNullOrEmpty(mItemsTable[mOldDescriptionColumn.Index, controlRowIndex].Value.ToString()))
            {
                oldDesc = mItemsTable[mOldDescriptionColumn.Index, controlRowIndex].Value.ToString();
            }
            string oldWeight = "";
            if (mItemsTable[mOldWeightColumn.Index, controlRowIndex].Value != null && !String.IsNullOrEmpty(mItemsTable[mOldWeightColumn.Index, controlRowIndex].Value.ToString()))
            {
                oldWeight = mItemsTable[mOldWeightColumn.Index, controlRowIndex].Value.ToString();
            }
            string oldPrice = "";
            if (mItemsTable[mOldPrice.Index, controlRowIndex].Value != null && !String.IsNullOrEmpty(mItemsTable[mOldPrice.Index, controlRowIndex].Value.ToString()))
            {
                oldPrice = mItemsTable[mOldPrice.Index, controlRowIndex].Value.ToString();
            }

            if (mItemsTable.CurrentCell.ColumnIndex == mItemNumberColumn.Index)
            {
                if (id == -1)
                {
                    mItemsTable[mDescriptionColumn.Index, controlRowIndex].Value = oldDesc;
                    mItemsTable[mWeightColumn.Index, controlRowIndex].Value = oldWeight;
                    mItemsTable[mUnitPriceColumn.Index, controlRowIndex].Value = oldPrice;
                }
                else
                {
                    // Weight and price go through NumberUtil.GetRoundedString, so the grid shows
                    // rounded text rather than the raw values.
                    SalesItemInfo itemInfo = DatabaseManager.Instance.GetSalesItem(id);

                    mItemsTable[mDescriptionColumn.Index, controlRowIndex].Value = itemInfo.Description;
                    mItemsTable[mWeightColumn.Index, controlRowIndex].Value = NumberUtil.GetRoundedString(itemInfo.Weight);
                    mItemsTable[mUnitPriceColumn.Index, controlRowIndex].Value = NumberUtil.GetRoundedString(itemInfo.Price);
                }
            }
            else if (this.mItemsTable.CurrentCell.ColumnIndex == mDescriptionColumn.Index)
            {
                if (id == -1)
                {
                    mItemsTable[mItemNumberColumn.Index, controlRowIndex].Value = oldOrderNum;
                    mItemsTable[mWeightColumn.Index, controlRowIndex].Value = oldWeight;
                    mItemsTable[mUnitPriceColumn.Index, controlRowIndex].Value = oldPrice;
                }
                else
                {
                    SalesItemInfo itemInfo = DatabaseManager.Instance.GetSalesItem(id);

                    mItemsTable[mItemNumberColumn.Index, controlRowIndex].Value = itemInfo.ItemId;
                    mItemsTable[mWeightColumn.Index, controlRowIndex].Value = NumberUtil.GetRoundedString(itemInfo.Weight);
                    mItemsTable[mUnitPriceColumn.Index, controlRowIndex].Value = NumberUtil.GetRoundedString(itemInfo.Price);
                }
            }
        }

        //nothing special happens here
        public void SelectItemInfoCB(int id)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The closing handler asks for confirmation when something is unsaved.
            this.Close();
        }

        private void formClosing(object sender, CancelEventArgs e)
        {
            // Only a modified form asks. Any answer other than Yes, including closing the message
            // box, sets e.Cancel and keeps the form open.
            if (this.Modified)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to exit?  Any unsaved data will be lost.", "Confirm Cancel", MessageBoxButtons.YesNo);

                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the create-company dialog, stores the new company, saves its logo if one was
        /// chosen and offers to make it current; any exception shows a generic failure message.
        /// getCompanies runs afterwards on every path, so the list box and caches match the
        /// database and the mLogos entry added here is rebuilt.
        /// </summary>
        private void mAddCompanyMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CreateCompanyForm createForm = new CreateCompanyForm();

                createForm.ShowDialog(this);

                if (createForm.Completed)
                {
                    CompanyInfo newCompanyInfo = createForm.CompanyInfo;
                    int id = DatabaseManager.Instance.AddCompany(newCompanyInfo);
                    // The logo is cached under the returned id before SetCompanyLogo stores it,
                    // and the cache entry is replaced if the id is already present.
                    if (!string.IsNullOrEmpty(newCompanyInfo.LogoHash))
                    {
                        if (mLogos.ContainsKey(id))
                        {
                            this.mLogos[id] = ImageUtil.GetImage(newCompanyInfo.LogoBin);
                        }
                        else
                        {
                            mLogos.Add(id, ImageUtil.GetImage(newCompanyInfo.LogoBin));
                        }
                        
                        DatabaseManager.Instance.SetCompanyLogo(newCompanyInfo, id);
                    }
                    // An id of -1 is treated as a failed insert, so no prompt appears.
                    if (id != -1)
                    {
                        DialogResult yesOrNo = MessageBox.Show("Do you want to use the new company now?", "Use company", MessageBoxButtons.YesNo);
                        if (yesOrNo == DialogResult.Yes)
                        {
                            newCompanyInfo.Id = id;
                            // In viewing mode the displayed company is left alone, but the new
                            // company still becomes the stored default.
                            if (mCurrentMode != FORM_MODE.VIEWING)
                            {
                                SetCompany(newCompanyInfo);
                            }
                            DatabaseManager.Instance.SetDefaultValue(DBStatics.DEFAULT_COMPANY, "", newCompanyInfo.Id);

                        }
                    }
                }
            }
            catch (System.Exception excep)
            {
                MessageBox.Show("Failed to create company");
            }

            getCompanies();
        }

        private void mTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of type marks the form modified; when no item is selected, the program
            // combo is hidden.
            Modified = true;

            if (mTypeCombo.SelectedItem != null)
            {
                string type;
                type = mTypeCombo.SelectedItem.ToString().ToUpper();
            }
            else
            {
                mProgramCombo.Visible = false;
            }
        }

        #region context menu stuff
        //CHANGE COMPANY/SALESMAN HAVE CONTEXT MENU ITEMS FOR CHANGING THEM ON THE FLY

        private void mChangeCompanyBtn_Click(object sender, EventArgs e)
        {
            //show context menu, which has all available companies
            mCompanyListBox.Visible = true;
            // BringToFront keeps the list above neighbouring controls, and the focus lets
            // mCompanyListBox_Leave hide it again once focus moves elsewhere.
            mCompanyListBox.BringToFront();
            mCompanyListBox.Focus();
        }

        private void mChangeSalesmanBtn_Click(object sender, EventArgs e)
        {
            //show context menu, which has all available salesmen
            mSalesmanListBox.Visible = true;
            mSalesmanListBox.BringToFront();
            mSalesmanListBox.Focus();
        }

        private void mCompanyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MatchingResult result = (MatchingResult)mCompanyListBox.SelectedItem;
            // Clearing the list for a reload leaves no item selected
            if (result == null)
                return;

            //set the current company
            SetCompany(this.mCompanies[result.mID]);

            //and save for next time
            mDefaultCompany = this.mCompanies[result.mID];
            // The choice is kept both in mDefaultCompany and in the database under
            // DEFAULT_COMPANY; the empty string fills the text slot, and the id is what is stored.
            DatabaseManager.Instance.SetDefaultValue(DBStatics.DEFAULT_COMPANY, "", result.mID);
        }

        private void mSalesmanListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MatchingResult result = (MatchingResult)mSalesmanListBox.SelectedItem;
            if (result == null)
                return;

            //set the current salesman
            SetSalesman(this.mSalesmen[result.mID]);

            //and save for next time
            mDefaultSalesman = mSalesmen[result.mID];
            // Same as the company list: the salesman is kept in mDefaultSalesman and stored under
            // DEFAULT_SALESMAN.
            DatabaseManager.Instance.SetDefaultValue(DBStatics.DEFAULT_SALESMAN, "", result.mID);
        }

        private void mCompanyListBox_Leave(object sender, EventArgs e)
        {
            mCompanyListBox.Visible = false;
        }

        private void mSalesmanListBox_Leave(object sender, EventArgs e)
        {
            mSalesmanListBox.Visible = false;
        }

        private void mCompanyListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter, sent as carriage return or line feed, or Escape only hides the list; the
            // selection was already applied through SelectedIndexChanged.
            if (e.KeyChar == '\r' || e.KeyChar == '\n' || e.KeyChar == (char)Keys.Escape)
            {
                mCompanyListBox.Visible = false;
            }
        }

        private void mSalesmanListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n' || e.KeyChar == (char)Keys.Escape)
            {
                mSalesmanListBox.Visible = false;
                //new effort to streamline UI
                mShippingTermsTxt.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Shows the modify-company dialog. On completion it saves the changes and any logo and
        /// reloads the companies. It then refreshes the remembered default and, while creating, the
        /// form's company if that is the one edited. On cancel it still reloads, and while creating
        /// it clears the company if the stored default no longer exists.
        /// </summary>
        private void mModifyCompanyMenuItem_Click(object sender, EventArgs e)
        {
            #region allows company editing

            //allow company editing
            ModifyCompanyForm modifyCompanyForm = new ModifyCompanyForm();
            modifyCompanyForm.ShowDialog(this);

            if (modifyCompanyForm.Completed)
            {
                CompanyInfo modifiedInfo = modifyCompanyForm.CompanyInfo;

                try
                {
                    // The second argument is the inverse of the dialog's Retroactive choice; a
                    // failure here or in saving the logo is reported, and the reload below still
                    // runs.
                    DatabaseManager.Instance.ModifyCompany(modifiedInfo, !modifyCompanyForm.Retroactive);                  

                    //now save the logo
                    if (!string.IsNullOrEmpty(modifiedInfo.LogoHash))
                    {
                        DatabaseManager.Instance.SetCompanyLogo(modifiedInfo, modifiedInfo.Id);
                    }
                }
                catch (System.Exception excep)
                {
                    MessageBox.Show(this, "Failed to modify company.\r\nReason: " + excep.Message);
                }

                //update our combo box
                getCompanies();

                //the next new form uses the modified details of the default company
                if (mDefaultCompany != null && mDefaultCompany.Id == modifiedInfo.Id)
                {
                    this.mDefaultCompany = mCompanies[modifiedInfo.Id];
                }

                //set form company too
                if (mCurrentMode == FORM_MODE.CREATING && mCurrentCompany != null && mCurrentCompany.Id == modifyCompanyForm.CompanyInfo.Id)
                {
                    //only replace the form's company if it's the same company you're editing
                    CompanyInfo info = DatabaseManager.Instance.GetCompany(modifyCompanyForm.CompanyInfo.Id);

                    // The form's company is read back from the database rather than taken from the
                    // dialog, and it also becomes the remembered default.
                    this.mDefaultCompany = info;

                    SetCompany(info);
                }
            }
            else
            {
                //if you get here, you clicked cancel and made no changes
                getCompanies();

                if (mCurrentMode == FORM_MODE.CREATING)
                {
                    //if this company was deleted, tell the user to select a new company
                    int companyId = -1;
                    string nothing;
                    // The default company id comes back through an out parameter; a false result
                    // skips the existence check.
                    bool success = DatabaseManager.Instance.GetDefaultValue(DBStatics.DEFAULT_COMPANY, out nothing, out companyId);
                    if (success)
                    {
                        CompanyInfo info = DatabaseManager.Instance.GetCompany(companyId);
                        // A null lookup means the stored default company no longer exists, so the
                        // form is left without a company until the user picks one.
                        if (info == null)
                        {
                            MessageBox.Show("Please select a new Company.");
                            mCurrentCompany = null;
                            SetCompany(null);
                        }
                    }
                }
            }

            #endregion
            return;
        }

        /// <summary>
        /// Read-only view of mWizardSucceeded; nothing in this file sets it.
        /// </summary>
        public bool WizardCompleted
        {
            get { return mWizardSucceeded; }
        }

        private void Generic_ValueChanged(object sender, EventArgs e)
        {
            // Shared change handler: any control wired to it marks the form modified, which makes
            // formClosing ask before closing.
            this.Modified = true;
        }

        //error checking on the item values
        private bool ValidateCell(int row, int column)
        {
            // Checks one cell by its column, using its displayed text, and empty text always
            // passes. Item numbers are upper-cased in place, so ab12 becomes AB12. Quantity, unit
            // price and line discount set ErrorText and return false when out of range, while
            // weight never fails.
            string formattedValue = mItemsTable[column, row].FormattedValue.ToString();
            
            if (!String.IsNullOrEmpty(formattedValue))
            {
                if (mItemsTable.Columns[column] == mItemNumberColumn)
                {
                    string upperCaseFV = formattedValue.ToUpper();
                    if (formattedValue != upperCaseFV)
                    {
                        mItemsTable[column, row].Value = upperCaseFV;
                    }
                }
                if (mItemsTable.Columns[column] == mQtyColumn) //error checking for Qty
                {
                    // An empty quantity defaults to 1, and the formatted text is read again so the
                    // parse below sees the new value.
                    if (string.IsNullOrEmpty(mItemsTable[mQtyColumn.Index, row].Value.ToString()))
                    {
                        mItemsTable[mQtyColumn.Index, row].Value = "1";
                        formattedValue = mItemsTable[column, row].FormattedValue.ToString();
                    }

                    bool result = true;
                    try
                    {
                        // Int32.Parse rejects decimal text, so 2.5 fails; the range is inclusive,
                        // so 0 and 1000000 pass and 1000001 fails.
                        int value = Int32.Parse(formattedValue);

                        if (value > 1000000 || value < 0)
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        result = false;
                    }

                    if (!result)
                    {
                        mItemsTable[mQtyColumn.Index, row].ErrorText = "Quantity must be a number between 0 and 1,000,000";
                        return false;
                    }
                    else
                    {
                        mItemsTable[mQtyColumn.Index, row].ErrorText = "";
                    }
                }
                else if (mItemsTable.Columns[column] == mUnitPriceColumn) //error checking for Unit Price
                {
                    bool result = true;
                    try
                    {
                        // decimal.Parse follows the current culture; limits are -999,999,999 to
                        // 999,999,999 inclusive.
                        decimal value = decimal.Parse(formattedValue);

                        if (value > 999999999m ||
                            value < -999999999m)
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        result = false;
                    }

                    if (!result)
                    {
                        mItemsTable[mUnitPriceColumn.Index, row].ErrorText = "Unit price must be a number between -999,999,999 and 999,999,999";
                        return false;
                    }
                    else
                    {
                        mItemsTable[mUnitPriceColumn.Index, row].ErrorText = "";
                    }
                }
                else if (mItemsTable.Columns[column] == mWeightColumn) //error checking for Weight
                {
                    bool result = true;
                    try
                    {
                        decimal value = decimal.Parse(formattedValue);

                        if (value > 999999999m ||
                            value < 0m)
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        result = false;
                    }

                    // An invalid weight, such as -3 or text, is replaced with 0, and the method
                    // still returns true.
                    if (!result)
                    {
                        mItemsTable[mWeightColumn.Index, row].Value = "0";
                    }
                    else
                    {
                        mItemsTable[mWeightColumn.Index, row].ErrorText = "";
                    }
                }
                else if (mItemsTable.Columns[column] == mLineDiscountColumn) //error checking for line discount
                {
                    bool result = true;
                    try
                    {
                        decimal value = decimal.Parse(formattedValue);

                        // The discount is a percentage from 0 to 100 inclusive; for example, 12.5
                        // passes and 101 fails.
                        if (value > 100m || value < 0m)
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        result = false;
                    }

                    if (!result)
                    {
                        mItemsTable[mLineDiscountColumn.Index, row].ErrorText = "Line Item Discount must be a number between 0 and 100";
                        return false;
                    }
                    else
                    {
                        mItemsTable[mLineDiscountColumn.Index, row].ErrorText = "";
                    }
                }
            }

            return true;
        }

        private void mItemsTable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The result does not set e.Cancel, so the user can leave an invalid cell; its
            // ErrorText marks it instead.
            ValidateCell(e.RowIndex, e.ColumnIndex);
        }
        
        /// <summary>
        /// Decides whether a grid row holds an item. A non-empty quantity, item number, weight,
        /// price, description or serial is enough, so fully blank rows are skipped.
        /// </summary>
        private bool DoUseRow(int row)
        {
            string qty = "";
            {
                // Each cell is read as text, with a null value treated as empty.
                object val = mItemsTable[mQtyColumn.Index, row].Value;
                if (val != null)
                {
                    qty = val.ToString();
                }
            }

            string orderno = "";
            {
                object val = mItemsTable[mItemNumberColumn.Index, row].Value;
                if (val != null)
                {
                    orderno = val.ToString();
                }
            }

            string description = "";
            {
                object val = mItemsTable[mDescriptionColumn.Index, row].Value;
                if (val != null)
                {
                    description = val.ToString();
                }
            }

            string price = "";
            {
                object val = mItemsTable[mUnitPriceColumn.Index, row].Value;
                if (val != null)
                {
                    price = val.ToString();
                }
            }

            string weight = "";
            {
                object val = mItemsTable[mWeightColumn.Index, row].Value;
                if (val != null)
                {
                    weight = val.ToString();
                }
            }

            string serial = "";
            {
                object val = mItemsTable[mSerialColumn.Index, row].Value;
                if (val != null)
                {
                    serial = val.ToString();
                }
            }

            string linediscount = "";
            {
                object val = mItemsTable[mLineDiscountColumn.Index, row].Value;
                if (val != null)
                {
                    linediscount = val.ToString();
                }
            }

            bool useRow = false;

            if (!String.IsNullOrEmpty(qty) ||
                !String.IsNullOrEmpty(orderno) ||
                !String.IsNullOrEmpty(weight) ||
                !String.IsNullOrEmpty(price) ||
                !String.IsNullOrEmpty(description) ||
                !String.IsNullOrEmpty(serial))
            {
                useRow = true;
            }

            return useRow;
        }
    }
}
