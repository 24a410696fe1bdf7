namespace QuoteSys
{
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    /// <summary>
    /// Letterhead details for a company. The length constants bound the stored text, and the form
    /// fields reuse them as MaxLength.
    /// </summary>
    public class CompanyInfo
    {
        public const int NAME_LENGTH = 100; // Length of the name
        public const int ADDRESS_LENGTH = 100; // Length of the address for a company
        public const int CITY_LENGTH = 50; // Length of the city for a company
        public const int STATE_LENGTH = 2; // Length of the state for a company
        public const int ZIP_LENGTH = 10; // Length of the zip for a company
        public const int PHONE_LENGTH = 14; // Length of the phone for a company
        public const int FAX_CONTACT_LENGTH = 50; // Length of the fax/contact name for a company
        public const int EXTRA_LENGTH = 200; // Length of the extra info field for a company
        public const int LOGO_LENGTH = 256; // Length of the logo filename for a company
        public const int BOTTOM_TEXT_LENGTH = 500; // Length of the bottom text field
        public const int LOGO_TYPE_LENGTH = 6; // Length of the logo type field
        /// <summary>
        /// The hex hash of an MD5 digest with dashes is 16 bytes × 3 − 1 = 47 characters, within
        /// 48.
        /// </summary>
        public const int LOGO_HASH_LENGTH = 48; // Length of the logo hash field (MD5)
        public const int LOGO_BIN_KB_LENGTH = 1000;
        /// <summary>
        /// The largest logo size accepted, in pixels, is 150 × 150.
        /// </summary>
        public const int LOGO_MAX_WIDTH = 150; // The max image width in pixels we accept
        public const int LOGO_MAX_HEIGHT = 150; // The max image height in pixels we accept
        /// <summary>
        /// Extensions are joined with '|', and GetLogoType matches an extension as a substring of
        /// these lists.
        /// </summary>
        public const string LOGO_EXTENSIONS_GIF = ".GIF|.GIFF"; // Supported GIF extensions
        public const string LOGO_EXTENSIONS_JPG = ".JPG|.JPEG"; // Supported JPEG extensions
        public const string LOGO_EXTENSIONS_BMP = ".BMP"; // Supported BMP extensions
        public const string LOGO_EXTENSIONS_PNG = ".PNG"; // Supported PNG extensions
        public const string LOGO_EXTENSIONS_TIF = ".TIF|.TIFF"; // Supported TIFF extensions
        public const string LOGO_TYPE_GIF = "GIF"; // GIF identifier for LogoType
        public const string LOGO_TYPE_JPG = "JPG"; // JPG identifier for LogoType
        public const string LOGO_TYPE_BMP = "BMP"; // BMP identifier for LogoType
        public const string LOGO_TYPE_PNG = "PNG"; // PNG identifier for LogoType
        public const string LOGO_TYPE_TIF = "TIF"; // TIF identifier for LogoType

        public int Id;
        public string Name;
        public string Address1;
        public string Address2;
        public string City;
        public string State;
        public string Zip;
        public string Phone;
        public string Fax1;
        public string Fax1Contact;
        public string Fax2;
        public string Fax2Contact;
        public string ExtraInfo;
        public string Bottom;
        public string LogoType;
        public string LogoHash;
        public byte[] LogoBin;

        /// <summary>
        /// ExtraInfo and LogoBin are left null. ToString checks ExtraInfo for null or empty before
        /// use.
        /// </summary>
        public CompanyInfo()
        {
            this.Id = -1;
            this.Name = "";
            this.Address1 = "";
            this.Address2 = "";
            this.City = "";
            this.State = "";
            this.Zip = "";
            this.Phone = "";
            this.Fax1 = "";
            this.Fax1Contact = "";
            this.Fax2 = "";
            this.Fax2Contact = "";
            this.Bottom = "";
            this.LogoType = "";
            this.LogoHash = "";
        }

        /// <summary>
        /// Builds a multi-line block separated by CRLF. Empty parts are skipped, and the city line
        /// appears only if City, State or Zip has text. That line ends with a trailing space before
        /// its CRLF.
        /// </summary>
        public override string ToString()
        {
            string ret = this.Name + "\r\n";
            if (!string.IsNullOrEmpty(this.Address1))
            {
                ret = ret + this.Address1 + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.Address2))
            {
                ret = ret + this.Address2 + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.City) || !string.IsNullOrEmpty(this.State) || !string.IsNullOrEmpty(this.Zip))
            {
                if (!string.IsNullOrEmpty(this.City))
                {
                    ret = ret + this.City + " ";
                }
                if (!string.IsNullOrEmpty(this.State))
                {
                    ret = ret + this.State + " ";
                }
                if (!string.IsNullOrEmpty(this.Zip))
                {
                    ret = ret + this.Zip + " ";
                }
                ret = ret + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.Phone))
            {
                ret = ret + this.Phone + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.Fax1))
            {
                // A fax line gets " Attn: " and the contact name only when a contact is set.
                ret = ret + "Fax: " + this.Fax1;
                if (!string.IsNullOrEmpty(this.Fax1Contact))
                {
                    ret = ret + " Attn: " + this.Fax1Contact;
                }
                ret = ret + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.Fax2))
            {
                ret = ret + "Fax: " + this.Fax2;
                if (!string.IsNullOrEmpty(this.Fax2Contact))
                {
                    ret = ret + " Attn: " + this.Fax2Contact;
                }
                ret = ret + "\r\n";
            }
            if (!string.IsNullOrEmpty(this.ExtraInfo))
            {
                // ExtraInfo is added last, with no line break after it.
                ret = ret + this.ExtraInfo;
            }
            return ret;
        }

        /// <summary>
        /// Returns upper-case hex pairs joined by dashes, as BitConverter formats them, for example
        /// "0A-1B-…". Stored hashes must keep this format so they compare equal.
        /// </summary>
        public static string CalculateLogoHash(byte[] data)
        {
            byte[] hashVal;
            using (MD5 md5 = MD5.Create())
            {
                hashVal = md5.ComputeHash(data);
            }
            string hexVal = BitConverter.ToString(hashVal);
            return hexVal;
        }

        /// <summary>
        /// Maps a file name to one of the LOGO_TYPE values. An empty string means no extension or
        /// an unsupported type. The extension is upper-cased first, so ".jpg" and ".JPG" both
        /// return JPG.
        /// </summary>
        public static string GetLogoType(string filename)
        {
            string ext = Path.GetExtension(filename);
            if (string.IsNullOrEmpty(ext)) return string.Empty;
            ext = ext.ToUpperInvariant();
            if (LOGO_EXTENSIONS_BMP.Contains(ext)) return LOGO_TYPE_BMP;
            if (LOGO_EXTENSIONS_GIF.Contains(ext)) return LOGO_TYPE_GIF;
            if (LOGO_EXTENSIONS_JPG.Contains(ext)) return LOGO_TYPE_JPG;
            if (LOGO_EXTENSIONS_PNG.Contains(ext)) return LOGO_TYPE_PNG;
            if (LOGO_EXTENSIONS_TIF.Contains(ext)) return LOGO_TYPE_TIF;
            return string.Empty; // We don't support that image file type
        }

        /// <summary>
        /// Maps a decoded image format to the same type codes as the file-name overload. Formats
        /// outside the five supported ones give an empty string.
        /// </summary>
        public static string GetLogoType(ImageFormat imgType)
        {
            if (imgType.Equals(ImageFormat.Bmp)) return LOGO_TYPE_BMP;
            if (imgType.Equals(ImageFormat.Gif)) return LOGO_TYPE_GIF;
            if (imgType.Equals(ImageFormat.Jpeg)) return LOGO_TYPE_JPG;
            if (imgType.Equals(ImageFormat.Png)) return LOGO_TYPE_PNG;
            if (imgType.Equals(ImageFormat.Tiff)) return LOGO_TYPE_TIF;
            return string.Empty; // We don't support that image file type
        }
    }
}
