using System;
using System.Collections.Generic;
using System.Linq;
using DalnoTec.Data;

namespace DalnoTec.Reports
{
    /// <summary>One invoice line of an item: the quantity that came into stock or went out.</summary>
    public class ItemMove
    {
        public DateTime Date { get; set; }
        public string TranxNb { get; set; }
        public string Type { get; set; }
        public string Item { get; set; }
        public string Description { get; set; }
        public string Account { get; set; }
        public double QtyIn { get; set; }
        public double QtyOut { get; set; }
        public double Price { get; set; }
    }

    /// <summary>
    /// The movements of one item (or all) in the date range from view_items, with the totals in,
    /// out and their balance.
    /// </summary>
    public class RptItems : RptBase
    {
        public RptItems()
        {
            Name = nameof(RptItems);
            Text = "Item Transactions";
            lblFilter.Text = "Item";
            lblFilter.Visible = cbxFilter.Visible = true;
            SetColumns(nameof(ItemMove.Date), nameof(ItemMove.TranxNb), nameof(ItemMove.Type), nameof(ItemMove.Item), nameof(ItemMove.Description),
                nameof(ItemMove.Account), nameof(ItemMove.QtyIn), nameof(ItemMove.QtyOut), nameof(ItemMove.Price));
            Load += RptItems_Load;
        }

        private void RptItems_Load(object sender, EventArgs e)
        {
            using (var ctx = new Entities())
            {
                // The first entry, with an empty code, stands for every item.
                var items = new[] { new { Item = "", Name = "All" } }.ToList();
                items.AddRange(ctx.stocks.OrderBy(s => s.Item).ToList().Select(s => new { s.Item, Name = s.Item + " - " + s.Description }));
                cbxFilter.DisplayMember = "Name";
                cbxFilter.ValueMember = "Item";
                cbxFilter.DataSource = items;
            }
        }

        protected override void Search()
        {
            using (var ctx = new Entities())
            {
                var rows = Moves(ctx, cbxFilter.SelectedValue as string, From, To);
                Bind(rows);
                ShowTotals(("In", rows.Sum(s => s.QtyIn)), ("Out", rows.Sum(s => s.QtyOut)), ("Balance", rows.Sum(s => s.QtyIn - s.QtyOut)));
            }
        }

        /// <summary>
        /// Lines of the item (empty = all) dated from..to (whole days), orders (12, 13) left out,
        /// by date. In is DrQty (purchase, adjust in), out is CrQty (sale, adjust out).
        /// </summary>
        public static List<ItemMove> Moves(Entities ctx, string item, DateTime from, DateTime to)
        {
            var end = to.Date.AddDays(1);
            var all = string.IsNullOrEmpty(item);
            var arabic = Properties.Settings.Default.CultureUI == "ar";
            return ctx.view_items.Where(s => s.Date >= from && s.Date < end && s.TranxID != 12 && s.TranxID != 13 && (all || s.Item == item))
                .OrderBy(s => s.Date).ThenBy(s => s.ID).ToList()
                .Select(s => new ItemMove
                {
                    Date = s.Date, TranxNb = s.TranxNb, Type = arabic ? s.TypeAr : s.TypeEn, Item = s.Item, Description = s.Description,
                    Account = s.Account, QtyIn = s.DrQty, QtyOut = s.CrQty, Price = s.UnitPrice
                }).ToList();
        }
    }
}
