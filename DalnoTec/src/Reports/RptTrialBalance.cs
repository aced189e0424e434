/*
 * Builds and shows a trial-balance report from a date range plus either an account-type prefix or
 * an account-number range. On load, the type list is filled and the account-range boxes get their
 * defaults. The two radio handlers keep only the active group of inputs enabled. Both print
 * buttons call _Print, which selects the English or Arabic report page, queries account entries
 * grouped per account, filters them by the chosen balance option, and shows the result in
 * FastReport. Ctrl+Alt+D opens the designer on the same report file for users with the design
 * privilege.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Entity;
using System.Linq;
using CodeTecLib;
using DalnoTec.Data;
using FastReport;
using DalnoTec.Others;
using System.Collections.Generic;
using DalnoTec.Tools;

namespace DalnoTec.Reports
{
    public partial class RptTrialBalance : Syncfusion.Windows.Forms.Office2010Form
    {
        public RptTrialBalance()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false);
        }
        /// <summary>
        /// en true shows report page 0 and hides page 1, and false does the reverse, so exactly one
        /// language page prints. Any exception while building or showing the report is passed to
        /// the shared message helper.
        /// </summary>
        void _Print(bool en = true)
        {
            try
            {
                void _F()
                {
                    // All three values are read whatever the mode: id is used only in type mode,
                    // and fromAid and toAid only in number mode.
                    int id = cbxType.SelectedValue.GetIntegerNumber();
                    int fromAid = txtFromAcc.Text.GetIntegerNumber();
                    int toAid = txtToAcc.Text.GetIntegerNumber();

                    using (Report rep = new Report())
                    {
                        rep.StoreInResources = false;
                        rep.Load(MyInformation.ReportPathTrialBalance);
                        rep.Pages[0].Visible = en;
                        rep.Pages[1].Visible = !en;
                        using (Entities ctx = new Entities())
                        {
                            // Loaded in full and handed to the report as the MySetting data source
                            // once the other data is registered.
                            List<view_settings> setting = ctx.view_settings.ToList();
                            // Accounts are matched by an inclusive AID range in number mode, or by
                            // AID text starting with the type id in type mode. Both date bounds
                            // are inclusive; an unchecked from-date leaves the start open.
                            // Transaction types 12 and 13 are left out, and every amount is
                            // multiplied by its rate. OldBalance sums only entries dated before
                            // the from-date, so none when it is unchecked.
                            var res = ctx.view_saccounts
                                .Where(s => (radNumber.Checked ? s.AID >= fromAid && s.AID <= toAid : s.AID.ToString().StartsWith(id.ToString())) &&
                                (!dteFrom.Checked || s.Date >= dteFrom.Value.Date) && s.Date <= dteTo.Value.Date
                                && s.TranxID != 13 && s.TranxID != 12)
                                .GroupBy(s => new { s.AID, s.Account }, s => new { s.Debit, s.Credit, s.Rate })
                                .OrderBy(g => g.Key.AID)
                                .Select(g => new
                                {
                                    g.Key.AID,
                                    g.Key.Account,
                                    Debit = g.Sum(s => s.Debit * s.Rate),
                                    Credit = g.Sum(s => s.Credit * s.Rate),
                                    Balance = g.Sum(s => (s.Debit - s.Credit) * s.Rate),
                                    OldBalance = ctx.saccounts
                                    .Where(s => s.AID == g.Key.AID && dteFrom.Checked && s.Date < dteFrom.Value.Date)
                                    .ToList()
                                    .Sum(s => (double?)((s.Debit - s.Credit) * s.CurrRate)) ?? 0d
                                }).ToList();
                            // The balance options use a 0.01 tolerance. A balance of 0.005 counts
                            // as zero, so it is excluded from not-zero, and -0.005 counts as
                            // neither negative nor positive. With none of the four checked, every
                            // grouped row is registered unfiltered.
                            if (radZeroBalance.Checked)
                            {
                                var data = res.Where(s => Math.Abs(s.Balance) <= 0.01).ToList();
                                rep.RegisterData(data, "MySaccounts");
                            }
                            else if (radNonZeroBalance.Checked)
                            {
                                var data = res.Where(s => Math.Abs(s.Balance) > 0.01).ToList();
                                rep.RegisterData(data, "MySaccounts");
                            }
                            else if (radNegBalance.Checked)
                            {
                                var data = res.Where(s => s.Balance < -0.01).ToList();
                                rep.RegisterData(data, "MySaccounts");
                            }
                            else if (radPosBalance.Checked)
                            {
                                var data = res.Where(s => s.Balance > 0.01).ToList();
                                rep.RegisterData(data, "MySaccounts");
                            }
                            else
                                rep.RegisterData(res, "MySaccounts");

                            // FrmDate is passed even when the from-date is unchecked; in that case
                            // the two from-date text objects are hidden so the value does not
                            // print.
                            rep.SetParameterValue("FrmDate", dteFrom.Value.Date);
                            rep.SetParameterValue("ToDate", dteTo.Value.Date);
                            if (!dteFrom.Checked)
                            {
                                if (rep.FindObject("txtFromDate1") is TextObject txtDate) txtDate.Visible = false;
                                if (rep.FindObject("txtFromDate2") is TextObject txtDate2) txtDate2.Visible = false;
                            }
                            // The type name is written into both language pages' text objects, and
                            // each is skipped if the loaded report lacks it.
                            if (radType.Checked)
                            {
                                if (rep.FindObject("txtType1") is TextObject txtType) txtType.Text = cbxType.Text;
                                if (rep.FindObject("txtType2") is TextObject txtType2) txtType2.Text = cbxType.Text;
                            }
                            // In type mode these are display strings only; the query itself
                            // matched by prefix. For id 626 the report shows 6260000 to 6269999.
                            rep.SetParameterValue("FromAccount", !radType.Checked ? fromAid.ToString() : id + "0000");
                            rep.SetParameterValue("ToAccount", !radType.Checked ? toAid.ToString() : id + "9999");
                            rep.SetParameterValue("LCCurrency", MyInformation.LcCurrencyName);
                            rep.RegisterData(setting, "MySetting");
                            rep.Show();
                        }
                    }
                }
                _F();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }
        #region Events
        private void frmTrialBalance_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer sets Checked before wiring the handlers, so the initial enabled
                // state of the account group is applied here; radType starts checked, which leaves
                // this group disabled.
                grpAccount.Enabled = radNumber.Checked;
                // The default range covers every six- and seven-digit account number.
                txtFromAcc.Text = "100000";
                txtToAcc.Text = "9999999";
                using (Entities ctx = new Entities())
                {
                    // Only account types whose TID text starts with 4, 626 or 778 are offered.
                    // They are sorted by the Arabic name when the UI culture is "ar" and by the
                    // English name otherwise, and DisplayMember follows the same choice.
                    cbxType.DataSource = ctx.type_acc.Where(s=>s.TID.ToString().StartsWith("4") || s.TID.ToString().StartsWith("626") || s.TID.ToString().StartsWith("778")).OrderBy(s=> Properties.Settings.Default.CultureUI == "ar" ? s.NameAr : s.Name).ToList();
                    cbxType.DisplayMember = Properties.Settings.Default.CultureUI == "ar" ? "NameAr" : "Name";
                    cbxType.ValueMember = "TID";
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// radNumber and radType share one container, so checking one unchecks the other and both
        /// handlers fire, leaving exactly one input group enabled.
        /// </summary>
        private void radNumber_CheckedChanged(object sender, EventArgs e)
        {
            grpAccount.Enabled = radNumber.Checked;
        }

        private void radType_CheckedChanged(object sender, EventArgs e)
        {
            grpType.Enabled = radType.Checked;
        }

        private void btnEn_Click(object sender, EventArgs e)
        {
            _Print();
        }

        private void btnAr_Click(object sender, EventArgs e)
        {
            _Print(false);
        }

        private void RptTrialBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer receives the same report path that _Print loads, so layout changes
            // saved there apply to the next print.
            if (e.Control && e.Alt && e.KeyCode == Keys.D && MyFunctions.HavePrivilege(MyPrivileges.P7Other.DesignReport))
            {
                FrmReportDesign frm = new FrmReportDesign(MyInformation.ReportPathTrialBalance);
                frm.ShowDialog();
            }
        }
        #endregion
    }
}
