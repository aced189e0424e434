/*
 * Lists the vouchers whose InvoiceNb is the given invoice number, ordered by date, and shows the
 * invoice total, the amount they paid and the remainder under the grid. _Load runs on the form's
 * Load event, filling the grid and the public Paid and Remainder.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using DalnoTec.Uc;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.List
{
    /// <summary>
    /// The vouchers that pay one invoice (view_vouchers.InvoiceNb), with the invoice total, what
    /// they paid (each at its own rate, in the local currency as the total) and what remains.
    /// </summary>
    public class FrmPayments : Office2010Form
    {
        private readonly string _tranxNb;
        private readonly double _total;
        /// <summary>
        /// Zero until _Load has run.
        /// </summary>
        public double Paid;
        public double Remainder;
        private GridGroupingControl gridGroupingControl1;
        private Label lblTotals;

        public FrmPayments(string tranxNb, double invoiceTotal)
        {
            // Set before InitializeComponent, which names the grid table after it.
            _tranxNb = tranxNb;
            _total = invoiceTotal;
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            MyStyles.GridGroupingControlStyle(gridGroupingControl1);
        }

        public void _Load()
        {
            try
            {
                using var db = new Entities();
                var vouchers = db.view_vouchers.AsNoTracking().Where(s => s.InvoiceNb == _tranxNb).OrderBy(s => s.Date).ToList();
                gridGroupingControl1.DataSource = vouchers;
                // Each amount is converted at its own rate: 50 at rate 1 and 20 at rate 1.5 pay
                // 80, so a total of 100 leaves 20.
                Paid = vouchers.Sum(s => s.Amount * s.CurrRate);
                Remainder = _total - Paid;
                lblTotals.Text = $"Total: {_total.SetLocalCurrencyFormat()}    Paid: {Paid.SetLocalCurrencyFormat()}    Remainder: {Remainder.SetLocalCurrencyFormat()}";
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            gridGroupingControl1 = new GridGroupingControl { Name = "gridGroupingControl1", Dock = DockStyle.Fill };
            ((ISupportInitialize)gridGroupingControl1).BeginInit();
            UcLists.AddColumns(gridGroupingControl1, new[] { "Amount" }, new string[0],
                "Date", "TranxNb", "TypeAr", "TypeEn", "Account1", "Account2", "Amount", "Currency", "CurrRate", "CheckNum", "Notes");
            UcLists.ShowColumns(gridGroupingControl1, "", true);
            gridGroupingControl1.TableDescriptor.Name = "# " + _tranxNb;
            ((ISupportInitialize)gridGroupingControl1).EndInit();
            lblTotals = new Label { Name = "lblTotals", Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
            lblTotals.Font = new Font(lblTotals.Font, FontStyle.Bold);
            ClientSize = new Size(800, 400);
            Controls.Add(gridGroupingControl1);
            Controls.Add(lblTotals);
            CancelButton = MyLayout.BottomButton(this, "btnClose", "Close", (s, e) => Close());
            Name = "FrmPayments";
            Text = "Payments";
            Load += (s, e) => _Load();
        }
    }
}
