/*
 * Creates and edits one invoice for a fixed first account: its grid lines, totals, currency rates,
 * an optional doctor share and VAT, and on save the journal, posting lines, item rows, stock
 * quantities and account balances. One Entities context, _ctx, lives as long as the form and
 * tracks every entity it changes, so a single SaveChanges inside a database transaction writes
 * them together. Load chooses insert or update and prepares _invoice, _journal and _items; Shown
 * fills the controls and then sets _isShown. Grid edits live in _listViewItems, RecordSum derives
 * every total from them, and btnSave_Click undoes the last save's posting before posting the new
 * one.
 */
using GemBox.Spreadsheet;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Choose;
using DalnoTec.Data;
using DalnoTec.Others;
using DalnoTec.Properties;
using DalnoTec.Tools;

namespace DalnoTec.Manage
{
	/// <summary>
	/// State is kept in current and old pairs: _account2 and _account2Old, _doctor and _doctorOld,
	/// _vat and _vatOld, plus _oldValue and _oldOtherExpense. The old side describes what the last
	/// committed save posted, so btnSave_Click can subtract it before adding the new amounts, even
	/// when the user has picked another account since. _items holds the invoice's stored item rows
	/// and _listViewItems the editable grid rows; only ConvertToView and the save connect the two.
	/// </summary>
	public class FrmManageInvoice : Syncfusion.Windows.Forms.Office2010Form
	{
		//Check if it came from a schedule item
		public schedule Schedule;
		//Record the old value
		private account _account2Old;
		//Inializing the entities
		private readonly Entities _ctx;
		//Header account
		private readonly type_tranx _tranx;
		//Transaction id
		private readonly int _tranxId;
		//Custom account 1
		private account _account1;
		//Custom account 2
		private account _account2;
		//Doctor-Therapist
		private account _doctor;
		//Old Doctor-Therapist
		private account _doctorOld;
		//Vat
		private account _vat;
		//old vat
		private account _vatOld;
		//Doctor-Therapist list
		private List<account> _doctorsList;
		//Vat list
		private List<account> _vatList;
		//Invoice
		private invoice _invoice;
		//Is shown?
		private bool _isShown;
		//List of items
		private List<item> _items;
		//The Journal
		private journal _journal;
		//The viewItems list
		private List<view_items> _listViewItems;
		//Old value of invoice
		private double _oldValue;
		//Custom account 1
		private saccount _sAccount1;
		//Custom account 2
		private saccount _sAccount2;
		//Doctor-Therapist account
		private saccount _sAccountDoctor;
		//Vat account
		private saccount _sAccountVat;
		//State of the form
		private MyTypes.State _state;
		//Transnumber
		private string _tranxNb;
		//have a vat
		private readonly bool _vatIncluded;
		/// <summary>
		/// Others amount of the last loaded or saved invoice. For types 1 and 2 with a doctor, the
		/// save adds it back to the doctor's old share when reversing, so it must match what that
		/// save posted.
		/// </summary>
		private double _oldOtherExpense;

		//Constructor
		/// <summary>
		///     Constructor
		/// </summary>
		/// <param name="state">State Type</param>
		/// <param name="tranxId">Transaction ID</param>
		/// <param name="aid">Account 1 ID</param>
		/// <param name="aaid">Account 2 ID</param>
		/// <param name="tranxNb">Transaction Number</param>
		public FrmManageInvoice(MyTypes.State state, int tranxId, int aid, int aaid, string tranxNb = "")
		{
			InitializeComponent();
			MyStyles.Office2010FormStyle(this, true, false, true);
			_state = state;
			_tranxId = tranxId;
			_tranxNb = tranxNb;
			// One context for the form's whole life: the accounts, stock, invoice, journal and
			// lines read through it are the same tracked objects that the save changes and writes.
			_ctx = new Entities();
			// All stock rows are loaded into _ctx.stocks.Local up front; bdgFind_Click,
			// UpdateStock and the repricing button search Local only, so an item missing there is
			// not found.
			_ctx.stocks.Load();
			_account1 = _ctx.accounts.FirstOrDefault(s => s.AID == aid);
			_account2 = _ctx.accounts.FirstOrDefault(s => s.AID == aaid);
			// Queried separately, but the context returns its tracked instance for a key it
			// already holds, so this is the same object as _account2. Until the user picks another
			// account in cbxAccount2, the save's reversal and new posting land on one account.
			_account2Old = _ctx.accounts.FirstOrDefault(s => s.AID == aaid);
			_tranx = _ctx.type_tranx.FirstOrDefault(s => s.TranxID == _tranxId);
			if (_tranx == null)
				Close();
			if (MyInformation.SettingsOptions.CloseInvoiceByEscape)
				CancelButton = btnClose;
			// With cost editing switched off in the settings, the cost column becomes read-only
			// and grey; a new line still takes its cost from the stock's Cost_Price.
			if (!MyInformation.SettingsOptions.InvoiceCostEditable)
			{
				dataGridView1.Columns[costLCDataGridViewTextBoxColumn.Index].ReadOnly = true;
				dataGridView1.Columns[costLCDataGridViewTextBoxColumn.Index].DefaultCellStyle.BackColor = Color.LightGray;
			}
			// Fixed for the form's life; RecordSum uses it to decide whether a line's Total
			// already contains VAT or VAT is added on top.
			_vatIncluded = MyInformation.Options.VatType == MyTypes.VatType.VatIncluded;
		}

