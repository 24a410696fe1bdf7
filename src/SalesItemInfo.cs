/*
 * Plain data record for one sales item, with price, weight, quantity and discount.
 */
namespace QuoteSys
{
    public class SalesItemInfo
    {
        public const int ID_LENGTH = 15;
        public const int DESCRIPTION_LENGTH = 100;
		public const int SERIAL_LENGTH = 60;

        /// <summary>
        /// ModifySalesItemForm skips saving an edited item whose Id is still -1.
        /// </summary>
        public int Id = -1;
		public string ItemId = "";
		public string Description = "";
		public decimal Price;
		public decimal Weight;
        public int SortIndex = 1;
        public string SerialNumber = "";
        public int Quantity;
        public decimal Item_Discount;
    }
}
