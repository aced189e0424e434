/*
 * Lists the rows of the reports table in the RptBase grid and runs, edits or designs the one under
 * the grid's current row. The inherited Search button is relabelled Show. Search loads the chosen
 * .frx file, registers every list from Sources under a fixed name, sets the date and currency
 * parameters and opens the preview. Add, Delete and Design sit in a bottom panel and are shown
 * according to the matching privileges; Add and Delete reload the list from the database
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Others;
using DalnoTec.Tools;
using FastReport;

namespace DalnoTec.Reports
{
    /// <summary>
    /// "More reports": the user reports of the report table (a name and an .frx file). Show runs
    /// the chosen one in the report preview with the data of the date range; Add and Delete
    /// (ManageMoreReports) edit the list, Design (DesignReport) opens the file in the designer.
    /// </summary>
    public class FrmReports : RptBase
    {
        private FlowLayoutPanel pnlButtons;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnDesign;

        public FrmReports()
        {
            Name = nameof(FrmReports);
            Text = "More Reports";
            btnSearch.Text = "Show";
            btnSearch.Image = Properties.Resources.img_Print;
            btnExport.Visible = false;
            // Column names are report property names, so the grid binds Name and Path directly.
            SetColumns(nameof(report.Name), nameof(report.Path));
            btnAdd = new Button { Name = "btnAdd", Text = "Add", AutoSize = true };
            btnDelete = new Button { Name = "btnDelete", Text = "Delete", AutoSize = true };
            btnDesign = new Button { Name = "btnDesign", Text = "Design", AutoSize = true };
            btnAdd.Click += BtnAdd_Click;
            btnDelete.Click += BtnDelete_Click;
            btnDesign.Click += BtnDesign_Click;
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Name = "pnlButtons" };
            pnlButtons.Controls.AddRange(new Control[] { btnAdd, btnDelete, btnDesign });
            Controls.Add(pnlButtons);
            lblTotals.Visible = false;
            Load += FrmReports_Load;
        }

        /// <summary>
        /// Null when the grid has no current row.
        /// </summary>
        private report Current => (grid.CurrentRow?.DataBoundItem) as report;

        private void FrmReports_Load(object sender, EventArgs e)
        {
            btnAdd.SetVisibility(MyPrivileges.P7Other.ManageMoreReports);
            btnDelete.SetVisibility(MyPrivileges.P7Other.ManageMoreReports);
            btnDesign.SetVisibility(MyPrivileges.P7Other.DesignReport);
            LoadReports();
        }

        private void LoadReports()
        {
            // The list is read into memory before the context is disposed, then bound through
            // RptBase.Bind.
            using (var ctx = new Entities()) Bind(ctx.reports.OrderBy(s => s.Name).ToList());
        }

        /// <summary>Shows the chosen report in the preview.</summary>
        protected override void Search()
        {
            if (Current == null) return;
            using (var rep = new Report())
            using (var ctx = new Entities())
            {
                rep.Load(Current.Path);
                foreach (var source in Sources(ctx, From, To)) rep.RegisterData(source.Value, source.Key);
                // An unchecked picker sends an empty string rather than the 1900 or 2999 bound
                // that From and To fall back to.
                rep.SetParameterValue("FrmDate", dteFrom.Checked ? From.ToString("dd.MM.yyyy") : "");
                rep.SetParameterValue("ToDate", dteTo.Checked ? To.ToString("dd.MM.yyyy") : "");
                rep.SetParameterValue("LCCurrency", MyInformation.LcCurrencyName);
                rep.Show();
            }
        }

        /// <summary>
        /// What a user report can print, under the names the program's reports use: the company
        /// (MySetting), accounts and stock, and the ledger lines, invoices, item lines and vouchers
        /// dated from..to (whole days).
        /// </summary>
        public static Dictionary<string, IEnumerable> Sources(Entities ctx, DateTime from, DateTime to)
        {
            // The exclusive end is the day after To, so rows with a time of day on the last day
            // are still in: To 31.03 gives end 01.04 00:00, and a line at 31.03 18:30 is included.
            // With both pickers unchecked the range runs from 1900-01-01 to before 3000-01-01.
            var end = to.Date.AddDays(1);
            // All seven lists are queried and read into memory on each call, whether the report
            // uses them or not, so they stay valid after the context is disposed.
            return new Dictionary<string, IEnumerable>
            {
                ["MySetting"] = ctx.view_settings.ToList(),
                ["MyAccounts"] = ctx.view_accounts.OrderBy(s => s.AID).ToList(),
                ["MyStock"] = ctx.view_stock.OrderBy(s => s.Item).ToList(),
                ["MySaccounts"] = ctx.view_saccounts.Where(s => s.Date >= from && s.Date < end).OrderBy(s => s.Date).ToList(),
                ["MyInvoices"] = ctx.view_invoices.Where(s => s.Date >= from && s.Date < end).OrderBy(s => s.Date).ToList(),
                ["MyItems"] = ctx.view_items.Where(s => s.Date >= from && s.Date < end).OrderBy(s => s.Date).ToList(),
                ["MyVouchers"] = ctx.view_vouchers.Where(s => s.Date >= from && s.Date < end).OrderBy(s => s.Date).ToList()
            };
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (var ofd = new OpenFileDialog { Filter = "Report (*.frx)|*.frx", InitialDirectory = MyInformation.SettingsGeneral.ReportPath })
                {
                    if (ofd.ShowDialog() != DialogResult.OK) return;
                    using (var ctx = new Entities())
                    {
                        // The full path is stored, so the report stays usable only while the file
                        // remains there; the name is the file name without extension.
                        ctx.reports.Add(new report { Name = Path.GetFileNameWithoutExtension(ofd.FileName), Path = ofd.FileName });
                        ctx.SaveChanges();
                    }
                }
                LoadReports();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted without a current row and a Yes to the confirmation.
                if (Current == null || MyInformation.Msg.ShowQuestionMessage(Properties.Resources.msg_ConfirmDelete, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                using (var ctx = new Entities())
                {
                    var id = Current.ID;
                    // First throws if the row is already gone from the table; the catch below
                    // shows and logs it.
                    ctx.reports.Remove(ctx.reports.First(s => s.ID == id));
                    ctx.SaveChanges();
                }
                LoadReports();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnDesign_Click(object sender, EventArgs e)
        {
            if (Current == null) return;
            // ShowDialog returns when that form closes, which it does itself after running the
            // designer.
            using (var frm = new FrmReportDesign(Current.Path)) frm.ShowDialog();
        }
    }
}
