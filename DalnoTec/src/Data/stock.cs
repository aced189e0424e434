/*
 * Describes one stock entry: its Item string, two descriptions, quantity and minimum quantity,
 * cost and sale prices, VAT and discount percentages, a service flag and duration, image, colour
 * and three category links. It also collects the item lines and schedules that reference it.
 */
namespace DalnoTec.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class stock
    {
        /// <summary>
        /// Because both collections start empty rather than null, lines and schedules can be
        /// attached before the entry is saved.
        /// </summary>
        public stock()
        {
            items = new HashSet<item>();
            schedules = new HashSet<schedule>();
        }
    
        public string Item { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public int Category_ID { get; set; }
        /// <summary>
        /// The two sub-category ids are nullable while Category_ID is not, so every stock row needs
        /// a main category but may have no sub-categories.
        /// </summary>
        public Nullable<int> SubCat1_ID { get; set; }
        public Nullable<int> SubCat2_ID { get; set; }
        /// <summary>
        /// Qty and MinQty are doubles, so quantities can be fractional. MinQty is stored beside
        /// Qty, but nothing here compares the two.
        /// </summary>
        public double Qty { get; set; }
        public double MinQty { get; set; }
        public string Color { get; set; }
        public double Cost_Price { get; set; }
        public double Sale_Price { get; set; }
        public double VatPerc { get; set; }
        public double DiscountPerc { get; set; }
        /// <summary>
        /// IsService is an int, not a bool.
        /// </summary>
        public int IsService { get; set; }
        public string Image { get; set; }
        public int Duration { get; set; }
    
        /// <summary>
        /// The three references share the category type, which is why category has three stock
        /// collections. The mapping pairs each one with Category_ID, SubCat1_ID or SubCat2_ID.
        /// </summary>
        public virtual category category { get; set; }
        public virtual category category1 { get; set; }
        public virtual category category2 { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<schedule> schedules { get; set; }
    }
}
