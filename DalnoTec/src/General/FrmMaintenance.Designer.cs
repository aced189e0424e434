namespace DalnoTec.General
{
    partial class FrmMaintenance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenance));
            this.tblTools = new System.Windows.Forms.TableLayoutPanel();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.btnDeleteTranxInDateInterval = new System.Windows.Forms.Button();
            this.btnDeleteItemQtyZero = new System.Windows.Forms.Button();
            this.btnDeleteAllTransactions = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.cbxTypes = new System.Windows.Forms.ComboBox();
            this.btnCheckDueDate = new System.Windows.Forms.Button();
            this.btnFixRate2 = new System.Windows.Forms.Button();
            this.tblTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTools
            // 
            this.tblTools.ColumnCount = 3;
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTools.Controls.Add(this.dteFrom, 0, 0);
            this.tblTools.Controls.Add(this.dteTo, 2, 0);
            this.tblTools.Controls.Add(this.btnDeleteTranxInDateInterval, 0, 2);
            this.tblTools.Controls.Add(this.btnDeleteAllTransactions, 0, 8);
            this.tblTools.Controls.Add(this.chkAll, 0, 1);
            this.tblTools.Controls.Add(this.cbxTypes, 2, 1);
            this.tblTools.Controls.Add(this.btnCheckDueDate, 0, 4);
            this.tblTools.Controls.Add(this.btnDeleteItemQtyZero, 0, 5);
            this.tblTools.Controls.Add(this.btnFixRate2, 0, 6);
            this.tblTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTools.Location = new System.Drawing.Point(0, 0);
            this.tblTools.Name = "tblTools";
            this.tblTools.RowCount = 9;
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblTools.Size = new System.Drawing.Size(419, 391);
            this.tblTools.TabIndex = 0;
            // 
            // dteFrom
            // 
            this.dteFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Location = new System.Drawing.Point(3, 4);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(193, 26);
            this.dteFrom.TabIndex = 6;
            // 
            // dteTo
            // 
            this.dteTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Location = new System.Drawing.Point(222, 4);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(194, 26);
            this.dteTo.TabIndex = 7;
            // 
            // btnDeleteTranxInDateInterval
            // 
            this.btnDeleteTranxInDateInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTranxInDateInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tblTools.SetColumnSpan(this.btnDeleteTranxInDateInterval, 3);
            this.btnDeleteTranxInDateInterval.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteTranxInDateInterval.Location = new System.Drawing.Point(3, 68);
            this.btnDeleteTranxInDateInterval.Name = "btnDeleteTranxInDateInterval";
            this.btnDeleteTranxInDateInterval.Size = new System.Drawing.Size(413, 40);
            this.btnDeleteTranxInDateInterval.TabIndex = 9;
            this.btnDeleteTranxInDateInterval.Text = "Delete Transactions in Date Interval";
            this.btnDeleteTranxInDateInterval.UseVisualStyleBackColor = false;
            this.btnDeleteTranxInDateInterval.Click += new System.EventHandler(this.btnDeleteTransactionsInDateInterval_Click);
            // 
            // btnDeleteItemQtyZero
            // 
            this.btnDeleteItemQtyZero.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteItemQtyZero.BackColor = System.Drawing.Color.White;
            this.tblTools.SetColumnSpan(this.btnDeleteItemQtyZero, 3);
            this.btnDeleteItemQtyZero.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteItemQtyZero.Location = new System.Drawing.Point(3, 206);
            this.btnDeleteItemQtyZero.Name = "btnDeleteItemQtyZero";
            this.btnDeleteItemQtyZero.Size = new System.Drawing.Size(413, 40);
            this.btnDeleteItemQtyZero.TabIndex = 11;
            this.btnDeleteItemQtyZero.Text = "Remove Unused Stock Items";
            this.btnDeleteItemQtyZero.UseVisualStyleBackColor = false;
            this.btnDeleteItemQtyZero.Click += new System.EventHandler(this.btnDeleteItemQtyZero_Click);
            // 
            // btnDeleteAllTransactions
            // 
            this.btnDeleteAllTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAllTransactions.BackColor = System.Drawing.Color.Red;
            this.tblTools.SetColumnSpan(this.btnDeleteAllTransactions, 3);
            this.btnDeleteAllTransactions.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAllTransactions.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAllTransactions.Location = new System.Drawing.Point(3, 344);
            this.btnDeleteAllTransactions.Name = "btnDeleteAllTransactions";
            this.btnDeleteAllTransactions.Size = new System.Drawing.Size(413, 44);
            this.btnDeleteAllTransactions.TabIndex = 10;
            this.btnDeleteAllTransactions.Text = "Delete All Transactions";
            this.btnDeleteAllTransactions.UseVisualStyleBackColor = false;
            this.btnDeleteAllTransactions.Click += new System.EventHandler(this.btnDeleteTransactions_Click);
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(100, 39);
            this.chkAll.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(96, 22);
            this.chkAll.TabIndex = 12;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // cbxTypes
            // 
            this.cbxTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypes.FormattingEnabled = true;
            this.cbxTypes.Location = new System.Drawing.Point(222, 38);
            this.cbxTypes.Name = "cbxTypes";
            this.cbxTypes.Size = new System.Drawing.Size(194, 26);
            this.cbxTypes.TabIndex = 13;
            // 
            // btnCheckDueDate
            // 
            this.btnCheckDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckDueDate.BackColor = System.Drawing.Color.White;
            this.tblTools.SetColumnSpan(this.btnCheckDueDate, 3);
            this.btnCheckDueDate.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckDueDate.Location = new System.Drawing.Point(3, 160);
            this.btnCheckDueDate.Name = "btnCheckDueDate";
            this.btnCheckDueDate.Size = new System.Drawing.Size(413, 40);
            this.btnCheckDueDate.TabIndex = 11;
            this.btnCheckDueDate.Text = "Check Due Date";
            this.btnCheckDueDate.UseVisualStyleBackColor = false;
            this.btnCheckDueDate.Click += new System.EventHandler(this.btnCheckDueDate_Click);
            // 
            // btnFixRate2
            // 
            this.btnFixRate2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFixRate2.BackColor = System.Drawing.Color.White;
            this.tblTools.SetColumnSpan(this.btnFixRate2, 3);
            this.btnFixRate2.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFixRate2.Location = new System.Drawing.Point(3, 252);
            this.btnFixRate2.Name = "btnFixRate2";
            this.btnFixRate2.Size = new System.Drawing.Size(413, 40);
            this.btnFixRate2.TabIndex = 11;
            this.btnFixRate2.Text = "Fix Rate 2";
            this.btnFixRate2.UseVisualStyleBackColor = false;
            this.btnFixRate2.Click += new System.EventHandler(this.BtnFixRate2_Click);
            // 
            // FrmMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 391);
            this.Controls.Add(this.tblTools);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintenance";
            this.Load += new System.EventHandler(this.FrmMaintenance_Load);
            this.tblTools.ResumeLayout(false);
            this.tblTools.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblTools;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Button btnDeleteTranxInDateInterval;
        private System.Windows.Forms.Button btnDeleteAllTransactions;
        private System.Windows.Forms.Button btnDeleteItemQtyZero;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.ComboBox cbxTypes;
        private System.Windows.Forms.Button btnCheckDueDate;
        private System.Windows.Forms.Button btnFixRate2;
    }
}
