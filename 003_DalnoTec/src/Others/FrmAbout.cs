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
            lblCompany.Text = "\u00a9 " + DateTime.Now.Year + " " + Application.CompanyName;
        }

        private void InitializeComponent()
        {
            lblProduct = new Label();
            lblVersion = new Label();
            lblCompany = new Label();
            btnClose = new Button();
            SuspendLayout();
            lblProduct.Name = "lblProduct";
            lblProduct.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            lblProduct.Location = new Point(20, 18);
            lblProduct.Size = new Size(300, 30);
            lblVersion.Name = "lblVersion";
            lblVersion.Location = new Point(20, 56);
            lblVersion.Size = new Size(300, 22);
            lblCompany.Name = "lblCompany";
            lblCompany.Location = new Point(20, 82);
            lblCompany.Size = new Size(300, 22);
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Location = new Point(230, 116);
            btnClose.Size = new Size(90, 30);
            btnClose.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(340, 160);
            Controls.Add(lblProduct);
            Controls.Add(lblVersion);
            Controls.Add(lblCompany);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
