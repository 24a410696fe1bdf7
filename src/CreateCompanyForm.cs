/*
 * Runs a four-page wizard that collects a new company's details and logo, then builds a
 * CompanyInfo from them. Next and Back step through the pages, and InitTabPage resets the buttons
 * after each move. Next stays disabled on the first page until a company name is typed. The logo
 * is read from a file, shrunk and re-encoded if it is too large, and kept as bytes with its type
 * and hash. Finish copies every field into a new CompanyInfo and closes the form, so callers read
 * Completed and CompanyInfo only after it has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuoteSys
{
	/// <summary>
	/// Wizard for entering the details of a new company.
	/// </summary>
	public class CreateCompanyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only finish sets this to true. Cancel, or closing the window any other way, leaves it
		/// false.
		/// </summary>
		private bool mComplete;					// flag to tell if user completed form or hit cancel
		/// <summary>
		/// Stays null until finish runs, so callers should check Completed before using the
		/// CompanyInfo property.
		/// </summary>
		private CompanyInfo mCompanyInfo;		// CompanyInfo object loaded with data from form
		/// <summary>
		/// mLogoHash, mLogoType and mLogoData are null until a logo is browsed for. Clear and a
		/// failed load set them to "", "" and null instead, and finish passes them on either way.
		/// </summary>
		protected string mLogoHash;				// hash code of logo
		protected string mLogoType;				// image type of logo (BMP, JPG, etc)
		protected byte[] mLogoData;				// binary data of logo
		private System.Windows.Forms.Button mNextBtn;
		private System.Windows.Forms.Button mCancelBtn;
		private System.Windows.Forms.Button mBackBtn;
		protected System.Windows.Forms.TabPage mFinishedTab;
		protected System.Windows.Forms.Label label17;
		private System.Windows.Forms.TabPage mLogoTab;
		protected System.Windows.Forms.Button mClearLogoBtn;
		private System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.PictureBox mLogoThumbnail;
		private System.Windows.Forms.Button mLogoBrowseBtn;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TabPage mCompanyInfo2Tab;
		protected System.Windows.Forms.TextBox mExtraInfoTxt;
		protected System.Windows.Forms.TextBox mFax2ContactTxt;
		protected System.Windows.Forms.TextBox mFax2Txt;
		protected System.Windows.Forms.TextBox mFax1ContactTxt;
		protected System.Windows.Forms.TextBox mFax1Txt;
		protected System.Windows.Forms.TextBox mPhoneTxt;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage mCompanyInfo1Tab;
		private System.Windows.Forms.Label label9;
		protected System.Windows.Forms.TextBox mZipTxt;
		protected System.Windows.Forms.TextBox mStateTxt;
		protected System.Windows.Forms.TextBox mCityTxt;
		protected System.Windows.Forms.TextBox mAddress2Txt;
		protected System.Windows.Forms.TextBox mAddress1Txt;
		protected System.Windows.Forms.TextBox mCompanyNameTxt;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		protected System.Windows.Forms.TabControl mTabs;
		private System.Windows.Forms.LinkLabel linkLabel2;
		protected System.Windows.Forms.TextBox mBottomTxt;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CreateCompanyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mComplete = false;

			// The control starts at y 5, and its pages sit 25 pixels below its top. Moving it up
			// 30 to y -25 puts the page area at the form's top edge and lifts the button row of
			// tabs above it, so Next and Back are the only way to change pages.
			mTabs.Location = new Point(mTabs.Location.X, mTabs.Location.Y - 30);
			mTabs.SelectedIndex = 0;
			// On the first page this disables Back, and it disables Next while the name box is
			// still empty.
			InitTabPage();

			// Restrict lengths
			mCompanyNameTxt.MaxLength = CompanyInfo.NAME_LENGTH;
			mAddress1Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
			mAddress2Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
			mCityTxt.MaxLength = CompanyInfo.CITY_LENGTH;
			mStateTxt.MaxLength = CompanyInfo.STATE_LENGTH;
			mZipTxt.MaxLength = CompanyInfo.ZIP_LENGTH;
			mPhoneTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
			mFax1Txt.MaxLength = CompanyInfo.PHONE_LENGTH;
			mFax1ContactTxt.MaxLength = CompanyInfo.FAX_CONTACT_LENGTH;
			mFax2Txt.MaxLength = CompanyInfo.PHONE_LENGTH;
			mFax2ContactTxt.MaxLength = CompanyInfo.FAX_CONTACT_LENGTH;
			mExtraInfoTxt.MaxLength = CompanyInfo.EXTRA_LENGTH;
			mBottomTxt.MaxLength = CompanyInfo.BOTTOM_TEXT_LENGTH;

			// defaults (the window has no handle yet, so Focus would not take)
			ActiveControl = mCompanyNameTxt;
		}

		private void mNextBtn_Click(object sender, System.EventArgs e)
		{
			// With four pages the last index is 3, so Next on pages 0 to 2 moves forward and Next
			// on the Finished page calls finish.
			if (mTabs.SelectedIndex < mTabs.TabCount -1)
			{
				// The clamp keeps the index within 0 to TabCount-1. For example, page 1 becomes
				// page 2.
				mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount-1, mTabs.SelectedIndex + 1));
				InitTabPage();
			}
			else
			{
				finish();
			}
		}


		/// <summary>
		/// Virtual so a derived form can change what Finish builds. It reads the text boxes
		/// directly, so a page never visited still contributes its default text, such as the
		/// footnote greeting.
		/// </summary>
		protected virtual void finish()
		{
			mComplete = true;
			mCompanyInfo = new CompanyInfo();
			mCompanyInfo.Name = mCompanyNameTxt.Text;
			mCompanyInfo.Address1 = mAddress1Txt.Text;
			mCompanyInfo.Address2 = mAddress2Txt.Text;
			mCompanyInfo.City = mCityTxt.Text;
			mCompanyInfo.State = mStateTxt.Text;
			mCompanyInfo.Zip = mZipTxt.Text;
			mCompanyInfo.Phone = mPhoneTxt.Text;
			mCompanyInfo.Fax1 = mFax1Txt.Text;
			mCompanyInfo.Fax1Contact = mFax1ContactTxt.Text;
			mCompanyInfo.Fax2 = mFax2Txt.Text;
			mCompanyInfo.Fax2Contact = mFax2ContactTxt.Text;
			mCompanyInfo.LogoHash = mLogoHash;
			mCompanyInfo.LogoType = mLogoType;
			mCompanyInfo.LogoBin = mLogoData;
			mCompanyInfo.ExtraInfo = mExtraInfoTxt.Text;
			mCompanyInfo.Bottom = mBottomTxt.Text;
			Close();
		}

		private void mBackBtn_Click(object sender, System.EventArgs e)
		{
			// At index 0 the clamp keeps the index at 0, though Back is disabled there anyway.
			mTabs.SelectedIndex = Math.Max(0, Math.Min(mTabs.TabCount-1, mTabs.SelectedIndex - 1));
			InitTabPage();
		}

		private void InitTabPage()
		{
			mBackBtn.Enabled = (mTabs.SelectedIndex > 0);
			mNextBtn.Enabled = true;

			// The name is checked again on each page change, because the user may have gone Back
			// and cleared it.
			if (mTabs.SelectedTab == mCompanyInfo1Tab)
				mNextBtn.Enabled = !string.IsNullOrEmpty(mCompanyNameTxt.Text);
			else if (mTabs.SelectedTab == mLogoTab)
				mNextBtn.Focus();
			
			// mNextBtn is also the form's AcceptButton, so pressing Enter on the last page
			// finishes the wizard as well.
			if (mTabs.SelectedTab == mFinishedTab)
				mNextBtn.Text = "&Finish";
			else
				mNextBtn.Text = "&Next";
		}


		private void mCompanyNameTxt_TextChanged(object sender, System.EventArgs e)
		{
			// Fires only when the name box changes, and that box exists only on the first page, so
			// the Next state of other pages is left alone.
			mNextBtn.Enabled = !string.IsNullOrEmpty(mCompanyNameTxt.Text);
		}

		public bool Completed
		{
			get{return mComplete;}
		}

		private void mCancelBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show("Are you sure you want to cancel?", "Confirm Cancel", MessageBoxButtons.YesNo);
			// Answering No keeps the wizard open with everything entered so far.
			if (result == DialogResult.Yes)
			{
				mComplete = false;
				Close();
			}

		}

		/// <summary>
		/// The property shares its type's name, but CompanyInfo.NAME_LENGTH and other static uses
		/// in this class still resolve to the type, by the C# rule for a member named like its
		/// type.
		/// </summary>
		public CompanyInfo CompanyInfo
		{
			get{return mCompanyInfo;}
		}

		private void mLogoBrowseBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.CheckFileExists = true;
			// The filter text names three formats, but the pattern also accepts PNG and TIF.
			dlg.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF;*.PNG;*.TIF|All files (*.*)|*.*";
			dlg.FilterIndex = 0 ;
			dlg.RestoreDirectory = false ;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					// Load data for new logo
					byte[] logoData = Helper_Classes.ImageUtil.GetByteArray(dlg.FileName);
					Image logoImg = Helper_Classes.ImageUtil.GetImage(logoData);
					// RawFormat reflects the decoded file's format, so an image that is not
					// resized keeps its original type.
					string logoType = CompanyInfo.GetLogoType(logoImg.RawFormat);
					// A logo larger than the limit in either dimension is resized, for example one
					// too wide but within the height limit.
					if (logoImg.Width > CompanyInfo.LOGO_MAX_WIDTH || logoImg.Height > CompanyInfo.LOGO_MAX_HEIGHT)
					{
						// resize the logo to a more manageable size
						Image original = logoImg;
						logoImg = Helper_Classes.ImageUtil.ResizeImageToScale(logoImg, CompanyInfo.LOGO_MAX_WIDTH, CompanyInfo.LOGO_MAX_HEIGHT);
						// The resize returns a new image, so the original decoded image is no
						// longer needed.
						original.Dispose();
						// The resized bitmap is what is stored, as a BMP.
						logoType = Helper_Classes.ImageUtil.RESIZED_IMG_TYPE;
						// The bytes are re-encoded from the resized image, so the stored data
						// matches the BMP type instead of the source file.
						System.IO.MemoryStream resized = new System.IO.MemoryStream();
						logoImg.Save(resized, System.Drawing.Imaging.ImageFormat.Bmp);
						logoData = resized.ToArray();
					}
					// update UI
					if (mLogoThumbnail.Image != null)
						mLogoThumbnail.Image.Dispose();
					mLogoThumbnail.Image = logoImg;
					mLogoThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
					mLogoType = logoType;
					mLogoData = logoData;
					// The hash is taken from the bytes assigned just above, so it always matches
					// mLogoData.
					mLogoHash = CompanyInfo.CalculateLogoHash(mLogoData);
					mClearLogoBtn.Enabled = true;
				}
				catch
				{
					// Any failure while reading, decoding or resizing also discards a logo loaded
					// earlier, leaving the same empty state that Clear produces.
					MessageBox.Show("An error occurred while opening the image file.  Please verify it is a valid BMP, JPG, GIF, PNG, or TIFF file.");
					mLogoHash = "";
					mLogoType = "";
					mLogoData = null;
					mLogoThumbnail.Image = null;
					mClearLogoBtn.Enabled = false;
				}
			}

		}

		private void mClearLogoBtn_Click(object sender, System.EventArgs e)
		{
			// Resets to the empty-string and null state, not the initial all-null state.
			mLogoHash = "";
			mLogoType = "";
			mLogoData = null;
			if (mLogoThumbnail.Image != null)
				mLogoThumbnail.Image.Dispose();
			mLogoThumbnail.Image = null;
			mClearLogoBtn.Enabled = false;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show(this, 
                "This will be appended to Reference Numbers to identify which salesperson created them.");
		}

		private void linkLabel1_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Explains the Extra Info box; this handler is the one wired to linkLabel1.
			MessageBox.Show(this, 
                "This information will be displayed directly beneath the company address.", "Information");
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Explains the Footnote box that fills CompanyInfo.Bottom.
			MessageBox.Show(this, 
                "This information will be displayed at the bottom of the form.  You can\r\ninclude a disclaimer, thank you note, signature line, etc.", "Information");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when called through Dispose, not from a finalizer, so managed
			// components are released only then.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mBackBtn = new System.Windows.Forms.Button();
            this.mFinishedTab = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.mLogoTab = new System.Windows.Forms.TabPage();
            this.mClearLogoBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mLogoThumbnail = new System.Windows.Forms.PictureBox();
            this.mLogoBrowseBtn = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.mCompanyInfo2Tab = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.mBottomTxt = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.mExtraInfoTxt = new System.Windows.Forms.TextBox();
            this.mFax2ContactTxt = new System.Windows.Forms.TextBox();
            this.mFax2Txt = new System.Windows.Forms.TextBox();
            this.mFax1ContactTxt = new System.Windows.Forms.TextBox();
            this.mFax1Txt = new System.Windows.Forms.TextBox();
            this.mPhoneTxt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.mCompanyInfo1Tab = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.mZipTxt = new System.Windows.Forms.TextBox();
            this.mStateTxt = new System.Windows.Forms.TextBox();
            this.mCityTxt = new System.Windows.Forms.TextBox();
            this.mAddress2Txt = new System.Windows.Forms.TextBox();
            this.mAddress1Txt = new System.Windows.Forms.TextBox();
            this.mCompanyNameTxt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mTabs = new System.Windows.Forms.TabControl();
            this.mFinishedTab.SuspendLayout();
            this.mLogoTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLogoThumbnail)).BeginInit();
            this.mCompanyInfo2Tab.SuspendLayout();
            this.mCompanyInfo1Tab.SuspendLayout();
            this.mTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNextBtn
            // 
            this.mNextBtn.Location = new System.Drawing.Point(420, 275);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 0;
            this.mNextBtn.Text = "&Next";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Location = new System.Drawing.Point(501, 275);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 1;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mBackBtn
            // 
            this.mBackBtn.Enabled = false;
            this.mBackBtn.Location = new System.Drawing.Point(16, 275);
            this.mBackBtn.Name = "mBackBtn";
            this.mBackBtn.Size = new System.Drawing.Size(75, 23);
            this.mBackBtn.TabIndex = 2;
            this.mBackBtn.Text = "&Back";
            this.mBackBtn.UseVisualStyleBackColor = true;
            this.mBackBtn.Click += new System.EventHandler(this.mBackBtn_Click);
            // 
            // mFinishedTab
            // 
            this.mFinishedTab.Controls.Add(this.label17);
            this.mFinishedTab.Location = new System.Drawing.Point(4, 25);
            this.mFinishedTab.Name = "mFinishedTab";
            this.mFinishedTab.Padding = new System.Windows.Forms.Padding(3);
            this.mFinishedTab.Size = new System.Drawing.Size(552, 246);
            this.mFinishedTab.TabIndex = 5;
            this.mFinishedTab.Text = "tabPage6";
            this.mFinishedTab.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(176, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Click \'Finish\' to create the company.";
            // 
            // mLogoTab
            // 
            this.mLogoTab.Controls.Add(this.mClearLogoBtn);
            this.mLogoTab.Controls.Add(this.groupBox1);
            this.mLogoTab.Controls.Add(this.mLogoBrowseBtn);
            this.mLogoTab.Controls.Add(this.label16);
            this.mLogoTab.Location = new System.Drawing.Point(4, 25);
            this.mLogoTab.Name = "mLogoTab";
            this.mLogoTab.Padding = new System.Windows.Forms.Padding(3);
            this.mLogoTab.Size = new System.Drawing.Size(552, 246);
            this.mLogoTab.TabIndex = 3;
            this.mLogoTab.Text = "tabPage4";
            this.mLogoTab.UseVisualStyleBackColor = true;
            // 
            // mClearLogoBtn
            // 
            this.mClearLogoBtn.Enabled = false;
            this.mClearLogoBtn.Location = new System.Drawing.Point(49, 81);
            this.mClearLogoBtn.Name = "mClearLogoBtn";
            this.mClearLogoBtn.Size = new System.Drawing.Size(75, 23);
            this.mClearLogoBtn.TabIndex = 4;
            this.mClearLogoBtn.Text = "C&lear";
            this.mClearLogoBtn.UseVisualStyleBackColor = true;
            this.mClearLogoBtn.Click += new System.EventHandler(this.mClearLogoBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mLogoThumbnail);
            this.groupBox1.Location = new System.Drawing.Point(142, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(196, 159);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // mLogoThumbnail
            // 
            this.mLogoThumbnail.Location = new System.Drawing.Point(32, 18);
            this.mLogoThumbnail.Name = "mLogoThumbnail";
            this.mLogoThumbnail.Size = new System.Drawing.Size(135, 135);
            this.mLogoThumbnail.TabIndex = 0;
            this.mLogoThumbnail.TabStop = false;
            // 
            // mLogoBrowseBtn
            // 
            this.mLogoBrowseBtn.Location = new System.Drawing.Point(49, 52);
            this.mLogoBrowseBtn.Name = "mLogoBrowseBtn";
            this.mLogoBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.mLogoBrowseBtn.TabIndex = 2;
            this.mLogoBrowseBtn.Text = "B&rowse";
            this.mLogoBrowseBtn.UseVisualStyleBackColor = true;
            this.mLogoBrowseBtn.Click += new System.EventHandler(this.mLogoBrowseBtn_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Company Logo";
            // 
            // mCompanyInfo2Tab
            // 
            this.mCompanyInfo2Tab.Controls.Add(this.label26);
            this.mCompanyInfo2Tab.Controls.Add(this.label1);
            this.mCompanyInfo2Tab.Controls.Add(this.linkLabel2);
            this.mCompanyInfo2Tab.Controls.Add(this.mBottomTxt);
            this.mCompanyInfo2Tab.Controls.Add(this.linkLabel1);
            this.mCompanyInfo2Tab.Controls.Add(this.mExtraInfoTxt);
            this.mCompanyInfo2Tab.Controls.Add(this.mFax2ContactTxt);
            this.mCompanyInfo2Tab.Controls.Add(this.mFax2Txt);
            this.mCompanyInfo2Tab.Controls.Add(this.mFax1ContactTxt);
            this.mCompanyInfo2Tab.Controls.Add(this.mFax1Txt);
            this.mCompanyInfo2Tab.Controls.Add(this.mPhoneTxt);
            this.mCompanyInfo2Tab.Controls.Add(this.label15);
            this.mCompanyInfo2Tab.Controls.Add(this.label14);
            this.mCompanyInfo2Tab.Controls.Add(this.label13);
            this.mCompanyInfo2Tab.Controls.Add(this.label12);
            this.mCompanyInfo2Tab.Controls.Add(this.label11);
            this.mCompanyInfo2Tab.Controls.Add(this.label10);
            this.mCompanyInfo2Tab.Location = new System.Drawing.Point(4, 25);
            this.mCompanyInfo2Tab.Name = "mCompanyInfo2Tab";
            this.mCompanyInfo2Tab.Padding = new System.Windows.Forms.Padding(3);
            this.mCompanyInfo2Tab.Size = new System.Drawing.Size(552, 246);
            this.mCompanyInfo2Tab.TabIndex = 2;
            this.mCompanyInfo2Tab.Text = "tabPage3";
            this.mCompanyInfo2Tab.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(135, 179);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 25;
            this.label26.Text = "Footnote";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(135, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Extra Info";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(442, 179);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(65, 13);
            this.linkLabel2.TabIndex = 16;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "What\'s this?";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // mBottomTxt
            // 
            this.mBottomTxt.AcceptsReturn = true;
            this.mBottomTxt.Location = new System.Drawing.Point(198, 176);
            this.mBottomTxt.Multiline = true;
            this.mBottomTxt.Name = "mBottomTxt";
            this.mBottomTxt.Size = new System.Drawing.Size(238, 63);
            this.mBottomTxt.TabIndex = 15;
            this.mBottomTxt.Text = "Thank you for your business!";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(442, 134);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(65, 13);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "What\'s this?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // mExtraInfoTxt
            // 
            this.mExtraInfoTxt.AcceptsReturn = true;
            this.mExtraInfoTxt.Location = new System.Drawing.Point(198, 131);
            this.mExtraInfoTxt.Multiline = true;
            this.mExtraInfoTxt.Name = "mExtraInfoTxt";
            this.mExtraInfoTxt.Size = new System.Drawing.Size(238, 38);
            this.mExtraInfoTxt.TabIndex = 13;
            // 
            // mFax2ContactTxt
            // 
            this.mFax2ContactTxt.Location = new System.Drawing.Point(336, 106);
            this.mFax2ContactTxt.Name = "mFax2ContactTxt";
            this.mFax2ContactTxt.Size = new System.Drawing.Size(100, 20);
            this.mFax2ContactTxt.TabIndex = 10;
            // 
            // mFax2Txt
            // 
            this.mFax2Txt.Location = new System.Drawing.Point(198, 106);
            this.mFax2Txt.Name = "mFax2Txt";
            this.mFax2Txt.Size = new System.Drawing.Size(100, 20);
            this.mFax2Txt.TabIndex = 9;
            // 
            // mFax1ContactTxt
            // 
            this.mFax1ContactTxt.Location = new System.Drawing.Point(336, 80);
            this.mFax1ContactTxt.Name = "mFax1ContactTxt";
            this.mFax1ContactTxt.Size = new System.Drawing.Size(100, 20);
            this.mFax1ContactTxt.TabIndex = 7;
            // 
            // mFax1Txt
            // 
            this.mFax1Txt.Location = new System.Drawing.Point(198, 80);
            this.mFax1Txt.Name = "mFax1Txt";
            this.mFax1Txt.Size = new System.Drawing.Size(100, 20);
            this.mFax1Txt.TabIndex = 5;
            // 
            // mPhoneTxt
            // 
            this.mPhoneTxt.Location = new System.Drawing.Point(198, 54);
            this.mPhoneTxt.Name = "mPhoneTxt";
            this.mPhoneTxt.Size = new System.Drawing.Size(100, 20);
            this.mPhoneTxt.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(304, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Attn";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(135, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Fax 2";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(304, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Attn";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(135, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Fax 1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(135, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Phone";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Basic Information";
            // 
            // mCompanyInfo1Tab
            // 
            this.mCompanyInfo1Tab.Controls.Add(this.label9);
            this.mCompanyInfo1Tab.Controls.Add(this.mZipTxt);
            this.mCompanyInfo1Tab.Controls.Add(this.mStateTxt);
            this.mCompanyInfo1Tab.Controls.Add(this.mCityTxt);
            this.mCompanyInfo1Tab.Controls.Add(this.mAddress2Txt);
            this.mCompanyInfo1Tab.Controls.Add(this.mAddress1Txt);
            this.mCompanyInfo1Tab.Controls.Add(this.mCompanyNameTxt);
            this.mCompanyInfo1Tab.Controls.Add(this.label8);
            this.mCompanyInfo1Tab.Controls.Add(this.label7);
            this.mCompanyInfo1Tab.Controls.Add(this.label6);
            this.mCompanyInfo1Tab.Controls.Add(this.label5);
            this.mCompanyInfo1Tab.Controls.Add(this.label4);
            this.mCompanyInfo1Tab.Controls.Add(this.label3);
            this.mCompanyInfo1Tab.Controls.Add(this.label2);
            this.mCompanyInfo1Tab.Location = new System.Drawing.Point(4, 25);
            this.mCompanyInfo1Tab.Name = "mCompanyInfo1Tab";
            this.mCompanyInfo1Tab.Padding = new System.Windows.Forms.Padding(3);
            this.mCompanyInfo1Tab.Size = new System.Drawing.Size(552, 246);
            this.mCompanyInfo1Tab.TabIndex = 1;
            this.mCompanyInfo1Tab.Text = "tabPage2";
            this.mCompanyInfo1Tab.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(429, 77);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Required";
            // 
            // mZipTxt
            // 
            this.mZipTxt.Location = new System.Drawing.Point(358, 156);
            this.mZipTxt.Name = "mZipTxt";
            this.mZipTxt.Size = new System.Drawing.Size(65, 20);
            this.mZipTxt.TabIndex = 12;
            // 
            // mStateTxt
            // 
            this.mStateTxt.Location = new System.Drawing.Point(279, 156);
            this.mStateTxt.Name = "mStateTxt";
            this.mStateTxt.Size = new System.Drawing.Size(41, 20);
            this.mStateTxt.TabIndex = 10;
            // 
            // mCityTxt
            // 
            this.mCityTxt.Location = new System.Drawing.Point(135, 156);
            this.mCityTxt.Name = "mCityTxt";
            this.mCityTxt.Size = new System.Drawing.Size(100, 20);
            this.mCityTxt.TabIndex = 8;
            // 
            // mAddress2Txt
            // 
            this.mAddress2Txt.Location = new System.Drawing.Point(225, 127);
            this.mAddress2Txt.Name = "mAddress2Txt";
            this.mAddress2Txt.Size = new System.Drawing.Size(198, 20);
            this.mAddress2Txt.TabIndex = 6;
            // 
            // mAddress1Txt
            // 
            this.mAddress1Txt.Location = new System.Drawing.Point(225, 101);
            this.mAddress1Txt.Name = "mAddress1Txt";
            this.mAddress1Txt.Size = new System.Drawing.Size(198, 20);
            this.mAddress1Txt.TabIndex = 4;
            // 
            // mCompanyNameTxt
            // 
            this.mCompanyNameTxt.Location = new System.Drawing.Point(225, 74);
            this.mCompanyNameTxt.Name = "mCompanyNameTxt";
            this.mCompanyNameTxt.Size = new System.Drawing.Size(198, 20);
            this.mCompanyNameTxt.TabIndex = 2;
            this.mCompanyNameTxt.TextChanged += new System.EventHandler(this.mCompanyNameTxt_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(330, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Zip";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(241, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "State";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(94, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "City";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(94, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Address Line 2:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(94, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Address Line 1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Company Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Basic Information";
            // 
            // mTabs
            // 
            this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.mTabs.Controls.Add(this.mCompanyInfo1Tab);
            this.mTabs.Controls.Add(this.mCompanyInfo2Tab);
            this.mTabs.Controls.Add(this.mLogoTab);
            this.mTabs.Controls.Add(this.mFinishedTab);
            this.mTabs.Location = new System.Drawing.Point(12, 5);
            this.mTabs.Name = "mTabs";
            this.mTabs.SelectedIndex = 0;
            this.mTabs.Size = new System.Drawing.Size(560, 275);
            this.mTabs.TabIndex = 3;
            // 
            // CreateCompanyForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 310);
            this.Controls.Add(this.mTabs);
            this.Controls.Add(this.mBackBtn);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Name = "CreateCompanyForm";
            this.Text = "Create New Company";
            this.mFinishedTab.ResumeLayout(false);
            this.mFinishedTab.PerformLayout();
            this.mLogoTab.ResumeLayout(false);
            this.mLogoTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLogoThumbnail)).EndInit();
            this.mCompanyInfo2Tab.ResumeLayout(false);
            this.mCompanyInfo2Tab.PerformLayout();
            this.mCompanyInfo1Tab.ResumeLayout(false);
            this.mCompanyInfo1Tab.PerformLayout();
            this.mTabs.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
