using System;
using System.Collections.Generic;
using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;

namespace DalnoTec.Reports
{
    /// <summary>One line of a cash-flow report, in the local currency.</summary>
    public class CashFlowRow
    {
        public string Group { get; set; }
        public double MoneyIn { get; set; }
        public double MoneyOut { get; set; }
        public double Net => MoneyIn - MoneyOut;
    }

    /// <summary>
    /// Money into (debits) and out of (credits) the cash and bank accounts in the date range, orders
    /// (12, 13) left out. The two cash-flow reports differ only in how they group it.
    /// </summary>
    public class RptCashFlow : RptBase
    {
        private readonly bool _byDepartment;

        protected RptCashFlow(string title, bool byDepartment)
        {
            _byDepartment = byDepartment;
            Text = title;
            SetColumns(nameof(CashFlowRow.Group), nameof(CashFlowRow.MoneyIn), nameof(CashFlowRow.MoneyOut), nameof(CashFlowRow.Net));
        }

        protected override void Search()
        {
            using (var ctx = new Entities())
            {
                var rows = _byDepartment ? ByDepartment(ctx, From, To) : ByCategory(ctx, From, To);
                Bind(rows);
                ShowTotals(("In", rows.Sum(s => s.MoneyIn)), ("Out", rows.Sum(s => s.MoneyOut)), ("Net", rows.Sum(s => s.Net)));
            }
        }

        /// <summary>Grouped by the department of the cash line.</summary>
        public static List<CashFlowRow> ByDepartment(Entities ctx, DateTime from, DateTime to)
        {
            return Sum(CashLines(ctx, from, to, out _).Select(s => (s.Department, s.Debit * s.Rate, s.Credit * s.Rate)));
        }

        /// <summary>
        /// Grouped by the categories (account_category) of the other accounts of each cash
        /// transaction. A cash line is shared among its counter lines by their amounts and among
        /// an account's categories by their percentage (none = 100%). Example: a receipt of 15
        /// from a client whose account is 100% in "Clients" puts 15 in, under "Clients".
        /// </summary>
        public static List<CashFlowRow> ByCategory(Entities ctx, DateTime from, DateTime to)
        {
            var cash = CashLines(ctx, from, to, out var cashIds);
            var tranxNbs = cash.Select(s => s.TranxNb).Distinct().ToList();
            var counters = ctx.view_saccounts.Where(s => tranxNbs.Contains(s.TranxNb) && !cashIds.Contains(s.AID)).ToList();
            var names = ctx.categories.ToDictionary(s => s.ID, s => s.Name);
            var links = ctx.account_category.ToList().ToLookup(s => s.AccountId);

            var parts = new List<(string, double, double)>();
            foreach (var line in cash)
            {
                double moneyIn = line.Debit * line.Rate, moneyOut = line.Credit * line.Rate;
                var others = counters.Where(s => s.TranxNb == line.TranxNb).ToList();
                var sum = others.Sum(s => s.Debit + s.Credit);
                if (sum == 0)
                {
                    parts.Add(("No category", moneyIn, moneyOut));
                    continue;
                }
                foreach (var other in others)
                {
                    var share = (other.Debit + other.Credit) / sum;
                    var categories = links[other.AID].Where(s => s.CategoryId != null && names.ContainsKey(s.CategoryId.Value)).ToList();
                    if (categories.Count == 0) parts.Add(("No category", moneyIn * share, moneyOut * share));
                    foreach (var c in categories)
                    {
                        var part = share * (c.Percentage ?? 100) / 100;
                        parts.Add((names[c.CategoryId.Value], moneyIn * part, moneyOut * part));
                    }
                }
            }
            return Sum(parts);
        }

        /// <summary>The ledger lines of the cash (530) and bank (512) accounts, whole days from..to.</summary>
        private static List<view_saccounts> CashLines(Entities ctx, DateTime from, DateTime to, out List<int> cashIds)
        {
            var end = to.Date.AddDays(1);
            var ids = ctx.accounts.Where(s => s.TID == (int)MyTypes.TypeAccount.Cash || s.TID == (int)MyTypes.TypeAccount.Bank).Select(s => s.AID).ToList();
            cashIds = ids;
            return ctx.view_saccounts.Where(s => ids.Contains(s.AID) && s.Date >= from && s.Date < end && s.TranxID != 12 && s.TranxID != 13).ToList();
        }

        private static List<CashFlowRow> Sum(IEnumerable<(string Group, double In, double Out)> parts)
        {
            return parts.GroupBy(s => s.Group).Select(g => new CashFlowRow { Group = g.Key, MoneyIn = g.Sum(s => s.In), MoneyOut = g.Sum(s => s.Out) })
                .OrderBy(s => s.Group).ToList();
        }
    }
}
