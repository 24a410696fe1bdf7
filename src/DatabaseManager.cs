/*
 * Stores and loads customers, salespeople, letterhead companies, sales items, forms with their
 * items, form-type rules, program types, defaults and saved reports in one SQLite file, reached
 * through the single Instance. Each public method builds SQL and passes its values to Command,
 * which binds them as @p0, @p1 and so on. Command also turns decimals, dates and booleans into the
 * stored text or numbers. Query maps each row through a Read method, and Execute runs statements.
 * InsertRow and UpdateRow take their column lists from the *_COLUMNS constants, paired by position
 * with the matching Values array. Rows that saved forms point at are kept: KeepHistory moves those
 * forms to outdated copies before an edit, and clearing marks used rows outdated instead of
 * deleting them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;

namespace QuoteSys
{
    /// <summary>
    /// The SQLite data layer: one database file at Context's DBDirectory/DBFile, opened by
    /// Instance and closed by Terminate. Every value goes into the SQL as a parameter (@p0, @p1,
    /// ... in the order given); decimals are stored as invariant text and dates as sortable text.
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// Written into DBInfo.Version by TestAndUpgradeDatabase after the schema has been applied
        /// to an existing file.
        /// </summary>
        private const int SCHEMA_VERSION = 1;
        /// <summary>
        /// Year, month and day, then 24-hour time, each zero-padded, so comparing the stored text
        /// gives the same order as comparing the times; the range filters in SearchForms and
        /// GetReportForms depend on this.
        /// </summary>
        private const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The spacer row a form keeps for an empty grid line is this seeded, outdated sales item.
        /// </summary>
        private const int BLANK_ITEM_ID = 0;
        /// <summary>
        /// Matches the '(None)' row the schema seeds into ProgramTypes; SetProgramTypes keeps that
        /// row and replaces the rest.
        /// </summary>
        private const int NONE_PROGRAM_ID = 1;

        /// <summary>
        /// The whole schema with its seed rows. It is applied to a new file, and to a file that
        /// TestAndUpgradeDatabase brings up to date, so every statement may run again safely.
        /// </summary>
        private const string SCHEMA = @"
CREATE TABLE IF NOT EXISTS DBInfo (Version INTEGER NOT NULL);
INSERT INTO DBInfo (Version) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM DBInfo);

CREATE TABLE IF NOT EXISTS Customers (Id INTEGER PRIMARY KEY, CustomerID TEXT, SalesContact TEXT,
    CompanyName TEXT, Address1 TEXT, Address2 TEXT, City TEXT, State TEXT, Zip TEXT, Country TEXT,
    Phone TEXT, Fax1 TEXT, Email TEXT, Outdated INTEGER NOT NULL DEFAULT 0);
CREATE INDEX IF NOT EXISTS CustomersByCustomerID ON Customers (CustomerID);

CREATE TABLE IF NOT EXISTS Salesmen (Id INTEGER PRIMARY KEY, Name TEXT, Email TEXT, Phone TEXT,
    Fax TEXT, Prefix TEXT, Outdated INTEGER NOT NULL DEFAULT 0);

CREATE TABLE IF NOT EXISTS Companies (Id INTEGER PRIMARY KEY, Name TEXT, Address1 TEXT,
    Address2 TEXT, City TEXT, State TEXT, Zip TEXT, Phone TEXT, Fax1 TEXT, Fax1Contact TEXT,
    Fax2 TEXT, Fax2Contact TEXT, ExtraInfo TEXT, Bottom TEXT, LogoType TEXT, LogoHash TEXT,
    LogoBin BLOB, Outdated INTEGER NOT NULL DEFAULT 0);

CREATE TABLE IF NOT EXISTS SalesItems (Id INTEGER PRIMARY KEY, ItemId TEXT, Description TEXT,
    Price TEXT, Weight TEXT, Outdated INTEGER NOT NULL DEFAULT 0);
INSERT OR IGNORE INTO SalesItems (Id, ItemId, Description, Price, Weight, Outdated)
    VALUES (0, '', '', '0', '0', 1);

CREATE TABLE IF NOT EXISTS FormTypes (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
INSERT OR IGNORE INTO FormTypes (Id, Name) VALUES (1, 'Quote'), (2, 'Order'), (3, 'Consignment'),
    (4, 'Revised Quote'), (5, 'Revised Order'), (6, 'Lost Quote'), (7, 'Cancelled Order');

CREATE TABLE IF NOT EXISTS FormTypeRules (Id INTEGER PRIMARY KEY, FormType INTEGER NOT NULL,
    Name TEXT NOT NULL, NextType INTEGER NOT NULL);
INSERT OR IGNORE INTO FormTypeRules (Id, FormType, Name, NextType) VALUES
    (1, 1, 'Revised Quote', 4), (2, 1, 'Convert to Order', 2), (3, 1, 'Lost Quote', 6),
    (4, 4, 'Revised Quote', 4), (5, 4, 'Convert to Order', 2), (6, 4, 'Lost Quote', 6),
    (7, 2, 'Revised Order', 5), (8, 2, 'Cancelled Order', 7),
    (9, 5, 'Revised Order', 5), (10, 5, 'Cancelled Order', 7),
    (11, 3, 'Convert to Order', 2);

CREATE TABLE IF NOT EXISTS ProgramTypes (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
INSERT OR IGNORE INTO ProgramTypes (Id, Name) VALUES (1, '(None)');

CREATE TABLE IF NOT EXISTS Defaults (Name TEXT PRIMARY KEY, StrValue TEXT, IntValue INTEGER);

CREATE TABLE IF NOT EXISTS Forms (Id INTEGER PRIMARY KEY, Type INTEGER NOT NULL, Date TEXT,
    ReferenceNum TEXT, PONumber TEXT, CompanyId INTEGER, BillingId INTEGER, ShippingId INTEGER,
    SalesmanId INTEGER, ShippingTerms TEXT, DeliveryDate TEXT, PaymentTerms TEXT,
    HostMachine TEXT, Surcharge TEXT, VolumeType TEXT, Discount TEXT, GSM TEXT, PSI TEXT,
    FreightPercentage TEXT, FreightCost TEXT, Comments TEXT, Program TEXT, LastModified TEXT);
CREATE INDEX IF NOT EXISTS FormsByReference ON Forms (ReferenceNum);

CREATE TABLE IF NOT EXISTS FormItems (Id INTEGER PRIMARY KEY, FormId INTEGER NOT NULL,
    Position INTEGER NOT NULL, SalesItemId INTEGER, ItemId TEXT, Description TEXT, Price TEXT,
    Weight TEXT, SerialNumber TEXT, Quantity INTEGER, Item_Discount TEXT, SortIndex INTEGER);
CREATE INDEX IF NOT EXISTS FormItemsByForm ON FormItems (FormId);

CREATE TABLE IF NOT EXISTS Reports (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL, CompanyId INTEGER,
    SalesmanId INTEGER, BeginDate TEXT, EndDate TEXT, TimeSpanId INTEGER, TimeSpanName TEXT,
    TimeSpanHours INTEGER, CustomerName TEXT, States TEXT, ItemNumber TEXT, ItemDescription TEXT,
    Comments TEXT, SortBy INTEGER, SortAscending INTEGER, UseLandscape INTEGER);
CREATE TABLE IF NOT EXISTS ReportFieldLinks (ReportId INTEGER NOT NULL, Position INTEGER NOT NULL,
    FieldId INTEGER NOT NULL);
CREATE TABLE IF NOT EXISTS ReportTypes (ReportId INTEGER NOT NULL, Position INTEGER NOT NULL,
    TypeId INTEGER, TypeName TEXT);
CREATE TABLE IF NOT EXISTS ReportPrograms (ReportId INTEGER NOT NULL, Position INTEGER NOT NULL,
    Program TEXT);

CREATE TABLE IF NOT EXISTS ReportFields (Id INTEGER PRIMARY KEY, FriendlyName TEXT NOT NULL,
    PropertyName TEXT NOT NULL);
INSERT OR IGNORE INTO ReportFields (Id, FriendlyName, PropertyName) VALUES
    (1, 'Form Type', 'Custom_FORM_TYPE'), (2, 'Program', 'Custom_PROGRAM'),
    (3, 'Customer', 'Custom_CUSTOMER'), (4, 'City, State', 'Custom_ADDRESS'),
    (5, 'Total', 'Custom_FORM_TOTAL'), (6, 'Contact', 'Custom_CONTACT_NAME'),
    (7, 'PO Number', 'Forms_PO_NUMBER'), (8, 'Date', 'Forms_DATE'),
    (9, 'Reference #', 'Forms_REFERENCE_ID'), (10, 'Item Number', 'Items_ITEM_NUMBER'),
    (11, 'Item Description', 'Items_ITEM_DESCRIPTION');
";

        /// <summary>
        /// Each list must name its columns in the same order as the array its Values method (or
        /// SaveFormItems or SaveReport) builds, because InsertRow and UpdateRow pair column i with
        /// value i.
        /// </summary>
        private const string CUSTOMER_COLUMNS = "CustomerID, SalesContact, CompanyName, Address1, Address2, City, State, Zip, Country, Phone, Fax1, Email";
        private const string SALESMAN_COLUMNS = "Name, Email, Phone, Fax, Prefix";
        private const string COMPANY_COLUMNS = "Name, Address1, Address2, City, State, Zip, Phone, Fax1, Fax1Contact, Fax2, Fax2Contact, ExtraInfo, Bottom";
        private const string LOGO_COLUMNS = "LogoType, LogoHash, LogoBin";
        private const string ITEM_COLUMNS = "ItemId, Description, Price, Weight";
        /// <summary>
        /// LastModified is the last column, and FormValues supplies DateTime.Now for it on every
        /// save.
        /// </summary>
        private const string FORM_COLUMNS = "Type, Date, ReferenceNum, PONumber, CompanyId, BillingId, ShippingId, SalesmanId, ShippingTerms, DeliveryDate, PaymentTerms, HostMachine, Surcharge, VolumeType, Discount, GSM, PSI, FreightPercentage, FreightCost, Comments, Program, LastModified";
        private const string FORM_ITEM_COLUMNS = "FormId, Position, SalesItemId, ItemId, Description, Price, Weight, SerialNumber, Quantity, Item_Discount, SortIndex";
        private const string REPORT_COLUMNS = "Name, CompanyId, SalesmanId, BeginDate, EndDate, TimeSpanId, TimeSpanName, TimeSpanHours, CustomerName, States, ItemNumber, ItemDescription, Comments, SortBy, SortAscending, UseLandscape";

        /// <summary>
        /// Deletes a report's fields, types and programs, by its id (@p0).
        /// </summary>
        private const string DELETE_REPORT_LISTS = "DELETE FROM ReportFieldLinks WHERE ReportId = @p0; DELETE FROM ReportTypes WHERE ReportId = @p0; " +
            "DELETE FROM ReportPrograms WHERE ReportId = @p0";

        /// <summary>
        /// The sort choices of a report, in the order of ReportInfo.SortBy's index.
        /// </summary>
        private static readonly string[] REPORT_SORT_COLUMNS = { "f.Date", "c.CompanyName", "t.Name", "f.Program" };

        /// <summary>
        /// Created on first use of Instance and cleared by Terminate.
        /// </summary>
        private static DatabaseManager mInstance = null;

        /// <summary>
        /// The one open connection; every command and transaction in this class runs on it, except
        /// the separate connection TestAndUpgradeDatabase opens.
        /// </summary>
        private SQLiteConnection mConnection;
        private string mPath;
        /// <summary>
        /// Decided before the connection is opened, because opening with FailIfMissing off creates
        /// the file.
        /// </summary>
        private bool mCreatedNew;

        /// <summary>
        /// Opens the file, creating it with the schema and seed rows when it does not exist yet.
        /// </summary>
        private DatabaseManager()
        {
            // Checked before opening, because opening creates an empty file and this check could
            // no longer tell a new database from an old one.
            mPath = GetDatabasePath();
            mCreatedNew = !File.Exists(mPath);
            if (mCreatedNew)
            {
                // Makes the folder first, so that SQLite has somewhere to create the file.
                Directory.CreateDirectory(Path.GetDirectoryName(mPath));
            }
            mConnection = OpenConnection(mPath, false);
            // The schema is applied only to a file created here; an existing file is used as it
            // is.
            if (mCreatedNew)
            {
                Execute(SCHEMA);
            }
        }

        public static DatabaseManager Instance
        {
            get
            {
                // Built lazily, so the file is opened on first use; after Terminate the next read
                // of Instance builds a new manager and reopens the file.
                if (mInstance == null)
                {
                    mInstance = new DatabaseManager();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// True when this open created the database, so the setup wizard has to run.
        /// </summary>
        public bool CreatedNew { get { return mCreatedNew; } }

        public string DatabaseLocation { get { return mPath; } }

        /// <summary>
        /// Closes the file; the next Instance opens it again.
        /// </summary>
        public static void Terminate()
        {
            // Calling it twice, or before any Instance, does nothing.
            if (mInstance != null)
            {
                mInstance.mConnection.Dispose();
                mInstance = null;
            }
        }

        /// <summary>
        /// Removes the database file, so the next start is a first start.
        /// </summary>
        public static void DeleteDatabase()
        {
            // The connection is closed first, so the file is no longer held open when it is
            // deleted.
            Terminate();
            string path = GetDatabasePath();
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// True when the file at path is a database of this program; it is then brought up to the
        /// current schema. Any other file, or a missing one, gives false and is left unchanged.
        /// </summary>
        public bool TestAndUpgradeDatabase(string path)
        {
            // Checked here because the FailIfMissing connection below would throw for a missing
            // file, and the answer must be false either way.
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                // Uses its own connection to path, not mConnection, so any file can be tested
                // while the current database stays open.
                using (SQLiteConnection connection = OpenConnection(path, true))
                {
                    // A file without a DBInfo table makes this query throw, which the catch below
                    // turns into false; an empty DBInfo gives NULL from MAX and also means false.
                    using (SQLiteCommand command = new SQLiteCommand("SELECT MAX(Version) FROM DBInfo", connection))
                    {
                        if (command.ExecuteScalar() is DBNull)
                        {
                            return false;
                        }
                    }
                    // Every statement of SCHEMA is guarded with IF NOT EXISTS, WHERE NOT EXISTS or
                    // OR IGNORE, so running it on an existing database only adds missing tables,
                    // indexes and seed rows before the version is stamped.
                    using (SQLiteCommand command = new SQLiteCommand(SCHEMA + "UPDATE DBInfo SET Version = " + SCHEMA_VERSION + ";", connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Customers

        public CustomerInfo GetCustomer(int id)
        {
            // Reads by row id whether or not the row is outdated, so a form can still show the
            // copy it points at.
            return Query("SELECT * FROM Customers WHERE Id = @p0", ReadCustomer, id).FirstOrDefault();
        }

        /// <summary>
        /// The current (not outdated) customer with this customer ID; null when none.
        /// </summary>
        public CustomerInfo GetCustomer(string customerId)
        {
            // When several current rows share the customer ID, the lowest Id wins.
            return Query("SELECT * FROM Customers WHERE CustomerID = @p0 AND Outdated = 0 ORDER BY Id", ReadCustomer, customerId).FirstOrDefault();
        }

        public List<CustomerInfo> GetCustomers(string contact, string companyName)
        {
            // Both values must match exactly; outdated copies are left out.
            return Query("SELECT * FROM Customers WHERE SalesContact = @p0 AND CompanyName = @p1 AND Outdated = 0 ORDER BY Id", ReadCustomer, contact, companyName);
        }

        /// <summary>
        /// Current customers with the text in their ID, contact, company, address, city, state,
        /// zip, phone or e-mail; an empty text lists them all.
        /// </summary>
        public List<CustomerInfo> SearchCustomers(string text)
        {
            // Contains escapes the text's own %, _ and backslash, so they match literally; ESCAPE
            // '\\' tells SQLite to read those backslashes that way. An empty text becomes '%%',
            // which matches every non-null value.
            return Query("SELECT * FROM Customers WHERE Outdated = 0 AND (CustomerID LIKE @p0 ESCAPE '\\' OR SalesContact LIKE @p0 ESCAPE '\\' " +
                "OR CompanyName LIKE @p0 ESCAPE '\\' OR Address1 LIKE @p0 ESCAPE '\\' OR City LIKE @p0 ESCAPE '\\' OR State LIKE @p0 ESCAPE '\\' " +
                "OR Zip LIKE @p0 ESCAPE '\\' OR Phone LIKE @p0 ESCAPE '\\' OR Email LIKE @p0 ESCAPE '\\') ORDER BY CompanyName, SalesContact",
                ReadCustomer, Contains(text));
        }

        /// <summary>
        /// Adds a current customer.
        /// </summary>
        public int AddCustomer(CustomerInfo info)
        {
            return AddCustomer(info, false);
        }

        /// <summary>
        /// An outdated customer is a copy kept for one form; look-ups leave it out. Returns the
        /// new id, -1 on failure.
        /// </summary>
        public int AddCustomer(CustomerInfo info, bool outdated)
        {
            // InsertRow adds the Outdated column with 1 or 0 and returns SQLite's new row id.
            return InsertRow("Customers", CUSTOMER_COLUMNS, CustomerValues(info), outdated);
        }

        public void ModifyCustomer(CustomerInfo info, bool keepHistory)
        {
            // The copy must be taken before UpdateRow, since KeepHistory copies the row's present
            // values; both billing and shipping links are moved to it.
            if (keepHistory)
            {
                KeepHistory("Customers", CUSTOMER_COLUMNS, info.Id, "BillingId", "ShippingId");
            }
            UpdateRow("Customers", CUSTOMER_COLUMNS, CustomerValues(info), info.Id);
        }

        public void ClearCustomers()
        {
            // Gathers the ids of all current customers and passes them to the list version;
            // outdated copies are left as they are.
            ClearCustomers(Query("SELECT Id FROM Customers WHERE Outdated = 0", r => Convert.ToInt32(r[0])));
        }

        /// <summary>
        /// Customers that a saved form uses are only marked outdated, so the form keeps them;
        /// the others are deleted.
        /// </summary>
        public void ClearCustomers(List<int> ids)
        {
            // Both statements for each id run on mConnection inside this transaction, so either
            // every id is handled or none is.
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                foreach (int id in ids)
                {
                    // Marked first, so a customer that the delete below skips, because a form uses
                    // it, is still gone from every current look-up.
                    Execute("UPDATE Customers SET Outdated = 1 WHERE Id = @p0", id);
                    // Deletes only when no form uses the row as billing or shipping customer.
                    Execute("DELETE FROM Customers WHERE Id = @p0 AND NOT EXISTS (SELECT 1 FROM Forms WHERE BillingId = @p0 OR ShippingId = @p0)", id);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Order must follow CUSTOMER_COLUMNS.
        /// </summary>
        private static object[] CustomerValues(CustomerInfo info)
        {
            return new object[] { info.CustomerID, info.SalesContact, info.CompanyName, info.Address1, info.Address2, info.City,
                info.State, info.Zip, info.Country, info.Phone, info.Fax1, info.Email };
        }

        /// <summary>
        /// NULL text columns come back as empty strings through Text.
        /// </summary>
        private static CustomerInfo ReadCustomer(SQLiteDataReader r)
        {
            CustomerInfo info = new CustomerInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            info.CustomerID = Text(r, "CustomerID");
            info.SalesContact = Text(r, "SalesContact");
            info.CompanyName = Text(r, "CompanyName");
            info.Address1 = Text(r, "Address1");
            info.Address2 = Text(r, "Address2");
            info.City = Text(r, "City");
            info.State = Text(r, "State");
            info.Zip = Text(r, "Zip");
            info.Country = Text(r, "Country");
            info.Phone = Text(r, "Phone");
            info.Fax1 = Text(r, "Fax1");
            info.Email = Text(r, "Email");
            return info;
        }

        #endregion

        #region Sales items

        public SalesItemInfo GetSalesItem(int id)
        {
            // Also finds outdated rows and the blank row with Id 0.
            return Query("SELECT * FROM SalesItems WHERE Id = @p0", ReadSalesItem, id).FirstOrDefault();
        }

        /// <summary>
        /// The current sales items with exactly this item number.
        /// </summary>
        public List<SalesItemInfo> GetSalesItems(string itemId)
        {
            // Exact match on the item number; outdated rows and the blank row (which is outdated)
            // are excluded.
            return Query("SELECT * FROM SalesItems WHERE ItemId = @p0 AND Outdated = 0 ORDER BY Id", ReadSalesItem, itemId);
        }

        /// <summary>
        /// Current sales items with the text in their item number or description; an empty text
        /// lists them all.
        /// </summary>
        public List<SalesItemInfo> SearchSalesItems(string text)
        {
            // Same escaping and empty-text rule as SearchCustomers; rows sharing an item number
            // come out in Id order.
            return Query("SELECT * FROM SalesItems WHERE Outdated = 0 AND (ItemId LIKE @p0 ESCAPE '\\' OR Description LIKE @p0 ESCAPE '\\') ORDER BY ItemId, Id",
                ReadSalesItem, Contains(text));
        }

        public int AddSalesItem(SalesItemInfo info, bool outdated)
        {
            // Price and Weight are decimals, which Command stores as invariant text such as
            // "12.50".
            return InsertRow("SalesItems", ITEM_COLUMNS, ItemValues(info), outdated);
        }

        /// <summary>
        /// Saved forms hold their own copy of each item row, so a change never reaches them.
        /// </summary>
        public void ModifySalesItem(SalesItemInfo info, bool keepHistory)
        {
            // Changes the row in place; keepHistory is not read here.
            UpdateRow("SalesItems", ITEM_COLUMNS, ItemValues(info), info.Id);
        }

        /// <summary>
        /// The current items with info's item number are replaced by info.
        /// </summary>
        public void ReplaceSalesItemsWithItemId(SalesItemInfo info)
        {
            // The delete and insert commit together, so the item number never goes missing;
            // outdated rows with that number stay.
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                // Removes every current row with that item number; the new row then gets a fresh
                // id.
                Execute("DELETE FROM SalesItems WHERE ItemId = @p0 AND Outdated = 0", info.ItemId);
                InsertRow("SalesItems", ITEM_COLUMNS, ItemValues(info), false);
                transaction.Commit();
            }
        }

        public void ClearSalesItems()
        {
            // Removes every sales item, current or outdated, except the blank row, which
            // GetBlankItem must still find.
            Execute("DELETE FROM SalesItems WHERE Id <> @p0", BLANK_ITEM_ID);
        }

        public void ClearSalesItems(List<int> ids)
        {
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                foreach (int id in ids)
                {
                    // The second condition keeps the blank row even if its id is in the list.
                    Execute("DELETE FROM SalesItems WHERE Id = @p0 AND Id <> @p1", id, BLANK_ITEM_ID);
                }
                transaction.Commit();
            }
        }

        public SalesItemInfo GetBlankItem()
        {
            return GetSalesItem(BLANK_ITEM_ID);
        }

        private static object[] ItemValues(SalesItemInfo info)
        {
            return new object[] { info.ItemId, info.Description, info.Price, info.Weight };
        }

        /// <summary>
        /// An empty or NULL Price or Weight reads as 0.
        /// </summary>
        private static SalesItemInfo ReadSalesItem(SQLiteDataReader r)
        {
            SalesItemInfo info = new SalesItemInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            info.ItemId = Text(r, "ItemId");
            info.Description = Text(r, "Description");
            // Number parses the invariant text written by Command; an empty value gives null,
            // which GetValueOrDefault turns into 0.
            info.Price = Number(r, "Price").GetValueOrDefault();
            info.Weight = Number(r, "Weight").GetValueOrDefault();
            return info;
        }

        #endregion

        #region Salespeople

        public List<SalesmanInfo> GetAllSalesmen()
        {
            // Only current salespeople, by name, with Id breaking ties.
            return Query("SELECT * FROM Salesmen WHERE Outdated = 0 ORDER BY Name, Id", ReadSalesman);
        }

        public SalesmanInfo GetSalesman(int id)
        {
            // Reads by row id, outdated or not, so a form keeps its salesman copy.
            return Query("SELECT * FROM Salesmen WHERE Id = @p0", ReadSalesman, id).FirstOrDefault();
        }

        public int AddSalesman(SalesmanInfo info)
        {
            // Always added as current.
            return InsertRow("Salesmen", SALESMAN_COLUMNS, SalesmanValues(info), false);
        }

        public void ModifySalesman(SalesmanInfo info, bool keepHistory)
        {
            // Forms point at salespeople only through SalesmanId, so that is the one link moved to
            // the copy.
            if (keepHistory)
            {
                KeepHistory("Salesmen", SALESMAN_COLUMNS, info.Id, "SalesmanId");
            }
            UpdateRow("Salesmen", SALESMAN_COLUMNS, SalesmanValues(info), info.Id);
        }

        /// <summary>
        /// Order must follow SALESMAN_COLUMNS.
        /// </summary>
        private static object[] SalesmanValues(SalesmanInfo info)
        {
            return new object[] { info.Name, info.Email, info.Phone, info.Fax, info.Prefix };
        }

        private static SalesmanInfo ReadSalesman(SQLiteDataReader r)
        {
            SalesmanInfo info = new SalesmanInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            info.Name = Text(r, "Name");
            info.Email = Text(r, "Email");
            info.Phone = Text(r, "Phone");
            info.Fax = Text(r, "Fax");
            info.Prefix = Text(r, "Prefix");
            return info;
        }

        #endregion

        #region Companies

        public List<CompanyInfo> GetAllCompanies()
        {
            // Current companies only, by name, with Id breaking ties.
            return Query("SELECT * FROM Companies WHERE Outdated = 0 ORDER BY Name, Id", ReadCompany);
        }

        /// <summary>
        /// The company with its logo; null when there is none (a deleted company).
        /// </summary>
        public CompanyInfo GetCompany(int id)
        {
            // Returns outdated rows too, so a form keeps its letterhead.
            return Query("SELECT * FROM Companies WHERE Id = @p0", ReadCompany, id).FirstOrDefault();
        }

        /// <summary>
        /// Never null: a missing company gives an empty CompanyInfo with no LogoHash.
        /// </summary>
        public CompanyInfo GetCompanyLogo(int id)
        {
            // A LogoHash left unset tells the caller there is no stored logo to use.
            return GetCompany(id) ?? new CompanyInfo();
        }

        public void SetCompanyLogo(CompanyInfo info, int id)
        {
            // Writes the logo fields of row id, whatever info.Id holds.
            Execute("UPDATE Companies SET LogoType = @p0, LogoHash = @p1, LogoBin = @p2 WHERE Id = @p3", info.LogoType, info.LogoHash, info.LogoBin, id);
        }

        public int AddCompany(CompanyInfo info)
        {
            // The logo columns are appended to both the column list and the values, in the order
            // of LOGO_COLUMNS.
            return InsertRow("Companies", COMPANY_COLUMNS + ", " + LOGO_COLUMNS, CompanyValues(info).Concat(new object[] { info.LogoType, info.LogoHash, info.LogoBin }).ToArray(), false);
        }

        /// <summary>
        /// Changes the letterhead text; the logo changes only through SetCompanyLogo.
        /// </summary>
        public void ModifyCompany(CompanyInfo info, bool keepHistory)
        {
            if (keepHistory)
            {
                // The copy includes the logo columns, so forms moved to it keep the old logo as
                // well as the old text.
                KeepHistory("Companies", COMPANY_COLUMNS + ", " + LOGO_COLUMNS, info.Id, "CompanyId");
            }
            // Only the text columns are written, so the row keeps its current logo.
            UpdateRow("Companies", COMPANY_COLUMNS, CompanyValues(info), info.Id);
        }

        /// <summary>
        /// A company that a saved form uses is only marked outdated, so the form keeps its
        /// letterhead; one that no form uses is deleted.
        /// </summary>
        public void DeleteCompany(int id)
        {
            // Marked first, so a company the next delete keeps, because a form uses it, drops out
            // of GetAllCompanies; the two statements run outside any transaction.
            Execute("UPDATE Companies SET Outdated = 1 WHERE Id = @p0", id);
            Execute("DELETE FROM Companies WHERE Id = @p0 AND NOT EXISTS (SELECT 1 FROM Forms WHERE CompanyId = @p0)", id);
        }

        /// <summary>
        /// Order must follow COMPANY_COLUMNS.
        /// </summary>
        private static object[] CompanyValues(CompanyInfo info)
        {
            return new object[] { info.Name, info.Address1, info.Address2, info.City, info.State, info.Zip, info.Phone,
                info.Fax1, info.Fax1Contact, info.Fax2, info.Fax2Contact, info.ExtraInfo, info.Bottom };
        }

        private static CompanyInfo ReadCompany(SQLiteDataReader r)
        {
            CompanyInfo info = new CompanyInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            info.Name = Text(r, "Name");
            info.Address1 = Text(r, "Address1");
            info.Address2 = Text(r, "Address2");
            info.City = Text(r, "City");
            info.State = Text(r, "State");
            info.Zip = Text(r, "Zip");
            info.Phone = Text(r, "Phone");
            info.Fax1 = Text(r, "Fax1");
            info.Fax1Contact = Text(r, "Fax1Contact");
            info.Fax2 = Text(r, "Fax2");
            info.Fax2Contact = Text(r, "Fax2Contact");
            info.ExtraInfo = Text(r, "ExtraInfo");
            info.Bottom = Text(r, "Bottom");
            info.LogoType = Text(r, "LogoType");
            info.LogoHash = Text(r, "LogoHash");
            // Gives null when the column is NULL or not a blob.
            info.LogoBin = r["LogoBin"] as byte[];
            return info;
        }

        #endregion

        #region Forms

        /// <summary>
        /// Stores a new form with its items and returns it as stored, with its Id.
        /// </summary>
        public FormInfo SaveNewForm(FormInfo info)
        {
            try
            {
                int id;
                // The form row and its items commit together; a failure before Commit rolls all of
                // them back when the transaction is disposed.
                using (SQLiteTransaction transaction = mConnection.BeginTransaction())
                {
                    // Forms has no Outdated column, so null keeps InsertRow from adding one.
                    id = InsertRow("Forms", FORM_COLUMNS, FormValues(info), null);
                    SaveFormItems(id, info.SalesItems);
                    transaction.Commit();
                }
                // Read back after the commit, so the result carries the stored Id, LastModified
                // and items.
                return GetForm(id);
            }
            catch (Exception e)
            {
                // Every failure, including one from GetForm, reaches the caller as a
                // QuoteSysException with the same message.
                throw new QuoteSysException(e.Message);
            }
        }

        /// <summary>
        /// Replaces the stored form info.Id and its items with info.
        /// </summary>
        public FormInfo ModifyForm(FormInfo info)
        {
            try
            {
                // The update, the item delete and the reinsert form one unit; a throw leaves the
                // stored form untouched.
                using (SQLiteTransaction transaction = mConnection.BeginTransaction())
                {
                    // Zero changed rows means no form has info.Id.
                    if (UpdateRow("Forms", FORM_COLUMNS, FormValues(info), info.Id) == 0)
                    {
                        // Thrown inside the try, so the catch rewraps it with the same message
                        // after the transaction has rolled back.
                        throw new QuoteSysException("The form no longer exists.");
                    }
                    // The item list is replaced whole, not merged: old rows go and the new list is
                    // written with fresh positions.
                    Execute("DELETE FROM FormItems WHERE FormId = @p0", info.Id);
                    SaveFormItems(info.Id, info.SalesItems);
                    transaction.Commit();
                }
                return GetForm(info.Id);
            }
            catch (Exception e)
            {
                throw new QuoteSysException(e.Message);
            }
        }

        public FormInfo GetForm(int id)
        {
            // QueryForms also loads the form's items.
            return QueryForms("SELECT f.* FROM Forms f WHERE f.Id = @p0", id).FirstOrDefault();
        }

        /// <summary>
        /// The newest form of that type with that reference number; null when none.
        /// </summary>
        public FormInfo GetForm(string referenceNum, int type)
        {
            // The highest Id counts as newest.
            return QueryForms("SELECT f.* FROM Forms f WHERE f.ReferenceNum = @p0 AND f.Type = @p1 ORDER BY f.Id DESC LIMIT 1", referenceNum, type).FirstOrDefault();
        }

        /// <summary>
        /// Saved forms by reference (contained), billing company or contact (contained), type
        /// (-1 for any) and the days from begin to end, newest first.
        /// </summary>
        public List<FormInfo> SearchForms(string referenceNum, string customerName, int type, DateTime begin, DateTime end)
        {
            // Forms join customers through BillingId, so the name is searched in the billing
            // customer only. An empty customerName becomes '%%', and the @p1 = '%%' test then
            // keeps forms whose join found no customer. Type -1 turns the type filter off. The end
            // bound is end's day at 23:59:59, so the whole last day is included.
            return QueryForms("SELECT f.* FROM Forms f LEFT JOIN Customers c ON c.Id = f.BillingId " +
                "WHERE f.ReferenceNum LIKE @p0 ESCAPE '\\' AND (@p1 = '%%' OR c.CompanyName LIKE @p1 ESCAPE '\\' OR c.SalesContact LIKE @p1 ESCAPE '\\') " +
                "AND (@p2 = -1 OR f.Type = @p2) AND f.Date >= @p3 AND f.Date <= @p4 ORDER BY f.Date DESC, f.Id DESC",
                Contains(referenceNum), Contains(customerName), type, begin.Date, end.Date.Add(new TimeSpan(23, 59, 59)));
        }

        /// <summary>
        /// A reference no saved form has: the prefix and one more than the highest number used
        /// after it (1001 at first), so it always ends in a digit.
        /// </summary>
        public string GetNewReferenceNumber(string prefix)
        {
            // With an empty prefix, substr(ReferenceNum, 1, 0) is '', which equals the prefix, so
            // every form's reference is read.
            prefix = prefix ?? "";
            int highest = 1000;
            // Only references starting with the prefix are read; the prefix is compared exactly,
            // not through LIKE.
            foreach (string reference in Query("SELECT ReferenceNum FROM Forms WHERE substr(ReferenceNum, 1, @p0) = @p1", r => Text(r, "ReferenceNum"), prefix.Length, prefix))
            {
                // Takes the run of digits right after the prefix. For prefix "Q", "Q1005" gives
                // "1005", "Q1010A" gives "1010" and "QX" gives "", so the highest is 1010 and the
                // result is "Q1011".
                string digits = new string(reference.Substring(prefix.Length).TakeWhile(char.IsDigit).ToArray());
                int number;
                // A run of ten or more digits is skipped, since it may not fit an int; runs of
                // nine or fewer always parse.
                if (digits.Length > 0 && digits.Length < 10 && int.TryParse(digits, out number))
                {
                    // Starting at 1000 means a prefix with no numbered forms yet gives 1001.
                    highest = Math.Max(highest, number);
                }
            }
            return prefix + (highest + 1);
        }

        private void SaveFormItems(int formId, List<SalesItemInfo> items)
        {
            // Called inside the caller's transaction; Position i records the list order, which
            // QueryForms reads back.
            for (int i = 0; i < items.Count; i++)
            {
                SalesItemInfo item = items[i];
                // item.Id is the sales item the line came from and is kept in SalesItemId; the
                // item number, description, price and weight are copied, so later changes to the
                // sales item do not reach the form.
                InsertRow("FormItems", FORM_ITEM_COLUMNS, new object[] { formId, i, item.Id, item.ItemId, item.Description, item.Price,
                    item.Weight, item.SerialNumber, item.Quantity, item.Item_Discount, item.SortIndex }, null);
            }
        }

        /// <summary>
        /// Order must follow FORM_COLUMNS; the last value stamps LastModified with the time of the
        /// save.
        /// </summary>
        private static object[] FormValues(FormInfo info)
        {
            return new object[] { info.Type, info.Date, info.ReferenceNum, info.PONumber, info.CompanyId, info.BillingId, info.ShippingId,
                info.SalesmanId, info.ShippingTerms, info.DeliveryDate, info.PaymentTerms, info.HostMachine, info.Surcharge, info.VolumeType,
                info.Discount, info.GSM, info.PSI, info.FreightPercentage, info.FreightCost, info.Comments, info.Program, DateTime.Now };
        }

        /// <summary>
        /// Runs a query over Forms (aliased f) and loads each form's items in their saved order.
        /// </summary>
        private List<FormInfo> QueryForms(string sql, params object[] args)
        {
            // The forms are read in full first, and each one's items are then fetched with a
            // separate query, one per form.
            List<FormInfo> forms = Query(sql, ReadForm, args);
            foreach (FormInfo form in forms)
            {
                // Position keeps the order the items were saved in.
                form.SalesItems = Query("SELECT * FROM FormItems WHERE FormId = @p0 ORDER BY Position", ReadFormItem, form.Id);
            }
            return forms;
        }

        private static FormInfo ReadForm(SQLiteDataReader r)
        {
            FormInfo info = new FormInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            // The Id-type columns are converted straight to int, with no empty-value handling of
            // their own.
            info.Type = Convert.ToInt32(r["Type"]);
            // An empty date reads as the current time.
            info.Date = Date(r, "Date");
            info.ReferenceNum = Text(r, "ReferenceNum");
            info.PONumber = Text(r, "PONumber");
            info.CompanyId = Convert.ToInt32(r["CompanyId"]);
            info.BillingId = Convert.ToInt32(r["BillingId"]);
            info.ShippingId = Convert.ToInt32(r["ShippingId"]);
            info.SalesmanId = Convert.ToInt32(r["SalesmanId"]);
            info.ShippingTerms = Text(r, "ShippingTerms");
            info.DeliveryDate = Date(r, "DeliveryDate");
            info.PaymentTerms = Text(r, "PaymentTerms");
            info.HostMachine = Text(r, "HostMachine");
            // Surcharge and FreightCost stay nullable, so an empty value reads as no value; the
            // other decimal fields read empty as 0.
            info.Surcharge = Number(r, "Surcharge");
            info.VolumeType = Text(r, "VolumeType");
            info.Discount = Number(r, "Discount").GetValueOrDefault();
            info.GSM = Number(r, "GSM").GetValueOrDefault();
            info.PSI = Number(r, "PSI").GetValueOrDefault();
            info.FreightPercentage = Number(r, "FreightPercentage").GetValueOrDefault();
            info.FreightCost = Number(r, "FreightCost");
            info.Comments = Text(r, "Comments");
            info.Program = Text(r, "Program");
            info.LastModified = Date(r, "LastModified");
            return info;
        }

        private static SalesItemInfo ReadFormItem(SQLiteDataReader r)
        {
            // ReadSalesItem reads ItemId, Description, Price and Weight, which FormItems has under
            // the same names, and takes the line's own Id, which the next line replaces.
            SalesItemInfo item = ReadSalesItem(r);
            // The item carries the id of its source sales item, as SaveFormItems stored it.
            item.Id = Convert.ToInt32(r["SalesItemId"]);
            item.SerialNumber = Text(r, "SerialNumber");
            item.Quantity = Convert.ToInt32(r["Quantity"]);
            item.Item_Discount = Number(r, "Item_Discount").GetValueOrDefault();
            item.SortIndex = Convert.ToInt32(r["SortIndex"]);
            return item;
        }

        #endregion

        #region Form types

        /// <summary>
        /// All form types, plain Quote and Order first.
        /// </summary>
        public List<MatchingResult> GetAllFormTypes()
        {
            // The seeded ids put Quote (1) and Order (2) first.
            return Query("SELECT Id, Name FROM FormTypes ORDER BY Id", ReadMatch);
        }

        /// <summary>
        /// The next steps a form of that type allows: MatchingResult(the resulting type, the
        /// step's menu text).
        /// </summary>
        public List<MatchingResult> GetFormTypesRules(int type)
        {
            // Each result carries NextType as its id and the step's name as its text. For Quote
            // (1) this gives (4, Revised Quote), (2, Convert to Order) and (6, Lost Quote), in
            // rule order; Lost Quote and Cancelled Order have no rules and give an empty list.
            return Query("SELECT NextType, Name FROM FormTypeRules WHERE FormType = @p0 ORDER BY Id", ReadMatch, type);
        }

        public string GetFormType(int type)
        {
            // An unknown type gives an empty string, not null.
            return Query("SELECT Name FROM FormTypes WHERE Id = @p0", r => Text(r, "Name"), type).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// The id of the named type as text; empty when there is none.
        /// </summary>
        public string GetFormTypeId(string name)
        {
            // Text turns the integer id into its string, so "Consignment" gives "3" with the
            // seeded rows.
            return Query("SELECT Id FROM FormTypes WHERE Name = @p0", r => Text(r, "Id"), name).FirstOrDefault() ?? "";
        }

        #endregion

        #region Programs

        /// <summary>
        /// The program types, (None) first.
        /// </summary>
        public List<MatchingResult> GetAllProgramTypes()
        {
            // (None) has Id 1 from the seed, so it comes first.
            return Query("SELECT Id, Name FROM ProgramTypes ORDER BY Id", ReadMatch);
        }

        /// <summary>
        /// Replaces every program type except (None) with the given names, in their order.
        /// </summary>
        public void SetProgramTypes(List<string> programs)
        {
            // The delete and the inserts commit together.
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                // Keeps only the (None) row.
                Execute("DELETE FROM ProgramTypes WHERE Id <> @p0", NONE_PROGRAM_ID);
                foreach (string program in programs)
                {
                    // SQLite gives each new row an id above the largest present, so ORDER BY Id in
                    // GetAllProgramTypes returns the names in list order after (None).
                    Execute("INSERT INTO ProgramTypes (Name) VALUES (@p0)", program);
                }
                transaction.Commit();
            }
        }

        #endregion

        #region Defaults

        public bool GetDefaultValue(string name, out string strValue, out int intValue)
        {
            // ReadMatch reads column 0 as the id and column 1 as the text, so IntValue lands in
            // mID and StrValue in mName.
            MatchingResult value = Query("SELECT IntValue, StrValue FROM Defaults WHERE Name = @p0", ReadMatch, name).FirstOrDefault();
            strValue = value == null ? "" : value.mName;
            // A missing name yields "" and -1, with false returned.
            intValue = value == null ? -1 : value.mID;
            return value != null;
        }

        public void SetDefaultValue(string name, string strValue, int intValue)
        {
            // Name is the primary key, so this replaces the whole row for an existing name and
            // adds one for a new name.
            Execute("INSERT OR REPLACE INTO Defaults (Name, StrValue, IntValue) VALUES (@p0, @p1, @p2)", name, strValue, intValue);
        }

        #endregion

        #region Look-ups

        /// <summary>
        /// Rows whose column begins with (or contains) text: MatchingResult(row Id, value),
        /// sorted by value. Table and column must be names of this schema; others give no match.
        /// </summary>
        public List<MatchingResult> GetMatches(string table, string column, string text, bool ignoreOutdated, bool mustBeginWith)
        {
            bool hasOutdated;
            // CheckColumn returns the names quoted, so only names found in the schema reach the
            // SQL text below.
            if (!CheckColumn(ref table, ref column, out hasOutdated))
            {
                return new List<MatchingResult>();
            }
            // The Outdated filter is added only when asked and only when the table has that
            // column.
            string outdated = ignoreOutdated && hasOutdated ? " AND Outdated = 0" : "";
            // Empty values are skipped. mustBeginWith selects BeginsWith ("ab" becomes 'ab%')
            // instead of Contains ('%ab%'), both escaped.
            return Query("SELECT Id, " + column + " FROM " + table + " WHERE " + column + " LIKE @p0 ESCAPE '\\' AND " + column + " <> ''" + outdated +
                " ORDER BY " + column + ", Id", ReadMatch, mustBeginWith ? BeginsWith(text) : Contains(text));
        }

        /// <summary>
        /// Like GetMatches, one entry per distinct value (trimmed when trim is set), with the
        /// newest current row that has it.
        /// </summary>
        public List<MatchingResult> GetDistinctMatches(string table, string column, string text, bool mustBeginWith, bool trim)
        {
            bool hasOutdated;
            if (!CheckColumn(ref table, ref column, out hasOutdated))
            {
                return new List<MatchingResult>();
            }
            // With trim set, matching, grouping and sorting all use TRIM(column), so " Acme" and
            // "Acme" fold into one entry.
            string value = trim ? "TRIM(" + column + ")" : column;
            // Unlike GetMatches, outdated rows are always left out when the table has the column.
            string outdated = hasOutdated ? " AND Outdated = 0" : "";
            // MAX(Id) picks the newest row in each group as the entry's id.
            return Query("SELECT MAX(Id), " + value + " FROM " + table + " WHERE " + value + " LIKE @p0 ESCAPE '\\' AND " + value + " <> ''" + outdated +
                " GROUP BY " + value + " ORDER BY " + value, ReadMatch, mustBeginWith ? BeginsWith(text) : Contains(text));
        }

        /// <summary>
        /// Checks that table and column exist and gives their quoted names, so they can be put
        /// into SQL text.
        /// </summary>
        private bool CheckColumn(ref string table, ref string column, out bool hasOutdated)
        {
            List<string> columns = Query("SELECT name FROM pragma_table_info(@p0)", r => Text(r, "name"), table);
            string wanted = column;
            // The column is matched ignoring case, and the schema's own spelling is used from here
            // on.
            string found = columns.FirstOrDefault(c => c.Equals(wanted, StringComparison.OrdinalIgnoreCase));
            // Compared with exact case, as the schema spells it.
            hasOutdated = columns.Contains("Outdated");
            // A table name holding a double quote is refused, because it would end the quoted name
            // built below.
            if (found == null || table.Contains("\""))
            {
                return false;
            }
            table = "\"" + table + "\"";
            column = "\"" + found + "\"";
            return true;
        }

        private static MatchingResult ReadMatch(SQLiteDataReader r)
        {
            // The second column is read as invariant text, whatever its stored type.
            return new MatchingResult(Convert.ToInt32(r[0]), Convert.ToString(r[1], CultureInfo.InvariantCulture));
        }

        #endregion

        #region Reports

        public List<ReportInfo> GetAllReports()
        {
            // Reads the ids by name, then loads each report in full through GetReport, with four
            // queries per report.
            return Query("SELECT Id FROM Reports ORDER BY Name", r => Convert.ToInt32(r[0])).Select(GetReport).ToList();
        }

        public int GetReportID(string name)
        {
            // DefaultIfEmpty(-1) gives -1 when no report has that name.
            return Query("SELECT Id FROM Reports WHERE Name = @p0", r => Convert.ToInt32(r[0]), name).DefaultIfEmpty(-1).First();
        }

        public void DeleteReport(int id)
        {
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                // The combined text deletes the three lists and then the report, all with @p0 as
                // the id; the transaction keeps a report from losing its lists without being
                // deleted.
                Execute(DELETE_REPORT_LISTS + "; DELETE FROM Reports WHERE Id = @p0", id);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Stores the report under its Id, or over the report of the same name, or as a new one;
        /// returns its id.
        /// </summary>
        public int SaveReport(ReportInfo info)
        {
            ReportTimeSpan span = info.TimeSpan;
            // A report with no time span stores NULL in all three span columns, which ReadReport
            // reads back as no TimeSpan.
            object[] values = { info.Name, info.CompanyId, info.SalesmanId, info.BeginDate, info.EndDate, span == null ? null : (object)span.ID,
                span == null ? null : span.Name, span == null ? null : (object)span.Hours, info.CustomerName, info.States, info.ItemNumber,
                info.ItemDescription, info.Comments, info.SortBy, info.SortAscending, info.UseLandscape };
            using (SQLiteTransaction transaction = mConnection.BeginTransaction())
            {
                // A negative Id means an unsaved report, so an existing report with the same name
                // is overwritten.
                int id = info.Id >= 0 ? info.Id : GetReportID(info.Name);
                // An id that names no row, which UpdateRow reports as 0 changed rows, falls
                // through to an insert.
                if (id < 0 || UpdateRow("Reports", REPORT_COLUMNS, values, id) == 0)
                {
                    id = InsertRow("Reports", REPORT_COLUMNS, values, null);
                }
                // The three lists are always rewritten whole, with positions from their list
                // order, so the saved order can be read back.
                Execute(DELETE_REPORT_LISTS, id);
                for (int i = 0; i < info.Fields.Count; i++)
                {
                    Execute("INSERT INTO ReportFieldLinks (ReportId, Position, FieldId) VALUES (@p0, @p1, @p2)", id, i, info.Fields[i].ID);
                }
                for (int i = 0; i < info.Types.Count; i++)
                {
                    Execute("INSERT INTO ReportTypes (ReportId, Position, TypeId, TypeName) VALUES (@p0, @p1, @p2, @p3)", id, i, info.Types[i].mID, info.Types[i].mName);
                }
                for (int i = 0; i < info.Programs.Count; i++)
                {
                    Execute("INSERT INTO ReportPrograms (ReportId, Position, Program) VALUES (@p0, @p1, @p2)", id, i, info.Programs[i]);
                }
                transaction.Commit();
                return id;
            }
        }

        public ReportInfo GetReport(int id)
        {
            // A missing id gives null, and no lists are loaded.
            ReportInfo info = Query("SELECT * FROM Reports WHERE Id = @p0", ReadReport, id).FirstOrDefault();
            if (info != null)
            {
                // Fields are joined to ReportFields, so a link to a field id missing from
                // ReportFields is dropped.
                info.Fields = Query("SELECT f.* FROM ReportFieldLinks l JOIN ReportFields f ON f.Id = l.FieldId WHERE l.ReportId = @p0 ORDER BY l.Position", ReadReportField, id);
                info.Types = Query("SELECT TypeId, TypeName FROM ReportTypes WHERE ReportId = @p0 ORDER BY Position", ReadMatch, id);
                info.Programs = Query("SELECT Program FROM ReportPrograms WHERE ReportId = @p0 ORDER BY Position", r => Text(r, "Program"), id);
            }
            return info;
        }

        public List<ReportField> GetAllReportFields()
        {
            return Query("SELECT * FROM ReportFields ORDER BY Id", ReadReportField);
        }

        /// <summary>
        /// The saved forms that meet every criterion of the report, in its sort order. The dates
        /// are compared as they are, BeginDate and EndDate included.
        /// </summary>
        public List<FormInfo> GetReportForms(ReportInfo info)
        {
            List<object> args = new List<object>();
            // Each call to p binds a value and returns its placeholder, numbered in call order:
            // BeginDate is @p0, EndDate is @p1 and the first optional filter gets @p2, so args
            // always lines up with the SQL.
            Func<object, string> p = value => { args.Add(value); return "@p" + (args.Count - 1); };
            string sql = "SELECT f.* FROM Forms f LEFT JOIN Customers c ON c.Id = f.BillingId LEFT JOIN FormTypes t ON t.Id = f.Type " +
                "WHERE f.Date >= " + p(info.BeginDate) + " AND f.Date <= " + p(info.EndDate);
            // -1 turns the company filter off, and likewise the salesman filter below.
            if (info.CompanyId != -1)
            {
                sql += " AND f.CompanyId = " + p(info.CompanyId);
            }
            if (info.SalesmanId != -1)
            {
                sql += " AND f.SalesmanId = " + p(info.SalesmanId);
            }
            if (!string.IsNullOrEmpty(info.CustomerName))
            {
                // One placeholder is bound once and used for both the company and the contact
                // test.
                string name = p(Contains(info.CustomerName));
                sql += " AND (c.CompanyName LIKE " + name + " ESCAPE '\\' OR c.SalesContact LIKE " + name + " ESCAPE '\\')";
            }
            if (info.CheckStates())
            {
                // A States value "CA, NV" splits into two trimmed values, each with its own
                // placeholder, giving IN (@p2, @p3) when these are the first optional filters.
                sql += " AND c.State IN (" + string.Join(", ", info.States.Split(',').Select(s => p(s.Trim()))) + ")";
            }
            if (!string.IsNullOrEmpty(info.ItemNumber))
            {
                // Keeps a form when any of its items has the number in its item number; the
                // description filter below works the same way.
                sql += " AND EXISTS (SELECT 1 FROM FormItems i WHERE i.FormId = f.Id AND i.ItemId LIKE " + p(Contains(info.ItemNumber)) + " ESCAPE '\\')";
            }
            if (!string.IsNullOrEmpty(info.ItemDescription))
            {
                sql += " AND EXISTS (SELECT 1 FROM FormItems i WHERE i.FormId = f.Id AND i.Description LIKE " + p(Contains(info.ItemDescription)) + " ESCAPE '\\')";
            }
            if (!string.IsNullOrEmpty(info.Comments))
            {
                sql += " AND f.Comments LIKE " + p(Contains(info.Comments)) + " ESCAPE '\\'";
            }
            if (info.CheckTypes())
            {
                // Only the type ids are bound; their names are ignored.
                sql += " AND f.Type IN (" + string.Join(", ", info.Types.Select(t => p(t.mID))) + ")";
            }
            if (info.CheckPrograms())
            {
                sql += " AND f.Program IN (" + string.Join(", ", info.Programs.Select(p)) + ")";
            }
            // A SortBy outside the array falls back to sorting by date.
            string order = info.SortBy >= 0 && info.SortBy < REPORT_SORT_COLUMNS.Length ? REPORT_SORT_COLUMNS[info.SortBy] : REPORT_SORT_COLUMNS[0];
            string direction = info.SortAscending ? " ASC" : " DESC";
            // Ties are broken by date and then by Id, in the same direction as the main sort.
            return QueryForms(sql + " ORDER BY " + order + direction + ", f.Date" + direction + ", f.Id" + direction, args.ToArray());
        }

        private static ReportInfo ReadReport(SQLiteDataReader r)
        {
            ReportInfo info = new ReportInfo();
            info.Id = Convert.ToInt32(r["Id"]);
            info.Name = Text(r, "Name");
            info.CompanyId = Convert.ToInt32(r["CompanyId"]);
            info.SalesmanId = Convert.ToInt32(r["SalesmanId"]);
            info.BeginDate = Date(r, "BeginDate");
            info.EndDate = Date(r, "EndDate");
            // A NULL span id means no time span was saved, and the name and hours are then not
            // read.
            if (!(r["TimeSpanId"] is DBNull))
            {
                info.TimeSpan = new ReportTimeSpan(Convert.ToInt32(r["TimeSpanId"]), Text(r, "TimeSpanName"), Convert.ToInt32(r["TimeSpanHours"]));
            }
            info.CustomerName = Text(r, "CustomerName");
            info.States = Text(r, "States");
            info.ItemNumber = Text(r, "ItemNumber");
            info.ItemDescription = Text(r, "ItemDescription");
            info.Comments = Text(r, "Comments");
            info.SortBy = Convert.ToInt32(r["SortBy"]);
            // Booleans were stored as 1 or 0 by Command, so any nonzero value reads as true.
            info.SortAscending = Convert.ToInt32(r["SortAscending"]) != 0;
            info.UseLandscape = Convert.ToInt32(r["UseLandscape"]) != 0;
            return info;
        }

        private static ReportField ReadReportField(SQLiteDataReader r)
        {
            return new ReportField(Convert.ToInt32(r["Id"]), Text(r, "FriendlyName"), Text(r, "PropertyName"));
        }

        #endregion

        #region SQL helpers

        private static string GetDatabasePath()
        {
            // The folder and file name come from Context's DBDirectory and DBFile values, with the
            // working folder and qsys.qdb passed as defaults.
            return Path.Combine(Context.GetValue("DBDirectory", Context.WorkingDir), Context.GetValue("DBFile", "qsys.qdb"));
        }

        private static SQLiteConnection OpenConnection(string path, bool failIfMissing)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            // When true, opening fails for a missing file instead of creating it;
            // TestAndUpgradeDatabase relies on this so it never creates an empty file.
            builder.FailIfMissing = failIfMissing;
            SQLiteConnection connection = new SQLiteConnection(builder.ToString());
            connection.Open();
            return connection;
        }

        /// <summary>
        /// A command whose parameters @p0, @p1, ... are args in order: decimals become invariant
        /// text, dates sortable text, booleans 1 or 0, and null becomes NULL.
        /// </summary>
        private SQLiteCommand Command(string sql, params object[] args)
        {
            SQLiteCommand command = new SQLiteCommand(sql, mConnection);
            // Parameter names follow argument positions, so SQL that uses @p3 needs at least four
            // arguments.
            for (int i = 0; i < args.Length; i++)
            {
                object value = args[i];
                if (value is decimal)
                {
                    // Invariant text keeps a "." decimal point whatever the machine's culture is,
                    // so Number can parse it back.
                    value = ((decimal)value).ToString(CultureInfo.InvariantCulture);
                }
                else if (value is DateTime)
                {
                    // DATE_FORMAT has no fractional seconds, so stored times are cut to the
                    // second.
                    value = ((DateTime)value).ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
                }
                else if (value is bool)
                {
                    value = (bool)value ? 1 : 0;
                }
                // A null argument is sent as DBNull.Value, which binds as SQL NULL.
                command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
            }
            return command;
        }

        private int Execute(string sql, params object[] args)
        {
            using (SQLiteCommand command = Command(sql, args))
            {
                // Returns the count of changed rows, which UpdateRow and KeepHistory read to see
                // whether anything matched.
                return command.ExecuteNonQuery();
            }
        }

        private List<T> Query<T>(string sql, Func<SQLiteDataReader, T> read, params object[] args)
        {
            List<T> results = new List<T>();
            // All rows are read into the list before the reader and command are disposed.
            using (SQLiteCommand command = Command(sql, args))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    results.Add(read(reader));
                }
            }
            return results;
        }

        /// <summary>
        /// Inserts a row (with its Outdated flag unless that is null) and returns its id, -1 on
        /// failure.
        /// </summary>
        private int InsertRow(string table, string columns, object[] values, bool? outdated)
        {
            if (outdated.HasValue)
            {
                // The flag is added last to both the column list and the values, so positions
                // still line up; Command stores the bool as 1 or 0.
                columns += ", Outdated";
                values = values.Concat(new object[] { outdated.Value }).ToArray();
            }
            // One placeholder per value: four values give "@p0, @p1, @p2, @p3".
            string parameters = string.Join(", ", Enumerable.Range(0, values.Length).Select(i => "@p" + i));
            try
            {
                Execute("INSERT INTO " + table + " (" + columns + ") VALUES (" + parameters + ")", values);
                // LastInsertRowId is the id of the row just added on this connection.
                return (int)mConnection.LastInsertRowId;
            }
            catch (SQLiteException)
            {
                // Only SQLite errors are caught here; any other exception reaches the caller.
                return -1;
            }
        }

        /// <summary>
        /// Writes values into the columns of row id; returns the number of rows changed.
        /// </summary>
        private int UpdateRow(string table, string columns, object[] values, int id)
        {
            // Splitting keeps the spaces after the commas, so each name is trimmed. "Name, Email"
            // gives "Name = @p0, Email = @p1", and the id is appended as @p2 for the WHERE.
            string[] names = columns.Split(',');
            string assignments = string.Join(", ", names.Select((name, i) => name.Trim() + " = @p" + i));
            return Execute("UPDATE " + table + " SET " + assignments + " WHERE Id = @p" + names.Length, values.Concat(new object[] { id }).ToArray());
        }

        /// <summary>
        /// Before a row changes, saved forms that use it (through formColumns) are moved to an
        /// outdated copy of its present details, so they keep showing them.
        /// </summary>
        private void KeepHistory(string table, string columns, int id, params string[] formColumns)
        {
            // For Customers this gives "BillingId = @p0 OR ShippingId = @p0", with the row id
            // bound once.
            string used = string.Join(" OR ", formColumns.Select(c => c + " = @p0"));
            // When no form uses the row, no copy is made.
            if (Query("SELECT 1 FROM Forms WHERE " + used + " LIMIT 1", r => 1, id).Count == 0)
            {
                return;
            }
            // Copies the row's present values into a new row marked outdated; zero copied rows
            // means the id does not exist, and the forms are then left as they are.
            if (Execute("INSERT INTO " + table + " (" + columns + ", Outdated) SELECT " + columns + ", 1 FROM " + table + " WHERE Id = @p0", id) == 0)
            {
                return;
            }
            // Read right after the insert, before any later statement changes the last insert id.
            long copy = mConnection.LastInsertRowId;
            foreach (string column in formColumns)
            {
                // Each link column is moved on its own, so a form that used the row for both
                // billing and shipping ends up pointing at the copy for both.
                Execute("UPDATE Forms SET " + column + " = @p0 WHERE " + column + " = @p1", copy, id);
            }
        }

        private static string Escape(string text)
        {
            // Backslashes are doubled first, so the escapes added for % and _ are not doubled
            // again. "50%_off" becomes "50\%\_off", matched literally under ESCAPE '\\'; null
            // counts as empty.
            return (text ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        private static string Contains(string text)
        {
            // An empty or null text gives '%%', which matches any non-null value.
            return "%" + Escape(text) + "%";
        }

        private static string BeginsWith(string text)
        {
            return Escape(text) + "%";
        }

        private static string Text(SQLiteDataReader r, string column)
        {
            object value = r[column];
            // NULL becomes an empty string; any other value, such as an integer id, becomes
            // invariant text.
            return value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static decimal? Number(SQLiteDataReader r, string column)
        {
            string text = Text(r, column);
            // Float accepts a sign, a decimal point and an exponent but no thousands separator, so
            // "12.50" gives 12.50m; an empty value gives null.
            return text.Length == 0 ? (decimal?)null : decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static DateTime Date(SQLiteDataReader r, string column)
        {
            string text = Text(r, column);
            // An empty date gives the current time rather than failing; other text must be in
            // exactly DATE_FORMAT or ParseExact throws.
            return text.Length == 0 ? DateTime.Now : DateTime.ParseExact(text, DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
