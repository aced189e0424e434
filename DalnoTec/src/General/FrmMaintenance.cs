/*
 * Runs one-off database repair jobs from a maintenance form, each started by its own button. Most
 * handlers first ask for a Yes/No confirmation and, except the rate fix, check registration and
 * require a typed code equal to today's day plus month. They then open a Data.Entities context,
 * change rows, save once, and report success or log the exception. Deleting by date interval puts
 * stock quantities back before removing invoices, their item lines, sub-accounts and journals,
 * then reruns the account and stock checks. The form's Load fills the transaction-type list that
 * this deletion filters on.
 */
using System;
using Syncfusion.Windows.Forms;
using System.Globalization;
using DalnoTec.Tools;
using CodeTecLib;
using System.Linq;

namespace DalnoTec.General
{
    public partial class FrmMaintenance : Office2010Form
    {
        public FrmMaintenance()
        {            
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
        }

        /// <summary>
        /// Deletes every stocks row whose Item matches no Item1 in the items table. The typed code
        /// is the sum, not a concatenation: on day 14 of month 3 the code is "17". Cancelling or
        /// typing anything else returns before any data changes.
        /// </summary>
        private void btnDeleteItemQtyZero_Click(object sender, EventArgs e)
        {
            CodeTecProgress progress = new CodeTecProgress();
            try
            {
                var dr = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr != System.Windows.Forms.DialogResult.Yes)
                    return;
                if (!MyFunctions.CheckRegistration(true)) return;
                System.Windows.Forms.TextBox input = new System.Windows.Forms.TextBox();
                FrmInputDialog f = new FrmInputDialog(input, false);
                f.ShowDialog();
                if (input.Text != (DateTime.Now.Day + DateTime.Now.Month).ToString())
                    return;
                progress.StartProgress();
                using (var ctx = new Data.Entities())
                {
                    // ToList loads the orphaned rows first, so the removals do not run while the
                    // query is still being read.
                    ctx.stocks.Where(s => !ctx.items.Any(t => t.Item1 == s.Item)).ToList().ForEach(s => ctx.stocks.Remove(s));
                    ctx.SaveChanges();
                }
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                progress.StopProgress();
            }
        }



        /// <summary>
        /// The form adds no prompt or code check here; everything this button does happens inside
        /// MyFunctions.ResetDb.
        /// </summary>
        private void btnDeleteTransactions_Click(object sender, EventArgs e)
        {
            MyFunctions.ResetDb(MyConnection.DbName, true, true);
        }

        private void btnDeleteTransactionsInDateInterval_Click(object sender, EventArgs e)
        {
            // Registration is checked before the confirmation prompt here, the reverse of the
            // other handlers.
            if (!MyFunctions.CheckRegistration(true)) return;
            CodeTecProgress progress = new CodeTecProgress();
            try
            {
                var dr = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr != System.Windows.Forms.DialogResult.Yes)
                    return;
                System.Windows.Forms.TextBox input = new System.Windows.Forms.TextBox();
                FrmInputDialog f = new FrmInputDialog(input, false);
                f.ShowDialog();
                if (input.Text != (DateTime.Now.Day + DateTime.Now.Month).ToString())
                    return;
                progress.StartProgress();
                using (var ctx = new Data.Entities())
                {
                    // Both bounds are the pickers' dates at midnight, and both ends are inclusive.
                    var invoices = ctx.invoices.Where(s => s.Date >= dteFrom.Value.Date && s.Date <= dteTo.Value.Date).ToList();
                    if (!chkAll.Checked)
                    {
                        // The type filter runs in memory on the list already loaded. SelectedValue
                        // is a TranxID because ValueMember is set to it in FrmMaintenance_Load.
                        int typeId = CodeTecNumbers.GetIntegerNumber(cbxTypes.SelectedValue, false);
                        invoices = invoices.Where(s => s.TranxID == typeId).ToList();
                    }
                    foreach (var i in invoices)
                    {
                        // The items, journal and sub-account lists are copied before any Remove
                        // call, because removing entities changes these navigation collections
                        // while they would still be looped over.
                        var items = i.items.ToList();
                        var journal = i.journal;
                        var saccounts = journal.saccounts.ToList();
                        foreach (var item in items.ToList())
                        {
                            var st = ctx.stocks.FirstOrDefault(s => s.Item == item.Item1);
                            if (st != null)
                                st.Qty += item.CrQty - item.DrQty;
                            ctx.items.Remove(item);
                        }
                        // Items, invoice, sub-accounts and journal are only marked for removal
                        // here; the single SaveChanges below writes them all together.
                        ctx.invoices.Remove(i);
                        saccounts.ForEach(s => ctx.saccounts.Remove(s));
                        ctx.journals.Remove(journal);
                    }

                    ctx.SaveChanges();
                    MyFunctions.CheckAccounts(false, 0, "");
                }
                // Account and stock checks run after the deletions have been saved, so they see
                // the data without the removed transactions.
                MyFunctions.CheckAccounts(false, 0, "");
                MyFunctions.CheckStock(false, null, "");
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                progress.StopProgress();
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the combo disabled while "All" is checked, matching the delete handler, which
            // ignores the combo in that case.
            cbxTypes.Enabled = !chkAll.Checked;
        }

