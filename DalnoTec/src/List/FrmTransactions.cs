using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The transaction types (type_tranx): the id the documents carry and its names; the list read
    /// at start-up (MyInformation.TypeTranx) follows every change.
    /// </summary>
    public partial class FrmTransactions : FrmList<type_tranx>
    {
        public FrmTransactions() : base("Transaction types", P7Other.Transactions)
        {
            AddField("TranxID", "Id", true, true);
            AddField("TranxCat", "Category", true);
            AddField("en", "English", true);
            AddField("ar", "Arabic");
            AddField("Comments", "Comments");
        }

        protected override void Changed(type_tranx row, bool added)
        {
            MyInformation.TypeTranx = Ctx.type_tranx.AsNoTracking().ToList();
        }
    }
}
