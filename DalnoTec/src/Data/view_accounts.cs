/*
 * Gives a read shape for accounts, one row per AID: TID, name, contact details, Debit, Credit and
 * Balance, active flag, type names in TypeEN and TypeAR, referral and percentage.
 */
namespace DalnoTec.Data
{
    public partial class view_accounts
    {
        public int AID { get; set; }
        public int TID { get; set; }
        public string Name { get; set; }
        public double Debit { get; set; }
        public double Credit { get; set; }
        /// <summary>
        /// Balance is a column of its own. This class does not compute it from Debit and Credit, so
        /// it only reflects whatever the view returns.
        /// </summary>
        public double Balance { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public int Active { get; set; }
        public string TypeEN { get; set; }
        public string TypeAR { get; set; }
        public string Referral { get; set; }
        public double Percentage { get; set; }
    }
}
