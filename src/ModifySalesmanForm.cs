/*
 * Runs a three-tab wizard for editing an existing salesman: pick one from a list, edit contact
 * fields and prefix, then confirm. Next and Back move between tabs, and InitTabPage re-derives
 * button state after each move. On the last tab Next runs finish, which copies the text boxes into
 * a new SalesmanInfo keyed by the selected id and closes the form. Callers read Completed,
 * SalesmanInfo and Retroactive after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using QuoteSys.Helper_Classes;

namespace QuoteSys
{
	public partial class ModifySalesmanForm : Form
    {
		#region Members
		/// <summary>
		/// Becomes true only in finish; Cancel and closing the window leave it false.
		/// </summary>
		private bool mComplete;
		private SalesmanInfo mSalesmanInfo;
		private Dictionary<int, SalesmanInfo> mSalesmen;
		/// <summary>
		/// Holds -1 while nothing is selected.
		/// </summary>
		private int mSelectedSalesman;
		#endregion

		#region Constructors
		public ModifySalesmanForm()
		{
			InitializeComponent();
			mComplete = false;
			mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);
			mTabs.SelectedIndex = 0;
			mSalesNameTxt.MaxLength = SalesmanInfo.NAME_LENGTH;
			mSalesEmailTxt.MaxLength = SalesmanInfo.EMAIL_LENGTH;
			mSalesPhoneTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
			mSalesFaxTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
			mPrefixTxt.MaxLength = SalesmanInfo.PREFIX_LENGTH;
			mSalesmen = new Dictionary<int, SalesmanInfo>();
			mSelectedSalesman = -1;

			InitAvailableSalesmen();

			ActiveControl = mSalesmenListBox;
		}
        #endregion

        #region Initialization
		private void InitAvailableSalesmen()
		{
			List<SalesmanInfo> salesmen = DatabaseManager.Instance.GetAllSalesmen();

			mSalesmenListBox.Items.Clear();
			mSalesmen.Clear();

			foreach (SalesmanInfo s in salesmen)
			{
				mSalesmenListBox.Items.Add(new MatchingResult(s.Id, s.Name));
				// Dictionary.Add throws if two salesmen share an Id.
				mSalesmen.Add(s.Id, s);
			}
		}
        #endregion

        #region Events
		private void mNextBtn_Click(object sender, EventArgs e)
		{
			// Steps forward on every tab but the last; on the last tab Next acts as Update and
			// saves.
			if (mTabs.SelectedIndex < mTabs.TabCount - 1)
			{
				mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount - 1, mTabs.SelectedIndex + 1));
				InitTabPage();
			}
			else
			{
				finish();
			}
		}

		private void finish()
		{
			mComplete = true;
			mSalesmanInfo = new SalesmanInfo();
			mSalesmanInfo.Name = mSalesNameTxt.Text;
			mSalesmanInfo.Email = mSalesEmailTxt.Text;
			mSalesmanInfo.Phone = mSalesPhoneTxt.Text;
			mSalesmanInfo.Fax = mSalesFaxTxt.Text;
			mSalesmanInfo.Prefix = mPrefixTxt.Text;
			mSalesmanInfo.Id = mSelectedSalesman;
			Close();
		}

		private void mBackBtn_Click(object sender, EventArgs e)
		{
			mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount - 1, mTabs.SelectedIndex - 1));
			InitTabPage();
		}

		private void InitTabPage()
		{
			mBackBtn.Enabled = mTabs.SelectedIndex > 0;
			mNextBtn.Enabled = true;
            // The welcome tab needs a selection and the contact tab needs a name. The prefix is
            // checked only by the two TextChanged handlers.
            if ((mTabs.SelectedTab == mWelcomeTab && mSalesmenListBox.SelectedItem == null) || (mTabs.SelectedTab == mContactInfoTab && string.IsNullOrEmpty(mSalesNameTxt.Text)))
            {
                mNextBtn.Enabled = false;
            }
			if (mTabs.SelectedTab == mFinishedTab)
			{
				mNextBtn.Text = "&Update";
			}
			else
			{
				mNextBtn.Text = "&Next";
			}
		}

		/// <summary>
		/// Every name edit regenerates the prefix and overwrites any hand-typed one. "ann b lee"
		/// gives "ABL", and a single word gives its first PREFIX_LENGTH characters, uppercased.
		/// </summary>
		private void mSalesNameTxt_TextChanged(object sender, EventArgs e)
		{
			mNextBtn.Enabled = !string.IsNullOrEmpty(mSalesNameTxt.Text) && !string.IsNullOrEmpty(mPrefixTxt.Text);
			if (!string.IsNullOrEmpty(mSalesNameTxt.Text))
			{
				string initials = "";
				string[] names = mSalesNameTxt.Text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (names.Length == 1)
				{
					// Single word ... add first 18 chars, or if there are only 18, just add them all
					initials = names[0].Substring(0, Math.Min(SalesmanInfo.PREFIX_LENGTH, names[0].Length));
				}
				else
				{
					// Multiple words ... add first char of each word
					for (int i = 0; i < names.Length; ++i)
					{
						initials += names[i][0];
					}
				}
				initials = initials.ToUpper();
				mPrefixTxt.Text = initials;
			}
		}

		private void mPrefixTxt_TextChanged(object sender, EventArgs e)
		{
			mNextBtn.Enabled = !string.IsNullOrEmpty(mSalesNameTxt.Text) && !string.IsNullOrEmpty(mPrefixTxt.Text);
		}
        #endregion

        #region Properties
		public bool Completed
		{
			get { return mComplete; }
		}
		#endregion

		private void mCancelBtn_Click(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show("Are you sure you want to cancel?", "Confirm Cancel", MessageBoxButtons.YesNo);
			if (res == DialogResult.Yes)
			{
				mComplete = false;
				Close();
			}
		}

		public SalesmanInfo SalesmanInfo
		{
			get { return mSalesmanInfo; }
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show(this, "This will be appended to Reference Numbers to identify which salesperson created them.");
		}

		/// <summary>
		/// Setting the name fires mSalesNameTxt_TextChanged, which writes a generated prefix. The
		/// stored prefix must be assigned after the name so that it wins.
		/// </summary>
		private void mSalesmenListBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if (mSalesmenListBox.SelectedItem == null)
			{
				mNextBtn.Enabled = false;
				mSelectedSalesman = -1;
			}
            else
            {
                mNextBtn.Enabled = true;
			    mSelectedSalesman = ((MatchingResult)mSalesmenListBox.SelectedItem).mID;
			    SalesmanInfo info = mSalesmen[mSelectedSalesman];
			    mSalesNameTxt.Text = info.Name;
			    mSalesEmailTxt.Text = info.Email;
			    mSalesPhoneTxt.Text = info.Phone;
			    mSalesFaxTxt.Text = info.Fax;
			    mPrefixTxt.Text = info.Prefix;
            }
		}

		private void mRetroactiveChk_CheckedChanged(object sender, EventArgs e)
		{
			if (mRetroactiveChk.Checked)
			{
				DialogResult res = MessageBox.Show(this, "Checking this box will cause all Quotes/Orders/Consignment Orders to reflect these changes.", "Are you sure?", MessageBoxButtons.OKCancel);
				if (res == DialogResult.Cancel)
				{
					// Unchecking re-enters this handler with Checked false, so no second prompt
					// appears.
					mRetroactiveChk.Checked = false;
				}
			}
		}

		/// <summary>
		/// Reads the checkbox live, so it reflects the final state only after the form closes.
		/// </summary>
		public bool Retroactive
		{
			get { return mRetroactiveChk.Checked; }
		}
    }
}
