/*
 * Runs the data layer end to end against a live MySQL server. It drops the test database and
 * recreates it with the same query and patch calls the program makes at start. It then saves a
 * sale and a receipt through the entity context and reads them back through tables, navigation
 * properties and views. It also runs grouped, joined and filtered LINQ queries, and finally
 * renames an account number and an item code across the tables that hold them. UseDatabase sets
 * the static database name and root's password, and Open builds every context after that, so
 * UseDatabase must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;
using Xunit;

namespace DalnoTec.Tests
{
    /// <summary>
    /// MyConnection.DbName is one static value: tests that point it at their own database share
    /// the "Database" collection so that they do not run at the same time.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests
    {
        /// <summary>
        /// This database is dropped when the test starts, so each run begins from an empty server
        /// state.
        /// </summary>
        private const string Db = "dalnotec_test_datalayer";

        /// <summary>
        /// Points MyConnection at a database of the test's own and gives root the program's
        /// password, as the start does with MyFunctions.UpdateUser (the test server starts with none).
        /// </summary>
        internal static void UseDatabase(string dbName)
        {
            // General settings are created only when none are loaded, so settings already set by
            // another test are kept.
            MyInformation.SettingsGeneral ??= new MyXml.MyGeneral();
            MyConnection.DbName = dbName;
            // SELECT 1 is a trial query. If the server refuses it with a MySqlException, the catch
            // connects with an empty password and grants the program's password.
            try { MyConnection.ExecuteQuery(MyConnection.ConString(false), "SELECT 1"); }
            catch (MySqlException)
            {
                var noPassword = new MySqlConnectionStringBuilder(MyConnection.ConString(false)) { Password = "" };
                // The grant covers both localhost and any host. FLUSH PRIVILEGES makes it take
                // effect for the next connection.
                MyConnection.ExecuteQuery(noPassword.ConnectionString,
                    $"GRANT ALL ON *.* TO 'root'@'localhost' IDENTIFIED BY '{MyConnection.Password}' WITH GRANT OPTION; " +
                    $"GRANT ALL ON *.* TO 'root'@'%' IDENTIFIED BY '{MyConnection.Password}' WITH GRANT OPTION; FLUSH PRIVILEGES;");
            }
        }

        private static Entities Open()
        {
            var ctx = new Entities();
            // The connection string is replaced before any query runs, which works because Entity
            // Framework opens the connection on first use.
            ctx.Database.Connection.ConnectionString = MyConnection.ConString(true);
            return ctx;
        }

        [Fact]
        public void CreatesDatabaseThenSavesReadsAndQueriesThroughEntities()
        {
            UseDatabase(Db);
            // The database is dropped first. Then both the patch helper's existence check and
            // Entity Framework's Exists must report it gone.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{Db}`");
            Assert.False(MyPatches.DbExists(Db));
            using (var ctx = Open()) Assert.False(ctx.Database.Exists());
            for (var start = 0; start < 2; start++) // two starts: FrmSplash runs Query() and RunPatches() on each
            {
                MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query());
                // RunPatches runs twice on each start, so the patches must be repeatable. After
                // four runs, two currencies must remain, not duplicates.
                MyPatches.RunPatches();
                MyPatches.RunPatches();
            }
            Assert.True(MyPatches.DbExists(Db));

            var date = new DateTime(2024, 5, 1);
            using (var ctx = Open())
            {
                Assert.Equal(2, ctx.currencies.Count());
                ctx.accounts.Add(new account { AID = 411001, TID = 411, Name = "Client", Active = 1 });
                ctx.stocks.Add(new stock { Item = "A1", Description = "Item A", Category_ID = 1, Qty = 5 });
                ctx.stocks.Add(new stock { Item = "A2", Description = "Item B", Category_ID = 1, Qty = 5 });
                // The sale is journal type 1 for 30: the customer 411001 against 701001. Its
                // invoice carries two lines, 10 + 20 = 30, and its two saccount rows debit the
                // customer 30 and credit 701001 30.
                var sale = new journal { TranxNb = "1000001", TranxID = 1, Date = date, DueDate = date, Amount = 30, CurrID = 1, CurrRate = 1, AID = 411001, AAID = 701001, UID = 1 };
                sale.invoice = new invoice { TranxID = 1, Date = date, DueDate = date, AID = 411001, AAID = 701001, CurrID = 1, CurrRate = 1, Total = 30, UID = 1, Dept_ID = 1, Contact_ID = 1 };
                foreach (var (code, total) in new[] { ("A1", 10d), ("A2", 20d) })
                    sale.invoice.items.Add(new item { TranxNb = "1000001", TranxID = 1, Date = date, Item1 = code, Qty = 1, CurrID = 1, CurrRate = 1, UnitPrice = total, Total = total, CrQty = 1, AID = 411001, UID = 1, Dept_ID = 1, Contact_ID = 1 });
                sale.saccounts.Add(new saccount { TranxID = 1, AID = 411001, Debit = 30, Date = date, DueDate = date, CurrID = 1, CurrRate = 1, Dept_ID = 1, Contact_ID = 1 });
                sale.saccounts.Add(new saccount { TranxID = 1, AID = 701001, Credit = 30, Date = date, DueDate = date, CurrID = 1, CurrRate = 1, Dept_ID = 1, Contact_ID = 1 });
                // The receipt is type 22 for 30 to 530001. Its voucher points back to the sale
                // through InvoiceNb "1000001".
                var receipt = new journal { TranxNb = "1000002", TranxID = 22, Date = date, DueDate = date, Amount = 30, CurrID = 1, CurrRate = 1, AID = 411001, AAID = 530001, UID = 1 };
                receipt.voucher = new voucher { TranxID = 22, Date = date, DueDate = date, Amount = 30, AID = 411001, AAID = 530001, CurrID = 1, CurrRate = 1, UID = 1, Dept_ID = 1, Contact_ID = 1, InvoiceNb = "1000001" };
                ctx.journals.Add(sale);
                ctx.journals.Add(receipt);
                // One SaveChanges call inserts the whole graph. The child rows are reached through
                // the navigation collections, not added to their own sets.
                ctx.SaveChanges();
            }

            // A fresh context makes the reads come from the database, not from the entities cached
            // by the context that saved them.
            using (var ctx = Open())
            {
                var invoice = ctx.invoices.FirstOrDefault(s => s.TranxNb == "1000001");
                Assert.Equal(new[] { "A1", "A2" }, invoice.items.Select(s => s.Item1).OrderBy(s => s).ToArray());
                Assert.Equal(2, invoice.journal.saccounts.Count);
                Assert.Equal("Client", invoice.account.Name);
                Assert.Equal("1000001", ctx.vouchers.Single().journal.voucher.InvoiceNb);

                Assert.Equal("Client", ctx.view_invoices.Single().Account1);
                Assert.Equal(2, ctx.view_items.Count(s => s.Category == "General"));
                Assert.Equal(2, ctx.view_journals.Count());
                Assert.Equal(30, ctx.view_saccounts.Where(s => s.Account == "Client").Sum(s => s.Debit));
                // The type and account names asserted here, such as Customer, Cash, Sales and the
                // company, come from the seeded rows, not from rows this test added.
                Assert.Equal("Customer", ctx.view_accounts.Single(s => s.AID == 411001).TypeEN);
                Assert.Equal("Cash", ctx.view_vouchers.Single().Account2);
                Assert.Equal(2, ctx.view_stock.Count());
                Assert.Equal("DalnoTec", ctx.view_settings.Single().Company);
                Assert.Empty(ctx.view_schedules.ToList());

                // Contains over a local list is translated to an SQL IN. 530001 exists from the
                // seed, so both ids match.
                var ids = new List<int> { 411001, 530001 };
                Assert.Equal(2, ctx.accounts.Where(s => ids.Contains(s.AID)).Count());
                var debits = ctx.saccounts.GroupBy(s => s.AID).Select(g => new { g.Key, Debit = g.Sum(s => s.Debit) }).ToList();
                Assert.Equal(30, debits.Single(s => s.Key == 411001).Debit);
                var names = (from s in ctx.saccounts join a in ctx.accounts on s.AID equals a.AID where s.Credit > 0 select a.Name).ToList();
                // Only 701001 has a credit, so the join returns one name.
                Assert.Equal(new[] { "Sales" }, names);
                // TranxNb is ordered as text, and "1000002" sorts above "1000001".
                Assert.Equal("1000002", ctx.journals.OrderByDescending(s => s.TranxNb).Take(1).Single().TranxNb);
                Assert.True(ctx.stocks.Any(s => s.Item == "A2"));
                Assert.Contains(ctx.type_acc.Where(s => s.TID.ToString().StartsWith("41")).ToList(), s => s.TID == 411);
                Assert.Equal("journals", ctx.GetTableName<journal>());

                // UpdateAid and UpdateItem rename in place. The next context checks that the
                // account row, invoices, vouchers, saccounts, items and stocks all carry the new
                // values.
                ctx.UpdateAid(411001, 411002);
                ctx.UpdateItem("A1", "B1");
            }

            using (var ctx = Open())
            {
                Assert.False(ctx.accounts.Any(s => s.AID == 411001));
                Assert.Equal(411002, ctx.invoices.Single().AID);
                Assert.Equal(411002, ctx.vouchers.Single().AID);
                Assert.Single(ctx.saccounts.Where(s => s.AID == 411002));
                Assert.True(ctx.items.Any(s => s.Item1 == "B1") && ctx.stocks.Any(s => s.Item == "B1"));
            }
        }
    }
}
