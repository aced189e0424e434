/*
 * Builds its whole form in code: a tab control whose pages are two-column caption/field tables,
 * and a bar of five buttons. Load binds the type list, then either loads the account with the
 * given number or starts a new one. Save, Add new, Next and Prev, including their Ctrl shortcuts,
 * all go through _SetData first and stop if it refuses. Subclasses add pages with AddTab, AddField
 * and AddTextFields. They fill and store their own rows in ShowAccount, which runs at the end of
 * _GetData, and in WriteAccount, which runs just before SaveChanges. A single Entities context
 * serves the form for its whole life.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using static DalnoTec.Tools.MyInformation;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Manage
{
    /// <summary>
    /// Adds or edits an account of one type (None lets the type be chosen). A new account gets
    /// the next number of its type (type code × 1000 + 1 for the first); the number can be typed
    /// while the account is new and must be free. As FrmManageItem does, it steps Next and Prev
    /// through the caller's grid and BindingSource (of view_accounts), saving first, and puts a
    /// new account at the top of that BindingSource.
    /// </summary>
    public class FrmManageAccount : Office2010Form
    {
        private readonly GridGroupingControl _gridGroupingControl;
        private readonly BindingSource _bindingSource;
        private readonly State _state;
        private readonly TypeAccount _type;
        private readonly int _aid;
        /// <summary>
        /// Account is tracked by this context, so changes to a loaded account are stored by
        /// SaveChanges without being added again.
        /// </summary>
        protected readonly Entities Ctx = new Entities();
        protected account Account;
        /// <summary>
        /// True from NewAccount until the first successful save. While true, the number can be
        /// typed and the type can change; the number is also checked for duplicates and the row is
        /// added to the context.
        /// </summary>
        private bool _isNew;

        protected TabControl tabControl1;
        private TableLayoutPanel tblGeneral;
        private ComboBox cbxType;
        private TextBox txtAID;
        private TextBox txtName;
        private TextBox txtMobile;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private TextBox txtEmail;
        private TextBox txtNotes;
        private NumericUpDown txtPercentage;
        private CheckBox chkActive;
        private Button btnSaveAndClose;
        private Button btnAddNew;
        private Button btnNext;
        private Button btnPrev;
        private Button btnClose;
        private ErrorProvider errorProvider1;

        /// <summary>
        /// The grid and the BindingSource may be null when the form is opened alone. Next and Prev
        /// need both; a new account is inserted only if the BindingSource is given.
        /// </summary>
        public FrmManageAccount(State state, TypeAccount type, GridGroupingControl grid = null,
            BindingSource bindingSource = null, int aid = 0)
        {
            // The controls must exist before the styling is applied and before a subclass
            // constructor adds its own pages.
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            _state = state;
            _type = type;
            _aid = aid;
            _gridGroupingControl = grid;
            _bindingSource = bindingSource;
        }

        /// <summary>Shows the rows that hang off the account (the client's profile).</summary>
        protected virtual void ShowAccount()
        {
        }

        /// <summary>Writes those rows before the save.</summary>
        protected virtual void WriteAccount()
        {
        }

        /// <summary>Adds a page of labelled fields to the form.</summary>
        protected TableLayoutPanel AddTab(string caption)
        {
            var page = new TabPage(caption);
            // The first column holds the captions at a fixed 150 pixels, and the second takes the
            // rest of the width.
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            page.Controls.Add(tbl);
            tabControl1.TabPages.Add(page);
            return tbl;
        }

        protected static T AddField<T>(TableLayoutPanel tbl, string caption, T control) where T : Control
        {
            // RowCount++ returns the old count, which becomes the new row's index. On an empty
            // table, the first field goes to row 0 and RowCount becomes 1.
            var row = tbl.RowCount++;
            tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tbl.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            control.Dock = DockStyle.Fill;
            tbl.Controls.Add(control, 1, row);
            return control;
        }

        /// <summary>One TextBox (named txt + property) per string property of the entity type.</summary>
        protected static Dictionary<string, TextBox> AddTextFields(TableLayoutPanel tbl, params string[] properties) =>
            properties.ToDictionary(p => p, p => AddField(tbl, p, new TextBox { Name = "txt" + p }));

        /// <summary>
        /// Reads each property by name through reflection and casts it to string, so every name
        /// passed must be a string property of the row. A null value shows as an empty box.
        /// </summary>
        protected static void ShowText(object row, Dictionary<string, TextBox> fields)
        {
            foreach (var f in fields) f.Value.Text = (string)row.GetType().GetProperty(f.Key).GetValue(row);
        }

        protected static void WriteText(object row, Dictionary<string, TextBox> fields)
        {
            // Writes the trimmed text back to the property of the same name.
            foreach (var f in fields) row.GetType().GetProperty(f.Key).SetValue(row, f.Value.Text.Trim());
        }

        private int NextAid(int tid)
        {
            // The cast to int? makes Max return null for a type with no accounts, where a plain
            // int Max would throw.
            var last = Ctx.accounts.Where(s => s.TID == tid).Select(s => (int?)s.AID).Max();
            // For example, type 4 with no accounts gets 4001, and type 4 whose highest number is
            // 4017 gets 4018.
            return last == null ? tid * 1000 + 1 : last.Value + 1;
        }

        private void NewAccount(int tid)
        {
            Account = new account { TID = tid, Active = 1 };
            _isNew = true;
            _GetData();
            // _GetData has just shown the blank account's AID of 0, so this line replaces it. With
            // type 0 (None), the box stays empty until a type is picked, and
            // SelectionChangeCommitted then fills it in.
            txtAID.Text = tid == 0 ? "" : NextAid(tid).ToString();
        }

        private void _GetData()
        {
            txtAID.ReadOnly = !_isNew;
            // The type can be chosen only for a new account, and only when the form was opened
            // with TypeAccount.None.
            cbxType.Enabled = _isNew && _type == TypeAccount.None;
            cbxType.SelectedValue = Account.TID;
            txtAID.Text = Account.AID.ToString();
            txtName.Text = Account.Name;
            txtMobile.Text = Account.Mobile;
            txtPhone.Text = Account.Phone;
            txtAddress.Text = Account.Address;
            txtEmail.Text = Account.Email;
            txtNotes.Text = Account.Notes;
            txtPercentage.Value = (decimal)Account.Percentage;
            chkActive.Checked = Account.Active == 1;
            // Runs last, so the subclass sees the account's fields already shown and Account set.
            ShowAccount();
        }

        /// <summary>Saves the account shown; false (with the fields marked) when it is refused.</summary>
        private bool _SetData()
        {
            try
            {
                // Validate commits the pending value of the focused control before the fields are
                // read.
                Validate();
                errorProvider1.Clear();
                var aid = txtAID.Text.Trim().GetIntegerNumber(false);
                var isError = false;
                // Every check runs before returning, so all faulty fields are marked at the same
                // time.
                if (string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    errorProvider1.SetError(txtName, Resources.msg_Required);
                    isError = true;
                }

                if (cbxType.SelectedValue == null)
                {
                    errorProvider1.SetError(cbxType, Resources.msg_Required);
                    isError = true;
                }

                if (aid <= 0)
                {
                    errorProvider1.SetError(txtAID, Resources.msg_Required);
                    isError = true;
                }
                else if (_isNew && Ctx.accounts.Any(s => s.AID == aid))
                {
                    errorProvider1.SetError(txtAID, Resources.msg_Exists);
                    isError = true;
                }

                if (isError) return false;

                Account.AID = aid;
                Account.TID = (int)cbxType.SelectedValue;
                Account.Name = txtName.Text.Trim();
                Account.Mobile = txtMobile.Text.Trim();
                Account.Phone = txtPhone.Text.Trim();
                Account.Address = txtAddress.Text.Trim();
                Account.Email = txtEmail.Text.Trim();
                Account.Notes = txtNotes.Text.Trim();
                Account.Percentage = (double)txtPercentage.Value;
                Account.Active = chkActive.Checked ? 1 : 0;
                // A loaded account is already tracked, so only a new one is added.
                if (_isNew) Ctx.accounts.Add(Account);
                // The subclass rows are written before SaveChanges, so they are stored in the same
                // call as the account.
                WriteAccount();
                Ctx.SaveChanges();

                if (_isNew && _bindingSource != null)
                {
                    // The view row is read after the save so that it reflects the stored account.
                    // It becomes the first row of the caller's list.
                    var row = Ctx.view_accounts.AsNoTracking().FirstOrDefault(s => s.AID == aid);
                    if (row != null) _bindingSource.Insert(0, row);
                }

                // Once saved, the account is no longer new: its number and type are fixed from
                // here on.
                _isNew = false;
                txtAID.ReadOnly = true;
                cbxType.Enabled = false;
                return true;
            }
            catch (Exception ex)
            {
                // Returning false makes Save, Add new and Next/Prev stop where they are.
                Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Saves the shown account, then moves the grid's navigation bar. It then reads the current
        /// view_accounts row of the BindingSource and reloads that account from this form's
        /// context. If the current item is not a view_accounts row, the form keeps the account it
        /// shows.
        /// </summary>
        private void MoveTo(bool next)
        {
            try
            {
                if (!_SetData()) return;
                if (next) _gridGroupingControl.RecordNavigationControl.NavigationBar.MoveNext();
                else _gridGroupingControl.RecordNavigationControl.NavigationBar.MovePrevious();
                if (!(_bindingSource.Current is view_accounts current)) return;
                // First throws if the account no longer exists; the exception is caught and logged
                // below.
                Account = Ctx.accounts.First(s => s.AID == current.AID);
                _GetData();
                txtName.Focus();
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (!MyFunctions.CheckRegistration(true)) return;
            if (!_SetData()) return;
            // The new account takes the type of the account just saved, so it gets the next number
            // of that type.
            NewAccount(Account.TID);
            txtName.Focus();
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (_SetData()) Close();
        }

        private void FrmManageAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S saves and closes, Ctrl+A adds a new account, and Ctrl+N and Ctrl+P move
            // forward and back.
            if (e.Control && e.KeyCode == Keys.S) btnSaveAndClose_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.A) btnAddNew_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.N) MoveTo(true);
            if (e.Control && e.KeyCode == Keys.P) MoveTo(false);
        }

        private void FrmManageAccount_Load(object sender, EventArgs e)
        {
            try
            {
                cbxType.DisplayMember = "Display";
                cbxType.ValueMember = "TID";
                // The type list must be bound before _GetData or NewAccount sets SelectedValue.
                cbxType.DataSource = Ctx.type_acc.OrderBy(s => s.TID).ToList();
                if (_state == State.Update)
                {
                    // First throws if no account has this number; the exception is caught below
                    // and the form stays empty.
                    Account = Ctx.accounts.First(s => s.AID == _aid);
                    _GetData();
                }
                else
                {
                    NewAccount((int)_type);
                }
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private static Button NavigationButton(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Dock = DockStyle.Fill, BackColor = Color.White };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Subclass pages are added after this method has run, so General is always the first tab.
        /// SelectionChangeCommitted fires only when the user changes the type, and while the
        /// account is new it fills in the next number of that type.
        /// </summary>
        private void InitializeComponent()
        {
            errorProvider1 = new ErrorProvider();
            tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            tblGeneral = AddTab("General");
            cbxType = AddField(tblGeneral, "Type", new ComboBox { Name = "cbxType", DropDownStyle = ComboBoxStyle.DropDownList });
            txtAID = AddField(tblGeneral, "Account #", new TextBox { Name = "txtAID" });
            txtAID.KeyPress += (s, e) => CodeTecNumbers.SetOnlyDigit(s, e);
            cbxType.SelectionChangeCommitted += (s, e) =>
            {
                if (_isNew && cbxType.SelectedValue is int tid) txtAID.Text = NextAid(tid).ToString();
            };
            txtName = AddField(tblGeneral, "Name *", new TextBox { Name = "txtName" });
            txtMobile = AddField(tblGeneral, "Mobile", new TextBox { Name = "txtMobile" });
            txtPhone = AddField(tblGeneral, "Phone", new TextBox { Name = "txtPhone" });
            txtAddress = AddField(tblGeneral, "Address", new TextBox { Name = "txtAddress" });
            txtEmail = AddField(tblGeneral, "Email", new TextBox { Name = "txtEmail" });
            txtPercentage = AddField(tblGeneral, "Percentage", new NumericUpDown { Name = "txtPercentage", DecimalPlaces = 2 });
            txtNotes = AddField(tblGeneral, "Notes", new TextBox { Name = "txtNotes", Multiline = true, Height = 60 });
            chkActive = AddField(tblGeneral, "Active", new CheckBox { Name = "chkActive" });

            btnClose = NavigationButton("btnClose", "Close", (s, e) => Close());
            btnPrev = NavigationButton("btnPrev", "< Prev", (s, e) => MoveTo(false));
            btnNext = NavigationButton("btnNext", "Next >", (s, e) => MoveTo(true));
            btnAddNew = NavigationButton("btnAddNew", "Add new", btnAddNew_Click);
            btnSaveAndClose = NavigationButton("btnSaveAndClose", "Save", btnSaveAndClose_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            var tblNavigation = new TableLayoutPanel { Name = "tblNavigation", Dock = DockStyle.Bottom, Height = 40, ColumnCount = 5 };
            foreach (var button in new[] { btnClose, btnPrev, btnNext, btnAddNew, btnSaveAndClose })
            {
                tblNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
                tblNavigation.Controls.Add(button);
            }

            CancelButton = btnClose;
            ClientSize = new Size(560, 480);
            Controls.Add(tabControl1);
            Controls.Add(tblNavigation);
            Text = "Account";
            KeyDown += FrmManageAccount_KeyDown;
            Load += FrmManageAccount_Load;
            Shown += (s, e) => txtName.Focus();
        }
    }
}