		//Convert Items to view_Item
		private void ConvertToView()
		{
			// Appends one grid row per stored item row and never clears _listViewItems first, so
			// callers create a fresh list when they want a replacement, while the import keeps
			// appending. A null _items adds nothing. Description, IsService and InStock are read
			// through the row's stock navigation.
			try
			{
				_items?.ForEach(s =>
				{
					view_items myItem = new view_items
					{
						Item = s.Item1,
						Description = s.stock.Description,
						Qty = s.Qty,
						CostLC = s.CostLC,
						UnitPrice = s.UnitPrice,
						Subtotal = s.Subtotal,
						DiscountPerc = s.DiscountPerc,
						Total = s.Total,
						IsService = s.stock.IsService,
						InStock = s.stock.Qty,
						Notes = s.Notes,
						VatPerc = s.VatPerc,
						VatAmount = s.VatAmount,
						NovTotal = s.NovTotal
					};
					// Subtotal, Total, VatAmount and NovTotal copied here are recomputed from Qty,
					// UnitPrice, DiscountPerc and VatPerc the next time RecordSum runs, so the
					// stored VatAmount, which holds the VAT alone, is shown only until then.
					_listViewItems.Add(myItem);
				});
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Accept only digits and dot
		private void DigitWithDot_KeyPress(object sender, KeyPressEventArgs e)
		{
			CodeTecNumbers.SetOnlyDigitWithDot(sender, e);
		}
		//Handle item selected from window item selection
		private void FrmChooseStock(object sender, MyEvents.ChooseStockEventArgs e)
		{
			// Raised by the chooser while its dialog is still open; a cancelled choice or a
			// missing item changes nothing. RecordAdd itself skips items already in the grid and
			// refreshes the totals.
			if (!e.ItemChosenSuccess) return;
			if (e.Item == null) return;
			RecordAdd(e.Item);
			dataGridView1.Focus();
			RecordSum();
		}
		//Get rate1 and rate 2
		//rate is unit currency to pool currency
		//rate 2 is pool currency to local currency
		private Dictionary<double, double> GetRate1And2(int curId)
		{
			// Returns both rates as one dictionary entry, rate as the key and rate2 as the value,
			// which callers read back with First(). rate starts from the catalogue rate of curId
			// and rate2 from Currencies[1]; each is replaced by its text box only when that text
			// parses above 0. Example: catalogue 1.1 with txtRate1 "1.25" gives 1.25, while
			// txtRate2 "0" keeps Currencies[1].Rate.
			Dictionary<double, double> dic = new Dictionary<double, double>();
			// First throws InvalidOperationException when curId is missing from
			// MyInformation.Currencies.
			double rate = MyInformation.Currencies.First(t => t.ID == curId).Rate;
			if (!string.IsNullOrEmpty(txtRate1.Text))
			{
				double rate1 = txtRate1.Text.GetDoubleNumber();
				if (rate1 > 0)
					rate = rate1;
			}
			double rate2 = MyInformation.Currencies[1].Rate;
			if (!string.IsNullOrEmpty(txtRate2.Text))
			{
				double userRate2 = txtRate2.Text.GetDoubleNumber();
				if (userRate2 > 0)
					rate2 = userRate2;
			}
			dic.Add(rate, rate2);
			return dic;
		}
		//Add item to grid
		private void RecordAdd(stock item)
		{
			try
			{
				// A stock item already in the grid is not added again and its quantity is not
				// raised; the method returns without touching the grid.
				if (_listViewItems.Any(s => s.Item.Equals(item.Item))) return;
				view_items myItem = new view_items
				{
					Item = item.Item,
					Qty = 1,
					CostLC = item.Cost_Price,
					Description = item.Description,
					InStock = item.Qty,
					IsService = item.IsService,
					VatPerc = item.VatPerc
				};
				// Types 1, 2 and 12 price a new line at Sale_Price with the stock's discount;
				// every other type uses Cost_Price and leaves the discount at the view row's
				// default.
				if (_tranxId == 1 || _tranxId == 2 || _tranxId == 12)
				{
					myItem.UnitPrice = item.Sale_Price;
					myItem.DiscountPerc = item.DiscountPerc;
				}
				else
				{
					myItem.UnitPrice = item.Cost_Price;
				}
				_listViewItems.Add(myItem);
				// A List<T> raises no change notifications, so the binding source is reassigned
				// and reset for the grid to show the new row; RecordSum then recomputes that line
				// and the totals.
				viewitemsBindingSource.DataSource = _listViewItems;
				viewitemsBindingSource.ResetBindings(false);
				RecordSum();
				bdgItem.Clear();
				bdgItem.Focus();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Shows frmChoose item window
		private void RecordChoose()
		{
			try
			{
				// The chooser runs modally with the typed text as its search; a pick reaches
				// FrmChooseStock during ShowDialog, so the row is already in the grid when the
				// dialog returns.
				FrmChooseItem frm = new FrmChooseItem(false);
				frm.ChooseStock += FrmChooseStock;
				frm.txtSearch.Text = bdgItem.Text;
				frm.ShowDialog();
				// Brings stock rows not yet tracked into _ctx.stocks.Local, so items added while
				// the dialog was open can afterwards be found by code.
				_ctx.stocks.Load();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Calculate totals and change local total
		private double RecordSum()
		{
			try
			{
				// Validate and EndEdit push a cell still in edit into its view_items row; without
				// them the sum would use the value from before the edit.
				Validate();
				dataGridView1.EndEdit();

				// total Qty
				double allQty = 0;
				double allTotal = 0;
				double allVat = 0;
				// Per line, Subtotal = Qty * UnitPrice and Total is that subtotal passed through
				// SetDiscount with the line's DiscountPerc. allTotal adds up the line Totals, so
				// it contains the VAT in included mode and excludes it otherwise.
				_listViewItems.ForEach(s =>
				{
					allQty += s.Qty;
					double subTotal = s.Qty * s.UnitPrice;
					double total = subTotal.SetDiscount(s.DiscountPerc);
					allTotal += total;
					s.Subtotal = subTotal;
					s.Total = total;
					// Included: VatAmount holds the line total with VAT and NovTotal the net, e.g.
					// Total 110 at 10% gives NovTotal 100 and VAT 10. Excluded: NovTotal is the
					// Total and VatAmount adds VAT, e.g. Total 100 at 10% gives VatAmount 110 and
					// VAT 10. In both modes VatAmount - NovTotal is the VAT that the save stores.
					if (_vatIncluded)
					{
						s.VatAmount = total;
						s.NovTotal = total / (1 + s.VatPerc / 100);
						allVat += total - total / (1 + s.VatPerc / 100);
					}
					else
					{
						s.VatAmount = total * (1 + s.VatPerc / 100);
						s.NovTotal = total;
						allVat += s.VatAmount - total;
					}
				});
				txtAllQty.DoubleValue = allQty;
				//If vat included the total is the sum of income from sales
				txtGross.DecimalValue = _vatIncluded ? (decimal)(allTotal - allVat) : (decimal)allTotal;
				txtVat.DecimalValue = (decimal)allVat;
				//curr total
				double totalCurr = allTotal + ((double)((_vatIncluded ? 0 : txtVat.DecimalValue) + txtOthers.DecimalValue - txtDiscount.DecimalValue));
				txtTotal.DecimalValue = (decimal)totalCurr;
				//local total
				int curId = cbxCurr.SelectedValue.GetIntegerNumber();
				Dictionary<double, double> dic = GetRate1And2(curId);
				double rate = dic.First().Key;
				double rate2 = dic.First().Value;

				// Currency ID 1 also divides by rate2, while any other currency multiplies by rate
				// alone, both rounded to 3 decimals. Example: 112 at rate 2 and rate2 4 under ID 1
				// gives 56; under another ID at rate 3 it gives 336.
				double totalLocal = Math.Round(totalCurr * rate / rate2, 3);
				if (curId != 1)
					totalLocal = Math.Round(totalCurr * rate, 3);

				// The converted total is labelled with the name of Currencies[0] for any currency
				// other than ID 1 and with Currencies[1] for ID 1. The method returns the
				// unconverted invoice-currency total, or 0 after logging an exception.
				lblTotalCurr2.Text = totalLocal.SetCommas(2) + @" " + MyInformation.Currencies[curId != 1 ? 0 : 1].Name;

				dataGridView1.EndEdit();
				dataGridView1.Refresh();
				return totalCurr;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
				return 0;
			}
		}
		//Update stock
		private void UpdateStock(string item, double qty, double unitPrice, double rate)
		{
			try
			{
				// First throws when the item is not in _ctx.stocks.Local; the catch below logs it,
				// so the save loop that calls this goes on without that stock change.
				stock stock = _ctx.stocks.Local.First(s => s.Item == item);
				// Type 3 sets the stock's cost to unit price times rate, e.g. 10 at rate 1.5 gives
				// 15; this runs before the service check, so services get it too.
				if (_tranxId == 3)
				{
					double costLocal = unitPrice * rate;
					stock.Cost_Price = costLocal;
				}
				// Services, meaning IsService not 0, keep their quantity.
				if (stock.IsService != 0) return;
				// Types 2, 3, 6 and 7 add the quantity and types 1, 4 and 5 subtract it; every
				// other type leaves it. The reversal in btnSave_Click reads CrQty for types 1, 4,
				// 5 and 12 and DrQty for the rest, so these groups must stay in step with
				// isDebitTranx there.
				switch (_tranxId)
				{
					case 2:
					case 3:
					case 6:
					case 7:
						stock.Qty += qty;
						break;
					case 1:
					case 4:
					case 5:
						stock.Qty -= qty;
						break;
				}
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}

		//Transaction event handlers///////////////////////////////////////////////////
		//Show item selection window
		private void bdgAdd_Click(object sender, EventArgs e)
		{
			RecordChoose();
		}
		//Add or show item window
		private void bdgFind_Click(object sender, EventArgs e)
		{
			try
			{
				// Looks up the trimmed code exactly in Local; a hit adds the line directly, and
				// anything else opens the chooser with the text as its search. The box is cleared
				// in both cases.
				stock item = _ctx.stocks.Local.FirstOrDefault(s => s.Item == bdgItem.Text.Trim());
				if (item != null)
					RecordAdd(item);
				else
					RecordChoose();
				bdgItem.Clear();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Add item
		private void bdgItem_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the item box acts as the find button.
			if (e.KeyCode == Keys.Return) bdgFind_Click(sender, e);
		}
		//Open add image window
		private void BtnAddImage_Click(object sender, EventArgs e)
		{
			try
			{
				// Images are keyed by the account and _tranxNb, so they attach only to a saved
				// invoice and the click does nothing before the first save. Load hides the button
				// for every type except 1.
				if (_state != MyTypes.State.Update) return;
				FrmManageImage frm = new FrmManageImage(MyTypes.State.Insert, _account1.AID, 0, _tranxNb);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Close
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		//Add a new voucher from the invoice
		private void btnPay_Click(object sender, EventArgs e)
		{
			try
			{
				// A voucher needs the saved invoice number, so an unsaved invoice only gets a
				// warning.
				if (_state == MyTypes.State.Insert)
				{
					MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
					return;
				}
				// The voucher kind follows the first account's number read as text: a number
				// starting with 401 or 428 gets Pay, and any other gets Receipt.
				MyTransactions.Voucher voucher = MyTransactions.Voucher.Receipt;
				if (_account1.AID.ToString().StartsWith("401") ||
					_account1.AID.ToString().StartsWith("428"))
					voucher = MyTransactions.Voucher.Pay;

				//between accounts or by cash
				#region FrmManageVoucher form

				FrmManageVoucher frm = new FrmManageVoucher(MyTypes.State.Insert, (int)voucher, _account1.AID, MyInformation.Options.CashID)
				{
					txtAmount =
				{
					DecimalValue = (decimal)_invoice.Total
				},
					txtInvID =
				{
					Text = _invoice.TranxNb
				},
					CurIdFromInvoice = cbxCurr.SelectedIndex,
					CurRateFromInvoice = _invoice.CurrRate
				};
				// The voucher is prefilled from _invoice, which holds the last saved total and
				// rate rather than unsaved grid changes; CurIdFromInvoice receives the combo's
				// SelectedIndex, not the currency ID. With this setting on, both dates are copied
				// from the invoice.
				if (MyInformation.SettingsOptions.VoucherFromInvoiceSameDate)
				{
					frm.dteDueDate.Value = dteDueDate.Value;
					frm.dteDate.Value = dteDate.Value;
				}
				frm.ShowDialog();

				#endregion

				//refresh the account info
				// Reloading the tracked account reads the balance the voucher form saved, and the
				// next save of the invoice still posts to it through _ctx.
				_ctx.Entry(_account1).Reload();
				lblAcc1Balance.Text = MyFunctions.SetLocalCurrencyFormat(_account1.Balance);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Print Arabic
		private void btnPrintAr_Click(object sender, EventArgs e)
		{
			try
			{
				// The report reads the invoice by _tranxNb, so printing is refused before the
				// first save.
				if (_state == MyTypes.State.Insert)
				{
					MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
					return;
				}
				Invoices.InvInvoice frm = new Invoices.InvInvoice(Invoices.InvInvoice.MyType.InvAr, _tranxNb);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Print English
		private void btnPrintEn_Click(object sender, EventArgs e)
		{
			try
			{
				// The print button and the English menu item both use this handler.
				if (_state == MyTypes.State.Insert)
				{
					MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
					return;
				}
				Invoices.InvInvoice frm = new Invoices.InvInvoice(Invoices.InvInvoice.MyType.InvEn, _tranxNb);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Change the price of the items according to the currency
		private void btnRefreshCurrencyAndPrice_Click(object sender, EventArgs e)
		{
			try
			{
				// Reprices every line from its stock record and overwrites edited unit prices.
				// Types 1, 2 and 12 use Sale_Price and other types use Cost_Price; currency ID 1
				// multiplies by rate, any other currency divides, rounded to 3 decimals. Example:
				// Sale_Price 30 in another currency at rate 1.5 becomes 20. A code missing from
				// Local throws, and the catch stops at that line, keeping the lines already
				// changed.
				_listViewItems.ForEach(s =>
				{
					stock stockItem = _ctx.stocks.Local.First(t => t.Item == s.Item);
					int curId = cbxCurr.SelectedValue.GetIntegerNumber();
					Dictionary<double, double> dic = GetRate1And2(curId);
					double rate = dic.First().Key;
					double unitPrice;
					if (_tranxId == 1 || _tranxId == 2 || _tranxId == 12)
					{
						unitPrice = curId == 1 ? Math.Round(stockItem.Sale_Price * rate, 3) : Math.Round(stockItem.Sale_Price / rate, 3);
					}
					else
					{
						unitPrice = curId == 1 ? Math.Round(stockItem.Cost_Price * rate, 3) : Math.Round(stockItem.Cost_Price / rate, 3);
					}
					s.UnitPrice = unitPrice;
				});
				RecordSum();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Change currency rate from the default rate set in options
		private void btnRefreshRate_Click(object sender, EventArgs e)
		{
			// Shared by both rate buttons, which are told apart by control name: btnRate1 restores
			// the catalogue rate of the selected currency and btnRate2 the rate of Currencies[1].
			// Setting txtRate1 fires TxtRate1_TextChanged, which copies it into txtRate2 when the
			// combo's index is 1. The totals are not recomputed here.
			if (!(sender is Button button)) return;
			if (button.Name == btnRate1.Name)
			{
				int curId = cbxCurr.SelectedValue.GetIntegerNumber();
				txtRate1.Text = MyInformation.Currencies.First(s => s.ID == curId).Rate.ToString() ?? "";
			}
			else if (button.Name == btnRate2.Name)
			{
				txtRate2.Text = MyInformation.Currencies[1].Rate.ToString() ?? "";
			}
		}
		//Save
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Commits a cell still in edit before anything is read from the grid.
			Validate();
			dataGridView1.EndEdit();
			errorProvider1.Clear();
			// Types 12 and 13 skip every account and stock change below, but their journal,
			// posting lines, invoice and item rows are still written.
			bool isOrder = _tranxId == 12 || _tranxId == 13;
			// Currency, second account, department and contact are required; doctor and VAT
			// account are optional.
			if (cbxCurr.SelectedIndex == -1 || cbxAccount2.SelectedIndex == -1 || cbxDepartment.SelectedIndex == -1 || cbxContact.SelectedIndex == -1)
			{
				MyInformation.Msg.ShowErrorMessage(Resources.msg_FillRequired);
				return;
			}
			//Get currency info
			int curId = cbxCurr.SelectedValue.GetIntegerNumber();
			Dictionary<double, double> dic = GetRate1And2(curId);
			double curRate = dic.First().Key;
			double curRate2 = dic.First().Value;
			int depId = cbxDepartment.SelectedValue.GetIntegerNumber();
			int contactId = cbxContact.SelectedValue.GetIntegerNumber();
			// An empty doctor or VAT combo gives null, which is read as "0" and so as ID 0; the
			// matching field is then cleared so that an earlier selection is not posted.
			int doctorId = (cbxDoctor.SelectedValue ?? "0").GetIntegerNumber();
			int vatId = (cbxVatAccount.SelectedValue ?? "0").GetIntegerNumber();
			if (doctorId == 0)
				_doctor = null;
			if (vatId == 0)
				_vat = null;
			//Get totals
			double allTotal = RecordSum();
			double vatTotal = (double)txtVat.DecimalValue;
			// VAT without a VAT account stops the save before any entity is touched.
			if (vatTotal > 0 && _vat == null)
			{
				MyInformation.Msg.ShowWarningMessage("Invoice has vat, please select vat account");
				return;
			}
			// Types 1, 4, 5 and 12 debit the first account and credit the others, and every other
			// type does the opposite. The same flag decides whether item quantities are stored as
			// CrQty or DrQty.
			bool isDebitTranx = _tranxId == 1 || _tranxId == 4 || _tranxId == 12 || _tranxId == 5;
			bool isError = false;
			//Save the invoice
			try
			{
				// Everything from here to Commit runs in one database transaction, the counter
				// increment included, so a failed save leaves the database as it was.
				using (DbContextTransaction dbTran = _ctx.Database.BeginTransaction())
				{
					try
					{
						// The journal's previous posting lines are deleted and a fresh set is
						// built on every save; a new journal has none to delete.
						_ctx.saccounts.RemoveRange(_journal.saccounts);
						//Add custom accounts
						_sAccount1 = new saccount();
						_sAccount2 = new saccount();
						_journal.saccounts.Add(_sAccount1);
						_journal.saccounts.Add(_sAccount2);
						if (_doctor != null)
						{
							_sAccountDoctor = new saccount();
							_journal.saccounts.Add(_sAccountDoctor);
						}
						if (_vat != null && txtVat.DecimalValue > 0)
						{
							_sAccountVat = new saccount();
							_journal.saccounts.Add(_sAccountVat);
						}
						double othersAmount = (double)txtOthers.DecimalValue;
						bool isSalesPurchase = _tranxId == 1 || _tranxId == 2;
						// percent is the split stored with the invoice at its last save, used to
						// reverse the old amounts; percentTherapist is the current box value, used
						// for the new amounts. Each pair sums to 100.
						double percent = _invoice.Percentage;
						double percent2 = 100d - _invoice.Percentage;
						double percentTherapist = txtTherapistPercentage.DoubleValue;
						double percentTherapist2 = 100d - txtTherapistPercentage.DoubleValue;
						//Referred doctor is added to the totals
						double oldTotal = (_invoice.Total - (isSalesPurchase && _doctorOld != null ? _oldOtherExpense : 0) - _invoice.Vat).SetDiscount(percent);
						double oldTotal2 = (_invoice.Total - (isSalesPurchase && _doctorOld != null ? _oldOtherExpense : 0) - _invoice.Vat).SetDiscount(percent2) + (isSalesPurchase && _doctorOld != null ? _oldOtherExpense : 0);
						double newTotal = (allTotal - (isSalesPurchase && _doctor != null ? othersAmount : 0) - vatTotal).SetDiscount(percentTherapist);
						double newTotal2 = (allTotal - (isSalesPurchase && _doctor != null ? othersAmount : 0) - vatTotal).SetDiscount(percentTherapist2) + (isSalesPurchase && _doctor != null ? othersAmount : 0);
						//Update accounts
						if (!isOrder)
						{
							// Old amounts are converted with the invoice's stored rate, so the
							// reversal takes off what the last save added even after a rate
							// change; new amounts use the current rate. On insert the invoice
							// still holds its default values, so the old amounts start from zero
							// totals.
							if (!isDebitTranx)
							{
								_account1.Credit -= MyFunctions.GetLocalCurrencyAmount(_invoice.Total, _invoice.CurrRate);//Old value
								_account2Old.Debit -= MyFunctions.GetLocalCurrencyAmount(_invoice.Total - _invoice.Vat, _invoice.CurrRate);//Old value
								if (_vatOld != null) _vatOld.Debit -= MyFunctions.GetLocalCurrencyAmount(_invoice.Vat, _invoice.CurrRate);//Old value
								_account1.Credit += MyFunctions.GetLocalCurrencyAmount(allTotal, curRate);//New value
								_account2.Debit += MyFunctions.GetLocalCurrencyAmount(allTotal - vatTotal, curRate);//New value
								if (_vat != null) _vat.Debit += MyFunctions.GetLocalCurrencyAmount(vatTotal, curRate);//New value
							}
							else
							{
								// In this branch the second account is reversed and credited with
								// its share only (oldTotal, newTotal) and the doctor with the
								// rest, whereas the other branch gives the second account the
								// whole total less VAT and posts nothing to a doctor.
								_account1.Debit -= MyFunctions.GetLocalCurrencyAmount(_invoice.Total, _invoice.CurrRate);
								_account2Old.Credit -= MyFunctions.GetLocalCurrencyAmount(oldTotal, _invoice.CurrRate);
								if (_doctorOld != null) _doctorOld.Credit -= MyFunctions.GetLocalCurrencyAmount(oldTotal2, _invoice.CurrRate);
								if (_vatOld != null) _vatOld.Credit -= MyFunctions.GetLocalCurrencyAmount(_invoice.Vat, _invoice.CurrRate);//Old value
								_account1.Debit += MyFunctions.GetLocalCurrencyAmount(allTotal, curRate);
								_account2.Credit += MyFunctions.GetLocalCurrencyAmount(newTotal, curRate);
								if (_doctor != null) _doctor.Credit += MyFunctions.GetLocalCurrencyAmount(newTotal2, curRate);
								if (_vat != null) _vat.Credit += MyFunctions.GetLocalCurrencyAmount(vatTotal, curRate);//New value
							}
						}
						// Balances are recomputed as Debit - Credit for every account involved,
						// for types 12 and 13 too, whose debits and credits were left unchanged.
						_account1.Balance = _account1.Debit - _account1.Credit;
						_account2Old.Balance = _account2Old.Debit - _account2Old.Credit;
						_account2.Balance = _account2.Debit - _account2.Credit;
						if (_doctor != null) _doctor.Balance = _doctor.Debit - _doctor.Credit;
						if (_doctorOld != null) _doctorOld.Balance = _doctorOld.Debit - _doctorOld.Credit;
						if (_vat != null && txtVat.DecimalValue > 0) _vat.Balance = _vat.Debit - _vat.Credit;
						if (_vatOld != null) _vatOld.Balance = _vatOld.Debit - _vatOld.Credit;
						// An update keeps its number; an insert takes AutoNbLetter plus the
						// counter of the first nexts row and raises that counter inside the same
						// transaction. Example: prefix P and counter 57 give "P57" and leave the
						// counter at 58.
						string next = _journal.TranxNb;
						//Set auto number in transaction number
						if (_state == MyTypes.State.Insert)
						{
							Data.next nextNumber = _ctx.nexts.First();
							next = MyInformation.Next.AutoNbLetter + nextNumber.NextAutoNb;
							//Increment next transaction number
							nextNumber.NextAutoNb++;
						}
						//ref will be the same as transaction number
						int myRef = Convert.ToInt32(next.RemoveNoneDigitChars());
						if (!string.IsNullOrEmpty(txtRef.Text.Trim()))
							myRef = txtRef.Text.GetIntegerNumber();
						//Add journal entry
						if (_state == MyTypes.State.Insert)
							_journal.TranxNb = next;
						// All other journal fields are overwritten on each save from the form;
						// TranxNb above is set only on insert.
						_journal.AAID = _account2.AID;
						_journal.AID = _account1.AID;
						_journal.Amount = allTotal;
						_journal.CurrID = curId;
						_journal.Ref = myRef;
						_journal.CurrRate = curRate;
						_journal.CurrRate2 = curRate2;
						_journal.Date = dteDate.Value;
						_journal.TranxID = _tranx.TranxID;
						_journal.UID = MyInformation.User.UID;
						_journal.DueDate = dteDueDate.Value;
						_journal.Notes = rtxNotes.Text;
						//Add Custom accounts
						_sAccount1.AID = _account1.AID;
						// Posting lines keep their amounts in the invoice currency along with both
						// rates, while the account totals above were changed by converted amounts.
						// The first account takes allTotal on the debit side for debit types and
						// on the credit side otherwise; the second account, doctor and VAT lines
						// take the opposite side.
						_sAccount1.Debit = isDebitTranx ? allTotal : 0;
						_sAccount1.Credit = isDebitTranx ? 0 : allTotal;
						_sAccount1.CurrID = curId;
						_sAccount1.CurrRate = curRate;
						_sAccount1.CurrRate2 = curRate2;
						_sAccount1.Date = dteDate.Value;
						_sAccount1.Notes = rtxNotes.Text;
						_sAccount1.Ref = myRef;
						_sAccount1.TranxID = _tranx.TranxID;
						_sAccount1.TranxNb = next;
						_sAccount1.Dept_ID = depId;
						_sAccount1.Contact_ID = contactId;
						_sAccount1.DueDate = dteDueDate.Value;
						_sAccount2.AID = _account2.AID;
						_sAccount2.Debit = isDebitTranx ? 0 : newTotal;
						_sAccount2.Credit = isDebitTranx ? newTotal : 0;
						_sAccount2.CurrID = curId;
						_sAccount2.CurrRate = curRate;
						_sAccount2.CurrRate2 = curRate2;
						_sAccount2.Date = dteDate.Value;
						_sAccount2.Notes = rtxNotes.Text;
						_sAccount2.Ref = myRef;
						_sAccount2.TranxID = _tranx.TranxID;
						_sAccount2.TranxNb = next;
						_sAccount2.Dept_ID = depId;
						_sAccount2.Contact_ID = contactId;
						_sAccount2.DueDate = dteDueDate.Value;
						if (_doctor != null)
						{
							_sAccountDoctor.AID = _doctor.AID;
							_sAccountDoctor.Debit = isDebitTranx ? 0 : newTotal2;
							_sAccountDoctor.Credit = isDebitTranx ? newTotal2 : 0;
							_sAccountDoctor.CurrID = curId;
							_sAccountDoctor.CurrRate = curRate;
							_sAccountDoctor.CurrRate2 = curRate2;
							_sAccountDoctor.Date = dteDate.Value;
							_sAccountDoctor.Notes = rtxNotes.Text;
							_sAccountDoctor.Ref = myRef;
							_sAccountDoctor.TranxID = _tranx.TranxID;
							_sAccountDoctor.TranxNb = next;
							_sAccountDoctor.Dept_ID = depId;
							_sAccountDoctor.Contact_ID = contactId;
							_sAccountDoctor.DueDate = dteDueDate.Value;
						}
						if (_vat != null && txtVat.DecimalValue > 0)
						{
							_sAccountVat.AID = _vat.AID;
							_sAccountVat.Debit = isDebitTranx ? 0 : vatTotal;
							_sAccountVat.Credit = isDebitTranx ? vatTotal : 0;
							_sAccountVat.CurrID = curId;
							_sAccountVat.CurrRate = curRate;
							_sAccountVat.CurrRate2 = curRate2;
							_sAccountVat.Date = dteDate.Value;
							_sAccountVat.Notes = rtxNotes.Text;
							_sAccountVat.Ref = myRef;
							_sAccountVat.TranxID = _tranx.TranxID;
							_sAccountVat.TranxNb = next;
							_sAccountVat.Dept_ID = depId;
							_sAccountVat.Contact_ID = contactId;
							_sAccountVat.DueDate = dteDueDate.Value;
						}
						//Add invoice
						if (_state == MyTypes.State.Insert)
							_invoice.TranxNb = next;
						// The invoice header mirrors the form. Percentage becomes percent for the
						// next save's reversal, and Doctor_ID and Vat_ID store 0 when nothing is
						// chosen.
						_invoice.AID = _account1.AID;
						_invoice.AAID = _account2.AID;
						_invoice.Closed = chkCloseInvoice.Checked ? 1 : 0;
						_invoice.UID = MyInformation.User.UID;
						_invoice.CurrID = curId;
						_invoice.CurrRate = curRate;
						_invoice.CurrRate2 = curRate2;
						_invoice.Date = dteDate.Value;
						_invoice.DueDate = dteDueDate.Value;
						_invoice.Discount = (double)txtDiscount.DecimalValue;
						_invoice.Gross = (double)txtGross.DecimalValue;
						_invoice.Notes = rtxNotes.Text;
						_invoice.Others = (double)txtOthers.DecimalValue;
						_invoice.Ref = myRef;
						_invoice.Total = allTotal;
						_invoice.TranxID = _tranx.TranxID;
						_invoice.Dept_ID = depId;
						_invoice.Contact_ID = contactId;
						_invoice.Doctor_ID = doctorId;
						_invoice.Percentage = txtTherapistPercentage.DoubleValue;
						_invoice.Vat = (double)txtVat.DecimalValue;
						_invoice.Vat_ID = vatId;
						//Delete items and update stock quantity
						_items.ForEach(s =>
						{
							// Stock taken by the previous save is given back before the old rows
							// are deleted. The credit quantity is added back and the debit
							// quantity is taken off, which is the reverse of what UpdateStock did
							// for the same transaction type; orders took none.
							if (!isOrder && s.stock.IsService == 0) s.stock.Qty += (s.CrQty - s.DrQty);
						});
						// The old item rows are deleted only after their stock has been given
						// back; the new rows added to _invoice.items become inserts when the
						// context saves.
						_ctx.items.RemoveRange(_items);
						// The rows are rebuilt from the grid. Debit transactions store the
						// quantity as CrQty and the others store it as DrQty, so the next save can
						// reverse it. The grid's VatAmount is the line total with VAT and NovTotal
						// the line without it, so the stored VatAmount is the VAT alone. For
						// example, 100 at 10% stores 110 - 100 = 10 in either VAT mode.
						_listViewItems.ForEach(s =>
						{
							//Add invoice items to DB
							item myItem = new item()
							{
								Ref = myRef,
								TranxID = _tranxId,
								Date = dteDate.Value,
								Item1 = s.Item,
								Qty = s.Qty,
								CurrID = curId,
								CurrRate = curRate,
								CurrRate2 = curRate2,
								UnitPrice = s.UnitPrice,
								Subtotal = s.Subtotal,
								DiscountPerc = s.DiscountPerc,
								Total = s.Total,
								AID = _account1.AID,
								UID = MyInformation.User.UID,
								Notes = s.Notes ?? "",
								Dept_ID = depId,
								Contact_ID = contactId,
								TranxNb = next,
								CrQty = isDebitTranx ? s.Qty : 0,
								DrQty = !isDebitTranx ? s.Qty : 0,
								VatPerc = s.VatPerc,
								VatAmount = s.VatAmount - s.NovTotal,
								NovTotal = s.NovTotal
							};
							//Update cost local
							if (s.CostLC <= 0 && _tranxId == 3)
								myItem.CostLC = s.UnitPrice * curRate;
							else
								myItem.CostLC = s.CostLC;
							//Update stock in stock table
							if (!isOrder && s.IsService == 0)
								UpdateStock(s.Item, s.Qty, s.UnitPrice, curRate);
							// Adding the row to the tracked invoice's collection is what makes the
							// context insert it. Type 3 lines with a cost of 0 or less take unit
							// price times rate as CostLC, e.g. 10 at rate 1.5 gives 15; other
							// lines keep the grid cost. Stock moves through UpdateStock for each
							// non-service line outside types 12 and 13.
							_invoice.items.Add(myItem);
						});
						//Schedule
						if (Schedule != null)
						{
							// The appointment is marked as invoiced in red. Whether it is also
							// deactivated or set as paid depends on the settings. An appointment
							// deleted meanwhile is left out and the invoice is still saved.
							schedule sched = _ctx.schedules.FirstOrDefault(s => s.ID == Schedule.ID);
							if (sched != null)
							{
								sched.Color = MyFunctions.ColorToString(Color.Red);
								if (MyInformation.SettingsOptions.DeactivateScheduleFromInvoice)
									sched.Active = 0;
								if (MyInformation.SettingsOptions.SetPaidScheduleFromInvoice)
									sched.Paid = 1;
								sched.TranxNb = _invoice.TranxNb;
							}
						}
						//History
						if (_state == MyTypes.State.Update)
						{
							// History is written only on update and only when the local value,
							// total times rate, has changed. Example: an old 100 at rate 1.5 is
							// 150; saved as 120 at the same rate it is 180, so a row from "150" to
							// "180" is added. The comparison is an exact double comparison.
							if (_oldValue != _invoice.Total * _invoice.CurrRate)
							{
								history h = new history
								{
									Name = _account1.Name,
									Date = DateTime.Now.Date,
									Time = DateTime.Now.TimeOfDay,
									FromValue = _oldValue.ToString(),
									ToValue = (_invoice.Total * _invoice.CurrRate).ToString(),
									Ref = _invoice.Ref,
									TranxId = _tranx.TranxID,
									TypeId = MyTypes.History.EditValue,
									UID = MyInformation.User.UID,
									Note = "",
									ObjID = _account1.AID.ToString()
								};
								_ctx.histories.Add(h);
							}
						}
						//Save
						_ctx.SaveChanges();
						dbTran.Commit();
					}
					catch (DbEntityValidationException exc)
					{
						isError = true;
						MyFormattedDbEntityValidationException exc2 = new MyFormattedDbEntityValidationException(exc);
						MyInformation.Msg.ShowErrorMessage(exc2.Message);
						MyInformation.Msg.ShowErrorMessageWithLog(exc, false);
					}
					catch (Exception ex)
					{
						isError = true;
						dbTran.Rollback();
						MyInformation.Msg.ShowErrorMessageWithLog(ex);
					}
				}
				if (isError)
				{
					// The database rolled the failed save back, but its changes are still in _ctx:
					// they are undone there too (a new invoice back to its empty values, its new
					// rows dropped, the rest read again), so that saving again posts once.
					foreach (var entry in _ctx.ChangeTracker.Entries().ToList())
					{
						// Entries are copied with ToList because their states change inside the
						// loop. The journal stays Added, so a retried insert still creates it;
						// Reload sets the accounts, the number counter and the deleted posting
						// lines and item rows back to their database values.
						if (entry.State == EntityState.Added && entry.Entity == _invoice)
							entry.CurrentValues.SetValues(new invoice { TranxNb = _invoice.TranxNb });
						else if (entry.State == EntityState.Added && entry.Entity != _journal)
							entry.State = EntityState.Detached;
						else if (entry.State == EntityState.Modified || entry.State == EntityState.Deleted)
							entry.Reload();
					}
					// On failure the old fields are not moved, so the next attempt again reverses
					// the last committed save.
					return;
				}
				//Update fields
				lblAcc1Balance.Text = MyFunctions.SetLocalCurrencyFormat(_account1.Balance);
				// _items now holds the rows just saved, which the next save gives back to stock
				// and deletes; the fresh _listViewItems keeps ConvertToView from appending to the
				// previous grid rows.
				_items = _invoice.items.ToList();
				_listViewItems = new List<view_items>();
				ConvertToView();
				viewitemsBindingSource.DataSource = _listViewItems;
				// The next save must reverse what was just saved: the doctor's share, account 2,
				// the VAT account and the Others amount, and compare the history with this total.
				_doctorOld = _doctor;
				_account2Old = _account2;
				_vatOld = _vat;
				_oldOtherExpense = _invoice.Others;
				_oldValue = _invoice.Total * _invoice.CurrRate;
				//Update state to update after first insert
				if (_state == MyTypes.State.Insert)
				{
					// After the first insert the form works as an edit: later saves keep this
					// number and reverse this posting, and payment, printing and images become
					// available.
					_state = MyTypes.State.Update;
					_tranxNb = _invoice.TranxNb;
					txtAutoNb.Text = _tranxNb;
				}
				MyInformation.Msg.ShowOkMessage();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Show vouchers
		private void btnVouchers_Click(object sender, EventArgs e)
		{
			try
			{
				// Payments are listed by invoice number together with the local value, total times
				// rate, so the invoice must be saved first.
				if (_state != MyTypes.State.Update)
				{
					MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
					return;
				}
				List.FrmPayments frm = new List.FrmPayments(_tranxNb, _invoice.Total * _invoice.CurrRate);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Change account 2
		private void cbxAccount2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while Shown binds the combos. The selection replaces _account2 only;
			// _account2Old keeps the account the last save posted to, so the save reverses there
			// and posts to the new one.
			if (!_isShown) return;
			int tmpAid = cbxAccount2.SelectedValue.GetIntegerNumber();
			_account2 = _ctx.accounts.FirstOrDefault(s => s.AID == tmpAid);
		}
		//Change currency
		private void cbxCur_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped until Shown finishes, so a loaded invoice keeps its saved rate. A user
			// change resets txtRate1 to the catalogue rate of the new currency; the rate2 controls
			// are hidden when the combo's index is 1, which is a list position rather than an ID.
			if (!_isShown) return;
			int curId = cbxCurr.SelectedValue.GetIntegerNumber();
			txtRate1.Text = MyInformation.Currencies.First(s => s.ID == curId).Rate.ToString() ?? "";
			lblRate1.Text = "Rate " + MyInformation.Currencies.First(s => s.ID == curId).Name;
			//local/foreign
			MyStyles.ControlDecimalStyle(tblTotals, cbxCurr.Text);
			lblRate2.Visible = cbxCurr.SelectedIndex != 1;
			txtRate2.Visible = cbxCurr.SelectedIndex != 1;
			btnRate2.Visible = cbxCurr.SelectedIndex != 1;
		}
		private void cbxDoctor_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Also wired to TextChanged and Leave, so typing a name that matches no doctor
				// clears _doctor and sets the percentage to 0. Choosing a doctor replaces a typed
				// percentage with that account's Percentage, and the amount becomes (Total -
				// Others).SetDiscount(100 - percentage). During Shown the handler returns early,
				// so a loaded invoice keeps its stored percentage.
				if (!_isShown) return;
				int doctorId = (cbxDoctor.SelectedValue ?? "0").GetIntegerNumber();
				_doctor = _doctorsList.FirstOrDefault(s => s.AID == doctorId);
				txtTherapistPercentage.DoubleValue = _doctor?.Percentage ?? 0;
				txtTherapistAmount.Text = ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).SetDiscount(100 - txtTherapistPercentage.DoubleValue).ToString() ?? "";
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Change vat account
		private void cbxVatAccount_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Skipped during Shown; otherwise an empty or unmatched choice sets _vat to null,
				// and the save then refuses any VAT above 0.
				if (!_isShown) return;
				int vatId = (cbxVatAccount.SelectedValue ?? "0").GetIntegerNumber();
				_vat = _vatList.FirstOrDefault(s => s.AID == vatId);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Calculate totals when leave grid
		private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			// Totals follow each cell change as the user moves on; RecordSum commits the pending
			// edit itself.
			RecordSum();
		}
		//Save grid properties to settings
		private void DataGridView1_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
		{
			// Only visibility changes are stored. The hidden list for the group (types 1 and 2,
			// types 3 and 4, or all others) is rebuilt from every column and the settings are
			// written to XML. Shown attaches this handler before hiding the saved columns, so each
			// hide there also rebuilds the list; the property gets a new list while ForEach walks
			// the old one.
			if (e.StateChanged != DataGridViewElementStates.Visible) return;
			switch (_tranxId)
			{
				case 1:
				case 2:
					MyInformation.SettingsLists.InvoiceHiddenColumnsSales = new List<string>();
					foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
					{
						if (dgvc.Visible) continue;
						MyInformation.SettingsLists.InvoiceHiddenColumnsSales.Add(dgvc.Name);
					}
					break;
				case 3:
				case 4:
					MyInformation.SettingsLists.InvoiceHiddenColumnsPurchase = new List<string>();
					foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
					{
						if (dgvc.Visible) continue;
						MyInformation.SettingsLists.InvoiceHiddenColumnsPurchase.Add(dgvc.Name);
					}
					break;
				default:
					MyInformation.SettingsLists.InvoiceHiddenColumnsOthers = new List<string>();
					foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
					{
						if (dgvc.Visible) continue;
						MyInformation.SettingsLists.InvoiceHiddenColumnsOthers.Add(dgvc.Name);
					}
					break;
			}
			MyFunctions.WriteXml(MyInformation.SettingsLists);
		}
		//Fires on grid cell is edited
		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The grid reuses its editing TextBox across cells, so the key filter is removed first
			// and added again only for quantity, cost, price and discount cells; without the
			// removal handlers would stack up and text cells such as Notes would refuse letters.
			e.Control.KeyPress -= DigitWithDot_KeyPress;
			if (dataGridView1.CurrentCell.ColumnIndex == qtyDataGridViewTextBoxColumn.Index
				|| dataGridView1.CurrentCell.ColumnIndex == costLCDataGridViewTextBoxColumn.Index
				|| dataGridView1.CurrentCell.ColumnIndex == unitPriceDataGridViewTextBoxColumn.Index
				|| dataGridView1.CurrentCell.ColumnIndex == discountPercDataGridViewTextBoxColumn.Index)
				if (e.Control is TextBox myTb)
					myTb.KeyPress += DigitWithDot_KeyPress;
		}
		//Rule when user press return key choose item
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the grid opens the chooser instead of moving the edit; a double click does
			// the same.
			if (e.KeyCode == Keys.Return) RecordChoose();
		}
		//Calculate totals when grid loose focus
		private void dataGridView1_Leave(object sender, EventArgs e)
		{
			RecordSum();
		}
		//Show item window when user double click on a grid row
		private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			RecordChoose();
		}
		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling DataError replaces the grid's default error dialog with a row error mark,
			// for example when typed text cannot be converted for a numeric column.
			dataGridView1.Rows[e.RowIndex].ErrorText = e.Exception.Message;
		}
		//Change due date (if earlier than date) when date changed
		private void DteDate_ValueChanged(object sender, EventArgs e)
		{
			// Ignored until Shown has set the first dates. A new invoice's due date follows its
			// date; an existing one's due date moves only when it would fall before the date.
			if (!_isShown) return;
			if (_state == MyTypes.State.Insert ||
				dteDueDate.Value < dteDate.Value)
				dteDueDate.Value = dteDate.Value;
		}
		//Handle keys for transaction
		private void FrmInvoice_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see these keys before the focused control does. Ctrl+S
			// saves, Ctrl+A adds, Ctrl+P pays, and Ctrl+Alt+D opens the report designer only for
			// users with the design privilege.
			if (e.Control && e.KeyCode == Keys.S) btnSave_Click(sender, e);
			if (e.Control && e.KeyCode == Keys.A) bdgAdd_Click(sender, e);
			if (e.Control && e.KeyCode == Keys.P) btnPay_Click(sender, e);
			if (e.Control && e.Alt && e.KeyCode == Keys.D && MyFunctions.HavePrivilege(MyPrivileges.P7Other.DesignReport))
			{
				FrmReportDesign frm = new FrmReportDesign(MyInformation.ReportPathInvoices);
				frm.ShowDialog();
			}
		}
		//Start form
		private void FrmInvoice_Load(object sender, EventArgs e)
		{
			try
			{
				//Convert labels from the options
				costLCDataGridViewTextBoxColumn.HeaderText = Resources.msg_Cost + @" " + MyInformation.LcCurrencyName;
				btnPay.Text += @" (Ctrl+P)";
				//Add column selector button
				_ = new CodeTecDgvColumnSelector(dataGridView1);
				// Types 12 and 13 post nothing to account totals, so the payment menu items are
				// hidden for them.
				mnuViewPayments.Visible = mnuPay.Visible = _tranxId != 12 && _tranxId != 13;
				//Get doctors and vat accounts
				_doctorsList = _ctx.accounts.Where(s => s.TID == (int)MyTypes.TypeAccount.Therapist).OrderBy(s => s.Name).ToList();
				_vatList = _ctx.accounts.Where(s => s.TID == (int)MyTypes.TypeAccount.Vat).OrderBy(s => s.Name).ToList();

				//Set invoice to a new invoice if update
				if (_state == MyTypes.State.Update)
				{
					//Invoice
					_invoice = _ctx.invoices.FirstOrDefault(s => s.TranxNb == _tranxNb);
					// An invoice number without an invoice closes the form right after the
					// warning.
					if (_invoice == null)
					{
						MyInformation.Msg.ShowWarningMessage(Resources.msg_DoesNotExists);
						Close();
						return;
					}
					// Stored rows, journal and old value come from the saved invoice; the doctor
					// and VAT accounts are set as both current and old, so a save without changes
					// reverses and reposts to the same accounts.
					_items = _invoice.items.ToList();
					_journal = _invoice.journal;

					_oldValue = _invoice.Total * _invoice.CurrRate;

					//Doctor
					_doctorOld = _doctor = _doctorsList.FirstOrDefault(s => s.AID == _invoice.Doctor_ID);
					txtTherapistPercentage.DoubleValue = _invoice.Percentage;
					//VAT
					_vatOld = _vat = _vatList.FirstOrDefault(s => s.AID == _invoice.Vat_ID);
				}
				else//For insert create new invoice
				{
					// The new invoice is linked to a new journal that is added to the context,
					// which brings the invoice into the context too, so the save inserts both.
					_invoice = new invoice();
					_items = new List<item>();
					_journal = new journal { invoice = _invoice };
					_ctx.journals.Add(_journal);
				}
				//Only sales
				if (_tranx.TranxID != 1) btnAddImage.Hide();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}

		}
		//Fill form data
		private void FrmInvoice_Shown(object sender, EventArgs e)
		{
			try
			{
				// Default rate labels and boxes come from the first two catalogue currencies, and
				// an update overwrites them below. Change handlers stay inert during this binding
				// because _isShown is still false.
				lblRate1.Text = @"Rate " + MyInformation.Currencies[0].Name;
				txtRate1.Text = MyInformation.Currencies[0].Rate.ToString() ?? "";
				lblRate2.Text = @"Rate " + MyInformation.Currencies[1].Name;
				txtRate2.Text = MyInformation.Currencies[1].Rate.ToString() ?? "";
				cbxCurr.DataSource = _ctx.currencies.ToList();
				cbxCurr.DisplayMember = "Name";
				cbxCurr.ValueMember = "ID";
				cbxDepartment.DataSource = _ctx.departments.OrderBy(s => s.Name).ToList();
				cbxDepartment.DisplayMember = "Name";
				cbxDepartment.ValueMember = "ID";
				cbxContact.DataSource = _ctx.contacts.OrderBy(s => s.Name).ToList();
				cbxContact.DisplayMember = "Name";
				cbxContact.ValueMember = "ID";
				cbxDoctor.DataSource = _doctorsList;
				cbxDoctor.DisplayMember = "Name";
				cbxDoctor.ValueMember = "AID";
				cbxVatAccount.DataSource = _vatList;
				cbxVatAccount.DisplayMember = "Name";
				cbxVatAccount.ValueMember = "AID";
				// Both optional combos start empty; for types 1 and 2 or 3 and 4 the VAT combo
				// then takes the default VAT account from the options.
				cbxDoctor.SelectedIndex = -1;
				cbxVatAccount.SelectedIndex = -1;
				if (_tranxId == 1 || _tranxId == 2)
					cbxVatAccount.SelectedValue = MyInformation.Options.SalesVatID;
				else if (_tranxId == 3 || _tranxId == 4)
					cbxVatAccount.SelectedValue = MyInformation.Options.PurchaseVatID;
				// An update keeps the invoice's own VAT account, taken in Load.
				int vatId = (cbxVatAccount.SelectedValue ?? "0").GetIntegerNumber();
				// Only an insert adopts that default as current and old VAT account; with _vatOld
				// equal to _vat, the first save's reversal lands on the same account.
				if (_state == MyTypes.State.Insert)
					_vatOld = _vat = _vatList.FirstOrDefault(s => s.AID == vatId);
				//Set account 2 depends on transaction id
				cbxAccount2.DataSource = _ctx.accounts.Where(s => s.Active == 1 && s.TID == _account2.TID).ToList();
				cbxAccount2.DisplayMember = "Name";
				cbxAccount2.ValueMember = "AID";
				//Fill account 1 labels
				lblAcc1Name.Text = _account1.Name;
				lblAcc1Nb.Text = _account1.AID.ToString() ?? "";
				lblAcc1Balance.Text = MyFunctions.SetLocalCurrencyFormat(_account1.Balance);
				cbxAccount2.SelectedValue = _account2.AID;
				lblType.Text = !MyInformation.SettingsOptions.EnglishTranslations ? _tranx.ar : _tranx.en;

				// A fresh grid list on every show; an insert starts with it empty.
				_listViewItems = new List<view_items>();
				if (_state == MyTypes.State.Update)
				{
					//Invoice
					txtRef.Text = _invoice.Ref.ToString() ?? "";
					dteDate.Value = _invoice.Date;
					dteDueDate.Value = _invoice.DueDate;
					rtxNotes.Text = _invoice.Notes;
					txtAutoNb.Text = _journal.TranxNb;
					//Get currency infos from invoice
					cbxCurr.SelectedValue = _invoice.CurrID;
					// txtRate1 is set after the currency and txtRate2 after txtRate1, because
					// TxtRate1_TextChanged copies rate1 into rate2 when the combo's index is 1;
					// the journal's rate2 is what remains.
					txtRate1.Text = _invoice.CurrRate.ToString() ?? "";
					txtRate2.Text = _journal.CurrRate2.ToString() ?? "";
					lblRate1.Text = @"Rate " + MyInformation.Currencies.First(s => s.ID == _journal.CurrID).Name;
					cbxDepartment.SelectedValue = _invoice.Dept_ID;
					// With _isShown still false, these selections do not run the doctor and VAT
					// handlers, so the stored percentage and accounts are kept.
					cbxDoctor.SelectedValue = _invoice.Doctor_ID;
					cbxVatAccount.SelectedValue = _invoice.Vat_ID;
					txtGross.Text = _invoice.Gross.ToString() ?? "";
					txtDiscount.Text = _invoice.Discount.ToString() ?? "";
					txtOthers.Text = _invoice.Others.ToString() ?? "";
					txtTotal.Text = _invoice.Total.ToString() ?? "";
					_oldOtherExpense = _invoice.Others;
					chkCloseInvoice.Checked = _invoice.Closed == 1;
					//List
					ConvertToView();
					// Stored lines are rebound, the doctor amount is derived from the stored
					// totals, and RecordSum then recomputes every line and total from quantities,
					// prices and discounts.
					viewitemsBindingSource.DataSource = _listViewItems;
					viewitemsBindingSource.ResetBindings(false);
					//Calculate Total
					txtTherapistAmount.Text = ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).SetDiscount(100 - txtTherapistPercentage.DoubleValue).ToString() ?? "";
					RecordSum();
				}
				//local/foreign
				MyStyles.ControlDecimalStyle(tblTotals, cbxCurr.Text);
				//Listening to the column change to save it persistently
				dataGridView1.ColumnStateChanged += DataGridView1_ColumnStateChanged;

				// Restores the hidden columns saved for this type's group; the groups match those
				// in DataGridView1_ColumnStateChanged.
				switch (_tranxId)
				{
					case 1:
					case 2:
						MyInformation.SettingsLists.InvoiceHiddenColumnsSales.ForEach(s =>
						{
							foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
							{
								if (dgvc.Name == s) dgvc.Visible = false;
							}
						});
						break;
					case 3:
					case 4:
						MyInformation.SettingsLists.InvoiceHiddenColumnsPurchase.ForEach(s =>
						{
							foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
							{
								if (dgvc.Name == s) dgvc.Visible = false;
							}
						});
						break;
					default:
						MyInformation.SettingsLists.InvoiceHiddenColumnsOthers.ForEach(s =>
						{
							foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
							{
								if (dgvc.Name == s) dgvc.Visible = false;
							}
						});
						break;
				}
				//if from schedule system
				if (_state == MyTypes.State.Insert && Schedule != null)
				{
					// An invoice opened from an appointment takes its start and end times as dates
					// and its service code as the first line, added directly or through the
					// chooser. The date handler is still inert here, so the due date keeps the end
					// time.
					dteDate.Value = Schedule.StartTime;
					dteDueDate.Value = Schedule.EndTime;
					bdgItem.Text = Schedule.ServiceID;
					bdgFind_Click(sender, e);
					bdgItem.Clear();
				}
				// From here on the change handlers act on user input. Doctor and percentage are
				// editable only for type 1.
				_isShown = true;
				cbxDoctor.Enabled = _tranxId == 1;
				txtTherapistPercentage.Enabled = _tranxId == 1;
				bdgItem.Focus();
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Empty grid
		private void TlClearAll_Click(object sender, EventArgs e)
		{
			// Empties only the grid: the stored rows stay in _items, so saving an empty grid gives
			// their stock back and deletes them.
			_listViewItems = new List<view_items>();
			viewitemsBindingSource.DataSource = _listViewItems;
			viewitemsBindingSource.ResetBindings(false);
			RecordSum();
		}
		//Import from an existing invoice
		private void tlImportFromInvoice_Click(object sender, EventArgs e)
		{
			try
			{
				FrmChooseInvoice frm = new FrmChooseInvoice(_account1.AID, false);
				frm.ShowDialog();
				// Closing the chooser without a selection imports nothing.
				if (string.IsNullOrEmpty(frm.InvoiceTranxNb)) return;
				string id = frm.InvoiceTranxNb;
				// Only the grid takes the imported lines: _items stays this invoice's own rows,
				// which the save gives back to stock and deletes.
				List<item> ownItems = _items;
				_items = _ctx.items.Where(s => s.TranxNb == id).ToList();
				// Imported lines are appended to the current grid with their stored prices and
				// quantities and without the duplicate check of RecordAdd; their totals are
				// refreshed the next time RecordSum runs.
				ConvertToView();
				_items = ownItems;
				viewitemsBindingSource.DataSource = _listViewItems;
				viewitemsBindingSource.ResetBindings(false);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Fires when leave a textcontrol
		private void txtControls_Leave(object sender, EventArgs e)
		{
			// Discount and Others both change the doctor amount and the totals, so both are
			// refreshed when either box is left.
			txtTherapistAmount.Text = ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).SetDiscount(100 - txtTherapistPercentage.DoubleValue).ToString() ?? "";
			RecordSum();
		}
		private void txtRef_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Also serves as the key filter of both rate boxes.
			CodeTecNumbers.SetOnlyDigitWithDot(sender, e);
		}
		//Doctor percent changed
		private void txtTherapistPercentage_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// The caret is saved and restored around the update so typing in the percentage
				// box continues where it was.
				int selIndex = txtTherapistPercentage.SelectionStart;
				txtTherapistAmount.Text = ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).SetDiscount(100 - txtTherapistPercentage.DoubleValue).ToString() ?? "";
				txtTherapistPercentage.SelectionStart = selIndex;
				txtTherapistPercentage.SelectionLength = 0;
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Doctor amount changed
		private void txtTherapistAmount_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Inverse of the percentage box: the percentage comes from GetDiscountPercentage
				// of the base (Total - Others) and that base minus the typed amount; an amount of
				// 0 or less gives 0.
				txtTherapistPercentage.DoubleValue = txtTherapistAmount.DoubleValue <= 0 ? 0 : ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).GetDiscountPercentage((double)(txtTotal.DecimalValue - txtOthers.DecimalValue) - txtTherapistAmount.DoubleValue);
			}
			catch (Exception ex)
			{
				MyInformation.Msg.ShowErrorMessageWithLog(ex);
			}
		}
		//Change therapist value
		private void txtGross_TextChanged(object sender, EventArgs e)
		{
			// Also wired to TextChanged of txtTotal and txtVat, so each time RecordSum rewrites
			// the totals the doctor amount is refreshed.
			txtTherapistAmount.Text = ((double)(txtTotal.DecimalValue - txtOthers.DecimalValue)).SetDiscount(100 - txtTherapistPercentage.DoubleValue).ToString() ?? "";
		}
		//Change the currency rate 2 according to the selected currency
		private void TxtRate1_TextChanged(object sender, EventArgs e)
		{
			// While the combo's index is 1, rate2 follows rate1 as it is typed.
			if (cbxCurr.SelectedIndex == 1)
			{
				txtRate2.Text = txtRate1.Text;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Besides layout, this wires the events, several of them shared: both rate buttons use
		/// btnRefreshRate_Click, txtRef and both rate boxes use txtRef_KeyPress, the pay button and
		/// menu use btnPay_Click, the print button and English menu use btnPrintEn_Click, and
		/// Discount and Others use txtControls_Leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageInvoice));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
			this.lblAcc1Nb = new System.Windows.Forms.Label();
			this.lblAcc1 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblAcc1Balance = new System.Windows.Forms.Label();
			this.lblAcc1Name = new System.Windows.Forms.Label();
			this.tblInvoiceDetails = new System.Windows.Forms.TableLayoutPanel();
			this.dteDate = new System.Windows.Forms.DateTimePicker();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.dteDueDate = new System.Windows.Forms.DateTimePicker();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.cbxDepartment = new System.Windows.Forms.ComboBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.cbxContact = new System.Windows.Forms.ComboBox();
			this.lblTherapist = new System.Windows.Forms.Label();
			this.cbxDoctor = new System.Windows.Forms.ComboBox();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.lblRef = new System.Windows.Forms.Label();
			this.txtRef = new System.Windows.Forms.TextBox();
			this.cbxAccount2 = new System.Windows.Forms.ComboBox();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lblAcc2 = new System.Windows.Forms.Label();
			this.cbxCurr = new System.Windows.Forms.ComboBox();
			this.btnRate1 = new System.Windows.Forms.Button();
			this.txtRate1 = new System.Windows.Forms.TextBox();
			this.lblRate1 = new System.Windows.Forms.Label();
			this.btnRefreshCurrency = new System.Windows.Forms.Button();
			this.lblVatAccount = new System.Windows.Forms.Label();
			this.cbxVatAccount = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txtTherapistPercentage = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
			this.txtTherapistAmount = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
			this.lblRate2 = new System.Windows.Forms.Label();
			this.txtRate2 = new System.Windows.Forms.TextBox();
			this.btnRate2 = new System.Windows.Forms.Button();
			this.txtAutoNb = new System.Windows.Forms.TextBox();
			this.chkCloseInvoice = new System.Windows.Forms.CheckBox();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.itemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.costLCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unitPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.subtotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.discountPercDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVatPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVatAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isServiceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.notesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.viewitemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
			this.bdgCount = new System.Windows.Forms.ToolStripLabel();
			this.bdgDelete = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bdgAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bdgItem = new System.Windows.Forms.ToolStripTextBox();
			this.bdgFind = new System.Windows.Forms.ToolStripButton();
			this.txtDiscount = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
			this.txtOthers = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
			this.txtGross = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
			this.txtTotal = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
			this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
			this.tblTotals = new System.Windows.Forms.TableLayoutPanel();
			this.lblGross = new System.Windows.Forms.Label();
			this.lblOthers = new System.Windows.Forms.Label();
			this.lblDiscount = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.lblVat = new System.Windows.Forms.Label();
			this.txtVat = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblNotes = new System.Windows.Forms.Label();
			this.rtxNotes = new System.Windows.Forms.RichTextBox();
			this.lblTotalCurr2 = new System.Windows.Forms.Label();
			this.btnOptions = new wyDay.Controls.SplitButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuViewPayments = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPay = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arabicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tlImportFromInvoice = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tlClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAddImage = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnPay = new System.Windows.Forms.Button();
			this.txtAllQty = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.toolstripitem1 = new Syncfusion.Windows.Forms.Tools.toolstripitem();
			this.toolstripitem2 = new Syncfusion.Windows.Forms.Tools.toolstripitem();
			this.toolstripitem3 = new Syncfusion.Windows.Forms.Tools.toolstripitem();
			this.tblHeader.SuspendLayout();
			this.tblInvoiceDetails.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTherapistPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTherapistAmount)).BeginInit();
			this.pnlBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
			this.bindingNavigator1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOthers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGross)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
			this.tblBottom.SuspendLayout();
			this.tblTotals.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtVat)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAllQty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tblMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblHeader
			// 
			resources.ApplyResources(this.tblHeader, "tblHeader");
			this.tblHeader.Controls.Add(this.lblAcc1Nb, 0, 0);
			this.tblHeader.Controls.Add(this.lblAcc1, 0, 0);
			this.tblHeader.Controls.Add(this.lblType, 4, 0);
			this.tblHeader.Controls.Add(this.lblAcc1Balance, 3, 0);
			this.tblHeader.Controls.Add(this.lblAcc1Name, 2, 0);
			this.tblHeader.Name = "tblHeader";
			// 
			// lblAcc1Nb
			// 
			resources.ApplyResources(this.lblAcc1Nb, "lblAcc1Nb");
			this.lblAcc1Nb.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lblAcc1Nb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAcc1Nb.Name = "lblAcc1Nb";
			// 
			// lblAcc1
			// 
			resources.ApplyResources(this.lblAcc1, "lblAcc1");
			this.lblAcc1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lblAcc1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAcc1.Name = "lblAcc1";
			// 
			// lblType
			// 
			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblType.Name = "lblType";
			// 
			// lblAcc1Balance
			// 
			resources.ApplyResources(this.lblAcc1Balance, "lblAcc1Balance");
			this.lblAcc1Balance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lblAcc1Balance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAcc1Balance.Name = "lblAcc1Balance";
			// 
			// lblAcc1Name
			// 
			resources.ApplyResources(this.lblAcc1Name, "lblAcc1Name");
			this.lblAcc1Name.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.lblAcc1Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAcc1Name.Name = "lblAcc1Name";
			// 
			// tblInvoiceDetails
			// 
			resources.ApplyResources(this.tblInvoiceDetails, "tblInvoiceDetails");
			this.tblInvoiceDetails.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tblInvoiceDetails.Controls.Add(this.dteDate, 4, 0);
			this.tblInvoiceDetails.Controls.Add(this.lblDate, 3, 0);
			this.tblInvoiceDetails.Controls.Add(this.lblDueDate, 3, 1);
			this.tblInvoiceDetails.Controls.Add(this.dteDueDate, 4, 1);
			this.tblInvoiceDetails.Controls.Add(this.lblDepartment, 0, 1);
			this.tblInvoiceDetails.Controls.Add(this.cbxDepartment, 1, 1);
			this.tblInvoiceDetails.Controls.Add(this.lblContact, 0, 0);
			this.tblInvoiceDetails.Controls.Add(this.cbxContact, 1, 0);
			this.tblInvoiceDetails.Controls.Add(this.lblTherapist, 0, 2);
			this.tblInvoiceDetails.Controls.Add(this.cbxDoctor, 1, 2);
			this.tblInvoiceDetails.Controls.Add(this.lblPercentage, 0, 3);
			this.tblInvoiceDetails.Controls.Add(this.lblRef, 3, 2);
			this.tblInvoiceDetails.Controls.Add(this.txtRef, 4, 2);
			this.tblInvoiceDetails.Controls.Add(this.cbxAccount2, 7, 0);
			this.tblInvoiceDetails.Controls.Add(this.lblCurrency, 6, 1);
			this.tblInvoiceDetails.Controls.Add(this.lblAcc2, 6, 0);
			this.tblInvoiceDetails.Controls.Add(this.cbxCurr, 7, 1);
			this.tblInvoiceDetails.Controls.Add(this.btnRate1, 8, 2);
			this.tblInvoiceDetails.Controls.Add(this.txtRate1, 7, 2);
			this.tblInvoiceDetails.Controls.Add(this.lblRate1, 6, 2);
			this.tblInvoiceDetails.Controls.Add(this.btnRefreshCurrency, 8, 1);
			this.tblInvoiceDetails.Controls.Add(this.lblVatAccount, 3, 3);
			this.tblInvoiceDetails.Controls.Add(this.cbxVatAccount, 4, 3);
			this.tblInvoiceDetails.Controls.Add(this.tableLayoutPanel1, 1, 3);
			this.tblInvoiceDetails.Controls.Add(this.lblRate2, 6, 3);
			this.tblInvoiceDetails.Controls.Add(this.txtRate2, 7, 3);
			this.tblInvoiceDetails.Controls.Add(this.btnRate2, 8, 3);
			this.tblInvoiceDetails.Name = "tblInvoiceDetails";
			// 
			// dteDate
			// 
			resources.ApplyResources(this.dteDate, "dteDate");
			this.dteDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteDate.Name = "dteDate";
			this.dteDate.ValueChanged += new System.EventHandler(this.DteDate_ValueChanged);
			// 
			// lblDate
			// 
			resources.ApplyResources(this.lblDate, "lblDate");
			this.lblDate.Name = "lblDate";
			// 
			// lblDueDate
			// 
			resources.ApplyResources(this.lblDueDate, "lblDueDate");
			this.lblDueDate.Name = "lblDueDate";
			// 
			// dteDueDate
			// 
			resources.ApplyResources(this.dteDueDate, "dteDueDate");
			this.dteDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteDueDate.Name = "dteDueDate";
			// 
			// lblDepartment
			// 
			resources.ApplyResources(this.lblDepartment, "lblDepartment");
			this.lblDepartment.Name = "lblDepartment";
			// 
			// cbxDepartment
			// 
			resources.ApplyResources(this.cbxDepartment, "cbxDepartment");
			this.cbxDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDepartment.FormattingEnabled = true;
			this.cbxDepartment.Name = "cbxDepartment";
			// 
			// lblContact
			// 
			resources.ApplyResources(this.lblContact, "lblContact");
			this.lblContact.Name = "lblContact";
			// 
			// cbxContact
			// 
			resources.ApplyResources(this.cbxContact, "cbxContact");
			this.cbxContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxContact.FormattingEnabled = true;
			this.cbxContact.Name = "cbxContact";
			// 
			// lblTherapist
			// 
			resources.ApplyResources(this.lblTherapist, "lblTherapist");
			this.lblTherapist.Name = "lblTherapist";
			// 
			// cbxDoctor
			// 
			resources.ApplyResources(this.cbxDoctor, "cbxDoctor");
			this.cbxDoctor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbxDoctor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbxDoctor.FormattingEnabled = true;
			this.cbxDoctor.Name = "cbxDoctor";
			this.cbxDoctor.SelectedIndexChanged += new System.EventHandler(this.cbxDoctor_SelectedIndexChanged);
			this.cbxDoctor.TextChanged += new System.EventHandler(this.cbxDoctor_SelectedIndexChanged);
			this.cbxDoctor.Leave += new System.EventHandler(this.cbxDoctor_SelectedIndexChanged);
			// 
			// lblPercentage
			// 
			resources.ApplyResources(this.lblPercentage, "lblPercentage");
			this.lblPercentage.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.lblPercentage.Name = "lblPercentage";
			// 
			// lblRef
			// 
			resources.ApplyResources(this.lblRef, "lblRef");
			this.lblRef.Name = "lblRef";
			// 
			// txtRef
			// 
			resources.ApplyResources(this.txtRef, "txtRef");
			this.txtRef.Name = "txtRef";
			this.txtRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRef_KeyPress);
			// 
			// cbxAccount2
			// 
			resources.ApplyResources(this.cbxAccount2, "cbxAccount2");
			this.cbxAccount2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxAccount2.FormattingEnabled = true;
			this.cbxAccount2.Name = "cbxAccount2";
			this.cbxAccount2.SelectedIndexChanged += new System.EventHandler(this.cbxAccount2_SelectedIndexChanged);
			// 
			// lblCurrency
			// 
			resources.ApplyResources(this.lblCurrency, "lblCurrency");
			this.lblCurrency.Name = "lblCurrency";
			// 
			// lblAcc2
			// 
			resources.ApplyResources(this.lblAcc2, "lblAcc2");
			this.lblAcc2.Name = "lblAcc2";
			// 
			// cbxCurr
			// 
			resources.ApplyResources(this.cbxCurr, "cbxCurr");
			this.cbxCurr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurr.FormattingEnabled = true;
			this.cbxCurr.Name = "cbxCurr";
			this.cbxCurr.SelectedIndexChanged += new System.EventHandler(this.cbxCur_SelectedIndexChanged);
			// 
			// btnRate1
			// 
			resources.ApplyResources(this.btnRate1, "btnRate1");
			this.btnRate1.Image = Resources.img_Refresh10;
			this.btnRate1.Name = "btnRate1";
			this.btnRate1.UseVisualStyleBackColor = true;
			this.btnRate1.Click += new System.EventHandler(this.btnRefreshRate_Click);
			// 
			// txtRate1
			// 
			resources.ApplyResources(this.txtRate1, "txtRate1");
			this.txtRate1.Name = "txtRate1";
			this.txtRate1.TextChanged += new System.EventHandler(this.TxtRate1_TextChanged);
			this.txtRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRef_KeyPress);
			// 
			// lblRate1
			// 
			resources.ApplyResources(this.lblRate1, "lblRate1");
			this.lblRate1.Name = "lblRate1";
			// 
			// btnRefreshCurrency
			// 
			resources.ApplyResources(this.btnRefreshCurrency, "btnRefreshCurrency");
			this.btnRefreshCurrency.Image = Resources.img_Refresh10;
			this.btnRefreshCurrency.Name = "btnRefreshCurrency";
			this.btnRefreshCurrency.UseVisualStyleBackColor = true;
			this.btnRefreshCurrency.Click += new System.EventHandler(this.btnRefreshCurrencyAndPrice_Click);
			// 
			// lblVatAccount
			// 
			resources.ApplyResources(this.lblVatAccount, "lblVatAccount");
			this.lblVatAccount.Name = "lblVatAccount";
			// 
			// cbxVatAccount
			// 
			resources.ApplyResources(this.cbxVatAccount, "cbxVatAccount");
			this.cbxVatAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbxVatAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbxVatAccount.FormattingEnabled = true;
			this.cbxVatAccount.Name = "cbxVatAccount";
			this.cbxVatAccount.SelectedIndexChanged += new System.EventHandler(this.cbxVatAccount_SelectedIndexChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.txtTherapistPercentage, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtTherapistAmount, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// txtTherapistPercentage
			// 
			resources.ApplyResources(this.txtTherapistPercentage, "txtTherapistPercentage");
			this.txtTherapistPercentage.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtTherapistPercentage.DoubleValue = 0D;
			this.txtTherapistPercentage.Name = "txtTherapistPercentage";
			this.txtTherapistPercentage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTherapistPercentage_KeyUp);
			// 
			// txtTherapistAmount
			// 
			resources.ApplyResources(this.txtTherapistAmount, "txtTherapistAmount");
			this.txtTherapistAmount.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtTherapistAmount.DoubleValue = 0D;
			this.txtTherapistAmount.Name = "txtTherapistAmount";
			this.txtTherapistAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTherapistAmount_KeyUp);
			// 
			// lblRate2
			// 
			resources.ApplyResources(this.lblRate2, "lblRate2");
			this.lblRate2.Name = "lblRate2";
			// 
			// txtRate2
			// 
			resources.ApplyResources(this.txtRate2, "txtRate2");
			this.txtRate2.Name = "txtRate2";
			this.txtRate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRef_KeyPress);
			// 
			// btnRate2
			// 
			resources.ApplyResources(this.btnRate2, "btnRate2");
			this.btnRate2.Image = Resources.img_Refresh10;
			this.btnRate2.Name = "btnRate2";
			this.btnRate2.UseVisualStyleBackColor = true;
			this.btnRate2.Click += new System.EventHandler(this.btnRefreshRate_Click);
			// 
			// txtAutoNb
			// 
			resources.ApplyResources(this.txtAutoNb, "txtAutoNb");
			this.txtAutoNb.Name = "txtAutoNb";
			this.txtAutoNb.ReadOnly = true;
			// 
			// chkCloseInvoice
			// 
			resources.ApplyResources(this.chkCloseInvoice, "chkCloseInvoice");
			this.chkCloseInvoice.Checked = true;
			this.chkCloseInvoice.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCloseInvoice.Name = "chkCloseInvoice";
			this.chkCloseInvoice.UseVisualStyleBackColor = true;
			// 
			// pnlBody
			// 
			resources.ApplyResources(this.pnlBody, "pnlBody");
			this.pnlBody.Controls.Add(this.dataGridView1);
			this.pnlBody.Controls.Add(this.bindingNavigator1);
			this.pnlBody.Name = "pnlBody";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.itemDataGridViewTextBoxColumn,
			this.descriptionDataGridViewTextBoxColumn,
			this.qtyDataGridViewTextBoxColumn,
			this.costLCDataGridViewTextBoxColumn,
			this.unitPriceDataGridViewTextBoxColumn,
			this.subtotalDataGridViewTextBoxColumn,
			this.discountPercDataGridViewTextBoxColumn,
			this.totalDataGridViewTextBoxColumn,
			this.colVatPerc,
			this.colVatAmount,
			this.colStockQty,
			this.isServiceDataGridViewTextBoxColumn,
			this.notesDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.viewitemsBindingSource;
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 26;
			this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
			this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
			this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
			this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
			// 
			// itemDataGridViewTextBoxColumn
			// 
			this.itemDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.itemDataGridViewTextBoxColumn.DataPropertyName = "Item";
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.itemDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.itemDataGridViewTextBoxColumn, "itemDataGridViewTextBoxColumn");
			this.itemDataGridViewTextBoxColumn.Name = "itemDataGridViewTextBoxColumn";
			this.itemDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.descriptionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// qtyDataGridViewTextBoxColumn
			// 
			this.qtyDataGridViewTextBoxColumn.DataPropertyName = "Qty";
			resources.ApplyResources(this.qtyDataGridViewTextBoxColumn, "qtyDataGridViewTextBoxColumn");
			this.qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
			// 
			// costLCDataGridViewTextBoxColumn
			// 
			this.costLCDataGridViewTextBoxColumn.DataPropertyName = "CostLC";
			resources.ApplyResources(this.costLCDataGridViewTextBoxColumn, "costLCDataGridViewTextBoxColumn");
			this.costLCDataGridViewTextBoxColumn.Name = "costLCDataGridViewTextBoxColumn";
			// 
			// unitPriceDataGridViewTextBoxColumn
			// 
			this.unitPriceDataGridViewTextBoxColumn.DataPropertyName = "UnitPrice";
			resources.ApplyResources(this.unitPriceDataGridViewTextBoxColumn, "unitPriceDataGridViewTextBoxColumn");
			this.unitPriceDataGridViewTextBoxColumn.Name = "unitPriceDataGridViewTextBoxColumn";
			// 
			// subtotalDataGridViewTextBoxColumn
			// 
			this.subtotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.subtotalDataGridViewTextBoxColumn.DataPropertyName = "Subtotal";
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.subtotalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.subtotalDataGridViewTextBoxColumn, "subtotalDataGridViewTextBoxColumn");
			this.subtotalDataGridViewTextBoxColumn.Name = "subtotalDataGridViewTextBoxColumn";
			this.subtotalDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// discountPercDataGridViewTextBoxColumn
			// 
			this.discountPercDataGridViewTextBoxColumn.DataPropertyName = "DiscountPerc";
			resources.ApplyResources(this.discountPercDataGridViewTextBoxColumn, "discountPercDataGridViewTextBoxColumn");
			this.discountPercDataGridViewTextBoxColumn.Name = "discountPercDataGridViewTextBoxColumn";
			// 
			// totalDataGridViewTextBoxColumn
			// 
			this.totalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.totalDataGridViewTextBoxColumn.DataPropertyName = "Total";
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.totalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.totalDataGridViewTextBoxColumn, "totalDataGridViewTextBoxColumn");
			this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
			this.totalDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// colVatPerc
			// 
			this.colVatPerc.DataPropertyName = "VatPerc";
			resources.ApplyResources(this.colVatPerc, "colVatPerc");
			this.colVatPerc.Name = "colVatPerc";
			// 
			// colVatAmount
			// 
			this.colVatAmount.DataPropertyName = "VatAmount";
			dataGridViewCellStyle5.Format = "N2";
			this.colVatAmount.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.colVatAmount, "colVatAmount");
			this.colVatAmount.Name = "colVatAmount";
			// 
			// colStockQty
			// 
			this.colStockQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.colStockQty.DataPropertyName = "InStock";
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.colStockQty.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.colStockQty, "colStockQty");
			this.colStockQty.Name = "colStockQty";
			this.colStockQty.ReadOnly = true;
			// 
			// isServiceDataGridViewTextBoxColumn
			// 
			this.isServiceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.isServiceDataGridViewTextBoxColumn.DataPropertyName = "IsService";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			dataGridViewCellStyle7.NullValue = false;
			this.isServiceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.isServiceDataGridViewTextBoxColumn.FalseValue = "0";
			resources.ApplyResources(this.isServiceDataGridViewTextBoxColumn, "isServiceDataGridViewTextBoxColumn");
			this.isServiceDataGridViewTextBoxColumn.Name = "isServiceDataGridViewTextBoxColumn";
			this.isServiceDataGridViewTextBoxColumn.ReadOnly = true;
			this.isServiceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.isServiceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.isServiceDataGridViewTextBoxColumn.TrueValue = "1";
			// 
			// notesDataGridViewTextBoxColumn
			// 
			this.notesDataGridViewTextBoxColumn.DataPropertyName = "Notes";
			resources.ApplyResources(this.notesDataGridViewTextBoxColumn, "notesDataGridViewTextBoxColumn");
			this.notesDataGridViewTextBoxColumn.Name = "notesDataGridViewTextBoxColumn";
			// 
			// viewitemsBindingSource
			// 
			this.viewitemsBindingSource.DataSource = typeof(DalnoTec.Data.view_items);
			// 
			// bindingNavigator1
			// 
			this.bindingNavigator1.AddNewItem = null;
			this.bindingNavigator1.BindingSource = this.viewitemsBindingSource;
			this.bindingNavigator1.CountItem = this.bdgCount;
			this.bindingNavigator1.DeleteItem = this.bdgDelete;
			this.bindingNavigator1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.bindingNavigatorMoveFirstItem,
			this.bindingNavigatorMovePreviousItem,
			this.bindingNavigatorPositionItem,
			this.bindingNavigatorSeparator,
			this.bdgCount,
			this.bindingNavigatorMoveNextItem,
			this.bindingNavigatorMoveLastItem,
			this.bindingNavigatorSeparator3,
			this.bdgAdd,
			this.bdgDelete,
			this.toolStripSeparator1,
			this.bdgItem,
			this.bdgFind});
			resources.ApplyResources(this.bindingNavigator1, "bindingNavigator1");
			this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.bindingNavigator1.Name = "bindingNavigator1";
			this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
			// 
			// bdgCount
			// 
			this.bdgCount.Name = "bdgCount";
			resources.ApplyResources(this.bdgCount, "bdgCount");
			// 
			// bdgDelete
			// 
			this.bdgDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bdgDelete, "bdgDelete");
			this.bdgDelete.Name = "bdgDelete";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			// 
			// bindingNavigatorPositionItem
			// 
			resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			// 
			// bindingNavigatorSeparator3
			// 
			this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
			resources.ApplyResources(this.bindingNavigatorSeparator3, "bindingNavigatorSeparator3");
			// 
			// bdgAdd
			// 
			this.bdgAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.bdgAdd, "bdgAdd");
			this.bdgAdd.Name = "bdgAdd";
			this.bdgAdd.Click += new System.EventHandler(this.bdgAdd_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// bdgItem
			// 
			resources.ApplyResources(this.bdgItem, "bdgItem");
			this.bdgItem.Name = "bdgItem";
			this.bdgItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bdgItem_KeyDown);
			// 
			// bdgFind
			// 
			this.bdgFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bdgFind.Image = Resources.img_Search;
			resources.ApplyResources(this.bdgFind, "bdgFind");
			this.bdgFind.Name = "bdgFind";
			this.bdgFind.Click += new System.EventHandler(this.bdgFind_Click);
			// 
			// txtDiscount
			// 
			resources.ApplyResources(this.txtDiscount, "txtDiscount");
			this.txtDiscount.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtDiscount.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Leave += new System.EventHandler(this.txtControls_Leave);
			// 
			// txtOthers
			// 
			resources.ApplyResources(this.txtOthers, "txtOthers");
			this.txtOthers.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtOthers.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
			this.txtOthers.Name = "txtOthers";
			this.txtOthers.Leave += new System.EventHandler(this.txtControls_Leave);
			// 
			// txtGross
			// 
			resources.ApplyResources(this.txtGross, "txtGross");
			this.txtGross.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtGross.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
			this.txtGross.Name = "txtGross";
			this.txtGross.ReadOnly = true;
			this.txtGross.TextChanged += new System.EventHandler(this.txtGross_TextChanged);
			// 
			// txtTotal
			// 
			resources.ApplyResources(this.txtTotal, "txtTotal");
			this.txtTotal.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtTotal.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.TextChanged += new System.EventHandler(this.txtGross_TextChanged);
			// 
			// tblBottom
			// 
			resources.ApplyResources(this.tblBottom, "tblBottom");
			this.tblBottom.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tblBottom.Controls.Add(this.tblTotals, 5, 0);
			this.tblBottom.Controls.Add(this.btnPrint, 3, 2);
			this.tblBottom.Controls.Add(this.btnClose, 0, 2);
			this.tblBottom.Controls.Add(this.lblNotes, 0, 0);
			this.tblBottom.Controls.Add(this.rtxNotes, 1, 0);
			this.tblBottom.Controls.Add(this.lblTotalCurr2, 4, 1);
			this.tblBottom.Controls.Add(this.chkCloseInvoice, 0, 1);
			this.tblBottom.Controls.Add(this.btnOptions, 1, 2);
			this.tblBottom.Controls.Add(this.btnAddImage, 2, 2);
			this.tblBottom.Controls.Add(this.btnSave, 4, 2);
			this.tblBottom.Controls.Add(this.txtAutoNb, 2, 1);
			this.tblBottom.Controls.Add(this.btnPay, 3, 1);
			this.tblBottom.Controls.Add(this.txtAllQty, 1, 1);
			this.tblBottom.Name = "tblBottom";
			// 
			// tblTotals
			// 
			resources.ApplyResources(this.tblTotals, "tblTotals");
			this.tblTotals.Controls.Add(this.lblGross, 0, 0);
			this.tblTotals.Controls.Add(this.lblOthers, 0, 3);
			this.tblTotals.Controls.Add(this.lblDiscount, 0, 2);
			this.tblTotals.Controls.Add(this.txtTotal, 1, 4);
			this.tblTotals.Controls.Add(this.txtDiscount, 1, 2);
			this.tblTotals.Controls.Add(this.lblTotal, 0, 4);
			this.tblTotals.Controls.Add(this.txtGross, 1, 0);
			this.tblTotals.Controls.Add(this.txtOthers, 1, 3);
			this.tblTotals.Controls.Add(this.lblVat, 0, 1);
			this.tblTotals.Controls.Add(this.txtVat, 1, 1);
			this.tblTotals.Name = "tblTotals";
			this.tblBottom.SetRowSpan(this.tblTotals, 4);
			// 
			// lblGross
			// 
			resources.ApplyResources(this.lblGross, "lblGross");
			this.lblGross.Name = "lblGross";
			// 
			// lblOthers
			// 
			resources.ApplyResources(this.lblOthers, "lblOthers");
			this.lblOthers.Name = "lblOthers";
			// 
			// lblDiscount
			// 
			resources.ApplyResources(this.lblDiscount, "lblDiscount");
			this.lblDiscount.Name = "lblDiscount";
			// 
			// lblTotal
			// 
			resources.ApplyResources(this.lblTotal, "lblTotal");
			this.lblTotal.Name = "lblTotal";
			// 
			// lblVat
			// 
			resources.ApplyResources(this.lblVat, "lblVat");
			this.lblVat.Name = "lblVat";
			// 
			// txtVat
			// 
			resources.ApplyResources(this.txtVat, "txtVat");
			this.txtVat.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtVat.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
			this.txtVat.Name = "txtVat";
			this.txtVat.ReadOnly = true;
			this.txtVat.TextChanged += new System.EventHandler(this.txtGross_TextChanged);
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.BackColor = System.Drawing.Color.White;
			this.btnPrint.ForeColor = System.Drawing.Color.Green;
			this.btnPrint.Image = Resources.img_Print;
			this.btnPrint.Name = "btnPrint";
			this.tblBottom.SetRowSpan(this.btnPrint, 2);
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrintEn_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackColor = System.Drawing.Color.White;
			this.btnClose.ForeColor = System.Drawing.Color.Red;
			this.btnClose.Image = Resources.cancel;
			this.btnClose.Name = "btnClose";
			this.tblBottom.SetRowSpan(this.btnClose, 2);
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblNotes
			// 
			resources.ApplyResources(this.lblNotes, "lblNotes");
			this.lblNotes.Name = "lblNotes";
			// 
			// rtxNotes
			// 
			resources.ApplyResources(this.rtxNotes, "rtxNotes");
			this.tblBottom.SetColumnSpan(this.rtxNotes, 4);
			this.rtxNotes.Name = "rtxNotes";
			// 
			// lblTotalCurr2
			// 
			resources.ApplyResources(this.lblTotalCurr2, "lblTotalCurr2");
			this.lblTotalCurr2.Name = "lblTotalCurr2";
			// 
			// btnOptions
			// 
			resources.ApplyResources(this.btnOptions, "btnOptions");
			this.btnOptions.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnOptions.ContextMenuStrip = this.contextMenuStrip1;
			this.btnOptions.FlatAppearance.BorderSize = 2;
			this.btnOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.btnOptions.Image = Resources.img_Config;
			this.btnOptions.Name = "btnOptions";
			this.tblBottom.SetRowSpan(this.btnOptions, 2);
			this.btnOptions.SplitMenuStrip = this.contextMenuStrip1;
			this.btnOptions.UseVisualStyleBackColor = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuViewPayments,
			this.mnuPay,
			this.toolStripSeparator2,
			this.englishToolStripMenuItem,
			this.arabicToolStripMenuItem,
			this.toolStripSeparator3,
			this.tlImportFromInvoice,
			this.toolStripSeparator5,
			this.tlClearAll});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// mnuViewPayments
			// 
			this.mnuViewPayments.Image = Resources.img_Currency;
			this.mnuViewPayments.Name = "mnuViewPayments";
			resources.ApplyResources(this.mnuViewPayments, "mnuViewPayments");
			this.mnuViewPayments.Click += new System.EventHandler(this.btnVouchers_Click);
			// 
			// mnuPay
			// 
			this.mnuPay.Image = Resources.coin_add_icon;
			this.mnuPay.Name = "mnuPay";
			resources.ApplyResources(this.mnuPay, "mnuPay");
			this.mnuPay.Click += new System.EventHandler(this.btnPay_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// englishToolStripMenuItem
			// 
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.btnPrintEn_Click);
			// 
			// arabicToolStripMenuItem
			// 
			resources.ApplyResources(this.arabicToolStripMenuItem, "arabicToolStripMenuItem");
			this.arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
			this.arabicToolStripMenuItem.Click += new System.EventHandler(this.btnPrintAr_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tlImportFromInvoice
			// 
			this.tlImportFromInvoice.Image = Resources.img_Adjust_In;
			this.tlImportFromInvoice.Name = "tlImportFromInvoice";
			resources.ApplyResources(this.tlImportFromInvoice, "tlImportFromInvoice");
			this.tlImportFromInvoice.Click += new System.EventHandler(this.tlImportFromInvoice_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tlClearAll
			// 
			this.tlClearAll.Image = Resources.cancel;
			this.tlClearAll.Name = "tlClearAll";
			resources.ApplyResources(this.tlClearAll, "tlClearAll");
			this.tlClearAll.Click += new System.EventHandler(this.TlClearAll_Click);
			// 
			// btnAddImage
			// 
			resources.ApplyResources(this.btnAddImage, "btnAddImage");
			this.btnAddImage.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAddImage.Image = Resources.img_Add_Image;
			this.btnAddImage.Name = "btnAddImage";
			this.tblBottom.SetRowSpan(this.btnAddImage, 2);
			this.btnAddImage.UseVisualStyleBackColor = false;
			this.btnAddImage.Click += new System.EventHandler(this.BtnAddImage_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.ForeColor = System.Drawing.Color.Blue;
			this.btnSave.Image = Resources.img_Ok_Blue;
			this.btnSave.Name = "btnSave";
			this.tblBottom.SetRowSpan(this.btnSave, 2);
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnPay
			// 
			resources.ApplyResources(this.btnPay, "btnPay");
			this.btnPay.Image = Resources.coin_add_img16;
			this.btnPay.Name = "btnPay";
			this.btnPay.UseVisualStyleBackColor = true;
			this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
			// 
			// txtAllQty
			// 
			resources.ApplyResources(this.txtAllQty, "txtAllQty");
			this.txtAllQty.BeforeTouchSize = new System.Drawing.Size(158, 20);
			this.txtAllQty.DoubleValue = 0D;
			this.txtAllQty.Name = "txtAllQty";
			this.txtAllQty.ReadOnly = true;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// tblMain
			// 
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.Controls.Add(this.tblHeader, 0, 0);
			this.tblMain.Controls.Add(this.pnlBody, 0, 2);
			this.tblMain.Controls.Add(this.tblInvoiceDetails, 0, 1);
			this.tblMain.Controls.Add(this.tblBottom, 0, 3);
			this.tblMain.Name = "tblMain";
			// 
			// toolstripitem1
			// 
			this.toolstripitem1.Name = "toolstripitem1";
			resources.ApplyResources(this.toolstripitem1, "toolstripitem1");
			// 
			// toolstripitem2
			// 
			this.toolstripitem2.Name = "toolstripitem2";
			resources.ApplyResources(this.toolstripitem2, "toolstripitem2");
			// 
			// toolstripitem3
			// 
			this.toolstripitem3.Name = "toolstripitem3";
			resources.ApplyResources(this.toolstripitem3, "toolstripitem3");
			// 
			// FrmManageInvoice
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tblMain);
			this.KeyPreview = true;
			this.Name = "FrmManageInvoice";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmInvoice_Load);
			this.Shown += new System.EventHandler(this.FrmInvoice_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmInvoice_KeyDown);
			this.tblHeader.ResumeLayout(false);
			this.tblHeader.PerformLayout();
			this.tblInvoiceDetails.ResumeLayout(false);
			this.tblInvoiceDetails.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTherapistPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTherapistAmount)).EndInit();
			this.pnlBody.ResumeLayout(false);
			this.pnlBody.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewitemsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
			this.bindingNavigator1.ResumeLayout(false);
			this.bindingNavigator1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOthers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGross)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
			this.tblBottom.ResumeLayout(false);
			this.tblBottom.PerformLayout();
			this.tblTotals.ResumeLayout(false);
			this.tblTotals.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtVat)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAllQty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tblMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.TableLayoutPanel tblHeader;
		private System.Windows.Forms.Label lblAcc1Name;
		private System.Windows.Forms.Label lblAcc1Balance;
		private System.Windows.Forms.TableLayoutPanel tblInvoiceDetails;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.TextBox txtRef;
		private System.Windows.Forms.ComboBox cbxCurr;
		private System.Windows.Forms.TableLayoutPanel tblBottom;
		private System.Windows.Forms.RichTextBox rtxNotes;
		private System.Windows.Forms.Label lblGross;
		private System.Windows.Forms.Label lblDiscount;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.BindingNavigator bindingNavigator1;
		/// <summary>
		/// The navigator's delete removes the current row from _listViewItems only; database rows
		/// and stock change when the invoice is saved.
		/// </summary>
		private System.Windows.Forms.ToolStripButton bdgDelete;
		private System.Windows.Forms.ToolStripButton bdgAdd;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Label lblType;
		/// <summary>
		/// Checked by default; the save stores it as Closed 1 or 0.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCloseInvoice;
		private System.Windows.Forms.Label lblRef;
		private System.Windows.Forms.Label lblOthers;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblAcc2;
		private System.Windows.Forms.ComboBox cbxAccount2;
		private System.Windows.Forms.Label lblAcc1;
		private System.Windows.Forms.Label lblAcc1Nb;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Item code box: Enter or the find button adds an exact code, otherwise the typed text
		/// becomes the chooser's search.
		/// </summary>
		private System.Windows.Forms.ToolStripTextBox bdgItem;
		private System.Windows.Forms.ToolStripButton bdgFind;
		private System.Windows.Forms.Label lblTotalCurr2;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Button btnRefreshCurrency;
		private wyDay.Controls.SplitButton btnOptions;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuViewPayments;
		private System.Windows.Forms.ToolStripMenuItem mnuPay;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem arabicToolStripMenuItem;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.ComboBox cbxDepartment;
		/// <summary>
		/// Read-only; shows the transaction number once the invoice has one.
		/// </summary>
		private System.Windows.Forms.TextBox txtAutoNb;
		private System.Windows.Forms.Label lblPercentage;
		private Syncfusion.Windows.Forms.Tools.toolstripitem toolstripitem1;
		private Syncfusion.Windows.Forms.Tools.toolstripitem toolstripitem2;
		private Syncfusion.Windows.Forms.Tools.toolstripitem toolstripitem3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tlClearAll;
		private System.Windows.Forms.Label lblDueDate;
		private System.Windows.Forms.DateTimePicker dteDueDate;
		private System.Windows.Forms.ToolStripMenuItem tlImportFromInvoice;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Label lblContact;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
		private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
		private System.Windows.Forms.ToolStripLabel bdgCount;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;
		private System.Windows.Forms.Label lblTherapist;
		/// <summary>
		/// Its SelectedIndexChanged, TextChanged and Leave events all run the same handler.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxDoctor;
		private System.Windows.Forms.Button btnAddImage;
		/// <summary>
		/// Public, like cbxContact below, so code outside the form can reach it.
		/// </summary>
		public System.Windows.Forms.DateTimePicker dteDate;
		public System.Windows.Forms.ComboBox cbxContact;
		private System.Windows.Forms.Button btnPrint;
		private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtTherapistPercentage;
		private System.Windows.Forms.Button btnPay;
		private System.Windows.Forms.Button btnRate1;
		/// <summary>
		/// Overrides the catalogue rate of the selected currency when its text parses above 0.
		/// </summary>
		private System.Windows.Forms.TextBox txtRate1;
		private System.Windows.Forms.Label lblRate1;
		/// <summary>
		/// Bound to _listViewItems; it is reassigned and reset whenever that list is replaced or
		/// grown.
		/// </summary>
		private System.Windows.Forms.BindingSource viewitemsBindingSource;
		private Syncfusion.Windows.Forms.Tools.CurrencyTextBox txtDiscount;
		private Syncfusion.Windows.Forms.Tools.CurrencyTextBox txtOthers;
		/// <summary>
		/// Read-only; RecordSum fills it with the total net of VAT.
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.CurrencyTextBox txtGross;
		/// <summary>
		/// Read-only invoice total in the invoice currency, written by RecordSum and by Shown for a
		/// loaded invoice.
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.CurrencyTextBox txtTotal;
		private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtAllQty;
		private System.Windows.Forms.TableLayoutPanel tblTotals;
		private System.Windows.Forms.Label lblVat;
		/// <summary>
		/// Read-only VAT total; the save reads it to decide whether a VAT posting line is built.
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.CurrencyTextBox txtVat;
		private System.Windows.Forms.Label lblVatAccount;
		private System.Windows.Forms.ComboBox cbxVatAccount;
		private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn costLCDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn unitPriceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn subtotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn discountPercDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn colVatPerc;
		private System.Windows.Forms.DataGridViewTextBoxColumn colVatAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStockQty;
		/// <summary>
		/// Check box bound to the integer IsService through TrueValue "1" and FalseValue "0".
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn isServiceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Editing it recalculates the percentage in txtTherapistAmount_KeyUp.
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtTherapistAmount;
		private System.Windows.Forms.Label lblRate2;
		/// <summary>
		/// Overrides Currencies[1].Rate when its text parses above 0; hidden when the currency
		/// combo's index is 1.
		/// </summary>
		private System.Windows.Forms.TextBox txtRate2;
		private System.Windows.Forms.Button btnRate2;

		#endregion
	}

}
