/*
 * Manages the MySQL databases the program can run on. A database is listed when it holds a table
 * named journals, found through information_schema; the current MyConnection.DbName is
 * preselected. Creating or patching another database goes through WithDatabase. WithDatabase
 * points DbName at that database for one action and restores it even when the action throws, so
 * the running program is not switched. Only Open switches for good, and it can restart the
 * program. The list reloads after each change, and button errors are logged and shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalnoTec.Properties;
using DalnoTec.Tools;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
    /// <summary>
    /// Lists the year databases on the server (those holding the program's tables) and opens the one
    /// chosen: it becomes MyConnection.DbName, is saved in the general settings and written into the
    /// Entities connection string. Adding, renaming and deleting follow AllowAddDb, AllowEditDb and
    /// AllowDeleteDb. When the server cannot be reached yet (first start), it closes by itself and
    /// the start goes on with the current database.
    /// </summary>
    public class FrmChooseDb : Office2010Form
    {
        private readonly bool _restartOnOpen;
        private ListBox lstDatabases;
        private Button btnOpen;
        private Button btnAdd;
        private Button btnRename;
        private Button btnDelete;
        private Button btnClose;

        /// <param name="restartOnOpen">restart the program after opening a database (when the
        /// program already runs on another one)</param>
        public FrmChooseDb(bool restartOnOpen)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            _restartOnOpen = restartOnOpen;
            btnAdd.Enabled = MyInformation.SettingsGeneral.AllowAddDb;
            btnRename.Enabled = MyInformation.SettingsGeneral.AllowEditDb;
            btnDelete.Enabled = MyInformation.SettingsGeneral.AllowDeleteDb;
        }

        /// <summary>The databases on the server that hold the program's tables.</summary>
        public static List<string> GetDatabases()
        {
            var list = new List<string>();
            // Every statement here runs on a connection string built by ConString(false).
            using (var connection = new MySqlConnection(MyConnection.ConString(false)))
            using (var command = new MySqlCommand("SELECT DISTINCT TABLE_SCHEMA FROM information_schema.TABLES WHERE TABLE_NAME = 'journals' ORDER BY TABLE_SCHEMA", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) list.Add(reader.GetString(0));
            }
            return list;
        }

        /// <summary>The base tables of a database (no views).</summary>
        internal static List<string> GetTables(string dbName)
        {
            var list = new List<string>();
            using (var connection = new MySqlConnection(MyConnection.ConString(false)))
            using (var command = new MySqlCommand("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_TYPE = 'BASE TABLE'", connection))
            {
                // The name goes in as a parameter. Only base tables are returned, so views stay
                // out of the RENAME TABLE built in BtnRename_Click.
                command.Parameters.AddWithValue("@db", dbName);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) list.Add(reader.GetString(0));
            }
            return list;
        }

        /// <summary>Runs the action with MyConnection.DbName pointing at dbName, then puts it back.</summary>
        internal static void WithDatabase(string dbName, Action action)
        {
            var current = MyConnection.DbName;
            try
            {
                MyConnection.DbName = dbName;
                action();
            }
            finally
            {
                // This runs in finally, so a failing action still leaves the previous DbName in
                // place.
                MyConnection.DbName = current;
            }
        }

        /// <summary>Creates a year database with the program's tables, seed rows, views and procedures.</summary>
        public static void CreateDatabase(string dbName)
        {
            WithDatabase(dbName, () =>
            {
                // Both the schema script and the patches run while DbName names the new database.
                MyConnection.ExecuteQuery(MyConnection.ConString(false), MyConnection.Query());
                MyPatches.RunPatches();
            });
        }

        /// <summary>A new database name: letters, digits and underscores, not taken yet.</summary>
        internal static bool IsNewName(string dbName)
        {
            // The name must be 1 to 64 letters, digits or underscores, 64 being MySQL's identifier
            // limit. "books_25" passes; "books-25" fails on the hyphen, and an empty name fails.
            if (!Regex.IsMatch(dbName, "^[A-Za-z0-9_]{1,64}$"))
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_Required);
                return false;
            }
            if (!MyPatches.DbExists(dbName)) return true;
            MyInformation.Msg.ShowWarningMessage(Resources.msg_Exists);
            return false;
        }

        private static string AskName(string name)
        {
            var txt = new TextBox { Text = name };
            // Returns null on Cancel, else the trimmed text: "  abc " gives "abc".
            return new FrmInputDialog(txt, false).ShowDialog() == DialogResult.OK ? txt.Text.Trim() : null;
        }

        private bool LoadDatabases()
        {
            try
            {
                lstDatabases.DataSource = GetDatabases();
                // This highlights the database the program runs on now.
                lstDatabases.SelectedItem = MyConnection.DbName;
                return true;
            }
            catch (MySqlException ex)
            {
                // Only a MySqlException is caught here. It is logged without a message, and Load
                // then closes the form.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, false);
                return false;
            }
        }

        private void FrmChooseDb_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the close to run after the Load handler returns. The dialog then
            // ends without DialogResult.OK, and start-up keeps the current database.
            if (!LoadDatabases()) BeginInvoke(new Action(Close));
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (!(lstDatabases.SelectedItem is string dbName)) return;
            // DbName is set before the settings are written and the connection string is changed,
            // so both pick up the new name.
            MyConnection.DbName = dbName;
            MyFunctions.WriteXml(MyInformation.SettingsGeneral);
            MyConfigManager.ModifyConfigurationManager();
            DialogResult = DialogResult.OK;
            // DialogResult is set before any restart, so a caller waiting on the dialog sees OK.
            if (_restartOnOpen) Application.Restart();
            Close();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            var dbName = AskName("");
            if (dbName == null || !IsNewName(dbName)) return;
            try
            {
                CreateDatabase(dbName);
                LoadDatabases();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// MySQL cannot rename a database: the tables move into a new one, which gets the views and
        /// procedures, and the old one is dropped.
        /// </summary>
        private void BtnRename_Click(object sender, EventArgs e)
        {
            if (!(lstDatabases.SelectedItem is string oldName)) return;
            var newName = AskName(oldName);
            if (newName == null || !IsNewName(newName)) return;
            try
            {
                // The order keeps the old data until the end. The new database is created first,
                // then every base table moves in one RENAME TABLE. For tables journals and stocks
                // in "a" this reads "RENAME TABLE `a`.`journals` TO `b`.`journals`, `a`.`stocks`
                // TO `b`.`stocks`;".
                MyConnection.ExecuteQuery(MyConnection.ConString(false), $"CREATE DATABASE `{newName}` CHARACTER SET utf8mb4;");
                MyConnection.ExecuteQuery(MyConnection.ConString(false),
                    "RENAME TABLE " + string.Join(", ", GetTables(oldName).Select(t => $"`{oldName}`.`{t}` TO `{newName}`.`{t}`")) + ";");
                // The patches add the views and procedures to the new database. Only after that is
                // the old one dropped; a throw at any earlier step skips the drop.
                WithDatabase(newName, MyPatches.RunPatches);
                MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE `{oldName}`;");
                // When the renamed database is the one in use, the saved settings must follow the
                // new name.
                if (oldName == MyConnection.DbName)
                {
                    MyConnection.DbName = newName;
                    MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                }
                LoadDatabases();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (!(lstDatabases.SelectedItem is string dbName)) return;
            // Only Yes goes on to the drop.
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmDelete + " " + dbName, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try
            {
                MyConnection.ExecuteQuery(MyConnection.ConString(false), $"DROP DATABASE `{dbName}`;");
                LoadDatabases();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            lstDatabases = new ListBox { Name = "lstDatabases", Location = new Point(12, 12), Size = new Size(230, 200) };
            btnOpen = MyLayout.NewButton("btnOpen", "Open", BtnOpen_Click);
            btnAdd = MyLayout.NewButton("btnAdd", "Add", BtnAdd_Click);
            btnRename = MyLayout.NewButton("btnRename", "Rename", BtnRename_Click);
            btnDelete = MyLayout.NewButton("btnDelete", "Delete", BtnDelete_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            SuspendLayout();
            lstDatabases.DoubleClick += BtnOpen_Click;
            var buttons = new FlowLayoutPanel { Location = new Point(248, 8), Size = new Size(112, 210), FlowDirection = FlowDirection.TopDown };
            buttons.Controls.AddRange(new Control[] { btnOpen, btnAdd, btnRename, btnDelete, btnClose });
            Controls.Add(lstDatabases);
            Controls.Add(buttons);
            MyLayout.SetDialog(this, "Choose the database", new Size(364, 224), btnOpen, btnClose);
            Load += FrmChooseDb_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
