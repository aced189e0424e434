using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using MySqlConnector;

namespace DalnoTec.Tools
{
    /// <summary>
    /// Backups of the current database (MyConnection.DbName) as *.elvevo files, which are SQL
    /// scripts written by MySqlBackup.NET, and their restore.
    /// </summary>
    public static class MyBackup
    {
        private const string Filter = "ElveVo Files (*.elvevo)|*.elvevo";

        public static string DefaultBackupDirectory => Path.Combine(Application.StartupPath, "Backup");

        /// <summary>
        /// Writes DefaultBackupDirectory\&lt;name&gt;_yyyy-MM-dd.elvevo; a second backup with the same
        /// name on the same day replaces the first.
        /// </summary>
        public static void BackupByDate(string name, bool withProgress, bool showError)
        {
            Run(withProgress, showError, () => Backup(Path.Combine(DefaultBackupDirectory, $"{name}_{DateTime.Now:yyyy-MM-dd}.elvevo")));
        }

        /// <summary>
        /// Writes &lt;CloudBackupPath&gt;\&lt;name or DbName&gt;.elvevo, replacing the previous copy in that
        /// (synchronised) folder.
        /// </summary>
        public static void CloudBackupDb(string name, bool withProgress, bool showError)
        {
            var fileName = (string.IsNullOrEmpty(name) ? MyConnection.DbName : name) + ".elvevo";
            Run(withProgress, showError, () => Backup(Path.Combine(MyInformation.SettingsGeneral.CloudBackupPath, fileName)));
        }

        public static void BackupByFileDialog(bool withProgress, bool showError)
        {
            var dlg = new SaveFileDialog { Filter = Filter, FileName = $"{MyConnection.DbName}_{DateTime.Now:yyyy-MM-dd}" };
            if (dlg.ShowDialog() != DialogResult.OK) return;
            if (Run(withProgress, showError, () => Backup(dlg.FileName)))
                MyInformation.Msg.ShowOkMessage();
        }

        /// <summary>
        /// Runs a chosen backup file against the current database. True when it was restored; with
        /// restart the application then restarts.
        /// </summary>
        public static bool RestoreByFileDialog(bool withProgress, bool showError, bool restart)
        {
            var dlg = new OpenFileDialog { Filter = Filter };
            if (dlg.ShowDialog() != DialogResult.OK || !File.Exists(dlg.FileName)) return false;
            if (!Run(withProgress, showError, () => Restore(dlg.FileName))) return false;
            if (restart) Application.Restart();
            else MyInformation.Msg.ShowOkMessage();
            return true;
        }

        /// <summary>
        /// Writes the rows of the account, stock and schedule tables (no structure) to
        /// DefaultBackupDirectory\&lt;fileBaseName&gt;.elvevo, as statements of the given mode, so that
        /// a restore merges them into an existing database. No FTP location is configured anywhere
        /// in the settings, so upload has nothing to send to; the file is only written locally.
        /// </summary>
        public static void BackupFtp(string fileBaseName, bool upload, MySql.Data.MySqlClient.RowsDataExportMode mode)
        {
            string[] tables;
            using (var ctx = new Entities())
                tables = new[] { ctx.GetTableName<account>(), ctx.GetTableName<stock>(), ctx.GetTableName<schedule>() };
            Backup(Path.Combine(DefaultBackupDirectory, fileBaseName + ".elvevo"),
                (RowsDataExportMode)Enum.Parse(typeof(RowsDataExportMode), mode.ToString()), tables);
        }

        /// <summary>
        /// Dumps the current database to file: everything, or only the rows of the given tables.
        /// </summary>
        public static void Backup(string file, RowsDataExportMode mode = RowsDataExportMode.Insert, params string[] tables)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (var con = new MySqlConnection(ConString()))
            using (var cmd = con.CreateCommand())
            using (var mb = new MySqlBackup(cmd))
            {
                con.Open();
                mb.ExportInfo.RowsExportMode = mode;
                if (tables.Length > 0)
                {
                    mb.ExportInfo.TablesToBeExportedList = tables.ToList();
                    mb.ExportInfo.ExportTableStructure = false;
                    mb.ExportInfo.ExportProcedures = mb.ExportInfo.ExportFunctions = false;
                    mb.ExportInfo.ExportViews = mb.ExportInfo.ExportTriggers = mb.ExportInfo.ExportEvents = false;
                }
                mb.ExportToFile(file);
            }
        }

        public static void Restore(string file)
        {
            using (var con = new MySqlConnection(ConString()))
            using (var cmd = con.CreateCommand())
            using (var mb = new MySqlBackup(cmd))
            {
                con.Open();
                mb.ImportFromFile(file);
            }
        }

        // The dump sets and reads user variables (@OLD_...), which MySqlConnector only passes
        // through when AllowUserVariables is on.
        private static string ConString() =>
            new MySqlConnectionStringBuilder(MyConnection.ConString(true)) { AllowUserVariables = true }.ConnectionString;

        private static bool Run(bool withProgress, bool showError, Action action)
        {
            var progress = new CodeTecProgress();
            try
            {
                if (withProgress) progress.StartProgress();
                action();
                return true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, showError);
                return false;
            }
            finally
            {
                if (withProgress) progress.StopProgress();
            }
        }
    }
}
