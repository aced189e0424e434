using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
    /// <summary>
    /// A one-line prompt: OK puts the typed text into the caller's TextBox and returns
    /// DialogResult.OK; Cancel leaves the TextBox as it was. With hideText the typing is masked.
    /// </summary>
    public partial class FrmInputDialog : Office2010Form
    {
        private readonly TextBox _target;
        private TextBox txtInput;
        private Button btnOk;
        private Button btnCancel;

        public FrmInputDialog(TextBox target, bool hideText)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            _target = target;
            if (hideText) txtInput.PasswordChar = '*';
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            _target.Text = txtInput.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtInput = new TextBox { Name = "txtInput" };
            btnOk = MyLayout.NewButton("btnOk", "OK", BtnOk_Click);
            btnCancel = MyLayout.NewButton("btnCancel", "Cancel", null);
            btnCancel.DialogResult = DialogResult.Cancel;
            SuspendLayout();
            MyLayout.AddFields(this, 0F, new (string, Control)[] { (null, txtInput) }, btnOk, btnCancel);
            MyLayout.SetDialog(this, "Input", new Size(320, 90), btnOk, btnCancel);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
