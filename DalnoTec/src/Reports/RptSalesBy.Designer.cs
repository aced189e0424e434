namespace DalnoTec.Reports
{
    partial class RptSalesBy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lbltoDate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.RadioButton radReferral;
        private System.Windows.Forms.RadioButton radDepartment;
        private System.Windows.Forms.RadioButton radTherapist;
        private System.Windows.Forms.CheckBox chkReferral;
        private System.Windows.Forms.CheckBox chkDept;
        private System.Windows.Forms.CheckBox chkTherapist;
        private System.Windows.Forms.TextBox txtReferral;
        private System.Windows.Forms.ComboBox cbxDepartment;
        private System.Windows.Forms.ComboBox cbxTherapist;
        private System.Windows.Forms.Label lblSeparator;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptSalesBy));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbltoDate = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.radDepartment = new System.Windows.Forms.RadioButton();
            this.chkDept = new System.Windows.Forms.CheckBox();
            this.cbxDepartment = new System.Windows.Forms.ComboBox();
            this.radTherapist = new System.Windows.Forms.RadioButton();
            this.chkTherapist = new System.Windows.Forms.CheckBox();
            this.cbxTherapist = new System.Windows.Forms.ComboBox();
            this.txtReferral = new System.Windows.Forms.TextBox();
            this.chkReferral = new System.Windows.Forms.CheckBox();
            this.radReferral = new System.Windows.Forms.RadioButton();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lbltoDate, 0, 1);
            this.tblMain.Controls.Add(this.btnClose, 0, 6);
            this.tblMain.Controls.Add(this.dteFrom, 2, 0);
            this.tblMain.Controls.Add(this.dteTo, 2, 1);
            this.tblMain.Controls.Add(this.lblFromDate, 0, 0);
            this.tblMain.Controls.Add(this.btnPrint, 2, 6);
            this.tblMain.Controls.Add(this.radDepartment, 0, 3);
            this.tblMain.Controls.Add(this.chkDept, 1, 3);
            this.tblMain.Controls.Add(this.cbxDepartment, 2, 3);
            this.tblMain.Controls.Add(this.radTherapist, 0, 2);
            this.tblMain.Controls.Add(this.chkTherapist, 1, 2);
            this.tblMain.Controls.Add(this.cbxTherapist, 2, 2);
            this.tblMain.Controls.Add(this.txtReferral, 2, 5);
            this.tblMain.Controls.Add(this.chkReferral, 1, 5);
            this.tblMain.Controls.Add(this.radReferral, 0, 5);
            this.tblMain.Controls.Add(this.lblSeparator, 0, 4);
            this.tblMain.Name = "tblMain";
            // 
            // lbltoDate
            // 
            resources.ApplyResources(this.lbltoDate, "lbltoDate");
            this.lbltoDate.Name = "lbltoDate";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.dteFrom.Checked = false;
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.ShowCheckBox = true;
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.dteTo.Checked = false;
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            this.dteTo.ShowCheckBox = true;
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // radDepartment
            // 
            resources.ApplyResources(this.radDepartment, "radDepartment");
            this.radDepartment.Name = "radDepartment";
            this.radDepartment.UseVisualStyleBackColor = true;
            // 
            // chkDept
            // 
            resources.ApplyResources(this.chkDept, "chkDept");
            this.chkDept.Name = "chkDept";
            this.chkDept.UseVisualStyleBackColor = true;
            this.chkDept.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // cbxDepartment
            // 
            resources.ApplyResources(this.cbxDepartment, "cbxDepartment");
            this.cbxDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDepartment.FormattingEnabled = true;
            this.cbxDepartment.Name = "cbxDepartment";
            // 
            // radTherapist
            // 
            resources.ApplyResources(this.radTherapist, "radTherapist");
            this.radTherapist.Name = "radTherapist";
            this.radTherapist.UseVisualStyleBackColor = true;
            // 
            // chkTherapist
            // 
            resources.ApplyResources(this.chkTherapist, "chkTherapist");
            this.chkTherapist.Name = "chkTherapist";
            this.chkTherapist.UseVisualStyleBackColor = true;
            this.chkTherapist.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // cbxTherapist
            // 
            resources.ApplyResources(this.cbxTherapist, "cbxTherapist");
            this.cbxTherapist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTherapist.FormattingEnabled = true;
            this.cbxTherapist.Name = "cbxTherapist";
            // 
            // txtReferral
            // 
            resources.ApplyResources(this.txtReferral, "txtReferral");
            this.txtReferral.Name = "txtReferral";
            // 
            // chkReferral
            // 
            resources.ApplyResources(this.chkReferral, "chkReferral");
            this.chkReferral.Name = "chkReferral";
            this.chkReferral.UseVisualStyleBackColor = true;
            this.chkReferral.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // radReferral
            // 
            resources.ApplyResources(this.radReferral, "radReferral");
            this.radReferral.Checked = true;
            this.radReferral.Name = "radReferral";
            this.radReferral.TabStop = true;
            this.radReferral.UseVisualStyleBackColor = true;
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, "lblSeparator");
            this.lblSeparator.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tblMain.SetColumnSpan(this.lblSeparator, 3);
            this.lblSeparator.Name = "lblSeparator";
            // 
            // RptSalesBy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "RptSalesBy";
            this.Load += new System.EventHandler(this.RptSalesBy_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RptSalesBy_KeyDown);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
