/*
 * A multi-page wizard dialog that collects a salesperson's name, email, phone, fax and reference
 * prefix. Next and Back move between tab pages and call InitTabPage to reset the button states.
 * Next on the last page calls finish, which copies the text boxes into a new SalesmanInfo and
 * closes the form. Callers read Completed and SalesmanInfo after the form closes. Editing the name
 * regenerates the prefix.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys {
    public partial class CreateSalesmanForm : System.Windows.Forms.Form {
        private bool mComplete;
        private SalesmanInfo mSalesmanInfo;

        public CreateSalesmanForm() {
            InitializeComponent();
            mComplete = false;

            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);

            mTabs.SelectedIndex = 0;
            // Shows the first page with Back disabled and Next labelled for the current page.
            InitTabPage();
            mSalesNameTxt.MaxLength = SalesmanInfo.NAME_LENGTH;
            mSalesEmailTxt.MaxLength = SalesmanInfo.EMAIL_LENGTH;
            mSalesPhoneTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
            mSalesFaxTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
            mPrefixTxt.MaxLength = SalesmanInfo.PREFIX_LENGTH;

            // The window has no handle yet, so Focus would not take
            ActiveControl = mSalesNameTxt;
        }

        private void mNextBtn_Click(object sender, System.EventArgs e) {
            if (mTabs.SelectedIndex < (mTabs.TabCount - 1)) {
                // The guard already keeps the index below the last page, so the clamp only keeps
                // it within 0..TabCount-1.
                mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount - 1, mTabs.SelectedIndex + 1));
                InitTabPage();
            } else {
                // On the last page Next acts as Finish, which is the only path that sets mComplete
                // to true.
                finish();
            }
        }

        private void finish() {
            mComplete = true;
            // Each call builds a fresh object. The text is copied as typed, with no trimming or
            // validation beyond the Next-button rule.
            mSalesmanInfo = new SalesmanInfo();

            mSalesmanInfo.Name = mSalesNameTxt.Text;
            mSalesmanInfo.Email = mSalesEmailTxt.Text;
            mSalesmanInfo.Phone = mSalesPhoneTxt.Text;
            mSalesmanInfo.Fax = mSalesFaxTxt.Text;
            mSalesmanInfo.Prefix = mPrefixTxt.Text;

            Close();
        }

        private void mBackBtn_Click(object sender, System.EventArgs e) {
            mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount - 1, mTabs.SelectedIndex - 1));
            InitTabPage();
        }
        
        private void InitTabPage() {
            mBackBtn.Enabled = mTabs.SelectedIndex > 0;

            mNextBtn.Enabled = true;
            // On the contact page Next stays disabled until both the name and the prefix are
            // non-empty. On every other page Next is always enabled.
            if (mTabs.SelectedTab == mContactInfoTab)
                mNextBtn.Enabled = !string.IsNullOrEmpty(mSalesNameTxt.Text) && !string.IsNullOrEmpty(mPrefixTxt.Text);

            if (mTabs.SelectedTab == mFinishedTab)
                mNextBtn.Text = "&Finish";
            else
                mNextBtn.Text = "&Next";
        }

        private void mSalesNameTxt_TextChanged(object sender, System.EventArgs e) {
            mNextBtn.Enabled = !string.IsNullOrEmpty(mSalesNameTxt.Text) && !string.IsNullOrEmpty(mPrefixTxt.Text);

            // Splitting on spaces and tabs with empty entries removed means a whitespace-only name
            // yields no parts, which writes an empty prefix and disables Next.
            if (!string.IsNullOrEmpty(mSalesNameTxt.Text)) {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                string[] parts = mSalesNameTxt.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // One word gives its first PREFIX_LENGTH characters. Several words give their
                // initials, so "john q smith" becomes "JQS".
                if (parts.Length == 1) {
                    builder = new System.Text.StringBuilder(parts[0].Substring(0, Math.Min(SalesmanInfo.PREFIX_LENGTH, parts[0].Length)));
                } else {
                    for (int i = 0; i < parts.Length; i++) {
                        builder.Append(parts[i][0]);
                    }
                }
                
                string prefix = builder.ToString().ToUpper();
                // Any prefix typed by hand is overwritten. Setting Text also raises
                // mPrefixTxt_TextChanged, which re-checks Next.
                mPrefixTxt.Text = prefix;
            }
        }

        private void mPrefixTxt_TextChanged(object sender, System.EventArgs e) {
            mNextBtn.Enabled = !string.IsNullOrEmpty(mSalesNameTxt.Text) && !string.IsNullOrEmpty(mPrefixTxt.Text);
        }

        public bool Completed {
            get { return mComplete; }
        }

        private void mCancelBtn_Click(object sender, System.EventArgs e) {
            DialogResult res = MessageBox.Show("Are you sure you want to cancel?", 
                                               "Confirm Cancel", 
                                               MessageBoxButtons.YesNo);

            // Only Yes closes the form. Completed stays false and SalesmanInfo stays null unless
            // finish ran earlier.
            if (res == System.Windows.Forms.DialogResult.Yes) {
                mComplete = false;
                Close();
            }
        }

        /// <summary>
        /// Returns null until finish has run.
        /// </summary>
        public SalesmanInfo SalesmanInfo {
            get { return mSalesmanInfo; }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            MessageBox.Show(this, "This will be appended to Reference Numbers to identify which salesperson created them.");
        }
    }
}
