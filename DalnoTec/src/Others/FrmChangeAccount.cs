/*
 * Moves one ledger line to a different account. The load shows the line's number, date, debit and
 * credit, plus a list of all accounts with the current one selected. The change button rewrites
 * the line's AID, then has MyFunctions.CheckAccounts rebuild both the old and the new account.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Moves one ledger line (saccount ID) from its account to another; both accounts' totals are
    /// then rebuilt from their lines.
    /// </summary>
    public class FrmChangeAccount : Office2010Form
    {
        private readonly int _aid;
        private readonly int _id;
        private Label lblLine;
        private ComboBox cbxAccount;

        public FrmChangeAccount(int aid, int id)
        {
            _aid = aid;
            _id = id;
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
        }

        private void FrmChangeAccount_Load(object sender, EventArgs e)
        {
            try
            {
                using var db = new Entities();
                // First throws if the line does not exist, and the catch below shows and logs
                // that.
                var line = db.view_saccounts.AsNoTracking().First(s => s.ID == _id);
                lblLine.Text = $"# {line.TranxNb}  {line.Date:dd.MM.yyyy}  {_aid} {line.Account}  Debit: {line.Debit}  Credit: {line.Credit}";
                cbxAccount.DisplayMember = "Name";
                cbxAccount.ValueMember = "AID";
                // The list is materialised before the label is built, so the number-and-name text
                // is made in memory.
                cbxAccount.DataSource = db.accounts.AsNoTracking().OrderBy(s => s.AID).ToList()
                    .Select(s => new { s.AID, Name = s.AID + " - " + s.Name }).ToList();
                cbxAccount.SelectedValue = _aid;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved when no account is selected or the same account is chosen.
                if (!(cbxAccount.SelectedValue is int newAid) || newAid == _aid) return;
                using (var db = new Entities())
                {
                    db.saccounts.First(s => s.ID == _id).AID = newAid;
                    db.SaveChanges();
                }
                // Runs only after the move is saved, so both rebuilds see the line under its new
                // account.
                MyFunctions.CheckAccounts(false, _aid);
                MyFunctions.CheckAccounts(false, newAid);
                MyInformation.Msg.ShowOkMessage();
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            lblLine = new Label { Name = "lblLine", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft };
            cbxAccount = new ComboBox { Name = "cbxAccount", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            ClientSize = new Size(520, 150);
            Controls.Add(cbxAccount);
            Controls.Add(lblLine);
            MyLayout.BottomButton(this, "btnChange", "Change account", btnChange_Click);
            CancelButton = MyLayout.BottomButton(this, "btnClose", "Close", (s, e) => Close());
            Name = "FrmChangeAccount";
            Text = "Change account";
            Load += FrmChangeAccount_Load;
        }
    }
}
