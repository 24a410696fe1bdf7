/*
 * Holds one customer's contact record as public fields and gives it value equality. The ==
 * operator compares all thirteen fields with ordinal string equality, and Equals and != delegate
 * to it. EqualsIgnoreIDs applies the same comparison without Id and CustomerID, so two records
 * with different identifiers but identical contact data compare equal under it.
 */
using System;

namespace QuoteSys
{
    public class CustomerInfo
    {
        public const int CUSTOMER_ID_LENGTH = 15;
        public const int COUNTRY_LENGTH = 150;
        public static bool operator== (CustomerInfo info1, CustomerInfo info2)
        {
            // The object casts force reference comparison and avoid calling this operator again;
            // two nulls or the same instance are equal, and exactly one null is unequal.
            if ((object)info1 == (object)info2) return true;
            if ((object)info1 == null) return false;
            if ((object)info2 == null) return false;
            return info1.Id == info2.Id &&
                   info1.CustomerID == info2.CustomerID &&
                   info1.SalesContact == info2.SalesContact &&
                   info1.CompanyName == info2.CompanyName &&
                   info1.Address1 == info2.Address1 &&
                   info1.Address2 == info2.Address2 &&
                   info1.City == info2.City &&
                   info1.State == info2.State &&
                   info1.Zip == info2.Zip &&
                   info1.Country == info2.Country &&
                   info1.Phone == info2.Phone &&
                   info1.Fax1 == info2.Fax1 &&
                   info1.Email == info2.Email;

        }
        public static bool operator!= (CustomerInfo info1, CustomerInfo info2)
        {
            return !(info1 == info2);
        }
        public override bool Equals(object obj)
        {
            // Arguments that are not customers, including null, fall back to reference equality,
            // which is false for them.
            CustomerInfo conv = obj as CustomerInfo;
            if (conv != null)
            {
                return this == conv;
            }
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Built from fields that Equals compares, so equal customers hash alike.
            return Id ^ (CompanyName ?? "").GetHashCode() ^ (SalesContact ?? "").GetHashCode();
        }
        public bool EqualsIgnoreIDs(CustomerInfo info2)
        {
            if ((object)this == (object)info2) return true;
            if ((object)this == null) return false;
            if ((object)info2 == null) return false;
                // Case matters and null differs from an empty string, e.g. City "Austin" versus
                // "austin" makes the records unequal.
                return this.SalesContact == info2.SalesContact &&
                   this.CompanyName == info2.CompanyName &&
                   this.Address1 == info2.Address1 &&
                   this.Address2 == info2.Address2 &&
                   this.City == info2.City &&
                   this.State == info2.State &&
                   this.Zip == info2.Zip &&
                   this.Country == info2.Country &&
                   this.Phone == info2.Phone &&
                   this.Fax1 == info2.Fax1 &&
                   this.Email == info2.Email;
        }

        public int Id = -1;
        public string CustomerID = "";
        public string SalesContact = "";
        public string CompanyName = "";
        public string Address1 = "";
        public string Address2 = "";
        public string City = "";
        public string State = "";
        public string Zip = "";
        public string Country = "";
        public string Phone = "";
        public string Fax1 = "";
        public string Email = "";
    }
}
