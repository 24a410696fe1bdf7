/*
 * Edits a saved report's criteria, printed fields and layout in a dialog, and saves it or exports
 * it to PDF. Initialize must run before SetReportInfo. It puts an All entry (id -1) at index 0 of
 * every criterion list, and the later selection logic depends on that. SetReportInfo pushes a
 * ReportInfo into the controls, and GetReportInfo reads a fresh one back. Save stores that object
 * under a chosen name. Run passes it to ExportReport, which loads the matching forms with their
 * items and hands everything to QuoteSysReportExporter. mReportName carries the current name
 * between these steps.
 */
using System;
using System.Collections.Generic;
using QuoteSys.Helper_Classes;
using System.Windows.Forms;

namespace QuoteSys
{
    /// <summary>
    /// Edits one report: the criteria that pick the saved forms, the fields printed for each form,
    /// the sort order and the page orientation. Save stores it by name; Run writes its PDF.
    /// </summary>
    public class CreateReportForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox mCompanyCombo;
        private System.Windows.Forms.ComboBox mSalesmanCombo;
        private System.Windows.Forms.ComboBox mTimeSpanCombo;
        private System.Windows.Forms.DateTimePicker mBeginPicker;
        private System.Windows.Forms.DateTimePicker mEndPicker;
        private System.Windows.Forms.TextBox mCustomerTxt;
        private System.Windows.Forms.TextBox mStatesTxt;
        private System.Windows.Forms.TextBox mItemNumberTxt;
        private System.Windows.Forms.TextBox mItemDescriptionTxt;
        private System.Windows.Forms.TextBox mCommentsTxt;
        private System.Windows.Forms.ComboBox mSortByCombo;
        private System.Windows.Forms.RadioButton mAscendingRadio;
        private System.Windows.Forms.RadioButton mDescendingRadio;
        private System.Windows.Forms.CheckBox mLandscapeCheck;
        private System.Windows.Forms.ListBox mTypesList;
        private System.Windows.Forms.ListBox mProgramsList;
        private System.Windows.Forms.ListBox mAvailableFieldsList;
        private System.Windows.Forms.ListBox mChosenFieldsList;
        private System.Windows.Forms.Button mAddFieldBtn;
        private System.Windows.Forms.Button mRemoveFieldBtn;
        private System.Windows.Forms.Button mSaveBtn;
        private System.Windows.Forms.Button mRunBtn;
        private System.Windows.Forms.Button mCloseBtn;

        // The name the report was opened or last saved under, "" for a new report
        private string mReportName = "";

