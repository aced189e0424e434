/*
 * Creates the next year's database from the current one, from a dialog that proposes its name and
 * opening date. OpenYear copies every table except the six transaction tables, resets the copy
 * with ResetDb, then writes each old non-zero account balance as a type-27 journal and all stocked
 * quantities as one type-7 invoice, numbered from the new database's nexts row. CheckAccounts and
 * CheckStock run on the old database first and on the new one last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
    /// <summary>
    /// Opens the next year: a new database with the master data of the current one (accounts,
    /// stock, categories, settings, users ...) and no transactions, where each account's balance
    /// comes in as an opening-balance entry (27) and each stock quantity as an opening-quantity
    /// invoice (7) on the opening date. FrmChooseDb then opens it.
    /// </summary>
    public class FrmOpenYear : Office2010Form
    {
        private TextBox txtDatabase;
        private DateTimePicker dteDate;
        private Button btnOpen;
        private Button btnClose;

        public FrmOpenYear()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            var year = DateTime.Now.Year + 1;
            // Trailing digits are stripped, together with the underscore before them if there is
            // one, and replaced by "_" and next year, so both "acme_12" and "acme12" become
            // "acme_" followed by the year after the current one.
            txtDatabase.Text = Regex.Replace(MyConnection.DbName, "_?[0-9]+$", "") + "_" + year;
            dteDate.Value = new DateTime(year, 1, 1);
        }

        /// <summary>
        /// Creates newDb from the current database with the balances and quantities carried over to
        /// the opening date.
        /// </summary>
        public static void OpenYear(string newDb, DateTime date)
        {
            var oldDb = MyConnection.DbName;
            MyFunctions.CheckAccounts(false, 0, oldDb);
            MyFunctions.CheckStock(false, null, oldDb);
            FrmChooseDb.CreateDatabase(newDb);

            using (var ctx = new Entities())
            {
                var transactionTables = new[]
                {
                    ctx.GetTableName<journal>(), ctx.GetTableName<saccount>(), ctx.GetTableName<invoice>(),
                    ctx.GetTableName<item>(), ctx.GetTableName<voucher>(), ctx.GetTableName<history>()
                };
                // With foreign key checks off, the tables can be filled in any order. Each kept
                // table is emptied in the new database first, so the copy replaces its rows
                // instead of colliding with them. SELECT * needs both databases to have matching
                // column layouts.
                MyConnection.ExecuteQuery(MyConnection.ConString(false), "SET FOREIGN_KEY_CHECKS=0;\n" +
                    string.Concat(FrmChooseDb.GetTables(oldDb).Except(transactionTables)
                        .Select(t => $"DELETE FROM `{newDb}`.`{t}`; INSERT INTO `{newDb}`.`{t}` SELECT * FROM `{oldDb}`.`{t}`;\n")) +
                    "SET FOREIGN_KEY_CHECKS=1;");
            }
            // Quantities, balances and numbering start again; appointments stay.
            MyFunctions.ResetDb(newDb, false, false);

            // The balances and quantities the current year ends with.
            List<account> balances;
            List<stock> stocks;
            using (var old = new Entities())
            {
                old.ChangeDatabase(oldDb);
                // Accounts are loaded and then filtered in memory. A balance that rounds to 0.00
                // at two decimals, such as 0.004 or -0.001, gets no opening entry.
                balances = old.accounts.ToList().Where(s => Math.Round(s.Balance, 2) != 0).ToList();
                // Services and zero quantities are skipped. Negative quantities are kept and
                // carried over as they are.
                stocks = old.stocks.Where(s => s.IsService == 0 && s.Qty != 0).ToList();
            }

            using (var ctx = new Entities())
            {
                ctx.ChangeDatabase(newDb);
                // This is the tracked numbering row. NewJournal takes its numbers from it and
                // advances it, and SaveChanges below stores the advanced value with the new rows.
                var next = ctx.nexts.First();
                var currency = ctx.currencies.OrderBy(s => s.ID).First();
                var rate2 = ctx.currencies.Where(s => s.ID == 2).Select(s => s.Rate).FirstOrDefault();
                var deptId = ctx.departments.OrderBy(s => s.ID).First().ID;
                var contactId = ctx.contacts.OrderBy(s => s.ID).First().ID;
                var uid = MyInformation.User?.UID ?? 1;

                journal NewJournal(int tranxId, int aid, double amount)
                {
                    // With AutoNbLetter "J" and NextAutoNb 41 the journal is "J41", Ref is built
                    // from it with RemoveNoneDigitChars and Convert.ToInt32, and the next call
                    // gets "J42".
                    var tranxNb = next.AutoNbLetter + next.NextAutoNb;
                    next.NextAutoNb += 1;
                    var journal = new journal
                    {
                        TranxNb = tranxNb, Ref = Convert.ToInt32(tranxNb.RemoveNoneDigitChars()), TranxID = tranxId,
                        Date = date, DueDate = date, Amount = amount, CurrID = currency.ID, CurrRate = 1, CurrRate2 = rate2,
                        AID = aid, AAID = aid, UID = uid, Notes = "Opening"
                    };
                    ctx.journals.Add(journal);
                    return journal;
                }

                foreach (var account in balances)
                {
                    // The journal carries the size of the balance, and its side goes to the ledger
                    // line: a balance of -150.5 gives Amount 150.5, Debit 0 and Credit 150.5.
                    var journal = NewJournal(27, account.AID, Math.Abs(account.Balance));
                    journal.saccounts.Add(new saccount
                    {
                        TranxID = 27, Ref = journal.Ref, AID = account.AID, Debit = Math.Max(account.Balance, 0), Credit = Math.Max(-account.Balance, 0),
                        Notes = journal.Notes, Date = date, DueDate = date, CurrID = currency.ID, CurrRate = 1, CurrRate2 = rate2, Dept_ID = deptId, Contact_ID = contactId
                    });
                }

                if (stocks.Any())
                {
                    var stockId = ctx.options.First().StockID;
                    // One invoice holds all the stock at cost. A negative quantity lowers the
                    // total, so 10 at 3 and -2 at 5 give 20.
                    var total = stocks.Sum(s => s.Qty * s.Cost_Price);
                    var journal = NewJournal(7, stockId, total);
                    journal.invoice = new invoice
                    {
                        Ref = journal.Ref, TranxID = 7, Date = date, DueDate = date, Notes = journal.Notes, AID = stockId, AAID = stockId, CurrID = currency.ID,
                        CurrRate = 1, CurrRate2 = rate2, Gross = total, Total = total, UID = uid, Dept_ID = deptId, Contact_ID = contactId
                    };
                    // Each line keeps Qty positive and puts the sign into DrQty or CrQty, while
                    // Subtotal and the totals keep it: -2 at 5 gives Qty 2, CrQty 2 and Subtotal
                    // -10.
                    foreach (var stock in stocks)
                        journal.invoice.items.Add(new item
                        {
                            TranxNb = journal.TranxNb, Ref = journal.Ref, TranxID = 7, Date = date, Item1 = stock.Item, Qty = Math.Abs(stock.Qty), CurrID = currency.ID,
                            CurrRate = 1, CurrRate2 = rate2, CostLC = stock.Cost_Price, UnitPrice = stock.Cost_Price, Subtotal = stock.Qty * stock.Cost_Price,
                            Total = stock.Qty * stock.Cost_Price, NovTotal = stock.Qty * stock.Cost_Price, DrQty = Math.Max(stock.Qty, 0), CrQty = Math.Max(-stock.Qty, 0),
                            AID = stockId, UID = uid, Dept_ID = deptId, Contact_ID = contactId
                        });
                }

                // One SaveChanges writes the journals, ledger lines, invoice, items and the
                // advanced numbering together.
                ctx.SaveChanges();
            }

            MyFunctions.CheckAccounts(false, 0, newDb);
            MyFunctions.CheckStock(false, null, newDb);
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            var dbName = txtDatabase.Text.Trim();
            if (!FrmChooseDb.IsNewName(dbName)) return;
            var progress = new CodeTecProgress();
            try
            {
                progress.StartProgress();
                OpenYear(dbName, dteDate.Value.Date);
                progress.StopProgress();
                MyInformation.Msg.ShowOkMessage();
                Close();
            }
            catch (Exception ex)
            {
                // The progress display is stopped on both paths. On failure the dialog stays open
                // with its values.
                progress.StopProgress();
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            txtDatabase = new TextBox { Name = "txtDatabase" };
            dteDate = new DateTimePicker { Name = "dteDate", Format = DateTimePickerFormat.Short };
            btnOpen = MyLayout.NewButton("btnOpen", "Open year", BtnOpen_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            MyLayout.AddFields(this, 130F, new (string, Control)[] { ("New database", txtDatabase), ("Opening date", dteDate) }, btnOpen, btnClose);
            MyLayout.SetDialog(this, "Open a new year", new Size(360, 130), btnOpen, btnClose);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
