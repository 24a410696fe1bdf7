namespace QuoteSys
{
	partial class ModifySalesmanForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.mNextBtn = new System.Windows.Forms.Button();
			this.mCancelBtn = new System.Windows.Forms.Button();
			this.mBackBtn = new System.Windows.Forms.Button();
			this.mTabs = new System.Windows.Forms.TabControl();
			this.mWelcomeTab = new System.Windows.Forms.TabPage();
			this.mSalesmenListBox = new System.Windows.Forms.ListBox();
			this.mWelcomeTxt = new System.Windows.Forms.Label();
			this.mContactInfoTab = new System.Windows.Forms.TabPage();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label25 = new System.Windows.Forms.Label();
			this.mPrefixTxt = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.mSalesFaxTxt = new System.Windows.Forms.TextBox();
			this.mSalesPhoneTxt = new System.Windows.Forms.TextBox();
			this.mSalesEmailTxt = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.mSalesNameTxt = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.mFinishedTab = new System.Windows.Forms.TabPage();
			this.mRetroactiveChk = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.mTabs.SuspendLayout();
			this.mWelcomeTab.SuspendLayout();
			this.mContactInfoTab.SuspendLayout();
			this.mFinishedTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// mNextBtn
			// 
			this.mNextBtn.Location = new System.Drawing.Point(416, 275);
			this.mNextBtn.Name = "mNextBtn";
			this.mNextBtn.Size = new System.Drawing.Size(75, 23);
			this.mNextBtn.TabIndex = 0;
			this.mNextBtn.Text = "&Next";
			this.mNextBtn.UseVisualStyleBackColor = true;
			this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
			// 
			// mCancelBtn
			// 
			this.mCancelBtn.Location = new System.Drawing.Point(497, 275);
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
			this.mBackBtn.Location = new System.Drawing.Point(12, 275);
			this.mBackBtn.Name = "mBackBtn";
			this.mBackBtn.Size = new System.Drawing.Size(75, 23);
			this.mBackBtn.TabIndex = 2;
			this.mBackBtn.Text = "&Back";
			this.mBackBtn.UseVisualStyleBackColor = true;
			this.mBackBtn.Click += new System.EventHandler(this.mBackBtn_Click);
			// 
			// mTabs
			// 
			this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.mTabs.Controls.Add(this.mWelcomeTab);
			this.mTabs.Controls.Add(this.mContactInfoTab);
			this.mTabs.Controls.Add(this.mFinishedTab);
			this.mTabs.Location = new System.Drawing.Point(12, 5);
			this.mTabs.Name = "mTabs";
			this.mTabs.SelectedIndex = 0;
			this.mTabs.Size = new System.Drawing.Size(560, 274);
			this.mTabs.TabIndex = 3;
			// 
			// mWelcomeTab
			// 
			this.mWelcomeTab.Controls.Add(this.mSalesmenListBox);
			this.mWelcomeTab.Controls.Add(this.mWelcomeTxt);
			this.mWelcomeTab.Location = new System.Drawing.Point(4, 25);
			this.mWelcomeTab.Name = "mWelcomeTab";
			this.mWelcomeTab.Padding = new System.Windows.Forms.Padding(3);
			this.mWelcomeTab.Size = new System.Drawing.Size(552, 245);
			this.mWelcomeTab.TabIndex = 0;
			this.mWelcomeTab.Text = "tabPage1";
			this.mWelcomeTab.UseVisualStyleBackColor = true;
			// 
			// mSalesmenListBox
			// 
			this.mSalesmenListBox.FormattingEnabled = true;
			this.mSalesmenListBox.Location = new System.Drawing.Point(121, 56);
			this.mSalesmenListBox.Name = "mSalesmenListBox";
			this.mSalesmenListBox.Size = new System.Drawing.Size(282, 147);
			this.mSalesmenListBox.TabIndex = 1;
			this.mSalesmenListBox.SelectedIndexChanged += new System.EventHandler(this.mSalesmenListBox_SelectedIndexChanged);
			// 
			// mWelcomeTxt
			// 
			this.mWelcomeTxt.AutoSize = true;
			this.mWelcomeTxt.Location = new System.Drawing.Point(6, 23);
			this.mWelcomeTxt.Name = "mWelcomeTxt";
			this.mWelcomeTxt.Size = new System.Drawing.Size(181, 13);
			this.mWelcomeTxt.TabIndex = 0;
			this.mWelcomeTxt.Text = "Please choose a salesman to modify:";
			// 
			// mContactInfoTab
			// 
			this.mContactInfoTab.Controls.Add(this.linkLabel1);
			this.mContactInfoTab.Controls.Add(this.label25);
			this.mContactInfoTab.Controls.Add(this.mPrefixTxt);
			this.mContactInfoTab.Controls.Add(this.label24);
			this.mContactInfoTab.Controls.Add(this.mSalesFaxTxt);
			this.mContactInfoTab.Controls.Add(this.mSalesPhoneTxt);
			this.mContactInfoTab.Controls.Add(this.mSalesEmailTxt);
			this.mContactInfoTab.Controls.Add(this.label23);
			this.mContactInfoTab.Controls.Add(this.label22);
			this.mContactInfoTab.Controls.Add(this.label21);
			this.mContactInfoTab.Controls.Add(this.label20);
			this.mContactInfoTab.Controls.Add(this.mSalesNameTxt);
			this.mContactInfoTab.Controls.Add(this.label19);
			this.mContactInfoTab.Controls.Add(this.label18);
			this.mContactInfoTab.Location = new System.Drawing.Point(4, 25);
			this.mContactInfoTab.Name = "mContactInfoTab";
			this.mContactInfoTab.Padding = new System.Windows.Forms.Padding(3);
			this.mContactInfoTab.Size = new System.Drawing.Size(552, 245);
			this.mContactInfoTab.TabIndex = 4;
			this.mContactInfoTab.Text = "tabPage5";
			this.mContactInfoTab.UseVisualStyleBackColor = true;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(382, 172);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(65, 13);
			this.linkLabel1.TabIndex = 13;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "What's this?";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label25.Location = new System.Drawing.Point(326, 172);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(50, 13);
			this.label25.TabIndex = 12;
			this.label25.Text = "Required";
			// 
			// mPrefixTxt
			// 
			this.mPrefixTxt.Location = new System.Drawing.Point(220, 169);
			this.mPrefixTxt.Name = "mPrefixTxt";
			this.mPrefixTxt.Size = new System.Drawing.Size(100, 20);
			this.mPrefixTxt.TabIndex = 11;
			this.mPrefixTxt.TextChanged += new System.EventHandler(this.mPrefixTxt_TextChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(127, 172);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(61, 13);
			this.label24.TabIndex = 10;
			this.label24.Text = "Sales prefix";
			// 
			// mSalesFaxTxt
			// 
			this.mSalesFaxTxt.Location = new System.Drawing.Point(220, 143);
			this.mSalesFaxTxt.Name = "mSalesFaxTxt";
			this.mSalesFaxTxt.Size = new System.Drawing.Size(100, 20);
			this.mSalesFaxTxt.TabIndex = 9;
			// 
			// mSalesPhoneTxt
			// 
			this.mSalesPhoneTxt.Location = new System.Drawing.Point(220, 117);
			this.mSalesPhoneTxt.Name = "mSalesPhoneTxt";
			this.mSalesPhoneTxt.Size = new System.Drawing.Size(100, 20);
			this.mSalesPhoneTxt.TabIndex = 8;
			// 
			// mSalesEmailTxt
			// 
			this.mSalesEmailTxt.Location = new System.Drawing.Point(189, 91);
			this.mSalesEmailTxt.Name = "mSalesEmailTxt";
			this.mSalesEmailTxt.Size = new System.Drawing.Size(131, 20);
			this.mSalesEmailTxt.TabIndex = 7;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(127, 146);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(24, 13);
			this.label23.TabIndex = 6;
			this.label23.Text = "Fax";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(127, 120);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(38, 13);
			this.label22.TabIndex = 5;
			this.label22.Text = "Phone";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(127, 94);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(32, 13);
			this.label21.TabIndex = 4;
			this.label21.Text = "Email";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.Location = new System.Drawing.Point(326, 68);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(50, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "Required";
			// 
			// mSalesNameTxt
			// 
			this.mSalesNameTxt.Location = new System.Drawing.Point(189, 65);
			this.mSalesNameTxt.Name = "mSalesNameTxt";
			this.mSalesNameTxt.Size = new System.Drawing.Size(131, 20);
			this.mSalesNameTxt.TabIndex = 2;
			this.mSalesNameTxt.TextChanged += new System.EventHandler(this.mSalesNameTxt_TextChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(127, 68);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(35, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "Name";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 23);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(120, 13);
			this.label18.TabIndex = 0;
			this.label18.Text = "Salesperson Information";
			// 
			// mFinishedTab
			// 
			this.mFinishedTab.Controls.Add(this.mRetroactiveChk);
			this.mFinishedTab.Controls.Add(this.label17);
			this.mFinishedTab.Location = new System.Drawing.Point(4, 25);
			this.mFinishedTab.Name = "mFinishedTab";
			this.mFinishedTab.Padding = new System.Windows.Forms.Padding(3);
			this.mFinishedTab.Size = new System.Drawing.Size(552, 245);
			this.mFinishedTab.TabIndex = 5;
			this.mFinishedTab.Text = "tabPage6";
			this.mFinishedTab.UseVisualStyleBackColor = true;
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
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 22);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(180, 13);
			this.label17.TabIndex = 1;
			this.label17.Text = "Click 'Update' to save your changes.";
			// 
			// ModifySalesmanForm
			// 
			this.AcceptButton = this.mNextBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 310);
			this.Controls.Add(this.mTabs);
			this.Controls.Add(this.mBackBtn);
			this.Controls.Add(this.mCancelBtn);
			this.Controls.Add(this.mNextBtn);
			this.Name = "ModifySalesmanForm";
			this.Text = "Modify Salesman";
			this.mTabs.ResumeLayout(false);
			this.mWelcomeTab.ResumeLayout(false);
			this.mWelcomeTab.PerformLayout();
			this.mContactInfoTab.ResumeLayout(false);
			this.mContactInfoTab.PerformLayout();
			this.mFinishedTab.ResumeLayout(false);
			this.mFinishedTab.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button mNextBtn;
		private System.Windows.Forms.Button mCancelBtn;
		private System.Windows.Forms.Button mBackBtn;
		private System.Windows.Forms.TabControl mTabs;
		private System.Windows.Forms.TabPage mWelcomeTab;
		private System.Windows.Forms.Label mWelcomeTxt;
		private System.Windows.Forms.TabPage mContactInfoTab;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox mSalesNameTxt;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TabPage mFinishedTab;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox mSalesFaxTxt;
		private System.Windows.Forms.TextBox mSalesPhoneTxt;
		private System.Windows.Forms.TextBox mSalesEmailTxt;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox mPrefixTxt;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ListBox mSalesmenListBox;
		private System.Windows.Forms.CheckBox mRetroactiveChk;
	}
}
