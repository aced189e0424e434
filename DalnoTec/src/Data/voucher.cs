/*
 * Data type for one voucher, holding scalar ids and amounts alongside references to its accounts,
 * contact, currency, department, journal, transaction type and user. The class has no logic, and
 * nothing here keeps an id field in step with its matching reference object.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks;

namespace DalnoTec.Data
{
    public class voucher
    {
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public double Amount { get; set; }
        public int AID { get; set; }
        public int AAID { get; set; }
        public int CurrID { get; set; }
        public double CurrRate { get; set; }
        public string CheckNum { get; set; }
        public string Bank { get; set; }
        public string Notes { get; set; }
        public int UID { get; set; }
        public int Dept_ID { get; set; }
        public int Contact_ID { get; set; }
        public string InvoiceNb { get; set; }
        public double CurrRate2 { get; set; }
    
        /// <summary>
        /// These references are virtual so a derived type, such as a lazy-loading proxy, can
        /// override them; the two account references are kept separately.
        /// </summary>
        public virtual account account { get; set; }
        public virtual account account1 { get; set; }
        public virtual contact contact { get; set; }
        public virtual currency currency { get; set; }
        public virtual department department { get; set; }
        public virtual journal journal { get; set; }
        public virtual type_tranx type_tranx { get; set; }
        public virtual user user { get; set; }
    }
}
