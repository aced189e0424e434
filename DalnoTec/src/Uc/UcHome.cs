/*
 * Home screen control that shows today's date above a grid of shortcut buttons. Each button's
 * click handler forwards the same sender and event arguments to a handler on the main form passed
 * to the constructor. On load, each of the ten buttons is passed to MyFunctions.SetVisibility
 * together with one privilege flag.
 */
using DalnoTec.Tools;
using System;
using System.Windows.Forms;

namespace DalnoTec.Uc
{
    public partial class UcHome : UserControl
    {
        /// <summary>
        /// The main form that receives every forwarded click; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly FrmMain _mainForm;
        public UcHome(FrmMain mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
            // The date is set only here, in the current culture's long format, so a control left
            // open past midnight still shows the earlier day.
            lblDate.Text = DateTime.Today.ToLongDateString();
        }

        private void BtnAppointments_Click(object sender, EventArgs e)
        {
            // The sender passed on is this control's button, not a control owned by the main form.
            _mainForm.TlSchedule_Click(sender, e);
        }

        private void BtnCustomers_Click(object sender, EventArgs e)
        {
            _mainForm.TlCustomersList_Click(sender, e);
        }

        private void BtnExpenses_Click(object sender, EventArgs e)
        {
            _mainForm.TlExpenses_Click(sender, e);
        }

        private void BtnIncomes_Click(object sender, EventArgs e)
        {
            _mainForm.TlIncomes_Click(sender, e);
        }

        private void BtnInformation_Click(object sender, EventArgs e)
        {
            _mainForm.MnuSettings_Click(sender, e);
        }

        private void BtnProducts_Click(object sender, EventArgs e)
        {
            _mainForm.TlStockList_Click(sender, e);
        }

        private void BtnSuppliers_Click(object sender, EventArgs e)
        {
            _mainForm.TlSuppliersList_Click(sender, e);
        }

        private void BtnUsers_Click(object sender, EventArgs e)
        {
            _mainForm.MnuManageUsers_Click(sender, e);
        }

        private void BtnWorkers_Click(object sender, EventArgs e)
        {
            _mainForm.TlWorkersList_Click(sender, e);
        }

        private void UcHome_Load(object sender, EventArgs e)
        {
            // These checks run on Load, after the constructor, so any privilege changes made after
            // the control loads do not affect these buttons.
            MyFunctions.SetVisibility(btnClients, MyPrivileges.P1Account.ClientView);
            MyFunctions.SetVisibility(btnSuppliers, MyPrivileges.P1Account.SupplierView);
            MyFunctions.SetVisibility(btnWorkers, MyPrivileges.P1Account.WorkerView);
            MyFunctions.SetVisibility(btnIncomes, MyPrivileges.P1Account.IncomeView);
            MyFunctions.SetVisibility(btnExpenses, MyPrivileges.P1Account.ExpenseView);
            MyFunctions.SetVisibility(btnAppointments, MyPrivileges.P7Other.Schedules);
            MyFunctions.SetVisibility(btnProducts, MyPrivileges.P4Stock.View);
            MyFunctions.SetVisibility(btnTreatment, MyPrivileges.P2Invoice.Sales);
            MyFunctions.SetVisibility(btnInformation, MyPrivileges.P7Other.Settings);
            MyFunctions.SetVisibility(btnUsers, MyPrivileges.P6User.View);
        }

		private void BtnTreatment_Click(object sender, EventArgs e)
		{
			// btnTreatment is checked against the sales-invoice privilege and forwards to the main
			// form's sales invoice handler.
			_mainForm.mnuC_SalesInvoice_Click(sender, e);
		}
	}
}
