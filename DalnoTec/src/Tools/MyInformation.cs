/*
 * Holds the application's shared state as public static fields, plus the numeric privilege codes
 * grouped by area. Constants are fixed when the class is first touched. Every field without an
 * initializer starts as null (false for the flag), so any code that reads the lookup lists,
 * settings sections or report paths depends on them having been assigned first. Since nothing here
 * is synchronized, the fields behave as process-wide globals.
 */
using CodeTecLib;
using ElveVoLib;
using DalnoTec.Data;
using static DalnoTec.Tools.MyXml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalnoTec.Tools
{
    public class MyInformation
    {
        public readonly static string AppId = "CS";
        public readonly static string FireBasePath = @"https://sample-app.example/";
        public readonly static string FireBaseSecret = "FIREBASE_SECRET_PLACEHOLDER";
        /// <summary>
        /// Built during type initialization, so its title is the product name at the moment the
        /// class is first accessed.
        /// </summary>
        public readonly static ElveVoMessage Msg = new ElveVoMessage(Application.ProductName);
        /// <summary>
        /// Resolves to a mysql.txt file in the startup folder. It is separate from MySqlPath, which
        /// gets no value here.
        /// </summary>
        public readonly static string MySqlBinPath = Application.StartupPath + "\\mysql.txt";
        public readonly static string YandexKey = "YANDEX_KEY_PLACEHOLDER";

        /// <summary>
        /// Lookup data and the current user start as null. Readers must not assume they are
        /// populated.
        /// </summary>
        public static List<currency> Currencies;
        public static string LcCurrencyName;
        public static string MySqlPath;
        public static option Options;
        public static setting Settings;
        public static List<translation> Translations;
        public static List<type_tranx> TypeTranx;
        public static user User;

        public static next Next;

        /// <summary>
        /// The one shared mail instance, created at type initialization. It is not readonly, so any
        /// caller can replace it for everyone.
        /// </summary>
        public static CodeTecMail CodeTecMail = new CodeTecMail(40000);
        /// <summary>
        /// Defaults to false until some code sets it.
        /// </summary>
        public static bool IsRegistered = false;

        #region Xml

        /// <summary>
        /// The four settings sections start as null and must be assigned before use.
        /// </summary>
        public static MyStyling SettingsStyling;
        public static MyGeneral SettingsGeneral;
        public static MyLists SettingsLists;
        public static MyOptions SettingsOptions;


        #endregion

        #region ReportPaths

        /// <summary>
        /// Report file paths have no default. Each stays null until assigned.
        /// </summary>
        public static string ReportPathInvoices;
        public static string ReportPathAccountBalance;
        public static string ReportPathTrialBalance;
        public static string ReportPathProfile;
        public static string ReportPathStockQty;
        public static string ReportPathJournal;
        public static string ReportPathSalesBy;

        #endregion
    }
    /// <summary>
    /// Privilege codes are plain mutable ints, not constants. Every value across all groups is
    /// distinct, so one code identifies one right.
    /// </summary>
    public class MyPrivileges
    {
        /// <summary>
        /// Codes join a group prefix with an index, so after 109 comes 1010. That means 1010
        /// through 1016 sort above every other code in this group.
        /// </summary>
        public class P1Account
        {
            public static int Add = 100;
            public static int Delete = 101;
            public static int Edit = 102;
            public static int View = 103;
            public static int ViewTransactions = 104;
            public static int Journals = 105;
            public static int Statements = 106;

            public static int WorkerAdd = 107;
            public static int WorkerView = 108;
            public static int ClientAdd = 109;
            public static int ClientView = 1010;
            public static int SupplierAdd = 1011;
            public static int SupplierView = 1012;
            public static int CashView = 1013;
            public static int TherapistView = 1014;
            public static int IncomeView = 1015;
            public static int ExpenseView = 1016;
        }
        public class P2Invoice
        {
            public static int View = 120;

            public static int Sales = 121;
            public static int RSales = 122;
            public static int Purchase = 123;
            public static int RPurchase = 124;
            public static int AdjustIn = 125;
            public static int AdjustOut = 126;
            public static int OpeningQty = 127;

            /// <summary>
            /// These codes jump from the 12x range to four digits. SalesOrder and PurchaseOrder
            /// continue that series at 1217 and 1218.
            /// </summary>
            public static int AllowEditOpenedInvoice = 1211;
            public static int AllowDelete = 1212;
            public static int AllowEditClosedInvoice = 1213;

            public static int SalesOrder = 1217;
            public static int PurchaseOrder = 1218;

        }
        public class P3Voucher
        {
            public static int AddExpense = 130;
            public static int AddIncome = 131;
            public static int AllowDelete = 132;
            public static int AllowEdit = 133;
            public static int Pay = 134;
            public static int Receipt = 135;
            public static int View = 136;
            public static int JournalEntry = 137;
        }
        /// <summary>
        /// View is 143 and UpdateQty is 144, so the values do not follow declaration order.
        /// </summary>
        public class P4Stock
        {
            public static int Add = 140;
            public static int Delete = 141;
            public static int Edit = 142;
            public static int UpdateQty = 144;
            public static int View = 143;
        }
        public class P6User
        {
            public static int Add = 160;
            public static int Delete = 161;
            public static int Edit = 162;
            public static int View = 163;
        }
        /// <summary>
        /// As in P1Account, the index continues past 9 by appending it, so 179 is followed by 1710
        /// through 1719.
        /// </summary>
        public class P7Other
        {
            public static int Categories = 171;
            public static int Configs = 172;
            public static int Currencies = 173;
            public static int Settings = 174;
            public static int Schedules = 175;
            public static int Maintenance = 176;
            public static int Doctors = 177;
            public static int Translations = 178;
            public static int Transactions = 179;
            public static int Departments = 1710;
            public static int Contacts = 1711;
            public static int DesignReport = 1712;
            public static int Reports = 1713;
            public static int Defaults = 1714;
            public static int Info = 1715;
            public static int ChangeAccountItem = 1716;
            public static int ManageMoreReports = 1717;
            public static int NotReception = 1718;
            public static int OpenYear = 1719;
        }
    }
}
