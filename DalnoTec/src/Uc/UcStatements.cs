/*
 * Shows ledger rows from view_saccounts in a grouping grid and lets the user filter them by date,
 * export them, and edit, delete or re-account the transaction behind the selected row. Every path
 * that changes data (search, clear, edit, delete, change account) ends by calling _Load, which
 * rebuilds the bound list from a fresh database context. The _all flag is the only state the
 * handlers share: Search clears it and Clear sets it, and _Load reads it to decide whether to
 * apply the date range. Four unbound columns are not stored on the row and are computed on request
 * by TableDescriptor_QueryValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Others;
using DalnoTec.Properties;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyXml;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using static DalnoTec.Tools.MyInformation;


namespace DalnoTec.Uc
{
    public partial class UcStatements : UserControl
    {
        /// <summary>
        /// When false, _Load keeps only rows inside the dteFrom–dteTo range. It starts false, so
        /// the first load is already date-filtered.
        /// </summary>
        private bool _all;

        public UcStatements()
        {
            InitializeComponent();

            MyStyles.UserControlStyle(this);
            MyStyles.GridGroupingControlStyle(gridGroupingControl1);
        }

        public void _Load()
        {
            try
            {
                using (var db = new Entities())
                {
                    // All rows are read and sorted by Date, then ID, before any filtering. The
                    // date filter then runs in memory on this list.
                    var entries = db.view_saccounts.AsNoTracking().OrderBy(s => s.Date).ThenBy(s => s.ID).ToList();
                    // The range is inclusive at both ends and compares dates only. For example,
                    // From 01.03 and To 31.03 keep rows dated 01.03 and 31.03.
                    if(!_all)
                        entries = entries.Where(s => s.Date >= dteFrom.Value.Date && s.Date <= dteTo.Value.Date).ToList();

                    BdgViewSaccounts.DataSource = entries;
                }

                // Wires the handler that computes colDebitLc, colCreditLc, colDebit2 and
                // colCredit2 for each record.
                gridGroupingControl1.TableDescriptor.QueryValue += TableDescriptor_QueryValue;

            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Sets the flag before reloading so that _Load skips the date range.
            _all = true;
            BdgViewSaccounts.RemoveFilter();
            _Load();

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Disposing the user control removes it from its parent, which is how this view
            // closes.
            Dispose();

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            MyFunctions.ExportGridToExcel(gridGroupingControl1);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            _all = false;
            _Load();
        }

        /// <summary>
        /// Opens the editor that matches the transaction of the current row. It looks up the
        /// journal by TranxNb and branches on the journal's TranxID: 26 and 27 go to the journal
        /// form, values below 20 go to the invoice form, and all others go to the voucher form.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (!(BdgViewSaccounts.Current is view_saccounts entry))
                    return;

                using (var db = new Entities())
                {
                    var journal = db.journals.FirstOrDefault(s => s.TranxNb == entry.TranxNb);
                    // Every early return, whether for a missing record or a missing privilege,
                    // also skips the reload at the end.
                    if (journal == null)
                        return;

                    switch (journal.TranxID)
                    {
                        case 26:
                        case 27:
                            {
                                if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.JournalEntry))
                                    return;

                                var f = new FrmManageJournal(MyTypes.State.Update, journal.TranxID, journal.TranxNb);

                                f.ShowDialog();
                                break;
                            }
                        default:
                            {
                                if (journal.TranxID < 20)
                                {
                                    var invoice = db.invoices.FirstOrDefault(s => s.TranxNb == journal.TranxNb);
                                    if (invoice == null)
                                        return;

                                    // An invoice whose Closed is 0 needs the open-invoice
                                    // privilege. Any other Closed value needs the closed-invoice
                                    // privilege.
                                    if (!MyFunctions.HavePrivilege(invoice.Closed == 0 ? MyPrivileges.P2Invoice.AllowEditOpenedInvoice : MyPrivileges.P2Invoice.AllowEditClosedInvoice))
                                        return;


                                    var f = new FrmManageInvoice(MyTypes.State.Update, journal.TranxID, journal.AID, journal.AAID, journal.TranxNb);

                                    f.ShowDialog();
                                }
                                else
                                {
                                    if (!MyFunctions.HavePrivilege(MyPrivileges.P3Voucher.AllowEdit))
                                        return;

                                    var voucher = db.vouchers.FirstOrDefault(s => s.TranxNb == journal.TranxNb);
                                    if (voucher == null)
                                        return;

                                    var f = new FrmManageVoucher(MyTypes.State.Update, journal.TranxID, journal.AID, journal.AAID, journal.TranxNb);

                                    f.ShowDialog();
                                }
                                break;
                            }
                    }

                    // The reload runs only after one of the dialogs has closed, so edits show up
                    // in the grid.
                    _Load();
                }

            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void gridGroupingControl1_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
        {
            Edit();
        }

        private void Journals_Load(object sender, EventArgs e)
        {

            try
            {
                // Only one type column is kept: TypeEn when CultureUI is "en", and TypeAr
                // otherwise.
                gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
                gridGroupingControl1.AllowProportionalColumnSizing = SettingsLists.AllJournalFillColumns;

                // The saved setting is a comma-separated list of column names, and each name in it
                // is hidden in turn.
                if (!string.IsNullOrEmpty(SettingsLists.AllJournalHiddenColumns))
                {
                    foreach (var item in SettingsLists.AllJournalHiddenColumns.Split(',').ToList())
                        gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(item);

                }

                gridGroupingControl1.TableDescriptor.Name = Resources.msg_Journals;
                _Load();

            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void tlColumnsVisibility_Click(object sender, EventArgs e)
        {
            // This list seeds the dialog with the current hidden columns. After the dialog closes,
            // its result is joined back with commas, applied to the grid and written to the XML
            // settings.
            var lst = SettingsLists.AllJournalHiddenColumns.Split(',').ToList();

            var f = new General.FrmGridColumns(gridGroupingControl1)
            {
                HiddenColumns = lst,
                FillColumns = SettingsLists.AllJournalFillColumns
            };

            f.ShowDialog();

            SettingsLists.AllJournalHiddenColumns = string.Join(",", f.HiddenColumns);
            SettingsLists.AllJournalFillColumns = f.FillColumns;
            gridGroupingControl1.AllowProportionalColumnSizing = SettingsLists.AllJournalFillColumns;
            gridGroupingControl1.Reinitialize();

            MyFunctions.WriteXml(SettingsLists);
        }

        private void tlDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike Edit, this branches on the TranxID of the view row itself, not on a
                // looked-up journal.
                if (!(BdgViewSaccounts.Current is view_saccounts entry))
                    return;

                bool deleted = false;

                // 26 and 27 are deleted as journals here; every other value of 20 or more goes
                // to DeleteVoucher.
                switch (entry.TranxID)
                {
                    case 26:
                    case 27:
                        if (MyDb.DeleteJournal(entry.TranxNb))
                            deleted = true;
                        break;

                    default:
                        if (entry.TranxID < 20)
                        {
                            if (MyDb.DeleteInvoice(entry.TranxNb))
                                deleted = true;
                        }
                        else
                        {
                            if (MyDb.DeleteVoucher(entry.TranxNb))
                                deleted = true;
                        }
                        break;
                }

                // The grid is reloaded and the OK message shown only when the matching delete call
                // returned true.
                if (!deleted)
                    return;

                _Load();
                Msg.ShowOkMessage();

            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void tlEditTranx_Click(object sender, EventArgs e)
        {
            Edit();
        }

        //Handling the QueryValue Event on the TableDescriptor.
        private void TableDescriptor_QueryValue(object sender, FieldValueEventArgs e)
        {
            //Get the record
            if (!(e.Record.GetData() is view_saccounts x))
                return;

            // colDebitLc and colCreditLc convert the amount by the row's own Rate: Debit 100 at
            // Rate 2 gives 200. The "2" columns then divide by the rate of Currencies[1]: with
            // that rate at 4, the same row gives 100 * 2 / 4 = 50.
            switch (e.Field.Name)
            {
                case "colDebitLc":
                    e.Value = x.Debit * x.Rate;
                    break;
                case "colCreditLc":
                    e.Value = x.Credit * x.Rate;
                    break;
                case "colDebit2":
                    e.Value = x.Debit * x.Rate / Currencies[1].Rate;
                    break;
                case "colCredit2":
                    e.Value = x.Credit * x.Rate / Currencies[1].Rate;
                    break;
                default:
                    break;
            }
        }

        private void tlChangeAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the selected row's AID and ID to the change-account dialog, then reloads
                // so the grid shows the new account.
                if (!(BdgViewSaccounts.Current is view_saccounts x))
                    return;

                if (!MyFunctions.HavePrivilege(MyPrivileges.P7Other.ChangeAccountItem))
                    return;

                var f = new FrmChangeAccount(x.AID, x.ID);

                f.ShowDialog();

                _Load();
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }
    }
}
