/*
 * Lets the user pick a stored company and then edit or delete it through the inherited company
 * wizard. The constructor loads every company once into a dictionary keyed by id, and lists each
 * company by name in the first page's list box. Picking an entry copies that company's fields and
 * stored logo into the inherited inputs. finish then stamps the wizard's result with the picked
 * id. Deleting closes the form at once, while the retroactive check box on the last page stays
 * checked only after the user confirms it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    /// <summary>
    /// Wizard for changing (or deleting) a stored company: the company wizard's pages, after a first
    /// page that picks the company. Callers read CompanyInfo and Retroactive only when Completed is
    /// true.
    /// </summary>
    public class ModifyCompanyForm : CreateCompanyForm
    {
        /// <summary>
        /// Built once in the constructor and never refreshed, so later edits or deletes elsewhere
        /// are not seen while the form is open.
        /// </summary>
        private Dictionary<int, CompanyInfo> mCompanies;
        private int mSelectedCompany;           // id of the picked company, -1 for none
        private TabPage mCompaniesTab;
        private Label mCompaniesLbl;
        private ListBox mCompaniesListBox;
        private Button mDeleteBtn;
        private CheckBox mRetroactiveChk;

        public ModifyCompanyForm()
        {
            InitializeComponent();
            mSelectedCompany = -1;
            mCompanies = new Dictionary<int, CompanyInfo>();
            foreach (CompanyInfo c in DatabaseManager.Instance.GetAllCompanies())
            {
                // Dictionary.Add throws on a repeated id, so every id returned must be distinct.
                mCompanies.Add(c.Id, c);
                // The item shows the name and carries the id that the selection handler uses as
                // the dictionary key.
                mCompaniesListBox.Items.Add(new MatchingResult(c.Id, c.Name));
            }
            // The first company is picked from the start, so Next always has a company to change
            if (mCompaniesListBox.Items.Count > 0)
                mCompaniesListBox.SelectedIndex = 0;
            ActiveControl = mCompaniesListBox;
        }

        public bool Retroactive
        {
            get { return mRetroactiveChk.Checked; }
        }

        /// <summary>
        /// The details are those of a new company, for the one picked on the first page.
        /// </summary>
        protected override void finish()
        {
            base.finish();
            // Set after the base call so the result carries the picked company's id; it stays -1
            // when the list was empty.
            CompanyInfo.Id = mSelectedCompany;
        }

        private void mCompaniesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDeleteBtn.Enabled = mCompaniesListBox.SelectedItem != null;
            // The selection is null when the list is empty or cleared, leaving nothing to load or
            // delete.
            if (mCompaniesListBox.SelectedItem == null)
            {
                mSelectedCompany = -1;
                return;
            }
            mSelectedCompany = ((MatchingResult)mCompaniesListBox.SelectedItem).mID;
            // The key is always present, because every list item was added from this same
            // dictionary.
            CompanyInfo info = mCompanies[mSelectedCompany];
            mCompanyNameTxt.Text = info.Name;
            mAddress1Txt.Text = info.Address1;
            mAddress2Txt.Text = info.Address2;
            mCityTxt.Text = info.City;
            mStateTxt.Text = info.State;
            mZipTxt.Text = info.Zip;
            mPhoneTxt.Text = info.Phone;
            mFax1Txt.Text = info.Fax1;
            mFax1ContactTxt.Text = info.Fax1Contact;
            mFax2Txt.Text = info.Fax2;
            mFax2ContactTxt.Text = info.Fax2Contact;
            mExtraInfoTxt.Text = info.ExtraInfo;
            mBottomTxt.Text = info.Bottom;

            // The stored logo stays unless the user browses for another or clears it
            CompanyInfo logo = DatabaseManager.Instance.GetCompanyLogo(mSelectedCompany);
            mLogoHash = logo.LogoHash;
            mLogoType = logo.LogoType;
            mLogoData = logo.LogoBin;
            mLogoThumbnail.Image = string.IsNullOrEmpty(logo.LogoHash) ? null : ImageUtil.GetImage(logo);
            mLogoThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            mClearLogoBtn.Enabled = mLogoThumbnail.Image != null;
        }

        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            // The button is enabled only while an entry is selected, so mSelectedCompany is a
            // valid key here.
            DialogResult res = MessageBox.Show(this, "Permanently delete the company " + mCompanies[mSelectedCompany].Name + "?",
                "Confirm Delete", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                DatabaseManager.Instance.DeleteCompany(mSelectedCompany);
                // Closes as cancelled: there is nothing left to modify
                Close();
            }
        }

        private void mRetroactiveChk_CheckedChanged(object sender, EventArgs e)
        {
            if (mRetroactiveChk.Checked)
            {
                DialogResult res = MessageBox.Show(this, "Checking this box will cause all Quotes/Orders/Consignment Orders to reflect these changes.", "Are you sure?", MessageBoxButtons.OKCancel);
                if (res == DialogResult.Cancel)
                {
                    // Clearing the box raises this handler again, but with Checked false it does
                    // nothing, so the prompt does not loop.
                    mRetroactiveChk.Checked = false;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This uses the inherited mTabs and mFinishedTab, which already exist because the base
        /// constructor runs before this one.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCompaniesTab = new System.Windows.Forms.TabPage();
            this.mCompaniesLbl = new System.Windows.Forms.Label();
            this.mCompaniesListBox = new System.Windows.Forms.ListBox();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mRetroactiveChk = new System.Windows.Forms.CheckBox();
            this.mCompaniesTab.SuspendLayout();
            this.mFinishedTab.SuspendLayout();
            this.mTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCompaniesTab
            // 
            this.mCompaniesTab.Controls.Add(this.mCompaniesLbl);
            this.mCompaniesTab.Controls.Add(this.mCompaniesListBox);
            this.mCompaniesTab.Controls.Add(this.mDeleteBtn);
            this.mCompaniesTab.Name = "mCompaniesTab";
            this.mCompaniesTab.Padding = new System.Windows.Forms.Padding(3);
            this.mCompaniesTab.Size = new System.Drawing.Size(552, 246);
            this.mCompaniesTab.Text = "tabPage1";
            this.mCompaniesTab.UseVisualStyleBackColor = true;
            // 
            // mCompaniesLbl
            // 
            this.mCompaniesLbl.AutoSize = true;
            this.mCompaniesLbl.Location = new System.Drawing.Point(6, 22);
            this.mCompaniesLbl.Name = "mCompaniesLbl";
            this.mCompaniesLbl.Size = new System.Drawing.Size(180, 13);
            this.mCompaniesLbl.TabIndex = 0;
            this.mCompaniesLbl.Text = "Please choose a company to modify:";
            // 
            // mCompaniesListBox
            // 
            this.mCompaniesListBox.FormattingEnabled = true;
            this.mCompaniesListBox.Location = new System.Drawing.Point(135, 52);
            this.mCompaniesListBox.Name = "mCompaniesListBox";
            this.mCompaniesListBox.Size = new System.Drawing.Size(288, 160);
            this.mCompaniesListBox.TabIndex = 1;
            this.mCompaniesListBox.SelectedIndexChanged += new System.EventHandler(this.mCompaniesListBox_SelectedIndexChanged);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Enabled = false;
            this.mDeleteBtn.Location = new System.Drawing.Point(429, 52);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(75, 23);
            this.mDeleteBtn.TabIndex = 2;
            this.mDeleteBtn.Text = "&Delete";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mRetroactiveChk
            // 
            this.mRetroactiveChk.AutoSize = true;
            this.mRetroactiveChk.Location = new System.Drawing.Point(35, 51);
            this.mRetroactiveChk.Name = "mRetroactiveChk";
            this.mRetroactiveChk.Size = new System.Drawing.Size(151, 17);
            this.mRetroactiveChk.TabIndex = 2;
            this.mRetroactiveChk.Text = "Perform retroactive update";
            this.mRetroactiveChk.UseVisualStyleBackColor = true;
            this.mRetroactiveChk.CheckedChanged += new System.EventHandler(this.mRetroactiveChk_CheckedChanged);
            // 
            // mFinishedTab
            // 
            this.mFinishedTab.Controls.Add(this.mRetroactiveChk);
            this.label17.Text = "Click 'Finish' to save your changes.";
            // 
            // mTabs
            // 
            this.mTabs.TabPages.Insert(0, this.mCompaniesTab);
            this.mTabs.SelectedIndex = 0;
            // 
            // ModifyCompanyForm
            // 
            this.Name = "ModifyCompanyForm";
            this.Text = "Modify Company";
            this.mCompaniesTab.ResumeLayout(false);
            this.mCompaniesTab.PerformLayout();
            this.mFinishedTab.ResumeLayout(false);
            this.mFinishedTab.PerformLayout();
            this.mTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
