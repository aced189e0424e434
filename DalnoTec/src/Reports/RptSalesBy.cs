/*
 * Builds a sales report for a date range, grouped by therapist, department or referral, and shows
 * it with a FastReport layout. Load opens the data context and fills the two combo boxes and the
 * referral autocomplete. Print runs its queries through that same context, so it depends on Load
 * having run first. Print registers every data set on each run and then makes visible only the
 * report page that matches the selected radio button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Others;
using DalnoTec.Tools;
using CodeTecLib;

namespace DalnoTec.Reports
{
    public partial class RptSalesBy : Syncfusion.Windows.Forms.Office2010Form
    {
        /// <summary>
        /// Created in Load and used by every Print run; it stays null until Load succeeds.
        /// </summary>
        private Entities _ctx;
        public RptSalesBy() {
            this.InitializeComponent();
            DalnoTec.Tools.MyStyles.Office2010FormStyle(this, false, false, true);
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (var report = new FastReport.Report())
                {
                    report.StoreInResources = false;
                    report.Load(MyInformation.ReportPathSalesBy);

                    var sts = _ctx.view_settings.AsNoTracking().ToList();
                    report.RegisterData(sts, "MySetting");

                    // When chkReferral is checked, accounts are kept only on an exact match with
                    // the typed text, and only that filtered list is sorted.
                    var lstAccnts = _ctx.view_accounts.Where(s=>s.TID==(int)TnAccountType.Referral).ToList();
                    if (chkReferral.Checked) lstAccnts = lstAccnts.Where(s=>s.Referral == txtReferral.Text).OrderBy(s=>s.Referral).ThenBy(s=>s.Name).ToList();
                    report.RegisterData(lstAccnts, "MyAccounts");

                    // Keeps only service lines from the two outpatient transaction types; the date
                    // filters below then run in memory on this list.
                    var lst = _ctx.view_items.Where(s=>s.IsService==1 && (s.TranxID==(int)TnTranxType.OutpatientInvoice || s.TranxID == (int)TnTranxType.OutpatientNewRefer)).ToList();
                    // A picker takes part only while its own checkbox is ticked; the form opens
                    // with both unticked, and only the date part of each value is compared.
                    if (dteFrom.Checked) lst = lst.Where(s => s.Date>=dteFrom.Value.Date).ToList();
                    if (dteTo.Checked) lst = lst.Where(s => s.Date <= dteTo.Value.Date).ToList();

                    // Groups lines per therapist and item. For example, lines with (CrQty 2, DrQty
                    // 0) and (CrQty 0, DrQty 1) give Visit 1, and a Total of 100 at rate 1.5 adds
                    // 150 to Amount.
                    var doctors=lst.GroupBy(s => new { s.Doctor_ID, s.Therapist, s.Item, s.Description})
                        .Select(s => new
                        {
                            s.Key.Doctor_ID,
                            s.Key.Therapist,
                            s.Key.Item,
                            s.Key.Description,
                            Visit = s.Sum(t => t.CrQty-t.DrQty),
                            Amount = s.Sum(t => t.Total*t.CurrRate)
                        }).ToList();
                    // SelectedIndex -1 means nothing is selected, so no filter is applied even
                    // when the checkbox is ticked.
                    if (chkTherapist.Checked && cbxTherapist.SelectedIndex!=-1)
                    {
                        var doctorId = cbxTherapist.SelectedValue.GetIntegerNumber();
                        doctors = doctors.Where(s => s.Doctor_ID==doctorId).ToList();
                    }

                    report.RegisterData(doctors, "MyTherapist");

                    // Uses the same date-filtered lines as the therapist grouping, so the two data
                    // sets cover the same period.
                    var departs=lst.GroupBy(s => new { s.Dept_ID, s.Department,s.Item, s.Description })
                        .Select(s => new
                        {
                            s.Key.Dept_ID,
                            s.Key.Department,
                            s.Key.Item,
                            s.Key.Description,
                            Visit = s.Sum(t => t.CrQty - t.DrQty),
                            Amount = s.Sum(t => t.Total*t.CurrRate)
                        }).ToList();

                    if (chkDept.Checked && cbxDepartment.SelectedIndex!=-1)
                    {
                        var deptId = cbxDepartment.SelectedValue.GetIntegerNumber();
                        departs = departs.Where(s => s.Dept_ID==deptId).ToList();
                    }

                    report.RegisterData(departs, "MyDepartments");
                        
                    // When a picker is unticked, an empty string is passed so the report can show
                    // no bound.
                    report.SetParameterValue("FrmDate", dteFrom.Checked?dteFrom.Value.Date.ToString("dd.MM.yyyy"):"");
                    report.SetParameterValue("ToDate", dteTo.Checked?dteTo.Value.Date.ToString("dd.MM.yyyy"):"");
                    report.SetParameterValue("LCCurrency", MyInformation.LcCurrencyName);

                    // Pages are matched by index: 0 therapist, 1 department, 2 referral.
                    report.Pages[0].Visible = radTherapist.Checked;
                    report.Pages[1].Visible = radDepartment.Checked;
                    report.Pages[2].Visible = radReferral.Checked;

                    report.Show();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Each filter input is enabled only when both its radio button and its checkbox are
            // checked.
            cbxDepartment.Enabled = radDepartment.Checked && chkDept.Checked;
            cbxTherapist.Enabled = radTherapist.Checked && chkTherapist.Checked;
            txtReferral.Enabled = radReferral.Checked && chkReferral.Checked;
        }

        private void RptSalesBy_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+D opens the designer on the same report file, but only for users who hold
            // the design privilege.
            if (e.Control && e.Alt && e.KeyCode == Keys.D && MyFunctions.HavePrivilege(MyPrivileges.P7Other.DesignReport))
            {
                var frm = new FrmReportDesign(MyInformation.ReportPathSalesBy);
                frm.ShowDialog();
            }
        }

        private void RptSalesBy_Load(object sender, EventArgs e) {
            try {
                _ctx = new Entities();

                // The referral suggestions are the distinct Referral values stored in profiles.
                txtReferral.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtReferral.AutoCompleteSource = AutoCompleteSource.CustomSource;
                var src = _ctx.profiles.Select(s => s.Referral).Distinct().ToArray();
                var customSource = new AutoCompleteStringCollection();
                customSource.AddRange(src);
                txtReferral.AutoCompleteCustomSource = customSource;

                // ValueMember is read back by Print through SelectedValue to filter on ID or AID.
                cbxDepartment.DataSource = _ctx.departments.OrderBy(s=>s.Name).ToList();
                cbxDepartment.DisplayMember = "Name";
                cbxDepartment.ValueMember = "ID";

                cbxTherapist.DataSource = _ctx.accounts.Where(s=>s.TID==(int)TnAccountType.Therapist).OrderBy(s=>s.Name).ToList();
                cbxTherapist.DisplayMember = "Name";
                cbxTherapist.ValueMember = "AID";
            }
            catch (Exception ex) {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
