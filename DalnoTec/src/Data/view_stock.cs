/*
 * Plain data holder for one stock item row, carrying its category labels, quantity, pricing
 * percentages and flags, with no logic of its own.
 */
using System;

namespace DalnoTec.Data
{
    public  class view_stock
    {
        public string Item { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public int Category_ID { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Nullable, unlike Category_ID, so a row can have no first or second level subcategory id.
        /// </summary>
        public Nullable<int> SubCat1_ID { get; set; }
        public string Sub1 { get; set; }
        public Nullable<int> SubCat2_ID { get; set; }
        public string Sub2 { get; set; }
        public double Qty { get; set; }
        public string Color { get; set; }
        public double Cost_Price { get; set; }
        public double Sale_Price { get; set; }
        public double VatPerc { get; set; }
        public double DiscountPerc { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// These flags are held as int, not bool, and nothing here limits them to 0 or 1.
        /// </summary>
        public int ShowInStock { get; set; }
        public int IsService { get; set; }
        public double MinQty { get; set; }
        public int Duration { get; set; }

    }
}
