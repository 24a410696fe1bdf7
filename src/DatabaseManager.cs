using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace QuoteSys
{
    /// <summary>
    /// SKELETON (being written): signatures only, so that the callers compile.
    /// </summary>
    public class DatabaseManager
    {
        private static DatabaseManager mInstance = null;

        public static DatabaseManager Instance
        {
            get { throw new NotImplementedException(); }
        }

        public bool CreatedNew { get { throw new NotImplementedException(); } }
        public string DatabaseLocation { get { throw new NotImplementedException(); } }
        public static void Terminate() { throw new NotImplementedException(); }
        public static void DeleteDatabase() { throw new NotImplementedException(); }
        public bool TestAndUpgradeDatabase(string path) { throw new NotImplementedException(); }

        // Customers
        public CustomerInfo GetCustomer(int id) { throw new NotImplementedException(); }
        public CustomerInfo GetCustomer(string customerId) { throw new NotImplementedException(); }
        public List<CustomerInfo> GetCustomers(string contact, string companyName) { throw new NotImplementedException(); }
        public List<CustomerInfo> SearchCustomers(string text) { throw new NotImplementedException(); }
        public int AddCustomer(CustomerInfo info) { throw new NotImplementedException(); }
        public int AddCustomer(CustomerInfo info, bool outdated) { throw new NotImplementedException(); }
        public void ModifyCustomer(CustomerInfo info, bool keepHistory) { throw new NotImplementedException(); }
        public void ClearCustomers() { throw new NotImplementedException(); }
        public void ClearCustomers(List<int> ids) { throw new NotImplementedException(); }

        // Sales items
        public SalesItemInfo GetSalesItem(int id) { throw new NotImplementedException(); }
        public List<SalesItemInfo> GetSalesItems(string itemId) { throw new NotImplementedException(); }
        public List<SalesItemInfo> SearchSalesItems(string text) { throw new NotImplementedException(); }
        public int AddSalesItem(SalesItemInfo info, bool outdated) { throw new NotImplementedException(); }
        public void ModifySalesItem(SalesItemInfo info, bool keepHistory) { throw new NotImplementedException(); }
        public void ReplaceSalesItemsWithItemId(SalesItemInfo info) { throw new NotImplementedException(); }
        public void ClearSalesItems() { throw new NotImplementedException(); }
        public void ClearSalesItems(List<int> ids) { throw new NotImplementedException(); }
        public SalesItemInfo GetBlankItem() { throw new NotImplementedException(); }

        // Salespeople
        public List<SalesmanInfo> GetAllSalesmen() { throw new NotImplementedException(); }
        public SalesmanInfo GetSalesman(int id) { throw new NotImplementedException(); }
        public int AddSalesman(SalesmanInfo info) { throw new NotImplementedException(); }
        public void ModifySalesman(SalesmanInfo info, bool keepHistory) { throw new NotImplementedException(); }

        // Companies
        public List<CompanyInfo> GetAllCompanies() { throw new NotImplementedException(); }
        public CompanyInfo GetCompany(int id) { throw new NotImplementedException(); }
        public CompanyInfo GetCompanyLogo(int id) { throw new NotImplementedException(); }
        public void SetCompanyLogo(CompanyInfo info, int id) { throw new NotImplementedException(); }
        public int AddCompany(CompanyInfo info) { throw new NotImplementedException(); }
        public void ModifyCompany(CompanyInfo info, bool keepHistory) { throw new NotImplementedException(); }
        public void DeleteCompany(int id) { throw new NotImplementedException(); }

        // Forms
        public FormInfo SaveNewForm(FormInfo info) { throw new NotImplementedException(); }
        public FormInfo ModifyForm(FormInfo info) { throw new NotImplementedException(); }
        public FormInfo GetForm(int id) { throw new NotImplementedException(); }
        public FormInfo GetForm(string referenceNum, int type) { throw new NotImplementedException(); }
        public List<FormInfo> SearchForms(string referenceNum, string customerName, int type, DateTime begin, DateTime end) { throw new NotImplementedException(); }
        public string GetNewReferenceNumber(string prefix) { throw new NotImplementedException(); }

        // Form types
        public List<MatchingResult> GetAllFormTypes() { throw new NotImplementedException(); }
        public List<MatchingResult> GetFormTypesRules(int type) { throw new NotImplementedException(); }
        public string GetFormType(int type) { throw new NotImplementedException(); }
        public string GetFormTypeId(string name) { throw new NotImplementedException(); }

        // Programs
        public List<MatchingResult> GetAllProgramTypes() { throw new NotImplementedException(); }
        public void SetProgramTypes(List<string> programs) { throw new NotImplementedException(); }

        // Defaults
        public bool GetDefaultValue(string name, out string strValue, out int intValue) { throw new NotImplementedException(); }
        public void SetDefaultValue(string name, string strValue, int intValue) { throw new NotImplementedException(); }

        // Look-ups
        public List<MatchingResult> GetMatches(string table, string column, string text, bool ignoreOutdated, bool mustBeginWith) { throw new NotImplementedException(); }
        public List<MatchingResult> GetDistinctMatches(string table, string column, string text, bool mustBeginWith, bool trim) { throw new NotImplementedException(); }

        // Reports
        public List<ReportInfo> GetAllReports() { throw new NotImplementedException(); }
        public int GetReportID(string name) { throw new NotImplementedException(); }
        public void DeleteReport(int id) { throw new NotImplementedException(); }
        public int SaveReport(ReportInfo info) { throw new NotImplementedException(); }
        public ReportInfo GetReport(int id) { throw new NotImplementedException(); }
        public List<ReportField> GetAllReportFields() { throw new NotImplementedException(); }
        public List<FormInfo> GetReportForms(ReportInfo info) { throw new NotImplementedException(); }
    }
}
