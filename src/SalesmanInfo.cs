/*
 * Holds one salesman's contact fields, with Id -1 and empty strings until filled in, and length
 * constants for name, email and prefix.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace QuoteSys
{
    public class SalesmanInfo
    {
        public const int NAME_LENGTH = 100;
        public const int EMAIL_LENGTH = 75;
        public const int PREFIX_LENGTH = 18;
        public int Id = -1;
        public string Name = "";
        public string Email = "";
        public string Phone = "";
        public string Fax = "";
        public string Prefix = "";
    }
}
