/*
 * Load binds the lookup lists. It then either loads the entry with the given number or adds an
 * unnumbered journal to the context, closing the form if the number is not found. Lines are edited
 * in a BindingList bound to the grid, and the totals are refreshed after a line is added, a cell
 * is edited or a row is deleted. On Save, within a database transaction, the form numbers a new
 * entry and stamps every line with the header's number, date, currency, rates, department and
 * contact. It also removes lines that are gone, then commits and recalculates each account
 * involved. After the first save, a further save updates the same entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Manage
{
    /// <summary>
    /// A journal entry (26, and 27): lines that debit or credit any accounts, in one currency with
    /// its rate and the rate of the second currency. It is saved as one journals row with its
    /// saccount lines only when the debits equal the credits; the accounts of the lines are then
    /// rebuilt from their lines (CheckAccounts). An existing entry opens by its number.
    /// </summary>
    public class FrmManageJournal : Office2010Form
    {
        /// <summary>
        /// One context serves the form and is disposed with it. Loaded lines stay tracked by it, so
        /// edits made in the grid change the very rows that SaveChanges stores.
        /// </summary>
        private readonly Entities _ctx = new Entities();
        private readonly int _tranxId;
        /// <summary>
        /// Changes from Insert to Update after the first successful save, so a second save does not
        /// take a new number.
        /// </summary>
        private MyTypes.State _state;
        private string _tranxNb;
        private journal _journal;
        /// <summary>The lines in the grid; lines with no amount are left out on save.</summary>
        public readonly BindingList<saccount> Lines = new BindingList<saccount>();
        private TableLayoutPanel tblMain;
        private TextBox txtAutoNb;
        private TextBox txtRef;
        private DateTimePicker dteDate;
        private ComboBox cbxCurr;
        private TextBox txtRate1;
        private TextBox txtRate2;
        private ComboBox cbxDepartment;
        private ComboBox cbxContact;
        private TextBox txtNotes;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colAccount;
        private ComboBox cbxAccount;
        private TextBox txtDebit;
        private TextBox txtCredit;
        private Label lblTotals;

        public FrmManageJournal(MyTypes.State state, int tranxId, string tranxNb)
        {
            _state = state;
            _tranxId = tranxId;
            _tranxNb = tranxNb;
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
        }

        /// <summary>Debits and credits balance, and there is something to post.</summary>
        public static bool IsBalanced(double debit, double credit) => debit > 0 && Math.Round(debit - credit, 3) == 0;

        private void FrmManageJournal_Load(object sender, EventArgs e)
        {
            try
            {
                var tranx = _ctx.type_tranx.First(s => s.TranxID == _tranxId);
                Text = Settings.Default.CultureUI == "ar" ? tranx.ar : tranx.en;
                cbxCurr.DisplayMember = cbxDepartment.DisplayMember = cbxContact.DisplayMember = "Name";
                cbxCurr.ValueMember = cbxDepartment.ValueMember = cbxContact.ValueMember = "ID";
                cbxCurr.DataSource = _ctx.currencies.OrderBy(s => s.ID).ToList();
                cbxDepartment.DataSource = _ctx.departments.OrderBy(s => s.Name).ToList();
                cbxContact.DataSource = _ctx.contacts.OrderBy(s => s.Name).ToList();
                // The list is built in memory so that the number and name can be joined. Only
                // active accounts can be chosen for a new line.
                var accounts = _ctx.accounts.Where(s => s.Active == 1).OrderBy(s => s.AID).ToList()
                    .Select(s => new { s.AID, Name = s.AID + " - " + s.Name }).ToList();
                cbxAccount.DisplayMember = "Name";
                cbxAccount.ValueMember = "AID";
                cbxAccount.DataSource = accounts;
                dataGridView1.CellFormatting += (s, a) =>
                {
                    // The account column shows the name in place of the AID. A line whose account
                    // is not in the active list shows an empty name.
                    if (a.ColumnIndex != colAccount.Index || !(a.Value is int aid)) return;
                    a.Value = accounts.FirstOrDefault(x => x.AID == aid)?.Name ?? "";
                    a.FormattingApplied = true;
                };
                // Defaults to the second currency's rate at start-up; a loaded entry replaces it
                // with its stored rate.
                txtRate2.Text = MyInformation.Currencies[1].Rate.ToString();
                if (_state == MyTypes.State.Update)
                {
                    _journal = _ctx.journals.FirstOrDefault(s => s.TranxNb == _tranxNb);
                    if (_journal == null)
                    {
                        Close();
                        return;
                    }
                    txtAutoNb.Text = _journal.TranxNb;
                    txtRef.Text = _journal.Ref.ToString();
                    dteDate.Value = _journal.Date;
                    cbxCurr.SelectedValue = _journal.CurrID;
                    txtRate1.Text = _journal.CurrRate.ToString();
                    txtRate2.Text = _journal.CurrRate2.ToString();
                    txtNotes.Text = _journal.Notes;
                    // Every line of an entry receives the same department and contact on save, so
                    // the first line supplies them.
                    var lines = _journal.saccounts.OrderBy(s => s.ID).ToList();
                    if (lines.Count > 0)
                    {
                        cbxDepartment.SelectedValue = lines[0].Dept_ID;
                        cbxContact.SelectedValue = lines[0].Contact_ID;
                    }
                    // The tracked rows themselves are put into Lines, not copies of them.
                    lines.ForEach(Lines.Add);
                }
                else
                {
                    // Numbered on the first save, as the vouchers are.
                    _journal = new journal();
                    // The journal joins the context now, but it takes a number only in
                    // btnSave_Click.
                    _ctx.journals.Add(_journal);
                    txtRate1.Text = MyInformation.Currencies[0].Rate.ToString();
                }
                // The handler is attached only after the data source and the stored currency have
                // been set, so loading an entry does not overwrite its saved rate.
                cbxCurr.SelectedIndexChanged += (s, a) =>
                {
                    if (cbxCurr.SelectedItem is currency c) txtRate1.Text = c.Rate.ToString();
                };
                // The grid is bound last, once Lines holds all the loaded rows.
                dataGridView1.DataSource = Lines;
                ShowTotals();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void ShowTotals()
        {
            var debit = Lines.Sum(s => s.Debit);
            var credit = Lines.Sum(s => s.Credit);
            lblTotals.Text = $"Debit: {debit:N2}    Credit: {credit:N2}    Difference: {debit - credit:N2}";
            lblTotals.ForeColor = IsBalanced(debit, credit) ? Color.DarkGreen : Color.Red;
        }

        /// <summary>Adds a line of the chosen account with the typed debit and credit.</summary>
        private void btnAddLine_Click(object sender, EventArgs e)
        {
            if (!(cbxAccount.SelectedValue is int aid)) return;
            Lines.Add(new saccount { AID = aid, Debit = txtDebit.Text.GetDoubleNumber(), Credit = txtCredit.Text.GetDoubleNumber() });
            txtDebit.Clear();
            txtCredit.Clear();
            ShowTotals();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Validate();
            // Finishes a cell edit that is still open, so the amounts summed below include it.
            dataGridView1.EndEdit();
            // Lines with neither a debit nor a credit are dropped. If they were already stored,
            // the Except below deletes them.
            var lines = Lines.Where(s => s.Debit != 0 || s.Credit != 0).ToList();
            var debit = lines.Sum(s => s.Debit);
            var credit = lines.Sum(s => s.Credit);
            // Negative amounts are refused, and currency, department and contact must all be
            // chosen.
            if (lines.Any(s => s.Debit < 0 || s.Credit < 0) || cbxCurr.SelectedIndex == -1 ||
                cbxDepartment.SelectedIndex == -1 || cbxContact.SelectedIndex == -1)
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_FillRequired);
                return;
            }
            // For example, a debit of 500 against a credit of 499.99 leaves 0.01 and is refused.
            if (!IsBalanced(debit, credit))
            {
                MyInformation.Msg.ShowWarningMessage($"Debit ({debit:N2}) and credit ({credit:N2}) must be equal.");
                return;
            }

            using (var dbContextTransaction = _ctx.Database.BeginTransaction())
                try
                {
                    var curId = cbxCurr.SelectedValue.GetIntegerNumber();
                    // A typed rate counts only above zero, as in the vouchers.
                    var rate = MyInformation.Currencies.First(s => s.ID == curId).Rate;
                    // A rate of zero or an empty box falls back to the currency's start-up rate,
                    // and the same rule holds for the second rate.
                    if (txtRate1.Text.GetDoubleNumber() > 0) rate = txtRate1.Text.GetDoubleNumber();
                    var rate2 = MyInformation.Currencies[1].Rate;
                    if (txtRate2.Text.GetDoubleNumber() > 0) rate2 = txtRate2.Text.GetDoubleNumber();
                    if (_state == MyTypes.State.Insert)
                    {
                        // The counter row in nexts is changed in this context, so it is saved, or
                        // rolled back, together with the entry. For example, a counter of 120
                        // gives AutoNbLetter followed by 120 and moves the counter to 121.
                        var next = _ctx.nexts.First();
                        _tranxNb = MyInformation.Next.AutoNbLetter + next.NextAutoNb;
                        next.NextAutoNb += 1;
                        _journal.TranxNb = _tranxNb;
                    }
                    // With the Ref box empty, the reference comes from the entry number through
                    // RemoveNoneDigitChars and Convert.ToInt32.
                    var refNb = txtRef.Text.Trim() != "" ? txtRef.Text.GetIntegerNumber() : Convert.ToInt32(_tranxNb.RemoveNoneDigitChars());
                    var date = dteDate.Value;

                    _journal.Ref = refNb;
                    _journal.TranxID = _tranxId;
                    _journal.Date = _journal.DueDate = date;
                    // The amount is the debit total, which at this point equals the credit total.
                    _journal.Amount = debit;
                    _journal.CurrID = curId;
                    _journal.CurrRate = rate;
                    _journal.CurrRate2 = rate2;
                    // The header names the first debited and the first credited account.
                    _journal.AID = lines.First(s => s.Debit > 0).AID;
                    _journal.AAID = lines.FirstOrDefault(s => s.Credit > 0)?.AID ?? _journal.AID;
                    _journal.UID = MyInformation.User.UID;
                    _journal.Notes = txtNotes.Text;

                    // The account list is gathered before lines are removed, so an account that
                    // loses all its lines here is still recalculated.
                    var accounts = _journal.saccounts.Select(s => s.AID).Concat(lines.Select(s => s.AID)).Distinct().ToList();
                    // Except compares objects by reference, so stored rows deleted from the grid
                    // or dropped for having no amount are removed.
                    foreach (var gone in _journal.saccounts.Except(lines).ToList()) _ctx.saccounts.Remove(gone);
                    foreach (var line in lines)
                    {
                        line.TranxNb = _tranxNb;
                        line.Ref = refNb;
                        line.TranxID = _tranxId;
                        line.Date = line.DueDate = date;
                        line.CurrID = curId;
                        line.CurrRate = rate;
                        line.CurrRate2 = rate2;
                        line.Dept_ID = cbxDepartment.SelectedValue.GetIntegerNumber();
                        line.Contact_ID = cbxContact.SelectedValue.GetIntegerNumber();
                        // A line without its own note takes the header's note.
                        if (string.IsNullOrEmpty(line.Notes)) line.Notes = txtNotes.Text;
                        // New lines are added to the entry's collection and are inserted on save;
                        // lines that were loaded are already in it.
                        if (!_journal.saccounts.Contains(line)) _journal.saccounts.Add(line);
                    }

                    _ctx.SaveChanges();
                    dbContextTransaction.Commit();
                    // The balances are rebuilt after the commit, one call for each account that
                    // was on the old or the new lines.
                    accounts.ForEach(aid => MyFunctions.CheckAccounts(false, aid));
                    _state = MyTypes.State.Update;
                    txtAutoNb.Text = _tranxNb;
                    txtRef.Text = refNb.ToString();
                    MyInformation.Msg.ShowOkMessage();
                }
                catch (Exception ex)
                {
                    // Any failure undoes the whole save, including the counter, and the form keeps
                    // what was typed.
                    dbContextTransaction.Rollback();
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                }
        }

        private void FrmManageJournal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S) btnSave_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _ctx.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a caption in the given column and its field in the next column.
        /// </summary>
        private void AddField(string caption, Control control, int column, int row)
        {
            control.Dock = DockStyle.Fill;
            tblMain.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, column, row);
            tblMain.Controls.Add(control, column + 1, row);
        }

        /// <summary>
        /// The header is a six-column table holding three caption/field pairs per row.
        /// AllowUserToAddRows is off, so lines are added only through Add line. DataError is
        /// swallowed, so that a bad typed amount does not raise an exception from the grid. The
        /// grid is added first among the form's controls, so it is docked last and fills the space
        /// left between the top table and the bottom bars. The right-to-left panel puts Close on
        /// the far right, with Save and then Add line to its left.
        /// </summary>
        private void InitializeComponent()
        {
            txtAutoNb = new TextBox { Name = "txtAutoNb", ReadOnly = true };
            txtRef = new TextBox { Name = "txtRef" };
            dteDate = new DateTimePicker { Name = "dteDate", Format = DateTimePickerFormat.Short };
            cbxCurr = new ComboBox { Name = "cbxCurr", DropDownStyle = ComboBoxStyle.DropDownList };
            txtRate1 = new TextBox { Name = "txtRate1" };
            txtRate2 = new TextBox { Name = "txtRate2" };
            cbxDepartment = new ComboBox { Name = "cbxDepartment", DropDownStyle = ComboBoxStyle.DropDownList };
            cbxContact = new ComboBox { Name = "cbxContact", DropDownStyle = ComboBoxStyle.DropDownList };
            txtNotes = new TextBox { Name = "txtNotes" };
            cbxAccount = new ComboBox { Name = "cbxAccount", DropDownStyle = ComboBoxStyle.DropDownList };
            txtDebit = new TextBox { Name = "txtDebit" };
            txtCredit = new TextBox { Name = "txtCredit" };
            tblMain = new TableLayoutPanel { Name = "tblMain", Dock = DockStyle.Top, Height = 136, ColumnCount = 6, RowCount = 4 };
            for (var i = 0; i < 3; i++)
            {
                tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
            }
            AddField("Nb", txtAutoNb, 0, 0);
            AddField("Ref", txtRef, 2, 0);
            AddField("Date", dteDate, 4, 0);
            AddField("Currency", cbxCurr, 0, 1);
            AddField("Rate", txtRate1, 2, 1);
            AddField("Rate 2", txtRate2, 4, 1);
            AddField("Department", cbxDepartment, 0, 2);
            AddField("Contact", cbxContact, 2, 2);
            AddField("Notes", txtNotes, 4, 2);
            AddField("Account", cbxAccount, 0, 3);
            AddField("Debit", txtDebit, 2, 3);
            AddField("Credit", txtCredit, 4, 3);

            // The account of a line is chosen above it (Add line); its name is written into the cell.
            colAccount = new DataGridViewTextBoxColumn
            {
                Name = "colAccount", HeaderText = "Account", DataPropertyName = "AID", ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 200
            };
            dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
            dataGridView1.Columns.AddRange(colAccount,
                new DataGridViewTextBoxColumn { Name = "colDebit", HeaderText = "Debit", DataPropertyName = "Debit" },
                new DataGridViewTextBoxColumn { Name = "colCredit", HeaderText = "Credit", DataPropertyName = "Credit" },
                new DataGridViewTextBoxColumn
                {
                    Name = "colNotes", HeaderText = "Notes", DataPropertyName = "Notes",
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 150
                });
            dataGridView1.DataError += (s, e) => e.ThrowException = false;
            dataGridView1.CellEndEdit += (s, e) => ShowTotals();
            dataGridView1.UserDeletedRow += (s, e) => ShowTotals();

            lblTotals = new Label { Name = "lblTotals", Dock = DockStyle.Bottom, Height = 28, TextAlign = ContentAlignment.MiddleLeft };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnClose = new Button { Name = "btnClose", Text = "Close", Size = new Size(110, 32), Image = Resources.img_Close, ImageAlign = ContentAlignment.MiddleLeft };
            btnClose.Click += (s, e) => Close();
            var btnSave = new Button { Name = "btnSave", Text = "Save", Size = new Size(110, 32), Image = Resources.img_Edit24, ImageAlign = ContentAlignment.MiddleLeft };
            btnSave.Click += btnSave_Click;
            var btnAddLine = new Button { Name = "btnAddLine", Text = "Add line", Size = new Size(110, 32), Image = Resources.img_Add24, ImageAlign = ContentAlignment.MiddleLeft };
            btnAddLine.Click += btnAddLine_Click;
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(btnSave);
            pnlButtons.Controls.Add(btnAddLine);

            ClientSize = new Size(900, 520);
            Controls.Add(dataGridView1);
            Controls.Add(tblMain);
            Controls.Add(lblTotals);
            Controls.Add(pnlButtons);
            Name = "FrmManageJournal";
            KeyDown += FrmManageJournal_KeyDown;
            Load += FrmManageJournal_Load;
        }
    }
}
