/*
 * Tests the program's start chain against a MySQL server: a settings round trip through XML,
 * root's password and the database on a fresh server, the login check, and opening a new year.
 * Each database test points the data layer at Db through DataLayerTests.UseDatabase before
 * touching the server. ConString(false) carries the server-wide statements and ConString(true) the
 * inserts into the test database's tables. Tests in the "Database" collection run one at a time,
 * since they share Db and root's password.
 */
using System;
using System.Linq;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Others;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The start chain's own steps: the settings files, root's password and the year database on a
    /// fresh server, the login, and a new year opened from the current one.
    /// </summary>
    [Collection("Database")]
    public class StartupTests
    {
        /// <summary>
        /// Shared by all three database tests; the year test also uses this name with "_next" added
        /// as the new year's database.
        /// </summary>
        private const string Db = "dalnotec_test_startup";

        [Fact]
        public void SettingsFilesAreWrittenAndReadBack()
        {
            // Writes defaults, then a general file with a chosen database and flag, so the
            // read-back below can tell stored values from fresh defaults.
            MyFunctions.WriteXml(new MyXml.MyStyling());
            MyFunctions.WriteXml(new MyXml.MyGeneral { Database = "dalnotec_2027", AllowMultiYears = false });
            Assert.Equal(new MyXml.MyStyling().CaptionFont.FontValue, MyFunctions.ReadXml<MyXml.MyStyling>().CaptionFont.FontValue);
            var general = MyFunctions.ReadXml<MyXml.MyGeneral>();
            Assert.Equal("dalnotec_2027", general.Database);
            Assert.False(general.AllowMultiYears);
        }

        /// <summary>
        /// As on a fresh server root has no password: UpdateUser gives it the program's one through
        /// the mysql client, then the database is made.
        /// </summary>
        [Fact]
        public void StartSetsRootPasswordThenCreatesAndListsTheDatabase()
        {
            DataLayerTests.UseDatabase(Db);
            // Empties root's password on localhost, and on any host where that account exists, so
            // the server looks freshly installed.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{Db}`; " +
                "ALTER USER 'root'@'localhost' IDENTIFIED BY ''; ALTER USER IF EXISTS 'root'@'%' IDENTIFIED BY '';");
            // Pooled connections opened with the old password would still succeed, so the pools
            // are emptied before the next check.
            MySqlConnection.ClearAllPools();
            // With root's password empty, the program's password must be refused.
            Assert.Throws<MySqlException>(() => MyConnection.ExecuteQuery(MyConnection.ConString(false), "SELECT 1"));

            // Message boxes are closed (the program logs its errors too): a failing step fails the test.
            Boxes(() => MyFunctions.UpdateUser("", MyConnection.Password, CodeTecFunctions.GetMySqlBinPath(), "*", "root"));
            // The database can only be made once UpdateUser has given root the program's password.
            FrmChooseDb.CreateDatabase(Db);
            Assert.Contains(Db, FrmChooseDb.GetDatabases());

            // A new password with double quotes in it is set as typed.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), "CREATE OR REPLACE USER 'dalnotec_user'@'localhost' IDENTIFIED BY 'old'; " +
                "GRANT ALL ON *.* TO 'dalnotec_user'@'localhost' WITH GRANT OPTION;");
            // Changes the password through the mysql client from "old" to one holding double
            // quotes.
            Boxes(() => MyFunctions.UpdateUser("old", "say \"hi\"", CodeTecFunctions.GetMySqlBinPath(), Db, "dalnotec_user"));
            var user = new MySqlConnectionStringBuilder(MyConnection.ConString(false)) { UserID = "dalnotec_user", Password = "say \"hi\"" };
            // Connecting with the exact typed text proves the quotes reached the server unchanged.
            MyConnection.ExecuteQuery(user.ConnectionString, "SELECT 1");
            MyConnection.ExecuteQuery(MyConnection.ConString(false), "DROP USER 'dalnotec_user'@'localhost'; DROP USER IF EXISTS 'dalnotec_user'@'%';");
        }

        [Fact]
        public void LoginAcceptsAnActiveUserAndRefusesOthers()
        {
            DataLayerTests.UseDatabase(Db);
            FrmChooseDb.CreateDatabase(Db);
            MyConfigManager.ModifyConfigurationManager();
            // INSERT IGNORE keeps a rerun from failing on an existing UID 2; Active 0 marks this
            // user as inactive.
            MyConnection.ExecuteQuery(MyConnection.ConString(true), "INSERT IGNORE INTO users (UID, Username, Password, Active) VALUES (2, 'left', 'left', 0);");

            // admin/admin comes from CreateDatabase and must resolve to UID 1.
            Assert.Equal(1, FrmLogin.Authenticate("admin", "admin").UID);
            // Case matters: "ADMIN" is refused.
            Assert.Null(FrmLogin.Authenticate("admin", "ADMIN"));
            // A correct password still fails for an inactive user.
            Assert.Null(FrmLogin.Authenticate("left", "left"));
        }

        [Fact]
        public void OpenYearCarriesBalancesAndQuantities()
        {
            const string next = Db + "_next";
            DataLayerTests.UseDatabase(Db);
            // Both databases are dropped so rows from an earlier run can't add to the carried
            // figures.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE IF EXISTS `{Db}`; DROP DATABASE IF EXISTS `{next}`;");
            FrmChooseDb.CreateDatabase(Db);
            MyConfigManager.ModifyConfigurationManager();
            // One posting debits 530001 and credits 101001 by 100 each, and one invoice takes 4
            // units of A1 in.
            MyConnection.ExecuteQuery(MyConnection.ConString(true), @"
INSERT INTO journals (TranxNb, TranxID, Date, DueDate, Amount, CurrID, AID, AAID, UID) VALUES
  ('1000001', 26, '2026-03-01', '2026-03-01', 100, 1, 530001, 101001, 1), ('1000002', 6, '2026-03-01', '2026-03-01', 10, 1, 370001, 370001, 1);
INSERT INTO saccount (TranxNb, TranxID, AID, Debit, Credit, Date, DueDate, CurrID, Dept_ID, Contact_ID) VALUES
  ('1000001', 26, 530001, 100, 0, '2026-03-01', '2026-03-01', 1, 1, 1), ('1000001', 26, 101001, 0, 100, '2026-03-01', '2026-03-01', 1, 1, 1);
INSERT INTO stocks (Item, Description, Category_ID, Cost_Price) VALUES ('A1', 'Item A', 1, 2.5);
INSERT INTO invoices (TranxNb, TranxID, Date, DueDate, AID, AAID, CurrID, Total, UID, Dept_ID, Contact_ID) VALUES ('1000002', 6, '2026-03-01', '2026-03-01', 370001, 370001, 1, 10, 1, 1, 1);
INSERT INTO items (TranxNb, TranxID, Date, Item, Qty, CurrID, DrQty, AID, UID, Dept_ID, Contact_ID) VALUES ('1000002', 6, '2026-03-01', 'A1', 4, 1, 4, 370001, 1, 1, 1);");

            Boxes(() => FrmOpenYear.OpenYear(next, new DateTime(2027, 1, 1)));

            using (var ctx = new Entities())
            {
                ctx.ChangeDatabase(next);
                // Debit 100 minus credit 0 carries over as 100, and 0 minus 100 gives -100 below.
                Assert.Equal(100, ctx.accounts.Find(530001).Balance);
                Assert.Equal(-100, ctx.accounts.Find(101001).Balance);
                // The carried journal row has TranxID 27, not the 26 of its source.
                Assert.Equal(27, ctx.journals.Single(s => s.AID == 530001).TranxID);
                // The 4 units in DrQty become the stock's opening quantity.
                Assert.Equal(4, ctx.stocks.Find("A1").Qty);
                Assert.Equal(new DateTime(2027, 1, 1), ctx.items.Single().Date);
            }
        }
    }
}
