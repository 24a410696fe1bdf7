/*
 * Lists the five modes MainForm can be in, numbered from zero.
 */
using System.Windows.Forms;

namespace QuoteSys
{
    public partial class MainForm : Form
    {
        private enum FORM_MODE
        {
            CREATING = 0,
            VIEWING,
            EDITING,
            CONVERTING,
            REVISING
        };
    }
}
