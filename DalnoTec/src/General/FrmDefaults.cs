/*
 * Lets the user pick the default accounts for cash, sales, purchase, expense, income, stock, sales
 * VAT and purchase VAT, plus a VAT type, and stores them in the first options row. The constructor
 * opens one Entities context and loads that row. Load fills each drop-down from the accounts table
 * and preselects the stored ids. Save writes the selections back through the same context,
 * publishes the row to MyInformation.Options and closes the form. Ctrl+S triggers the same save.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

#endregion

namespace DalnoTec.General
{
    public partial class FrmDefaults : Office2010Form
    {
        /// <summary>
        /// One context serves the whole form, so the option row it tracks is the one that
        /// SaveChanges persists.
        /// </summary>
        private readonly Entities _ctx;
        private readonly option _option;

        public FrmDefaults()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            _ctx = new Entities();
            // FirstOrDefault takes the first options row returned, or null when the table is
            // empty.
            _option = _ctx.options.FirstOrDefault();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue holds the account's AID because Load sets each ValueMember to
                // "AID".
                _option.CashID = CodeTecNumbers.GetIntegerNumber(cbxCash.SelectedValue);
                _option.SalesID = CodeTecNumbers.GetIntegerNumber(cbxSales.SelectedValue);
                _option.PurchasesID = CodeTecNumbers.GetIntegerNumber(cbxPurchase.SelectedValue);
                _option.ExpensesID = CodeTecNumbers.GetIntegerNumber(cbxExpense.SelectedValue);
                _option.IncomeID = CodeTecNumbers.GetIntegerNumber(cbxIncome.SelectedValue);
                _option.StockID = CodeTecNumbers.GetIntegerNumber(cbxStock.SelectedValue);
                _option.SalesVatID = CodeTecNumbers.GetIntegerNumber(cbxSalesVat.SelectedValue);
                _option.PurchaseVatID = CodeTecNumbers.GetIntegerNumber(cbxPurchaseVat.SelectedValue);
                // The VAT type is stored as the shown text, which is one of the two items added in
                // Load.
                _option.VatType = cbxVatType.Text;
                _ctx.SaveChanges();
                // Hands the saved row to MyInformation.Options so code reading it afterwards sees
                // the new defaults.
                MyInformation.Options = _option;
                Close();
            }
            catch (Exception ex)
            {
                // The error is shown and logged, and the form stays open so the user can try
                // again.
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void FrmDefaults_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this fires even while a combo box has focus.
            if (e.Control && e.KeyCode == Keys.S) 
                BtnSave_Click(sender, e);
        }

        private void FrmDefaults_Load(object sender, EventArgs e)
        {
            try
            {

                cbxVatType.Items.Add(MyTypes.VatType.VatIncluded);
                cbxVatType.Items.Add(MyTypes.VatType.VatExcluded);

                // Accounts whose TID text starts with 401 or 411 are left out; the rest are loaded
                // once and then split per combo box by exact TID.
                var accs = _ctx.accounts.Where(s => !s.TID.ToString().StartsWith("401") &&
                                                    !s.TID.ToString().StartsWith("411")).ToList();
                cbxCash.DataSource = accs.Where(s=>s.TID == (int)MyTypes.TypeAccount.Cash).ToList();
                cbxCash.DisplayMember = "Name";
                cbxCash.ValueMember = "AID";
                cbxSales.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Sales).ToList();
                cbxSales.DisplayMember = "Name";
                cbxSales.ValueMember = "AID";
                cbxPurchase.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Purchase).ToList();
                cbxPurchase.DisplayMember = "Name";
                cbxPurchase.ValueMember = "AID";
                cbxExpense.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Expense).ToList();
                cbxExpense.DisplayMember = "Name";
                cbxExpense.ValueMember = "AID";
                cbxIncome.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Income).ToList();
                cbxIncome.DisplayMember = "Name";
                cbxIncome.ValueMember = "AID";
                cbxStock.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Stock).ToList();
                cbxStock.DisplayMember = "Name";
                cbxStock.ValueMember = "AID";
                cbxSalesVat.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Vat).ToList();
                cbxSalesVat.DisplayMember = "Name";
                cbxSalesVat.ValueMember = "AID";
                // Both VAT boxes get their own ToList copy, because two combo boxes bound to the
                // same list instance share one CurrencyManager and would change selection
                // together.
                cbxPurchaseVat.DataSource = accs.Where(s => s.TID == (int)MyTypes.TypeAccount.Vat).ToList();
                cbxPurchaseVat.DisplayMember = "Name";
                cbxPurchaseVat.ValueMember = "AID";

                // Selections are applied only after every DataSource is bound, since SelectedValue
                // is matched against AID.
                cbxCash.SelectedValue = _option.CashID;
                cbxSales.SelectedValue = _option.SalesID;
                cbxPurchase.SelectedValue = _option.PurchasesID;
                cbxExpense.SelectedValue = _option.ExpensesID;
                cbxIncome.SelectedValue = _option.IncomeID;
                cbxStock.SelectedValue = _option.StockID;
                cbxSalesVat.SelectedValue = _option.SalesVatID;
                cbxPurchaseVat.SelectedValue = _option.PurchaseVatID;
                // On a DropDownList, setting Text selects the item with that text if one exists.
                cbxVatType.Text = _option.VatType;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }
    }
}
