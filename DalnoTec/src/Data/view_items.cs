namespace DalnoTec.Data
{
    using System;
    
    public partial class view_items
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeAr { get; set; }
        public string TypeEn { get; set; }
        public System.DateTime Date { get; set; }
        public string Item { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// InStock sits beside the line's Qty, so a single row shows both the quantity moved and
        /// the stock level.
        /// </summary>
        public double InStock { get; set; }
        public int IsService { get; set; }
        public string Image { get; set; }
        public double Qty { get; set; }
        public int CurrID { get; set; }
        public string Currency { get; set; }
        public double CurrRate { get; set; }
        public double CostLC { get; set; }
        public double UnitPrice { get; set; }
        public double Subtotal { get; set; }
        public double DiscountPerc { get; set; }
        public double Total { get; set; }
        public double VatPerc { get; set; }
        public double VatAmount { get; set; }
        public double NovTotal { get; set; }
        public double DrQty { get; set; }
        public double CrQty { get; set; }
        public int AID { get; set; }
        public string Account { get; set; }
        public int UID { get; set; }
        public string Username { get; set; }
        public string Notes { get; set; }
        public int Dept_ID { get; set; }
        public string Department { get; set; }
        public int Contact_ID { get; set; }
        public string Contact { get; set; }
        /// <summary>
        /// The view adds Doctor_ID with Therapist, though item itself declares no Doctor_ID
        /// property.
        /// </summary>
        public int Doctor_ID { get; set; }
        public string Therapist { get; set; }
        public int Category_ID { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// These two are nullable, matching stock, because an item may have no sub-category.
        /// </summary>
        public Nullable<int> SubCat1_ID { get; set; }
        public Nullable<int> SubCat2_ID { get; set; }
        public double CurrRate2 { get; set; }
    }
}
