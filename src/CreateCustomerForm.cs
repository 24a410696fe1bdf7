/*
 * Collects a new customer's details in a dialog. The caller fixes the customer ID. The constructor
 * fills in and locks the ID box, and caps each text box's length using CustomerInfo and
 * CompanyInfo constants. Save checks that the first address line is not blank, copies every box
 * into a fresh CustomerInfo and closes the form. Cancel closes it without building one. Once the
 * form has closed, the caller checks Completed and, only when it is true, reads the CustomerInfo
 * property.
 */
namespace QuoteSys
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class CreateCustomerForm : Form
    {
        /// <summary>
        /// Stays null until Save passes its check, so it is still null after Cancel or after the
        /// form is closed any other way.
        /// </summary>
        private CustomerInfo mInfo;
        /// <summary>
        /// True only after a successful Save; every other way of closing leaves it false.
        /// </summary>
        private bool mCompleted;
        private IContainer components;
        protected TextBox mContactTxt;
        private Label label23;
        protected TextBox mEmailTxt;
        private Label label12;
        protected TextBox mFaxTxt;
        private Label label11;
        protected TextBox mPhoneTxt;
        private Label label8;
        private Label label10;
        protected TextBox mStateTxt;
        private Label label9;
        protected TextBox mCityTxt;
        private Label label7;
        protected TextBox mAddr2Txt;
        private Label label6;
        protected TextBox mAddr1Txt;
        private Label label5;
        protected TextBox mCompanyNameTxt;
        private Label label2;
        protected TextBox mIDTxt;
        private Label label4;
        private Label label1;
        protected TextBox mZipTxt;
        private Button mSaveBtn;
        private Button mCancelBtn;
        protected TextBox mCountryTxt;
        private Label label3;

        public CreateCustomerForm(string custID)
        {
            this.InitializeComponent();
            this.mIDTxt.Text = custID;
            // The ID comes from the caller and cannot be edited here, yet it is still copied into
            // the saved record.
            this.mIDTxt.Enabled = false;
            this.mCompleted = false;
            this.mIDTxt.MaxLength = CustomerInfo.CUSTOMER_ID_LENGTH;
            this.mCompanyNameTxt.MaxLength = CompanyInfo.NAME_LENGTH;
            this.mContactTxt.MaxLength = 100;
            this.mAddr1Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
            this.mAddr2Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
            this.mCityTxt.MaxLength = CompanyInfo.CITY_LENGTH;
            this.mStateTxt.MaxLength = CompanyInfo.STATE_LENGTH;
            this.mZipTxt.MaxLength = CompanyInfo.ZIP_LENGTH;
            this.mCountryTxt.MaxLength = CustomerInfo.COUNTRY_LENGTH;
            this.mPhoneTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
            this.mFaxTxt.MaxLength = CompanyInfo.PHONE_LENGTH;
            this.mEmailTxt.MaxLength = 75;
            this.mInfo = null;
        }

        public CustomerInfo CustomerInfo
        {
            get
            {
                return this.mInfo;
            }
        }

        public bool Completed
        {
            get
            {
                return this.mCompleted;
            }
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            this.mCompleted = false;
            this.Close();
        }

        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty.
            if (string.IsNullOrEmpty(this.mAddr1Txt.Text.Trim()))
            {
                // Only the first address line is required; every other box may be left empty.
                MessageBox.Show("Please enter an address.");
                this.mAddr1Txt.Select();
                return;
            }
            this.mInfo = new CustomerInfo();
            // Values are copied as typed, without trimming, so leading and trailing spaces are
            // kept in the record.
            this.mInfo.CustomerID = this.mIDTxt.Text;
            this.mInfo.CompanyName = this.mCompanyNameTxt.Text;
            this.mInfo.SalesContact = this.mContactTxt.Text;
            this.mInfo.Address1 = this.mAddr1Txt.Text;
            this.mInfo.Address2 = this.mAddr2Txt.Text;
            this.mInfo.City = this.mCityTxt.Text;
            this.mInfo.State = this.mStateTxt.Text;
            this.mInfo.Zip = this.mZipTxt.Text;
            this.mInfo.Country = this.mCountryTxt.Text;
            this.mInfo.Phone = this.mPhoneTxt.Text;
            this.mInfo.Fax1 = this.mFaxTxt.Text;
            this.mInfo.Email = this.mEmailTxt.Text;
            this.mCompleted = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. Save is the AcceptButton and Cancel the CancelButton, so
        /// Enter and Escape trigger them. The state box upper-cases whatever is typed into it.
        /// </summary>
        private void InitializeComponent()
        {
            this.mContactTxt = new TextBox();
            this.label23 = new Label();
            this.mEmailTxt = new TextBox();
            this.label12 = new Label();
            this.mFaxTxt = new TextBox();
            this.label11 = new Label();
            this.mPhoneTxt = new TextBox();
            this.label8 = new Label();
            this.label10 = new Label();
            this.mStateTxt = new TextBox();
            this.label9 = new Label();
            this.mCityTxt = new TextBox();
            this.label7 = new Label();
            this.mAddr2Txt = new TextBox();
            this.label6 = new Label();
            this.mAddr1Txt = new TextBox();
            this.label5 = new Label();
            this.mCompanyNameTxt = new TextBox();
            this.label2 = new Label();
            this.mIDTxt = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.mZipTxt = new TextBox();
            this.mSaveBtn = new Button();
            this.mCancelBtn = new Button();
            this.mCountryTxt = new TextBox();
            this.label3 = new Label();
            base.SuspendLayout();
            this.mContactTxt.BackColor = SystemColors.Window;
            this.mContactTxt.Location = new Point(152, 63);
            this.mContactTxt.Name = "mContactTxt";
            this.mContactTxt.Size = new Size(193, 20);
            this.mContactTxt.TabIndex = 35;
            this.label23.AutoSize = true;
            this.label23.Location = new Point(47, 66);
            this.label23.Name = "label23";
            this.label23.Size = new Size(75, 13);
            this.label23.TabIndex = 52;
            this.label23.Text = "Contact Name";
            this.mEmailTxt.BackColor = SystemColors.Window;
            this.mEmailTxt.Location = new Point(152, 273);
            this.mEmailTxt.Name = "mEmailTxt";
            this.mEmailTxt.Size = new Size(193, 20);
            this.mEmailTxt.TabIndex = 51;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(252, 172);
            this.label12.Name = "label12";
            this.label12.Size = new Size(22, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Zip";
            this.mFaxTxt.BackColor = SystemColors.Window;
            this.mFaxTxt.Location = new Point(245, 247);
            this.mFaxTxt.Name = "mFaxTxt";
            this.mFaxTxt.Size = new Size(100, 20);
            this.mFaxTxt.TabIndex = 50;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(49, 276);
            this.label11.Name = "label11";
            this.label11.Size = new Size(32, 13);
            this.label11.TabIndex = 49;
            this.label11.Text = "Email";
            this.mPhoneTxt.BackColor = SystemColors.Window;
            this.mPhoneTxt.Location = new Point(245, 221);
            this.mPhoneTxt.Name = "mPhoneTxt";
            this.mPhoneTxt.Size = new Size(99, 20);
            this.mPhoneTxt.TabIndex = 48;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(48, 250);
            this.label8.Name = "label8";
            this.label8.Size = new Size(24, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Fax";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(48, 224);
            this.label10.Name = "label10";
            this.label10.Size = new Size(38, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "Phone";
            this.mStateTxt.BackColor = SystemColors.Window;
            this.mStateTxt.CharacterCasing = CharacterCasing.Upper;
            this.mStateTxt.Location = new Point(217, 169);
            this.mStateTxt.Name = "mStateTxt";
            this.mStateTxt.Size = new Size(29, 20);
            this.mStateTxt.TabIndex = 45;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(179, 172);
            this.label9.Name = "label9";
            this.label9.Size = new Size(32, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "State";
            this.mCityTxt.BackColor = SystemColors.Window;
            this.mCityTxt.Location = new Point(86, 169);
            this.mCityTxt.Name = "mCityTxt";
            this.mCityTxt.Size = new Size(87, 20);
            this.mCityTxt.TabIndex = 43;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(47, 172);
            this.label7.Name = "label7";
            this.label7.Size = new Size(24, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "City";
            this.mAddr2Txt.BackColor = SystemColors.Window;
            this.mAddr2Txt.Location = new Point(152, 142);
            this.mAddr2Txt.Name = "mAddr2Txt";
            this.mAddr2Txt.Size = new Size(193, 20);
            this.mAddr2Txt.TabIndex = 41;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(47, 145);
            this.label6.Name = "label6";
            this.label6.Size = new Size(54, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Address 2";
            this.mAddr1Txt.BackColor = SystemColors.Window;
            this.mAddr1Txt.Location = new Point(152, 116);
            this.mAddr1Txt.Name = "mAddr1Txt";
            this.mAddr1Txt.Size = new Size(193, 20);
            this.mAddr1Txt.TabIndex = 39;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(47, 119);
            this.label5.Name = "label5";
            this.label5.Size = new Size(54, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "Address 1";
            this.mCompanyNameTxt.BackColor = SystemColors.Window;
            this.mCompanyNameTxt.Location = new Point(152, 90);
            this.mCompanyNameTxt.Name = "mCompanyNameTxt";
            this.mCompanyNameTxt.Size = new Size(193, 20);
            this.mCompanyNameTxt.TabIndex = 37;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(47, 93);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Company Name";
            this.mIDTxt.BackColor = SystemColors.Window;
            this.mIDTxt.Location = new Point(245, 37);
            this.mIDTxt.Name = "mIDTxt";
            this.mIDTxt.Size = new Size(100, 20);
            this.mIDTxt.TabIndex = 34;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(47, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Customer ID:";
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Control;
            this.label1.Cursor = Cursors.Default;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(203, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Please enter customer inforrmation below.";
            this.mZipTxt.BackColor = SystemColors.Window;
            this.mZipTxt.Location = new Point(280, 169);
            this.mZipTxt.Name = "mZipTxt";
            this.mZipTxt.Size = new Size(65, 20);
            this.mZipTxt.TabIndex = 46;
            this.mSaveBtn.Location = new Point(270, 300);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new Size(75, 23);
            this.mSaveBtn.TabIndex = 55;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new EventHandler(this.mSaveBtn_Click);
            this.mCancelBtn.DialogResult = DialogResult.Cancel;
            this.mCancelBtn.Location = new Point(181, 300);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new Size(75, 23);
            this.mCancelBtn.TabIndex = 56;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new EventHandler(this.mCancelBtn_Click);
            this.mCountryTxt.BackColor = SystemColors.Window;
            this.mCountryTxt.Location = new Point(246, 195);
            this.mCountryTxt.Name = "mCountryTxt";
            this.mCountryTxt.Size = new Size(99, 20);
            this.mCountryTxt.TabIndex = 47;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(49, 198);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "Country";
            base.AcceptButton = this.mSaveBtn;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.mCancelBtn;
            base.ClientSize = new Size(362, 330);
            base.Controls.Add(this.mCountryTxt);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.mCancelBtn);
            base.Controls.Add(this.mSaveBtn);
            base.Controls.Add(this.mZipTxt);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.mContactTxt);
            base.Controls.Add(this.label23);
            base.Controls.Add(this.mEmailTxt);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.mFaxTxt);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.mPhoneTxt);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.mStateTxt);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.mCityTxt);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.mAddr2Txt);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.mAddr1Txt);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.mCompanyNameTxt);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.mIDTxt);
            base.Controls.Add(this.label4);
            base.Name = "CreateCustomerForm";
            this.Text = "Create Customer";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
