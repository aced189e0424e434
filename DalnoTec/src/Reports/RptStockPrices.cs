using System;
using System.Collections.Generic;
using System.Linq;
using DalnoTec.Data;

namespace DalnoTec.Reports
{
    /// <summary>One stock item with its prices and what its quantity is worth at each.</summary>
    public class StockPrice
    {
        public string Category { get; set; }
        public string Item { get; set; }
        public string Description { get; set; }
        public double Qty { get; set; }
        public double CostPrice { get; set; }
        public double SalePrice { get; set; }
        public double CostValue => Qty * CostPrice;
        public double SaleValue => Qty * SalePrice;
    }

    /// <summary>
    /// The stock list (view_stock) of one category or all, by category then item, with cost and
    /// sale prices, quantities and the totals of quantity, cost value and sale value. It is a
    /// list of the present stock, so the date range does not apply.
    /// </summary>
    public class RptStockPrices : RptBase
    {
        public RptStockPrices()
        {
            Name = nameof(RptStockPrices);
            Text = "Stock Prices";
            lblFromDate.Visible = lblToDate.Visible = dteFrom.Visible = dteTo.Visible = false;
            lblFilter.Text = "Category";
            lblFilter.Visible = cbxFilter.Visible = true;
            SetColumns(nameof(StockPrice.Category), nameof(StockPrice.Item), nameof(StockPrice.Description), nameof(StockPrice.Qty),
                nameof(StockPrice.CostPrice), nameof(StockPrice.SalePrice), nameof(StockPrice.CostValue), nameof(StockPrice.SaleValue));
            Load += RptStockPrices_Load;
        }

        private void RptStockPrices_Load(object sender, EventArgs e)
        {
            using (var ctx = new Entities())
            {
                // The first entry, with ID 0, stands for every category.
                var categories = new List<category> { new category { ID = 0, Name = "All" } };
                categories.AddRange(ctx.categories.Where(s => s.Type == 1).OrderBy(s => s.Name).ToList());
                cbxFilter.DisplayMember = "Name";
                cbxFilter.ValueMember = "ID";
                cbxFilter.DataSource = categories;
            }
        }

        protected override void Search()
        {
            using (var ctx = new Entities())
            {
                var rows = Prices(ctx, (int?)cbxFilter.SelectedValue ?? 0);
                Bind(rows);
                ShowTotals(("Qty", rows.Sum(s => s.Qty)), ("Cost", rows.Sum(s => s.CostValue)), ("Sale", rows.Sum(s => s.SaleValue)));
            }
        }

        /// <summary>The items of the category (0 = all), by category name then item code.</summary>
        public static List<StockPrice> Prices(Entities ctx, int categoryId)
        {
            return ctx.view_stock.Where(s => categoryId == 0 || s.Category_ID == categoryId).OrderBy(s => s.Category).ThenBy(s => s.Item).ToList()
                .Select(s => new StockPrice
                {
                    Category = s.Category, Item = s.Item, Description = s.Description, Qty = s.Qty, CostPrice = s.Cost_Price, SalePrice = s.Sale_Price
                }).ToList();
        }
    }
}
