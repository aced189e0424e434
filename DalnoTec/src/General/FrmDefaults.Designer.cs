namespace DalnoTec.General
{
    partial class FrmDefaults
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefaults));
            this.tblAccounts = new System.Windows.Forms.TableLayoutPanel();
            this.lblStock = new System.Windows.Forms.Label();
            this.cbxStock = new System.Windows.Forms.ComboBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.cbxIncome = new System.Windows.Forms.ComboBox();
            this.cbxCash = new System.Windows.Forms.ComboBox();
            this.cbxSales = new System.Windows.Forms.ComboBox();
            this.cbxPurchase = new System.Windows.Forms.ComboBox();
            this.cbxExpense = new System.Windows.Forms.ComboBox();
            this.lblCash = new System.Windows.Forms.Label();
            this.lblSales = new System.Windows.Forms.Label();
            this.lblPurchase = new System.Windows.Forms.Label();
            this.lblExpense = new System.Windows.Forms.Label();
            this.lblSalesVat = new System.Windows.Forms.Label();
            this.lblPurchaseVat = new System.Windows.Forms.Label();
            this.cbxSalesVat = new System.Windows.Forms.ComboBox();
            this.cbxPurchaseVat = new System.Windows.Forms.ComboBox();
            this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.lblVatType = new System.Windows.Forms.Label();
            this.cbxVatType = new System.Windows.Forms.ComboBox();
            this.tblAccounts.SuspendLayout();
            this.tblBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAccounts
            // 
            resources.ApplyResources(this.tblAccounts, "tblAccounts");
            this.tblAccounts.Controls.Add(this.lblStock, 0, 5);
            this.tblAccounts.Controls.Add(this.cbxStock, 1, 5);
            this.tblAccounts.Controls.Add(this.lblIncome, 0, 4);
            this.tblAccounts.Controls.Add(this.cbxIncome, 1, 4);
            this.tblAccounts.Controls.Add(this.cbxCash, 1, 0);
            this.tblAccounts.Controls.Add(this.cbxSales, 1, 1);
            this.tblAccounts.Controls.Add(this.cbxPurchase, 1, 2);
            this.tblAccounts.Controls.Add(this.cbxExpense, 1, 3);
            this.tblAccounts.Controls.Add(this.lblCash, 0, 0);
            this.tblAccounts.Controls.Add(this.lblSales, 0, 1);
            this.tblAccounts.Controls.Add(this.lblPurchase, 0, 2);
            this.tblAccounts.Controls.Add(this.lblExpense, 0, 3);
            this.tblAccounts.Controls.Add(this.lblSalesVat, 0, 6);
            this.tblAccounts.Controls.Add(this.lblPurchaseVat, 0, 7);
            this.tblAccounts.Controls.Add(this.cbxSalesVat, 1, 6);
            this.tblAccounts.Controls.Add(this.cbxPurchaseVat, 1, 7);
            this.tblAccounts.Controls.Add(this.lblVatType, 0, 8);
            this.tblAccounts.Controls.Add(this.cbxVatType, 1, 8);
            this.tblAccounts.Name = "tblAccounts";
            // 
            // lblStock
            // 
            resources.ApplyResources(this.lblStock, "lblStock");
            this.lblStock.Name = "lblStock";
            // 
            // cbxStock
            // 
            resources.ApplyResources(this.cbxStock, "cbxStock");
            this.cbxStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStock.FormattingEnabled = true;
            this.cbxStock.Name = "cbxStock";
            // 
            // lblIncome
            // 
            resources.ApplyResources(this.lblIncome, "lblIncome");
            this.lblIncome.Name = "lblIncome";
            // 
            // cbxIncome
            // 
            resources.ApplyResources(this.cbxIncome, "cbxIncome");
            this.cbxIncome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIncome.FormattingEnabled = true;
            this.cbxIncome.Name = "cbxIncome";
            // 
            // cbxCash
            // 
            resources.ApplyResources(this.cbxCash, "cbxCash");
            this.cbxCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCash.FormattingEnabled = true;
            this.cbxCash.Name = "cbxCash";
            // 
            // cbxSales
            // 
            resources.ApplyResources(this.cbxSales, "cbxSales");
            this.cbxSales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSales.FormattingEnabled = true;
            this.cbxSales.Name = "cbxSales";
            // 
            // cbxPurchase
            // 
            resources.ApplyResources(this.cbxPurchase, "cbxPurchase");
            this.cbxPurchase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPurchase.FormattingEnabled = true;
            this.cbxPurchase.Name = "cbxPurchase";
            // 
            // cbxExpense
            // 
            resources.ApplyResources(this.cbxExpense, "cbxExpense");
            this.cbxExpense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExpense.FormattingEnabled = true;
            this.cbxExpense.Name = "cbxExpense";
            // 
            // lblCash
            // 
            resources.ApplyResources(this.lblCash, "lblCash");
            this.lblCash.Name = "lblCash";
            // 
            // lblSales
            // 
            resources.ApplyResources(this.lblSales, "lblSales");
            this.lblSales.Name = "lblSales";
            // 
            // lblPurchase
            // 
            resources.ApplyResources(this.lblPurchase, "lblPurchase");
            this.lblPurchase.Name = "lblPurchase";
            // 
            // lblExpense
            // 
            resources.ApplyResources(this.lblExpense, "lblExpense");
            this.lblExpense.Name = "lblExpense";
            // 
            // lblSalesVat
            // 
            resources.ApplyResources(this.lblSalesVat, "lblSalesVat");
            this.lblSalesVat.Name = "lblSalesVat";
            // 
            // lblPurchaseVat
            // 
            resources.ApplyResources(this.lblPurchaseVat, "lblPurchaseVat");
            this.lblPurchaseVat.Name = "lblPurchaseVat";
            // 
            // cbxSalesVat
            // 
            resources.ApplyResources(this.cbxSalesVat, "cbxSalesVat");
            this.cbxSalesVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSalesVat.FormattingEnabled = true;
            this.cbxSalesVat.Name = "cbxSalesVat";
            // 
            // cbxPurchaseVat
            // 
            resources.ApplyResources(this.cbxPurchaseVat, "cbxPurchaseVat");
            this.cbxPurchaseVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPurchaseVat.FormattingEnabled = true;
            this.cbxPurchaseVat.Name = "cbxPurchaseVat";
            // 
            // tblBottom
            // 
            this.tblBottom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.tblBottom, "tblBottom");
            this.tblBottom.Controls.Add(this.btnClose, 0, 0);
            this.tblBottom.Controls.Add(this.btnSave, 1, 0);
            this.tblBottom.Name = "tblBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ForeColor = System.Drawing.Color.Green;
            this.btnSave.Image = global::DalnoTec.Properties.Resources.img_Ok;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // lblVatType
            // 
            resources.ApplyResources(this.lblVatType, "lblVatType");
            this.lblVatType.Name = "lblVatType";
            // 
            // cbxVatType
            // 
            resources.ApplyResources(this.cbxVatType, "cbxVatType");
            this.cbxVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVatType.FormattingEnabled = true;
            this.cbxVatType.Name = "cbxVatType";
            // 
            // FrmDefaults
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblAccounts);
            this.Controls.Add(this.tblBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDefaults";
            this.Load += new System.EventHandler(this.FrmDefaults_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefaults_KeyDown);
            this.tblAccounts.ResumeLayout(false);
            this.tblAccounts.PerformLayout();
            this.tblBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblBottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tblAccounts;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.ComboBox cbxStock;
        private System.Windows.Forms.Label lblIncome;
        private System.Windows.Forms.ComboBox cbxIncome;
        private System.Windows.Forms.ComboBox cbxCash;
        private System.Windows.Forms.ComboBox cbxSales;
        private System.Windows.Forms.ComboBox cbxPurchase;
        private System.Windows.Forms.ComboBox cbxExpense;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblSales;
        private System.Windows.Forms.Label lblPurchase;
        private System.Windows.Forms.Label lblExpense;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Label lblSalesVat;
        private System.Windows.Forms.Label lblPurchaseVat;
        private System.Windows.Forms.ComboBox cbxSalesVat;
        private System.Windows.Forms.ComboBox cbxPurchaseVat;
        private System.Windows.Forms.Label lblVatType;
        private System.Windows.Forms.ComboBox cbxVatType;
    }
}
