/*
 * Sends an e-mail typed into four labelled fields, with an optional file prefilled by the caller
 * or picked with Browse. Send requires a recipient. It sends through MyInformation.CodeTecMail
 * from the settings' address, or from the recipient's own address if none is set. The form closes
 * only on success; other responses become a warning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// Composes an e-mail (to, subject, body, an optional attached file) and sends it from the
    /// company's address through MyInformation.CodeTecMail, as Help > Send error log does.
    /// </summary>
    public class FrmEmail : Office2010Form
    {
        private TableLayoutPanel tblFields;
        private TextBox txtTo;
        private TextBox txtSubject;
        private TextBox txtBody;
        private TextBox txtAttachment;
        private Button btnBrowse;
        private Button btnSend;
        private Button btnClose;

        /// <param name="attachment">Path of a file to attach, or null for none.</param>
        public FrmEmail(string attachment)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
            // Null becomes an empty string so that the Trim in BtnSend_Click has text to work on.
            txtAttachment.Text = attachment ?? "";
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
                if (dialog.ShowDialog() == DialogResult.OK) txtAttachment.Text = dialog.FileName;
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (txtTo.Text.Trim() == "")
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_FillRequired);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var from = string.IsNullOrEmpty(MyInformation.Settings?.Email) ? txtTo.Text.Trim() : MyInformation.Settings.Email;
                var response = MyInformation.CodeTecMail.SendEmail(from, txtTo.Text.Trim(), txtSubject.Text, txtBody.Text,
                    txtAttachment.Text.Trim());
                // The wait cursor is reset on both the normal and the error path before any
                // message box shows.
                Cursor.Current = Cursors.Default;
                if (response == CodeTecMail.Response.Success)
                {
                    MyInformation.Msg.ShowOkMessage();
                    Close();
                }
                else MyInformation.Msg.ShowWarningMessage(response == CodeTecMail.Response.InternetError
                    ? "Check Internet Connection" : "Check Email");
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rows 0 to 3 hold the fields and row 4 the buttons. The message row takes the leftover
        /// height, and every box except the attachment spans two columns, which leaves room for
        /// Browse beside it.
        /// </summary>
        private void InitializeComponent()
        {
            tblFields = new TableLayoutPanel();
            txtTo = new TextBox();
            txtSubject = new TextBox();
            txtBody = new TextBox();
            txtAttachment = new TextBox();
            btnBrowse = new Button();
            btnSend = new Button();
            btnClose = new Button();
            SuspendLayout();
            tblFields.Name = "tblFields";
            tblFields.Dock = DockStyle.Fill;
            tblFields.Padding = new Padding(6);
            tblFields.ColumnCount = 3;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tblFields.RowCount = 5;
            tblFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var row = 0;
            foreach (var (text, box, name) in new[] { ("To", txtTo, "txtTo"), ("Subject", txtSubject, "txtSubject"), ("Message", txtBody, "txtBody"), ("Attachment", txtAttachment, "txtAttachment") })
            {
                box.Name = name;
                box.Dock = DockStyle.Fill;
                tblFields.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                tblFields.Controls.Add(box, 1, row);
                if (box != txtAttachment) tblFields.SetColumnSpan(box, 2);
                row++;
            }

            txtBody.Multiline = true;
            txtBody.ScrollBars = ScrollBars.Vertical;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Text = "Browse...";
            btnBrowse.Size = new Size(90, 26);
            btnBrowse.Click += BtnBrowse_Click;
            tblFields.Controls.Add(btnBrowse, 2, 3);
            btnSend.Name = "btnSend";
            btnSend.Text = "Send";
            btnSend.Size = new Size(90, 30);
            btnSend.Anchor = AnchorStyles.Right;
            btnSend.Click += BtnSend_Click;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Size = new Size(90, 30);
            btnClose.Click += BtnClose_Click;
            tblFields.Controls.Add(btnSend, 1, row);
            tblFields.Controls.Add(btnClose, 2, row);
            ClientSize = new Size(520, 380);
            Controls.Add(tblFields);
            CancelButton = btnClose;
            MinimizeBox = false;
            Text = "Send e-mail";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
