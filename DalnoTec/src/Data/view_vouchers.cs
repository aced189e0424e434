/*
 * Plain row type that repeats the voucher class's fields and adds a text value beside several ids:
 * Account1 and Account2, Currency, Username, Department and Contact, plus the type text in TypeAr
 * and TypeEn. It has no logic, and callers set and read the properties directly.
 */
namespace DalnoTec.Data
{
    public  class view_vouchers
    {
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeAr { get; set; }
        public string TypeEn { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public double Amount { get; set; }
        public int AID { get; set; }
        public string Account1 { get; set; }
        public int AAID { get; set; }
        public string Account2 { get; set; }
        public int CurrID { get; set; }
        public string Currency { get; set; }
        public double CurrRate { get; set; }
        public string CheckNum { get; set; }
        public string Bank { get; set; }
        public string Notes { get; set; }
        public int UID { get; set; }
        public string Username { get; set; }
        public int Dept_ID { get; set; }
        public string Department { get; set; }
        public int Contact_ID { get; set; }
        public string Contact { get; set; }
        public string InvoiceNb { get; set; }
        public double CurrRate2 { get; set; }
    }
}
