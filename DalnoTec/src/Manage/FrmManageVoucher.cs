/*
 * Edits one voucher, a two-sided posting between a fixed first account and a chosen second
 * account, and saves it with its journal entry, its two statement lines and the running totals of
 * the accounts involved. The constructor loads the accounts and the transaction type into one
 * entity context that the form keeps for its whole life. Load then either fetches the saved
 * voucher, journal and statement lines by transaction number, or builds new ones hung off a new
 * journal. Shown fills the lists and, for a saved voucher, the fields, and only then sets
 * _formShown. After that, the edit handlers set _changeExist, which blocks printing until a save.
 * Save validates the input, backs out what the voucher last posted, applies the new amount, fills
 * every row, takes a number on first insert and commits everything in one database transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using DalnoTec.Choose;
using DalnoTec.Data;
using DalnoTec.Invoices;
using DalnoTec.Tools;
using DalnoTec.Others;
using DalnoTec.Properties;

namespace DalnoTec.Manage
{
    /// <summary>
    /// The form keeps one entity context, so the accounts, voucher, journal and statement lines it
    /// edits stay tracked between saves and one SaveChanges writes them all.
    /// </summary>
    public class FrmManageVoucher : Office2010Form
    {
        /// <summary>
        /// Transaction type. Its ID picks the posting side through MyDb.VoucherDebitsAccount and
        /// picks the balance captions in Shown.
        /// </summary>
        private readonly type_tranx _tranx;
        /// <summary>
        /// First account, fixed for the form's life. The invoice picker is limited to it, and the
        /// history row takes its name.
        /// </summary>
        private readonly account _account1;
        /// <summary>
        /// Second account currently chosen. The combo box handler replaces it once the form is
        /// shown, and it receives the new posting on save.
        /// </summary>
        private account _account2;
        /// <summary>
        /// Second account the voucher was last posted to. Save backs the old amount out of this
        /// one, then points it at _account2 after a commit.
        /// </summary>
        private account _account2Old;
        /// <summary>
        /// Set by the edit handlers after Shown and cleared by a successful save. While it is true,
        /// both print buttons refuse.
        /// </summary>
        private bool _changeExist;
        /// <summary>
        /// Created in the constructor. Every query and the final SaveChanges go through this one
        /// context.
        /// </summary>
        private readonly Entities _ctx;
        /// <summary>
        /// False until Shown finishes, so events raised while the form fills its lists and fields
        /// are ignored.
        /// </summary>
        private bool _formShown;
        /// <summary>
        /// Journal row that owns the voucher and both statement lines. It carries the transaction
        /// number they share.
        /// </summary>
        private journal _journal;
        /// <summary>
        /// Amount times rate of the saved voucher as read in Load. It stays 0 for a new voucher.
        /// </summary>
        private double _oldValue;
        /// <summary>
        /// Statement lines of the first and second account. In Update, Load finds them by number
        /// and account. In Insert, they are new and attached to the journal.
        /// </summary>
        private saccount _sAccount1;
        private saccount _sAccount2;
        /// <summary>
        /// Insert until the first successful save, then Update. It decides between taking a new
        /// number and editing the rows in place.
        /// </summary>
        private MyTypes.State _state;
        /// <summary>
        /// Transaction number of the saved voucher. It is empty for a new one until the first save
        /// fills it, and the print forms look the voucher up by it.
        /// </summary>
        private string _tranxNb;
        private voucher _voucher;
        /// <summary>
        /// Read only in Shown, as a position in the currency list, so it must be set before the
        /// form is shown.
        /// </summary>
        public int CurIdFromInvoice = -1;
        /// <summary>
        /// Written into the first rate box in Shown, but only when CurIdFromInvoice is zero or
        /// more.
        /// </summary>
        public double CurRateFromInvoice = 1; 
        private Button btnSave;
        private ErrorProvider errorProvider1;
        private Label lblDate;
        private Label lblAmount;
        private Label lblCurr;
        private TextBox txtBank;
        private Label lblCheck;
        private Label lblDueDate;
        private Label lblBank;
        private TextBox txtCheckNumber;
        private RichTextBox rtxNotes;
        private Button btnClose;
        private Button btnPrintEnglish;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Label lblNotes;
        private Label lblAutoNb;
        private Label lblRef;
        private Label lblType;
        private Label lblAccType2;
        private Label lblAccNb;
        private Label lblAccType1;
        private Label lblAccName;
        private Label lblAccBalance;
        private ComboBox cbxAccount2;
        private TextBox txtType;
        private TextBox txtAutoNb;
        private TextBox txtRef;
        private Button btnPrintArabic;
        private ButtonEditChildButton btnInvoiceID;
        private BannerTextProvider bannerTextProvider1;
        private System.Windows.Forms.TableLayoutPanel tblPrints;
        private GroupBox grpPrinters;
        /// <summary>
        /// Save reads DecimalValue from this control, rejects zero and converts the amount to
        /// double for every row.
        /// </summary>
        public CurrencyEdit txtAmount;
        private Label lblDepartment;
        public ComboBox cbxDepartment;
        private BindingSource viewinvoicesBindingSource;
        private DataGridView dataGridView1;
        private Button btnChoose;
        private Label lblInvDetails;
        /// <summary>
        /// Read-only in the designer, so only the picker or code sets it. Each non-empty change
        /// reloads the invoice grid.
        /// </summary>
        public TextBox txtInvID;
        private Label lblContact;
        public ComboBox cbxContact;

        /// <summary>
        /// aid and aaid are the account IDs of the first and second account, and tranxId selects
        /// the transaction type. tranxNb matters only in Update, where Load finds the voucher by
        /// it.
        /// </summary>
        public FrmManageVoucher(MyTypes.State state, int tranxId, int aid, int aaid, string tranxNb = "")
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            _state = state;
            _tranxNb = tranxNb;
            MyStyles.ControlDecimalStyle(tblMain, MyInformation.LcCurrencyName);
            // One context for the whole form. Opening it here lets the account lookups below share
            // tracked entities with everything Save later writes.
            _ctx = new Entities();
            _account1 = _ctx.accounts.FirstOrDefault(s => s.AID == aid);
            // The same context returns the same tracked entity for one key, so this and
            // _account2Old are the same object until the user picks another account. Until then
            // the reversal and the new posting net out on it.
            _account2 = _ctx.accounts.FirstOrDefault(s => s.AID == aaid);
            _account2Old = _ctx.accounts.FirstOrDefault(s => s.AID == aaid);
            _tranx = _ctx.type_tranx.FirstOrDefault(s => s.TranxID == tranxId);
            // Escape closes the form only when the setting allows it, so the form can otherwise be
            // kept open against stray key presses.
            if (MyInformation.SettingsOptions.CloseVoucherByEscape) CancelButton = btnClose;
        }

        //Choose INVOICE ID
        private void btnInvoiceID_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker is limited to invoices of account1. Cancelling leaves an empty
                // number, which keeps the current link.
                var f = new FrmChooseInvoice(_account1.AID, false);
                // The dialog is modal, so the check below runs after the picker closes. Setting
                // txtInvID raises its TextChanged, which fills the invoice grid.
                f.ShowDialog();
                if (!string.IsNullOrEmpty(f.InvoiceTranxNb)) txtInvID.Text = f.InvoiceTranxNb;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }

        /// <summary>
        /// Opens the Arabic voucher layout for the saved number, after the same save check as the
        /// English print.
        /// </summary>
        private void btnPrintArabic_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing looks the voucher up by its saved number, so it is refused until the
                // voucher exists and nothing has changed since the last save.
                if (_state == MyTypes.State.Insert || _changeExist)
                {
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
                    return;
                }

                var f = new InvInvoice(InvInvoice.MyType.VouAr, _tranxNb);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }

        /// <summary>
        /// Same check and flow as the Arabic print, but with the English layout.
        /// </summary>
        private void btnPrintEnglish_Click(object sender, EventArgs e)
        {
            try
            {
                if (_state == MyTypes.State.Insert || _changeExist)
                {
                    MyInformation.Msg.ShowWarningMessage(Resources.msg_SaveBeforePrint);
                    return;
                }

                var f = new InvInvoice(InvInvoice.MyType.VouEn, _tranxNb);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }


        /// <summary>
        /// Validation runs before the transaction opens, so a rejected form touches no rows. Ctrl+S
        /// reaches this handler too, through the key handler.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A zero amount is rejected before any other check. It would post nothing but still
            // take a number.
            if (txtAmount.DecimalValue == 0)
            {
                errorProvider1.SetError(txtAmount, Resources.msg_RequiredAmountCurrency);
                errorProvider1.SetIconAlignment(txtAmount, ErrorIconAlignment.MiddleLeft);
                txtAmount.Focus();
                return;
            }

            // Currency, second account, department and contact are all required because each one
            // is written to every row.
            if (cbxCurr.SelectedIndex == -1 || cbxAccount2.SelectedIndex == -1 || cbxDepartment.SelectedIndex == -1 ||
                cbxContact.SelectedIndex == -1)
            {
                MyInformation.Msg.ShowWarningMessage(lblCurr.Text + " " + lblAccType2.Text + " " + lblDepartment.Text +
                                                     " " + lblContact.Text + " " + Resources.msg_Required + " !!");
                return;
            }

            errorProvider1.Clear();
            // The journal, voucher, both statement lines, the three accounts, the counter and the
            // history row commit together or not at all.
            using (var dbContextTransaction = _ctx.Database.BeginTransaction())
                try
                {
                    var amount = (double)txtAmount.DecimalValue;
                    // SelectedValue is the ID bound in Shown. The index checks above make sure
                    // each box has a selection.
                    var curId = cbxCurr.SelectedValue.GetIntegerNumber();
                    var dept = cbxDepartment.SelectedValue.GetIntegerNumber();
                    var contactId = cbxContact.SelectedValue.GetIntegerNumber();
                    // Starts from the cached rate of the chosen currency. A typed rate is used
                    // only when it parses above zero, so empty, zero or negative entries fall
                    // back.
                    var rate = MyInformation.Currencies.First(s => s.ID == curId).Rate;
                    if (!string.IsNullOrEmpty(txtRate1.Text))
                    {
                        var newRate = txtRate1.Text.GetDoubleNumber();
                        if (newRate > 0) rate = newRate;
                    }
                    // The second rate always refers to the second entry of the currency list,
                    // whichever currency is chosen.
                    var rate2 = MyInformation.Currencies[1].Rate;
                    if (!string.IsNullOrEmpty(txtRate2.Text))
                    {
                        var newRate = txtRate2.Text.GetDoubleNumber();
                        if (newRate > 0) rate2 = newRate;
                    }  
                    // Stored as text on the voucher. An empty box stores an empty invoice number.
                    var invId = txtInvID.Text;
                    // The side of the new posting, and of the last one, which may have gone to
                    // another second account. A throw in them rolls the whole save back.
                    var tranxDbCr = MyDb.VoucherDebitsAccount(_tranx.TranxID, _account1.AID, _account2.AID);
                    var oldDbCr = MyDb.VoucherDebitsAccount(_tranx.TranxID, _account1.AID, _account2Old.AID);
                    // Undo what this voucher posted last time, at the rate stored with it, before
                    // posting the new amount at the current rate. For example, if the old voucher
                    // converted to 100 and the new one converts to 150, a Credit of 1000 becomes
                    // 1050. _account2Old is the second account the voucher was last posted to, so the
                    // reversal stays on that account even if the user switches accounts.
                    if (!oldDbCr)
                    {
                        _account1.Credit -= _voucher.Amount.GetLocalCurrencyAmount(_voucher.CurrRate);
                        _account2Old.Debit -= _voucher.Amount.GetLocalCurrencyAmount(_voucher.CurrRate);
                    }
                    else
                    {
                        _account1.Debit -= _voucher.Amount.GetLocalCurrencyAmount(_voucher.CurrRate);
                        _account2Old.Credit -= _voucher.Amount.GetLocalCurrencyAmount(_voucher.CurrRate);
                    }
                    // The new amount is converted at the rate chosen above, so a typed rate
                    // changes the local totals. For example, with tranxDbCr false and an amount
                    // that converts to 150, account1 Credit and the second account's Debit both
                    // rise by 150.
                    if (!tranxDbCr)
                    {
                        _account1.Credit += amount.GetLocalCurrencyAmount(rate);
                        _account2.Debit += amount.GetLocalCurrencyAmount(rate);
                    }
                    else
                    {
                        _account1.Debit += amount.GetLocalCurrencyAmount(rate);
                        _account2.Credit += amount.GetLocalCurrencyAmount(rate);
                    }

                    // Balance is always Debit minus Credit. For example, Debit 500 and Credit 200
                    // give 300. All three are recomputed because the old and new second accounts
                    // may differ.
                    _account1.Balance = _account1.Debit - _account1.Credit;
                    // When the user kept the same account, this line and the next work on one
                    // object and give the same result.
                    _account2Old.Balance = _account2Old.Debit - _account2Old.Credit;
                    _account2.Balance = _account2.Debit - _account2.Credit;

                    // In Update the existing number is kept. Only Insert replaces it below.
                    var journalTranxNb = _journal.TranxNb;
                    if (_state == MyTypes.State.Insert)
                    {
                        // The number comes from the single nexts row and is incremented in the
                        // same transaction. A rollback therefore gives the number back instead of
                        // skipping it.
                        var next = _ctx.nexts.First();
                        // The letter prefix comes from the in-memory settings and the digits from
                        // the row. For example, a stored next value of 57 gives the prefix
                        // followed by 57, and the row is left at 58.
                        journalTranxNb = MyInformation.Next.AutoNbLetter + next.NextAutoNb.ToString();
                        next.NextAutoNb += 1;
                    }

                    // By default Ref is the digits of the transaction number, so a prefix followed
                    // by 57 gives 57. A typed Ref replaces it.
                    var refNb = Convert.ToInt32(journalTranxNb.RemoveNoneDigitChars());
                    // Only the trimmed text is checked for emptiness. The untrimmed box text is
                    // what gets converted.
                    if (!string.IsNullOrEmpty(txtRef.Text.Trim())) refNb = txtRef.Text.GetIntegerNumber();


                    // The journal, voucher and both statement lines share one number and one Ref,
                    // so Load can find them all again by that number.
                    if (_state == MyTypes.State.Insert) _journal.TranxNb = journalTranxNb;
                    // The journal stores the second account as AAID and the first as AID, the same
                    // way the voucher does.
                    _journal.AAID = _account2.AID;
                    _journal.AID = _account1.AID;
                    _journal.Amount = amount;
                    _journal.CurrID = curId;
                    _journal.Ref = refNb;
                    _journal.CurrRate = rate;
                    _journal.CurrRate2 = rate2;
                    _journal.Date = dteDate.Value;
                    _journal.TranxID = _tranx.TranxID;
                    _journal.UID = MyInformation.User.UID;
                    _journal.DueDate = dteDueDate.Value;
                    _journal.Notes = rtxNotes.Text;

                    if (_state == MyTypes.State.Insert) _voucher.TranxNb = journalTranxNb;
                    _voucher.Ref = refNb;
                    _voucher.TranxID = _tranx.TranxID;
                    _voucher.Date = dteDate.Value;
                    _voucher.Amount = amount;
                    _voucher.AID = _account1.AID;
                    _voucher.AAID = _account2.AID;
                    _voucher.CurrID = curId;
                    _voucher.CurrRate = rate;
                    _voucher.CurrRate2 = rate2;
                    // Department and contact go on the voucher and on both statement lines, but
                    // not on the journal.
                    _voucher.Dept_ID = dept;
                    _voucher.CheckNum = txtCheckNumber.Text;
                    _voucher.DueDate = dteDueDate.Value;
                    _voucher.Bank = txtBank.Text;
                    _voucher.Notes = rtxNotes.Text;
                    _voucher.UID = MyInformation.User.UID;
                    _voucher.Contact_ID = contactId;
                    _voucher.InvoiceNb = invId;

                    _sAccount1.AID = _account1.AID;
                    // The two statement lines mirror each other in the voucher currency, not the
                    // local one. When account1 is debited, account2 is credited by the same
                    // amount.
                    _sAccount1.Debit = tranxDbCr ? amount : 0;
                    _sAccount1.Credit = tranxDbCr ? 0 : amount;
                    _sAccount1.CurrID = curId;
                    _sAccount1.CurrRate = rate;
                    _sAccount1.CurrRate2 = rate2;
                    _sAccount1.Date = dteDate.Value;
                    _sAccount1.Notes = rtxNotes.Text;
                    _sAccount1.Ref = refNb;
                    _sAccount1.TranxID = _tranx.TranxID;
                    _sAccount1.TranxNb = journalTranxNb;
                    _sAccount1.Dept_ID = dept;
                    _sAccount1.Contact_ID = contactId;
                    _sAccount1.DueDate = dteDueDate.Value;

                    // Mirror of the first line. For example, amount 200 with tranxDbCr true gives
                    // sAccount1 Debit 200 and this line Credit 200. With tranxDbCr false, the
                    // sides swap.
                    _sAccount2.AID = _account2.AID;
                    _sAccount2.Credit = tranxDbCr ? amount : 0;
                    _sAccount2.Debit = tranxDbCr ? 0 : amount;
                    _sAccount2.CurrID = curId;
                    _sAccount2.CurrRate = rate;
                    _sAccount2.CurrRate2 = rate2;
                    _sAccount2.Date = dteDate.Value;
                    _sAccount2.Notes = rtxNotes.Text;
                    _sAccount2.Ref = refNb;
                    _sAccount2.TranxID = _tranx.TranxID;
                    _sAccount2.TranxNb = journalTranxNb;
                    _sAccount2.Dept_ID = dept;
                    _sAccount2.Contact_ID = contactId;
                    _sAccount2.DueDate = dteDueDate.Value;

                    // After the first save the form switches to Update. Saving again then edits
                    // these rows instead of taking a new number, and printing can find them
                    // through _tranxNb.
                    if (_state == MyTypes.State.Insert)
                    {
                        _tranxNb = _voucher.TranxNb;
                        txtAutoNb.Text = _journal.TranxNb;
                        txtRef.Text = _voucher.Ref.ToString();
                        _state = MyTypes.State.Update;
                    }
                    else
                    {
                        // The new amount times rate is compared with the value captured at load,
                        // not at the last save. Later saves in the same session are measured
                        // against that load-time value.
                        if (_oldValue != _voucher.Amount*_voucher.CurrRate)
                        {
                            // Adds one history row to this save when the value differs from the
                            // load-time value. Both values are stored as text, with the first
                            // account's name and ID.
                            var hist = new history
                            {
                                Name = _account1.Name,
                                Date = DateTime.Now.Date,
                                Time = DateTime.Now.TimeOfDay,
                                FromValue = _oldValue.ToString(),
                                ToValue = (_voucher.Amount*_voucher.CurrRate).ToString(),
                                Ref = _voucher.Ref,
                                TranxId = _voucher.TranxID,
                                TypeId = MyTypes.History.EditValue, //Edit Voucher
                                UID = MyInformation.User.UID,
                                Note = "",
                                ObjID = _voucher.AID.ToString()
                            };
                            _ctx.histories.Add(hist);
                        }
                    }
                    // SaveChanges writes inside the open transaction. Commit then makes the
                    // number, the balances and all rows permanent together.
                    _ctx.SaveChanges();
                    dbContextTransaction.Commit();
                    // Only after a commit does the chosen account become the one to reverse on the
                    // next save. A failed save leaves the old one in place.
                    _account2Old = _account2;
                    MyInformation.Msg.ShowOkMessage();
                    // Shows the first account's new balance, read from the tracked entity just
                    // saved.
                    lblAccBalance.Text = _account1.Balance.SetLocalCurrencyFormat();
                    _changeExist = false;
                } 
                catch (Exception ex)
                {
                    // Rolls back this attempt's database writes, then logs and shows the error.
                    dbContextTransaction.Rollback();
                    MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
                }
        }

        private void cbxAccount2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding the lists in Shown raises SelectedIndexChanged. Until setup ends these
            // events must not replace _account2 or reset the rates.
            if (_formShown == false) return;
            // The lookup goes through the same context, so picking the starting account again
            // yields the object _account2Old already holds.
            var accId = CodeTecNumbers.GetIntegerNumber(cbxAccount2.SelectedValue);
            _account2 = _ctx.accounts.FirstOrDefault(s => s.AID == accId);
        }

        /// <summary>
        /// Choosing a currency resets rate 1 to that currency's cached rate, so a typed rate is
        /// replaced.
        /// </summary>
        private void cbxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_formShown == false) return;
            // Reformats the amount controls for the newly chosen currency name.
            MyStyles.ControlDecimalStyle(tblMain, cbxCurr.Text);
            var curId = CodeTecNumbers.GetIntegerNumber(cbxCurr.SelectedValue);
            txtRate1.Text = MyInformation.Currencies.First(s=>s.ID == curId).Rate.ToString();
            lblRate1.Text = "Rate " + MyInformation.Currencies.First(s => s.ID == curId).Name;
            // The second rate row is hidden when the second currency is chosen, since rate 1 then
            // already is that rate.
            lblRate2.Visible = (cbxCurr.SelectedIndex != 1);
            txtRate2.Visible = (cbxCurr.SelectedIndex != 1);
            btnRate2.Visible = (cbxCurr.SelectedIndex != 1);
        }

        /// <summary>
        /// KeyPreview lets these shortcuts reach the form even when a child control has focus.
        /// </summary>
        private void frmManageVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S) btnSave_Click(sender, e);
            // KeyPreview routes these keys to the form. Report design also requires the privilege.
            if (e.Control && e.Alt && e.KeyCode == Keys.D && MyFunctions.HavePrivilege(MyPrivileges.P7Other.DesignReport))
            {
                var frm = new FrmReportDesign(MyInformation.ReportPathInvoices);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs before Shown, so the voucher, journal and statement lines exist before Shown reads
        /// them and before any save.
        /// </summary>
        private void frmManageVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the type column matching the interface language is shown.
                typeArDataGridViewTextBoxColumn.Visible = Settings.Default.CultureUI == "ar";
                typreEnDataGridViewTextBoxColumn.Visible = Settings.Default.CultureUI != "ar";
                if (_state == MyTypes.State.Update)
                {
                    // A voucher number with no matching row closes the form instead of editing
                    // nothing.
                    _voucher = _ctx.vouchers.FirstOrDefault(s => s.TranxNb == _tranxNb);
                    if (_voucher == null)
                    {
                        Close();
                        return;
                    }
                    // The journal is reached through the voucher's navigation property, so both
                    // belong to the same transaction.
                    _journal = _voucher.journal;
                    // Statement lines are matched by transaction number and account. Each line
                    // belongs to one of the two accounts.
                    _sAccount1 = _ctx.saccounts.FirstOrDefault(s => s.TranxNb == _tranxNb && s.AID == _account1.AID);
                    _sAccount2 = _ctx.saccounts.FirstOrDefault(s => s.TranxNb == _tranxNb && s.AID == _account2.AID);
                    // The load-time value is compared on save to decide whether to log an amount
                    // change.
                    _oldValue = _voucher.Amount*_voucher.CurrRate;
                }
                else
                {
                    // The journal owns the voucher and both statement lines, so adding the journal
                    // adds the whole set on SaveChanges.
                    _voucher = new voucher();
                    _journal = new journal();
                    _sAccount1 = new saccount();
                    _sAccount2 = new saccount();
                    _journal.voucher = _voucher;
                    _journal.saccounts.Add(_sAccount1);
                    _journal.saccounts.Add(_sAccount2);
                    _ctx.journals.Add(_journal);
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }

        /// <summary>
        /// Binding each DataSource raises selection events, which the _formShown guard ignores. The
        /// values are therefore set explicitly afterwards.
        /// </summary>
        private void frmManageVoucher_Shown(object sender, EventArgs e)
        {
            try
            {
                cbxCurr.DataSource = _ctx.currencies.ToList();
                cbxCurr.DisplayMember = "Name";
                cbxCurr.ValueMember = "ID";
                // Defaults for a new voucher: rate 1 comes from the first cached currency and rate
                // 2 from the second, so the cached list needs at least two entries.
                lblRate1.Text = "Rate " + MyInformation.Currencies[0].Name;
                txtRate1.Text = MyInformation.Currencies[0].Rate.ToString();
                lblRate2.Text = "Rate " + MyInformation.Currencies[1].Name;
                txtRate2.Text = MyInformation.Currencies[1].Rate.ToString();
                cbxDepartment.DataSource = _ctx.departments.OrderBy(s => s.Name).ToList();
                cbxDepartment.DisplayMember = "Name";
                cbxDepartment.ValueMember = "ID";
                cbxContact.DataSource = _ctx.contacts.OrderBy(s => s.Name).ToList();
                cbxContact.DisplayMember = "Name";
                cbxContact.ValueMember = "ID";
                // The list offers active accounts of the second account's type, plus types 512 and
                // 101.
                cbxAccount2.DataSource = _ctx.accounts.Where(s => s.Active == 1 && (s.TID == _account2.TID || s.TID == (int)MyTypes.TypeAccount.Bank || s.TID == (int)MyTypes.TypeAccount.Capital)).ToList();
                cbxAccount2.DisplayMember = "Name";
                cbxAccount2.ValueMember = "AID";


                // Transactions 22 and 25 show the first account as the credit side.
                if (_tranx.TranxID == 22 || _tranx.TranxID == 25)
                {
                    lblAccType1.Text = "Credit Balance";
                    lblAccType2.Text = "Debit Balance";
                }
                else
                {
                    lblAccType1.Text = "Debit Balance";
                    lblAccType2.Text = "Credit Balance";
                }
                lblAccName.Text = _account1.Name;
                lblAccNb.Text = _account1.AID.ToString();
                lblAccBalance.Text = _account1.Balance.SetLocalCurrencyFormat();
                // This runs while _formShown is still false, so the account handler does not
                // reload _account2.
                cbxAccount2.SelectedValue = _account2.AID;

                if (CurIdFromInvoice >= 0)
                {
                    // CurIdFromInvoice is used as a position in the currency list, not as an ID.
                    // The default of -1 skips this.
                    cbxCurr.SelectedIndex = CurIdFromInvoice;
                    txtRate1.Text = CurRateFromInvoice.ToString();
                    MyStyles.ControlDecimalStyle(tblMain, cbxCurr.Text);
                }
                
                // Shows the transaction type's name in the interface language.
                txtType.Text = Settings.Default.CultureUI == "ar" ? _tranx.ar : _tranx.en;
                if (_state == MyTypes.State.Update)
                {
                    txtAutoNb.Text = _journal.TranxNb;
                    txtRef.Text = _voucher.Ref.ToString();
                    dteDate.Value = _voucher.Date;
                    txtAmount.DecimalValue = (decimal)_voucher.Amount;
                    // Setting SelectedValue fires the currency handler, but it returns early. The
                    // saved rates written next are kept, and the number format is applied at the
                    // end of this block.
                    cbxCurr.SelectedValue = _voucher.CurrID;
                    txtRate1.Text = _voucher.CurrRate.ToString();
                    // Rate 2 comes from the journal and rate 1 from the voucher. Save writes the
                    // same values to both rows, so they agree.
                    txtRate2.Text = _journal.CurrRate2.ToString();
                    lblRate1.Text = "Rate " + MyInformation.Currencies.First(s => s.ID == _journal.CurrID).Name;
                    cbxDepartment.SelectedValue = _voucher.Dept_ID;
                    rtxNotes.Text = _voucher.Notes;
                    txtCheckNumber.Text = _voucher.CheckNum;
                    dteDueDate.Value = _voucher.DueDate;
                    txtBank.Text = _voucher.Bank;
                    txtInvID.Text = _voucher.InvoiceNb ?? "";
                    MyStyles.ControlDecimalStyle(tblMain, cbxCurr.Text);
                }
                // From here on, edits count as changes and the combo box handlers act.
                _formShown = true;
                txtAmount.Focus();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }

        /// <summary>
        /// Edits before the form is shown come from loading the saved voucher and do not count as
        /// unsaved changes.
        /// </summary>
        private void dateDate_ValueChanged(object sender, EventArgs e)
        {
            if (_formShown)
            {
                _changeExist = true;
            }
        }

        /// <summary>
        /// Marks the form changed only after Shown, like the other edit handlers.
        /// </summary>
        private void dateDueDate_ValueChanged(object sender, EventArgs e)
        {
            if (_formShown) _changeExist = true;
        }

        private void rtxNotes_TextChanged(object sender, EventArgs e)
        {
            if (_formShown) _changeExist = true;
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            if (_formShown) _changeExist = true;
            // This handler also serves both rate boxes. With the second currency chosen, it keeps
            // rate 2 equal to rate 1.
            if (cbxCurr.SelectedIndex == 1)
            {
                // Rate 2 is hidden while the second currency is chosen, so it follows rate 1 here
                // and Save stores both as equal.
                txtRate2.Text = txtRate1.Text;
            }           
        }

        private void txtBankName_TextChanged(object sender, EventArgs e)
        {
            if (_formShown) _changeExist = true;
        }

        private void txtChequeNumber_TextChanged(object sender, EventArgs e)
        {
            if (_formShown) _changeExist = true;
        }

        private void txtInvID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty number leaves the grid as it is. Clearing it explicitly is done by
                // btnClear.
                if (string.IsNullOrEmpty(txtInvID.Text)) return;
                // Shows every view_invoices row with exactly this number in the read-only grid.
                var lst = _ctx.view_invoices.Where(s => s.TranxNb.Equals(txtInvID.Text)).ToList();
                viewinvoicesBindingSource.DataSource = lst;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex,true);
            }
        }

        /// <summary>
        /// Empties the number first. Its TextChanged then returns early, so the grid source is
        /// cleared here explicitly.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtInvID.Clear();
            viewinvoicesBindingSource.DataSource = null;
        }

        /// <summary>
        /// Shared by both rate boxes. The helper does the key filtering itself.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            sender.SetOnlyDigitWithDot(e);
        }

        private void btnRefreshRate_Click(object sender, EventArgs e)
        {
            // Both refresh buttons share this handler and are told apart by control name.
            var btn = sender as Button;
            if (btn == null) return;
            if (btn.Name == btnRate1.Name)
            {
                var curId = CodeTecNumbers.GetIntegerNumber(cbxCurr.SelectedValue);
                txtRate1.Text = MyInformation.Currencies.First(s => s.ID == curId).Rate.ToString();
            }
            else if (btn.Name == btnRate2.Name)
            {
                // Rate 2 always refreshes from the second cached currency, the same default Save
                // uses.
                txtRate2.Text = MyInformation.Currencies[1].Rate.ToString();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout and wires the events. btnChoose and btnInvoiceID share the picker
        /// handler. Both rate boxes share the amount box's TextChanged handler and one KeyPress
        /// filter. btnClose returns Cancel, and KeyPreview lets the form's KeyDown see shortcuts
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageVoucher));
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.dteDate = new System.Windows.Forms.DateTimePicker();
            this.lblCurr = new System.Windows.Forms.Label();
            this.cbxCurr = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtBank = new System.Windows.Forms.TextBox();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.dteDueDate = new System.Windows.Forms.DateTimePicker();
            this.txtCheckNumber = new System.Windows.Forms.TextBox();
            this.rtxNotes = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrintEnglish = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.cbxAccount2 = new System.Windows.Forms.ComboBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.txtAutoNb = new System.Windows.Forms.TextBox();
            this.lblAccType2 = new System.Windows.Forms.Label();
            this.lblAccNb = new System.Windows.Forms.Label();
            this.lblAccType1 = new System.Windows.Forms.Label();
            this.lblAutoNb = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblAccName = new System.Windows.Forms.Label();
            this.lblAccBalance = new System.Windows.Forms.Label();
            this.grpPrinters = new System.Windows.Forms.GroupBox();
            this.tblPrints = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrintArabic = new System.Windows.Forms.Button();
            this.cbxDepartment = new System.Windows.Forms.ComboBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.txtAmount = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.lblNotes = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeArDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typreEnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usernameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewinvoicesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblInvDetails = new System.Windows.Forms.Label();
            this.btnChoose = new System.Windows.Forms.Button();
            this.txtInvID = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.cbxContact = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblRate1 = new System.Windows.Forms.Label();
            this.txtRate1 = new System.Windows.Forms.TextBox();
            this.btnRate1 = new System.Windows.Forms.Button();
            this.lblRate2 = new System.Windows.Forms.Label();
            this.txtRate2 = new System.Windows.Forms.TextBox();
            this.btnRate2 = new System.Windows.Forms.Button();
            this.btnInvoiceID = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.bannerTextProvider1 = new Syncfusion.Windows.Forms.BannerTextProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblMain.SuspendLayout();
            this.grpPrinters.SuspendLayout();
            this.tblPrints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewinvoicesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ForeColor = System.Drawing.Color.Green;
            this.btnSave.Image = global::DalnoTec.Properties.Resources.save;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // dteDate
            // 
            resources.ApplyResources(this.dteDate, "dteDate");
            this.dteDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteDate.Name = "dteDate";
            this.dteDate.ValueChanged += new System.EventHandler(this.dateDate_ValueChanged);
            // 
            // lblCurr
            // 
            resources.ApplyResources(this.lblCurr, "lblCurr");
            this.lblCurr.Name = "lblCurr";
            // 
            // cbxCurr
            // 
            resources.ApplyResources(this.cbxCurr, "cbxCurr");
            this.cbxCurr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurr.FormattingEnabled = true;
            this.cbxCurr.Name = "cbxCurr";
            this.cbxCurr.SelectedIndexChanged += new System.EventHandler(this.cbxCur_SelectedIndexChanged);
            // 
            // lblAmount
            // 
            resources.ApplyResources(this.lblAmount, "lblAmount");
            this.lblAmount.Name = "lblAmount";
            // 
            // txtBank
            // 
            resources.ApplyResources(this.txtBank, "txtBank");
            this.txtBank.Name = "txtBank";
            this.txtBank.TextChanged += new System.EventHandler(this.txtBankName_TextChanged);
            // 
            // lblCheck
            // 
            resources.ApplyResources(this.lblCheck, "lblCheck");
            this.lblCheck.Name = "lblCheck";
            // 
            // lblDueDate
            // 
            resources.ApplyResources(this.lblDueDate, "lblDueDate");
            this.lblDueDate.Name = "lblDueDate";
            // 
            // lblBank
            // 
            resources.ApplyResources(this.lblBank, "lblBank");
            this.lblBank.Name = "lblBank";
            // 
            // dteDueDate
            // 
            resources.ApplyResources(this.dteDueDate, "dteDueDate");
            this.dteDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteDueDate.Name = "dteDueDate";
            this.dteDueDate.ValueChanged += new System.EventHandler(this.dateDueDate_ValueChanged);
            // 
            // txtCheckNumber
            // 
            resources.ApplyResources(this.txtCheckNumber, "txtCheckNumber");
            this.txtCheckNumber.Name = "txtCheckNumber";
            this.txtCheckNumber.TextChanged += new System.EventHandler(this.txtChequeNumber_TextChanged);
            // 
            // rtxNotes
            // 
            resources.ApplyResources(this.rtxNotes, "rtxNotes");
            this.tblMain.SetColumnSpan(this.rtxNotes, 4);
            this.rtxNotes.Name = "rtxNotes";
            this.tblMain.SetRowSpan(this.rtxNotes, 2);
            this.rtxNotes.TextChanged += new System.EventHandler(this.rtxNotes_TextChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnPrintEnglish
            // 
            resources.ApplyResources(this.btnPrintEnglish, "btnPrintEnglish");
            this.btnPrintEnglish.BackColor = System.Drawing.Color.White;
            this.btnPrintEnglish.ForeColor = System.Drawing.Color.Blue;
            this.btnPrintEnglish.Image = global::DalnoTec.Properties.Resources.img_Print;
            this.btnPrintEnglish.Name = "btnPrintEnglish";
            this.btnPrintEnglish.UseVisualStyleBackColor = false;
            this.btnPrintEnglish.Click += new System.EventHandler(this.btnPrintEnglish_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.cbxAccount2, 4, 2);
            this.tblMain.Controls.Add(this.txtType, 1, 2);
            this.tblMain.Controls.Add(this.txtAutoNb, 1, 3);
            this.tblMain.Controls.Add(this.lblAccType2, 3, 2);
            this.tblMain.Controls.Add(this.lblAccNb, 1, 0);
            this.tblMain.Controls.Add(this.lblAccType1, 0, 0);
            this.tblMain.Controls.Add(this.btnClose, 0, 15);
            this.tblMain.Controls.Add(this.btnSave, 4, 15);
            this.tblMain.Controls.Add(this.lblAutoNb, 0, 3);
            this.tblMain.Controls.Add(this.lblType, 0, 2);
            this.tblMain.Controls.Add(this.lblAccName, 3, 0);
            this.tblMain.Controls.Add(this.lblAccBalance, 4, 0);
            this.tblMain.Controls.Add(this.grpPrinters, 1, 15);
            this.tblMain.Controls.Add(this.cbxDepartment, 4, 4);
            this.tblMain.Controls.Add(this.lblDepartment, 3, 4);
            this.tblMain.Controls.Add(this.lblRef, 0, 4);
            this.tblMain.Controls.Add(this.txtRef, 1, 4);
            this.tblMain.Controls.Add(this.lblDate, 0, 5);
            this.tblMain.Controls.Add(this.dteDate, 1, 5);
            this.tblMain.Controls.Add(this.lblCurr, 0, 6);
            this.tblMain.Controls.Add(this.cbxCurr, 1, 6);
            this.tblMain.Controls.Add(this.lblAmount, 0, 7);
            this.tblMain.Controls.Add(this.txtAmount, 1, 7);
            this.tblMain.Controls.Add(this.lblNotes, 0, 10);
            this.tblMain.Controls.Add(this.rtxNotes, 1, 10);
            this.tblMain.Controls.Add(this.dataGridView1, 0, 13);
            this.tblMain.Controls.Add(this.lblInvDetails, 0, 12);
            this.tblMain.Controls.Add(this.btnChoose, 3, 12);
            this.tblMain.Controls.Add(this.txtInvID, 1, 12);
            this.tblMain.Controls.Add(this.lblContact, 3, 3);
            this.tblMain.Controls.Add(this.cbxContact, 4, 3);
            this.tblMain.Controls.Add(this.btnClear, 4, 12);
            this.tblMain.Controls.Add(this.lblBank, 3, 8);
            this.tblMain.Controls.Add(this.lblDueDate, 3, 7);
            this.tblMain.Controls.Add(this.lblCheck, 3, 6);
            this.tblMain.Controls.Add(this.txtBank, 4, 8);
            this.tblMain.Controls.Add(this.dteDueDate, 4, 7);
            this.tblMain.Controls.Add(this.txtCheckNumber, 4, 6);
            this.tblMain.Controls.Add(this.lblRate1, 0, 8);
            this.tblMain.Controls.Add(this.txtRate1, 1, 8);
            this.tblMain.Controls.Add(this.btnRate1, 2, 8);
            this.tblMain.Controls.Add(this.lblRate2, 0, 9);
            this.tblMain.Controls.Add(this.txtRate2, 1, 9);
            this.tblMain.Controls.Add(this.btnRate2, 2, 9);
            this.tblMain.Name = "tblMain";
            // 
            // cbxAccount2
            // 
            resources.ApplyResources(this.cbxAccount2, "cbxAccount2");
            this.cbxAccount2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccount2.FormattingEnabled = true;
            this.cbxAccount2.Name = "cbxAccount2";
            this.cbxAccount2.SelectedIndexChanged += new System.EventHandler(this.cbxAccount2_SelectedIndexChanged);
            // 
            // txtType
            // 
            resources.ApplyResources(this.txtType, "txtType");
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            // 
            // txtAutoNb
            // 
            resources.ApplyResources(this.txtAutoNb, "txtAutoNb");
            this.txtAutoNb.Name = "txtAutoNb";
            this.txtAutoNb.ReadOnly = true;
            // 
            // lblAccType2
            // 
            resources.ApplyResources(this.lblAccType2, "lblAccType2");
            this.lblAccType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblAccType2.Name = "lblAccType2";
            // 
            // lblAccNb
            // 
            resources.ApplyResources(this.lblAccNb, "lblAccNb");
            this.lblAccNb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAccNb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAccNb.Name = "lblAccNb";
            // 
            // lblAccType1
            // 
            resources.ApplyResources(this.lblAccType1, "lblAccType1");
            this.lblAccType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAccType1.Name = "lblAccType1";
            // 
            // lblAutoNb
            // 
            resources.ApplyResources(this.lblAutoNb, "lblAutoNb");
            this.lblAutoNb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblAutoNb.Name = "lblAutoNb";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblType.Name = "lblType";
            // 
            // lblAccName
            // 
            resources.ApplyResources(this.lblAccName, "lblAccName");
            this.lblAccName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAccName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAccName.Name = "lblAccName";
            // 
            // lblAccBalance
            // 
            resources.ApplyResources(this.lblAccBalance, "lblAccBalance");
            this.lblAccBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAccBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAccBalance.Name = "lblAccBalance";
            // 
            // grpPrinters
            // 
            resources.ApplyResources(this.grpPrinters, "grpPrinters");
            this.tblMain.SetColumnSpan(this.grpPrinters, 3);
            this.grpPrinters.Controls.Add(this.tblPrints);
            this.grpPrinters.Name = "grpPrinters";
            this.grpPrinters.TabStop = false;
            // 
            // tblPrints
            // 
            resources.ApplyResources(this.tblPrints, "tblPrints");
            this.tblPrints.Controls.Add(this.btnPrintArabic, 1, 0);
            this.tblPrints.Controls.Add(this.btnPrintEnglish, 0, 0);
            this.tblPrints.Name = "tblPrints";
            // 
            // btnPrintArabic
            // 
            resources.ApplyResources(this.btnPrintArabic, "btnPrintArabic");
            this.btnPrintArabic.BackColor = System.Drawing.Color.White;
            this.btnPrintArabic.ForeColor = System.Drawing.Color.Blue;
            this.btnPrintArabic.Image = global::DalnoTec.Properties.Resources.img_Print;
            this.btnPrintArabic.Name = "btnPrintArabic";
            this.btnPrintArabic.UseVisualStyleBackColor = false;
            this.btnPrintArabic.Click += new System.EventHandler(this.btnPrintArabic_Click);
            // 
            // cbxDepartment
            // 
            resources.ApplyResources(this.cbxDepartment, "cbxDepartment");
            this.cbxDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDepartment.FormattingEnabled = true;
            this.cbxDepartment.Name = "cbxDepartment";
            // 
            // lblDepartment
            // 
            resources.ApplyResources(this.lblDepartment, "lblDepartment");
            this.lblDepartment.Name = "lblDepartment";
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
            // 
            // txtAmount
            // 
            resources.ApplyResources(this.txtAmount, "txtAmount");
            this.txtAmount.BeforeTouchSize = new System.Drawing.Size(216, 20);
            this.txtAmount.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAmount.CalculatorButton.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Calculator;
            this.txtAmount.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtAmount.CalculatorButton.Image")));
            this.txtAmount.CalculatorButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAmount.CalculatorButton.ImeMode")));
            this.txtAmount.CalculatorButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtAmount.CalculatorButton.Margin")));
            this.txtAmount.CalculatorButton.Name = "";
            this.txtAmount.CalculatorButton.PreferredWidth = 24;
            this.txtAmount.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtAmount.CalculatorButton.TabIndex")));
            this.txtAmount.CalculatorButton.ThemeName = "WindowsXP";
            this.txtAmount.Name = "txtAmount";
            // 
            // txtAmount.TextBox
            // 
            this.txtAmount.TextBox.BeforeTouchSize = new System.Drawing.Size(195, 26);
            this.txtAmount.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmount.TextBox.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtAmount.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtAmount.TextBox.Location")));
            this.txtAmount.TextBox.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("txtAmount.TextBox.Margin")));
            this.txtAmount.TextBox.Name = "";
            this.txtAmount.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtAmount.TextBox.Size")));
            this.txtAmount.TextBox.TabIndex = ((int)(resources.GetObject("txtAmount.TextBox.TabIndex")));
            this.txtAmount.TextBox.Text = resources.GetString("txtAmount.TextBox.Text");
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateDataGridViewTextBoxColumn,
            this.refDataGridViewTextBoxColumn,
            this.typeArDataGridViewTextBoxColumn,
            this.typreEnDataGridViewTextBoxColumn,
            this.notesDataGridViewTextBoxColumn,
            this.currencyDataGridViewTextBoxColumn,
            this.totalDataGridViewTextBoxColumn,
            this.usernameDataGridViewTextBoxColumn});
            this.tblMain.SetColumnSpan(this.dataGridView1, 5);
            this.dataGridView1.DataSource = this.viewinvoicesBindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 26;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn, "dateDataGridViewTextBoxColumn");
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // refDataGridViewTextBoxColumn
            // 
            this.refDataGridViewTextBoxColumn.DataPropertyName = "Ref";
            resources.ApplyResources(this.refDataGridViewTextBoxColumn, "refDataGridViewTextBoxColumn");
            this.refDataGridViewTextBoxColumn.Name = "refDataGridViewTextBoxColumn";
            this.refDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // typeArDataGridViewTextBoxColumn
            // 
            this.typeArDataGridViewTextBoxColumn.DataPropertyName = "TypeAr";
            resources.ApplyResources(this.typeArDataGridViewTextBoxColumn, "typeArDataGridViewTextBoxColumn");
            this.typeArDataGridViewTextBoxColumn.Name = "typeArDataGridViewTextBoxColumn";
            this.typeArDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // typreEnDataGridViewTextBoxColumn
            // 
            this.typreEnDataGridViewTextBoxColumn.DataPropertyName = "TypreEn";
            resources.ApplyResources(this.typreEnDataGridViewTextBoxColumn, "typreEnDataGridViewTextBoxColumn");
            this.typreEnDataGridViewTextBoxColumn.Name = "typreEnDataGridViewTextBoxColumn";
            this.typreEnDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // notesDataGridViewTextBoxColumn
            // 
            this.notesDataGridViewTextBoxColumn.DataPropertyName = "Notes";
            resources.ApplyResources(this.notesDataGridViewTextBoxColumn, "notesDataGridViewTextBoxColumn");
            this.notesDataGridViewTextBoxColumn.Name = "notesDataGridViewTextBoxColumn";
            this.notesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // currencyDataGridViewTextBoxColumn
            // 
            this.currencyDataGridViewTextBoxColumn.DataPropertyName = "Currency";
            resources.ApplyResources(this.currencyDataGridViewTextBoxColumn, "currencyDataGridViewTextBoxColumn");
            this.currencyDataGridViewTextBoxColumn.Name = "currencyDataGridViewTextBoxColumn";
            this.currencyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // totalDataGridViewTextBoxColumn
            // 
            this.totalDataGridViewTextBoxColumn.DataPropertyName = "Total";
            resources.ApplyResources(this.totalDataGridViewTextBoxColumn, "totalDataGridViewTextBoxColumn");
            this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
            this.totalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // usernameDataGridViewTextBoxColumn
            // 
            this.usernameDataGridViewTextBoxColumn.DataPropertyName = "Username";
            resources.ApplyResources(this.usernameDataGridViewTextBoxColumn, "usernameDataGridViewTextBoxColumn");
            this.usernameDataGridViewTextBoxColumn.Name = "usernameDataGridViewTextBoxColumn";
            this.usernameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // viewinvoicesBindingSource
            // 
            this.viewinvoicesBindingSource.DataSource = typeof(DalnoTec.Data.view_invoices);
            // 
            // lblInvDetails
            // 
            resources.ApplyResources(this.lblInvDetails, "lblInvDetails");
            this.lblInvDetails.Name = "lblInvDetails";
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            this.btnChoose.Image = global::DalnoTec.Properties.Resources.img_Search16;
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.UseVisualStyleBackColor = false;
            this.btnChoose.Click += new System.EventHandler(this.btnInvoiceID_Click);
            // 
            // txtInvID
            // 
            resources.ApplyResources(this.txtInvID, "txtInvID");
            this.txtInvID.Name = "txtInvID";
            this.txtInvID.ReadOnly = true;
            this.txtInvID.TextChanged += new System.EventHandler(this.txtInvID_TextChanged);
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
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Image = global::DalnoTec.Properties.Resources.img_Trash24;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblRate1
            // 
            resources.ApplyResources(this.lblRate1, "lblRate1");
            this.lblRate1.Name = "lblRate1";
            // 
            // txtRate1
            // 
            resources.ApplyResources(this.txtRate1, "txtRate1");
            this.txtRate1.Name = "txtRate1";
            this.txtRate1.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.txtRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // btnRate1
            // 
            resources.ApplyResources(this.btnRate1, "btnRate1");
            this.btnRate1.Image = global::DalnoTec.Properties.Resources.img_Refresh10;
            this.btnRate1.Name = "btnRate1";
            this.btnRate1.UseVisualStyleBackColor = true;
            this.btnRate1.Click += new System.EventHandler(this.btnRefreshRate_Click);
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
            this.txtRate2.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.txtRate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // btnRate2
            // 
            resources.ApplyResources(this.btnRate2, "btnRate2");
            this.btnRate2.Image = global::DalnoTec.Properties.Resources.img_Refresh10;
            this.btnRate2.Name = "btnRate2";
            this.btnRate2.UseVisualStyleBackColor = true;
            this.btnRate2.Click += new System.EventHandler(this.btnRefreshRate_Click);
            // 
            // btnInvoiceID
            // 
            this.btnInvoiceID.BackColor = System.Drawing.SystemColors.Window;
            this.btnInvoiceID.BeforeTouchSize = new System.Drawing.Size(30, 26);
            this.btnInvoiceID.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Office2007Outlook;
            this.btnInvoiceID.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.DropDown;
            this.btnInvoiceID.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnInvoiceID, "btnInvoiceID");
            this.btnInvoiceID.Name = "btnInvoiceID";
            this.btnInvoiceID.PreferredWidth = 30;
            this.btnInvoiceID.Click += new System.EventHandler(this.btnInvoiceID_Click);
            // 
            // FrmManageVoucher
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManageVoucher";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmManageVoucher_Load);
            this.Shown += new System.EventHandler(this.frmManageVoucher_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmManageVoucher_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.grpPrinters.ResumeLayout(false);
            this.tblPrints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewinvoicesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn refDataGridViewTextBoxColumn;
        /// <summary>
        /// Visible only when the interface culture is Arabic. Load toggles it against the English
        /// column below.
        /// </summary>
        private DataGridViewTextBoxColumn typeArDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typreEnDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn currencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usernameDataGridViewTextBoxColumn;
        private Button btnClear;
        /// <summary>
        /// Save copies this date, and the due date below, to the voucher, the journal and both
        /// statement lines.
        /// </summary>
        public DateTimePicker dteDate;
        public DateTimePicker dteDueDate;
        /// <summary>
        /// Bound to all currencies in Shown. Elsewhere, its index 1 is treated as the currency
        /// behind rate 2.
        /// </summary>
        private ComboBox cbxCurr;
        private Label lblRate1;
        private Button btnRate1;
        /// <summary>
        /// Save reads this box, and a value that does not parse above zero falls back to the cached
        /// rate. Edits here also mark the form changed.
        /// </summary>
        private TextBox txtRate1;
        private Label lblRate2;
        private TextBox txtRate2;
        private Button btnRate2;
    }
}
