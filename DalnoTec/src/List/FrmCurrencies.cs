using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The currencies and their rates. The first one is the local currency; the lists read at
    /// start-up (MyInformation.Currencies, LcCurrencyName) follow every change.
    /// </summary>
    public partial class FrmCurrencies : FrmList<currency>
    {
        public FrmCurrencies() : base("Currencies", P7Other.Currencies)
        {
            AddField("Name", "Name", true);
            AddField("Rate", "Rate", true);
        }

        protected override void NewRow(currency row) => row.Rate = 1;

        protected override void Changed(currency row, bool added)
        {
            MyInformation.Currencies = Ctx.currencies.AsNoTracking().ToList();
            MyInformation.LcCurrencyName = MyInformation.Currencies.FirstOrDefault()?.Name;
        }
    }
}
