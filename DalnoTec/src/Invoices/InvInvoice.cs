using System.Data.Entity;
using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;
using FastReport;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Invoices
{
    /// <summary>
    /// Print preview of one invoice or voucher: the page of ReportPathInvoices named after the type
    /// (PageInvAr, PageInvEn, PageVouAr, PageVouEn) with the company (MySetting) and the
    /// transaction's rows: MyInvoice and its lines MyItems, or MyVoucher. The form itself stays out
    /// of sight; it only opens the report's preview and closes with it.
    /// </summary>
    public class InvInvoice : Office2010Form
    {
        public enum MyType
        {
            InvAr,
            InvEn,
            VouAr,
            VouEn
        }

        private readonly Report _report = new Report();

        public InvInvoice(MyType type, string tranxNb)
        {
            _report.Load(MyInformation.ReportPathInvoices);
            foreach (var page in _report.Pages) page.Visible = page.Name == "Page" + type;
            using (var db = new Entities())
            {
                _report.RegisterData(db.view_settings.AsNoTracking().ToList(), "MySetting");
                if (type == MyType.InvAr || type == MyType.InvEn)
                {
                    _report.RegisterData(db.view_invoices.AsNoTracking().Where(s => s.TranxNb == tranxNb).ToList(), "MyInvoice");
                    _report.RegisterData(db.view_items.AsNoTracking().Where(s => s.TranxNb == tranxNb).OrderBy(s => s.ID).ToList(), "MyItems");
                }
                else
                    _report.RegisterData(db.view_vouchers.AsNoTracking().Where(s => s.TranxNb == tranxNb).ToList(), "MyVoucher");
            }
            _report.SetParameterValue("LCCurrency", MyInformation.LcCurrencyName);
            Others.FrmReportDesign.OutOfSight(this, _report.Show);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _report.Dispose();
            base.Dispose(disposing);
        }
    }
}
