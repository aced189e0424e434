namespace DalnoTec.Reports
{
    partial class RptTrialBalance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptTrialBalance));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tblPrinters = new System.Windows.Forms.TableLayoutPanel();
            this.btnAr = new System.Windows.Forms.Button();
            this.btnEn = new System.Windows.Forms.Button();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.lbltoDate = new System.Windows.Forms.Label();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.lblFromAcc = new System.Windows.Forms.Label();
            this.lblToAcc = new System.Windows.Forms.Label();
            this.txtFromAcc = new System.Windows.Forms.TextBox();
            this.txtToAcc = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.radNumber = new System.Windows.Forms.RadioButton();
            this.radType = new System.Windows.Forms.RadioButton();
            this.tblTypes = new System.Windows.Forms.TableLayoutPanel();
            this.radAllBalance = new System.Windows.Forms.RadioButton();
            this.radZeroBalance = new System.Windows.Forms.RadioButton();
            this.radNonZeroBalance = new System.Windows.Forms.RadioButton();
            this.radNegBalance = new System.Windows.Forms.RadioButton();
            this.radPosBalance = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblPrinters.SuspendLayout();
            this.grpType.SuspendLayout();
            this.grpAccount.SuspendLayout();
            this.tblTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.tblPrinters, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.grpType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbltoDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpAccount, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteTo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFromDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radNumber, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tblTypes, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(932, 390);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tblPrinters
            // 
            this.tblPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPrinters.ColumnCount = 2;
            this.tblPrinters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrinters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrinters.Controls.Add(this.btnAr, 1, 0);
            this.tblPrinters.Controls.Add(this.btnEn, 0, 0);
            this.tblPrinters.Location = new System.Drawing.Point(282, 323);
            this.tblPrinters.Name = "tblPrinters";
            this.tblPrinters.RowCount = 1;
            this.tblPrinters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPrinters.Size = new System.Drawing.Size(647, 64);
            this.tblPrinters.TabIndex = 1;
            // 
            // btnAr
            // 
            this.btnAr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAr.BackColor = System.Drawing.Color.White;
            this.btnAr.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnAr.Image = ((System.Drawing.Image)(resources.GetObject("btnAr.Image")));
            this.btnAr.Location = new System.Drawing.Point(327, 3);
            this.btnAr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAr.Name = "btnAr";
            this.btnAr.Size = new System.Drawing.Size(316, 58);
            this.btnAr.TabIndex = 10;
            this.btnAr.Text = "Arabic";
            this.btnAr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAr.UseVisualStyleBackColor = false;
            this.btnAr.Click += new System.EventHandler(this.btnAr_Click);
            // 
            // btnEn
            // 
            this.btnEn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEn.BackColor = System.Drawing.Color.White;
            this.btnEn.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnEn.Image = ((System.Drawing.Image)(resources.GetObject("btnEn.Image")));
            this.btnEn.Location = new System.Drawing.Point(4, 3);
            this.btnEn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnEn.Name = "btnEn";
            this.btnEn.Size = new System.Drawing.Size(315, 58);
            this.btnEn.TabIndex = 9;
            this.btnEn.Text = "English";
            this.btnEn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEn.UseVisualStyleBackColor = false;
            this.btnEn.Click += new System.EventHandler(this.btnEn_Click);
            // 
            // grpType
            // 
            this.grpType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpType.Controls.Add(this.cbxType);
            this.grpType.Location = new System.Drawing.Point(282, 83);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(647, 74);
            this.grpType.TabIndex = 2;
            this.grpType.TabStop = false;
            this.grpType.Text = "Type";
            // 
            // cbxType
            // 
            this.cbxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new System.Drawing.Point(10, 34);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(619, 26);
            this.cbxType.TabIndex = 0;
            // 
            // lbltoDate
            // 
            this.lbltoDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltoDate.AutoSize = true;
            this.lbltoDate.Location = new System.Drawing.Point(4, 51);
            this.lbltoDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltoDate.Name = "lbltoDate";
            this.lbltoDate.Size = new System.Drawing.Size(271, 18);
            this.lbltoDate.TabIndex = 1;
            this.lbltoDate.Text = "To Date";
            // 
            // grpAccount
            // 
            this.grpAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAccount.Controls.Add(this.lblFromAcc);
            this.grpAccount.Controls.Add(this.lblToAcc);
            this.grpAccount.Controls.Add(this.txtFromAcc);
            this.grpAccount.Controls.Add(this.txtToAcc);
            this.grpAccount.Location = new System.Drawing.Point(282, 163);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(647, 114);
            this.grpAccount.TabIndex = 1;
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "Account";
            // 
            // lblFromAcc
            // 
            this.lblFromAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFromAcc.AutoSize = true;
            this.lblFromAcc.Location = new System.Drawing.Point(6, 44);
            this.lblFromAcc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromAcc.Name = "lblFromAcc";
            this.lblFromAcc.Size = new System.Drawing.Size(109, 18);
            this.lblFromAcc.TabIndex = 2;
            this.lblFromAcc.Text = "From Account";
            // 
            // lblToAcc
            // 
            this.lblToAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToAcc.AutoSize = true;
            this.lblToAcc.Location = new System.Drawing.Point(7, 82);
            this.lblToAcc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToAcc.Name = "lblToAcc";
            this.lblToAcc.Size = new System.Drawing.Size(89, 18);
            this.lblToAcc.TabIndex = 3;
            this.lblToAcc.Text = "To Account";
            // 
            // txtFromAcc
            // 
            this.txtFromAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFromAcc.Location = new System.Drawing.Point(122, 44);
            this.txtFromAcc.Name = "txtFromAcc";
            this.txtFromAcc.Size = new System.Drawing.Size(507, 26);
            this.txtFromAcc.TabIndex = 8;
            // 
            // txtToAcc
            // 
            this.txtToAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToAcc.Location = new System.Drawing.Point(122, 79);
            this.txtToAcc.Name = "txtToAcc";
            this.txtToAcc.Size = new System.Drawing.Size(507, 26);
            this.txtToAcc.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Cancel;
            this.btnClose.Location = new System.Drawing.Point(4, 323);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(271, 64);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // dteFrom
            // 
            this.dteFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Location = new System.Drawing.Point(283, 7);
            this.dteFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(645, 26);
            this.dteFrom.TabIndex = 6;
            // 
            // dteTo
            // 
            this.dteTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Location = new System.Drawing.Point(283, 47);
            this.dteTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(645, 26);
            this.dteTo.TabIndex = 7;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(4, 11);
            this.lblFromDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(271, 18);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From Date";
            // 
            // radNumber
            // 
            this.radNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNumber.AutoSize = true;
            this.radNumber.Location = new System.Drawing.Point(3, 209);
            this.radNumber.Name = "radNumber";
            this.radNumber.Size = new System.Drawing.Size(273, 22);
            this.radNumber.TabIndex = 8;
            this.radNumber.Text = "Account # ";
            this.radNumber.UseVisualStyleBackColor = true;
            this.radNumber.CheckedChanged += new System.EventHandler(this.radNumber_CheckedChanged);
            // 
            // radType
            // 
            this.radType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radType.AutoSize = true;
            this.radType.Checked = true;
            this.radType.Location = new System.Drawing.Point(3, 109);
            this.radType.Name = "radType";
            this.radType.Size = new System.Drawing.Size(273, 22);
            this.radType.TabIndex = 9;
            this.radType.TabStop = true;
            this.radType.Text = "Account Type";
            this.radType.UseVisualStyleBackColor = true;
            this.radType.CheckedChanged += new System.EventHandler(this.radType_CheckedChanged);
            // 
            // tblTypes
            // 
            this.tblTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTypes.ColumnCount = 5;
            this.tableLayoutPanel1.SetColumnSpan(this.tblTypes, 2);
            this.tblTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblTypes.Controls.Add(this.radAllBalance, 0, 0);
            this.tblTypes.Controls.Add(this.radZeroBalance, 1, 0);
            this.tblTypes.Controls.Add(this.radNonZeroBalance, 2, 0);
            this.tblTypes.Controls.Add(this.radNegBalance, 3, 0);
            this.tblTypes.Controls.Add(this.radPosBalance, 4, 0);
            this.tblTypes.Location = new System.Drawing.Point(3, 283);
            this.tblTypes.Name = "tblTypes";
            this.tblTypes.RowCount = 1;
            this.tblTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTypes.Size = new System.Drawing.Size(926, 34);
            this.tblTypes.TabIndex = 10;
            // 
            // radAllBalance
            // 
            this.radAllBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radAllBalance.AutoSize = true;
            this.radAllBalance.Checked = true;
            this.radAllBalance.Location = new System.Drawing.Point(3, 6);
            this.radAllBalance.Name = "radAllBalance";
            this.radAllBalance.Size = new System.Drawing.Size(179, 22);
            this.radAllBalance.TabIndex = 0;
            this.radAllBalance.TabStop = true;
            this.radAllBalance.Text = "All Balance";
            this.radAllBalance.UseVisualStyleBackColor = true;
            // 
            // radZeroBalance
            // 
            this.radZeroBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radZeroBalance.AutoSize = true;
            this.radZeroBalance.Location = new System.Drawing.Point(188, 6);
            this.radZeroBalance.Name = "radZeroBalance";
            this.radZeroBalance.Size = new System.Drawing.Size(179, 22);
            this.radZeroBalance.TabIndex = 1;
            this.radZeroBalance.Text = "Zero balance";
            this.radZeroBalance.UseVisualStyleBackColor = true;
            // 
            // radNonZeroBalance
            // 
            this.radNonZeroBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNonZeroBalance.AutoSize = true;
            this.radNonZeroBalance.Location = new System.Drawing.Point(373, 6);
            this.radNonZeroBalance.Name = "radNonZeroBalance";
            this.radNonZeroBalance.Size = new System.Drawing.Size(179, 22);
            this.radNonZeroBalance.TabIndex = 2;
            this.radNonZeroBalance.Text = "Not zero balance";
            this.radNonZeroBalance.UseVisualStyleBackColor = true;
            // 
            // radNegBalance
            // 
            this.radNegBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radNegBalance.AutoSize = true;
            this.radNegBalance.Location = new System.Drawing.Point(558, 6);
            this.radNegBalance.Name = "radNegBalance";
            this.radNegBalance.Size = new System.Drawing.Size(179, 22);
            this.radNegBalance.TabIndex = 2;
            this.radNegBalance.Text = "Negative balance";
            this.radNegBalance.UseVisualStyleBackColor = true;
            // 
            // radPosBalance
            // 
            this.radPosBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radPosBalance.AutoSize = true;
            this.radPosBalance.Location = new System.Drawing.Point(743, 6);
            this.radPosBalance.Name = "radPosBalance";
            this.radPosBalance.Size = new System.Drawing.Size(180, 22);
            this.radPosBalance.TabIndex = 2;
            this.radPosBalance.Text = "Positive balance";
            this.radPosBalance.UseVisualStyleBackColor = true;
            // 
            // RptTrialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(932, 390);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RptTrialBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TrialBalance";
            this.Load += new System.EventHandler(this.frmTrialBalance_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RptTrialBalance_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tblPrinters.ResumeLayout(false);
            this.grpType.ResumeLayout(false);
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.tblTypes.ResumeLayout(false);
            this.tblTypes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbltoDate;
        private System.Windows.Forms.Label lblFromAcc;
        private System.Windows.Forms.Label lblToAcc;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.TextBox txtFromAcc;
        private System.Windows.Forms.TextBox txtToAcc;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.RadioButton radNumber;
        private System.Windows.Forms.RadioButton radType;
        private System.Windows.Forms.TableLayoutPanel tblPrinters;
        private System.Windows.Forms.Button btnAr;
        private System.Windows.Forms.Button btnEn;
        private System.Windows.Forms.TableLayoutPanel tblTypes;
        private System.Windows.Forms.RadioButton radAllBalance;
        private System.Windows.Forms.RadioButton radZeroBalance;
        private System.Windows.Forms.RadioButton radNonZeroBalance;
        private System.Windows.Forms.RadioButton radNegBalance;
        private System.Windows.Forms.RadioButton radPosBalance;

    }
}
