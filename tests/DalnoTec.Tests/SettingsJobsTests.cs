/*
 * Drives the settings, defaults, group-change, backup and maintenance forms and the main window's
 * menus against a database that the constructor recreates before each test. A handler can block in
 * modal dialogs while its button is clicked, so Answer runs a 100 ms timer on the UI thread
 * alongside it. The timer types the given code into the input box, puts a path into file dialogs,
 * accepts the folder browser and answers every other new form Yes. Tests then check what Answer
 * collected, rows read back through Scalar, and the settings files. Sale seeds one small
 * transaction that several tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Tools;
using DalnoTec.Uc;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The settings jobs of the Company/Tools menus: settings, default accounts, backup and restore,
    /// maintenance and code changes, on a database of their own; every dialog they open is answered.
    /// </summary>
    [Collection("Database")]
    public class SettingsJobsTests
    {
        private const string Db = "dalnotec_test_settings";

        /// <summary>
        /// xUnit builds a new class instance for every test, so each test starts by calling
        /// TestDb.Create on Db.
        /// </summary>
        public SettingsJobsTests() => TestDb.Create(Db);

        // Clicks the button; each form shown meanwhile is answered: the code box gets `code`, a
        // file dialog `file`, a question Yes. Returns the texts of the message boxes and the
        // names of the other forms.
        private static List<string> Click(Form form, string button, string code = "", string file = "")
        {
            // A form that is not yet shown is shown here, so tests can pass a form straight from
            // its constructor, as the backup and maintenance tests do.
            if (!form.Visible) form.Show();
            return Answer(Find<Button>(form, button).PerformClick, code, file);
        }

        private static List<string> Answer(Action action, string code = "", string file = "")
        {
            var seen = new List<string>();
            // Forms already open before the action are left alone; only forms that appear during
            // it are answered.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread, including inside the nested message
            // loop of a modal dialog. That lets it reach forms opened by the blocking action.
            // Disposing the timer after the action stops any further ticks.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because closing forms inside the loop changes
                    // OpenForms; plain Form instances are skipped too.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && f.GetType() != typeof(Form)).ToList()) // not the progress window
                    {
                        // The input dialog, the folder browser and file dialogs are answered
                        // without being added to seen, so the returned list holds only message-box
                        // texts and other forms' names.
                        if (f is FrmInputDialog)
                        {
                            Flat(f).OfType<TextBox>().Single().Text = code;
                            Find<Button>(f, "btnOk").PerformClick();
                            continue;
                        }
                        // The folder browser is matched by its title before the general DialogForm
                        // branch, since both share that type name; it is accepted with whatever
                        // folder it already holds.
                        if (f.GetType().Name == "DialogForm" && f.Text == "Browse For Folder")
                        {
                            Flat(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                            continue;
                        }
                        if (f.GetType().Name == "DialogForm") // Mono's file dialog: the file name box, then Save/Open
                        {
                            // The exact ComboBox type and the DropDown style single out the
                            // file-name box among the dialog's combo boxes; Single throws if the
                            // layout yields none or several.
                            Flat(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            Flat(f).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                            continue;
                        }
                        // Message boxes keep their text in a private msgbox_text field, which is
                        // recorded; any other form is recorded by its type name. Either one is
                        // then answered Yes and closed.
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                };
                timer.Start();
                // The action runs synchronously, so every tick that answers its dialogs has fired
                // by the time it returns and seen is complete.
                action();
            }
            return seen;
        }

        /// <summary>
        /// Lists every descendant control depth-first, each control just before its own children.
        /// </summary>
        private static IEnumerable<Control> Flat(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Flat(x)));

        /// <summary>
        /// Shared temporary folder for the backup files, the image folders and the path fields; the
        /// backup test empties it before use.
        /// </summary>
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "dalnotec_settings_jobs");

        // An invoice bringing in 2 of item A1 (B1 also in stock) on the cash account; its journal is due the day before it.
        private static void Sale() => Scalar(
            "INSERT INTO stocks (Item, Category_ID, Description) VALUES ('A1', 1, 'Pen'), ('B1', 1, 'Ink');" +
            "INSERT INTO journals (TranxNb, TranxID, Date, DueDate, CurrID, AID, AAID, UID) VALUES ('1000001', 1, CURDATE(), CURDATE() - INTERVAL 1 DAY, 1, 530001, 701001, 1);" +
            "INSERT INTO saccount (TranxNb, TranxID, AID, Debit, Date, DueDate, CurrID, Dept_ID, Contact_ID) VALUES ('1000001', 1, 530001, 5, CURDATE(), CURDATE(), 1, 1, 1);" +
            "INSERT INTO invoices (TranxNb, TranxID, Date, DueDate, AID, AAID, CurrID, UID, Dept_ID, Contact_ID) VALUES ('1000001', 1, CURDATE(), CURDATE(), 530001, 701001, 1, 1, 1, 1);" +
            "INSERT INTO items (TranxNb, TranxID, Item, Date, DrQty, CurrID, AID, UID, Dept_ID, Contact_ID) VALUES ('1000001', 1, 'A1', CURDATE(), 2, 1, 530001, 1, 1, 1)");

        [Fact]
        public void Settings_SavesTheFiles_AndTheCaseButtonsRewriteTheCheckedTables()
        {
            var form = new FrmSetting();
            form.Show();
            Find<CheckBox>(form, "chkShowBirthdays").Checked = false;
            Find<TextBox>(form, "txtBackUpPath").Text = Dir;
            ((FolderBrowserDialog)typeof(FrmSetting).GetField("fbd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedPath = Directory.CreateDirectory(Dir).FullName;
            Click(form, "btnStockPath");
            Assert.Equal(Dir + Path.DirectorySeparatorChar, Find<TextBox>(form, "txtStockPath").Text);
            // Saving hides the form and writes the general settings file; the backup path typed
            // earlier turns up as CloudBackupPath.
            Click(form, "btnSave");
            Assert.False(form.Visible);
            Assert.Contains("<ShowBirthdays>false</ShowBirthdays>", File.ReadAllText(MyXml.SettingsGeneralPath));
            Assert.Equal(Dir, MyInformation.SettingsGeneral.CloudBackupPath);

            // Mixed-case rows in both tables let each case button show its effect.
            Scalar("INSERT INTO accounts (AID, TID, Name) VALUES (411001, 411, 'john SMITH'); INSERT INTO stocks (Item, Category_ID, Description) VALUES ('A1', 1, 'blue PEN')");
            form = new FrmSetting();
            form.Show();
            // Only accounts are checked, so the buttons must rewrite the account name and leave
            // the stock description 'blue PEN' untouched.
            Find<CheckBox>(form, "chkAccountsCapital").Checked = true;
            Find<CheckBox>(form, "chkStockCapital").Checked = false;
            var names = new List<string>();
            // Trace on 'john SMITH': first-capital gives 'John SMITH' (only the first letter
            // raised, the rest kept), all-capital gives 'JOHN SMITH', all-lower gives 'john
            // smith'. Each press reports a single success box.
            foreach (var button in new[] { "btnFirstCapital", "btnAllCapital", "btnAllLower" })
            {
                Assert.Equal(new[] { "Done successfully." }, Click(form, button));
                names.Add((string)Scalar("SELECT Name FROM accounts WHERE AID = 411001"));
            }
            Assert.Equal(new[] { "John SMITH", "JOHN SMITH", "john smith" }, names);
            Assert.Equal("blue PEN", Scalar("SELECT Description FROM stocks WHERE Item = 'A1'"));
            form.Close();
        }

        [Fact]
        public void Defaults_StoresThePickedAccountsAndVatMode()
        {
            // A second account of type 530 gives the cash picker a value other than the existing
            // 530001.
            Scalar("INSERT INTO accounts (AID, TID, Name) VALUES (530002, 530, 'Bank')");
            var form = new FrmDefaults();
            form.Show();
            Find<ComboBox>(form, "cbxCash").SelectedValue = 530002;
            Find<ComboBox>(form, "cbxVatType").Text = "VatIncluded";
            Click(form, "btnSave");
            // Cash and VAT type take the picked values while SalesID stays 701001; the in-memory
            // options are reloaded with the new CashID as well.
            Assert.Equal("530002 VatIncluded 701001", Scalar("SELECT CONCAT_WS(' ', CashID, VatType, SalesID) FROM options"));
            Assert.Equal(530002, MyInformation.Options.CashID);
        }

        [Fact]
        public void ChangeGroup_RenumbersAnAccount_RenamesAndMergesItems()
        {
            // Renumbering 530001 to 530009 must reach the saccount row written by Sale and
            // options.CashID as well as the account, all found through the account named Cash.
            Sale();
            var form = new FrmChangeGroup();
            form.Show();
            Find<ComboBox>(form, "cbxOldAccount").SelectedValue = 530001;
            Find<TextBox>(form, "txtNewAccount").Text = "530009";
            Click(form, "btnUpdateAccount");
            Assert.Equal("530009 530009 530009", Scalar("SELECT CONCAT_WS(' ', a.AID, s.AID, o.CashID) FROM accounts a, saccount s, options o WHERE a.Name = 'Cash'"));

            Find<ComboBox>(form, "cbxOldItem").SelectedValue = "A1";
            Find<TextBox>(form, "txtNewItem").Text = "B1";
            Click(form, "BtnUpdateItem"); // taken: refused
            Find<TextBox>(form, "txtNewItem").Text = "C1";
            Click(form, "BtnUpdateItem");
            // The new code C1 must replace A1 in both stocks and the invoice line, found through
            // the description 'Pen'.
            Assert.Equal("C1 C1", Scalar("SELECT CONCAT_WS(' ', s.Item, i.Item) FROM stocks s, items i WHERE s.Description = 'Pen'"));
            form.Close();

            // A new form is opened so that its item pickers list C1.
            form = new FrmChangeGroup();
            form.Show();
            Find<ComboBox>(form, "cbxFromItem").SelectedValue = "C1";
            Find<ComboBox>(form, "cbxToItem").SelectedValue = "B1";
            // Merging C1 into B1 moves the invoice line to B1, and B1's stock becomes 2, the two
            // units that Sale brought in.
            Click(form, "btnChangeItem");
            Assert.Equal("B1", Scalar("SELECT Item FROM items"));
            Assert.Equal(2d, Convert.ToDouble(Scalar("SELECT Qty FROM stocks WHERE Item = 'B1'")));
            form.Close();
        }

        [Fact]
        public void Backup_DatabaseSubsetStylingAndTransactions_ThroughTheScreen()
        {
            Sale();
            // Dir is emptied so that files from earlier runs cannot answer a restore.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            var form = new FrmBackup();
            var file = Path.Combine(Dir, "all.elvevo");
            // Full backup, then deleting account 778001, then a full restore: the count returning
            // to 1 shows that the restore read the file.
            Assert.Equal(new[] { "Done successfully." }, Click(form, "btnBAllData", file: file));
            Scalar("DELETE FROM accounts WHERE AID = 778001");
            Assert.Equal(new[] { "Done successfully." }, Click(form, "btnRAllData", file: file));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM accounts WHERE AID = 778001"));

            file = Path.Combine(Dir, "subset.elvevo");
            // The subset backup raises no message box, while its restore does.
            Assert.Empty(Click(form, "btnBStockAccSch", file: file));
            // Renaming the cash account after the subset backup shows the restore writing 'Cash'
            // back.
            Scalar("UPDATE accounts SET Name = 'Till' WHERE AID = 530001");
            Assert.Equal(new[] { "Done successfully." }, Click(form, "btnRStockAccSch", file: file));
            Assert.Equal("Cash", Scalar("SELECT Name FROM accounts WHERE AID = 530001"));

            // Each image folder ends with a slash because the file paths below are built by
            // concatenation.
            var images = new[] { "stock", "clients" }.Select(d => Directory.CreateDirectory(Path.Combine(Dir, d)).FullName + "/").ToArray();
            (MyInformation.SettingsGeneral.StockImagesPath, MyInformation.SettingsGeneral.ClientImagesPath) = (images[0], images[1]);
            File.WriteAllText(images[0] + "A1.png", "a");
            Click(form, "btnBImages", file: Path.Combine(Dir, "images.zip"));
            File.Delete(images[0] + "A1.png");
            Click(form, "btnRImages", file: Path.Combine(Dir, "images.zip"));
            Assert.True(File.Exists(images[0] + "A1.png")); // no client images: the stock ones are still saved

            // The styling settings are written first so the backed-up copy can be compared with
            // that file text for text.
            MyFunctions.WriteXml(MyInformation.SettingsStyling);
            Assert.Equal(new[] { "Done successfully." }, Click(form, "btnBStyling", file: Path.Combine(Dir, "styling.db")));
            Assert.Equal(File.ReadAllText(MyXml.SettingsStylingPath), File.ReadAllText(Path.Combine(Dir, "styling.db")));

            file = Path.Combine(Dir, "tranx.db");
            Click(form, "btnBTransactions", file: file);
            // Foreign-key checks are switched off so that the four transaction tables can be
            // emptied in any order, then switched back on.
            Scalar("SET FOREIGN_KEY_CHECKS = 0; DELETE FROM items; DELETE FROM invoices; DELETE FROM saccount; DELETE FROM journals; SET FOREIGN_KEY_CHECKS = 1");
            Click(form, "btnRTransactions", file: file);
            Assert.Equal("1 1 1", Scalar("SELECT CONCAT_WS(' ', (SELECT COUNT(*) FROM journals), (SELECT COUNT(*) FROM saccount), (SELECT COUNT(*) FROM items))"));
            // The close runs through Answer so the restart prompt raised after a restore is
            // captured and answered.
            Assert.Equal(new[] { "The program must restart to apply the change. Restart now?" }, Answer(form.Close));
            Assert.Equal(DialogResult.Yes, form.DialogResult); // restored: restart asked, and answered Yes
        }

        [Fact]
        public void Maintenance_AsksTheDailyCode_FixesRates_ResetsTransactions_AndTheTrialRefusesTheRest()
        {
            Sale();
            var form = new FrmMaintenance();
            // Each guarded job first asks 'Are you sure ?'; the rate fix then writes the second
            // currency's rate into CurrRate2 of Sale's saccount row.
            Assert.Equal(new[] { "Are you sure ?", "Done successfully." }, Click(form, "btnFixRate2"));
            Assert.Equal(MyInformation.Currencies[1].Rate, Convert.ToDouble(Scalar("SELECT CurrRate2 FROM saccount")));

            // After confirmation the due-date check meets the trial refusal, so the journal whose
            // due date is a day before its date stays as it is.
            Assert.Equal(new[] { "Are you sure ?", "Please activate the product to continue." }, Click(form, "btnCheckDueDate"));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM journals WHERE DueDate < Date"));

            // A wrong code leaves the transactions in place.
            Click(form, "btnDeleteAllTransactions", code: "1");
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM journals"));
            // The accepted code is the current year followed by the unpadded day of the month, so
            // day 5 appends '5' and day 25 appends '25'.
            Click(form, "btnDeleteAllTransactions", code: $"{DateTime.Now.Year}{DateTime.Now.Day}");
            // Deleting all transactions empties journals and items and brings the summed stock
            // quantity to 0.
            Assert.Equal("0 0 0", Scalar("SELECT CONCAT_WS(' ', (SELECT COUNT(*) FROM journals), (SELECT COUNT(*) FROM items), (SELECT SUM(Qty) FROM stocks))"));
            form.Close();
        }

        [Fact]
        public void MainWindow_TilesAndToolbarOpenTheirScreens_CloseAllGoesHome_TheDailyCodeOpensGeneral()
        {
            // Birthday display is turned off before the window is built, and Show runs through
            // Answer so any form raised on opening is answered.
            MyInformation.SettingsGeneral.ShowBirthdays = false;
            using (var main = new FrmMain())
            {
                Answer(main.Show);
                // Reads a private field of the main window by name and casts it to T.
                T Item<T>(string name) => (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                var panel = Item<Panel>("pnlMain");
                // The panel starts with the home screen; each tile or toolbar button puts its
                // screen at panel.Controls[0].
                var home = panel.Controls.OfType<UcHome>().Single();
                Find<Button>(home, "btnClients").PerformClick();
                Assert.IsType<UcAccounts>(panel.Controls[0]);
                // The information tile opens the settings form, which Answer records by type name
                // and closes.
                Assert.Equal(new[] { "FrmSetting" }, Answer(Find<Button>(home, "btnInformation").PerformClick));
                Item<ToolStripButton>("tlInvoices").PerformClick();
                Assert.IsType<UcInvoice>(panel.Controls[0]);

                // Each menu entry must open exactly its own form, which is the only form seen.
                foreach (var (menu, screen) in new[] { ("mnuSettings", "FrmSetting"), ("mnuDefaults", "FrmDefaults"), ("mnuBackupRestore", "FrmBackup"), ("mnuMaintenance", "FrmMaintenance"), ("mnuChangeGroup", "FrmChangeGroup") })
                    Assert.Equal(new[] { screen }, Answer(Item<ToolStripMenuItem>(menu).PerformClick));

                // Close all leaves the home screen as the panel's only control.
                Item<ToolStripMenuItem>("mnuCloseAll").PerformClick();
                Assert.IsType<UcHome>(panel.Controls.Cast<Control>().Single());

                // The status label asks for the daily code: a wrong code opens nothing, while the
                // year-and-day code opens the general form.
                Assert.Empty(Answer(Item<ToolStripStatusLabel>("tslUsername").PerformClick, code: "1"));
                Assert.Equal(new[] { "FrmGeneral" }, Answer(Item<ToolStripStatusLabel>("tslUsername").PerformClick, code: $"{DateTime.Now.Year}{DateTime.Now.Day}"));
            }
        }
    }
}