        #region install code
        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. Double-clicking the available or printed fields list
        /// reuses the add and remove handlers. Enter runs the report and Esc closes the form. The
        /// order of the sort-by items matters, because a report's SortBy is stored as an index into
        /// this combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.mCompanyCombo = new System.Windows.Forms.ComboBox();
            this.mSalesmanCombo = new System.Windows.Forms.ComboBox();
            this.mTimeSpanCombo = new System.Windows.Forms.ComboBox();
            this.mBeginPicker = new System.Windows.Forms.DateTimePicker();
            this.mEndPicker = new System.Windows.Forms.DateTimePicker();
            this.mCustomerTxt = new System.Windows.Forms.TextBox();
            this.mStatesTxt = new System.Windows.Forms.TextBox();
            this.mItemNumberTxt = new System.Windows.Forms.TextBox();
            this.mItemDescriptionTxt = new System.Windows.Forms.TextBox();
            this.mCommentsTxt = new System.Windows.Forms.TextBox();
            this.mSortByCombo = new System.Windows.Forms.ComboBox();
            this.mAscendingRadio = new System.Windows.Forms.RadioButton();
            this.mDescendingRadio = new System.Windows.Forms.RadioButton();
            this.mLandscapeCheck = new System.Windows.Forms.CheckBox();
            this.mTypesList = new System.Windows.Forms.ListBox();
            this.mProgramsList = new System.Windows.Forms.ListBox();
            this.mAvailableFieldsList = new System.Windows.Forms.ListBox();
            this.mChosenFieldsList = new System.Windows.Forms.ListBox();
            this.mAddFieldBtn = new System.Windows.Forms.Button();
            this.mRemoveFieldBtn = new System.Windows.Forms.Button();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mRunBtn = new System.Windows.Forms.Button();
            this.mCloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Company";
            // 
            // mCompanyCombo
            // 
            this.mCompanyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCompanyCombo.FormattingEnabled = true;
            this.mCompanyCombo.Location = new System.Drawing.Point(120, 12);
            this.mCompanyCombo.Name = "mCompanyCombo";
            this.mCompanyCombo.Size = new System.Drawing.Size(180, 21);
            this.mCompanyCombo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sales&person";
            // 
            // mSalesmanCombo
            // 
            this.mSalesmanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSalesmanCombo.FormattingEnabled = true;
            this.mSalesmanCombo.Location = new System.Drawing.Point(120, 39);
            this.mSalesmanCombo.Name = "mSalesmanCombo";
            this.mSalesmanCombo.Size = new System.Drawing.Size(180, 21);
            this.mSalesmanCombo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Time span";
            // 
            // mTimeSpanCombo
            // 
            this.mTimeSpanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTimeSpanCombo.FormattingEnabled = true;
            this.mTimeSpanCombo.Location = new System.Drawing.Point(120, 66);
            this.mTimeSpanCombo.Name = "mTimeSpanCombo";
            this.mTimeSpanCombo.Size = new System.Drawing.Size(180, 21);
            this.mTimeSpanCombo.TabIndex = 5;
            this.mTimeSpanCombo.SelectedIndexChanged += new System.EventHandler(this.mTimeSpanCombo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "&From";
            // 
            // mBeginPicker
            // 
            this.mBeginPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mBeginPicker.Location = new System.Drawing.Point(120, 93);
            this.mBeginPicker.Name = "mBeginPicker";
            this.mBeginPicker.Size = new System.Drawing.Size(180, 20);
            this.mBeginPicker.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "T&o";
            // 
            // mEndPicker
            // 
            this.mEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mEndPicker.Location = new System.Drawing.Point(120, 120);
            this.mEndPicker.Name = "mEndPicker";
            this.mEndPicker.Size = new System.Drawing.Size(180, 20);
            this.mEndPicker.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "&Billing customer";
            // 
            // mCustomerTxt
            // 
            this.mCustomerTxt.Location = new System.Drawing.Point(120, 147);
            this.mCustomerTxt.Name = "mCustomerTxt";
            this.mCustomerTxt.Size = new System.Drawing.Size(180, 20);
            this.mCustomerTxt.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Stat&e(s)";
            // 
            // mStatesTxt
            // 
            this.mStatesTxt.Location = new System.Drawing.Point(120, 174);
            this.mStatesTxt.Name = "mStatesTxt";
            this.mStatesTxt.Size = new System.Drawing.Size(180, 20);
            this.mStatesTxt.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(120, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Codes such as TX,OK; blank for all";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "&Item #";
            // 
            // mItemNumberTxt
            // 
            this.mItemNumberTxt.Location = new System.Drawing.Point(120, 216);
            this.mItemNumberTxt.MaxLength = SalesItemInfo.ID_LENGTH;
            this.mItemNumberTxt.Name = "mItemNumberTxt";
            this.mItemNumberTxt.Size = new System.Drawing.Size(180, 20);
            this.mItemNumberTxt.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 246);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Item &description";
            // 
            // mItemDescriptionTxt
            // 
            this.mItemDescriptionTxt.Location = new System.Drawing.Point(120, 243);
            this.mItemDescriptionTxt.MaxLength = SalesItemInfo.DESCRIPTION_LENGTH;
            this.mItemDescriptionTxt.Name = "mItemDescriptionTxt";
            this.mItemDescriptionTxt.Size = new System.Drawing.Size(180, 20);
            this.mItemDescriptionTxt.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 273);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Co&mments contain";
            // 
            // mCommentsTxt
            // 
            this.mCommentsTxt.Location = new System.Drawing.Point(120, 270);
            this.mCommentsTxt.MaxLength = FormInfo.COMMENTS_LENGTH;
            this.mCommentsTxt.Name = "mCommentsTxt";
            this.mCommentsTxt.Size = new System.Drawing.Size(180, 20);
            this.mCommentsTxt.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "So&rt by";
            // 
            // mSortByCombo
            // 
            this.mSortByCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSortByCombo.FormattingEnabled = true;
            this.mSortByCombo.Items.AddRange(new object[] {
            ReportInfo.SORT_BY_DATE,
            ReportInfo.SORT_BY_CUSTOMER,
            ReportInfo.SORT_BY_TYPE,
            ReportInfo.SORT_BY_PROGRAM});
            this.mSortByCombo.Location = new System.Drawing.Point(120, 297);
            this.mSortByCombo.Name = "mSortByCombo";
            this.mSortByCombo.Size = new System.Drawing.Size(180, 21);
            this.mSortByCombo.TabIndex = 22;
            // 
            // mAscendingRadio
            // 
            this.mAscendingRadio.AutoSize = true;
            this.mAscendingRadio.Location = new System.Drawing.Point(120, 324);
            this.mAscendingRadio.Name = "mAscendingRadio";
            this.mAscendingRadio.Size = new System.Drawing.Size(75, 17);
            this.mAscendingRadio.TabIndex = 23;
            this.mAscendingRadio.Text = "&Ascending";
            this.mAscendingRadio.UseVisualStyleBackColor = true;
            // 
            // mDescendingRadio
            // 
            this.mDescendingRadio.AutoSize = true;
            this.mDescendingRadio.Location = new System.Drawing.Point(201, 324);
            this.mDescendingRadio.Name = "mDescendingRadio";
            this.mDescendingRadio.Size = new System.Drawing.Size(82, 17);
            this.mDescendingRadio.TabIndex = 24;
            this.mDescendingRadio.Text = "Desce&nding";
            this.mDescendingRadio.UseVisualStyleBackColor = true;
            // 
            // mLandscapeCheck
            // 
            this.mLandscapeCheck.AutoSize = true;
            this.mLandscapeCheck.Location = new System.Drawing.Point(120, 351);
            this.mLandscapeCheck.Name = "mLandscapeCheck";
            this.mLandscapeCheck.Size = new System.Drawing.Size(79, 17);
            this.mLandscapeCheck.TabIndex = 25;
            this.mLandscapeCheck.Text = "&Landscape";
            this.mLandscapeCheck.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(320, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "T&ypes";
            // 
            // mTypesList
            // 
            this.mTypesList.FormattingEnabled = true;
            this.mTypesList.Location = new System.Drawing.Point(320, 31);
            this.mTypesList.Name = "mTypesList";
            this.mTypesList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.mTypesList.Size = new System.Drawing.Size(135, 95);
            this.mTypesList.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(465, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Pro&grams";
            // 
            // mProgramsList
            // 
            this.mProgramsList.FormattingEnabled = true;
            this.mProgramsList.Location = new System.Drawing.Point(465, 31);
            this.mProgramsList.Name = "mProgramsList";
            this.mProgramsList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.mProgramsList.Size = new System.Drawing.Size(135, 95);
            this.mProgramsList.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(320, 142);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 13);
            this.label15.TabIndex = 30;
            this.label15.Text = "A&vailable fields";
            // 
            // mAvailableFieldsList
            // 
            this.mAvailableFieldsList.FormattingEnabled = true;
            this.mAvailableFieldsList.Location = new System.Drawing.Point(320, 158);
            this.mAvailableFieldsList.Name = "mAvailableFieldsList";
            this.mAvailableFieldsList.Size = new System.Drawing.Size(120, 212);
            this.mAvailableFieldsList.TabIndex = 31;
            this.mAvailableFieldsList.DoubleClick += new System.EventHandler(this.mAddFieldBtn_Click);
            // 
            // mAddFieldBtn
            // 
            this.mAddFieldBtn.Location = new System.Drawing.Point(445, 220);
            this.mAddFieldBtn.Name = "mAddFieldBtn";
            this.mAddFieldBtn.Size = new System.Drawing.Size(30, 23);
            this.mAddFieldBtn.TabIndex = 32;
            this.mAddFieldBtn.Text = ">";
            this.mAddFieldBtn.UseVisualStyleBackColor = true;
            this.mAddFieldBtn.Click += new System.EventHandler(this.mAddFieldBtn_Click);
            // 
            // mRemoveFieldBtn
            // 
            this.mRemoveFieldBtn.Location = new System.Drawing.Point(445, 250);
            this.mRemoveFieldBtn.Name = "mRemoveFieldBtn";
            this.mRemoveFieldBtn.Size = new System.Drawing.Size(30, 23);
            this.mRemoveFieldBtn.TabIndex = 33;
            this.mRemoveFieldBtn.Text = "<";
            this.mRemoveFieldBtn.UseVisualStyleBackColor = true;
            this.mRemoveFieldBtn.Click += new System.EventHandler(this.mRemoveFieldBtn_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(480, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 13);
            this.label16.TabIndex = 34;
            this.label16.Text = "Printed fields";
            // 
            // mChosenFieldsList
            // 
            this.mChosenFieldsList.FormattingEnabled = true;
            this.mChosenFieldsList.Location = new System.Drawing.Point(480, 158);
            this.mChosenFieldsList.Name = "mChosenFieldsList";
            this.mChosenFieldsList.Size = new System.Drawing.Size(120, 212);
            this.mChosenFieldsList.TabIndex = 35;
            this.mChosenFieldsList.DoubleClick += new System.EventHandler(this.mRemoveFieldBtn_Click);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Location = new System.Drawing.Point(363, 385);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 36;
            this.mSaveBtn.Text = "&Save...";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mRunBtn
            // 
            this.mRunBtn.Location = new System.Drawing.Point(444, 385);
            this.mRunBtn.Name = "mRunBtn";
            this.mRunBtn.Size = new System.Drawing.Size(75, 23);
            this.mRunBtn.TabIndex = 37;
            this.mRunBtn.Text = "R&un...";
            this.mRunBtn.UseVisualStyleBackColor = true;
            this.mRunBtn.Click += new System.EventHandler(this.mRunBtn_Click);
            // 
            // mCloseBtn
            // 
            this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCloseBtn.Location = new System.Drawing.Point(525, 385);
            this.mCloseBtn.Name = "mCloseBtn";
            this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.mCloseBtn.TabIndex = 38;
            this.mCloseBtn.Text = "Close";
            this.mCloseBtn.UseVisualStyleBackColor = true;
            this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
            // 
            // CreateReportForm
            // 
            this.AcceptButton = this.mRunBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCloseBtn;
            this.ClientSize = new System.Drawing.Size(612, 420);
            this.Controls.Add(this.mCloseBtn);
            this.Controls.Add(this.mRunBtn);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.mChosenFieldsList);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.mRemoveFieldBtn);
            this.Controls.Add(this.mAddFieldBtn);
            this.Controls.Add(this.mAvailableFieldsList);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.mProgramsList);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.mTypesList);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.mLandscapeCheck);
            this.Controls.Add(this.mDescendingRadio);
            this.Controls.Add(this.mAscendingRadio);
            this.Controls.Add(this.mSortByCombo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.mCommentsTxt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.mItemDescriptionTxt);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.mItemNumberTxt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mStatesTxt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mCustomerTxt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mEndPicker);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mBeginPicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mTimeSpanCombo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mSalesmanCombo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mCompanyCombo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CreateReportForm";
            this.Text = "Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #region public interface

        /// <summary>
        /// A new report, preset to the given company and salesperson.
        /// </summary>
        public CreateReportForm(int companyId, int salesmanId)
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the controls, and before
            // SetReportInfo, which selects entries in the lists filled here.
            Initialize();

            // Only company and salesperson are set; every other setting shows the ReportInfo
            // defaults. An id missing from a combo falls back to All.
            ReportInfo report = new ReportInfo();
            report.CompanyId = companyId;
            report.SalesmanId = salesmanId;
            SetReportInfo(report);
        }

        /// <summary>
        /// A stored report, loaded by its id.
        /// </summary>
        public CreateReportForm(int reportId)
        {
            InitializeComponent();
            Initialize();

            // A stored report comes back with its name, so the title and the Save dialog start
            // from it.
            SetReportInfo(DatabaseManager.Instance.GetReport(reportId));
        }

        #endregion

        /// <summary>
        /// Fills the lists; the first entry of each criterion list (id -1) stands for All.
        /// </summary>
        private void Initialize()
        {
            // Index 0 with id -1 stands for All, which SelectById falls back to and GetReportInfo
            // passes on as the company id.
            mCompanyCombo.Items.Add(new MatchingResult(-1, "All"));
            foreach (CompanyInfo company in DatabaseManager.Instance.GetAllCompanies())
            {
                mCompanyCombo.Items.Add(new MatchingResult(company.Id, company.Name));
            }

            mSalesmanCombo.Items.Add(new MatchingResult(-1, "All"));
            foreach (SalesmanInfo salesman in DatabaseManager.Instance.GetAllSalesmen())
            {
                mSalesmanCombo.Items.Add(new MatchingResult(salesman.Id, salesman.Name));
            }

            // Custom takes its dates from the pickers; the others reach back their hours from now
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(0, ReportTimeSpan.CUSTOM, 0));
            // Arguments are an ID equal to the list index, a name, and a reach-back in hours. A
            // month counts 730 hours, about 30.4 days, so ONE_YEAR is 12 * 730 = 8760 hours,
            // exactly 365 days.
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(1, ReportTimeSpan.TWELVE_HOURS, 12));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(2, ReportTimeSpan.ONE_DAY, 24));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(3, ReportTimeSpan.FIVE_DAYS, 5 * 24));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(4, ReportTimeSpan.ONE_WEEK, 7 * 24));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(5, ReportTimeSpan.TWO_WEEKS, 14 * 24));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(6, ReportTimeSpan.ONE_MONTH, 730));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(7, ReportTimeSpan.TWO_MONTHS, 2 * 730));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(8, ReportTimeSpan.SIX_MONTHS, 6 * 730));
            mTimeSpanCombo.Items.Add(new ReportTimeSpan(9, ReportTimeSpan.ONE_YEAR, 12 * 730));

            // GetReportInfo treats index 0 as the All entry when it checks GetSelected(0).
            mTypesList.Items.Add(new MatchingResult(-1, "All"));
            foreach (MatchingResult type in DatabaseManager.Instance.GetAllFormTypes())
            {
                mTypesList.Items.Add(type);
            }

            // Programs are matched by name rather than id, so the All entry carries
            // FormInfo.ALL_PROGRAM_SEL as its name.
            mProgramsList.Items.Add(new MatchingResult(-1, FormInfo.ALL_PROGRAM_SEL));
            foreach (MatchingResult program in DatabaseManager.Instance.GetAllProgramTypes())
            {
                mProgramsList.Items.Add(program);
            }
        }

        /// <summary>
        /// Shows a report in the controls.
        /// </summary>
        internal void SetReportInfo(ReportInfo report)
        {
            // Kept so Save can propose the current name and Run can use it for the file name.
            mReportName = report.Name;
            Text = string.IsNullOrEmpty(report.Name) ? "New Report" : "Report - " + report.Name;

            SelectById(mCompanyCombo, report.CompanyId);
            SelectById(mSalesmanCombo, report.SalesmanId);

            // Custom stays selected when the report has no time span or its ID matches no entry.
            // Each selection change runs mTimeSpanCombo_SelectedIndexChanged, which enables the
            // date pickers only for Custom.
            mTimeSpanCombo.SelectedIndex = 0;
            foreach (ReportTimeSpan span in mTimeSpanCombo.Items)
            {
                if (report.TimeSpan != null && span.ID == report.TimeSpan.ID)
                {
                    mTimeSpanCombo.SelectedItem = span;
                }
            }
            mBeginPicker.Value = report.BeginDate;
            mEndPicker.Value = report.EndDate;

            mCustomerTxt.Text = report.CustomerName;
            // A blank box is what GetReportInfo turns back into ReportInfo.ALL_STATES, so an
            // all-states report round-trips unchanged.
            mStatesTxt.Text = report.CheckStates() ? report.States : "";
            mItemNumberTxt.Text = report.ItemNumber;
            mItemDescriptionTxt.Text = report.ItemDescription;
            mCommentsTxt.Text = report.Comments;

            // -1 sorts by date, the first entry
            mSortByCombo.SelectedIndex = Math.Max(0, report.SortBy);
            // Both radios are set explicitly, so exactly one is checked whatever the previous
            // state was.
            mAscendingRadio.Checked = report.SortAscending;
            mDescendingRadio.Checked = !report.SortAscending;
            mLandscapeCheck.Checked = report.UseLandscape;

            // The list allows several selections, so old selections must be cleared first. With
            // type criteria, every entry whose id appears in report.Types is selected; without
            // them, only the All entry (id -1) is selected.
            mTypesList.ClearSelected();
            for (int i = 0; i < mTypesList.Items.Count; ++i)
            {
                int id = ((MatchingResult)mTypesList.Items[i]).mID;
                if (report.CheckTypes() ? report.Types.Exists(t => t.mID == id) : id == -1)
                {
                    mTypesList.SetSelected(i, true);
                }
            }

            // Programs compare by name. Without program criteria, only index 0, the All entry, is
            // selected.
            mProgramsList.ClearSelected();
            for (int i = 0; i < mProgramsList.Items.Count; ++i)
            {
                string name = ((MatchingResult)mProgramsList.Items[i]).mName;
                if (report.CheckPrograms() ? report.Programs.Contains(name) : i == 0)
                {
                    mProgramsList.SetSelected(i, true);
                }
            }

            // The printed fields keep their order; the rest stay available
            mChosenFieldsList.Items.Clear();
            mAvailableFieldsList.Items.Clear();
            foreach (ReportField field in report.Fields)
            {
                mChosenFieldsList.Items.Add(field);
            }
            // Available fields are all report fields minus those already printed, compared by ID
            // and kept in the order GetAllReportFields returns.
            foreach (ReportField field in DatabaseManager.Instance.GetAllReportFields())
            {
                if (!report.Fields.Exists(f => f.ID == field.ID))
                {
                    mAvailableFieldsList.Items.Add(field);
                }
            }
        }

        /// <summary>
        /// Reads the report from the controls. A time span other than Custom ends now.
        /// </summary>
        internal ReportInfo GetReportInfo()
        {
            // Builds a new object each time, so nothing here changes the report passed to
            // SetReportInfo.
            ReportInfo report = new ReportInfo();
            report.Name = mReportName;
            // The casts rely on SetReportInfo having selected an entry. SelectById always sets at
            // least index 0.
            report.CompanyId = ((MatchingResult)mCompanyCombo.SelectedItem).mID;
            report.SalesmanId = ((MatchingResult)mSalesmanCombo.SelectedItem).mID;

            // Never null after SetReportInfo, which sets index 0 before looking for a matching ID.
            report.TimeSpan = (ReportTimeSpan)mTimeSpanCombo.SelectedItem;
            if (report.TimeSpan.Name == ReportTimeSpan.CUSTOM)
            {
                // Whole days, the last one included
                report.BeginDate = mBeginPicker.Value.Date;
                // The end date is moved to one second before the next midnight, so the chosen end
                // day counts up to 23:59:59.
                report.EndDate = mEndPicker.Value.Date.AddDays(1).AddSeconds(-1);
            }
            else
            {
                report.EndDate = DateTime.Now;
                // Begin is computed from the same instant as End. For ONE_WEEK, 7 * 24 = 168
                // hours, so the window covers the 168 hours up to the moment of the call.
                report.BeginDate = report.EndDate.AddHours(-report.TimeSpan.Hours);
            }

            report.CustomerName = mCustomerTxt.Text.Trim();
            // Spaces are stripped and letters raised: " tx, ok" becomes "TX,OK". An empty result
            // means all states.
            string states = mStatesTxt.Text.Replace(" ", "").ToUpper();
            report.States = states.Length > 0 ? states : ReportInfo.ALL_STATES;
            report.ItemNumber = mItemNumberTxt.Text.Trim();
            report.ItemDescription = mItemDescriptionTxt.Text.Trim();
            report.Comments = mCommentsTxt.Text.Trim();

            // The index itself is stored. SetReportInfo reverses this and clamps -1 to 0, the date
            // entry.
            report.SortBy = mSortByCombo.SelectedIndex;
            report.SortAscending = mAscendingRadio.Checked;
            report.UseLandscape = mLandscapeCheck.Checked;

            // Nothing chosen, or All among the choices, means all
            foreach (MatchingResult type in mTypesList.SelectedItems)
            {
                report.Types.Add(type);
            }
            // If nothing is selected, or All is selected together with others (say All plus one
            // type), the list collapses to just the All entry.
            if (report.Types.Count == 0 || mTypesList.GetSelected(0))
            {
                report.Types.Clear();
                report.Types.Add((MatchingResult)mTypesList.Items[0]);
            }

            foreach (MatchingResult program in mProgramsList.SelectedItems)
            {
                report.Programs.Add(program.mName);
            }
            // Same rule as for types, but the marker stored is the name FormInfo.ALL_PROGRAM_SEL.
            if (report.Programs.Count == 0 || mProgramsList.GetSelected(0))
            {
                report.Programs.Clear();
                report.Programs.Add(FormInfo.ALL_PROGRAM_SEL);
            }

            // The order of the printed list becomes the order of the fields in the report.
            foreach (ReportField field in mChosenFieldsList.Items)
            {
                report.Fields.Add(field);
            }

            return report;
        }

        /// <summary>
        /// Writes the PDF of the forms matching the report, each with its items. On failure
        /// errorStr holds the message.
        /// </summary>
        internal static bool ExportReport(string filename, ReportInfo report, out string errorStr)
        {
            // Any exception, from the database or the exporter, is turned into a false result with
            // its message, so callers only test the return value.
            try
            {
                List<FormInfo> forms = DatabaseManager.Instance.GetReportForms(report);
                // Keyed by form id. The indexer assignment means a repeated id keeps the last
                // form's items instead of throwing.
                Dictionary<int, List<SalesItemInfo>> salesItems = new Dictionary<int, List<SalesItemInfo>>();
                foreach (FormInfo form in forms)
                {
                    salesItems[form.Id] = form.SalesItems;
                }

                // Id -1 prints as All
                CompanyInfo company = report.CompanyId >= 0 ? DatabaseManager.Instance.GetCompany(report.CompanyId) : new CompanyInfo();
                // Any negative id gets an empty SalesmanInfo instead of a lookup, just as with the
                // company above.
                SalesmanInfo salesman = report.SalesmanId >= 0 ? DatabaseManager.Instance.GetSalesman(report.SalesmanId) : new SalesmanInfo();

                return QuoteSysReportExporter.SavePDF(filename, report, forms, salesItems, company, salesman, out errorStr);
            }
            catch (Exception e)
            {
                errorStr = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Selects the entry with this id, or All when there is none.
        /// </summary>
        private static void SelectById(ComboBox combo, int id)
        {
            // Index 0 is set first, so a missing id leaves All selected. The loop stops at the
            // first match, so a repeated id selects its first entry.
            combo.SelectedIndex = 0;
            for (int i = 0; i < combo.Items.Count; ++i)
            {
                if (((MatchingResult)combo.Items[i]).mID == id)
                {
                    combo.SelectedIndex = i;
                    break;
                }
            }
        }

        #region handlers
        private void mTimeSpanCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Using as means a cleared selection yields null, which disables both pickers.
            ReportTimeSpan span = mTimeSpanCombo.SelectedItem as ReportTimeSpan;
            bool custom = span != null && span.Name == ReportTimeSpan.CUSTOM;
            mBeginPicker.Enabled = custom;
            mEndPicker.Enabled = custom;
        }

        private void mAddFieldBtn_Click(object sender, EventArgs e)
        {
            MoveField(mAvailableFieldsList, mChosenFieldsList);
        }

        private void mRemoveFieldBtn_Click(object sender, EventArgs e)
        {
            MoveField(mChosenFieldsList, mAvailableFieldsList);
        }

        /// <summary>
        /// Only the single selected item moves, and it is appended to the end of the target. A
        /// removed field therefore lands at the bottom of the available list. With nothing
        /// selected, nothing changes.
        /// </summary>
        private static void MoveField(ListBox from, ListBox to)
        {
            object field = from.SelectedItem;
            if (field != null)
            {
                from.Items.Remove(field);
                to.Items.Add(field);
            }
        }

        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            OpenSaveReportForm frm = new OpenSaveReportForm(true);
            // Pre-fills the dialog with the current name. An empty SaveName afterwards skips
            // saving.
            frm.SaveName = mReportName;
            frm.ShowDialog(this);

            if (!string.IsNullOrEmpty(frm.SaveName))
            {
                ReportInfo report = GetReportInfo();
                // Id -1: the name alone decides between a new report and an overwrite
                report.Name = frm.SaveName;
                DatabaseManager.Instance.SaveReport(report);

                // Updating the name here makes the next Save propose it and Run use it as the file
                // name.
                mReportName = report.Name;
                Text = "Report - " + mReportName;
            }
        }

        private void mRunBtn_Click(object sender, EventArgs e)
        {
            // Read before the file dialog opens, so for a span other than Custom the window ends
            // when Run was clicked, not when the file was chosen.
            ReportInfo report = GetReportInfo();

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.DefaultExt = "pdf";
            dialog.CheckPathExists = true;
            dialog.FileName = (string.IsNullOrEmpty(report.Name) ? "Report" : report.Name) + ".pdf";
            dialog.Filter = "PDF Files|*.pdf|All Files|*.*";
            dialog.FilterIndex = 0;
            dialog.OverwritePrompt = true;
            dialog.Title = "Run Report";
            dialog.ValidateNames = true;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string errorString = "";
                // On success the PDF is opened through ShellUtil.Open. On failure the exporter's
                // or exception's message is shown.
                if (ExportReport(dialog.FileName, report, out errorString))
                {
                    ShellUtil.Open(dialog.FileName);
                }
                else
                {
                    MessageBox.Show("Report failed: \n\r" + errorString, "Error");
                }
            }
        }

        private void mCloseBtn_Click(object sender, EventArgs e)
        {
            // The button also returns DialogResult.Cancel and is the form's CancelButton, so Esc
            // reaches the same close.
            Close();
        }
        #endregion
    }
}
