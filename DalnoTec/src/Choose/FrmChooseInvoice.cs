using System.Collections;
using System.Data.Entity;
using System.Linq;
using DalnoTec.Data;

namespace DalnoTec.Choose
{
    /// <summary>
    /// Picks one of the account's invoices, newest first; InvoiceTranxNb is its number, or null
    /// when the picker is closed without a pick.
    /// </summary>
    public class FrmChooseInvoice : FrmChoose
    {
        private readonly int _aid;

        public string InvoiceTranxNb;

        // The flag is false at both callers; its meaning is not told by them.
        public FrmChooseInvoice(int aid, bool flag)
            : base("Invoices", "TranxNb", "Date", "TypreEn", "Account1", "Currency", "Total", "Notes")
        {
            _aid = aid;
        }

        protected override IList LoadRows()
        {
            using (var db = new Entities())
                return db.view_invoices.AsNoTracking().Where(s => s.AID == _aid)
                    .OrderByDescending(s => s.Date).ThenByDescending(s => s.TranxNb).ToList();
        }

        protected override void Choose(object row) => InvoiceTranxNb = ((view_invoices)row).TranxNb;
    }
}
