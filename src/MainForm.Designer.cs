namespace QuoteSys
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mNewQuoteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mNewOrderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mNewConsignmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.emailAsAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.emailMultipleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.companiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mAddCompanyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mModifyCompanyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salespeopleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mAddSalesmanMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mModifySalesmanMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.programsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearSalesItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportCustomersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripReport = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mEditDropDownBtn = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.mStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.mCompanyListBox = new System.Windows.Forms.ListBox();
			this.mSalesmanListBox = new System.Windows.Forms.ListBox();
			this.mCompanyLogo = new System.Windows.Forms.PictureBox();
			this.mCompanyInfoBox = new System.Windows.Forms.TextBox();
			this.mChangeCompanyBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.mSalesmanNameTxt = new System.Windows.Forms.TextBox();
			this.mChangeSalesmanBtn = new System.Windows.Forms.Button();
			this.mSearchButton = new System.Windows.Forms.Button();
			this.mEditFormBtn = new System.Windows.Forms.Button();
			this.mConvertBtn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.mTypeCombo = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.mProgramCombo = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.mReferenceTxt = new QuoteSysTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.mPONumberTxt = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.mCurrentDate = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.mDeliveryDate = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.mShippingTermsTxt = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.mPaymentTermsTxt = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.mBillingIDTxt = new AutoCompleteControl();
			this.label12 = new System.Windows.Forms.Label();
			this.mBillingContactTxt = new AutoCompleteControl();
			this.label13 = new System.Windows.Forms.Label();
			this.mBillingCompanyNameTxt = new AutoCompleteControl();
			this.label14 = new System.Windows.Forms.Label();
			this.mBillingAddr1Txt = new AutoCompleteControl();
			this.label15 = new System.Windows.Forms.Label();
			this.mBillingAddr2Txt = new AutoCompleteControl();
			this.label16 = new System.Windows.Forms.Label();
			this.mBillingCityTxt = new AutoCompleteControl();
			this.label17 = new System.Windows.Forms.Label();
			this.mBillingStateTxt = new AutoCompleteControl();
			this.label18 = new System.Windows.Forms.Label();
			this.mBillingZipTxt = new AutoCompleteControl();
			this.label19 = new System.Windows.Forms.Label();
			this.mBillingCountryTxt = new AutoCompleteControl();
			this.label20 = new System.Windows.Forms.Label();
			this.mBillingPhoneTxt = new AutoCompleteControl();
			this.label21 = new System.Windows.Forms.Label();
			this.mBillingFaxTxt = new AutoCompleteControl();
			this.label22 = new System.Windows.Forms.Label();
			this.mBillingEmailTxt = new AutoCompleteControl();
			this.mClearBillingBtn = new System.Windows.Forms.Button();
			this.mCopyToShippingBtn = new System.Windows.Forms.Button();
			this.mCreateNewBillChk = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.mShippingIDTxt = new AutoCompleteControl();
			this.label25 = new System.Windows.Forms.Label();
			this.mShippingContactTxt = new AutoCompleteControl();
			this.label26 = new System.Windows.Forms.Label();
			this.mShippingCompanyNameTxt = new AutoCompleteControl();
			this.label27 = new System.Windows.Forms.Label();
			this.mShippingAddr1Txt = new AutoCompleteControl();
			this.label28 = new System.Windows.Forms.Label();
			this.mShippingAddr2Txt = new AutoCompleteControl();
			this.label29 = new System.Windows.Forms.Label();
			this.mShippingCityTxt = new AutoCompleteControl();
			this.label30 = new System.Windows.Forms.Label();
			this.mShippingStateTxt = new AutoCompleteControl();
			this.label31 = new System.Windows.Forms.Label();
			this.mShippingZipTxt = new AutoCompleteControl();
			this.label32 = new System.Windows.Forms.Label();
			this.mShippingCountryTxt = new AutoCompleteControl();
			this.label33 = new System.Windows.Forms.Label();
			this.mShippingPhoneTxt = new AutoCompleteControl();
			this.label34 = new System.Windows.Forms.Label();
			this.mShippingFaxTxt = new AutoCompleteControl();
			this.label35 = new System.Windows.Forms.Label();
			this.mShippingEmailTxt = new AutoCompleteControl();
			this.mClearShippingBtn = new System.Windows.Forms.Button();
			this.mCopyToBillingBtn = new System.Windows.Forms.Button();
			this.mCreateNewShipChk = new System.Windows.Forms.CheckBox();
			this.label36 = new System.Windows.Forms.Label();
			this.mHostMachineTxt = new AutoCompleteControl();
			this.label37 = new System.Windows.Forms.Label();
			this.mGSMTxt = new QuoteSysTextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.mPSITxt = new QuoteSysTextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.mHHPTxt = new QuoteSysTextBox();
			this.mQtyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mItemNumberColumn = new ComboBoxColumn();
			this.mDescriptionColumn = new ComboBoxColumn();
			this.mSerialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mUnitPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mLineDiscountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mLineTotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mOldItemNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mOldDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mOldWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mOldPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mItemsTable = new QuoteSysDataGridView();
			this.mInsertEmptyBtn = new System.Windows.Forms.Button();
			this.mDeleteRowBtn = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.mCommentsTxt = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.mDiscountTxt = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.mSurchargeTxt = new System.Windows.Forms.TextBox();
			this.mFreightLbl = new System.Windows.Forms.Label();
			this.mFreightTxt = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.mOldFreightPanel = new System.Windows.Forms.Panel();
			this.mFreightPercentTxt = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.mFreightPercentPanel = new System.Windows.Forms.Panel();
			this.label45 = new System.Windows.Forms.Label();
			this.mSubtotalTxt = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.mTotalWeightTxt = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.mSurchargeCalcDiscTxt = new System.Windows.Forms.TextBox();
			this.label48 = new System.Windows.Forms.Label();
			this.mNetOrderTxt = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.mFreightTotalTxt = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.mTotalTxt = new System.Windows.Forms.TextBox();
			this.mSaveFormBtn = new System.Windows.Forms.Button();
			this.mHiddenTxt = new System.Windows.Forms.TextBox();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.mOldFreightPanel.SuspendLayout();
			this.mFreightPercentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompanyLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newToolStripMenuItem,
			this.openToolStripMenuItem,
			this.saveToolStripMenuItem,
			this.toolStripSeparator1,
			this.exportToPDFToolStripMenuItem,
			this.printPreviewToolStripMenuItem,
			this.printToolStripMenuItem,
			this.emailAsAttachmentToolStripMenuItem,
			this.emailMultipleToolStripMenuItem,
			this.toolStripSeparator2,
			this.backToolStripMenuItem,
			this.restoreToolStripMenuItem,
			this.clearDatabaseToolStripMenuItem,
			this.toolStripSeparator3,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mNewQuoteMenuItem,
			this.mNewOrderMenuItem,
			this.mNewConsignmentMenuItem});
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Text = "&New";
			// 
			// mNewQuoteMenuItem
			// 
			this.mNewQuoteMenuItem.Name = "mNewQuoteMenuItem";
			this.mNewQuoteMenuItem.Text = "&Quote";
			this.mNewQuoteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.mNewQuoteMenuItem.Click += new System.EventHandler(this.mNewMenuItem_Click);
			// 
			// mNewOrderMenuItem
			// 
			this.mNewOrderMenuItem.Name = "mNewOrderMenuItem";
			this.mNewOrderMenuItem.Text = "&Order";
			this.mNewOrderMenuItem.Click += new System.EventHandler(this.mNewMenuItem_Click);
			// 
			// mNewConsignmentMenuItem
			// 
			this.mNewConsignmentMenuItem.Name = "mNewConsignmentMenuItem";
			this.mNewConsignmentMenuItem.Text = "&Consignment";
			this.mNewConsignmentMenuItem.Click += new System.EventHandler(this.mNewMenuItem_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Text = "&Open...";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// exportToPDFToolStripMenuItem
			// 
			this.exportToPDFToolStripMenuItem.Name = "exportToPDFToolStripMenuItem";
			this.exportToPDFToolStripMenuItem.Text = "&Export to PDF...";
			this.exportToPDFToolStripMenuItem.Click += new System.EventHandler(this.exportToPDFToolStripMenuItem_Click);
			// 
			// printPreviewToolStripMenuItem
			// 
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
			this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Text = "&Print...";
			this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// emailAsAttachmentToolStripMenuItem
			// 
			this.emailAsAttachmentToolStripMenuItem.Name = "emailAsAttachmentToolStripMenuItem";
			this.emailAsAttachmentToolStripMenuItem.Text = "E-&mail as Attachment";
			this.emailAsAttachmentToolStripMenuItem.Click += new System.EventHandler(this.emailAsAttachmentToolStripMenuItem_Click);
			// 
			// emailMultipleToolStripMenuItem
			// 
			this.emailMultipleToolStripMenuItem.Name = "emailMultipleToolStripMenuItem";
			this.emailMultipleToolStripMenuItem.Text = "E-mail Multip&le Forms...";
			this.emailMultipleToolStripMenuItem.Click += new System.EventHandler(this.emailMultipleToolStripMenuItem_Click);
			// 
			// backToolStripMenuItem
			// 
			this.backToolStripMenuItem.Name = "backToolStripMenuItem";
			this.backToolStripMenuItem.Text = "&Backup Database...";
			this.backToolStripMenuItem.Click += new System.EventHandler(this.backToolStripMenuItem_Click);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Text = "&Restore Database...";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// clearDatabaseToolStripMenuItem
			// 
			this.clearDatabaseToolStripMenuItem.Name = "clearDatabaseToolStripMenuItem";
			this.clearDatabaseToolStripMenuItem.Text = "&Clear Database";
			this.clearDatabaseToolStripMenuItem.Click += new System.EventHandler(this.clearDatabaseToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// companiesToolStripMenuItem
			// 
			this.companiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mAddCompanyMenuItem,
			this.mModifyCompanyMenuItem});
			this.companiesToolStripMenuItem.Name = "companiesToolStripMenuItem";
			this.companiesToolStripMenuItem.Text = "&Companies";
			// 
			// mAddCompanyMenuItem
			// 
			this.mAddCompanyMenuItem.Name = "mAddCompanyMenuItem";
			this.mAddCompanyMenuItem.Text = "&Add Company...";
			this.mAddCompanyMenuItem.Click += new System.EventHandler(this.mAddCompanyMenuItem_Click);
			// 
			// mModifyCompanyMenuItem
			// 
			this.mModifyCompanyMenuItem.Name = "mModifyCompanyMenuItem";
			this.mModifyCompanyMenuItem.Text = "&Modify or Delete Company...";
			this.mModifyCompanyMenuItem.Click += new System.EventHandler(this.mModifyCompanyMenuItem_Click);
			// 
			// salespeopleToolStripMenuItem
			// 
			this.salespeopleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mAddSalesmanMenuItem1,
			this.mModifySalesmanMenuItem1});
			this.salespeopleToolStripMenuItem.Name = "salespeopleToolStripMenuItem";
			this.salespeopleToolStripMenuItem.Text = "&Salespeople";
			// 
			// mAddSalesmanMenuItem1
			// 
			this.mAddSalesmanMenuItem1.Name = "mAddSalesmanMenuItem1";
			this.mAddSalesmanMenuItem1.Text = "&Add Salesperson...";
			this.mAddSalesmanMenuItem1.Click += new System.EventHandler(this.mAddSalesmanMenuItem1_Click);
			// 
			// mModifySalesmanMenuItem1
			// 
			this.mModifySalesmanMenuItem1.Name = "mModifySalesmanMenuItem1";
			this.mModifySalesmanMenuItem1.Text = "&Modify Salesperson...";
			this.mModifySalesmanMenuItem1.Click += new System.EventHandler(this.mModifySalesmanMenuItem1_Click);
			// 
			// dataToolStripMenuItem
			// 
			this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.customersToolStripMenuItem,
			this.salesItemToolStripMenuItem,
			this.programsToolStripMenuItem,
			this.toolStripSeparator4,
			this.clearToolStripMenuItem,
			this.importToolStripMenuItem,
			this.exportCustomersToolStripMenuItem});
			this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
			this.dataToolStripMenuItem.Text = "&Data";
			// 
			// customersToolStripMenuItem
			// 
			this.customersToolStripMenuItem.Name = "customersToolStripMenuItem";
			this.customersToolStripMenuItem.Text = "&Customers...";
			this.customersToolStripMenuItem.Click += new System.EventHandler(this.customersToolStripMenuItem_Click);
			// 
			// salesItemToolStripMenuItem
			// 
			this.salesItemToolStripMenuItem.Name = "salesItemToolStripMenuItem";
			this.salesItemToolStripMenuItem.Text = "&Sales Items...";
			this.salesItemToolStripMenuItem.Click += new System.EventHandler(this.salesItemToolStripMenuItem_Click);
			// 
			// programsToolStripMenuItem
			// 
			this.programsToolStripMenuItem.Name = "programsToolStripMenuItem";
			this.programsToolStripMenuItem.Text = "&Programs...";
			this.programsToolStripMenuItem.Click += new System.EventHandler(this.programsToolStripMenuItem_Click);
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.clearContactsToolStripMenuItem,
			this.clearSalesItemsToolStripMenuItem});
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Text = "C&lear";
			// 
			// clearContactsToolStripMenuItem
			// 
			this.clearContactsToolStripMenuItem.Name = "clearContactsToolStripMenuItem";
			this.clearContactsToolStripMenuItem.Text = "&Customers";
			this.clearContactsToolStripMenuItem.Click += new System.EventHandler(this.clearContactsToolStripMenuItem_Click);
			// 
			// clearSalesItemsToolStripMenuItem
			// 
			this.clearSalesItemsToolStripMenuItem.Name = "clearSalesItemsToolStripMenuItem";
			this.clearSalesItemsToolStripMenuItem.Text = "&Sales Items";
			this.clearSalesItemsToolStripMenuItem.Click += new System.EventHandler(this.clearSalesItemsToolStripMenuItem_Click);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.salesContactsToolStripMenuItem,
			this.salesItemsToolStripMenuItem});
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Text = "&Import";
			// 
			// salesContactsToolStripMenuItem
			// 
			this.salesContactsToolStripMenuItem.Name = "salesContactsToolStripMenuItem";
			this.salesContactsToolStripMenuItem.Text = "&Customers...";
			this.salesContactsToolStripMenuItem.Click += new System.EventHandler(this.salesContactsToolStripMenuItem_Click);
			// 
			// salesItemsToolStripMenuItem
			// 
			this.salesItemsToolStripMenuItem.Name = "salesItemsToolStripMenuItem";
			this.salesItemsToolStripMenuItem.Text = "&Sales Items...";
			this.salesItemsToolStripMenuItem.Click += new System.EventHandler(this.salesItemsToolStripMenuItem_Click);
			// 
			// exportCustomersToolStripMenuItem
			// 
			this.exportCustomersToolStripMenuItem.Name = "exportCustomersToolStripMenuItem";
			this.exportCustomersToolStripMenuItem.Text = "&Export Customers...";
			this.exportCustomersToolStripMenuItem.Click += new System.EventHandler(this.exportCustomersToolStripMenuItem_Click);
			// 
			// reportsToolStripMenuItem
			// 
			this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newToolStripMenuItem1,
			this.openToolStripReport});
			this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
			this.reportsToolStripMenuItem.Text = "&Reports";
			// 
			// newToolStripMenuItem1
			// 
			this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
			this.newToolStripMenuItem1.Text = "&New Report...";
			this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripMenuItem1_Click);
			// 
			// openToolStripReport
			// 
			this.openToolStripReport.Name = "openToolStripReport";
			this.openToolStripReport.Text = "&Open Report...";
			this.openToolStripReport.Click += new System.EventHandler(this.openToolStripReport_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.companiesToolStripMenuItem,
			this.salespeopleToolStripMenuItem,
			this.dataToolStripMenuItem,
			this.reportsToolStripMenuItem,
			this.helpToolStripMenuItem});
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Text = "&Save";
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Text = "&Edit this form";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// copyToNewToolStripMenuItem
			// 
			this.copyToNewToolStripMenuItem.Name = "copyToNewToolStripMenuItem";
			this.copyToNewToolStripMenuItem.Text = "&Copy to a new form";
			this.copyToNewToolStripMenuItem.Click += new System.EventHandler(this.copyToNewToolStripMenuItem_Click);
			// 
			// mEditDropDownBtn
			// 
			this.mEditDropDownBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.editToolStripMenuItem,
			this.copyToNewToolStripMenuItem});
			this.mEditDropDownBtn.Name = "mEditDropDownBtn";
			this.mEditDropDownBtn.Text = "&Edit";
			this.mEditDropDownBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripButton,
			this.mEditDropDownBtn});
			// 
			// mStatus
			// 
			this.mStatus.Name = "mStatus";
			this.mStatus.Text = "";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 748);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mStatus});
			// 
			// mCompanyListBox
			// 
			this.mCompanyListBox.Location = new System.Drawing.Point(118, 58);
			this.mCompanyListBox.Name = "mCompanyListBox";
			this.mCompanyListBox.Size = new System.Drawing.Size(220, 95);
			this.mCompanyListBox.TabIndex = 0;
			this.mCompanyListBox.Visible = false;
			this.mCompanyListBox.FormattingEnabled = true;
			this.mCompanyListBox.SelectedIndexChanged += new System.EventHandler(this.mCompanyListBox_SelectedIndexChanged);
			this.mCompanyListBox.Leave += new System.EventHandler(this.mCompanyListBox_Leave);
			this.mCompanyListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mCompanyListBox_KeyPress);
			// 
			// mSalesmanListBox
			// 
			this.mSalesmanListBox.Location = new System.Drawing.Point(118, 136);
			this.mSalesmanListBox.Name = "mSalesmanListBox";
			this.mSalesmanListBox.Size = new System.Drawing.Size(220, 95);
			this.mSalesmanListBox.TabIndex = 1;
			this.mSalesmanListBox.Visible = false;
			this.mSalesmanListBox.FormattingEnabled = true;
			this.mSalesmanListBox.SelectedIndexChanged += new System.EventHandler(this.mSalesmanListBox_SelectedIndexChanged);
			this.mSalesmanListBox.Leave += new System.EventHandler(this.mSalesmanListBox_Leave);
			this.mSalesmanListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mSalesmanListBox_KeyPress);
			// 
			// mCompanyLogo
			// 
			this.mCompanyLogo.Location = new System.Drawing.Point(12, 58);
			this.mCompanyLogo.Name = "mCompanyLogo";
			this.mCompanyLogo.Size = new System.Drawing.Size(100, 70);
			this.mCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.mCompanyLogo.TabStop = false;
			// 
			// mCompanyInfoBox
			// 
			this.mCompanyInfoBox.Location = new System.Drawing.Point(118, 58);
			this.mCompanyInfoBox.Name = "mCompanyInfoBox";
			this.mCompanyInfoBox.Size = new System.Drawing.Size(220, 70);
			this.mCompanyInfoBox.Multiline = true;
			this.mCompanyInfoBox.ReadOnly = true;
			this.mCompanyInfoBox.TabStop = false;
			// 
			// mChangeCompanyBtn
			// 
			this.mChangeCompanyBtn.Location = new System.Drawing.Point(344, 58);
			this.mChangeCompanyBtn.Name = "mChangeCompanyBtn";
			this.mChangeCompanyBtn.Size = new System.Drawing.Size(90, 23);
			this.mChangeCompanyBtn.TabIndex = 2;
			this.mChangeCompanyBtn.Text = "C&ompany...";
			this.mChangeCompanyBtn.UseVisualStyleBackColor = true;
			this.mChangeCompanyBtn.Click += new System.EventHandler(this.mChangeCompanyBtn_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 139);
			this.label1.Name = "label1";
			this.label1.Text = "Salesperson:";
			this.label1.AutoSize = true;
			// 
			// mSalesmanNameTxt
			// 
			this.mSalesmanNameTxt.Location = new System.Drawing.Point(118, 136);
			this.mSalesmanNameTxt.Name = "mSalesmanNameTxt";
			this.mSalesmanNameTxt.Size = new System.Drawing.Size(220, 20);
			this.mSalesmanNameTxt.ReadOnly = true;
			this.mSalesmanNameTxt.TabStop = false;
			// 
			// mChangeSalesmanBtn
			// 
			this.mChangeSalesmanBtn.Location = new System.Drawing.Point(344, 134);
			this.mChangeSalesmanBtn.Name = "mChangeSalesmanBtn";
			this.mChangeSalesmanBtn.Size = new System.Drawing.Size(90, 23);
			this.mChangeSalesmanBtn.TabIndex = 3;
			this.mChangeSalesmanBtn.Text = "Sa&lesperson...";
			this.mChangeSalesmanBtn.UseVisualStyleBackColor = true;
			this.mChangeSalesmanBtn.Click += new System.EventHandler(this.mChangeSalesmanBtn_Click);
			// 
			// mSearchButton
			// 
			this.mSearchButton.Location = new System.Drawing.Point(12, 164);
			this.mSearchButton.Name = "mSearchButton";
			this.mSearchButton.Size = new System.Drawing.Size(90, 23);
			this.mSearchButton.TabIndex = 4;
			this.mSearchButton.Text = "Sea&rch...";
			this.mSearchButton.UseVisualStyleBackColor = true;
			this.mSearchButton.Click += new System.EventHandler(this.mSearchButton_Click);
			// 
			// mEditFormBtn
			// 
			this.mEditFormBtn.Location = new System.Drawing.Point(108, 164);
			this.mEditFormBtn.Name = "mEditFormBtn";
			this.mEditFormBtn.Size = new System.Drawing.Size(90, 23);
			this.mEditFormBtn.TabIndex = 5;
			this.mEditFormBtn.Text = "Edi&t...";
			this.mEditFormBtn.UseVisualStyleBackColor = true;
			this.mEditFormBtn.Click += new System.EventHandler(this.mEditFormBtn_Click);
			// 
			// mConvertBtn
			// 
			this.mConvertBtn.Location = new System.Drawing.Point(204, 164);
			this.mConvertBtn.Name = "mConvertBtn";
			this.mConvertBtn.Size = new System.Drawing.Size(130, 23);
			this.mConvertBtn.TabIndex = 6;
			this.mConvertBtn.Text = "Con&vert to Order";
			this.mConvertBtn.UseVisualStyleBackColor = true;
			this.mConvertBtn.Click += new System.EventHandler(this.mConvertBtn_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(450, 61);
			this.label2.Name = "label2";
			this.label2.Text = "Type:";
			this.label2.AutoSize = true;
			// 
			// mTypeCombo
			// 
			this.mTypeCombo.Location = new System.Drawing.Point(540, 58);
			this.mTypeCombo.Name = "mTypeCombo";
			this.mTypeCombo.Size = new System.Drawing.Size(150, 21);
			this.mTypeCombo.TabIndex = 7;
			this.mTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mTypeCombo.FormattingEnabled = true;
			this.mTypeCombo.SelectedIndexChanged += new System.EventHandler(this.mTypeCombo_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(450, 87);
			this.label3.Name = "label3";
			this.label3.Text = "Program:";
			this.label3.AutoSize = true;
			// 
			// mProgramCombo
			// 
			this.mProgramCombo.Location = new System.Drawing.Point(540, 84);
			this.mProgramCombo.Name = "mProgramCombo";
			this.mProgramCombo.Size = new System.Drawing.Size(150, 21);
			this.mProgramCombo.TabIndex = 8;
			this.mProgramCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mProgramCombo.FormattingEnabled = true;
			this.mProgramCombo.SelectedIndexChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(450, 113);
			this.label4.Name = "label4";
			this.label4.Text = "Reference #:";
			this.label4.AutoSize = true;
			// 
			// mReferenceTxt
			// 
			this.mReferenceTxt.Location = new System.Drawing.Point(540, 110);
			this.mReferenceTxt.Name = "mReferenceTxt";
			this.mReferenceTxt.Size = new System.Drawing.Size(150, 20);
			this.mReferenceTxt.TabIndex = 9;
			this.mReferenceTxt.MaxLength = 20;
			this.mReferenceTxt.TextChanged += new System.EventHandler(this.InvalidatedTextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(450, 139);
			this.label5.Name = "label5";
			this.label5.Text = "PO #:";
			this.label5.AutoSize = true;
			// 
			// mPONumberTxt
			// 
			this.mPONumberTxt.Location = new System.Drawing.Point(540, 136);
			this.mPONumberTxt.Name = "mPONumberTxt";
			this.mPONumberTxt.Size = new System.Drawing.Size(150, 20);
			this.mPONumberTxt.TabIndex = 10;
			this.mPONumberTxt.MaxLength = 25;
			this.mPONumberTxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(710, 61);
			this.label6.Name = "label6";
			this.label6.Text = "Date:";
			this.label6.AutoSize = true;
			// 
			// mCurrentDate
			// 
			this.mCurrentDate.Location = new System.Drawing.Point(810, 58);
			this.mCurrentDate.Name = "mCurrentDate";
			this.mCurrentDate.Size = new System.Drawing.Size(180, 20);
			this.mCurrentDate.TabIndex = 11;
			this.mCurrentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.mCurrentDate.ValueChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(710, 87);
			this.label7.Name = "label7";
			this.label7.Text = "Delivery date:";
			this.label7.AutoSize = true;
			// 
			// mDeliveryDate
			// 
			this.mDeliveryDate.Location = new System.Drawing.Point(810, 84);
			this.mDeliveryDate.Name = "mDeliveryDate";
			this.mDeliveryDate.Size = new System.Drawing.Size(180, 20);
			this.mDeliveryDate.TabIndex = 12;
			this.mDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.mDeliveryDate.ValueChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(710, 113);
			this.label8.Name = "label8";
			this.label8.Text = "Shipping terms:";
			this.label8.AutoSize = true;
			// 
			// mShippingTermsTxt
			// 
			this.mShippingTermsTxt.Location = new System.Drawing.Point(810, 110);
			this.mShippingTermsTxt.Name = "mShippingTermsTxt";
			this.mShippingTermsTxt.Size = new System.Drawing.Size(180, 20);
			this.mShippingTermsTxt.TabIndex = 13;
			this.mShippingTermsTxt.MaxLength = 50;
			this.mShippingTermsTxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(710, 139);
			this.label9.Name = "label9";
			this.label9.Text = "Payment terms:";
			this.label9.AutoSize = true;
			// 
			// mPaymentTermsTxt
			// 
			this.mPaymentTermsTxt.Location = new System.Drawing.Point(810, 136);
			this.mPaymentTermsTxt.Name = "mPaymentTermsTxt";
			this.mPaymentTermsTxt.Size = new System.Drawing.Size(180, 20);
			this.mPaymentTermsTxt.TabIndex = 14;
			this.mPaymentTermsTxt.MaxLength = 50;
			this.mPaymentTermsTxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 196);
			this.label10.Name = "label10";
			this.label10.Text = "Bill to";
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 219);
			this.label11.Name = "label11";
			this.label11.Text = "ID:";
			this.label11.AutoSize = true;
			// 
			// mBillingIDTxt
			// 
			this.mBillingIDTxt.Location = new System.Drawing.Point(77, 216);
			this.mBillingIDTxt.Name = "mBillingIDTxt";
			this.mBillingIDTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingIDTxt.TabIndex = 15;
			this.mBillingIDTxt.MaxLength = 15;
			this.mBillingIDTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.mBillingIDTxt.Leave += new System.EventHandler(this.mBillingIDTxt_Leave);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 244);
			this.label12.Name = "label12";
			this.label12.Text = "Contact:";
			this.label12.AutoSize = true;
			// 
			// mBillingContactTxt
			// 
			this.mBillingContactTxt.Location = new System.Drawing.Point(77, 241);
			this.mBillingContactTxt.Name = "mBillingContactTxt";
			this.mBillingContactTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingContactTxt.TabIndex = 16;
			this.mBillingContactTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(12, 269);
			this.label13.Name = "label13";
			this.label13.Text = "Company:";
			this.label13.AutoSize = true;
			// 
			// mBillingCompanyNameTxt
			// 
			this.mBillingCompanyNameTxt.Location = new System.Drawing.Point(77, 266);
			this.mBillingCompanyNameTxt.Name = "mBillingCompanyNameTxt";
			this.mBillingCompanyNameTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingCompanyNameTxt.TabIndex = 17;
			this.mBillingCompanyNameTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 294);
			this.label14.Name = "label14";
			this.label14.Text = "Address 1:";
			this.label14.AutoSize = true;
			// 
			// mBillingAddr1Txt
			// 
			this.mBillingAddr1Txt.Location = new System.Drawing.Point(77, 291);
			this.mBillingAddr1Txt.Name = "mBillingAddr1Txt";
			this.mBillingAddr1Txt.Size = new System.Drawing.Size(165, 20);
			this.mBillingAddr1Txt.TabIndex = 18;
			this.mBillingAddr1Txt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(12, 319);
			this.label15.Name = "label15";
			this.label15.Text = "Address 2:";
			this.label15.AutoSize = true;
			// 
			// mBillingAddr2Txt
			// 
			this.mBillingAddr2Txt.Location = new System.Drawing.Point(77, 316);
			this.mBillingAddr2Txt.Name = "mBillingAddr2Txt";
			this.mBillingAddr2Txt.Size = new System.Drawing.Size(165, 20);
			this.mBillingAddr2Txt.TabIndex = 19;
			this.mBillingAddr2Txt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(12, 344);
			this.label16.Name = "label16";
			this.label16.Text = "City:";
			this.label16.AutoSize = true;
			// 
			// mBillingCityTxt
			// 
			this.mBillingCityTxt.Location = new System.Drawing.Point(77, 341);
			this.mBillingCityTxt.Name = "mBillingCityTxt";
			this.mBillingCityTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingCityTxt.TabIndex = 20;
			this.mBillingCityTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(252, 219);
			this.label17.Name = "label17";
			this.label17.Text = "State:";
			this.label17.AutoSize = true;
			// 
			// mBillingStateTxt
			// 
			this.mBillingStateTxt.Location = new System.Drawing.Point(317, 216);
			this.mBillingStateTxt.Name = "mBillingStateTxt";
			this.mBillingStateTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingStateTxt.TabIndex = 21;
			this.mBillingStateTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(252, 244);
			this.label18.Name = "label18";
			this.label18.Text = "Zip:";
			this.label18.AutoSize = true;
			// 
			// mBillingZipTxt
			// 
			this.mBillingZipTxt.Location = new System.Drawing.Point(317, 241);
			this.mBillingZipTxt.Name = "mBillingZipTxt";
			this.mBillingZipTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingZipTxt.TabIndex = 22;
			this.mBillingZipTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(252, 269);
			this.label19.Name = "label19";
			this.label19.Text = "Country:";
			this.label19.AutoSize = true;
			// 
			// mBillingCountryTxt
			// 
			this.mBillingCountryTxt.Location = new System.Drawing.Point(317, 266);
			this.mBillingCountryTxt.Name = "mBillingCountryTxt";
			this.mBillingCountryTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingCountryTxt.TabIndex = 23;
			this.mBillingCountryTxt.MaxLength = 150;
			this.mBillingCountryTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(252, 294);
			this.label20.Name = "label20";
			this.label20.Text = "Phone:";
			this.label20.AutoSize = true;
			// 
			// mBillingPhoneTxt
			// 
			this.mBillingPhoneTxt.Location = new System.Drawing.Point(317, 291);
			this.mBillingPhoneTxt.Name = "mBillingPhoneTxt";
			this.mBillingPhoneTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingPhoneTxt.TabIndex = 24;
			this.mBillingPhoneTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(252, 319);
			this.label21.Name = "label21";
			this.label21.Text = "Fax:";
			this.label21.AutoSize = true;
			// 
			// mBillingFaxTxt
			// 
			this.mBillingFaxTxt.Location = new System.Drawing.Point(317, 316);
			this.mBillingFaxTxt.Name = "mBillingFaxTxt";
			this.mBillingFaxTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingFaxTxt.TabIndex = 25;
			this.mBillingFaxTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(252, 344);
			this.label22.Name = "label22";
			this.label22.Text = "E-mail:";
			this.label22.AutoSize = true;
			// 
			// mBillingEmailTxt
			// 
			this.mBillingEmailTxt.Location = new System.Drawing.Point(317, 341);
			this.mBillingEmailTxt.Name = "mBillingEmailTxt";
			this.mBillingEmailTxt.Size = new System.Drawing.Size(165, 20);
			this.mBillingEmailTxt.TabIndex = 26;
			this.mBillingEmailTxt.Leave += new System.EventHandler(this.mBillingTxt_Leave);
			// 
			// mClearBillingBtn
			// 
			this.mClearBillingBtn.Location = new System.Drawing.Point(12, 368);
			this.mClearBillingBtn.Name = "mClearBillingBtn";
			this.mClearBillingBtn.Size = new System.Drawing.Size(75, 23);
			this.mClearBillingBtn.TabIndex = 27;
			this.mClearBillingBtn.Text = "Clear";
			this.mClearBillingBtn.UseVisualStyleBackColor = true;
			this.mClearBillingBtn.Click += new System.EventHandler(this.mClearBillingBtn_Click);
			// 
			// mCopyToShippingBtn
			// 
			this.mCopyToShippingBtn.Location = new System.Drawing.Point(93, 368);
			this.mCopyToShippingBtn.Name = "mCopyToShippingBtn";
			this.mCopyToShippingBtn.Size = new System.Drawing.Size(120, 23);
			this.mCopyToShippingBtn.TabIndex = 28;
			this.mCopyToShippingBtn.Text = "Copy to Shipping";
			this.mCopyToShippingBtn.UseVisualStyleBackColor = true;
			this.mCopyToShippingBtn.Click += new System.EventHandler(this.mCopyToShippingBtn_Click);
			// 
			// mCreateNewBillChk
			// 
			this.mCreateNewBillChk.Location = new System.Drawing.Point(227, 371);
			this.mCreateNewBillChk.Name = "mCreateNewBillChk";
			this.mCreateNewBillChk.Size = new System.Drawing.Size(200, 17);
			this.mCreateNewBillChk.TabIndex = 29;
			this.mCreateNewBillChk.Text = "Save as a new customer";
			this.mCreateNewBillChk.AutoSize = true;
			this.mCreateNewBillChk.UseVisualStyleBackColor = true;
			this.mCreateNewBillChk.CheckedChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(505, 196);
			this.label23.Name = "label23";
			this.label23.Text = "Ship to";
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(505, 219);
			this.label24.Name = "label24";
			this.label24.Text = "ID:";
			this.label24.AutoSize = true;
			// 
			// mShippingIDTxt
			// 
			this.mShippingIDTxt.Location = new System.Drawing.Point(570, 216);
			this.mShippingIDTxt.Name = "mShippingIDTxt";
			this.mShippingIDTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingIDTxt.TabIndex = 30;
			this.mShippingIDTxt.MaxLength = 15;
			this.mShippingIDTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.mShippingIDTxt.Leave += new System.EventHandler(this.mShippingIDTxt_Leave);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(505, 244);
			this.label25.Name = "label25";
			this.label25.Text = "Contact:";
			this.label25.AutoSize = true;
			// 
			// mShippingContactTxt
			// 
			this.mShippingContactTxt.Location = new System.Drawing.Point(570, 241);
			this.mShippingContactTxt.Name = "mShippingContactTxt";
			this.mShippingContactTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingContactTxt.TabIndex = 31;
			this.mShippingContactTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			this.mShippingContactTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mShippingContactTxt_KeyPress);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(505, 269);
			this.label26.Name = "label26";
			this.label26.Text = "Company:";
			this.label26.AutoSize = true;
			// 
			// mShippingCompanyNameTxt
			// 
			this.mShippingCompanyNameTxt.Location = new System.Drawing.Point(570, 266);
			this.mShippingCompanyNameTxt.Name = "mShippingCompanyNameTxt";
			this.mShippingCompanyNameTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingCompanyNameTxt.TabIndex = 32;
			this.mShippingCompanyNameTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(505, 294);
			this.label27.Name = "label27";
			this.label27.Text = "Address 1:";
			this.label27.AutoSize = true;
			// 
			// mShippingAddr1Txt
			// 
			this.mShippingAddr1Txt.Location = new System.Drawing.Point(570, 291);
			this.mShippingAddr1Txt.Name = "mShippingAddr1Txt";
			this.mShippingAddr1Txt.Size = new System.Drawing.Size(165, 20);
			this.mShippingAddr1Txt.TabIndex = 33;
			this.mShippingAddr1Txt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(505, 319);
			this.label28.Name = "label28";
			this.label28.Text = "Address 2:";
			this.label28.AutoSize = true;
			// 
			// mShippingAddr2Txt
			// 
			this.mShippingAddr2Txt.Location = new System.Drawing.Point(570, 316);
			this.mShippingAddr2Txt.Name = "mShippingAddr2Txt";
			this.mShippingAddr2Txt.Size = new System.Drawing.Size(165, 20);
			this.mShippingAddr2Txt.TabIndex = 34;
			this.mShippingAddr2Txt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(505, 344);
			this.label29.Name = "label29";
			this.label29.Text = "City:";
			this.label29.AutoSize = true;
			// 
			// mShippingCityTxt
			// 
			this.mShippingCityTxt.Location = new System.Drawing.Point(570, 341);
			this.mShippingCityTxt.Name = "mShippingCityTxt";
			this.mShippingCityTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingCityTxt.TabIndex = 35;
			this.mShippingCityTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(745, 219);
			this.label30.Name = "label30";
			this.label30.Text = "State:";
			this.label30.AutoSize = true;
			// 
			// mShippingStateTxt
			// 
			this.mShippingStateTxt.Location = new System.Drawing.Point(810, 216);
			this.mShippingStateTxt.Name = "mShippingStateTxt";
			this.mShippingStateTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingStateTxt.TabIndex = 36;
			this.mShippingStateTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(745, 244);
			this.label31.Name = "label31";
			this.label31.Text = "Zip:";
			this.label31.AutoSize = true;
			// 
			// mShippingZipTxt
			// 
			this.mShippingZipTxt.Location = new System.Drawing.Point(810, 241);
			this.mShippingZipTxt.Name = "mShippingZipTxt";
			this.mShippingZipTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingZipTxt.TabIndex = 37;
			this.mShippingZipTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(745, 269);
			this.label32.Name = "label32";
			this.label32.Text = "Country:";
			this.label32.AutoSize = true;
			// 
			// mShippingCountryTxt
			// 
			this.mShippingCountryTxt.Location = new System.Drawing.Point(810, 266);
			this.mShippingCountryTxt.Name = "mShippingCountryTxt";
			this.mShippingCountryTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingCountryTxt.TabIndex = 38;
			this.mShippingCountryTxt.MaxLength = 150;
			this.mShippingCountryTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(745, 294);
			this.label33.Name = "label33";
			this.label33.Text = "Phone:";
			this.label33.AutoSize = true;
			// 
			// mShippingPhoneTxt
			// 
			this.mShippingPhoneTxt.Location = new System.Drawing.Point(810, 291);
			this.mShippingPhoneTxt.Name = "mShippingPhoneTxt";
			this.mShippingPhoneTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingPhoneTxt.TabIndex = 39;
			this.mShippingPhoneTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(745, 319);
			this.label34.Name = "label34";
			this.label34.Text = "Fax:";
			this.label34.AutoSize = true;
			// 
			// mShippingFaxTxt
			// 
			this.mShippingFaxTxt.Location = new System.Drawing.Point(810, 316);
			this.mShippingFaxTxt.Name = "mShippingFaxTxt";
			this.mShippingFaxTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingFaxTxt.TabIndex = 40;
			this.mShippingFaxTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(745, 344);
			this.label35.Name = "label35";
			this.label35.Text = "E-mail:";
			this.label35.AutoSize = true;
			// 
			// mShippingEmailTxt
			// 
			this.mShippingEmailTxt.Location = new System.Drawing.Point(810, 341);
			this.mShippingEmailTxt.Name = "mShippingEmailTxt";
			this.mShippingEmailTxt.Size = new System.Drawing.Size(165, 20);
			this.mShippingEmailTxt.TabIndex = 41;
			this.mShippingEmailTxt.Leave += new System.EventHandler(this.mShippingTxt_Leave);
			// 
			// mClearShippingBtn
			// 
			this.mClearShippingBtn.Location = new System.Drawing.Point(505, 368);
			this.mClearShippingBtn.Name = "mClearShippingBtn";
			this.mClearShippingBtn.Size = new System.Drawing.Size(75, 23);
			this.mClearShippingBtn.TabIndex = 42;
			this.mClearShippingBtn.Text = "Clear";
			this.mClearShippingBtn.UseVisualStyleBackColor = true;
			this.mClearShippingBtn.Click += new System.EventHandler(this.mClearShippingBtn_Click);
			// 
			// mCopyToBillingBtn
			// 
			this.mCopyToBillingBtn.Location = new System.Drawing.Point(586, 368);
			this.mCopyToBillingBtn.Name = "mCopyToBillingBtn";
			this.mCopyToBillingBtn.Size = new System.Drawing.Size(120, 23);
			this.mCopyToBillingBtn.TabIndex = 43;
			this.mCopyToBillingBtn.Text = "Copy to Billing";
			this.mCopyToBillingBtn.UseVisualStyleBackColor = true;
			this.mCopyToBillingBtn.Click += new System.EventHandler(this.mCopyToBillingBtn_Click);
			// 
			// mCreateNewShipChk
			// 
			this.mCreateNewShipChk.Location = new System.Drawing.Point(720, 371);
			this.mCreateNewShipChk.Name = "mCreateNewShipChk";
			this.mCreateNewShipChk.Size = new System.Drawing.Size(200, 17);
			this.mCreateNewShipChk.TabIndex = 44;
			this.mCreateNewShipChk.Text = "Save as a new customer";
			this.mCreateNewShipChk.AutoSize = true;
			this.mCreateNewShipChk.UseVisualStyleBackColor = true;
			this.mCreateNewShipChk.CheckedChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(12, 405);
			this.label36.Name = "label36";
			this.label36.Text = "Host machine:";
			this.label36.AutoSize = true;
			// 
			// mHostMachineTxt
			// 
			this.mHostMachineTxt.Location = new System.Drawing.Point(100, 402);
			this.mHostMachineTxt.Name = "mHostMachineTxt";
			this.mHostMachineTxt.Size = new System.Drawing.Size(200, 20);
			this.mHostMachineTxt.TabIndex = 45;
			this.mHostMachineTxt.MaxLength = 30;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(320, 405);
			this.label37.Name = "label37";
			this.label37.Text = "GSM:";
			this.label37.AutoSize = true;
			// 
			// mGSMTxt
			// 
			this.mGSMTxt.Location = new System.Drawing.Point(360, 402);
			this.mGSMTxt.Name = "mGSMTxt";
			this.mGSMTxt.Size = new System.Drawing.Size(60, 20);
			this.mGSMTxt.TabIndex = 46;
			this.mGSMTxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			this.mGSMTxt.TextChanged += new System.EventHandler(this.InvalidatedTextChanged);
			this.mGSMTxt.Leave += new System.EventHandler(this.mGSMOrPSITxt_Leave);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(430, 405);
			this.label38.Name = "label38";
			this.label38.Text = "PSI:";
			this.label38.AutoSize = true;
			// 
			// mPSITxt
			// 
			this.mPSITxt.Location = new System.Drawing.Point(460, 402);
			this.mPSITxt.Name = "mPSITxt";
			this.mPSITxt.Size = new System.Drawing.Size(60, 20);
			this.mPSITxt.TabIndex = 47;
			this.mPSITxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			this.mPSITxt.TextChanged += new System.EventHandler(this.InvalidatedTextChanged);
			this.mPSITxt.Leave += new System.EventHandler(this.mGSMOrPSITxt_Leave);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(530, 405);
			this.label39.Name = "label39";
			this.label39.Text = "HHP:";
			this.label39.AutoSize = true;
			// 
			// mHHPTxt
			// 
			this.mHHPTxt.Location = new System.Drawing.Point(570, 402);
			this.mHHPTxt.Name = "mHHPTxt";
			this.mHHPTxt.Size = new System.Drawing.Size(60, 20);
			this.mHHPTxt.ReadOnly = true;
			this.mHHPTxt.TabStop = false;
			// 
			// mQtyColumn
			// 
			this.mQtyColumn.HeaderText = "Qty";
			this.mQtyColumn.Name = "mQtyColumn";
			this.mQtyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mQtyColumn.Width = 50;
			// 
			// mItemNumberColumn
			// 
			this.mItemNumberColumn.HeaderText = "Item #";
			this.mItemNumberColumn.Name = "mItemNumberColumn";
			this.mItemNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mItemNumberColumn.Width = 110;
			// 
			// mDescriptionColumn
			// 
			this.mDescriptionColumn.HeaderText = "Description";
			this.mDescriptionColumn.Name = "mDescriptionColumn";
			this.mDescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mDescriptionColumn.Width = 346;
			// 
			// mSerialColumn
			// 
			this.mSerialColumn.HeaderText = "Serial #";
			this.mSerialColumn.Name = "mSerialColumn";
			this.mSerialColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mSerialColumn.Width = 100;
			this.mSerialColumn.MaxInputLength = 60;
			// 
			// mWeightColumn
			// 
			this.mWeightColumn.HeaderText = "Weight";
			this.mWeightColumn.Name = "mWeightColumn";
			this.mWeightColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mWeightColumn.Width = 70;
			// 
			// mUnitPriceColumn
			// 
			this.mUnitPriceColumn.HeaderText = "Unit Price";
			this.mUnitPriceColumn.Name = "mUnitPriceColumn";
			this.mUnitPriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mUnitPriceColumn.Width = 80;
			// 
			// mLineDiscountColumn
			// 
			this.mLineDiscountColumn.HeaderText = "Disc. %";
			this.mLineDiscountColumn.Name = "mLineDiscountColumn";
			this.mLineDiscountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mLineDiscountColumn.Width = 60;
			// 
			// mLineTotalColumn
			// 
			this.mLineTotalColumn.HeaderText = "Total";
			this.mLineTotalColumn.Name = "mLineTotalColumn";
			this.mLineTotalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mLineTotalColumn.Width = 90;
			this.mLineTotalColumn.ReadOnly = true;
			// 
			// mOldItemNumberColumn
			// 
			this.mOldItemNumberColumn.HeaderText = "OldItemNumber";
			this.mOldItemNumberColumn.Name = "mOldItemNumberColumn";
			this.mOldItemNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mOldItemNumberColumn.Width = 100;
			this.mOldItemNumberColumn.Visible = false;
			// 
			// mOldDescriptionColumn
			// 
			this.mOldDescriptionColumn.HeaderText = "OldDescription";
			this.mOldDescriptionColumn.Name = "mOldDescriptionColumn";
			this.mOldDescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mOldDescriptionColumn.Width = 100;
			this.mOldDescriptionColumn.Visible = false;
			// 
			// mOldWeightColumn
			// 
			this.mOldWeightColumn.HeaderText = "OldWeight";
			this.mOldWeightColumn.Name = "mOldWeightColumn";
			this.mOldWeightColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mOldWeightColumn.Width = 100;
			this.mOldWeightColumn.Visible = false;
			// 
			// mOldPrice
			// 
			this.mOldPrice.HeaderText = "OldPrice";
			this.mOldPrice.Name = "mOldPrice";
			this.mOldPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.mOldPrice.Width = 100;
			this.mOldPrice.Visible = false;
			// 
			// mItemsTable
			// 
			this.mItemsTable.Location = new System.Drawing.Point(12, 432);
			this.mItemsTable.Name = "mItemsTable";
			this.mItemsTable.Size = new System.Drawing.Size(949, 170);
			this.mItemsTable.TabIndex = 48;
			this.mItemsTable.AllowUserToResizeRows = false;
			this.mItemsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mItemsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.mQtyColumn,
			this.mItemNumberColumn,
			this.mDescriptionColumn,
			this.mSerialColumn,
			this.mWeightColumn,
			this.mUnitPriceColumn,
			this.mLineDiscountColumn,
			this.mLineTotalColumn,
			this.mOldItemNumberColumn,
			this.mOldDescriptionColumn,
			this.mOldWeightColumn,
			this.mOldPrice});
			this.mItemsTable.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.mItemsTable_CellValidating);
			this.mItemsTable.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.mItemsTable_RowValidating);
			this.mItemsTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.mItemsTable_CellValueChanged);
			this.mItemsTable.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.mItemsTable_CellValidated);
			this.mItemsTable.Resize += new System.EventHandler(this.mItemsTable_Resize);
			// 
			// mInsertEmptyBtn
			// 
			this.mInsertEmptyBtn.Location = new System.Drawing.Point(12, 606);
			this.mInsertEmptyBtn.Name = "mInsertEmptyBtn";
			this.mInsertEmptyBtn.Size = new System.Drawing.Size(90, 23);
			this.mInsertEmptyBtn.TabIndex = 49;
			this.mInsertEmptyBtn.Text = "&Insert Row";
			this.mInsertEmptyBtn.UseVisualStyleBackColor = true;
			this.mInsertEmptyBtn.Click += new System.EventHandler(this.mInsertEmptyBtn_Click);
			// 
			// mDeleteRowBtn
			// 
			this.mDeleteRowBtn.Location = new System.Drawing.Point(108, 606);
			this.mDeleteRowBtn.Name = "mDeleteRowBtn";
			this.mDeleteRowBtn.Size = new System.Drawing.Size(90, 23);
			this.mDeleteRowBtn.TabIndex = 50;
			this.mDeleteRowBtn.Text = "&Delete Row";
			this.mDeleteRowBtn.UseVisualStyleBackColor = true;
			this.mDeleteRowBtn.Click += new System.EventHandler(this.mDeleteRowBtn_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(12, 636);
			this.label40.Name = "label40";
			this.label40.Text = "Comments:";
			this.label40.AutoSize = true;
			// 
			// mCommentsTxt
			// 
			this.mCommentsTxt.Location = new System.Drawing.Point(12, 652);
			this.mCommentsTxt.Name = "mCommentsTxt";
			this.mCommentsTxt.Size = new System.Drawing.Size(370, 86);
			this.mCommentsTxt.TabIndex = 51;
			this.mCommentsTxt.MaxLength = 300;
			this.mCommentsTxt.Multiline = true;
			this.mCommentsTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.mCommentsTxt.TextChanged += new System.EventHandler(this.Generic_ValueChanged);
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(395, 639);
			this.label41.Name = "label41";
			this.label41.Text = "Discount %:";
			this.label41.AutoSize = true;
			// 
			// mDiscountTxt
			// 
			this.mDiscountTxt.Location = new System.Drawing.Point(480, 636);
			this.mDiscountTxt.Name = "mDiscountTxt";
			this.mDiscountTxt.Size = new System.Drawing.Size(70, 20);
			this.mDiscountTxt.TabIndex = 52;
			this.mDiscountTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Generic_ValueChanged);
			this.mDiscountTxt.Validating += new System.ComponentModel.CancelEventHandler(this.mDiscountTxt_Validating);
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(395, 665);
			this.label42.Name = "label42";
			this.label42.Text = "Surcharge %:";
			this.label42.AutoSize = true;
			// 
			// mSurchargeTxt
			// 
			this.mSurchargeTxt.Location = new System.Drawing.Point(480, 662);
			this.mSurchargeTxt.Name = "mSurchargeTxt";
			this.mSurchargeTxt.Size = new System.Drawing.Size(70, 20);
			this.mSurchargeTxt.TabIndex = 53;
			this.mSurchargeTxt.MaxLength = 10;
			this.mSurchargeTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Generic_ValueChanged);
			this.mSurchargeTxt.Leave += new System.EventHandler(this.mSurchargeTxt_Leave);
			this.mSurchargeTxt.Validating += new System.ComponentModel.CancelEventHandler(this.mSurchargeTxt_Validating);
			// 
			// mFreightLbl
			// 
			this.mFreightLbl.Location = new System.Drawing.Point(395, 691);
			this.mFreightLbl.Name = "mFreightLbl";
			this.mFreightLbl.Text = "Freight:";
			this.mFreightLbl.AutoSize = true;
			// 
			// mFreightTxt
			// 
			this.mFreightTxt.Location = new System.Drawing.Point(0, 3);
			this.mFreightTxt.Name = "mFreightTxt";
			this.mFreightTxt.Size = new System.Drawing.Size(70, 20);
			this.mFreightTxt.TabIndex = 54;
			this.mFreightTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Generic_ValueChanged);
			this.mFreightTxt.Validating += new System.ComponentModel.CancelEventHandler(this.mFreightTxt_Validating);
			this.mOldFreightPanel.Controls.Add(this.mFreightTxt);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(73, 6);
			this.label43.Name = "label43";
			this.label43.Text = "per lb";
			this.label43.AutoSize = true;
			this.mOldFreightPanel.Controls.Add(this.label43);
			// 
			// mOldFreightPanel
			// 
			this.mOldFreightPanel.Location = new System.Drawing.Point(480, 685);
			this.mOldFreightPanel.Name = "mOldFreightPanel";
			this.mOldFreightPanel.Size = new System.Drawing.Size(115, 26);
			this.mOldFreightPanel.Visible = false;
			// 
			// mFreightPercentTxt
			// 
			this.mFreightPercentTxt.Location = new System.Drawing.Point(0, 3);
			this.mFreightPercentTxt.Name = "mFreightPercentTxt";
			this.mFreightPercentTxt.Size = new System.Drawing.Size(70, 20);
			this.mFreightPercentTxt.TabIndex = 55;
			this.mFreightPercentTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Generic_ValueChanged);
			this.mFreightPercentTxt.Validating += new System.ComponentModel.CancelEventHandler(this.mFreightPercentTxt_Validating);
			this.mFreightPercentPanel.Controls.Add(this.mFreightPercentTxt);
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(73, 6);
			this.label44.Name = "label44";
			this.label44.Text = "%";
			this.label44.AutoSize = true;
			this.mFreightPercentPanel.Controls.Add(this.label44);
			// 
			// mFreightPercentPanel
			// 
			this.mFreightPercentPanel.Location = new System.Drawing.Point(480, 685);
			this.mFreightPercentPanel.Name = "mFreightPercentPanel";
			this.mFreightPercentPanel.Size = new System.Drawing.Size(115, 26);
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(605, 639);
			this.label45.Name = "label45";
			this.label45.Text = "Subtotal:";
			this.label45.AutoSize = true;
			// 
			// mSubtotalTxt
			// 
			this.mSubtotalTxt.Location = new System.Drawing.Point(685, 636);
			this.mSubtotalTxt.Name = "mSubtotalTxt";
			this.mSubtotalTxt.Size = new System.Drawing.Size(95, 20);
			this.mSubtotalTxt.ReadOnly = true;
			this.mSubtotalTxt.TabStop = false;
			this.mSubtotalTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(605, 665);
			this.label46.Name = "label46";
			this.label46.Text = "Total weight:";
			this.label46.AutoSize = true;
			// 
			// mTotalWeightTxt
			// 
			this.mTotalWeightTxt.Location = new System.Drawing.Point(685, 662);
			this.mTotalWeightTxt.Name = "mTotalWeightTxt";
			this.mTotalWeightTxt.Size = new System.Drawing.Size(95, 20);
			this.mTotalWeightTxt.ReadOnly = true;
			this.mTotalWeightTxt.TabStop = false;
			this.mTotalWeightTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(605, 691);
			this.label47.Name = "label47";
			this.label47.Text = "Surcharge:";
			this.label47.AutoSize = true;
			// 
			// mSurchargeCalcDiscTxt
			// 
			this.mSurchargeCalcDiscTxt.Location = new System.Drawing.Point(685, 688);
			this.mSurchargeCalcDiscTxt.Name = "mSurchargeCalcDiscTxt";
			this.mSurchargeCalcDiscTxt.Size = new System.Drawing.Size(95, 20);
			this.mSurchargeCalcDiscTxt.ReadOnly = true;
			this.mSurchargeCalcDiscTxt.TabStop = false;
			this.mSurchargeCalcDiscTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(800, 639);
			this.label48.Name = "label48";
			this.label48.Text = "Net order:";
			this.label48.AutoSize = true;
			// 
			// mNetOrderTxt
			// 
			this.mNetOrderTxt.Location = new System.Drawing.Point(880, 636);
			this.mNetOrderTxt.Name = "mNetOrderTxt";
			this.mNetOrderTxt.Size = new System.Drawing.Size(95, 20);
			this.mNetOrderTxt.ReadOnly = true;
			this.mNetOrderTxt.TabStop = false;
			this.mNetOrderTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(800, 665);
			this.label49.Name = "label49";
			this.label49.Text = "Freight:";
			this.label49.AutoSize = true;
			// 
			// mFreightTotalTxt
			// 
			this.mFreightTotalTxt.Location = new System.Drawing.Point(880, 662);
			this.mFreightTotalTxt.Name = "mFreightTotalTxt";
			this.mFreightTotalTxt.Size = new System.Drawing.Size(95, 20);
			this.mFreightTotalTxt.ReadOnly = true;
			this.mFreightTotalTxt.TabStop = false;
			this.mFreightTotalTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(800, 691);
			this.label50.Name = "label50";
			this.label50.Text = "Total:";
			this.label50.AutoSize = true;
			// 
			// mTotalTxt
			// 
			this.mTotalTxt.Location = new System.Drawing.Point(880, 688);
			this.mTotalTxt.Name = "mTotalTxt";
			this.mTotalTxt.Size = new System.Drawing.Size(95, 20);
			this.mTotalTxt.ReadOnly = true;
			this.mTotalTxt.TabStop = false;
			this.mTotalTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// mSaveFormBtn
			// 
			this.mSaveFormBtn.Location = new System.Drawing.Point(880, 716);
			this.mSaveFormBtn.Name = "mSaveFormBtn";
			this.mSaveFormBtn.Size = new System.Drawing.Size(95, 27);
			this.mSaveFormBtn.TabIndex = 56;
			this.mSaveFormBtn.Text = "Save";
			this.mSaveFormBtn.UseVisualStyleBackColor = true;
			this.mSaveFormBtn.Click += new System.EventHandler(this.mSaveFormBtn_Click);
			// 
			// mHiddenTxt
			// 
			this.mHiddenTxt.Location = new System.Drawing.Point(-100, -100);
			this.mHiddenTxt.Name = "mHiddenTxt";
			this.mHiddenTxt.Size = new System.Drawing.Size(10, 20);
			this.mHiddenTxt.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1000, 770);
			this.Controls.Add(this.mCompanyListBox);
			this.Controls.Add(this.mSalesmanListBox);
			this.Controls.Add(this.mCompanyLogo);
			this.Controls.Add(this.mCompanyInfoBox);
			this.Controls.Add(this.mChangeCompanyBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mSalesmanNameTxt);
			this.Controls.Add(this.mChangeSalesmanBtn);
			this.Controls.Add(this.mSearchButton);
			this.Controls.Add(this.mEditFormBtn);
			this.Controls.Add(this.mConvertBtn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.mTypeCombo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.mProgramCombo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.mReferenceTxt);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.mPONumberTxt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.mCurrentDate);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.mDeliveryDate);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.mShippingTermsTxt);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.mPaymentTermsTxt);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.mBillingIDTxt);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.mBillingContactTxt);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.mBillingCompanyNameTxt);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.mBillingAddr1Txt);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.mBillingAddr2Txt);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.mBillingCityTxt);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.mBillingStateTxt);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.mBillingZipTxt);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.mBillingCountryTxt);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.mBillingPhoneTxt);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.mBillingFaxTxt);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.mBillingEmailTxt);
			this.Controls.Add(this.mClearBillingBtn);
			this.Controls.Add(this.mCopyToShippingBtn);
			this.Controls.Add(this.mCreateNewBillChk);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.mShippingIDTxt);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.mShippingContactTxt);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.mShippingCompanyNameTxt);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.mShippingAddr1Txt);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.mShippingAddr2Txt);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.mShippingCityTxt);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.mShippingStateTxt);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.mShippingZipTxt);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.mShippingCountryTxt);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.mShippingPhoneTxt);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.mShippingFaxTxt);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.mShippingEmailTxt);
			this.Controls.Add(this.mClearShippingBtn);
			this.Controls.Add(this.mCopyToBillingBtn);
			this.Controls.Add(this.mCreateNewShipChk);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.mHostMachineTxt);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.mGSMTxt);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.mPSITxt);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.mHHPTxt);
			this.Controls.Add(this.mItemsTable);
			this.Controls.Add(this.mInsertEmptyBtn);
			this.Controls.Add(this.mDeleteRowBtn);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.mCommentsTxt);
			this.Controls.Add(this.label41);
			this.Controls.Add(this.mDiscountTxt);
			this.Controls.Add(this.label42);
			this.Controls.Add(this.mSurchargeTxt);
			this.Controls.Add(this.mFreightLbl);
			this.Controls.Add(this.mOldFreightPanel);
			this.Controls.Add(this.mFreightPercentPanel);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.mSubtotalTxt);
			this.Controls.Add(this.label46);
			this.Controls.Add(this.mTotalWeightTxt);
			this.Controls.Add(this.label47);
			this.Controls.Add(this.mSurchargeCalcDiscTxt);
			this.Controls.Add(this.label48);
			this.Controls.Add(this.mNetOrderTxt);
			this.Controls.Add(this.label49);
			this.Controls.Add(this.mFreightTotalTxt);
			this.Controls.Add(this.label50);
			this.Controls.Add(this.mTotalTxt);
			this.Controls.Add(this.mSaveFormBtn);
			this.Controls.Add(this.mHiddenTxt);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OQS 2.0";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.mOldFreightPanel.ResumeLayout(false);
			this.mOldFreightPanel.PerformLayout();
			this.mFreightPercentPanel.ResumeLayout(false);
			this.mFreightPercentPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompanyLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mNewQuoteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mNewOrderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mNewConsignmentMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToPDFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emailAsAttachmentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emailMultipleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem companiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mAddCompanyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mModifyCompanyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem salespeopleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mAddSalesmanMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mModifySalesmanMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem salesItemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem programsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearContactsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearSalesItemsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem salesContactsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem salesItemsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportCustomersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem openToolStripReport;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripDropDownButton mEditDropDownBtn;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripStatusLabel mStatus;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ListBox mCompanyListBox;
		private System.Windows.Forms.ListBox mSalesmanListBox;
		private System.Windows.Forms.PictureBox mCompanyLogo;
		private System.Windows.Forms.TextBox mCompanyInfoBox;
		private System.Windows.Forms.Button mChangeCompanyBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox mSalesmanNameTxt;
		private System.Windows.Forms.Button mChangeSalesmanBtn;
		private System.Windows.Forms.Button mSearchButton;
		private System.Windows.Forms.Button mEditFormBtn;
		private System.Windows.Forms.Button mConvertBtn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox mTypeCombo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox mProgramCombo;
		private System.Windows.Forms.Label label4;
		private QuoteSysTextBox mReferenceTxt;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox mPONumberTxt;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker mCurrentDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker mDeliveryDate;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox mShippingTermsTxt;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox mPaymentTermsTxt;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private AutoCompleteControl mBillingIDTxt;
		private System.Windows.Forms.Label label12;
		private AutoCompleteControl mBillingContactTxt;
		private System.Windows.Forms.Label label13;
		private AutoCompleteControl mBillingCompanyNameTxt;
		private System.Windows.Forms.Label label14;
		private AutoCompleteControl mBillingAddr1Txt;
		private System.Windows.Forms.Label label15;
		private AutoCompleteControl mBillingAddr2Txt;
		private System.Windows.Forms.Label label16;
		private AutoCompleteControl mBillingCityTxt;
		private System.Windows.Forms.Label label17;
		private AutoCompleteControl mBillingStateTxt;
		private System.Windows.Forms.Label label18;
		private AutoCompleteControl mBillingZipTxt;
		private System.Windows.Forms.Label label19;
		private AutoCompleteControl mBillingCountryTxt;
		private System.Windows.Forms.Label label20;
		private AutoCompleteControl mBillingPhoneTxt;
		private System.Windows.Forms.Label label21;
		private AutoCompleteControl mBillingFaxTxt;
		private System.Windows.Forms.Label label22;
		private AutoCompleteControl mBillingEmailTxt;
		private System.Windows.Forms.Button mClearBillingBtn;
		private System.Windows.Forms.Button mCopyToShippingBtn;
		private System.Windows.Forms.CheckBox mCreateNewBillChk;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private AutoCompleteControl mShippingIDTxt;
		private System.Windows.Forms.Label label25;
		private AutoCompleteControl mShippingContactTxt;
		private System.Windows.Forms.Label label26;
		private AutoCompleteControl mShippingCompanyNameTxt;
		private System.Windows.Forms.Label label27;
		private AutoCompleteControl mShippingAddr1Txt;
		private System.Windows.Forms.Label label28;
		private AutoCompleteControl mShippingAddr2Txt;
		private System.Windows.Forms.Label label29;
		private AutoCompleteControl mShippingCityTxt;
		private System.Windows.Forms.Label label30;
		private AutoCompleteControl mShippingStateTxt;
		private System.Windows.Forms.Label label31;
		private AutoCompleteControl mShippingZipTxt;
		private System.Windows.Forms.Label label32;
		private AutoCompleteControl mShippingCountryTxt;
		private System.Windows.Forms.Label label33;
		private AutoCompleteControl mShippingPhoneTxt;
		private System.Windows.Forms.Label label34;
		private AutoCompleteControl mShippingFaxTxt;
		private System.Windows.Forms.Label label35;
		private AutoCompleteControl mShippingEmailTxt;
		private System.Windows.Forms.Button mClearShippingBtn;
		private System.Windows.Forms.Button mCopyToBillingBtn;
		private System.Windows.Forms.CheckBox mCreateNewShipChk;
		private System.Windows.Forms.Label label36;
		private AutoCompleteControl mHostMachineTxt;
		private System.Windows.Forms.Label label37;
		private QuoteSysTextBox mGSMTxt;
		private System.Windows.Forms.Label label38;
		private QuoteSysTextBox mPSITxt;
		private System.Windows.Forms.Label label39;
		private QuoteSysTextBox mHHPTxt;
		private System.Windows.Forms.DataGridViewTextBoxColumn mQtyColumn;
		private ComboBoxColumn mItemNumberColumn;
		private ComboBoxColumn mDescriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mSerialColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mWeightColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mUnitPriceColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mLineDiscountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mLineTotalColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mOldItemNumberColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mOldDescriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mOldWeightColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mOldPrice;
		private QuoteSysDataGridView mItemsTable;
		private System.Windows.Forms.Button mInsertEmptyBtn;
		private System.Windows.Forms.Button mDeleteRowBtn;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox mCommentsTxt;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox mDiscountTxt;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox mSurchargeTxt;
		private System.Windows.Forms.Label mFreightLbl;
		private System.Windows.Forms.TextBox mFreightTxt;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Panel mOldFreightPanel;
		private System.Windows.Forms.TextBox mFreightPercentTxt;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Panel mFreightPercentPanel;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox mSubtotalTxt;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox mTotalWeightTxt;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox mSurchargeCalcDiscTxt;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.TextBox mNetOrderTxt;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox mFreightTotalTxt;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox mTotalTxt;
		private System.Windows.Forms.Button mSaveFormBtn;
		private System.Windows.Forms.TextBox mHiddenTxt;
	}
}
