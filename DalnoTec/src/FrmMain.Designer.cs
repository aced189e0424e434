namespace DalnoTec
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.menuCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManageUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrivilegesList = new System.Windows.Forms.ToolStripMenuItem();
            this.tlCompanySep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurrencies = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepartments = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStyles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoteViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintWifi = new System.Windows.Forms.ToolStripMenuItem();
            this.tlSendEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWorkers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddWorker = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPayWorker = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClients = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddClient = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSalesInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReturnSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalesOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReceiptCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSuppliers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPurchaseInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReturnPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPurchaseOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPaySupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdjustIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdjustOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpeningQty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertFromExcelAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepAccounts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepTrialBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepProfitByCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBalanceSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCashFlowByCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCashFlowByDepartment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepStock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepItems = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepStockPrices = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepSalesProfit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRepTreatsReferrals = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepUnpaidInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPivots = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfits = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMoreReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMaintenance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenYear = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLangEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLangArabic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLangFrench = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLangGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSendErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackupRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrip2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAccounts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJournalEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateAccountsFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddExpense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddIncome = new System.Windows.Forms.ToolStripMenuItem();
            this.tlHeader = new System.Windows.Forms.ToolStrip();
            this.tlHome = new System.Windows.Forms.ToolStripButton();
            this.tlAllAccounts = new System.Windows.Forms.ToolStripButton();
            this.tlHeadSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlWorkers = new System.Windows.Forms.ToolStripButton();
            this.tlClients = new System.Windows.Forms.ToolStripButton();
            this.tlCash = new System.Windows.Forms.ToolStripButton();
            this.tlSuppliers = new System.Windows.Forms.ToolStripButton();
            this.tlTherapists = new System.Windows.Forms.ToolStripButton();
            this.tlIncomes = new System.Windows.Forms.ToolStripButton();
            this.tlExpenses = new System.Windows.Forms.ToolStripButton();
            this.tlHeadSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlProducts = new System.Windows.Forms.ToolStripButton();
            this.tlHeadSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlInvoices = new System.Windows.Forms.ToolStripButton();
            this.tlVouchers = new System.Windows.Forms.ToolStripButton();
            this.tlStatements = new System.Windows.Forms.ToolStripButton();
            this.tlJournals = new System.Windows.Forms.ToolStripButton();
            this.tlExit = new System.Windows.Forms.ToolStripButton();
            this.tlAbout = new System.Windows.Forms.ToolStripButton();
            this.tlAppointments = new System.Windows.Forms.ToolStripButton();
            this.stBottom = new System.Windows.Forms.StatusStrip();
            this.tslUsername = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslTrial = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgwStartup = new System.ComponentModel.BackgroundWorker();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.mnuBirthdays = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.tlHeader.SuspendLayout();
            this.stBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuCompany
            // 
            this.menuCompany.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManageUsers,
            this.mnuPrivilegesList,
            this.tlCompanySep1,
            this.mnuInfo,
            this.mnuSettings,
            this.mnuDefaults,
            this.mnuTranslation,
            this.mnuCategories,
            this.mnuCurrencies,
            this.mnuTransactions,
            this.mnuDepartments,
            this.mnuContacts,
            this.mnuStyles});
            this.menuCompany.Name = "menuCompany";
            resources.ApplyResources(this.menuCompany, "menuCompany");
            // 
            // mnuManageUsers
            // 
            this.mnuManageUsers.Image = global::DalnoTec.Properties.Resources.img_Customer;
            this.mnuManageUsers.Name = "mnuManageUsers";
            resources.ApplyResources(this.mnuManageUsers, "mnuManageUsers");
            this.mnuManageUsers.Click += new System.EventHandler(this.MnuManageUsers_Click);
            // 
            // mnuPrivilegesList
            // 
            this.mnuPrivilegesList.Image = global::DalnoTec.Properties.Resources.img_Transactions;
            this.mnuPrivilegesList.Name = "mnuPrivilegesList";
            resources.ApplyResources(this.mnuPrivilegesList, "mnuPrivilegesList");
            this.mnuPrivilegesList.Click += new System.EventHandler(this.MnuPrivilegesList_Click);
            // 
            // tlCompanySep1
            // 
            this.tlCompanySep1.Name = "tlCompanySep1";
            resources.ApplyResources(this.tlCompanySep1, "tlCompanySep1");
            // 
            // mnuInfo
            // 
            this.mnuInfo.Image = global::DalnoTec.Properties.Resources.img_About;
            this.mnuInfo.Name = "mnuInfo";
            resources.ApplyResources(this.mnuInfo, "mnuInfo");
            this.mnuInfo.Click += new System.EventHandler(this.mnuInfo_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Image = global::DalnoTec.Properties.Resources.Settings;
            this.mnuSettings.Name = "mnuSettings";
            resources.ApplyResources(this.mnuSettings, "mnuSettings");
            this.mnuSettings.Click += new System.EventHandler(this.MnuSettings_Click);
            // 
            // mnuDefaults
            // 
            this.mnuDefaults.Image = global::DalnoTec.Properties.Resources.img_Sub;
            this.mnuDefaults.Name = "mnuDefaults";
            resources.ApplyResources(this.mnuDefaults, "mnuDefaults");
            this.mnuDefaults.Click += new System.EventHandler(this.mnuDefaults_Click);
            // 
            // mnuTranslation
            // 
            this.mnuTranslation.Image = global::DalnoTec.Properties.Resources.img_Language;
            this.mnuTranslation.Name = "mnuTranslation";
            resources.ApplyResources(this.mnuTranslation, "mnuTranslation");
            this.mnuTranslation.Click += new System.EventHandler(this.mnuTranslation_Click);
            // 
            // mnuCategories
            // 
            this.mnuCategories.Image = global::DalnoTec.Properties.Resources.img_Category;
            this.mnuCategories.Name = "mnuCategories";
            resources.ApplyResources(this.mnuCategories, "mnuCategories");
            this.mnuCategories.Click += new System.EventHandler(this.mnuCategories_Click);
            // 
            // mnuCurrencies
            // 
            this.mnuCurrencies.Image = global::DalnoTec.Properties.Resources.img_Currency;
            this.mnuCurrencies.Name = "mnuCurrencies";
            resources.ApplyResources(this.mnuCurrencies, "mnuCurrencies");
            this.mnuCurrencies.Click += new System.EventHandler(this.mnuCurrencies_Click);
            // 
            // mnuTransactions
            // 
            this.mnuTransactions.Image = global::DalnoTec.Properties.Resources.img_Config;
            this.mnuTransactions.Name = "mnuTransactions";
            resources.ApplyResources(this.mnuTransactions, "mnuTransactions");
            this.mnuTransactions.Click += new System.EventHandler(this.mnuTransactionsList_Click);
            // 
            // mnuDepartments
            // 
            this.mnuDepartments.Image = global::DalnoTec.Properties.Resources.img_Company;
            this.mnuDepartments.Name = "mnuDepartments";
            resources.ApplyResources(this.mnuDepartments, "mnuDepartments");
            this.mnuDepartments.Click += new System.EventHandler(this.mnuDepartments_Click);
            // 
            // mnuContacts
            // 
            this.mnuContacts.Image = global::DalnoTec.Properties.Resources.img_Dots;
            this.mnuContacts.Name = "mnuContacts";
            resources.ApplyResources(this.mnuContacts, "mnuContacts");
            this.mnuContacts.Click += new System.EventHandler(this.MnuContacts_Click);
            // 
            // mnuStyles
            // 
            this.mnuStyles.Image = global::DalnoTec.Properties.Resources.img_Model;
            this.mnuStyles.Name = "mnuStyles";
            resources.ApplyResources(this.mnuStyles, "mnuStyles");
            this.mnuStyles.Click += new System.EventHandler(this.mnuFormStyle_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCalculator,
            this.mnuRemoteViewer,
            this.toolStripSeparator20,
            this.mnuPrintWifi,
            this.tlSendEmail});
            this.menuTools.Name = "menuTools";
            resources.ApplyResources(this.menuTools, "menuTools");
            // 
            // mnuCalculator
            // 
            this.mnuCalculator.Image = global::DalnoTec.Properties.Resources.img_Calculator;
            this.mnuCalculator.Name = "mnuCalculator";
            resources.ApplyResources(this.mnuCalculator, "mnuCalculator");
            this.mnuCalculator.Click += new System.EventHandler(this.mnuCalculator_Click);
            // 
            // mnuRemoteViewer
            // 
            this.mnuRemoteViewer.Image = global::DalnoTec.Properties.Resources.img_RemoteViewer;
            this.mnuRemoteViewer.Name = "mnuRemoteViewer";
            resources.ApplyResources(this.mnuRemoteViewer, "mnuRemoteViewer");
            this.mnuRemoteViewer.Click += new System.EventHandler(this.mnuRemoteViewer_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // mnuPrintWifi
            // 
            this.mnuPrintWifi.Image = global::DalnoTec.Properties.Resources.img_Print;
            this.mnuPrintWifi.Name = "mnuPrintWifi";
            resources.ApplyResources(this.mnuPrintWifi, "mnuPrintWifi");
            this.mnuPrintWifi.Click += new System.EventHandler(this.btnPrintWifi_Click);
            // 
            // tlSendEmail
            // 
            this.tlSendEmail.Image = global::DalnoTec.Properties.Resources.img_Email16;
            this.tlSendEmail.Name = "tlSendEmail";
            resources.ApplyResources(this.tlSendEmail, "tlSendEmail");
            this.tlSendEmail.Click += new System.EventHandler(this.tlSendEmail_Click);
            // 
            // menuWorkers
            // 
            this.menuWorkers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddWorker,
            this.tlStrip8,
            this.mnuPayWorker});
            this.menuWorkers.Name = "menuWorkers";
            resources.ApplyResources(this.menuWorkers, "menuWorkers");
            // 
            // mnuAddWorker
            // 
            this.mnuAddWorker.Image = global::DalnoTec.Properties.Resources.Add_New_Person_Blue;
            this.mnuAddWorker.Name = "mnuAddWorker";
            resources.ApplyResources(this.mnuAddWorker, "mnuAddWorker");
            this.mnuAddWorker.Click += new System.EventHandler(this.mnuW_AddWorkerClick);
            // 
            // tlStrip8
            // 
            this.tlStrip8.Name = "tlStrip8";
            resources.ApplyResources(this.tlStrip8, "tlStrip8");
            // 
            // mnuPayWorker
            // 
            this.mnuPayWorker.Image = global::DalnoTec.Properties.Resources.img_Payment;
            this.mnuPayWorker.Name = "mnuPayWorker";
            resources.ApplyResources(this.mnuPayWorker, "mnuPayWorker");
            this.mnuPayWorker.Click += new System.EventHandler(this.mnuW_PayCash_Click);
            // 
            // menuClients
            // 
            this.menuClients.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddClient,
            this.tlStrip9,
            this.mnuSalesInvoice,
            this.mnuReturnSales,
            this.mnuSalesOrder,
            this.tlStrip10,
            this.mnuReceiptCustomer,
            this.mnuBirthdays});
            this.menuClients.Name = "menuClients";
            resources.ApplyResources(this.menuClients, "menuClients");
            // 
            // mnuAddClient
            // 
            this.mnuAddClient.Image = global::DalnoTec.Properties.Resources.Add_New_Person_Blue;
            this.mnuAddClient.Name = "mnuAddClient";
            resources.ApplyResources(this.mnuAddClient, "mnuAddClient");
            this.mnuAddClient.Click += new System.EventHandler(this.mnuC_AddCustomer_Click);
            // 
            // tlStrip9
            // 
            this.tlStrip9.Name = "tlStrip9";
            resources.ApplyResources(this.tlStrip9, "tlStrip9");
            // 
            // mnuSalesInvoice
            // 
            this.mnuSalesInvoice.Image = global::DalnoTec.Properties.Resources.img_Purchase;
            this.mnuSalesInvoice.Name = "mnuSalesInvoice";
            resources.ApplyResources(this.mnuSalesInvoice, "mnuSalesInvoice");
            this.mnuSalesInvoice.Click += new System.EventHandler(this.mnuC_SalesInvoice_Click);
            // 
            // mnuReturnSales
            // 
            this.mnuReturnSales.Image = global::DalnoTec.Properties.Resources.img_Return;
            this.mnuReturnSales.Name = "mnuReturnSales";
            resources.ApplyResources(this.mnuReturnSales, "mnuReturnSales");
            this.mnuReturnSales.Click += new System.EventHandler(this.mnuC_ReturnSales_Click);
            // 
            // mnuSalesOrder
            // 
            this.mnuSalesOrder.Image = global::DalnoTec.Properties.Resources.img_List;
            this.mnuSalesOrder.Name = "mnuSalesOrder";
            resources.ApplyResources(this.mnuSalesOrder, "mnuSalesOrder");
            this.mnuSalesOrder.Click += new System.EventHandler(this.mnuSalesOrder_Click);
            // 
            // tlStrip10
            // 
            this.tlStrip10.Name = "tlStrip10";
            resources.ApplyResources(this.tlStrip10, "tlStrip10");
            // 
            // mnuReceiptCustomer
            // 
            this.mnuReceiptCustomer.Image = global::DalnoTec.Properties.Resources.coin_add_icon;
            this.mnuReceiptCustomer.Name = "mnuReceiptCustomer";
            resources.ApplyResources(this.mnuReceiptCustomer, "mnuReceiptCustomer");
            this.mnuReceiptCustomer.Click += new System.EventHandler(this.mnuC_ReceiptCashToolStripMenuItem_Click);
            // 
            // menuSuppliers
            // 
            this.menuSuppliers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSupplier,
            this.tlStrip11,
            this.mnuPurchaseInvoice,
            this.mnuReturnPurchase,
            this.mnuPurchaseOrder,
            this.tlStrip12,
            this.mnuPaySupplier});
            this.menuSuppliers.Name = "menuSuppliers";
            resources.ApplyResources(this.menuSuppliers, "menuSuppliers");
            // 
            // mnuAddSupplier
            // 
            this.mnuAddSupplier.Image = global::DalnoTec.Properties.Resources.Add_New_Person_Blue;
            this.mnuAddSupplier.Name = "mnuAddSupplier";
            resources.ApplyResources(this.mnuAddSupplier, "mnuAddSupplier");
            this.mnuAddSupplier.Click += new System.EventHandler(this.mnuS_AddSupplier_Click);
            // 
            // tlStrip11
            // 
            this.tlStrip11.Name = "tlStrip11";
            resources.ApplyResources(this.tlStrip11, "tlStrip11");
            // 
            // mnuPurchaseInvoice
            // 
            this.mnuPurchaseInvoice.Image = global::DalnoTec.Properties.Resources.img_Purchase;
            this.mnuPurchaseInvoice.Name = "mnuPurchaseInvoice";
            resources.ApplyResources(this.mnuPurchaseInvoice, "mnuPurchaseInvoice");
            this.mnuPurchaseInvoice.Click += new System.EventHandler(this.mnuS_PurchaseInvoice_Click);
            // 
            // mnuReturnPurchase
            // 
            this.mnuReturnPurchase.Image = global::DalnoTec.Properties.Resources.img_Return;
            this.mnuReturnPurchase.Name = "mnuReturnPurchase";
            resources.ApplyResources(this.mnuReturnPurchase, "mnuReturnPurchase");
            this.mnuReturnPurchase.Click += new System.EventHandler(this.mnuS_ReturnPurchase_Click);
            // 
            // mnuPurchaseOrder
            // 
            this.mnuPurchaseOrder.Image = global::DalnoTec.Properties.Resources.img_List;
            this.mnuPurchaseOrder.Name = "mnuPurchaseOrder";
            resources.ApplyResources(this.mnuPurchaseOrder, "mnuPurchaseOrder");
            this.mnuPurchaseOrder.Click += new System.EventHandler(this.mnuPurchaseOrder_Click);
            // 
            // tlStrip12
            // 
            this.tlStrip12.Name = "tlStrip12";
            resources.ApplyResources(this.tlStrip12, "tlStrip12");
            // 
            // mnuPaySupplier
            // 
            this.mnuPaySupplier.Image = global::DalnoTec.Properties.Resources.img_Payment;
            this.mnuPaySupplier.Name = "mnuPaySupplier";
            resources.ApplyResources(this.mnuPaySupplier, "mnuPaySupplier");
            this.mnuPaySupplier.Click += new System.EventHandler(this.mnuS_PayCash_Click);
            // 
            // menuProducts
            // 
            this.menuProducts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddProduct,
            this.tlStrip13,
            this.mnuAdjustIn,
            this.mnuAdjustOut,
            this.mnuOpeningQty,
            this.toolStripSeparator11,
            this.mnuUpdateFromExcel,
            this.mnuInsertFromExcel,
            this.mnuInsertFromExcelAuto});
            this.menuProducts.Name = "menuProducts";
            resources.ApplyResources(this.menuProducts, "menuProducts");
            // 
            // mnuAddProduct
            // 
            this.mnuAddProduct.Image = global::DalnoTec.Properties.Resources.Add_New_Blue;
            this.mnuAddProduct.Name = "mnuAddProduct";
            resources.ApplyResources(this.mnuAddProduct, "mnuAddProduct");
            this.mnuAddProduct.Click += new System.EventHandler(this.mnuS_AddItem_Click);
            // 
            // tlStrip13
            // 
            this.tlStrip13.Name = "tlStrip13";
            resources.ApplyResources(this.tlStrip13, "tlStrip13");
            // 
            // mnuAdjustIn
            // 
            this.mnuAdjustIn.Image = global::DalnoTec.Properties.Resources.img_Adjust_In;
            this.mnuAdjustIn.Name = "mnuAdjustIn";
            resources.ApplyResources(this.mnuAdjustIn, "mnuAdjustIn");
            this.mnuAdjustIn.Click += new System.EventHandler(this.mnuS_AdjustIn_Click);
            // 
            // mnuAdjustOut
            // 
            this.mnuAdjustOut.Image = global::DalnoTec.Properties.Resources.img_Adjust_Out;
            this.mnuAdjustOut.Name = "mnuAdjustOut";
            resources.ApplyResources(this.mnuAdjustOut, "mnuAdjustOut");
            this.mnuAdjustOut.Click += new System.EventHandler(this.mnuS_AdjustOut_Click);
            // 
            // mnuOpeningQty
            // 
            this.mnuOpeningQty.Image = global::DalnoTec.Properties.Resources.img_Numbers;
            this.mnuOpeningQty.Name = "mnuOpeningQty";
            resources.ApplyResources(this.mnuOpeningQty, "mnuOpeningQty");
            this.mnuOpeningQty.Click += new System.EventHandler(this.mnuOpeningQty_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // mnuUpdateFromExcel
            // 
            this.mnuUpdateFromExcel.Image = global::DalnoTec.Properties.Resources.img_Calculator;
            this.mnuUpdateFromExcel.Name = "mnuUpdateFromExcel";
            resources.ApplyResources(this.mnuUpdateFromExcel, "mnuUpdateFromExcel");
            this.mnuUpdateFromExcel.Click += new System.EventHandler(this.mnuUpdateQty_Click);
            // 
            // mnuInsertFromExcel
            // 
            this.mnuInsertFromExcel.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.mnuInsertFromExcel.Name = "mnuInsertFromExcel";
            resources.ApplyResources(this.mnuInsertFromExcel, "mnuInsertFromExcel");
            this.mnuInsertFromExcel.Click += new System.EventHandler(this.mnuInsertFromExcel_Click);
            // 
            // mnuInsertFromExcelAuto
            // 
            this.mnuInsertFromExcelAuto.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.mnuInsertFromExcelAuto.Name = "mnuInsertFromExcelAuto";
            resources.ApplyResources(this.mnuInsertFromExcelAuto, "mnuInsertFromExcelAuto");
            this.mnuInsertFromExcelAuto.Click += new System.EventHandler(this.mnuInsertFromExcelAuto_Click);
            // 
            // menuReports
            // 
            this.menuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRepAccounts,
            this.mnuRepStock,
            this.toolStripSeparator6,
            this.mnuRepTreatsReferrals,
            this.mnuRepUnpaidInvoice,
            this.toolStripSeparator14,
            this.mnuPivots,
            this.mnuProfits,
            this.toolStripSeparator5,
            this.mnuMoreReports});
            this.menuReports.Name = "menuReports";
            resources.ApplyResources(this.menuReports, "menuReports");
            // 
            // mnuRepAccounts
            // 
            this.mnuRepAccounts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRepTrialBalance,
            this.mnuRepProfitByCategory,
            this.toolStripSeparator15,
            this.mnuBalanceSheet,
            this.mnuCashFlowByCategory,
            this.mnuCashFlowByDepartment});
            this.mnuRepAccounts.Image = global::DalnoTec.Properties.Resources.img_All_Accounts;
            this.mnuRepAccounts.Name = "mnuRepAccounts";
            resources.ApplyResources(this.mnuRepAccounts, "mnuRepAccounts");
            // 
            // mnuRepTrialBalance
            // 
            this.mnuRepTrialBalance.Name = "mnuRepTrialBalance";
            resources.ApplyResources(this.mnuRepTrialBalance, "mnuRepTrialBalance");
            this.mnuRepTrialBalance.Click += new System.EventHandler(this.mnuRepTrialBalance_Click);
            // 
            // mnuRepProfitByCategory
            // 
            this.mnuRepProfitByCategory.Name = "mnuRepProfitByCategory";
            resources.ApplyResources(this.mnuRepProfitByCategory, "mnuRepProfitByCategory");
            this.mnuRepProfitByCategory.Click += new System.EventHandler(this.MnuRepProfitByCategory_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // mnuBalanceSheet
            // 
            this.mnuBalanceSheet.Name = "mnuBalanceSheet";
            resources.ApplyResources(this.mnuBalanceSheet, "mnuBalanceSheet");
            this.mnuBalanceSheet.Click += new System.EventHandler(this.MnuBalanceSheet_Click);
            // 
            // mnuCashFlowByCategory
            // 
            this.mnuCashFlowByCategory.Name = "mnuCashFlowByCategory";
            resources.ApplyResources(this.mnuCashFlowByCategory, "mnuCashFlowByCategory");
            this.mnuCashFlowByCategory.Click += new System.EventHandler(this.MnuCashFlowByCategory_Click);
            // 
            // mnuCashFlowByDepartment
            // 
            this.mnuCashFlowByDepartment.Name = "mnuCashFlowByDepartment";
            resources.ApplyResources(this.mnuCashFlowByDepartment, "mnuCashFlowByDepartment");
            this.mnuCashFlowByDepartment.Click += new System.EventHandler(this.MnuCashFlowByDepartment_Click);
            // 
            // mnuRepStock
            // 
            this.mnuRepStock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRepItems,
            this.mnuRepStockPrices,
            this.mnuRepSalesProfit});
            this.mnuRepStock.Image = global::DalnoTec.Properties.Resources.img_Item;
            this.mnuRepStock.Name = "mnuRepStock";
            resources.ApplyResources(this.mnuRepStock, "mnuRepStock");
            // 
            // mnuRepItems
            // 
            this.mnuRepItems.Name = "mnuRepItems";
            resources.ApplyResources(this.mnuRepItems, "mnuRepItems");
            this.mnuRepItems.Click += new System.EventHandler(this.mnuRepItemTranx_Click);
            // 
            // mnuRepStockPrices
            // 
            this.mnuRepStockPrices.Name = "mnuRepStockPrices";
            resources.ApplyResources(this.mnuRepStockPrices, "mnuRepStockPrices");
            this.mnuRepStockPrices.Click += new System.EventHandler(this.mnuRepStockPrices_Click);
            // 
            // mnuRepSalesProfit
            // 
            this.mnuRepSalesProfit.Name = "mnuRepSalesProfit";
            resources.ApplyResources(this.mnuRepSalesProfit, "mnuRepSalesProfit");
            this.mnuRepSalesProfit.Click += new System.EventHandler(this.mnuRepSalesProfit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // mnuRepTreatsReferrals
            // 
            this.mnuRepTreatsReferrals.Image = global::DalnoTec.Properties.Resources.img_Activate;
            this.mnuRepTreatsReferrals.Name = "mnuRepTreatsReferrals";
            resources.ApplyResources(this.mnuRepTreatsReferrals, "mnuRepTreatsReferrals");
            this.mnuRepTreatsReferrals.Click += new System.EventHandler(this.MnuRepTreatsReferrals_Click);
            // 
            // mnuRepUnpaidInvoice
            // 
            this.mnuRepUnpaidInvoice.Image = global::DalnoTec.Properties.Resources.reportss;
            this.mnuRepUnpaidInvoice.Name = "mnuRepUnpaidInvoice";
            resources.ApplyResources(this.mnuRepUnpaidInvoice, "mnuRepUnpaidInvoice");
            this.mnuRepUnpaidInvoice.Click += new System.EventHandler(this.mnuUnpaidInvoice_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // mnuPivots
            // 
            this.mnuPivots.Image = global::DalnoTec.Properties.Resources.img_Transactions;
            this.mnuPivots.Name = "mnuPivots";
            resources.ApplyResources(this.mnuPivots, "mnuPivots");
            this.mnuPivots.Click += new System.EventHandler(this.mnuPSales_Click);
            // 
            // mnuProfits
            // 
            this.mnuProfits.Image = global::DalnoTec.Properties.Resources.img_Currency;
            this.mnuProfits.Name = "mnuProfits";
            resources.ApplyResources(this.mnuProfits, "mnuProfits");
            this.mnuProfits.Click += new System.EventHandler(this.mnuRepProfitLoss_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // mnuMoreReports
            // 
            this.mnuMoreReports.Image = global::DalnoTec.Properties.Resources.img_Cascade;
            this.mnuMoreReports.Name = "mnuMoreReports";
            resources.ApplyResources(this.mnuMoreReports, "mnuMoreReports");
            this.mnuMoreReports.Click += new System.EventHandler(this.mnuMoreReports_Click);
            // 
            // menuWindows
            // 
            this.menuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseAll});
            this.menuWindows.Name = "menuWindows";
            resources.ApplyResources(this.menuWindows, "menuWindows");
            // 
            // mnuCloseAll
            // 
            this.mnuCloseAll.Image = global::DalnoTec.Properties.Resources.cancel;
            this.mnuCloseAll.Name = "mnuCloseAll";
            resources.ApplyResources(this.mnuCloseAll, "mnuCloseAll");
            this.mnuCloseAll.Click += new System.EventHandler(this.mnuCloseAll_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebsite,
            this.mnuCheckUpdates,
            this.mnuRegistration,
            this.toolStripSeparator17,
            this.mnuMaintenance,
            this.mnuChangeGroup,
            this.mnuOpenYear,
            this.tlStrip18,
            this.mnuLanguage,
            this.mnuAbout,
            this.toolStripSeparator7,
            this.mnuSendErrors});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // mnuWebsite
            // 
            this.mnuWebsite.Image = global::DalnoTec.Properties.Resources.img_Help;
            this.mnuWebsite.Name = "mnuWebsite";
            resources.ApplyResources(this.mnuWebsite, "mnuWebsite");
            this.mnuWebsite.Click += new System.EventHandler(this.mnuWebsite_Click);
            // 
            // mnuCheckUpdates
            // 
            this.mnuCheckUpdates.Image = global::DalnoTec.Properties.Resources.img_Check_Update;
            this.mnuCheckUpdates.Name = "mnuCheckUpdates";
            resources.ApplyResources(this.mnuCheckUpdates, "mnuCheckUpdates");
            this.mnuCheckUpdates.Click += new System.EventHandler(this.mnuCheckUpdates_Click);
            // 
            // mnuRegistration
            // 
            this.mnuRegistration.Image = global::DalnoTec.Properties.Resources.img_Activate;
            this.mnuRegistration.Name = "mnuRegistration";
            resources.ApplyResources(this.mnuRegistration, "mnuRegistration");
            this.mnuRegistration.Click += new System.EventHandler(this.mnuRegistration_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // mnuMaintenance
            // 
            this.mnuMaintenance.Image = global::DalnoTec.Properties.Resources.img_Maintenance;
            this.mnuMaintenance.Name = "mnuMaintenance";
            resources.ApplyResources(this.mnuMaintenance, "mnuMaintenance");
            this.mnuMaintenance.Click += new System.EventHandler(this.mnuMaintenance_Click);
            // 
            // mnuChangeGroup
            // 
            this.mnuChangeGroup.Image = global::DalnoTec.Properties.Resources.img_Refresh;
            this.mnuChangeGroup.Name = "mnuChangeGroup";
            resources.ApplyResources(this.mnuChangeGroup, "mnuChangeGroup");
            this.mnuChangeGroup.Click += new System.EventHandler(this.mnuChangeGroup_Click);
            // 
            // mnuOpenYear
            // 
            this.mnuOpenYear.Image = global::DalnoTec.Properties.Resources.img_Model;
            this.mnuOpenYear.Name = "mnuOpenYear";
            resources.ApplyResources(this.mnuOpenYear, "mnuOpenYear");
            this.mnuOpenYear.Click += new System.EventHandler(this.MnuOpenYear_Click);
            // 
            // tlStrip18
            // 
            this.tlStrip18.Name = "tlStrip18";
            resources.ApplyResources(this.tlStrip18, "tlStrip18");
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLangEnglish,
            this.mnuLangArabic,
            this.mnuLangFrench,
            this.mnuLangGerman});
            this.mnuLanguage.Image = global::DalnoTec.Properties.Resources.img_Language;
            this.mnuLanguage.Name = "mnuLanguage";
            resources.ApplyResources(this.mnuLanguage, "mnuLanguage");
            // 
            // mnuLangEnglish
            // 
            this.mnuLangEnglish.Image = global::DalnoTec.Properties.Resources.US_flag;
            this.mnuLangEnglish.Name = "mnuLangEnglish";
            resources.ApplyResources(this.mnuLangEnglish, "mnuLangEnglish");
            this.mnuLangEnglish.Click += new System.EventHandler(this.mnuLangEnglish_Click);
            // 
            // mnuLangArabic
            // 
            this.mnuLangArabic.Image = global::DalnoTec.Properties.Resources.Lebanon_Flag;
            this.mnuLangArabic.Name = "mnuLangArabic";
            resources.ApplyResources(this.mnuLangArabic, "mnuLangArabic");
            this.mnuLangArabic.Click += new System.EventHandler(this.mnuLangArabic_Click);
            // 
            // mnuLangFrench
            // 
            this.mnuLangFrench.Image = global::DalnoTec.Properties.Resources.img_Fr_Flag;
            this.mnuLangFrench.Name = "mnuLangFrench";
            resources.ApplyResources(this.mnuLangFrench, "mnuLangFrench");
            this.mnuLangFrench.Click += new System.EventHandler(this.mnuLangFrench_Click);
            // 
            // mnuLangGerman
            // 
            this.mnuLangGerman.Image = global::DalnoTec.Properties.Resources.img_De_Flag;
            this.mnuLangGerman.Name = "mnuLangGerman";
            resources.ApplyResources(this.mnuLangGerman, "mnuLangGerman");
            this.mnuLangGerman.Click += new System.EventHandler(this.mnuLangGerman_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Image = global::DalnoTec.Properties.Resources.img_About;
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // mnuSendErrors
            // 
            this.mnuSendErrors.Image = global::DalnoTec.Properties.Resources.img_Email16;
            this.mnuSendErrors.Name = "mnuSendErrors";
            resources.ApplyResources(this.mnuSendErrors, "mnuSendErrors");
            this.mnuSendErrors.Click += new System.EventHandler(this.mnuSendErrors_Click);
            // 
            // menu
            // 
            this.menu.BackColor = System.Drawing.Color.White;
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuCompany,
            this.menuAccounts,
            this.menuTransactions,
            this.menuWorkers,
            this.menuClients,
            this.menuSuppliers,
            this.menuProducts,
            this.menuTools,
            this.menuReports,
            this.menuWindows,
            this.menuHelp});
            resources.ApplyResources(this.menu, "menu");
            this.menu.MdiWindowListItem = this.menuWindows;
            this.menu.Name = "menu";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackupRestore,
            this.toolStripSeparator4,
            this.mnuChangePassword,
            this.tlStrip2,
            this.mnuExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // mnuBackupRestore
            // 
            this.mnuBackupRestore.Image = global::DalnoTec.Properties.Resources.restore;
            this.mnuBackupRestore.Name = "mnuBackupRestore";
            resources.ApplyResources(this.mnuBackupRestore, "mnuBackupRestore");
            this.mnuBackupRestore.Click += new System.EventHandler(this.MnuBackup_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.Image = global::DalnoTec.Properties.Resources.Password;
            this.mnuChangePassword.Name = "mnuChangePassword";
            resources.ApplyResources(this.mnuChangePassword, "mnuChangePassword");
            this.mnuChangePassword.Click += new System.EventHandler(this.MnuChangePassword_Click);
            // 
            // tlStrip2
            // 
            this.tlStrip2.Name = "tlStrip2";
            resources.ApplyResources(this.tlStrip2, "tlStrip2");
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::DalnoTec.Properties.Resources.img_exit;
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // menuAccounts
            // 
            this.menuAccounts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJournalEntry,
            this.toolStripSeparator16,
            this.mnuReceipt,
            this.mnuPay,
            this.toolStripSeparator12,
            this.mnuUpdateAccountsFromExcel});
            this.menuAccounts.Name = "menuAccounts";
            resources.ApplyResources(this.menuAccounts, "menuAccounts");
            // 
            // mnuJournalEntry
            // 
            this.mnuJournalEntry.Image = global::DalnoTec.Properties.Resources.img_Income;
            this.mnuJournalEntry.Name = "mnuJournalEntry";
            resources.ApplyResources(this.mnuJournalEntry, "mnuJournalEntry");
            this.mnuJournalEntry.Click += new System.EventHandler(this.mnuJournalEntry_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // mnuReceipt
            // 
            this.mnuReceipt.Image = global::DalnoTec.Properties.Resources.coin_add_icon;
            this.mnuReceipt.Name = "mnuReceipt";
            resources.ApplyResources(this.mnuReceipt, "mnuReceipt");
            this.mnuReceipt.Click += new System.EventHandler(this.mnuReceipt_Click);
            // 
            // mnuPay
            // 
            this.mnuPay.Image = global::DalnoTec.Properties.Resources.img_Payment;
            this.mnuPay.Name = "mnuPay";
            resources.ApplyResources(this.mnuPay, "mnuPay");
            this.mnuPay.Click += new System.EventHandler(this.mnuPay_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // mnuUpdateAccountsFromExcel
            // 
            this.mnuUpdateAccountsFromExcel.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.mnuUpdateAccountsFromExcel.Name = "mnuUpdateAccountsFromExcel";
            resources.ApplyResources(this.mnuUpdateAccountsFromExcel, "mnuUpdateAccountsFromExcel");
            this.mnuUpdateAccountsFromExcel.Click += new System.EventHandler(this.mnuUpdateAccountsFromExcel_Click);
            // 
            // menuTransactions
            // 
            this.menuTransactions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddExpense,
            this.mnuAddIncome});
            this.menuTransactions.Name = "menuTransactions";
            resources.ApplyResources(this.menuTransactions, "menuTransactions");
            // 
            // mnuAddExpense
            // 
            this.mnuAddExpense.Image = global::DalnoTec.Properties.Resources.img_Expense;
            this.mnuAddExpense.Name = "mnuAddExpense";
            resources.ApplyResources(this.mnuAddExpense, "mnuAddExpense");
            this.mnuAddExpense.Click += new System.EventHandler(this.mnuExpenses_Click);
            // 
            // mnuAddIncome
            // 
            this.mnuAddIncome.Image = global::DalnoTec.Properties.Resources.img_Income;
            this.mnuAddIncome.Name = "mnuAddIncome";
            resources.ApplyResources(this.mnuAddIncome, "mnuAddIncome");
            this.mnuAddIncome.Click += new System.EventHandler(this.mnuIncomes_Click);
            // 
            // tlHeader
            // 
            this.tlHeader.ImageScalingSize = new System.Drawing.Size(45, 45);
            this.tlHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlHome,
            this.tlAllAccounts,
            this.tlHeadSep1,
            this.tlWorkers,
            this.tlClients,
            this.tlCash,
            this.tlSuppliers,
            this.tlTherapists,
            this.tlIncomes,
            this.tlExpenses,
            this.tlHeadSep2,
            this.tlProducts,
            this.tlHeadSep3,
            this.tlInvoices,
            this.tlVouchers,
            this.tlStatements,
            this.tlJournals,
            this.tlExit,
            this.tlAbout,
            this.tlAppointments});
            resources.ApplyResources(this.tlHeader, "tlHeader");
            this.tlHeader.Name = "tlHeader";
            // 
            // tlHome
            // 
            resources.ApplyResources(this.tlHome, "tlHome");
            this.tlHome.Image = global::DalnoTec.Properties.Resources.img_Home;
            this.tlHome.Name = "tlHome";
            this.tlHome.Click += new System.EventHandler(this.TlHome_Click);
            // 
            // tlAllAccounts
            // 
            resources.ApplyResources(this.tlAllAccounts, "tlAllAccounts");
            this.tlAllAccounts.Image = global::DalnoTec.Properties.Resources.img_All_Accounts;
            this.tlAllAccounts.Name = "tlAllAccounts";
            this.tlAllAccounts.Click += new System.EventHandler(this.TlAllAccounts_Click);
            // 
            // tlHeadSep1
            // 
            this.tlHeadSep1.Name = "tlHeadSep1";
            resources.ApplyResources(this.tlHeadSep1, "tlHeadSep1");
            // 
            // tlWorkers
            // 
            resources.ApplyResources(this.tlWorkers, "tlWorkers");
            this.tlWorkers.Image = global::DalnoTec.Properties.Resources.img_Workers64;
            this.tlWorkers.Name = "tlWorkers";
            this.tlWorkers.Click += new System.EventHandler(this.TlWorkersList_Click);
            // 
            // tlClients
            // 
            resources.ApplyResources(this.tlClients, "tlClients");
            this.tlClients.Image = global::DalnoTec.Properties.Resources.img_Customers;
            this.tlClients.Name = "tlClients";
            this.tlClients.Click += new System.EventHandler(this.TlCustomersList_Click);
            // 
            // tlCash
            // 
            resources.ApplyResources(this.tlCash, "tlCash");
            this.tlCash.Image = global::DalnoTec.Properties.Resources.img_Currency24;
            this.tlCash.Name = "tlCash";
            this.tlCash.Click += new System.EventHandler(this.TlCash_Click);
            // 
            // tlSuppliers
            // 
            resources.ApplyResources(this.tlSuppliers, "tlSuppliers");
            this.tlSuppliers.Image = global::DalnoTec.Properties.Resources.img_Suppliers64;
            this.tlSuppliers.Name = "tlSuppliers";
            this.tlSuppliers.Click += new System.EventHandler(this.TlSuppliersList_Click);
            // 
            // tlTherapists
            // 
            resources.ApplyResources(this.tlTherapists, "tlTherapists");
            this.tlTherapists.Image = global::DalnoTec.Properties.Resources.Doctors_img64;
            this.tlTherapists.Name = "tlTherapists";
            this.tlTherapists.Click += new System.EventHandler(this.TlTherapists_Click);
            // 
            // tlIncomes
            // 
            resources.ApplyResources(this.tlIncomes, "tlIncomes");
            this.tlIncomes.Image = global::DalnoTec.Properties.Resources.img_Income64;
            this.tlIncomes.Name = "tlIncomes";
            this.tlIncomes.Click += new System.EventHandler(this.TlIncomes_Click);
            // 
            // tlExpenses
            // 
            resources.ApplyResources(this.tlExpenses, "tlExpenses");
            this.tlExpenses.Image = global::DalnoTec.Properties.Resources.img_Expense64;
            this.tlExpenses.Name = "tlExpenses";
            this.tlExpenses.Click += new System.EventHandler(this.TlExpenses_Click);
            // 
            // tlHeadSep2
            // 
            this.tlHeadSep2.Name = "tlHeadSep2";
            resources.ApplyResources(this.tlHeadSep2, "tlHeadSep2");
            // 
            // tlProducts
            // 
            resources.ApplyResources(this.tlProducts, "tlProducts");
            this.tlProducts.Image = global::DalnoTec.Properties.Resources.img_Products64;
            this.tlProducts.Name = "tlProducts";
            this.tlProducts.Click += new System.EventHandler(this.TlStockList_Click);
            // 
            // tlHeadSep3
            // 
            this.tlHeadSep3.Name = "tlHeadSep3";
            resources.ApplyResources(this.tlHeadSep3, "tlHeadSep3");
            // 
            // tlInvoices
            // 
            resources.ApplyResources(this.tlInvoices, "tlInvoices");
            this.tlInvoices.Image = global::DalnoTec.Properties.Resources.img_Invoice;
            this.tlInvoices.Name = "tlInvoices";
            this.tlInvoices.Click += new System.EventHandler(this.TlInvoices_Click);
            // 
            // tlVouchers
            // 
            resources.ApplyResources(this.tlVouchers, "tlVouchers");
            this.tlVouchers.Image = global::DalnoTec.Properties.Resources.img_Voucher;
            this.tlVouchers.Name = "tlVouchers";
            this.tlVouchers.Click += new System.EventHandler(this.TlVouchers_Click);
            // 
            // tlStatements
            // 
            resources.ApplyResources(this.tlStatements, "tlStatements");
            this.tlStatements.Image = global::DalnoTec.Properties.Resources.Statement64;
            this.tlStatements.Name = "tlStatements";
            this.tlStatements.Click += new System.EventHandler(this.TlAllJournals_Click);
            // 
            // tlJournals
            // 
            resources.ApplyResources(this.tlJournals, "tlJournals");
            this.tlJournals.Image = global::DalnoTec.Properties.Resources.img_Journals;
            this.tlJournals.Name = "tlJournals";
            this.tlJournals.Click += new System.EventHandler(this.TlJournals_Click);
            // 
            // tlExit
            // 
            this.tlExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tlExit, "tlExit");
            this.tlExit.Image = global::DalnoTec.Properties.Resources.img_exit;
            this.tlExit.Name = "tlExit";
            this.tlExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // tlAbout
            // 
            this.tlAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tlAbout, "tlAbout");
            this.tlAbout.Image = global::DalnoTec.Properties.Resources.img_About;
            this.tlAbout.Name = "tlAbout";
            this.tlAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tlAppointments
            // 
            this.tlAppointments.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tlAppointments, "tlAppointments");
            this.tlAppointments.Image = global::DalnoTec.Properties.Resources.img_Appointment64;
            this.tlAppointments.Name = "tlAppointments";
            this.tlAppointments.Click += new System.EventHandler(this.TlSchedule_Click);
            // 
            // stBottom
            // 
            this.stBottom.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.stBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslUsername,
            this.tslSpace,
            this.tslTrial});
            resources.ApplyResources(this.stBottom, "stBottom");
            this.stBottom.Name = "stBottom";
            // 
            // tslUsername
            // 
            this.tslUsername.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.tslUsername.Name = "tslUsername";
            resources.ApplyResources(this.tslUsername, "tslUsername");
            this.tslUsername.Click += new System.EventHandler(this.TlUsername_Click);
            // 
            // tslSpace
            // 
            this.tslSpace.Name = "tslSpace";
            resources.ApplyResources(this.tslSpace, "tslSpace");
            this.tslSpace.Spring = true;
            // 
            // tslTrial
            // 
            resources.ApplyResources(this.tslTrial, "tslTrial");
            this.tslTrial.ForeColor = System.Drawing.Color.Red;
            this.tslTrial.Name = "tslTrial";
            // 
            // bgwStartup
            // 
            this.bgwStartup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwStartup_DoWork);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // mnuBirthdays
            // 
            this.mnuBirthdays.Image = global::DalnoTec.Properties.Resources.img_Alert;
            this.mnuBirthdays.Name = "mnuBirthdays";
            resources.ApplyResources(this.mnuBirthdays, "mnuBirthdays");
            this.mnuBirthdays.Click += new System.EventHandler(this.MnuBirthdays_Click);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.stBottom);
            this.Controls.Add(this.tlHeader);
            this.Controls.Add(this.menu);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.tlHeader.ResumeLayout(false);
            this.tlHeader.PerformLayout();
            this.stBottom.ResumeLayout(false);
            this.stBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.ToolStripMenuItem menuCompany;
        private System.Windows.Forms.ToolStripMenuItem mnuManageUsers;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuCategories;
        private System.Windows.Forms.ToolStripMenuItem mnuCurrencies;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuCalculator;
        private System.Windows.Forms.ToolStripMenuItem menuWorkers;
        private System.Windows.Forms.ToolStripMenuItem mnuAddWorker;
        private System.Windows.Forms.ToolStripSeparator tlStrip8;
        private System.Windows.Forms.ToolStripMenuItem mnuPayWorker;
        private System.Windows.Forms.ToolStripMenuItem menuClients;
        private System.Windows.Forms.ToolStripMenuItem mnuAddClient;
        private System.Windows.Forms.ToolStripSeparator tlStrip9;
        private System.Windows.Forms.ToolStripMenuItem mnuSalesInvoice;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnSales;
        private System.Windows.Forms.ToolStripSeparator tlStrip10;
        private System.Windows.Forms.ToolStripMenuItem mnuReceiptCustomer;
        private System.Windows.Forms.ToolStripMenuItem menuSuppliers;
        private System.Windows.Forms.ToolStripMenuItem mnuAddSupplier;
        private System.Windows.Forms.ToolStripSeparator tlStrip11;
        private System.Windows.Forms.ToolStripMenuItem mnuPurchaseInvoice;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnPurchase;
        private System.Windows.Forms.ToolStripSeparator tlStrip12;
        private System.Windows.Forms.ToolStripMenuItem mnuPaySupplier;
        private System.Windows.Forms.ToolStripMenuItem menuProducts;
        private System.Windows.Forms.ToolStripMenuItem mnuAddProduct;
        private System.Windows.Forms.ToolStripSeparator tlStrip13;
        private System.Windows.Forms.ToolStripMenuItem mnuAdjustIn;
        private System.Windows.Forms.ToolStripMenuItem mnuAdjustOut;
        private System.Windows.Forms.ToolStripMenuItem menuReports;
        private System.Windows.Forms.ToolStripMenuItem menuWindows;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsite;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdates;
        private System.Windows.Forms.ToolStripMenuItem mnuRegistration;
        private System.Windows.Forms.ToolStripSeparator tlStrip18;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuLangEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnuLangArabic;
        private System.Windows.Forms.ToolStripMenuItem mnuLangFrench;
        private System.Windows.Forms.ToolStripMenuItem mnuLangGerman;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStrip tlHeader;
        private System.Windows.Forms.ToolStripMenuItem menuTransactions;
        private System.Windows.Forms.ToolStripButton tlWorkers;
        private System.Windows.Forms.ToolStripButton tlClients;
        private System.Windows.Forms.ToolStripButton tlSuppliers;
        private System.Windows.Forms.ToolStripButton tlProducts;
        private System.Windows.Forms.ToolStripButton tlInvoices;
        private System.Windows.Forms.ToolStripButton tlVouchers;
        private System.Windows.Forms.ToolStripSeparator tlHeadSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoteViewer;
        private System.Windows.Forms.ToolStripMenuItem mnuMaintenance;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuSendErrors;
        private System.Windows.Forms.ToolStripMenuItem menuAccounts;
        private System.Windows.Forms.ToolStripMenuItem mnuJournalEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuAddExpense;
        private System.Windows.Forms.ToolStripMenuItem mnuAddIncome;
        private System.Windows.Forms.ToolStripSeparator tlCompanySep1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.StatusStrip stBottom;
        private System.Windows.Forms.ToolStripStatusLabel tslUsername;
        private System.Windows.Forms.ToolStripStatusLabel tslSpace;
        private System.Windows.Forms.ToolStripStatusLabel tslTrial;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuTransactions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuReceipt;
        private System.Windows.Forms.ToolStripMenuItem mnuPay;
        private System.Windows.Forms.ToolStripMenuItem mnuSalesOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuPurchaseOrder;
        private System.ComponentModel.BackgroundWorker bgwStartup;
        private System.Windows.Forms.ToolStripMenuItem mnuPrivilegesList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem tlSendEmail;
        private System.Windows.Forms.ToolStripMenuItem mnuStyles;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripButton tlHome;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintWifi;
        private System.Windows.Forms.ToolStripMenuItem mnuRepUnpaidInvoice;
        private System.Windows.Forms.ToolStripMenuItem mnuRepAccounts;
        private System.Windows.Forms.ToolStripMenuItem mnuRepTrialBalance;
        private System.Windows.Forms.ToolStripMenuItem mnuRepStock;
        private System.Windows.Forms.ToolStripMenuItem mnuRepItems;
        private System.Windows.Forms.ToolStripMenuItem mnuRepStockPrices;
        private System.Windows.Forms.ToolStripMenuItem mnuRepSalesProfit;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuBackupRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
        private System.Windows.Forms.ToolStripSeparator tlStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuTranslation;
        private System.Windows.Forms.ToolStripMenuItem mnuPivots;
        private System.Windows.Forms.ToolStripMenuItem mnuDepartments;
        private System.Windows.Forms.ToolStripMenuItem mnuOpeningQty;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertFromExcelAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateAccountsFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton tlIncomes;
        private System.Windows.Forms.ToolStripButton tlExpenses;
        private System.Windows.Forms.ToolStripSeparator tlHeadSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuProfits;
        private System.Windows.Forms.ToolStripButton tlAppointments;
        private System.Windows.Forms.ToolStripMenuItem mnuContacts;
        private System.Windows.Forms.ToolStripButton tlJournals;
        private System.Windows.Forms.ToolStripMenuItem mnuRepTreatsReferrals;
        private System.Windows.Forms.ToolStripButton tlTherapists;
        private System.Windows.Forms.ToolStripButton tlAllAccounts;
        private System.Windows.Forms.ToolStripSeparator tlHeadSep1;
        private System.Windows.Forms.ToolStripButton tlStatements;
        private System.Windows.Forms.ToolStripButton tlExit;
        private System.Windows.Forms.ToolStripButton tlAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuDefaults;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuMoreReports;
        private System.Windows.Forms.ToolStripButton tlCash;
        private System.Windows.Forms.ToolStripMenuItem mnuRepProfitByCategory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuBalanceSheet;
        private System.Windows.Forms.ToolStripMenuItem mnuCashFlowByCategory;
        private System.Windows.Forms.ToolStripMenuItem mnuCashFlowByDepartment;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenYear;
        private System.Windows.Forms.ToolStripMenuItem mnuBirthdays;
    }
}
