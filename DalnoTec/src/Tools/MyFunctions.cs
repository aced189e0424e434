/*
 * Static helpers shared by the forms. They cover licence and privilege checks that gate adding
 * transactions and decide control visibility, and they recalculate stored account totals and stock
 * quantities from their detail rows. They also handle Excel import and export through file
 * dialogs, XML persistence of a type's instance beside the executable, a full data reset, and
 * MySQL grants through the mysql client. Each database helper opens its own Entities context and
 * disposes it before returning. The database, import, reset and grant helpers catch exceptions and
 * report them through MyInformation.Msg, while the XML, color and export helpers let them
 * propagate.
 */
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Properties;
using CodeTecLib;
using GemBox.Spreadsheet;
using Syncfusion.GridExcelConverter;
using Syncfusion.GroupingGridExcelConverter;
using Syncfusion.PivotConverter;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.PivotAnalysis;
using Syncfusion.XlsIO;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DalnoTec.Tools
{
    public static class MyFunctions
    {
        /// <summary>
        /// Lets a registered copy add without limit. An unregistered copy may add only while the
        /// journal count is below the limit: with the default 20, a count of 19 passes, and 20
        /// shows the limit warning and returns false.
        /// </summary>
        public static bool AllowAddTransaction(int number = 20)
        {
            using (var context = new Entities())
            {
                // Passing false keeps CheckRegistration silent, so only the limit warning appears
                // when the check fails.
                if (CheckRegistration(false)) return true;
                var numberOfTransaction = context.journals.Count();
                if (numberOfTransaction < number) return true;
                MyInformation.Msg.ShowWarningMessage(Resources.msg_LimitReached + "\r\n" + Resources.msg_ActivateProduct);
                return false;
            }
        }

        /// <summary>
        /// Checks one privilege and tells the user when it is missing, so call it right before a
        /// guarded action. UID 1 passes without a database lookup. Otherwise the user's Privilege
        /// text is read as comma-separated integers, so "1,3,4" grants 3 and denies 2.
        /// </summary>
        public static bool HavePrivilege(int privilege)
        {
            bool haveAccess;
            if (MyInformation.User.UID == 1) //Admin
                haveAccess = true;
            else
                try
                {
                    using (var context = new Entities())
                    {
                        var user = context.users.FirstOrDefault(u => u.UID == MyInformation.User.UID);
                        // A user not found, or a null or empty Privilege, both end in a denial
                        // with the same message.
                        if (!string.IsNullOrEmpty(user?.Privilege))
                        {
                            // int.Parse allows whitespace around each number, but any other text
                            // throws, and the catch below turns that into a logged error and a
                            // denial.
                            var privileges = user.Privilege.Split(',').Select(int.Parse).ToList();
                            if (privileges.Count > 0 && privileges.Contains(privilege))
                            {
                                haveAccess = true;
                            }
                            else
                            {
                                MyInformation.Msg.ShowHandMessage(Resources.msg_YouDonTHavePrivilege);
                                haveAccess = false;
                            }
                        }
                        else
                        {
                            MyInformation.Msg.ShowHandMessage(Resources.msg_YouDonTHavePrivilege);
                            haveAccess = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                    haveAccess = false;
                }

            return haveAccess;
        }

        /// <summary>
        /// Same lookup as HavePrivilege, but it passes when any one of the given privileges is
        /// held, and a plain denial shows no message. That is why the SetVisibility extensions use
        /// it: hiding controls silently. With Privilege "2,4", asking for (1, 4) passes.
        /// </summary>
        public static bool HaveAnyAccess(params int[] privilegeRef)
        {
            bool haveAccess;
            if (MyInformation.User.UID == 1) //Admin
                haveAccess = true;
            else
                try
                {
                    using (var context = new Entities())
                    {
                        var user = context.users.FirstOrDefault(u => u.UID == MyInformation.User.UID);
                        if (!string.IsNullOrEmpty(user?.Privilege))
                        {
                            var privileges = user.Privilege.Split(',').Select(int.Parse).ToList();
                            if (privileges.Count > 0 && privileges.Intersect(privilegeRef).Any())
                            {
                                haveAccess = true;
                            }
                            else
                            {
                                haveAccess = false;
                            }
                        }
                        else
                        {
                            haveAccess = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                    haveAccess = false;
                }

            return haveAccess;
        }

        /// <summary>
        /// The four overloads share one rule: the item is shown only if HaveAnyAccess passes for at
        /// least one given privilege. They differ only in the control type.
        /// </summary>
        public static void SetVisibility(this Button button, params int[] privilege)
        {
            button.Visible = HaveAnyAccess(privilege);
        }

        public static void SetVisibility(this ToolStripMenuItem menuItem, params int[] privilege)
        {
            menuItem.Visible = HaveAnyAccess(privilege);
        }

        public static void SetVisibility(this ToolStripButton button, params int[] privilege)
        {
            button.Visible = HaveAnyAccess(privilege);
        }

        public static void SetVisibility(this ToolStripSeparator button, params int[] privilege)
        {
            button.Visible = HaveAnyAccess(privilege);
        }

        /// <summary>
        /// Rebuilds each account's stored Debit, Credit and Balance from its saccounts lines. Each
        /// line is converted by its CurrRate before summing, so lines of debit 100 at rate 1 and 50
        /// at rate 2 give Debit 200. An accountId of 0 means every account. A non-empty newDb
        /// switches the context to that database before any query.
        /// </summary>
        public static void CheckAccounts(bool withProgress = true, int accountId = 0, string newDb = "")
        {
            var codeTecProgress = new CodeTecProgress();
            try
            {
                if (withProgress) codeTecProgress.StartProgress();
                using (var context = new Entities())
                {
                    if (!string.IsNullOrEmpty(newDb)) MyHelpers.ChangeDatabase(context, newDb);
                    var accounts = context.accounts.ToList();
                    // The filter runs in memory after all accounts are loaded, so a single-account
                    // check still reads the whole table.
                    if (accountId != 0) accounts = accounts.Where(s => s.AID == accountId).ToList();
                    foreach (var account in accounts)
                    {
                        var debit = account.saccounts.Sum(s => s.Debit * s.CurrRate);
                        var credit = account.saccounts.Sum(s => s.Credit * s.CurrRate);
                        account.Debit = debit;
                        account.Credit = credit;
                        account.Balance = debit - credit;
                    }

                    // One SaveChanges writes every recalculated account together after the loop.
                    context.SaveChanges();
                }

                // The success message and the progress display appear only with withProgress;
                // errors are shown either way.
                if (withProgress) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                if (withProgress) codeTecProgress.StopProgress();
            }
        }

        /// <summary>
        /// Tries to open a read stream to a fixed web address. Any exception, from DNS, timeout or
        /// HTTP error alike, yields false, so no reason for the failure is reported.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns MyInformation.IsRegistered, warning the user only when it is false and
        /// showMessage is true.
        /// </summary>
        public static bool CheckRegistration(bool showMessage = true)
        {
            if (!MyInformation.IsRegistered)
            {
                if (showMessage) MyInformation.Msg.ShowWarningMessage(Resources.msg_ActivateProduct);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recomputes each stock row's Qty as the sum of DrQty minus CrQty over its items. Items
        /// with TranxID 12 or 13 are left out. A null item means every stock row; otherwise only
        /// rows whose Item equals it exactly.
        /// </summary>
        public static void CheckStock(bool withProgress = true, string item = null, string newDb = "")
        {
            var codeTecProgress = new CodeTecProgress();
            try
            {
                if (withProgress) codeTecProgress.StartProgress();
                using (var context = new Entities())
                {
                    if (!string.IsNullOrEmpty(newDb)) MyHelpers.ChangeDatabase(context, newDb);
                    var stocks = context.stocks.ToList();
                    if (item != null) stocks = stocks.Where(s => s.Item == item).ToList();
                    stocks.ForEach(t =>
                    {
                        t.Qty = t.items.Where(s => s.TranxID != 13 && s.TranxID != 12).Sum(s => s.DrQty - s.CrQty);
                        // Rows with IsService equal to 1 always end at zero, whatever their item
                        // lines sum to.
                        if (t.IsService == 1) t.Qty = 0;
                    });

                    context.SaveChanges();
                }

                if (withProgress) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                if (withProgress) codeTecProgress.StopProgress();
            }
        }

        /// <summary>
        /// Accepts HTML notation such as "#FF0000" or a known color name, and throws on text it
        /// cannot read. ColorToString below gives back a name for known colors and "#RRGGBB"
        /// otherwise.
        /// </summary>
        public static Color ColorFromString(this string colorName)
        {
            return ColorTranslator.FromHtml(colorName);
        }

        public static string ColorToString(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }

        /// <summary>
        /// A cancelled dialog returns with no message. Otherwise the grid is written with borders,
        /// images, styles and group expand markers, and success is announced.
        /// </summary>
        public static void ExportGridToExcel(GridGroupingControl gridGroupingControl)
        {
            var sfd = new SaveFileDialog()
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ValidateNames = true, DereferenceLinks = false, Filter = "Excel (*.xlsx)|*.xlsx|Excel (*.xls)|*.xls"
            };
            if (sfd.ShowDialog() != DialogResult.OK) return;
            var excel = new GroupingGridExcelConverterControl
            {
                ExportBorders = true,
                ExportImage = true,
                ExportStyle = true,
                ExportGroupPlusMinus = true
            };
            excel.GroupingGridToExcel(gridGroupingControl, sfd.FileName, ConverterOptions.Default);

            MyInformation.Msg.ShowOkMessage();
        }

        /// <summary>
        /// Writes the pivot as a native Excel pivot table rather than as flat cells.
        /// </summary>
        public static void ExportPivotToExcel(PivotGridControl pivotGridControl)
        {
            var sfd = new SaveFileDialog()
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ValidateNames = true, DereferenceLinks = false, Filter = "Excel (*.xlsx)|*.xlsx|Excel (*.xls)|*.xls"
            };
            if (sfd.ShowDialog() != DialogResult.OK) return;
            var excel = new ExcelExport(pivotGridControl, ExcelVersion.Excel2016) { ExportMode = ExportModes.PivotTable };
            excel.Export(sfd.FileName);
            MyInformation.Msg.ShowOkMessage();
        }

        /// <summary>
        /// Multiplies then rounds: 12.3456 at rate 2 gives 24.6912, which rounds to 24.691 with the
        /// default three digits.
        /// </summary>
        public static double GetLocalCurrencyAmount(this double amount, double rate, int decimalDigits = 3)
        {
            return Math.Round(amount * rate, decimalDigits);
        }

        /// <summary>
        /// Fills the caller's DataTable from the first worksheet of the chosen file, starting at
        /// the top-left cell and stopping at the first empty row. Cancelling the dialog leaves the
        /// table untouched.
        /// </summary>
        public static void ImportExcel(DataTable dataTable)
        {
            try
            {
                var ofd = new OpenFileDialog
                {
                    Filter = @"XLS files (*.xls, *.xlt)|*.xls;*.xlt|XLSX files (*.xlsx, *.xlsm, *.xltx, *.xltm)|*.xlsx;*.xlsm;*.xltx;*.xltm|CSV files (*.csv, *.tsv)|*.csv;*.tsv",
                    FilterIndex = 2,
                    RestoreDirectory = true
                };
                if (ofd.ShowDialog() != DialogResult.OK) return;
                var workbook = ExcelFile.Load(ofd.FileName);
                var sheet = workbook.Worksheets[0];

                var extractToDataTableOptions = new ExtractToDataTableOptions(0, 0, sheet.Rows.Count) { ExtractDataOptions = ExtractDataOptions.StopAtFirstEmptyRow };
                // When a cell's value cannot be stored in the target column as is, its string form
                // is stored instead and extraction goes on, so mixed-type columns do not abort the
                // import.
                extractToDataTableOptions.ExcelCellToDataTableCellConverting += (s, e) =>
                {
                    if (!e.IsDataTableValueValid)
                    {
                        e.DataTableValue = e.ExcelCell.Value?.ToString();
                        e.Action = ExtractDataEventAction.Continue;
                    }
                };

                sheet.ExtractToDataTable(dataTable, extractToDataTableOptions);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Loads an instance of T from a file named after the type in the startup folder, so a type
        /// named Settings reads Settings.xml. A missing file or invalid XML throws to the caller.
        /// WriteXml uses the same path, so the two round-trip.
        /// </summary>
        public static T ReadXml<T>()
        {
            var xmlPath = Application.StartupPath + "/" + typeof(T).Name + ".xml";
            var serializer = new XmlSerializer(typeof(T));
            var reader = new StreamReader(xmlPath);
            var obj = (T)serializer.Deserialize(reader);
            reader.Close();
            return obj;
        }

        /// <summary>
        /// Empties all transaction data in database dbName while keeping accounts and stock rows,
        /// and zeroes their totals and quantities. deleteAllSchedules chooses between truncating
        /// schedules and keeping them with TranxNb blanked.
        /// </summary>
        public static void ResetDb(string dbName, bool withProgressAndQuestion = true, bool deleteAllSchedules = true)
        {
            var codeTecProgress = new CodeTecProgress();
            try
            {
                if (withProgressAndQuestion)
                {
                    var dialogResult = MyInformation.Msg.ShowQuestionMessage("Are you sure ?", MessageBoxButtons.YesNo);
                    if (dialogResult != DialogResult.Yes) return;
                    var textBox = new TextBox { };
                    var frmInputDialog = new FrmInputDialog(textBox, false);
                    frmInputDialog.ShowDialog();
                    // The confirmation code is the current year followed by the day of the month
                    // with no padding, so single-digit days give one digit fewer. Any other text,
                    // or closing the dialog, aborts the reset silently.
                    if (!textBox.Text.Equals($"{DateTime.Now.Year}{DateTime.Now.Day}")) return;
                    codeTecProgress.StartProgress();
                }

                using (var context = new Entities())
                {
                    // Table names come from the context's mapping while it still points at its
                    // default database. The switch to dbName happens only afterwards, right before
                    // execution.
                    var queryDeleteSchedule = deleteAllSchedules ? $"TRUNCATE TABLE {MyHelpers.GetTableName<schedule>(context)};" : $"Update {MyHelpers.GetTableName<schedule>(context)} set TranxNb = '';";
                    // Foreign key checks are turned off for the truncates so that related tables
                    // can be emptied in any order, then turned back on at the end of the same
                    // batch.
                    var queryAll = $@"

SET FOREIGN_KEY_CHECKS=0;

TRUNCATE TABLE {MyHelpers.GetTableName<saccount>(context)};
TRUNCATE TABLE {MyHelpers.GetTableName<item>(context)};
TRUNCATE TABLE {MyHelpers.GetTableName<invoice>(context)};
TRUNCATE TABLE {MyHelpers.GetTableName<voucher>(context)};
TRUNCATE TABLE {MyHelpers.GetTableName<journal>(context)};
{queryDeleteSchedule}
TRUNCATE TABLE {MyHelpers.GetTableName<history>(context)};

UPDATE {MyHelpers.GetTableName<stock>(context)} SET Qty = 0;
UPDATE {MyHelpers.GetTableName<account>(context)} SET Debit = 0, Credit = 0, Balance = 0;
UPDATE {MyHelpers.GetTableName<next>(context)} SET NextAutoNb = 1000001;

SET FOREIGN_KEY_CHECKS=1;

";

                    MyHelpers.ChangeDatabase(context, dbName);
                    context.Database.ExecuteSqlCommand(queryAll);
                }

                // Without the question flag the method runs with no prompt, progress or success
                // message; errors are still shown.
                if (withProgressAndQuestion) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                if (withProgressAndQuestion) codeTecProgress.StopProgress();
            }
        }

        /// <summary>
        /// Rounds i to the nearest multiple of round, keeping as many decimals as round has. For i
        /// = 7.3 and round = 0.5: one decimal, 7.3 / 0.5 = 14.6 rounds to 15, and 15 × 0.5 gives
        /// 7.5. A round of 0 just rounds i to a whole number.
        /// </summary>
        public static double RoundMe(double i, double round)
        {
            var numbers = round.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
            var afterDecimal = 0;
            if (numbers.Length > 1) afterDecimal = numbers[1].Length;
            if (Math.Abs(round) <= 0)
                return Math.Round(i);
            // Math.Round here uses banker's rounding, so an exact half goes to the even multiple:
            // i = 0.75 with round 0.5 gives 1.5 halves, rounded to 2, giving 1.0.
            var d = (int)Math.Round(i / round) * round;
            return Math.Round(d, afterDecimal);
        }

        /// <summary>
        /// Appends a space and MyInformation.LcCurrencyName to what SetCommas produces with 2 for
        /// the number.
        /// </summary>
        public static string SetLocalCurrencyFormat(this double number)
        {
            return number.SetCommas(2) + " " + MyInformation.LcCurrencyName;
        }

        /// <summary>
        /// Grants username full rights with the grant option on one database, or on all of them
        /// when database is "*". It does this twice: first for localhost, then for any host ('%'),
        /// each time setting newPassword as the password.
        /// </summary>
        public static void UpdateUser(string oldPassword, string newPassword, string binPath = "", string database = "*", string username = "root")
        {
            try
            {
                // An empty binPath falls back to the detected MySQL bin folder, whose mysql client
                // is started.
                var path = binPath == "" ? CodeTecFunctions.GetMySqlBinPath() : binPath;
                // Each grant starts the mysql client with an argument list and hands it the
                // statement on standard input, so no shell reads the passwords or the database
                // name. The first logs in with the old password; once it succeeds, the second logs
                // in with the new one, so the order matters.
                var on = database == "*" ? "*" : "`" + database.Replace("`", "``") + "`";
                // If the process cannot be started, the method returns, and any remaining grant is
                // skipped.
                foreach (var (login, host) in new[] { (oldPassword, "localhost"), (newPassword, "%") })
                {
                    var psi = new ProcessStartInfo(Path.Combine(path, "mysql"), "--user=" + QuoteArg(username) + " --password=" + QuoteArg(login))
                    {
                        WorkingDirectory = path,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };
                    var process = Process.Start(psi);
                    if (process == null) return;
                    process.StandardInput.WriteLine("GRANT ALL ON " + on + $".* TO '{EscapeSql(username)}'@'{host}' IDENTIFIED BY '" + EscapeSql(newPassword) + "' WITH GRANT OPTION; FLUSH PRIVILEGES;");
                    process.StandardInput.Close();
                    // Reading the output to its end waits for mysql to finish. Errors from mysql
                    // are not checked.
                    process.StandardOutput.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal. Backslashes are doubled first, so the
        /// doubling does not touch the quotes added next, then each quote is doubled, so it's
        /// becomes it''s. Null becomes empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Wraps a value in double quotes for the process argument line and backslash-escapes any
        /// quote inside. Null gives an empty quoted argument.
        /// </summary>
        private static string QuoteArg(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Overwrites, or creates, the file that ReadXml&lt;T&gt; reads, named after the type in
        /// the startup folder.
        /// </summary>
        public static void WriteXml<T>(T obj)
        {
            var xmlPath = Application.StartupPath + "/" + typeof(T).Name + ".xml";
            var serializer = new XmlSerializer(typeof(T));
            var writer = File.Create(xmlPath);
            serializer.Serialize(writer, obj);
            writer.Close();
        }

        /// <summary>
        /// Reports whether the current Windows identity holds the built-in Administrators role.
        /// Under User Account Control a process that is not elevated gets false even for an
        /// administrator account.
        /// </summary>
        public static bool IsAdministrator()
        {
            var principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
