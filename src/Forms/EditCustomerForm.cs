using System.Windows.Forms;

namespace QuoteSys.Forms
{
    /// <summary>
    /// The customer dialog loaded with a stored customer, for editing it.
    /// </summary>
    public class EditCustomerForm : CreateCustomerForm
    {
        private int mId;            // id of the loaded customer, -1 when it was not found

        public EditCustomerForm(int id) : base("")
        {
            InitializeComponent();
            CustomerInfo info = DatabaseManager.Instance.GetCustomer(id);
            mId = -1;
            if (info != null)
            {
                mId = info.Id;
                mIDTxt.Text = info.CustomerID;
                mCompanyNameTxt.Text = info.CompanyName;
                mContactTxt.Text = info.SalesContact;
                mAddr1Txt.Text = info.Address1;
                mAddr2Txt.Text = info.Address2;
                mCityTxt.Text = info.City;
                mStateTxt.Text = info.State;
                mZipTxt.Text = info.Zip;
                mCountryTxt.Text = info.Country;
                mPhoneTxt.Text = info.Phone;
                mFaxTxt.Text = info.Fax1;
                mEmailTxt.Text = info.Email;
            }
        }

        public DialogResult Result
        {
            get { return Completed ? DialogResult.OK : DialogResult.Cancel; }
        }

        /// <summary>
        /// The edited customer under its stored Id; the Id is -1 when there is nothing to save.
        /// </summary>
        public CustomerInfo getCustomer()
        {
            if (CustomerInfo == null)
                return new CustomerInfo();
            CustomerInfo.Id = mId;
            return CustomerInfo;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "EditCustomerForm";
            this.Text = "Edit Customer";
            this.ResumeLayout(false);
        }
    }
}
