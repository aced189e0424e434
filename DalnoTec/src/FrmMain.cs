/*
 * Runs the application's main window, a maximized MDI form whose menu, toolbar and status bar open
 * dialogs, and whose central panel pnlMain stacks list and home views that toolbar buttons create
 * on first use and bring to the front. On load, ShowHideOptions starts a background worker that
 * backs up the database and checks this installation's activation record on Firebase. It then
 * fills the title and status labels, applies setting-driven visibility, and finishes with
 * SetPrivileges. Menu handlers that create records call RefreshData afterwards so any open views
 * reload. The form also implements ICodeTecUpdater for the updater built in ShowHideOptions, and
 * can rebuild itself in another UI language.
 */
using CodeTecLib;
using CodeTecUpdate;
using DalnoTec.Choose;
using DalnoTec.General;
using DalnoTec.List;
using DalnoTec.Manage;
using DalnoTec.Others;
using DalnoTec.Pivots;
using DalnoTec.Properties;
using DalnoTec.Reports;
using DalnoTec.Tools;
using DalnoTec.Uc;
using FireSharp;
using FireSharp.Config;
using FireSharp.Interfaces;
using FireSharp.Response;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DalnoTec
{
    public partial class FrmMain : Syncfusion.Windows.Forms.Office2010Form, ICodeTecUpdater
    {
        /// <summary>
        /// ICodeTecUpdater members, read by the CodeTecUpdater that ShowHideOptions creates with
        /// this form as its argument.
        /// </summary>
        public Icon ApplicationIcon
        {
            get { return Icon; }
        }
        public string ApplicationId
        {
            // Uses the executing assembly's simple name, so renaming the assembly changes the ID
            // reported here.
            get { return Assembly.GetExecutingAssembly().GetName().Name; }
        }
        public string ApplicationName
        {
            get { return Application.ProductName; }
        }
        public Version ApplicationVersion
        {
            get { return new System.Version(Application.ProductVersion); }
        }
        public Form Context
        {
            // The form itself is handed out as the owner context.
            get { return this; }
        }
        public Uri UpdateXmlLocation
        {
            // A new Uri is built on every read from a fixed address.
            get { return new Uri("http://vendor.example/Apps/update.xml"); }
        }

        /// <summary>
        /// Cached views hosted in pnlMain, one per toolbar destination. Each stays null until its
        /// button is first clicked, and is rebuilt when Close All has disposed it. The eight
        /// UcAccounts fields differ only in the TypeAccount value they were constructed with.
        /// </summary>
        private Uc.UcAccounts _ucAccountsAll;
        private Uc.UcAccounts _ucAccountsCash;
        private Uc.UcAccounts _ucAccountsCustomer;
        private Uc.UcAccounts _ucAccountsExpense;
        private Uc.UcAccounts _ucAccountsIncome;
        private Uc.UcAccounts _ucAccountsSupplier;
        private Uc.UcAccounts _ucAccountsTherapists;
        private Uc.UcAccounts _ucAccountsWorker;
        private Uc.UcStatements _ucStatements;
        /// <summary>
        /// ShowHideOptions and mnuCloseAll replace this view with a new one; TlHome_Click reuses it
        /// while it is alive.
        /// </summary>
        private Uc.UcHome _ucHome;
        private Uc.UcInvoice _ucInvoice;
        private Uc.UcJournals _ucJournals;
        private Uc.UcSchedule _ucSchedule;
        private Uc.UcStock _ucStock;
        private Uc.UcVouchers _ucVouchers;
        /// <summary>
        /// Built by a field initializer, which runs before the constructor, so MyInformation must
        /// already hold the Firebase path and auth value when the form is created. Later changes to
        /// those values are not picked up by this instance.
        /// </summary>
        private readonly IFirebaseConfig _config = new FirebaseConfig()
        {
            AuthSecret = MyInformation.FireBaseSecret,
            BasePath = MyInformation.FireBasePath
        };
        /// <summary>
        /// Assigned only on the background startup thread, after the internet check succeeds; it
        /// stays null when the machine is offline.
        /// </summary>
        private IFirebaseClient _client;
        /// <summary>
        /// Created in ShowHideOptions, so mnuCheckUpdates_Click depends on Load having run first.
        /// </summary>
        private CodeTecUpdater _updater;

        public FrmMain()
        {
            InitializeComponent();
            // Styling runs after InitializeComponent because it works on the controls that call
            // creates; mnuFormStyle_Click repeats the same call after the styling dialog closes.
            MyStyles.Office2010FormStyle(this, true, false, true);
        }
        /// <summary>
        /// Maps each toolbar button, separator and menu item to the privilege that governs it,
        /// through MyFunctions.SetVisibility. Separators and top-level menus receive several
        /// privileges, the same ones that govern the items they group. It runs at the end of
        /// ShowHideOptions, after the setting-driven assignments there.
        /// </summary>
        private void SetPrivileges()
        {
            // Each toolbar button follows the view privilege of what it opens.
            MyFunctions.SetVisibility(tlAllAccounts, MyPrivileges.P1Account.View);
            MyFunctions.SetVisibility(tlWorkers, MyPrivileges.P1Account.WorkerView);
            MyFunctions.SetVisibility(tlClients, MyPrivileges.P1Account.ClientView);
            MyFunctions.SetVisibility(tlCash, MyPrivileges.P1Account.CashView);
            MyFunctions.SetVisibility(tlSuppliers, MyPrivileges.P1Account.SupplierView);
            MyFunctions.SetVisibility(tlTherapists, MyPrivileges.P1Account.TherapistView);
            MyFunctions.SetVisibility(tlIncomes, MyPrivileges.P1Account.IncomeView);
            MyFunctions.SetVisibility(tlExpenses, MyPrivileges.P1Account.ExpenseView);
            // The first toolbar separator is tied to all seven per-type account views, so it
            // follows the buttons that sit after it rather than the all-accounts button.
            MyFunctions.SetVisibility(tlHeadSep1, MyPrivileges.P1Account.WorkerView, MyPrivileges.P1Account.ClientView,
                                                  MyPrivileges.P1Account.CashView, MyPrivileges.P1Account.SupplierView,
                                                  MyPrivileges.P1Account.TherapistView, MyPrivileges.P1Account.IncomeView,
                                                  MyPrivileges.P1Account.ExpenseView);
            MyFunctions.SetVisibility(tlProducts, MyPrivileges.P4Stock.View);
            MyFunctions.SetVisibility(tlHeadSep2, MyPrivileges.P4Stock.View);
            MyFunctions.SetVisibility(tlInvoices, MyPrivileges.P2Invoice.View);
            MyFunctions.SetVisibility(tlVouchers, MyPrivileges.P3Voucher.View);
            MyFunctions.SetVisibility(tlJournals, MyPrivileges.P1Account.Journals);
            MyFunctions.SetVisibility(tlStatements, MyPrivileges.P1Account.Statements);
            MyFunctions.SetVisibility(tlAppointments, MyPrivileges.P7Other.Schedules);
            // tlHeadSep3 is tied to the invoice, voucher, journal and statement privileges; the
            // appointments privilege is not among them.
            MyFunctions.SetVisibility(tlHeadSep3, MyPrivileges.P2Invoice.View, MyPrivileges.P3Voucher.View,
                                                  MyPrivileges.P1Account.Journals, MyPrivileges.P1Account.Statements);

            // Company menu items; settings shares the info privilege with mnuInfo.
            MyFunctions.SetVisibility(mnuManageUsers, MyPrivileges.P6User.View);
            MyFunctions.SetVisibility(mnuPrivilegesList, MyPrivileges.P6User.View);
            MyFunctions.SetVisibility(mnuInfo, MyPrivileges.P7Other.Info);
            MyFunctions.SetVisibility(mnuSettings, MyPrivileges.P7Other.Info);
            MyFunctions.SetVisibility(mnuDefaults, MyPrivileges.P7Other.Defaults);
            MyFunctions.SetVisibility(mnuTranslation, MyPrivileges.P7Other.Translations);
            MyFunctions.SetVisibility(mnuCategories, MyPrivileges.P7Other.Categories);
            MyFunctions.SetVisibility(mnuCurrencies, MyPrivileges.P7Other.Currencies);
            MyFunctions.SetVisibility(mnuTransactions, MyPrivileges.P7Other.Transactions);
            MyFunctions.SetVisibility(mnuDepartments, MyPrivileges.P7Other.Departments);
            MyFunctions.SetVisibility(mnuContacts, MyPrivileges.P7Other.Contacts);
            // The separator follows the user-management privilege, matching the two user items
            // above it.
            MyFunctions.SetVisibility(tlCompanySep1, MyPrivileges.P6User.View);

            MyFunctions.SetVisibility(mnuJournalEntry, MyPrivileges.P3Voucher.JournalEntry);
            MyFunctions.SetVisibility(mnuReceipt, MyPrivileges.P3Voucher.Receipt);
            MyFunctions.SetVisibility(mnuPay, MyPrivileges.P3Voucher.Pay);
            MyFunctions.SetVisibility(mnuInsertFromExcel, MyPrivileges.P1Account.Add);
            MyFunctions.SetVisibility(menuAccounts, MyPrivileges.P3Voucher.JournalEntry, MyPrivileges.P3Voucher.Receipt,
                                                MyPrivileges.P3Voucher.Pay, MyPrivileges.P1Account.Add);
            // This runs after the SetVisibility call above, so without P1Account.View the Accounts
            // menu ends hidden, whatever the four voucher and add privileges allowed.
            if (!MyFunctions.HaveAnyAccess(MyPrivileges.P1Account.View)) menuAccounts.Visible = false;

            MyFunctions.SetVisibility(mnuAddExpense, MyPrivileges.P3Voucher.AddExpense);
            MyFunctions.SetVisibility(mnuAddIncome, MyPrivileges.P3Voucher.AddIncome);
            MyFunctions.SetVisibility(menuTransactions, MyPrivileges.P3Voucher.AddExpense, MyPrivileges.P3Voucher.AddIncome);
            // Each party menu follows the view privilege of its list, while its items follow the
            // add, invoice or voucher privileges.
            MyFunctions.SetVisibility(mnuAddWorker, MyPrivileges.P1Account.WorkerAdd);
            MyFunctions.SetVisibility(mnuPayWorker, MyPrivileges.P3Voucher.Pay);
            MyFunctions.SetVisibility(menuWorkers, MyPrivileges.P1Account.WorkerView);
            MyFunctions.SetVisibility(mnuAddClient, MyPrivileges.P1Account.ClientAdd);
            MyFunctions.SetVisibility(mnuSalesInvoice, MyPrivileges.P2Invoice.Sales);
            MyFunctions.SetVisibility(mnuSalesOrder, MyPrivileges.P2Invoice.SalesOrder);
            MyFunctions.SetVisibility(mnuReturnSales, MyPrivileges.P2Invoice.RSales);
            MyFunctions.SetVisibility(mnuReceiptCustomer, MyPrivileges.P3Voucher.Receipt);
            MyFunctions.SetVisibility(menuClients, MyPrivileges.P1Account.ClientView);
            // The add-supplier item uses the client-add privilege, not a supplier one.
            MyFunctions.SetVisibility(mnuAddSupplier, MyPrivileges.P1Account.ClientAdd);
            MyFunctions.SetVisibility(mnuPurchaseInvoice, MyPrivileges.P2Invoice.Purchase);
            MyFunctions.SetVisibility(mnuPurchaseOrder, MyPrivileges.P2Invoice.PurchaseOrder);
            MyFunctions.SetVisibility(mnuReturnPurchase, MyPrivileges.P2Invoice.RPurchase);
            MyFunctions.SetVisibility(mnuPaySupplier, MyPrivileges.P3Voucher.Pay);
            MyFunctions.SetVisibility(menuSuppliers, MyPrivileges.P1Account.SupplierView);
            MyFunctions.SetVisibility(mnuAddProduct, MyPrivileges.P4Stock.Add);
            MyFunctions.SetVisibility(mnuAdjustIn, MyPrivileges.P2Invoice.AdjustIn);
            MyFunctions.SetVisibility(mnuAdjustOut, MyPrivileges.P2Invoice.AdjustOut);
            MyFunctions.SetVisibility(mnuOpeningQty, MyPrivileges.P2Invoice.OpeningQty);
            MyFunctions.SetVisibility(mnuUpdateFromExcel, MyPrivileges.P4Stock.UpdateQty);
            MyFunctions.SetVisibility(mnuInsertFromExcel, MyPrivileges.P4Stock.Add);
            MyFunctions.SetVisibility(mnuInsertFromExcelAuto, MyPrivileges.P4Stock.Add);
            MyFunctions.SetVisibility(menuProducts, MyPrivileges.P4Stock.View, MyPrivileges.P4Stock.Add);
            // The whole Reports menu shares one privilege; its items get no individual checks
            // here.
            MyFunctions.SetVisibility(menuReports, MyPrivileges.P7Other.Reports);
            MyFunctions.SetVisibility(mnuMaintenance, MyPrivileges.P7Other.Maintenance);
            MyFunctions.SetVisibility(mnuChangeGroup, MyPrivileges.P7Other.ChangeAccountItem);
            MyFunctions.SetVisibility(mnuOpenYear, MyPrivileges.P7Other.OpenYear);
            // Users lacking P7Other.NotReception get the schedule view brought to the front at
            // once. The handler ignores its sender and arguments, so passing nulls works.
            if (!MyFunctions.HaveAnyAccess(MyPrivileges.P7Other.NotReception)) { TlSchedule_Click(null, null); }
        }
        /// <summary>
        /// Reapplies everything that depends on settings and the signed-in user. It runs on Load,
        /// after the settings, defaults, info and styling dialogs close, and from ChangeLanguage.
        /// Any exception is logged and shown rather than passed to the caller.
        /// </summary>
        private void ShowHideOptions()
        {
            try
            {
                // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
                // repeat call during the startup backup skips it. Once the worker has finished, a
                // repeat call starts the backup and online check again.
                if (!bgwStartup.IsBusy) { bgwStartup.RunWorkerAsync(); }

                // A fresh home view is created on every call. It has no parent yet, so the
                // Contains test cannot match, and each call adds another UcHome to pnlMain before
                // bringing it forward.
                _ucHome = new UcHome(this);
                if (!pnlMain.Controls.Contains(_ucHome))
                {
                    pnlMain.Controls.Add(_ucHome);
                    _ucHome.Dock = DockStyle.Fill;
                }
                _ucHome.BringToFront();

                // The updater receives this form through its ICodeTecUpdater members.
                _updater = new CodeTecUpdater(this as ICodeTecUpdater);

                Text = Application.ProductName + " @" + MyInformation.SettingsGeneral.Database + " " + Application.ProductVersion;
                tslUsername.Text = "User: " + MyInformation.User.Username;
                // Both texts end with the current year; only MyInformation.IsRegistered chooses
                // between them.
                tslTrial.Text = MyInformation.IsRegistered
                    ? "Full Version " + DateTime.Now.Year
                    : "Trial Version " + DateTime.Now.Year;

                // Wi-Fi ticket printing is offered only when a wireless network name is set, since
                // PrintWifi prints that name.
                mnuPrintWifi.Visible = !string.IsNullOrEmpty(MyInformation.SettingsOptions.WirelessName);
                // These buttons follow display options. SetPrivileges below then makes the last
                // call on tlJournals, tlStatements and tlAppointments.
                tlJournals.Visible = MyInformation.SettingsOptions.ShowJournals;
                tlStatements.Visible = MyInformation.SettingsOptions.ShowAllJournals;
                tlAbout.Visible = MyInformation.SettingsOptions.ShowAbout;
                tlExit.Visible = MyInformation.SettingsOptions.ShowExit;
                tlAppointments.Visible = MyInformation.SettingsOptions.ShowAppointments;

                SetPrivileges();
            }
            catch (Exception ex)
            { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }
        /// <summary>
        /// Returns true only for a Yes answer; any other dialog result gives false.
        /// </summary>
        private bool Exit()
        {
            DialogResult result = MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmExit, MessageBoxButtons.YesNo);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Checks and refreshes this installation's record on Firebase, stored under SharpApps, the
        /// product name, the CodeTecSerials serial and the database name, so each serial and
        /// database pair has its own entry. An existing record with Active 0 clears the local
        /// FireBase flag, saves it, warns and asks the application to exit. Active 1 sets and saves
        /// the flag if it was off. A record with Active 1, company contact details, serial,
        /// activation key, UTC time and version is then written to the same path.
        /// </summary>
        private async void FireSharpTest()
        {
            string path = "SharpApps/" + Application.ProductName + "/" + CodeTecSerials.GetSerialNumber() + "/" + MyConnection.DbName;
            FirebaseResponse response = await _client.GetAsync(path);
            // The null check covers a path with nothing stored, as on a first run; in that case
            // only the write below happens.
            MyClasses.ClsFireBaseSharp old = response.ResultAs<MyClasses.ClsFireBaseSharp>();
            if (old != null)
            {
                if (old.Active == 0)
                {
                    // Persisting false matters offline: BgwStartup_DoWork lets the application
                    // continue without internet only while this flag is true.
                    MyInformation.SettingsGeneral.FireBase = false;
                    MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                    MyInformation.Msg.ShowWarningMessage("Can not use the application. Please contact company.");
                    Application.Exit();
                }
                else if (old.Active == 1 && !MyInformation.SettingsGeneral.FireBase)
                {
                    // Restores the flag so that later offline starts are allowed again.
                    MyInformation.SettingsGeneral.FireBase = true;
                    MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                }
            }

            MyClasses.ClsFireBaseSharp obj = new MyClasses.ClsFireBaseSharp()
            {
                ActivationKey = MyInformation.SettingsGeneral.Key,
                Address = MyInformation.Settings.Address,
                Company = MyInformation.Settings.Company,
                Email = MyInformation.Settings.Email,
                Fax = MyInformation.Settings.Fax,
                Mobile = MyInformation.Settings.Mobile,
                Phone = MyInformation.Settings.Phone,
                Website = MyInformation.Settings.Website,
                SerialKey = CodeTecSerials.GetSerialNumber(),
                Active = 1,
                LastUsed = DateTime.Now.ToUniversalTime(),
                Version = ApplicationVersion.ToString()
            };
            // SetAsync replaces whatever was stored at the path with this object.
            await _client.SetAsync(path, obj);
        }
        /// <summary>
        /// Reloads only the views that are currently in pnlMain and concern the kind of data just
        /// changed. Views never opened, or disposed by Close All, are not in the panel and are
        /// skipped. Journals reload for either invoices or vouchers. For example, mnuPay passes
        /// (false, true, false, true), which reloads journals, vouchers and the all, customer,
        /// supplier and worker lists. No flag touches the cash, expense, income or therapist lists.
        /// </summary>
        private void RefreshData(bool invoice, bool voucher, bool stock, bool account)
        {
            if (pnlMain.Controls.Contains(_ucJournals) && (invoice | voucher)) _ucJournals._Load();
            if (pnlMain.Controls.Contains(_ucVouchers) && voucher) _ucVouchers._Load();
            if (pnlMain.Controls.Contains(_ucInvoice) && invoice) _ucInvoice._Load();
            if (pnlMain.Controls.Contains(_ucStock) && stock) _ucStock._Load();
            if (pnlMain.Controls.Contains(_ucAccountsAll) && account) _ucAccountsAll._Load();
            if (pnlMain.Controls.Contains(_ucAccountsCustomer) && account) _ucAccountsCustomer._Load();
            if (pnlMain.Controls.Contains(_ucAccountsSupplier) && account) _ucAccountsSupplier._Load();
            if (pnlMain.Controls.Contains(_ucAccountsWorker) && account) _ucAccountsWorker._Load();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Ctrl+J before the focused control.
        /// The shortcut works even when the journal-entry menu item is hidden, so it checks the
        /// journal-entry privilege itself as well as AllowAddTransaction.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.J)
            {
                if (!MyFunctions.AllowAddTransaction(20)) return;
                if (!MyFunctions.HaveAnyAccess(MyPrivileges.P3Voucher.JournalEntry)) return;

                FrmManageJournal frmManageJournal = new FrmManageJournal(MyTypes.State.Insert, 26, ""); frmManageJournal.ShowDialog();
            }
        }
        /// <summary>
        /// ShowHideOptions runs first so the updater, home view and startup worker exist before the
        /// optional birthdays dialog blocks with ShowDialog.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            ShowHideOptions();
            if (MyInformation.SettingsGeneral.ShowBirthdays) MnuBirthdays_Click(sender, e);
        }
        /// <summary>
        /// Only closes through the window or Close(), both reported as UserClosing, ask for
        /// confirmation. On Yes a backup with a _Close suffix is taken and Application.Exit is
        /// called. Its own closing pass arrives as ApplicationExitCall, so the question is not
        /// asked twice. On No the close is cancelled. Exits started by Application.Exit elsewhere,
        /// such as the startup check, skip both the question and this backup.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (Exit())
                {
                    MyBackup.BackupByDate(MyConnection.DbName + "_Close", false, true);
                    Application.Exit();
                }
                else { e.Cancel = true; }
            }
        }

        #region ToolStrips & Menu
        /// <summary>
        /// All toolbar handlers follow the same pattern. They build the view if it was never built
        /// or Close All disposed it, add and dock it once, then bring it to the front. Views stay
        /// alive in pnlMain after first use, so switching keeps their state and only changes
        /// z-order.
        /// </summary>
        public void TlCustomersList_Click(object sender, EventArgs e)
        {
            if (_ucAccountsCustomer == null || _ucAccountsCustomer.IsDisposed) _ucAccountsCustomer = new Uc.UcAccounts(MyTypes.TypeAccount.Customer);
            if (!pnlMain.Controls.Contains(_ucAccountsCustomer))
            {
                pnlMain.Controls.Add(_ucAccountsCustomer);
                _ucAccountsCustomer.Dock = DockStyle.Fill;
            }
            _ucAccountsCustomer.BringToFront();
        }
        public void TlExpenses_Click(object sender, EventArgs e)
        {
            if (_ucAccountsExpense == null || _ucAccountsExpense.IsDisposed) _ucAccountsExpense = new Uc.UcAccounts(MyTypes.TypeAccount.Expense);
            if (!pnlMain.Controls.Contains(_ucAccountsExpense))
            {
                pnlMain.Controls.Add(_ucAccountsExpense);
                _ucAccountsExpense.Dock = DockStyle.Fill;
            }
            _ucAccountsExpense.BringToFront();
        }
        public void TlIncomes_Click(object sender, EventArgs e)
        {
            if (_ucAccountsIncome == null || _ucAccountsIncome.IsDisposed) _ucAccountsIncome = new Uc.UcAccounts(MyTypes.TypeAccount.Income);
            if (!pnlMain.Controls.Contains(_ucAccountsIncome))
            {
                pnlMain.Controls.Add(_ucAccountsIncome);
                _ucAccountsIncome.Dock = DockStyle.Fill;
            }
            _ucAccountsIncome.BringToFront();
        }
        public void TlSchedule_Click(object sender, EventArgs e)
        {
            if (_ucSchedule == null || _ucSchedule.IsDisposed) _ucSchedule = new Uc.UcSchedule();
            if (!pnlMain.Controls.Contains(_ucSchedule))
            {
                pnlMain.Controls.Add(_ucSchedule);
                _ucSchedule.Dock = DockStyle.Fill;
            }
            _ucSchedule.BringToFront();
        }
        public void TlStockList_Click(object sender, EventArgs e)
        {
            if (_ucStock == null || _ucStock.IsDisposed) _ucStock = new UcStock();
            if (!pnlMain.Controls.Contains(_ucStock))
            {
                pnlMain.Controls.Add(_ucStock);
                _ucStock.Dock = DockStyle.Fill;
            }
            _ucStock.BringToFront();
        }
        public void TlSuppliersList_Click(object sender, EventArgs e)
        {
            if (_ucAccountsSupplier == null || _ucAccountsSupplier.IsDisposed) _ucAccountsSupplier = new Uc.UcAccounts(MyTypes.TypeAccount.Supplier);
            if (!pnlMain.Controls.Contains(_ucAccountsSupplier))
            {
                pnlMain.Controls.Add(_ucAccountsSupplier);
                _ucAccountsSupplier.Dock = DockStyle.Fill;
            }
            _ucAccountsSupplier.BringToFront();
        }
        public void TlWorkersList_Click(object sender, EventArgs e)
        {
            // Workers are listed with the Employee account type.
            if (_ucAccountsWorker == null || _ucAccountsWorker.IsDisposed) _ucAccountsWorker = new Uc.UcAccounts(MyTypes.TypeAccount.Employee);
            if (!pnlMain.Controls.Contains(_ucAccountsWorker))
            {
                pnlMain.Controls.Add(_ucAccountsWorker);
                _ucAccountsWorker.Dock = DockStyle.Fill;
            }
            _ucAccountsWorker.BringToFront();
        }
        private void TlAllAccounts_Click(object sender, EventArgs e)
        {
            // The same UcAccounts type serves all eight account views; only the TypeAccount
            // argument differs, None here.
            if (_ucAccountsAll == null || _ucAccountsAll.IsDisposed) _ucAccountsAll = new Uc.UcAccounts(MyTypes.TypeAccount.None);
            if (!pnlMain.Controls.Contains(_ucAccountsAll))
            {
                pnlMain.Controls.Add(_ucAccountsAll);
                _ucAccountsAll.Dock = DockStyle.Fill;
            }
            _ucAccountsAll.BringToFront();
        }
        /// <summary>
        /// The designer binds this handler to the Statements toolbar button; it hosts UcStatements.
        /// </summary>
        private void TlAllJournals_Click(object sender, EventArgs e)
        {
            if (_ucStatements == null || _ucStatements.IsDisposed) _ucStatements = new Uc.UcStatements();
            if (!pnlMain.Controls.Contains(_ucStatements))
            {
                pnlMain.Controls.Add(_ucStatements);
                _ucStatements.Dock = DockStyle.Fill;
            }
            _ucStatements.BringToFront();
        }
        private void TlCash_Click(object sender, EventArgs e)
        {
            if (_ucAccountsCash == null || _ucAccountsCash.IsDisposed) _ucAccountsCash = new Uc.UcAccounts(MyTypes.TypeAccount.Cash);
            if (!pnlMain.Controls.Contains(_ucAccountsCash))
            {
                pnlMain.Controls.Add(_ucAccountsCash);
                _ucAccountsCash.Dock = DockStyle.Fill;
            }
            _ucAccountsCash.BringToFront();
        }
        /// <summary>
        /// Reuses the home view that ShowHideOptions or mnuCloseAll created, rebuilding it only if
        /// it has been disposed.
        /// </summary>
        private void TlHome_Click(object sender, EventArgs e)
        {
            if (_ucHome == null || _ucHome.IsDisposed) _ucHome = new UcHome(this);
            if (!pnlMain.Controls.Contains(_ucHome))
            {
                pnlMain.Controls.Add(_ucHome);
                _ucHome.Dock = DockStyle.Fill;
            }
            _ucHome.BringToFront();
        }
        private void TlInvoices_Click(object sender, EventArgs e)
        {
            if (_ucInvoice == null || _ucInvoice.IsDisposed) _ucInvoice = new UcInvoice(MyTypes.State.View, -100);
            if (!pnlMain.Controls.Contains(_ucInvoice))
            {
                pnlMain.Controls.Add(_ucInvoice);
                _ucInvoice.Dock = DockStyle.Fill;
            }
            _ucInvoice.BringToFront();
        }
        private void TlJournals_Click(object sender, EventArgs e)
        {
            if (_ucJournals == null || _ucJournals.IsDisposed) _ucJournals = new Uc.UcJournals();
            if (!pnlMain.Controls.Contains(_ucJournals))
            {
                pnlMain.Controls.Add(_ucJournals);
                _ucJournals.Dock = DockStyle.Fill;
            }
            _ucJournals.BringToFront();
        }
        /// <summary>
        /// Therapist accounts get their own cached view, which RefreshData never reloads.
        /// </summary>
        private void TlTherapists_Click(object sender, EventArgs e)
        {
            if (_ucAccountsTherapists == null || _ucAccountsTherapists.IsDisposed) _ucAccountsTherapists = new Uc.UcAccounts(MyTypes.TypeAccount.Therapist);
            if (!pnlMain.Controls.Contains(_ucAccountsTherapists))
            {
                pnlMain.Controls.Add(_ucAccountsTherapists);
                _ucAccountsTherapists.Dock = DockStyle.Fill;
            }
            _ucAccountsTherapists.BringToFront();
        }
        private void TlVouchers_Click(object sender, EventArgs e)
        {
            if (_ucVouchers == null || _ucVouchers.IsDisposed) _ucVouchers = new Uc.UcVouchers(MyTypes.State.View, -100, null);
            if (!pnlMain.Controls.Contains(_ucVouchers))
            {
                pnlMain.Controls.Add(_ucVouchers);
                _ucVouchers.Dock = DockStyle.Fill;
            }
            _ucVouchers.BringToFront();
        }
        /// <summary>
        /// Runs on a thread-pool thread started from ShowHideOptions. It backs up the database,
        /// runs the cloud backup, then checks the online activation record. Without internet, the
        /// application continues only if the last saved FireBase flag is true; otherwise it warns
        /// and exits. Every exception here is swallowed, so a failing backup silently skips the
        /// remaining steps.
        /// </summary>
        private void BgwStartup_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MyBackup.BackupByDate(MyConnection.DbName, false, true);
                MyBackup.CloudBackupDb("", false, true);

                if (MyFunctions.CheckForInternetConnection())
                {
                    // FireSharpTest is async void and not awaited, so DoWork can return while the
                    // request is still pending. Errors raised after its first await do not reach
                    // the catch below.
                    _client = new FirebaseClient(_config);
                    FireSharpTest();
                }
                else
                {
                    if (MyInformation.SettingsGeneral.FireBase) return;
                    MyInformation.Msg.ShowWarningMessage("Can not use the application");
                    Application.Exit();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Opens FrmGeneral only for users with the info privilege who type the expected code. The
        /// code is the current year followed by the day of the month without zero padding: on the
        /// 7th it is the year followed by 7, on the 17th the year followed by 17. A cancelled
        /// dialog or any other text returns silently.
        /// </summary>
        private void TlUsername_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.HaveAnyAccess(MyPrivileges.P7Other.Info)) return;
            TextBox txt = new TextBox();
            FrmInputDialog frmInputDialog1 = new FrmInputDialog(txt, false);
            if (frmInputDialog1.ShowDialog() != DialogResult.OK) return;
            if (!txt.Text.Equals(string.Format("{0}{1}", DateTime.Now.Year, DateTime.Now.Day))) return;

            FrmGeneral frmGeneral1 = new FrmGeneral();
            frmGeneral1.ShowDialog();
        }
        private void MnuChangePassword_Click(object sender, EventArgs e)
        {
            Others.FrmChangePassword Frm = new Others.FrmChangePassword();
            Frm.ShowDialog();
        }
        /// <summary>
        /// FrmBackup's result decides what follows: Yes restarts the application, No exits it, and
        /// any other result leaves it running.
        /// </summary>
        private void MnuBackup_Click(object sender, EventArgs e)
        {
            FrmBackup frmBackup1 = new FrmBackup();
            DialogResult result = frmBackup1.ShowDialog();
            switch (result)
            {
                case DialogResult.Yes: Application.Restart(); break;
                case DialogResult.No: Application.Exit(); break;
            }
        }
        /// <summary>
        /// Close raises FormClosing with UserClosing, so the confirmation and closing backup there
        /// apply to this item and to tlExit, which shares the handler.
        /// </summary>
        private void MnuExit_Click(object sender, EventArgs e)
        { Close(); }
        private void MnuPrivilegesList_Click(object sender, EventArgs e)
        {
            // Returns before the dialog when MyFunctions.CheckRegistration reports false.
            if (!MyFunctions.CheckRegistration(true)) return;

            FrmPrivileges frmPrivileges1 = new FrmPrivileges();
            frmPrivileges1.ShowDialog();
        }
        public void MnuManageUsers_Click(object sender, EventArgs e)
        {
            FrmUsers frmUsers1 = new FrmUsers();
            frmUsers1.ShowDialog();
        }
        public void MnuSettings_Click(object sender, EventArgs e)
        {
            FrmSetting frmSetting1 = new FrmSetting();
            frmSetting1.ShowDialog();

            // ShowHideOptions runs again so changed display options take effect. This also adds a
            // new home view and may start the startup worker again.
            ShowHideOptions();
        }
        private void mnuCategories_Click(object sender, EventArgs e)
        {
            FrmCategories frmCategories1 = new FrmCategories(MyTypes.CategoryType.Cat);
            frmCategories1.ShowDialog();
        }
        private void MnuContacts_Click(object sender, EventArgs e)
        {
            FrmContacts frmContacts1 = new FrmContacts();
            frmContacts1.ShowDialog();
        }
        private void mnuCurrencies_Click(object sender, EventArgs e)
        {
            FrmCurrencies frmCurrencies1 = new FrmCurrencies();
            frmCurrencies1.ShowDialog();
        }
        private void mnuDefaults_Click(object sender, EventArgs e)
        {
            FrmDefaults frmDefaults1 = new FrmDefaults();
            frmDefaults1.ShowDialog();

            // Defaults can change what ShowHideOptions reads, so it is reapplied here too.
            ShowHideOptions();
        }
        private void mnuDepartments_Click(object sender, EventArgs e)
        {
            FrmDepartments frmDepartments1 = new FrmDepartments();
            frmDepartments1.ShowDialog();
        }
        private void mnuFormStyle_Click(object sender, EventArgs e)
        {
            FrmStyling frmStyling1 = new FrmStyling();
            frmStyling1.ShowDialog();

            // The form style is reapplied before ShowHideOptions so the new styling reaches this
            // form as well.
            MyStyles.Office2010FormStyle(this, true, false, true);
            ShowHideOptions();
        }
        private void mnuInfo_Click(object sender, EventArgs e)
        {
            FrmInfo frmInfo1 = new FrmInfo();
            frmInfo1.ShowDialog();

            // Company info feeds the title and printed tickets, so the options are reapplied after
            // the dialog.
            ShowHideOptions();
        }
        private void mnuTransactionsList_Click(object sender, EventArgs e)
        {
            FrmTransactions frmTransactions1 = new FrmTransactions();
            frmTransactions1.ShowDialog();
        }
        private void mnuTranslation_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;

            FrmTranslations frmTranslations1 = new FrmTranslations();
            frmTranslations1.ShowDialog();
        }
        /// <summary>
        /// Unlike the Ctrl+J path, this handler relies on the menu item's visibility for the
        /// privilege check.
        /// </summary>
        private void mnuJournalEntry_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageJournal frmManageJournal1 = new FrmManageJournal(MyTypes.State.Insert, 26, ""); frmManageJournal1.ShowDialog();
        }
        /// <summary>
        /// One dialog type serves all cash movements. The generic Accounts items pass
        /// TypeAccount.None and true as the last argument. The worker, customer and supplier items
        /// pass their own type and false.
        /// </summary>
        private void mnuPay_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.None, 20, MyInformation.Options.CashID, true); frmChooseAccount1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void mnuReceipt_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.None, 22, MyInformation.Options.CashID, true);
            frmChooseAccount1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void mnuUpdateAccountsFromExcel_Click(object sender, EventArgs e)
        {
            FrmUpdateAccounts frmUpdateAccounts1 = new FrmUpdateAccounts(); frmUpdateAccounts1.ShowDialog();
        }
        /// <summary>
        /// Expense and income vouchers open FrmManageVoucher directly with the configured expense
        /// or income account and the cash account, then refresh vouchers and accounts.
        /// </summary>
        private void mnuExpenses_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageVoucher frmManageVoucher1 = new FrmManageVoucher(MyTypes.State.Insert, 24, MyInformation.Options.ExpensesID, MyInformation.Options.CashID, "");
            frmManageVoucher1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void mnuIncomes_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageVoucher frmManageVoucher1 = new FrmManageVoucher(MyTypes.State.Insert, 25, MyInformation.Options.IncomeID, MyInformation.Options.CashID, "");
            frmManageVoucher1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        /// <summary>
        /// A new account only changes account lists, so only the account flag is set.
        /// </summary>
        private void mnuW_AddWorkerClick(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;
            FrmManageAccount frmManageAccount1 = new FrmManageAccount(MyTypes.State.Insert, MyTypes.TypeAccount.Employee, null, null, 0);
            frmManageAccount1.ShowDialog();
            RefreshData(false, false, false, true);
        }
        private void mnuW_PayCash_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Employee, 20, MyInformation.Options.CashID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void MnuBirthdays_Click(object sender, EventArgs e)
        {
            FrmBirthdays Frm = new FrmBirthdays();
            Frm.ShowDialog();
        }
        /// <summary>
        /// Invoice-type actions reload invoices, stock and accounts; journals follow through the
        /// invoice flag. Sales-side items use the customer type and the configured sales account.
        /// </summary>
        public void mnuC_SalesInvoice_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Customer, 1, MyInformation.Options.SalesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuC_AddCustomer_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;
            FrmManageClient frmManageClient1 = new FrmManageClient(MyTypes.State.Insert, null, null, 0);
            frmManageClient1.ShowDialog();
            RefreshData(false, false, false, true);
        }
        private void mnuC_ReceiptCashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Customer, 22, MyInformation.Options.CashID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void mnuC_ReturnSales_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Customer, 2, MyInformation.Options.SalesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuSalesOrder_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Customer, 12, MyInformation.Options.SalesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        /// <summary>
        /// Purchase-side items use the supplier type and the configured purchases account.
        /// </summary>
        private void mnuPurchaseOrder_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Supplier, 13, MyInformation.Options.PurchasesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuS_AddSupplier_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;
            FrmManageAccount frmManageAccount1 = new FrmManageAccount(MyTypes.State.Insert, MyTypes.TypeAccount.Supplier, null, null, 0);
            frmManageAccount1.ShowDialog();
            RefreshData(false, false, false, true);
        }
        /// <summary>
        /// Supplier payments draw on the cash account, like worker payments.
        /// </summary>
        private void mnuS_PayCash_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Supplier, 20, MyInformation.Options.CashID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(false, true, false, true);
        }
        private void mnuS_PurchaseInvoice_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Supplier, 3, MyInformation.Options.PurchasesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuS_ReturnPurchase_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmChooseAccount frmChooseAccount1 = new FrmChooseAccount(MyTypes.State.View, MyTypes.TypeAccount.Supplier, 4, MyInformation.Options.PurchasesID, false);
            frmChooseAccount1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        /// <summary>
        /// The two Booleans choose the mode: (false, false) here, (false, true) for the automatic
        /// insert, and (true, false) for the quantity update.
        /// </summary>
        private void mnuInsertFromExcel_Click(object sender, EventArgs e)
        {
            FrmUpdateStock frmUpdateStock1 = new FrmUpdateStock(false, false);
            frmUpdateStock1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuInsertFromExcelAuto_Click(object sender, EventArgs e)
        {
            FrmUpdateStock frmUpdateStock1 = new FrmUpdateStock(false, true);
            frmUpdateStock1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        /// <summary>
        /// Opening quantities and both stock adjustments open FrmManageInvoice with the stock
        /// account on both sides.
        /// </summary>
        private void mnuOpeningQty_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageInvoice frmManageInvoice1 = new FrmManageInvoice(MyTypes.State.Insert, 7, MyInformation.Options.StockID, MyInformation.Options.StockID, "");
            frmManageInvoice1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        /// <summary>
        /// A new item only affects the stock list.
        /// </summary>
        private void mnuS_AddItem_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;
            FrmManageItem frmManageItem1 = new FrmManageItem(MyTypes.State.Insert, null, null, "");
            frmManageItem1.ShowDialog();
            RefreshData(false, false, true, false);
        }
        private void mnuS_AdjustIn_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageInvoice frmManageInvoice1 = new FrmManageInvoice(MyTypes.State.Insert, 6, MyInformation.Options.StockID, MyInformation.Options.StockID, "");
            frmManageInvoice1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuS_AdjustOut_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.AllowAddTransaction(20)) return;
            FrmManageInvoice frmManageInvoice1 = new FrmManageInvoice(MyTypes.State.Insert, 5, MyInformation.Options.StockID, MyInformation.Options.StockID, "");
            frmManageInvoice1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        private void mnuUpdateQty_Click(object sender, EventArgs e)
        {
            FrmUpdateStock frmUpdateStock1 = new FrmUpdateStock(true, false);
            frmUpdateStock1.ShowDialog();
            RefreshData(true, false, true, true);
        }
        /// <summary>
        /// Starts the system calculator by executable name, resolved by the shell.
        /// </summary>
        private void mnuCalculator_Click(object sender, EventArgs e)
        { Process.Start("calc.exe"); }
        /// <summary>
        /// Starts the remote-viewer executable only if it is present in the application's startup
        /// folder; otherwise the click does nothing.
        /// </summary>
        private void mnuRemoteViewer_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\AnyDesk.exe"))
                Process.Start(Application.StartupPath + "\\AnyDesk.exe");
        }
        private void tlSendEmail_Click(object sender, EventArgs e)
        {
            FrmEmail frmEmail1 = new FrmEmail(null);
            frmEmail1.ShowDialog();
        }
        /// <summary>
        /// Report items below each open their report form modally and do not call RefreshData
        /// afterwards.
        /// </summary>
        private void MnuBalanceSheet_Click(object sender, EventArgs e)
        {
            RptBalanceSheet frmRptBalanceSheet1 = new RptBalanceSheet();
            frmRptBalanceSheet1.ShowDialog();
        }
        private void MnuCashFlowByDepartment_Click(object sender, EventArgs e)
        {
            RptCashFlowByDepartment frmRptCashFlowByDepartment1 = new RptCashFlowByDepartment();
            frmRptCashFlowByDepartment1.ShowDialog();
        }
        private void MnuCashFlowByCategory_Click(object sender, EventArgs e)
        {
            RptCashFlowByCategory frmRptCashFlowByCategory1 = new RptCashFlowByCategory();
            frmRptCashFlowByCategory1.ShowDialog();
        }
        private void mnuMoreReports_Click(object sender, EventArgs e)
        {
            FrmReports frmReports1 = new FrmReports();
            frmReports1.ShowDialog();
        }
        private void mnuPSales_Click(object sender, EventArgs e)
        {
            PivotSalesPurchases Frm = new PivotSalesPurchases();
            Frm.ShowDialog();
        }
        private void mnuRepItemTranx_Click(object sender, EventArgs e)
        {
            RptItems Frm = new RptItems();
            Frm.ShowDialog();
        }
        private void MnuRepProfitByCategory_Click(object sender, EventArgs e)
        {
            RptProfitByCategory Frm = new RptProfitByCategory();
            Frm.ShowDialog();
        }
        private void mnuRepProfitLoss_Click(object sender, EventArgs e)
        {
            RptProfit Frm = new RptProfit();
            Frm.ShowDialog();
        }
        private void mnuRepSalesProfit_Click(object sender, EventArgs e)
        {
            RptSalesProfit frmRptSalesProfit1 = new RptSalesProfit();
            frmRptSalesProfit1.ShowDialog();
        }
        private void mnuRepStockPrices_Click(object sender, EventArgs e)
        {
            RptStockPrices frmRptStock = new RptStockPrices();
            frmRptStock.ShowDialog();
        }
        private void MnuRepTreatsReferrals_Click(object sender, EventArgs e)
        {
            RptSalesBy Frm = new RptSalesBy();
            Frm.ShowDialog();
        }
        private void mnuRepTrialBalance_Click(object sender, EventArgs e)
        {
            RptTrialBalance frmTrialBalance1 = new RptTrialBalance();
            frmTrialBalance1.ShowDialog();
        }
        private void mnuUnpaidInvoice_Click(object sender, EventArgs e)
        {
            RptUnpaidInvoices frmRptUnpaidInvoices1 = new RptUnpaidInvoices(0, 0);
            frmRptUnpaidInvoices1.ShowDialog();
        }
        /// <summary>
        /// Disposes every hosted view so the cached fields report IsDisposed and the toolbar
        /// handlers rebuild them on next use. It then empties the panel and shows a new home view.
        /// Modal dialogs are not in pnlMain and are unaffected.
        /// </summary>
        private void mnuCloseAll_Click(object sender, EventArgs e)
        {
            foreach (Control item in pnlMain.Controls) item.Dispose();
            pnlMain.Controls.Clear();

            _ucHome = new UcHome(this);
            if (!pnlMain.Controls.Contains(_ucHome))
            {
                pnlMain.Controls.Add(_ucHome);
                _ucHome.Dock = DockStyle.Fill;
            }
            _ucHome.BringToFront();
        }
        private void MnuOpenYear_Click(object sender, EventArgs e)
        {
            FrmOpenYear frmOpenYear1 = new FrmOpenYear();
            frmOpenYear1.ShowDialog();
        }
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            FrmAbout frmAbout1 = new FrmAbout();
            frmAbout1.ShowDialog();
        }
        private void mnuChangeGroup_Click(object sender, EventArgs e)
        {
            FrmChangeGroup frmChangeGroup = new FrmChangeGroup();
            frmChangeGroup.ShowDialog();
        }
        /// <summary>
        /// With UpdateAsFile set, the user is asked and the installer address is opened with the
        /// default handler. Otherwise the updater built in ShowHideOptions runs.
        /// </summary>
        private void mnuCheckUpdates_Click(object sender, EventArgs e)
        {
            if (MyInformation.SettingsOptions.UpdateAsFile)
            {
                DialogResult result = MyInformation.Msg.ShowQuestionMessage("Download?", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes) Process.Start("http://vendor.example/Apps/Setup.msi");
            }
            else
            {
                _updater.DoUpdate();
            }
        }
        private void mnuMaintenance_Click(object sender, EventArgs e)
        {
            FrmMaintenance frmMaintenance1 = new FrmMaintenance();
            frmMaintenance1.ShowDialog();
        }
        private void mnuRegistration_Click(object sender, EventArgs e)
        {
            FrmRegistration frmRegistration1 = new FrmRegistration();
            frmRegistration1.ShowDialog();
        }
        /// <summary>
        /// The wait cursor is reset on both the normal and the exception path. Each known response
        /// maps to its own message, and any other value is shown by name.
        /// </summary>
        private void mnuSendErrors_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                CodeTecMail.Response response = MyInformation.CodeTecMail.SendErrorLogsByEmail("errors@vendor.example", Application.ProductName,
                    MyInformation.Settings.Company);
                switch (response)
                {
                    case CodeTecMail.Response.Success: MyInformation.Msg.ShowOkMessage(); break;
                    case CodeTecMail.Response.InternetError: MyInformation.Msg.ShowWarningMessage("Check Internet Connection"); break;
                    case CodeTecMail.Response.EmailError: MyInformation.Msg.ShowWarningMessage("Check Email"); break;
                    default: MyInformation.Msg.ShowWarningMessage("Error: " + response.ToString()); break;
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
        private void mnuWebsite_Click(object sender, EventArgs e)
        {
            Process.Start("https://vendor.example/");
        }
        /// <summary>
        /// Rebuilds the whole form in another UI culture without restarting. Open MDI children are
        /// closed, the thread's UI culture is set, the old controls are cleared and the choice is
        /// saved. InitializeComponent then creates fresh controls and sets IsMdiContainer back to
        /// true. The cached views are removed from the form but not disposed, so the toolbar
        /// handlers move those same instances into the new pnlMain. Finally the user may restart.
        /// </summary>
        private void ChangeLanguage(string language)
        {
            foreach (Form child in MdiChildren) child.Close();

            // This must come before InitializeComponent, whose ApplyResources calls read resources
            // for the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            IsMdiContainer = false; // Mono: the form's MDI client must not be cleared away while it is still the container
            Controls.Clear();

            // Saved to user settings and written at once with Save.
            Settings.Default.CultureUI = language;
            Settings.Default.Save();

            // Besides creating new controls, InitializeComponent subscribes this form's Load,
            // FormClosing and KeyDown handlers again.
            InitializeComponent();

            // Fills the new title and labels and applies privileges to the new items. Because the
            // new worker is idle, it also starts the startup backup and online check again.
            ShowHideOptions();
            // The window state is cycled so the form ends maximized after the rebuild.
            WindowState = FormWindowState.Minimized;
            WindowState = FormWindowState.Maximized;

            DialogResult result = MyInformation.Msg.ShowQuestionMessage(Resources.msg_RestartApp, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) Application.Restart();
        }
        /// <summary>
        /// Each language item passes a neutral culture name: ar, en, fr or de.
        /// </summary>
        private void mnuLangArabic_Click(object sender, EventArgs e)
        { ChangeLanguage("ar"); }
        private void mnuLangEnglish_Click(object sender, EventArgs e)
        { ChangeLanguage("en"); }
        private void mnuLangFrench_Click(object sender, EventArgs e)
        { ChangeLanguage("fr"); }
        private void mnuLangGerman_Click(object sender, EventArgs e)
        { ChangeLanguage("de"); }
        /// <summary>
        /// The PrintDialog only holds the document and is never shown, so the ticket goes straight
        /// to the printer in the document's default PrinterSettings. When that printer is not
        /// valid, for example when none is installed, nothing prints and no message appears.
        /// </summary>
        private void btnPrintWifi_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDialog printDialog = new PrintDialog();
                PrintDocument doc = new PrintDocument();

                printDialog.Document = doc;
                doc.PrintPage += new PrintPageEventHandler(PrintWifi);

                if (doc.PrinterSettings.IsValid)
                {
                    doc.Print();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
        /// <summary>
        /// Draws one ticket page: company name, network name and password, each centred in a
        /// 280-wide bordered box, then an unboxed thank-you line. Boxes stack from y = 10 plus a
        /// running offset. With font heights of 15 for font1 and 17 for font2, box one spans 10 to
        /// 37. The offset becomes 37, so box two spans 47 to 72. Offset 62 puts box three at 72 to
        /// 97, and offset 92 places the closing text at 102.
        /// </summary>
        private void PrintWifi(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font1 = new Font(FontFamily.GenericSerif, 10, FontStyle.Bold);
            // The int cast truncates fractional font heights, which all later box sizes and
            // offsets use.
            int FontHeight1 = (int)font1.GetHeight();

            Font font2 = new Font(FontFamily.GenericSerif, 11, FontStyle.Bold);
            int FontHeight2 = (int)font2.GetHeight();

            int Width = 280;
            int xrectangle = 1, yrectangle = 10;
            int yposition = 20;

            StringFormat stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            Rectangle rectangle1 = new Rectangle(xrectangle, yrectangle, Width, FontHeight2 + 10);
            g.DrawString(MyInformation.Settings.Company, font2, Brushes.Black, rectangle1, stringFormat);
            g.DrawRectangle(Pens.Black, rectangle1);

            yposition += FontHeight1 + 2;
            Rectangle rectangle2 = new Rectangle(xrectangle, yrectangle + yposition, Width, FontHeight1 + 10);
            g.DrawString(MyInformation.SettingsOptions.WirelessName, font1, Brushes.Black, rectangle2, stringFormat);
            g.DrawRectangle(Pens.Black, rectangle2);

            yposition += FontHeight1 + 10;
            Rectangle rectangle3 = new Rectangle(xrectangle, yrectangle + yposition, Width, FontHeight1 + 10);
            g.DrawString(MyInformation.SettingsOptions.WirelessPassword, font1, Brushes.Black, rectangle3, stringFormat);
            g.DrawRectangle(Pens.Black, rectangle3);

            yposition += FontHeight1 + 15;
            Rectangle rectangle4 = new Rectangle(xrectangle, yrectangle + yposition, Width, FontHeight1 + 10);
            // Alignment is already centred from the initializer, so this line leaves the format
            // unchanged.
            stringFormat.Alignment = StringAlignment.Center;
            g.DrawString(Resources.msg_ThanksVisiting, font1, Brushes.Black, rectangle4, stringFormat);
        }
        #endregion
    }
}
