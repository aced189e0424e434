/*
 * Shows an About dialog filled from the assembly's product name, version and company. Its one
 * Close button serves as both the accept and the cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>The product's name, version and maker (Help > About).</summary>
    public class FrmAbout : Office2010Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCompany;
        private Button btnClose;

        public FrmAbout()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
            // The year is read from the clock when the form opens.
            lblCompany.Text = "\u00a9 " + DateTime.Now.Year + " " + Application.CompanyName;
        }

        private void InitializeComponent()
        {
            lblProduct = new Label { Name = "lblProduct", AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold) };
            lblVersion = new Label { Name = "lblVersion", AutoSize = true };
            lblCompany = new Label { Name = "lblCompany", AutoSize = true };
            btnClose = MyLayout.NewButton("btnClose", "Close", null);
            btnClose.DialogResult = DialogResult.Cancel;
            SuspendLayout();
            MyLayout.AddFields(this, 14F, new (string, Control)[] { (null, lblProduct), (null, lblVersion), (null, lblCompany) }, btnClose);
            MyLayout.SetDialog(this, "About", new Size(340, 120), btnClose, btnClose);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
