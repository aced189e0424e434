/*
 * Provides data-layer helpers for the accounting forms and deletes posted transactions. The
 * extension methods do four things: point the Entity Framework context at another MySQL database,
 * read an entity's table name, turn a DataTable into dynamic rows, and let a bound list sort by
 * any property. MyDb deletes invoices, journals and vouchers. Each delete first checks the user's
 * privilege, then registration, then asks for a Yes/No confirmation. It reverses the postings on
 * the linked accounts, removes the rows and logs a history entry, all in one SaveChanges. MyXml
 * holds the settings classes with their defaults and the XML file path for each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using DalnoTec.Data;
using DalnoTec.Properties;
using CodeTecLib;
using MySql.Data.MySqlClient;

namespace DalnoTec.Tools
{
    /// <summary>
    /// Wraps a DbEntityValidationException so that its Message lists every failing entity by state,
    /// followed by each property error. The text is built on every read rather than stored.
    /// </summary>
    internal class MyFormattedDbEntityValidationException : Exception
    {
        /// <summary>
        /// The base gets a null message, so the Message override below supplies the text.
        /// </summary>
        public MyFormattedDbEntityValidationException(DbEntityValidationException innerException) : base(null,
            innerException)
        {
        }

        public override string Message
        {
            get
            {
                // Any other inner exception, or none, falls back to the base message.
                var innerExceptionMsg = InnerException as DbEntityValidationException;
                if (innerExceptionMsg == null)
                    return base.Message;

                // For one Added entity with an error on Name, the result is two blank lines, then
                // the line "- Entity in state "Added" has the following validation errors:", then
                // "-"Name": "<message>"", then one closing blank line.
                var sb = new StringBuilder();
                sb.AppendLine();
                sb.AppendLine();
                foreach (var eve in innerExceptionMsg.EntityValidationErrors)
                {
                    sb.AppendLine(string.Format("- Entity in state \"{0}\" has the following validation errors:",
                        eve.Entry.State));
                    foreach (var ve in eve.ValidationErrors)
                        sb.AppendLine("-\"" + ve.PropertyName + "\": \"" + ve.ErrorMessage + "\"");
                }

                sb.AppendLine();
                return sb.ToString();
            }
        }
    }

    public static class MyHelpers
    {
        /// <summary>
        /// Looks up the configured connection string whose name matches the context's runtime type
        /// name, such as "Entities". It takes the MySQL provider part and swaps in dbName when
        /// dbName is not empty, then writes the result onto the context's connection. With an empty
        /// dbName the configured database is written back unchanged.
        /// </summary>
        public static void ChangeDatabase(this Entities source, string dbName = "")
        {
            try
            {
                var contextName = source.GetType().Name;
                // A missing config entry or an unparsable string throws here. The exception is
                // shown and logged below and is not rethrown, so the context keeps its previous
                // connection string.
                var entityBuilder =
                    new EntityConnectionStringBuilder(
                        ConfigurationManager.ConnectionStrings[contextName].ConnectionString);
                var mySqlBuilder = new MySqlConnectionStringBuilder(entityBuilder.ProviderConnectionString);
                if (!string.IsNullOrEmpty(dbName)) mySqlBuilder.Database = dbName;
                source.Database.Connection.ConnectionString = mySqlBuilder.ConnectionString;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Reaches the ObjectContext behind the DbContext through IObjectContextAdapter and returns
        /// the private overload's result without backticks.
        /// </summary>
        public static string GetTableName<T>(this System.Data.Entity.DbContext context) where T : class
        {
            var objectContext = ((IObjectContextAdapter) context).ObjectContext;
            return objectContext.GetTableName<T>().Replace("`", "");
        }

        /// <summary>
        /// Builds one ExpandoObject per row, in row order, with a member named after each column.
        /// Values are copied as the DataRow returns them, so null cells become DBNull.Value. An
        /// empty table yields an empty list.
        /// </summary>
        public static List<dynamic> ToDynamic(this DataTable dt)
        {
            var dynamicDt = new List<dynamic>();
            foreach (DataRow row in dt.Rows)
            {
                dynamic dyn = new ExpandoObject();
                dynamicDt.Add(dyn);
                foreach (DataColumn column in dt.Columns)
                {
                    // The dictionary view lets members be created from column names known only at
                    // run time.
                    var dic = (IDictionary<string, object>) dyn;
                    dic[column.ColumnName] = row[column];
                }
            }

            return dynamicDt;
        }

        /// <summary>
        /// Reads the SQL that querying the whole entity set would run, then captures the text
        /// between "FROM " and " AS". For example, "SELECT ... FROM `invoices` AS `Extent1`" yields
        /// "invoices" once the MySQL backticks are stripped. The capture is greedy, so it reaches
        /// the last " AS" on that line. If nothing matches, the result is an empty string.
        /// </summary>
        private static string GetTableName<T>(this ObjectContext context) where T : class
        {
            var sql = context.CreateObjectSet<T>().ToTraceString();
            var regex = new Regex("FROM (?<table>.*) AS");
            var match = regex.Match(sql);

            var table = match.Groups["table"].Value;
            return table.Replace("`", "");
        }

        /// <summary>
        /// Uses Type.GetProperty with its default lookup, which is case-sensitive and finds public
        /// properties only.
        /// </summary>
        public static bool HasProperty(this Type obj, string propertyName)
        {
            return obj.GetProperty(propertyName) != null;
        }

        /// <summary>
        /// A BindingList that can sort in place by a PropertyDescriptor, which is what a bound grid
        /// asks for when sorting through IBindingList. The three fields hold the current sort state
        /// that the overridden properties report.
        /// </summary>
        public class SortableBindingList<T> : BindingList<T> where T : class
        {
            private bool _isSorted;
            private PropertyDescriptor _sortProperty;
            /// <summary>
            /// Ascending is the starting direction, and RemoveSortCore restores it.
            /// </summary>
            private ListSortDirection _sortDirection = ListSortDirection.Ascending;

            public SortableBindingList()
            {
            }

            public SortableBindingList(IList<T> list) : base(list)
            {
            }

            protected override bool SupportsSortingCore => true;

            protected override bool IsSortedCore => _isSorted;

            protected override ListSortDirection SortDirectionCore => _sortDirection;

            protected override PropertyDescriptor SortPropertyCore => _sortProperty;

            /// <summary>
            /// Clears the sort state only. The items keep the order of the last sort, and no change
            /// event is raised.
            /// </summary>
            protected override void RemoveSortCore()
            {
                _sortDirection = ListSortDirection.Ascending;
                _sortProperty = null;
                _isSorted = false;
            }

            /// <summary>
            /// The property and direction are stored before the type check, so Compare can read
            /// them during the sort. The sort runs only when the underlying storage is a
            /// List&lt;T&gt;, as it is with the parameterless constructor. Wrapping some other
            /// IList&lt;T&gt; leaves the order unchanged, _isSorted false and no event raised.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                _sortProperty = prop;
                _sortDirection = direction;

                if (!(Items is List<T> list)) return;

                // List<T>.Sort is not stable, so items with equal keys may change their relative
                // order.
                list.Sort(Compare);

                _isSorted = true;
                // A Reset tells bound controls to reread the whole list instead of single
                // positions.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

            /// <summary>
            /// Negates the ascending result for Descending. Comparing 3 with 5 gives a negative
            /// value ascending and a positive one descending, so 5 comes first.
            /// </summary>
            private int Compare(T lhs, T rhs)
            {
                var result = OnComparison(lhs, rhs);
                if (_sortDirection == ListSortDirection.Descending) result = -result;
                return result;
            }

            /// <summary>
            /// Null items and null property values rank lowest when ascending: null against 0 gives
            /// -1, and null against null gives 0. After that, an IComparable value decides. Values
            /// that are not comparable fall back to Equals, then to an ordinal comparison of their
            /// ToString text.
            /// </summary>
            private int OnComparison(T lhs, T rhs)
            {
                var lhsValue = lhs != null ? _sortProperty.GetValue(lhs) : null;
                var rhsValue = rhs != null ? _sortProperty.GetValue(rhs) : null;
                if (lhsValue == null)
                {
                    return rhsValue == null ? 0 : -1;
                }

                if (rhsValue == null)
                {
                    return 1;
                }

                if (lhsValue is IComparable comparable)
                {
                    return comparable.CompareTo(rhsValue);
                }

                if (lhsValue.Equals(rhsValue))
                {
                    return 0;
                }

                return string.Compare(lhsValue.ToString(), rhsValue.ToString(), StringComparison.Ordinal);
            }
        }
    }

    internal class MyDb
    {
        /// <summary>
        /// Returns false when the privilege or registration check fails, when the user does not
        /// answer Yes, or when anything throws. Exceptions are shown and logged instead of
        /// propagated. All changes are pending until the single SaveChanges, so a failure before it
        /// writes nothing.
        /// </summary>
        public static bool DeleteInvoice(string tranxNb)
        {
            if (!MyFunctions.HavePrivilege(MyPrivileges.P2Invoice.AllowDelete)) return false;

            if (!MyFunctions.CheckRegistration(true)) return false;

            var q = MyInformation.Msg.ShowQuestionMessage(
                Resources.msg_ConfirmDelete + " { #: " + tranxNb + " } ",
                MessageBoxButtons.YesNo);
            if (q != DialogResult.Yes) return false;

            try
            {
                using var ctx = new Entities();

                // First throws when no invoice has this number. That exception lands in the catch
                // below.
                var invoice = ctx.invoices.First(s => s.TranxNb == tranxNb);
                var journal = invoice.journal;
                var saccounts = journal.saccounts;
                var account = invoice.account;
                var accountDoc = invoice.account1;
                // The doctor and VAT accounts are optional. When their IDs match no account, the
                // reversals below skip them.
                var accountDoctor = ctx.accounts.FirstOrDefault(s => s.AID == invoice.Doctor_ID);
                var accountVat = ctx.accounts.FirstOrDefault(s => s.AID == invoice.Vat_ID);

                // TranxID 1, 4 and 5 take the second branch. Every other ID takes the first. The
                // purchase flag is only read inside that second branch, so there it is true only
                // for TranxID 1.
                var sales = invoice.TranxID == 1 || invoice.TranxID == 4 || invoice.TranxID == 5;
                var purchase = invoice.TranxID == 1 || invoice.TranxID == 2;

                // First branch: undoes the credit of the full Total on account, the debit of Total
                // minus Vat on accountDoc, and the debit of Vat on the VAT account. Each amount
                // goes through GetLocalCurrencyAmount with the invoice's CurrRate.
                if (!sales)
                {
                    account.Credit -= MyFunctions.GetLocalCurrencyAmount(invoice.Total, invoice.CurrRate);
                    accountDoc.Debit -= MyFunctions.GetLocalCurrencyAmount(invoice.Total - invoice.Vat, invoice.CurrRate);
                    if (accountVat != null)
                        accountVat.Debit -= MyFunctions.GetLocalCurrencyAmount(invoice.Vat, invoice.CurrRate);
                }
                else
                {
                    // The net amount (Total minus Others where that applies, minus VAT) is split
                    // by Percentage. For example, with Total 1200, Vat 200, Others 0 and
                    // Percentage 70, net is 1000; if SetDiscount keeps the given percent, 700 is
                    // reversed from accountDoc and 300 from accountDoctor. Others is added only to
                    // the accountDoctor share.
                    var percentage = invoice.Percentage;
                    var percentage2 = 100 - invoice.Percentage;
                    // Others is taken out of the net amount only for TranxID 1, and only when a
                    // doctor account exists.
                    var purchaseValue = (invoice.Total - (purchase && accountDoctor != null ? invoice.Others : 0) -
                                         invoice.Vat).SetDiscount(percentage);
                    var purchaseValueDoctor = (invoice.Total - (purchase && accountDoctor != null ? invoice.Others : 0) -
                                               invoice.Vat).SetDiscount(percentage2) + (purchase && accountDoctor != null ? invoice.Others : 0);

                    // The client side is reversed by the whole Total, while the credits are spread
                    // across the document, doctor and VAT accounts.
                    account.Debit -= MyFunctions.GetLocalCurrencyAmount(invoice.Total, invoice.CurrRate);
                    accountDoc.Credit -= MyFunctions.GetLocalCurrencyAmount(purchaseValue, invoice.CurrRate);

                    if (accountDoctor != null)
                        accountDoctor.Credit -= MyFunctions.GetLocalCurrencyAmount(purchaseValueDoctor, invoice.CurrRate);

                    if (accountVat != null)
                        accountVat.Credit -= MyFunctions.GetLocalCurrencyAmount(invoice.Vat, invoice.CurrRate);
                }

                // Each balance is recomputed as Debit minus Credit after the reversal, so it
                // matches the adjusted totals.
                account.Balance = account.Debit - account.Credit;
                accountDoc.Balance = accountDoc.Debit - accountDoc.Credit;
                if (accountDoctor != null) accountDoctor.Balance = accountDoctor.Debit - accountDoctor.Credit;
                if (accountVat != null) accountVat.Balance = accountVat.Debit - accountVat.Credit;

                // ToList takes a copy because removing each item from ctx.items also drops it from
                // invoice.items, which would break a live enumeration.
                foreach (var item in invoice.items.ToList())
                {
                    var stock = ctx.stocks.FirstOrDefault(s => s.Item == item.Item1);
                    // Only non-service stock rows, found by item name, get their quantity back. A
                    // line with CrQty 5 and DrQty 0 adds 5 to Qty. If the line has no stock row,
                    // nothing is adjusted, but the line is still removed.
                    if (stock is {IsService: 0}) stock.Qty += item.CrQty - item.DrQty;
                    ctx.items.Remove(item);
                }

                var accountName = invoice.account.Name;

                // The invoice's journal and that journal's saccounts lines are deleted with it.
                ctx.invoices.Remove(invoice);

                ctx.saccounts.RemoveRange(saccounts.ToList());
                ctx.journals.Remove(journal);

                // The history entry keeps the deleted total as FromValue and the journal's AID as
                // ObjID. It also stores today's date and the current time of day in separate
                // fields.
                var history = new history
                {
                    Name = accountName,
                    Date = DateTime.Now.Date,
                    Time = DateTime.Now.TimeOfDay,
                    FromValue = invoice.Total.ToString() ?? "",
                    ToValue = "",
                    Ref = invoice.Ref,
                    TranxId = invoice.TranxID,
                    TypeId = MyTypes.History.DelTransaction,
                    UID = MyInformation.User.UID,
                    Note = "",
                    ObjID = journal.AID.ToString(),
                };
                ctx.histories.Add(history);

                // The account reversals, stock changes, deletions and history entry are committed
                // together in this one SaveChanges.
                ctx.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }

            return false;
        }

        /// <summary>
        /// Same gates and error handling as DeleteInvoice. Each saccounts line is undone on its own
        /// account using the stored Debit and Credit, without currency conversion. For example, a
        /// line with Debit 100 on an account holding Debit 500 and Credit 200 leaves Debit 400 and
        /// Balance 200.
        /// </summary>
        public static bool DeleteJournal(string tranxNb)
        {
            if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.AllowDelete)) return false;

            if (!MyFunctions.CheckRegistration(true)) return false;

            var q = MyInformation.Msg.ShowQuestionMessage(
                Resources.msg_ConfirmDelete + " { #: " + tranxNb + " } ",
                MessageBoxButtons.YesNo);
            if (q != DialogResult.Yes) return false;

            try
            {
                using var ctx = new Entities();

                var journal = ctx.journals.First(s => s.TranxNb == tranxNb);
                // ToList takes a copy so that removing lines inside ForEach does not alter the
                // collection being walked.
                var saccounts = journal.saccounts.ToList();

                saccounts.ForEach(s =>
                {
                    s.account.Debit -= s.Debit;
                    s.account.Credit -= s.Credit;
                    s.account.Balance = s.account.Debit - s.account.Credit;
                    ctx.saccounts.Remove(s);
                });

                var accountName = journal.account.Name;

                ctx.journals.Remove(journal);

                var history = new history
                {
                    Name = accountName,
                    Date = DateTime.Now.Date,
                    Time = DateTime.Now.TimeOfDay,
                    FromValue = journal.Amount.ToString() ?? "",
                    ToValue = "",
                    Ref = journal.Ref,
                    TranxId = journal.TranxID,
                    TypeId = MyTypes.History.DelTransaction,
                    UID = MyInformation.User.UID,
                    Note = "",
                    ObjID = journal.AID.ToString(),
                };
                ctx.histories.Add(history);


                ctx.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }

            return false;
        }

        /// <summary>
        /// Whether a voucher debits its first account and credits the second: transactions 20
        /// (pay) and 24 (expense) do and all others do the opposite, and an account number
        /// starting with 101 on either side swaps the two. An account number shorter than three
        /// digits makes Substring throw.
        /// </summary>
        public static bool VoucherDebitsAccount(int tranxId, int aid, int aaid) =>
            (tranxId == 20 || tranxId == 24) != (aid.ToString().Substring(0, 3) == "101" || aaid.ToString().Substring(0, 3) == "101");

        /// <summary>
        /// Same gates and error handling as DeleteInvoice. The voucher's Amount, converted with its
        /// CurrRate, is taken back off account and account1 on opposite sides, and then the
        /// voucher, its journal and the journal's lines are removed.
        /// </summary>
        public static bool DeleteVoucher(string tranxNb)
        {
            if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.AllowDelete)) return false;

            if (!MyFunctions.CheckRegistration(true)) return false;

            var q = MyInformation.Msg.ShowQuestionMessage(
                Resources.msg_ConfirmDelete + " { #: " + tranxNb + " } ",
                MessageBoxButtons.YesNo);
            if (q != DialogResult.Yes) return false;

            try
            {
                using var ctx = new Entities();

                var voucher = ctx.vouchers.First(s => s.TranxNb == tranxNb);
                var journal = voucher.journal;
                var accountName = voucher.account.Name;
                var saccounts = journal.saccounts;
                var account = voucher.account;
                var contraAccount = voucher.account1;
                // Reversed on the sides that FrmManageVoucher posted it to.
                var tranxDbCr = VoucherDebitsAccount(voucher.TranxID, account.AID, contraAccount.AID);

                // For example, with TranxID 20, account 4011 and contra 1011, VoucherDebitsAccount
                // compares true with true, which gives false. This branch then takes the amount
                // off account's Credit and off contra's Debit.
                if (!tranxDbCr)
                {
                    account.Credit -= MyFunctions.GetLocalCurrencyAmount(voucher.Amount, voucher.CurrRate);
                    contraAccount.Debit -= MyFunctions.GetLocalCurrencyAmount(voucher.Amount, voucher.CurrRate);
                }
                else
                {
                    account.Debit -= MyFunctions.GetLocalCurrencyAmount(voucher.Amount, voucher.CurrRate);
                    contraAccount.Credit -= MyFunctions.GetLocalCurrencyAmount(voucher.Amount, voucher.CurrRate);
                }

                // Both balances are recomputed as Debit minus Credit so they match the reduced
                // totals.
                account.Balance = account.Debit - account.Credit;
                contraAccount.Balance = contraAccount.Debit - contraAccount.Credit;

                ctx.saccounts.RemoveRange(saccounts.ToList());
                ctx.journals.Remove(journal);
                ctx.vouchers.Remove(voucher);

                // TranxId comes from the journal while Ref comes from the voucher.
                var history = new history
                {
                    Name = accountName,
                    Date = DateTime.Now.Date,
                    Time = DateTime.Now.TimeOfDay,
                    FromValue = voucher.Amount.ToString() ?? "",
                    ToValue = "",
                    Ref = voucher.Ref,
                    TranxId = journal.TranxID,
                    TypeId = MyTypes.History.DelTransaction,
                    UID = MyInformation.User.UID,
                    Note = "",
                    ObjID = journal.AID.ToString(),
                };
                ctx.histories.Add(history);

                ctx.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }

            return false;
        }
    }

    /// <summary>
    /// Groups the settings classes, whose property initializers supply the defaults, together with
    /// the file path where each class is stored. When XmlSerializer reads a file, any element
    /// missing from it keeps its initializer default.
    /// </summary>
    public class MyXml
    {
        #region "Settings"

        #region "MyGeneral"

        public class MyGeneral
        {
            /// <summary>
            /// The paths end in a separator, so callers can append file names directly.
            /// </summary>
            public string ReportPath { get; set; } = Application.StartupPath + "\\frx\\";
            public string CloudBackupPath { get; set; } = Application.StartupPath + "\\Backups\\";
            /// <summary>
            /// Path.Combine plus DirectorySeparatorChar gives the same trailing separator as the
            /// two paths above.
            /// </summary>
            public string ClientImagesPath { get; set; } = System.IO.Path.Combine(Application.StartupPath, "Images", "Clients") + System.IO.Path.DirectorySeparatorChar;
            public string StockImagesPath { get; set; } = System.IO.Path.Combine(Application.StartupPath, "Images", "Stock") + System.IO.Path.DirectorySeparatorChar;
            public string Database { get; set; } = "dalnotec";
            public string Encryption { get; set; } = string.Empty;
            public string WpUsername { get; set; } = string.Empty;
            public string WpPassword { get; set; } = string.Empty;
            public bool FireBase { get; set; } = true;
            public bool IsAutomatic { get; set; } = true;
            public bool IsPrimary { get; set; } = true;
            public string Key { get; set; } = string.Empty;
            public bool MySqlAsService { get; set; } = true;
            public bool AllowMultiYears { get; set; } = true;
            public bool AllowAddDb { get; set; } = true;
            public bool AllowDeleteDb { get; set; } = false;
            public bool AllowEditDb { get; set; } = false;
            public string Server { get; set; } = "127.0.0.1";
            public bool ShowBirthdays { get; set; } = true;
        }

        #endregion

        #region "MyStyling"

        /// <summary>
        /// Colors are kept as strings made by ColorToString, and fonts as MySerializableFont, so
        /// each one can be written to XML as text.
        /// </summary>
        public class MyStyling
        {
            public bool AffectBackgroundColor { get; set; } = true;

            public int CaptionAlign { get; set; } = 2;

            /// <summary>
            /// The Font is converted to MySerializableFont by that class's implicit operator.
            /// </summary>
            public MySerializableFont CaptionFont { get; set; } =
                new Font("Tahoma", 12F, FontStyle.Bold);

            public string CaptionForeColor { get; set; } = MyFunctions.ColorToString(Color.Black);
            public bool DropShadow { get; set; } = true;
            public string FormBackColor { get; set; } = MyFunctions.ColorToString(Color.White);
            public int FormColor { get; set; } = 1;

            public MySerializableFont FormFont { get; set; } =
                new Font("Tahoma", 9F, FontStyle.Bold);

            public string FormForeColor { get; set; } = MyFunctions.ColorToString(Color.Black);
            public bool RightToLeft { get; set; } = false;
            public bool ShowIcon { get; set; } = true;
            public bool TouchMode { get; set; } = false;
        }

        #endregion

        #region "MyOptions"

        /// <summary>
        /// User-interface options. The schedule defaults run from 9 to 17 with a minimum duration
        /// of 15. Currency amounts default to 2 decimal digits and other numbers to 1.
        /// </summary>
        public class MyOptions
        {
            public bool ChangeDateFormatOnStartUp { get; set; } = false;
            public bool UpdateAsFile { get; set; } = false;
            public int CurrencyStyle { get; set; } = 3;
            public int ScheduleStartTime { get; set; } = 9;
            public int ScheduleEndTime { get; set; } = 17;
            public int ScheduleMinDuration { get; set; } = 15;
            public bool EnglishTranslations { get; set; } = true;
            public bool ShowInactiveAccounts { get; set; } = true;
            public string WirelessName { get; set; } = "";
            public string WirelessPassword { get; set; } = "";
            public string ReminderItem { get; set; } = "";
            public int ReminderAccount { get; set; } = 0;
            public bool ProportionalColumns { get; set; } = true;
            public bool DblClickStockToDetails { get; set; } = true;
            public bool DblClickAccountsToDetails { get; set; } = true;
            public bool LandscapeAccountBalanceInvoice { get; set; } = true;
            public bool DeactivateScheduleFromInvoice { get; set; } = true;
            public bool SetPaidScheduleFromInvoice { get; set; } = true;
            public bool PayDeactivatedSchedule { get; set; } = false;
            public bool ItemCodeWithString { get; set; } = true;
            public bool CloseChooseItemOnEnter { get; set; } = true;
            public bool CloseChooseAccountOnEnter { get; set; } = true;
            public bool ShowJournals { get; set; } = false;
            public bool ShowAllJournals { get; set; } = true;
            public bool ShowAbout { get; set; } = false;
            public bool ShowExit { get; set; } = true;
            public bool ShowAppointments { get; set; } = true;
            public bool VoucherFromInvoiceSameDate { get; set; } = true;
            public bool CloseVoucherByEscape { get; set; } = false;
            public bool CloseInvoiceByEscape { get; set; } = false;
            public bool HideSunday { get; set; } = false;
            public bool Use24HoursStyle { get; set; } = false;
            public bool BigData { get; set; } = true;
            public bool InvoiceCostEditable { get; set; } = true;
            public bool CreateStartUpView { get; set; } = true;
            public int CurrencyDecimalDigit { get; set; } = 2;
            public int NumberDecimalDigit { get; set; } = 1;
            public MySerializableFont ScheduleFont { get; set; } = new Font("Tahoma", 7F);
        }

        #endregion

        #region "MyLists"

        /// <summary>
        /// Per-list column settings: whether columns fill the grid, and which columns are hidden.
        /// Invoices also keep separate hidden-column lists for sales, purchase and other kinds.
        /// </summary>
        public class MyLists
        {
            public bool AccountFillColumns { get; set; } = true;
            public string AccountHiddenColumns { get; set; } = string.Empty;
            public bool InvoiceFillColumns { get; set; } = true;
            public string InvoiceHiddenColumns { get; set; } = string.Empty;
            public bool JournalFillColumns { get; set; } = true;
            public string JournalHiddenColumns { get; set; } = string.Empty;
            public bool AllJournalFillColumns { get; set; } = true;
            public string AllJournalHiddenColumns { get; set; } = string.Empty;
            public bool StockFillColumns { get; set; } = true;
            public string StockHiddenColumns { get; set; } = string.Empty;
            public bool VoucherFillColumns { get; set; } = true;
            public string VoucherHiddenColumns { get; set; } = string.Empty;
            public List<string> InvoiceHiddenColumnsSales { get; set; } = new List<string>();
            public List<string> InvoiceHiddenColumnsPurchase { get; set; } = new List<string>();
            public List<string> InvoiceHiddenColumnsOthers { get; set; } = new List<string>();
        }

        #endregion

        #region "Declaration"

        /// <summary>
        /// Each settings file sits in the startup folder and is named after its class, such as
        /// MyGeneral.xml. These fields are set once, when the type is first used.
        /// </summary>
        public static string SettingsGeneralPath = Application.StartupPath + "/" + typeof(MyGeneral).Name + ".xml";
        public static string SettingsListsPath = Application.StartupPath + "/" + typeof(MyLists).Name + ".xml";
        public static string SettingsOptionsPath = Application.StartupPath + "/" + typeof(MyOptions).Name + ".xml";
        public static string SettingsStylingPath = Application.StartupPath + "/" + typeof(MyStyling).Name + ".xml";

        #endregion

        #endregion
    }
}