        private void FrmMaintenance_Load(object sender, EventArgs e)
        {
            using (var ctx = new Data.Entities())
            {
                // Lists only transaction types with TranxID below 15. The display column is named
                // by the CultureUI setting, so that setting must match a property name on
                // type_tranx.
                cbxTypes.DataSource = ctx.type_tranx.Where(s => s.TranxID < 15).ToList();
                cbxTypes.DisplayMember = Properties.Settings.Default.CultureUI;
                cbxTypes.ValueMember = "TranxID";
            }
        }

        /// <summary>
        /// Loads all invoices, journals and sub-accounts and raises any DueDate that is earlier
        /// than its Date to that Date. For example, Date day 10 with DueDate day 1 becomes day 10,
        /// while a DueDate on or after Date is left unchanged.
        /// </summary>
        private void btnCheckDueDate_Click(object sender, EventArgs e)
        {
            CodeTecProgress progress = new CodeTecProgress();
            try
            {
                var dr = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr != System.Windows.Forms.DialogResult.Yes)
                    return;
                if (!MyFunctions.CheckRegistration(true))
                    return;
                System.Windows.Forms.TextBox input = new System.Windows.Forms.TextBox();
                FrmInputDialog f = new FrmInputDialog(input, false);
                f.ShowDialog();
                if (input.Text != (DateTime.Now.Day + DateTime.Now.Month).ToString())
                    return;
                progress.StartProgress();
                using (var ctx = new Data.Entities())
                {
                    var invoices = ctx.invoices.ToList();
                    var journals = ctx.journals.ToList();
                    var saccounts = ctx.saccounts.ToList();
                    invoices.ForEach(s =>
                    {
                        if (s.DueDate < s.Date)
                            s.DueDate = s.Date;
                    });
                    journals.ForEach(s =>
                    {
                        if (s.DueDate < s.Date)
                            s.DueDate = s.Date;
                    });
                    saccounts.ForEach(s =>
                    {
                        if (s.DueDate < s.Date)
                            s.DueDate = s.Date;
                    });

                    ctx.SaveChanges();
                    MyInformation.Msg.ShowOkMessage();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
            finally
            {
                progress.StopProgress();
            }
        }

        /// <summary>
        /// Needs only the Yes answer: there is no registration check, typed code or progress
        /// indicator.
        /// </summary>
        private void BtnFixRate2_Click(object sender, EventArgs e)
        {
            try
            {
                var dr = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr != System.Windows.Forms.DialogResult.Yes)
                    return;
                // Invariant culture makes sure the rate is written with a '.' decimal point, so
                // the SQL below stays valid when the UI culture uses ','.
                var r2 = MyInformation.Currencies[1].Rate.ToString(CultureInfo.InvariantCulture);
                // In each of the five tables, rows with CurrID 2 copy their own CurrRate into
                // CurrRate2, and every other row gets the rate of Currencies[1].
                var q = $@"
update journals set CurrRate2 = {r2} where CurrID != 2;
update journals set CurrRate2 = CurrRate where CurrID = 2;

update saccount set CurrRate2 = {r2} where CurrID != 2;
update saccount set CurrRate2 = CurrRate where CurrID = 2;

update vouchers set CurrRate2 = {r2} where CurrID != 2;
update vouchers set CurrRate2 = CurrRate where CurrID = 2;

update invoices set CurrRate2 = {r2} where CurrID != 2;
update invoices set CurrRate2 = CurrRate where CurrID = 2;

update items set CurrRate2 = {r2} where CurrID != 2;
update items set CurrRate2 = CurrRate where CurrID = 2;
";
                // The whole script goes to RunTransaction as one batch, together with the current
                // method name.
                MyConnection.RunTransaction(MyConnection.ConString(true), q, 253, System.Reflection.MethodBase.GetCurrentMethod().Name);
                MyInformation.Msg.ShowOkMessage();
            }
            catch(Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }
    }
}
