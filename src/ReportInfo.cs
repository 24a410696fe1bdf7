/*
 * Holds a report's settings: filters by company, salesman, dates, customer, states, item, types
 * and programs, plus the fields to show and how to sort. The Check methods say whether a filter
 * list actually restricts results. GetResultString turns one ReportField of one form into display
 * text, reading the form and, where needed, its billing customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuoteSys.Helper_Classes;

namespace QuoteSys
{
    public class ReportInfo
    {
        public const int NAME_LENGTH = 15;
        public const string ALL_STATES = "ALL_STATES";
        public const int SORT_BY_LENGTH = 50;
        public const string SORT_BY_DATE = "Date";
        public const string SORT_BY_CUSTOMER = "Customer";
        public const string SORT_BY_TYPE = "Type";
        public const string SORT_BY_PROGRAM = "Program";

        public int Id = -1;
        public string Name = "";
        public int CompanyId = -1;
        public int SalesmanId = -1;
        /// <summary>
        /// Both dates default to the moment of construction.
        /// </summary>
        public DateTime BeginDate = DateTime.Now;
        public DateTime EndDate = DateTime.Now;
        public ReportTimeSpan TimeSpan;
        public string CustomerName = "";
        public string States = "";
        public string ItemNumber = "";
        public string ItemDescription = "";
        public string Comments = "";
        public int SortBy = -1;
        public bool SortAscending;
        public List<ReportField> Fields = new List<ReportField>();
        public List<MatchingResult> Types = new List<MatchingResult>();
        public List<String> Programs = new List<string>();
        public bool UseLandscape = true;

        public bool CheckTypes()
        {
            // An empty list or a first entry with mID -1 means no type filter; only the first
            // entry is inspected.
            return !(Types.Count == 0 || Types[0].mID == -1);
        }

        public bool CheckStates()
        {
            // ALL_STATES anywhere in the string, even alongside specific states, turns the state
            // filter off; an empty string does too.
            return States.Length > 0 && !States.Contains(ALL_STATES);
        }

        public bool CheckPrograms()
        {
            // Only the first program is compared with the all-programs selection.
            return Programs.Count > 0 && Programs[0] != FormInfo.ALL_PROGRAM_SEL;
        }

        public static string GetResultString(FormInfo form, ReportField field)
        {
            string ret = "";
            try
            {
                // PropertyName splits at its first underscore, e.g. custom_FORM_TYPE gives
                // classification CUSTOM (upper-cased) and variable FORM_TYPE (matched as written).
                // A name without an underscore makes Substring throw, which the catch turns into
                // an empty string.
                int categoryEnd = field.PropertyName.IndexOf('_');
                string classification = field.PropertyName.Substring(0, categoryEnd).ToUpper();
                string variableName = field.PropertyName.Substring(categoryEnd + 1);
                if (classification == "CUSTOM")
                {
                    if (variableName == "FORM_TYPE")
                    {
                        ret = DatabaseManager.Instance.GetFormType(form.Type);
                    }
                    else if (variableName == "PROGRAM")
                    {
                        ret = form.Program;
                    }
                    else if (variableName == "CUSTOMER")
                    {
                        // If GetCustomer returns null, the dereference throws and the result
                        // becomes empty.
                        CustomerInfo customer = DatabaseManager.Instance.GetCustomer(form.BillingId);
                        ret = customer.CompanyName;
                    }
                    else if (variableName == "ADDRESS")
                    {
                        CustomerInfo customer = DatabaseManager.Instance.GetCustomer(form.BillingId);
                        // City "Austin" and State "TX" give "Austin, TX"; an empty city gives just
                        // the state.
                        if (!string.IsNullOrEmpty(customer.City))
                        {
                            ret = customer.City;
                            if (!string.IsNullOrEmpty(customer.State))
                            {
                                ret += ", " + customer.State;
                            }
                        }
                        else
                            ret = customer.State;

                    }
                    else if (variableName == "FORM_TOTAL")
                    {
                        decimal total = form.GetTotalSale();
                        // The rounded total gets a leading dollar sign.
                        ret = "$" + NumberUtil.GetRoundedString(total);
                    }
                    else if (variableName == "CONTACT_NAME")
                    {
                        CustomerInfo customer = DatabaseManager.Instance.GetCustomer(form.BillingId);
                        ret = customer.SalesContact;
                    }
                }
                else if (classification == "FORMS")
                {
                    if (variableName == "PO_NUMBER")
                    {
                        ret = form.PONumber;
                    }
                    else if (variableName == "DATE")
                    {
                        ret = form.Date.ToShortDateString();
                    }
                    else if (variableName == "REFERENCE_ID")
                    {
                        ret = form.ReferenceNum;
                    }
                }
            }
            catch
            {
                // Any exception while resolving the field yields an empty string, as does any
                // unrecognized classification or variable name.
                ret = "";
            }
            
            
            return ret;
        }

        public override string ToString()
        {
            // List controls and string conversions show the report by its name.
            return Name;
        }
    }
}
