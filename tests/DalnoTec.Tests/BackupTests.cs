/*
 * Tests the backup jobs against real MySQL databases. A database backup restored into an empty
 * database must give the same per-table checksums. An image archive must put same-named files back
 * into their own folders. Transactions exported to a LiteDB file must import into another database
 * without doubling lines. Rows compares databases over one connection, and WithFile answers a
 * form's file dialog from a timer while the button's click runs. The tests change static settings
 * (MyInformation, MyConnection.DbName), so they sit in the Database collection, whose tests xUnit
 * runs one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.LiteDb;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    [Collection("Database")]
    public class BackupTests
    {
        // "table=checksum" of every base table of db.
        private static string Rows(string db)
        {
            using (var con = new MySqlConnection(MyConnection.ConString(false)))
            {
                con.Open();
                var tables = new List<string>();
                // Tables come in name order, so two databases with the same tables give their
                // checksums in the same order and the joined strings can be compared directly.
                var cmd = new MySqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema=@db AND table_type='BASE TABLE' ORDER BY table_name", con);
                cmd.Parameters.AddWithValue("@db", db);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) tables.Add(r.GetString(0));
                var sums = new List<string>();
                // All tables go through one CHECKSUM TABLE, each written as `db`.`table`. Each
                // result row names its table as "db.table", so Substring(db.Length + 1) drops the
                // prefix: for db "shop", "shop.accounts" leaves "accounts".
                using (var r = new MySqlCommand("CHECKSUM TABLE " + string.Join(",", tables.Select(t => $"`{db}`.`{t}`")), con).ExecuteReader())
                    while (r.Read()) sums.Add(r.GetString(0).Substring(db.Length + 1) + "=" + r.GetValue(1));
                return string.Join(";", sums);
            }
        }

        [Fact]
        public void Backup_RestoresIntoAnEmptyDatabaseWithTheSameRows()
        {
            Create("dalnotec_test_backup_src");
            // The restore below reads the backup from the temp folder, named after the source
            // database with the .elvevo extension, so the backup is pointed at that folder.
            MyInformation.SettingsGeneral.CloudBackupPath = Path.GetTempPath();
            MyBackup.CloudBackupDb("", false, false);

            DataLayerTests.UseDatabase("dalnotec_test_backup_dst");
            // The destination is dropped and recreated empty, so rows left by an earlier run
            // cannot take part in the comparison.
            MyConnection.ExecuteQuery(MyConnection.ConString(false), "DROP DATABASE IF EXISTS `dalnotec_test_backup_dst`; CREATE DATABASE `dalnotec_test_backup_dst`;");
            MyBackup.Restore(Path.Combine(Path.GetTempPath(), "dalnotec_test_backup_src.elvevo"));

            // Proves the source listing is not empty, so the equality below cannot pass on two
            // empty strings.
            Assert.Contains("type_tranx=", Rows("dalnotec_test_backup_src"));
            Assert.Equal(Rows("dalnotec_test_backup_src"), Rows("dalnotec_test_backup_dst"));
        }

        // Clicks the button and answers its file dialog (Mono's) with the file; message boxes are closed
        // and their texts returned.
        private static List<string> WithFile(Form form, string dialog, string button, string file)
        {
            var dlg = Field<FileDialog>(form, dialog);
            dlg.FileName = file;
            // Part reads a private FileDialog field by reflection: "form" is the dialog's window
            // and "openSaveButton" its accept button.
            object Part(string name) => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            using (var timer = new Timer { Interval = 100 })
            {
                // Ticks run on the UI thread inside the modal dialog's message loop. Once the
                // dialog window is visible, the tick presses accept, which closes it with the
                // FileName set above.
                timer.Tick += (s, e) => { if (((Form)Part("form")).Visible) ((Button)Part("openSaveButton")).PerformClick(); };
                timer.Start();
                // Click returns inside the using, so the timer stays alive until the button's
                // handler and its dialog have finished.
                return Click(form, button);
            }
        }

        // Images of the same name in the stock and the client folder are both backed up and each
        // restored to its own folder.
        [Fact]
        public void Images_OfTheSameNameInBothFolders_AreRestoredEachToItsOwn()
        {
            var dir = Path.Combine(Path.GetTempPath(), "dalnotec_test_images");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // SettingsGeneral is replaced by a new object that sets only the two image folders,
            // both under a freshly emptied folder.
            MyInformation.SettingsGeneral = new MyXml.MyGeneral { StockImagesPath = Path.Combine(dir, "Stock"), ClientImagesPath = Path.Combine(dir, "Clients") };
            foreach (var folder in new[] { "Stock", "Clients" })
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, folder)).FullName, "same.png"), folder);
            using (var form = new FrmBackup())
            {
                form.Show();
                Assert.Empty(WithFile(form, "dlgSaveImages", "btnBImages", Path.Combine(dir, "images.zip")));
                // The originals are deleted so that the files read at the end can only come from
                // the archive.
                foreach (var folder in new[] { "Stock", "Clients" }) File.Delete(Path.Combine(dir, folder, "same.png"));
                Assert.Empty(WithFile(form, "dlgOpenImages", "btnRImages", Path.Combine(dir, "images.zip")));
            }
            Assert.Equal("Stock", File.ReadAllText(Path.Combine(dir, "Stock", "same.png")));
            Assert.Equal("Clients", File.ReadAllText(Path.Combine(dir, "Clients", "same.png")));
        }

        [Fact]
        public void LiteDb_ExportedTransactionsImportIntoAnotherDatabase()
        {
            Create("dalnotec_test_litedb_dst");
            Create("dalnotec_test_litedb_src");
            using (var ctx = new Entities())
            {
                ctx.Database.Connection.ConnectionString = MyConnection.ConString(true);
                var j = new journal { TranxNb = "J-1", TranxID = 26, Date = DateTime.Today, DueDate = DateTime.Today, Amount = 5, CurrID = 1, CurrRate = 1, CurrRate2 = 1, AID = 530001, AAID = 701001, UID = 1, Notes = "" };
                foreach (var (aid, debit) in new[] { (530001, 5d), (701001, -5d) })
                    j.saccounts.Add(new saccount { TranxNb = "J-1", TranxID = 26, AID = aid, Debit = Math.Max(debit, 0), Credit = Math.Max(-debit, 0), Notes = "", Date = DateTime.Today, DueDate = DateTime.Today, CurrID = 1, CurrRate = 1, CurrRate2 = 1, Dept_ID = 1, Contact_ID = 1 });
                ctx.journals.Add(j);
                ctx.SaveChanges();
            }
            var file = Path.Combine(Path.GetTempPath(), "test_litedb.db");
            new LiteDbClasses().ExportTransactions(DateTime.Today, DateTime.Today, file, false);

            // From here on, the imports and the checks reach the destination database through
            // DbName.
            MyConnection.DbName = "dalnotec_test_litedb_dst";
            new LiteDbClasses().ImportTransactions(file, false, false);
            // Again, replacing the existing transaction: its lines are not doubled.
            new LiteDbClasses().ImportTransactions(file, false, true);

            using (var ctx = new Entities())
            {
                ctx.Database.Connection.ConnectionString = MyConnection.ConString(true);
                Assert.Equal(5, ctx.journals.Single(s => s.TranxNb == "J-1").Amount);
                Assert.Equal(new[] { 5d, -5d }, ctx.saccounts.Where(s => s.TranxNb == "J-1").OrderBy(s => s.AID).Select(s => s.Debit - s.Credit).ToArray());
                Assert.Equal(5, ctx.accounts.Single(s => s.AID == 530001).Balance);
            }
        }
    }
}
