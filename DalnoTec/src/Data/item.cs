/*
 * Holds one transaction line: the item string, quantity, currency and rates, cost, unit price and
 * the derived amounts, debit and credit quantities, and links to account, contact, currency,
 * department, invoice, user, stock and transaction type.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class item
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// Item1 is a string, the same type as stock.Item, and this class also carries a stock
        /// reference.
        /// </summary>
        public string Item1 { get; set; }
        public double Qty { get; set; }
        public int CurrID { get; set; }
        public double CurrRate { get; set; }
        public double CostLC { get; set; }
        /// <summary>
        /// UnitPrice, Subtotal, DiscountPerc, Total, VatPerc, VatAmount and NovTotal are stored as
        /// separate doubles. A saved line therefore keeps its own figures even if the stock prices
        /// change later, but code that edits one figure must recompute the others itself.
        /// </summary>
        public double UnitPrice { get; set; }
        public double Subtotal { get; set; }
        public double DiscountPerc { get; set; }
        public double Total { get; set; }
        public double VatPerc { get; set; }
        public double VatAmount { get; set; }
        public double NovTotal { get; set; }
        /// <summary>
        /// DrQty and CrQty are separate quantity columns beside Qty, and this class does not derive
        /// any one of them from the others.
        /// </summary>
        public double DrQty { get; set; }
        public double CrQty { get; set; }
        public int AID { get; set; }
        public int UID { get; set; }
        public string Notes { get; set; }
        public int Dept_ID { get; set; }
        public int Contact_ID { get; set; }
        public double CurrRate2 { get; set; }
    
        public virtual account account { get; set; }
        public virtual contact contact { get; set; }
        public virtual currency currency { get; set; }
        public virtual department department { get; set; }
        /// <summary>
        /// This reference is the other end of invoice.items, and the mapping sets which columns
        /// join them.
        /// </summary>
        public virtual invoice invoice { get; set; }
        public virtual user user { get; set; }
        public virtual stock stock { get; set; }
        public virtual type_tranx type_tranx { get; set; }
    }
}
