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
            txtInput = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            txtInput.Name = "txtInput";
            txtInput.Location = new Point(12, 14);
            txtInput.Size = new Size(296, 24);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(122, 48);
            btnOk.Size = new Size(90, 30);
            btnOk.Click += BtnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(218, 48);
            btnCancel.Size = new Size(90, 30);
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(320, 90);
            Controls.Add(txtInput);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Input";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
