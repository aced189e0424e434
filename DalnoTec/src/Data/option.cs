/*
 * Holds a single row of integer ids named for cash, sales, purchases, expenses, income, stock and
 * the two VAT ids, plus a VatType string. Because no navigation properties are declared, nothing
 * here checks the ids against another table.
 */
namespace DalnoTec.Data
{
    public partial class option
    {
        public int ID { get; set; }
        public int CashID { get; set; }
        public int SalesID { get; set; }
        public int PurchasesID { get; set; }
        public int ExpensesID { get; set; }
        public int IncomeID { get; set; }
        public int StockID { get; set; }
        public int PurchaseVatID { get; set; }
        public int SalesVatID { get; set; }
        public string VatType { get; set; }
    }
}
