/*
 * Dialog that collects a program name; after it closes, callers check Accepted, which only the Ok
 * button sets true, and then read ProgramName.
 */
using System;
using System.Windows.Forms;

namespace QuoteSys.Forms
{
    public partial class AddProgramForm : Form
    {
        public AddProgramForm()
        {
            InitializeComponent();
            // Closing the window any other way, including Escape or the title-bar close, leaves
            // this false.
            mAccepted = false;
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            mAccepted = false;
            this.Close();
        }

        private void mOkBtn_Click(object sender, EventArgs e)
        {
            mAccepted = true;
            this.Close();
        }
        public bool Accepted
        {
            get
            {
                return mAccepted;
            }
        }
        public string ProgramName
        {
            get
            {
                return mProgramTxt.Text;
            }
        }
        private bool mAccepted;
    }
}
