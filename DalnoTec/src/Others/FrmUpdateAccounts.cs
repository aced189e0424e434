/*
 * Reads spreadsheet rows into a list of account objects shown in the grid, then on Save writes
 * them to the accounts table in one database context. btnImport_Click builds the list and
 * btnSave_Click checks and merges it. Load fills the account-type list that new accounts take
 * their TID and numbering from. _accounts is the one shared state: import, Clear and a successful
 * save each replace it with a new list and rebind the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Adds or updates accounts from a spreadsheet, as FrmUpdateStock does for stock: row 1 is the
    /// header, then AID, Name, Mobile, Phone, Address, Email, Notes. A row whose AID exists updates
    /// that account's non-empty details; any other row adds an account of the chosen type, under
    /// its AID when given, else the type's next number.
    /// </summary>
    public class FrmUpdateAccounts : Office2010Form
    {
        /// <summary>
        /// Names both the DataTable columns the import fills and the grid columns, whose
        /// DataPropertyName binds each to the account property of the same name.
        /// </summary>
        private static readonly string[] Columns = { "AID", "Name", "Mobile", "Phone", "Address", "Email", "Notes" };
        private List<account> _accounts = new List<account>();
        private DataGridView dataGridView1;
        private ComboBox cbxType;
        private Button btnImport;
        private Button btnClear;
        private Button btnSave;
        private Button btnClose;

        public FrmUpdateAccounts()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, true, false, true);
            MyStyles.DataGridViewStyle(dataGridView1, true);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                var table = new DataTable();
                foreach (var name in Columns) table.Columns.Add(name, typeof(string));
                MyFunctions.ImportExcel(table);
                // An empty import leaves the current list and grid as they were; otherwise the
                // first row, the header, is skipped.
                if (table.Rows.Count == 0) return;
                _accounts = table.Rows.Cast<DataRow>().Skip(1).Select(r => new account
                {
                    AID = r["AID"].GetIntegerNumber(false),
                    Name = r["Name"].ToString().Trim(),
                    Mobile = r["Mobile"].ToString().Trim(),
                    Phone = r["Phone"].ToString().Trim(),
                    Address = r["Address"].ToString().Trim(),
                    Email = r["Email"].ToString().Trim(),
                    Notes = r["Notes"].ToString().Trim()
                }).ToList();
                dataGridView1.DataSource = _accounts;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a chosen type or imported rows; a single row with a
                // blank name stops the whole save before any database work.
                if (cbxType.SelectedValue == null || _accounts.Count == 0) return;
                if (_accounts.Any(s => string.IsNullOrWhiteSpace(s.Name)))
                {
                    MyInformation.Msg.ShowWarningMessage("Name is empty");
                    return;
                }

                var tid = (int)cbxType.SelectedValue;
                using (var db = new Entities())
                {
                    // Numbers for rows without an AID continue from the highest AID of this type,
                    // or from tid * 1000 when it has none: type 2 with no accounts gives 2001, and
                    // with a highest AID of 2005 it gives 2006. The value is read once, then
                    // raised for each new row.
                    var next = (db.accounts.Where(s => s.TID == tid).Select(s => (int?)s.AID).Max() ?? tid * 1000) + 1;
                    foreach (var row in _accounts)
                    {
                        // An AID of 0 counts as none. An AID is looked up across all types, so an
                        // existing account is updated in place and keeps its own TID; an AID not
                        // found adds a new account under that number.
                        var account = row.AID == 0 ? null : db.accounts.FirstOrDefault(s => s.AID == row.AID);
                        if (account == null)
                        {
                            account = new account { AID = row.AID == 0 ? next++ : row.AID, TID = tid, Active = 1 };
                            db.accounts.Add(account);
                        }

                        account.Name = row.Name;
                        // Name is always overwritten; the other details only when the cell is
                        // non-empty, so a blank cell keeps the stored value.
                        if (!string.IsNullOrEmpty(row.Mobile)) account.Mobile = row.Mobile;
                        if (!string.IsNullOrEmpty(row.Phone)) account.Phone = row.Phone;
                        if (!string.IsNullOrEmpty(row.Address)) account.Address = row.Address;
                        if (!string.IsNullOrEmpty(row.Email)) account.Email = row.Email;
                        if (!string.IsNullOrEmpty(row.Notes)) account.Notes = row.Notes;
                    }

                    // One SaveChanges for all rows, so nothing is written until every row has been
                    // merged.
                    db.SaveChanges();
                }

                MyInformation.Msg.ShowOkMessage();
                _accounts = new List<account>();
                dataGridView1.DataSource = _accounts;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void FrmUpdateAccounts_Load(object sender, EventArgs e)
        {
            try
            {
                using var db = new Entities();
                cbxType.DisplayMember = "Display";
                cbxType.ValueMember = "TID";
                cbxType.DataSource = db.type_acc.OrderBy(s => s.TID).ToList();
                cbxType.SelectedValue = (int)MyTypes.TypeAccount.Customer;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            btnImport = new Button { Name = "btnImport", Text = "Import", Dock = DockStyle.Fill };
            btnClear = new Button { Name = "btnClear", Text = "Clear", Dock = DockStyle.Fill };
            btnSave = new Button { Name = "btnSave", Text = "Save", Dock = DockStyle.Fill };
            btnClose = new Button { Name = "btnClose", Text = "Close", Dock = DockStyle.Fill };
            cbxType = new ComboBox { Name = "cbxType", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            btnImport.Click += btnImport_Click;
            btnClear.Click += (s, e) => dataGridView1.DataSource = _accounts = new List<account>();
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => Close();
            var tblHeader = new TableLayoutPanel { Dock = DockStyle.Top, Height = 36, ColumnCount = 6 };
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tblHeader.Controls.Add(btnImport, 0, 0);
            tblHeader.Controls.Add(btnClear, 1, 0);
            tblHeader.Controls.Add(new Label { Text = "New accounts of type:", AutoSize = true, Anchor = AnchorStyles.Right }, 2, 0);
            tblHeader.Controls.Add(cbxType, 3, 0);
            tblHeader.Controls.Add(btnSave, 4, 0);
            tblHeader.Controls.Add(btnClose, 5, 0);
            dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, AutoGenerateColumns = false };
            foreach (var name in Columns)
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "col" + name, DataPropertyName = name, HeaderText = name });
            Controls.Add(dataGridView1);
            Controls.Add(tblHeader);
            ClientSize = new Size(900, 500);
            Text = "Update accounts";
            Load += FrmUpdateAccounts_Load;
        }
    }
}
