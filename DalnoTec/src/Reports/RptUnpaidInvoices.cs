using System;
using System.Collections.Generic;
using System.Linq;
using DalnoTec.Data;

namespace DalnoTec.Reports
{
    /// <summary>An invoice not paid in full, in the local currency.</summary>
    public class UnpaidInvoice
    {
        public DateTime Date { get; set; }
        public string TranxNb { get; set; }
        public string Type { get; set; }
        public string Account { get; set; }
        public double Total { get; set; }
        public double Paid { get; set; }
        public double Remainder => Total - Paid;
    }

    /// <summary>
    /// The invoices dated in the range whose payments (the vouchers whose InvoiceNb is the
    /// invoice) do not reach their total, with total, paid and remainder.
    /// </summary>
    public class RptUnpaidInvoices : RptBase
    {
        private readonly int _aid;
        private readonly int _tranxId;

        /// <param name="aid">Only this account's invoices; 0 = every account.</param>
        /// <param name="tranxId">Only this invoice type; 0 = sales (1) and purchases (3).</param>
        public RptUnpaidInvoices(int aid, int tranxId)
        {
            _aid = aid;
            _tranxId = tranxId;
            Name = nameof(RptUnpaidInvoices);
            Text = "Unpaid Invoices";
            SetColumns(nameof(UnpaidInvoice.Date), nameof(UnpaidInvoice.TranxNb), nameof(UnpaidInvoice.Type), nameof(UnpaidInvoice.Account),
                nameof(UnpaidInvoice.Total), nameof(UnpaidInvoice.Paid), nameof(UnpaidInvoice.Remainder));
        }

        protected override void Search()
        {
            using (var ctx = new Entities())
            {
                var rows = Unpaid(ctx, _aid, _tranxId, From, To);
                Bind(rows);
                ShowTotals(("Total", rows.Sum(s => s.Total)), ("Paid", rows.Sum(s => s.Paid)), ("Remainder", rows.Sum(s => s.Remainder)));
            }
        }

        /// <summary>
        /// Amounts are taken at each document's rate. Example: a sale of 20 with a receipt of 15
        /// for it gives paid 15, remainder 5; a fully paid one is not listed.
        /// </summary>
        public static List<UnpaidInvoice> Unpaid(Entities ctx, int aid, int tranxId, DateTime from, DateTime to)
        {
            var end = to.Date.AddDays(1);
            var arabic = Properties.Settings.Default.CultureUI == "ar";
            var invoices = ctx.view_invoices.Where(s => s.Date >= from && s.Date < end && (aid == 0 || s.AID == aid)
                    && (tranxId == 0 ? s.TranxID == 1 || s.TranxID == 3 : s.TranxID == tranxId))
                .OrderBy(s => s.Date).ThenBy(s => s.TranxNb).ToList();
            var numbers = invoices.Select(s => s.TranxNb).ToList();
            var paid = ctx.view_vouchers.Where(s => numbers.Contains(s.InvoiceNb)).ToList()
                .GroupBy(s => s.InvoiceNb).ToDictionary(g => g.Key, g => g.Sum(s => s.Amount * s.CurrRate));
            return invoices.Select(s => new UnpaidInvoice
                {
                    Date = s.Date, TranxNb = s.TranxNb, Type = arabic ? s.TypeAr : s.TypreEn, Account = s.Account1,
                    Total = s.Total * s.CurrRate, Paid = paid.TryGetValue(s.TranxNb, out var p) ? p : 0
                })
                .Where(s => s.Remainder > 0.001).ToList();
        }
    }
}
