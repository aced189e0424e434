/*
 * Sums ledger rows into read-only totals shown on two tabs. Each search loads rows from
 * ctx.saccounts and filters them by the optional date range. It then groups each row by the first
 * three digits of its AID, weighting it by CurrRate, and writes the sums and the totals derived
 * from them into the text boxes. The load handler only formats the first tab's table.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;
using DalnoTec.Tools;
using DalnoTec.Data;

namespace DalnoTec.Reports
{
    public partial class RptProfit : Office2010Form
    {
        Entities ctx;
        //---------------------------------------------
        public RptProfit()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, true, true);
        }
        //---------------------------------------------
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        //---------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ctx = new Entities();
                // Rows with TranxID 12 or 13 are dropped. The date bounds compare against the
                // picker's date part, and only when its checkbox is ticked; an unticked picker
                // leaves that side open.
                var query = ctx.saccounts.Where(s => s.TranxID != 13 && s.TranxID != 12).ToList();
                if (dteFrom.Checked)  query = query.Where(s => s.Date >= dteFrom.Value.Date).ToList();
                if (dteTo.Checked)    query = query.Where(s => s.Date <= dteTo.Value.Date).ToList();

                double supplier = 0; double customer = 0; double bank = 0;
                double cash = 0; double purchases = 0; double expense = 0;
                double sales = 0; double income = 0; double worker = 0; double capital = 0;

                foreach (var q in query)
                {
                    // If an AID has fewer than three digits, Substring throws, and the catch below
                    // reports it before any box is updated.
                    string typePrefix = q.AID.ToString().Substring(0, 3);
                    switch (typePrefix)
                    {
                        // Accounts on the credit side (capital, supplier, sales, income) sum
                        // Credit − Debit, and the others sum Debit − Credit. For example, a 411
                        // row with Debit 100, Credit 40 and CurrRate 2 adds 120 to customer.
                        // Prefixes not listed are ignored.
                        case "101": capital += (q.Credit - q.Debit) * q.CurrRate; break;
                        case "401": supplier += (q.Credit - q.Debit) * q.CurrRate; break;
                        case "411": customer += (q.Debit - q.Credit) * q.CurrRate; break;
                        // Only the debit side counts for this prefix, so credits never reduce
                        // worker.
                        case "428": worker += q.Debit * q.CurrRate; break;
                        case "512": bank += (q.Debit - q.Credit) * q.CurrRate; break;
                        case "530": cash += (q.Debit - q.Credit) * q.CurrRate; break;
                        case "601": purchases += (q.Debit - q.Credit) * q.CurrRate; break;
                        case "626": expense += (q.Debit - q.Credit) * q.CurrRate; break;
                        case "701": sales += (q.Credit - q.Debit) * q.CurrRate; break;
                        case "778": income += (q.Credit - q.Debit) * q.CurrRate; break;
                    }
                }

                txtCustomer.DoubleValue = customer;
                txtSupplier.DoubleValue = supplier;
                txtWorker.DoubleValue = worker;
                txtBank.DoubleValue = bank;
                txtCash.DoubleValue = cash;
                txtPurchase.DoubleValue = purchases;
                txtExpense.DoubleValue = expense;
                txtCapital.DoubleValue = capital;
                txtSales.DoubleValue = sales;
                txtIncome.DoubleValue = income;

                // With customer 120, cash 50, bank 30, capital 0 and supplier 80, Coming shows 200
                // and Profit shows 120.
                txtComing.DoubleValue = customer + cash + bank + capital;
                txtNetToPay.DoubleValue = supplier;
                txtProfit.DoubleValue = customer + cash + bank + capital - supplier;
                txtSalesPurchaseTotals.DoubleValue = sales - purchases;
                txtIncomeExpenseTotal.DoubleValue = income - expense;
                // This equals txtSalesPurchaseTotals plus txtIncomeExpenseTotal, minus worker.
                txtNetProfit.DoubleValue = sales - purchases + income - expense - worker;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
        //---------------------------------------------
        private void rptProfit_Load(object sender, EventArgs e)
        {
            // Only tblProfit gets the currency style, so the boxes on the second tab keep their
            // designer formatting.
            MyStyles.ControlDecimalStyle(tblProfit, MyInformation.LcCurrencyName);
        }
        //---------------------------------------------
        private void lblHelp_Click(object sender, EventArgs e)
        {
            MyInformation.Msg.ShowInfoMessage(@"
Profit 1:

Coming = Customer + Cash + Bank + Capital
Net To Pay = Supplier
Profit = Coming - Net To Pay

Stock = Cost of Stock (Qty*Cost)

Future profit = Profit + Stock
");
        }
    }
}
