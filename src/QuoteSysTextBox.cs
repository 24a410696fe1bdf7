using System.Drawing;
using System.Windows.Forms;

namespace QuoteSys
{
    /// <summary>
    /// A text box that remembers its normal back colour, so that an error colour can be reset.
    /// </summary>
    public class QuoteSysTextBox : TextBox
    {
        private Color mDefaultBackground;

        public QuoteSysTextBox()
        {
            mDefaultBackground = BackColor;
        }

        public Color DefaultBackground
        {
            get { return mDefaultBackground; }
            set { mDefaultBackground = value; }
        }
    }
}
