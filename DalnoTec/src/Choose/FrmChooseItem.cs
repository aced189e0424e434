using System;
using System.Collections;
using System.Data.Entity;
using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;

namespace DalnoTec.Choose
{
    /// <summary>
    /// Stock picker over view_stock (services only when asked), filtered by the search text the
    /// caller may preset. Each pick raises ChooseStock with the stock row; the invoice keeps the
    /// picker open to add more items unless CloseChooseItemOnEnter, the schedule closes it.
    /// </summary>
    public class FrmChooseItem : FrmChoose
    {
        private readonly bool _servicesOnly;
        private readonly bool _closeOnChoose;

        public event EventHandler<MyEvents.ChooseStockEventArgs> ChooseStock;

        public FrmChooseItem(bool servicesOnly, bool closeOnChoose = false)
            : base("Items", "Item", "Description", "Description2", "Category", "Qty", "Sale_Price")
        {
            _servicesOnly = servicesOnly;
            _closeOnChoose = closeOnChoose;
        }

        protected override bool CloseOnEnter => _closeOnChoose || MyInformation.SettingsOptions.CloseChooseItemOnEnter;

        protected override IList LoadRows()
        {
            using (var db = new Entities())
                return db.view_stock.AsNoTracking().Where(s => !_servicesOnly || s.IsService == 1)
                    .OrderBy(s => s.Description).ToList();
        }

        protected override void Choose(object row)
        {
            var code = ((view_stock)row).Item;
            using (var db = new Entities())
                ChooseStock?.Invoke(this, new MyEvents.ChooseStockEventArgs
                    { ItemChosenSuccess = true, Item = db.stocks.AsNoTracking().FirstOrDefault(s => s.Item == code) });
        }
    }
}
