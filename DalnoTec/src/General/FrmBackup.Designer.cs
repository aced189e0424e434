namespace DalnoTec.General
{
    partial class FrmBackup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackup));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblDates = new System.Windows.Forms.TableLayoutPanel();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnBTransactions = new System.Windows.Forms.Button();
            this.btnRTransactions = new System.Windows.Forms.Button();
            this.btnRImages = new System.Windows.Forms.Button();
            this.btnRStyling = new System.Windows.Forms.Button();
            this.btnBStyling = new System.Windows.Forms.Button();
            this.lblBackup = new System.Windows.Forms.Label();
            this.lblRestore = new System.Windows.Forms.Label();
            this.btnBAllData = new System.Windows.Forms.Button();
            this.btnRAllData = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnBImages = new System.Windows.Forms.Button();
            this.lblV = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.imgSpinner = new System.Windows.Forms.PictureBox();
            this.btnBStockAccSch = new System.Windows.Forms.Button();
            this.btnRStockAccSch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkUpdateExisting = new System.Windows.Forms.CheckBox();
            this.dlgSaveImages = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenImages = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveOptionsTranx = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenOptionsTranx = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveDb = new System.Windows.Forms.SaveFileDialog();
            this.tblMain.SuspendLayout();
            this.tblDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.tblDates, 0, 4);
            this.tblMain.Controls.Add(this.btnBTransactions, 0, 5);
            this.tblMain.Controls.Add(this.btnRTransactions, 2, 5);
            this.tblMain.Controls.Add(this.btnRImages, 2, 8);
            this.tblMain.Controls.Add(this.btnRStyling, 2, 7);
            this.tblMain.Controls.Add(this.btnBStyling, 0, 7);
            this.tblMain.Controls.Add(this.lblBackup, 0, 0);
            this.tblMain.Controls.Add(this.lblRestore, 2, 0);
            this.tblMain.Controls.Add(this.btnBAllData, 0, 1);
            this.tblMain.Controls.Add(this.btnRAllData, 2, 1);
            this.tblMain.Controls.Add(this.btnOk, 2, 10);
            this.tblMain.Controls.Add(this.btnBImages, 0, 8);
            this.tblMain.Controls.Add(this.lblV, 1, 0);
            this.tblMain.Controls.Add(this.lblH, 0, 9);
            this.tblMain.Controls.Add(this.imgSpinner, 0, 10);
            this.tblMain.Controls.Add(this.btnBStockAccSch, 0, 2);
            this.tblMain.Controls.Add(this.btnRStockAccSch, 2, 2);
            this.tblMain.Controls.Add(this.label2, 0, 3);
            this.tblMain.Controls.Add(this.label4, 2, 3);
            this.tblMain.Controls.Add(this.label1, 0, 6);
            this.tblMain.Controls.Add(this.label3, 2, 6);
            this.tblMain.Controls.Add(this.chkUpdateExisting, 2, 4);
            this.tblMain.Name = "tblMain";
            // 
            // tblDates
            // 
            resources.ApplyResources(this.tblDates, "tblDates");
            this.tblDates.Controls.Add(this.dteFrom, 0, 1);
            this.tblDates.Controls.Add(this.dteTo, 1, 1);
            this.tblDates.Controls.Add(this.lblFrom, 0, 0);
            this.tblDates.Controls.Add(this.lblTo, 1, 0);
            this.tblDates.Name = "tblDates";
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // btnBTransactions
            // 
            resources.ApplyResources(this.btnBTransactions, "btnBTransactions");
            this.btnBTransactions.Image = global::DalnoTec.Properties.Resources.img_Backup;
            this.btnBTransactions.Name = "btnBTransactions";
            this.btnBTransactions.UseVisualStyleBackColor = true;
            this.btnBTransactions.Click += new System.EventHandler(this.btnBTransactions_Click);
            // 
            // btnRTransactions
            // 
            resources.ApplyResources(this.btnRTransactions, "btnRTransactions");
            this.btnRTransactions.Image = global::DalnoTec.Properties.Resources.img_Restore;
            this.btnRTransactions.Name = "btnRTransactions";
            this.btnRTransactions.UseVisualStyleBackColor = true;
            this.btnRTransactions.Click += new System.EventHandler(this.btnRTransactions_Click);
            // 
            // btnRImages
            // 
            resources.ApplyResources(this.btnRImages, "btnRImages");
            this.btnRImages.Image = global::DalnoTec.Properties.Resources.img_Import2;
            this.btnRImages.Name = "btnRImages";
            this.btnRImages.UseVisualStyleBackColor = true;
            this.btnRImages.Click += new System.EventHandler(this.btnRImages_Click);
            // 
            // btnRStyling
            // 
            resources.ApplyResources(this.btnRStyling, "btnRStyling");
            this.btnRStyling.Image = global::DalnoTec.Properties.Resources.img_Import;
            this.btnRStyling.Name = "btnRStyling";
            this.btnRStyling.UseVisualStyleBackColor = true;
            this.btnRStyling.Click += new System.EventHandler(this.btnRSettings_Click);
            // 
            // btnBStyling
            // 
            resources.ApplyResources(this.btnBStyling, "btnBStyling");
            this.btnBStyling.Image = global::DalnoTec.Properties.Resources.img_Export;
            this.btnBStyling.Name = "btnBStyling";
            this.btnBStyling.UseVisualStyleBackColor = true;
            this.btnBStyling.Click += new System.EventHandler(this.btnBSettings_Click);
            // 
            // lblBackup
            // 
            resources.ApplyResources(this.lblBackup, "lblBackup");
            this.lblBackup.Name = "lblBackup";
            // 
            // lblRestore
            // 
            resources.ApplyResources(this.lblRestore, "lblRestore");
            this.lblRestore.Name = "lblRestore";
            // 
            // btnBAllData
            // 
            resources.ApplyResources(this.btnBAllData, "btnBAllData");
            this.btnBAllData.Image = global::DalnoTec.Properties.Resources.img_Backup;
            this.btnBAllData.Name = "btnBAllData";
            this.btnBAllData.UseVisualStyleBackColor = true;
            this.btnBAllData.Click += new System.EventHandler(this.btnBData_Click);
            // 
            // btnRAllData
            // 
            resources.ApplyResources(this.btnRAllData, "btnRAllData");
            this.btnRAllData.Image = global::DalnoTec.Properties.Resources.img_Restore;
            this.btnRAllData.Name = "btnRAllData";
            this.btnRAllData.UseVisualStyleBackColor = true;
            this.btnRAllData.Click += new System.EventHandler(this.btnRData_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::DalnoTec.Properties.Resources.img_Ok_Blue;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnBImages
            // 
            resources.ApplyResources(this.btnBImages, "btnBImages");
            this.btnBImages.Image = global::DalnoTec.Properties.Resources.img_Export2;
            this.btnBImages.Name = "btnBImages";
            this.btnBImages.UseVisualStyleBackColor = true;
            this.btnBImages.Click += new System.EventHandler(this.btnBImages_Click);
            // 
            // lblV
            // 
            resources.ApplyResources(this.lblV, "lblV");
            this.lblV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblV.Name = "lblV";
            this.tblMain.SetRowSpan(this.lblV, 9);
            // 
            // lblH
            // 
            resources.ApplyResources(this.lblH, "lblH");
            this.lblH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tblMain.SetColumnSpan(this.lblH, 3);
            this.lblH.Name = "lblH";
            // 
            // imgSpinner
            // 
            resources.ApplyResources(this.imgSpinner, "imgSpinner");
            this.imgSpinner.Image = global::DalnoTec.Properties.Resources.ajaxloading;
            this.imgSpinner.Name = "imgSpinner";
            this.imgSpinner.TabStop = false;
            // 
            // btnBStockAccSch
            // 
            resources.ApplyResources(this.btnBStockAccSch, "btnBStockAccSch");
            this.btnBStockAccSch.Image = global::DalnoTec.Properties.Resources.img_Backup;
            this.btnBStockAccSch.Name = "btnBStockAccSch";
            this.btnBStockAccSch.UseVisualStyleBackColor = true;
            this.btnBStockAccSch.Click += new System.EventHandler(this.btnBStockAcc_Click);
            // 
            // btnRStockAccSch
            // 
            resources.ApplyResources(this.btnRStockAccSch, "btnRStockAccSch");
            this.btnRStockAccSch.Image = global::DalnoTec.Properties.Resources.img_Restore;
            this.btnRStockAccSch.Name = "btnRStockAccSch";
            this.btnRStockAccSch.UseVisualStyleBackColor = true;
            this.btnRStockAccSch.Click += new System.EventHandler(this.btnRStockAcc_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Name = "label3";
            // 
            // chkUpdateExisting
            // 
            resources.ApplyResources(this.chkUpdateExisting, "chkUpdateExisting");
            this.chkUpdateExisting.Name = "chkUpdateExisting";
            this.chkUpdateExisting.UseVisualStyleBackColor = true;
            // 
            // FrmBackup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "FrmBackup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBackup_FormClosing);
            this.Load += new System.EventHandler(this.FrmBackup_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblDates.ResumeLayout(false);
            this.tblDates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSpinner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Button btnBAllData;
        private System.Windows.Forms.Button btnRAllData;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnRImages;
        private System.Windows.Forms.Button btnRStyling;
        private System.Windows.Forms.Button btnBStyling;
        private System.Windows.Forms.Button btnBImages;
        private System.Windows.Forms.Label lblV;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.PictureBox imgSpinner;
        private System.Windows.Forms.SaveFileDialog dlgSaveImages;
        private System.Windows.Forms.OpenFileDialog dlgOpenImages;
        private System.Windows.Forms.SaveFileDialog dlgSaveOptionsTranx;
        private System.Windows.Forms.OpenFileDialog dlgOpenOptionsTranx;
        private System.Windows.Forms.Button btnRStockAccSch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SaveFileDialog dlgSaveDb;
        private System.Windows.Forms.Button btnBStockAccSch;
        private System.Windows.Forms.TableLayoutPanel tblDates;
        private System.Windows.Forms.DateTimePicker dteFrom;
        private System.Windows.Forms.DateTimePicker dteTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnBTransactions;
        private System.Windows.Forms.Button btnRTransactions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkUpdateExisting;
    }
}
