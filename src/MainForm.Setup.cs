using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuoteSys
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Upper case, because the code compares them with upper-cased form type names; REVISED
        /// is a part of the revised types' names ("Revised Order").
        /// </summary>
        public const string FORM_TYPE_QUOTE = "QUOTE";
        public const string FORM_TYPE_ORDER = "ORDER";
        public const string FORM_TYPE_CONSIGNMENT = "CONSIGNMENT";
        public const string FORM_TYPE_REVISED = "REVISED";

        private int mCurrBillingId = -1;
        private int mCurrShippingId = -1;
        private CompanyInfo mCurrentCompany;
        private SalesmanInfo mCurrentSalesman;
        private FORM_MODE mCurrentMode;
        private int mCurrentFormID = -1;
        private CompanyInfo mDefaultCompany;
        private SalesmanInfo mDefaultSalesman;
        private Dictionary<int, CompanyInfo> mCompanies;
        private Dictionary<int, System.Drawing.Image> mLogos;
        private Dictionary<int, SalesmanInfo> mSalesmen;
        private List<MatchingResult> mFormTypes;
        private List<MatchingResult> mProgramTypes;
        private SearchForm mSearchForm;
        private bool mSearchingForBilling;
        private bool mSearchingForShipping;
        private bool mModified;
        private bool mWizardSucceeded;
        private bool mRestart;

        /// <summary>
        /// With isNew (a new database) the setup wizard runs first; cancelled, the database is
        /// deleted again, WizardCompleted stays false and the form is not shown.
        /// </summary>
        public MainForm(bool isNew)
        {
            InitializeComponent();

            mSalesmen = new Dictionary<int, SalesmanInfo>();

            if (isNew)
            {
                mWizardSucceeded = RunWizard();
                if (!mWizardSucceeded)
                {
                    DatabaseManager.DeleteDatabase();
                    return;
                }
            }

            ConnectControls();

            getCompanies();
            getSalesmen();

            string nothing;
            int id;
            if (DatabaseManager.Instance.GetDefaultValue(DBStatics.DEFAULT_COMPANY, out nothing, out id) && mCompanies.ContainsKey(id))
            {
                mDefaultCompany = mCompanies[id];
            }
            if (DatabaseManager.Instance.GetDefaultValue(DBStatics.DEFAULT_SALESMAN, out nothing, out id) && mSalesmen.ContainsKey(id))
            {
                mDefaultSalesman = mSalesmen[id];
            }

            //start on a new quote
            mModified = false;
            mNewMenuItem_Click(mNewQuoteMenuItem, EventArgs.Empty);
        }

        /// <summary>
        /// The first company, then the first salesperson; both are saved as the defaults only when
        /// both pages were completed.
        /// </summary>
        private bool RunWizard()
        {
            CreateCompanyForm companyForm = new CreateCompanyForm();
            companyForm.ShowDialog();
            if (!companyForm.Completed)
            {
                return false;
            }

            CreateSalesmanForm salesmanForm = new CreateSalesmanForm();
            salesmanForm.ShowDialog();
            if (!salesmanForm.Completed)
            {
                return false;
            }

            CompanyInfo company = companyForm.CompanyInfo;
            int companyId = DatabaseManager.Instance.AddCompany(company);
            if (!string.IsNullOrEmpty(company.LogoHash))
            {
                DatabaseManager.Instance.SetCompanyLogo(company, companyId);
            }
            int salesmanId = DatabaseManager.Instance.AddSalesman(salesmanForm.SalesmanInfo);

            DatabaseManager.Instance.SetDefaultValue(DBStatics.DEFAULT_COMPANY, "", companyId);
            DatabaseManager.Instance.SetDefaultValue(DBStatics.DEFAULT_SALESMAN, "", salesmanId);
            return true;
        }

        /// <summary>
        /// Points the look-up controls at their tables and columns in the database.
        /// </summary>
        private void ConnectControls()
        {
            AutoCompleteControl[] billing = { mBillingIDTxt, mBillingContactTxt, mBillingCompanyNameTxt, mBillingAddr1Txt, mBillingAddr2Txt,
                mBillingCityTxt, mBillingStateTxt, mBillingZipTxt, mBillingCountryTxt, mBillingPhoneTxt, mBillingFaxTxt, mBillingEmailTxt };
            AutoCompleteControl[] shipping = { mShippingIDTxt, mShippingContactTxt, mShippingCompanyNameTxt, mShippingAddr1Txt, mShippingAddr2Txt,
                mShippingCityTxt, mShippingStateTxt, mShippingZipTxt, mShippingCountryTxt, mShippingPhoneTxt, mShippingFaxTxt, mShippingEmailTxt };
            string[] columns = { "CustomerID", "SalesContact", "CompanyName", "Address1", "Address2",
                "City", "State", "Zip", "Country", "Phone", "Fax1", "Email" };

            for (int i = 0; i < columns.Length; i++)
            {
                billing[i].SourceTable = "Customers";
                billing[i].SourceColumn = columns[i];
                billing[i].HighlightCallback = PopulateBillingInfoCB;
                shipping[i].SourceTable = "Customers";
                shipping[i].SourceColumn = columns[i];
                shipping[i].HighlightCallback = PopulateShippingInfoCB;
            }

            mHostMachineTxt.SourceTable = "Forms";
            mHostMachineTxt.SourceColumn = "HostMachine";
            mHostMachineTxt.DistinctResults = true;
            mHostMachineTxt.TrimWhitespace = true;
            mHostMachineTxt.HighlightCallback = PopulateHostMachineCB;
            mHostMachineTxt.DisableAutoComplete = false;

            mItemNumberColumn.ConnectControl("SalesItems", "ItemId", HighlightItemInfoCB, SelectItemInfoCB, true);
            mDescriptionColumn.ConnectControl("SalesItems", "Description", HighlightItemInfoCB, SelectItemInfoCB, false);

            // Mono raises CellValidated before it stores the typed value, and no RowValidating: the
            // row is worked out again once the edit has ended.
            mItemsTable.CellEndEdit += new DataGridViewCellEventHandler(mItemsTable_CellValidated);
        }

        public bool Modified
        {
            get { return mModified; }
            set { mModified = value; }
        }

        /// <summary>
        /// Set when the form closes so that Program starts it again (after a restore or a cleared
        /// database).
        /// </summary>
        public bool Restart
        {
            get { return mRestart; }
            set { mRestart = value; }
        }

        /// <summary>
        /// The current salesperson's prefix and the next free number, so a fresh reference ends in
        /// a digit.
        /// </summary>
        private void SetReferenceToNewID()
        {
            string prefix = mCurrentSalesman == null ? "" : mCurrentSalesman.Prefix;
            mReferenceTxt.Text = DatabaseManager.Instance.GetNewReferenceNumber(prefix);
            mReferenceTxt.BackColor = mReferenceTxt.DefaultBackground;
        }

        /// <summary>
        /// False makes the form read-only for viewing, true editable. The type combo is left to
        /// SetMode, and the edit and convert buttons work only on a form being viewed.
        /// </summary>
        private void SetAllEnabled(bool enabled)
        {
            Control[] controls = { mBillingIDTxt, mBillingContactTxt, mBillingCompanyNameTxt, mBillingAddr1Txt, mBillingAddr2Txt,
                mBillingCityTxt, mBillingStateTxt, mBillingZipTxt, mBillingCountryTxt, mBillingPhoneTxt, mBillingFaxTxt, mBillingEmailTxt,
                mShippingIDTxt, mShippingContactTxt, mShippingCompanyNameTxt, mShippingAddr1Txt, mShippingAddr2Txt,
                mShippingCityTxt, mShippingStateTxt, mShippingZipTxt, mShippingCountryTxt, mShippingPhoneTxt, mShippingFaxTxt, mShippingEmailTxt,
                mHostMachineTxt, mShippingTermsTxt, mPaymentTermsTxt, mReferenceTxt, mPONumberTxt, mGSMTxt, mPSITxt, mDiscountTxt,
                mSurchargeTxt, mFreightTxt, mFreightPercentTxt, mCommentsTxt, mCurrentDate, mDeliveryDate, mProgramCombo,
                mChangeCompanyBtn, mChangeSalesmanBtn, mCreateNewBillChk, mCreateNewShipChk, mClearBillingBtn, mClearShippingBtn,
                mCopyToShippingBtn, mCopyToBillingBtn, mInsertEmptyBtn, mDeleteRowBtn };

            foreach (Control control in controls)
            {
                control.Enabled = enabled;
            }
            mItemsTable.ReadOnly = !enabled;
            mEditFormBtn.Enabled = !enabled;
            mConvertBtn.Enabled = !enabled;
        }

        /// <summary>
        /// Empties every field and the grid, and shows the freight percentage again.
        /// </summary>
        private void ClearAll()
        {
            ClearBilling(null);
            ClearShipping(null);

            TextBox[] boxes = { mHiddenTxt, mShippingTermsTxt, mPaymentTermsTxt, mReferenceTxt, mPONumberTxt, mGSMTxt, mPSITxt, mHHPTxt,
                mDiscountTxt, mSurchargeTxt, mFreightTxt, mFreightPercentTxt, mSubtotalTxt, mTotalWeightTxt, mSurchargeCalcDiscTxt,
                mNetOrderTxt, mFreightTotalTxt, mTotalTxt, mCommentsTxt };
            foreach (TextBox box in boxes)
            {
                box.Text = "";
            }
            mHostMachineTxt.Text = "";
            mCreateNewBillChk.Checked = false;
            mCreateNewShipChk.Checked = false;
            mItemsTable.Rows.Clear();
            mStatus.Text = "";

            mOldFreightPanel.Visible = false;
            mFreightPercentPanel.Visible = true;
            fixFreightPosition();
        }

        /// <summary>
        /// Both freight panels belong in the freight row; the visible one is put there.
        /// </summary>
        private void fixFreightPosition()
        {
            Panel shown = mOldFreightPanel.Visible ? mOldFreightPanel : mFreightPercentPanel;
            shown.Location = new System.Drawing.Point(mDiscountTxt.Left, mFreightLbl.Top - 3);
        }
    }
}
