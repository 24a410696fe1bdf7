/*
 * Holds one form's header values and sales lines, and totals them. GetTotalSale applies each
 * line's own discount, then the form-wide Discount, then a positive Surcharge. It then adds
 * getFreightEstimate, which charges either FreightCost per unit of weight or FreightPercentage of
 * the discounted subtotal. HHP is recomputed from GSM and PSI through GetHHP on every read.
 */
namespace QuoteSys
{
    using System;
    using System.Collections.Generic;

    public class FormInfo
    {
        public const int REFERENCE_NUMBER_LENGTH = 20; // Length of Reference number
        public const int PO_NUMBER_LENGTH = 25; // Length of the PO Number
        public const int SHIPPING_TERMS_LENGTH = 50; // Length of the shipping terms
        public const int PAYMENT_TERMS_LENGTH = 50; // Length of the payment terms
        public const int SURCHARGE_LENGTH = 10; // Length of the surcharge
        public const int HOST_MACHINE_LENGTH = 30; // Length of the host machine field
        public const int COMMENTS_LENGTH = 300; // Length of the comments field
        public const int PROGRAM_LENGTH = 60; // Length of the program field
        public const string ALL_PROGRAM_SEL = "All"; // Value used for the All program selection
        public int Id;
        public int Type;
        public DateTime Date;
        public string ReferenceNum;
        public string PONumber;
        public int CompanyId;
        public int BillingId;
        public int ShippingId;
        public int SalesmanId;
        public string ShippingTerms;
        public DateTime DeliveryDate;
        public string PaymentTerms;
        public string HostMachine;
        /// <summary>
        /// Null or a value of zero or below means GetTotalSale adds no surcharge.
        /// </summary>
        public decimal? Surcharge;
        public string VolumeType;
        public decimal Discount;
        public decimal GSM;
        public decimal PSI;
        public decimal FreightPercentage;
        /// <summary>
        /// When null or zero, freight is figured instead as FreightPercentage of the subtotal.
        /// </summary>
        public decimal? FreightCost;
        public string Comments;
        public string Program;
        public List<SalesItemInfo> SalesItems;
        public DateTime LastModified;

        public FormInfo()
        {
            this.Id = -1;
            this.Type = -1;
            this.Date = DateTime.Now;
            this.ReferenceNum = "";
            this.PONumber = "";
            this.CompanyId = -1;
            this.BillingId = -1;
            this.ShippingId = -1;
            this.SalesmanId = -1;
            this.ShippingTerms = "";
            this.DeliveryDate = DateTime.Now;
            this.PaymentTerms = "";
            this.HostMachine = "";
            // Surcharge and FreightCost start at zero rather than null; in the totals, zero
            // behaves the same as null for both.
            this.Surcharge = 0m;
            this.VolumeType = "";
            this.FreightCost = 0m;
            this.Comments = "";
            this.Program = "";
            this.LastModified = DateTime.Now;
            this.SalesItems = new List<SalesItemInfo>();
        }

        /// <summary>
        /// Example: a line of 5 at 10 with a 10 percent line discount gives 45, and a line of 1 at
        /// 20 gives 20, so 65 in all. A 10 percent Discount leaves a subtotal of 58.5, and a 2
        /// percent surcharge raises it to 59.67. With no FreightCost, a 5 percent FreightPercentage
        /// adds Math.Round(2.925) = 3, for a total of 62.67. An empty SalesItems list totals 0.
        /// </summary>
        public decimal GetTotalSale()
        {
            decimal preDiscountTotal = 0m;
            decimal weight = 0m;
            for (int i = 0; i < this.SalesItems.Count; i++)
            {
                decimal tmpTotal = (this.SalesItems[i].Price * this.SalesItems[i].Quantity);
                tmpTotal -= (tmpTotal * this.SalesItems[i].Item_Discount) * 0.01m;
                preDiscountTotal += tmpTotal;
                // Each item's weight counts once for every unit, as on the form and the PDF.
                weight += this.SalesItems[i].Weight * this.SalesItems[i].Quantity;
            }
            preDiscountTotal -= (preDiscountTotal * this.Discount) * 0.01m;
            // Taken before the surcharge is added, so percentage freight is figured on the
            // discounted amount without the surcharge.
            decimal subtotal = preDiscountTotal;
            if (this.Surcharge.HasValue && (this.Surcharge.Value > 0m))
            {
                preDiscountTotal += (preDiscountTotal * this.Surcharge.Value) * 0.01m;
            }
            preDiscountTotal += getFreightEstimate(weight, subtotal);
            return preDiscountTotal;
        }

        /// <summary>
        /// For example, GetHHP(50, 3428) returns 100.
        /// </summary>
        public static decimal GetHHP(decimal gsm, decimal psi)
        {
            return (gsm * psi) / 1714.0m;
        }

        public decimal HHP
        {
            get
            {
                return GetHHP(this.GSM, this.PSI);
            }
        }

        /// <summary>
        /// The per-weight charge is rounded unless the ROUND_FREIGHT_KEY setting is false, and true
        /// is passed as the default. Math.Round on a decimal rounds a half to the nearest even
        /// whole number, so 2.5 becomes 2.
        /// </summary>
        public decimal getFreightEstimate(decimal totalWeight, decimal subtotal)
        {
            if (this.FreightCost.HasValue && (this.FreightCost.Value != 0m))
            {
                if (Context.Instance.GetBoolValue(Context.ROUND_FREIGHT_KEY, true))
                {
                    return Math.Round((this.FreightCost.Value * totalWeight));
                }
                return (this.FreightCost.Value * totalWeight);
            }
            // The percentage charge is always rounded, whatever the setting says.
            return Math.Round((subtotal * this.FreightPercentage) * 0.01m);
        }
    }
}
