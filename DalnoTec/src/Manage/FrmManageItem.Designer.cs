namespace DalnoTec.Manage
{
    partial class FrmManageItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageItem));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tblNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.imgHelp = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbxCategory = new System.Windows.Forms.ComboBox();
            this.btnAddCategory = new System.Windows.Forms.Button();
            this.lblSubcategory1 = new System.Windows.Forms.Label();
            this.cbxSubcategory1 = new System.Windows.Forms.ComboBox();
            this.btnSubcategory1 = new System.Windows.Forms.Button();
            this.lblSubcategory2 = new System.Windows.Forms.Label();
            this.cbxSubcategory2 = new System.Windows.Forms.ComboBox();
            this.btnSubcategory2 = new System.Windows.Forms.Button();
            this.lblMinQuantity = new System.Windows.Forms.Label();
            this.txtMinQty = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtCost = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new Syncfusion.Windows.Forms.Tools.CurrencyEdit();
            this.lblColor = new System.Windows.Forms.Label();
            this.chkIsService = new System.Windows.Forms.CheckBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.txtDuration = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.btnColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblVat = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtVat = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.txtDiscount = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.barcodeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.bannerTextProvider1 = new Syncfusion.Windows.Forms.BannerTextProvider(this.components);
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.txtDescription2 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.tblNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tblNavigation);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tblNavigation
            // 
            resources.ApplyResources(this.tblNavigation, "tblNavigation");
            this.tblNavigation.Controls.Add(this.btnSaveAndClose, 8, 0);
            this.tblNavigation.Controls.Add(this.btnAddNew, 6, 0);
            this.tblNavigation.Controls.Add(this.btnClose, 0, 0);
            this.tblNavigation.Controls.Add(this.btnNext, 4, 0);
            this.tblNavigation.Controls.Add(this.btnPrev, 2, 0);
            this.tblNavigation.Controls.Add(this.imgHelp, 5, 0);
            this.tblNavigation.Name = "tblNavigation";
            // 
            // btnSaveAndClose
            // 
            resources.ApplyResources(this.btnSaveAndClose, "btnSaveAndClose");
            this.btnSaveAndClose.BackColor = System.Drawing.Color.White;
            this.btnSaveAndClose.Image = global::DalnoTec.Properties.Resources.save;
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnAddNew
            // 
            resources.ApplyResources(this.btnAddNew, "btnAddNew");
            this.btnAddNew.Image = global::DalnoTec.Properties.Resources.add1__Custom_;
            this.btnAddNew.Name = "btnAddNew";
            this.toolTip1.SetToolTip(this.btnAddNew, resources.GetString("btnAddNew.ToolTip"));
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Image = global::DalnoTec.Properties.Resources.img_Forward1;
            this.btnNext.Name = "btnNext";
            this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNextItems_Click);
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Image = global::DalnoTec.Properties.Resources.img_Backward1;
            this.btnPrev.Name = "btnPrev";
            this.toolTip1.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrevItems_Click);
            // 
            // imgHelp
            // 
            resources.ApplyResources(this.imgHelp, "imgHelp");
            this.imgHelp.Image = global::DalnoTec.Properties.Resources.img_Help;
            this.imgHelp.Name = "imgHelp";
            this.imgHelp.TabStop = false;
            this.imgHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCategory, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbxCategory, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnAddCategory, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSubcategory1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbxSubcategory1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSubcategory1, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSubcategory2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbxSubcategory2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSubcategory2, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkIsService, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblItem, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtItem, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblVat, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtVat, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDiscount, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtDiscount, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblDuration, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtDuration, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnColor, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblColor, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPrice, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtPrice, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtCost, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCost, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMinQuantity, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMinQty, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription2, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // cbxCategory
            // 
            resources.ApplyResources(this.cbxCategory, "cbxCategory");
            this.cbxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCategory.FormattingEnabled = true;
            this.cbxCategory.Name = "cbxCategory";
            // 
            // btnAddCategory
            // 
            resources.ApplyResources(this.btnAddCategory, "btnAddCategory");
            this.btnAddCategory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.UseVisualStyleBackColor = false;
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // lblSubcategory1
            // 
            resources.ApplyResources(this.lblSubcategory1, "lblSubcategory1");
            this.lblSubcategory1.Name = "lblSubcategory1";
            // 
            // cbxSubcategory1
            // 
            resources.ApplyResources(this.cbxSubcategory1, "cbxSubcategory1");
            this.cbxSubcategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSubcategory1.FormattingEnabled = true;
            this.cbxSubcategory1.Name = "cbxSubcategory1";
            // 
            // btnSubcategory1
            // 
            resources.ApplyResources(this.btnSubcategory1, "btnSubcategory1");
            this.btnSubcategory1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSubcategory1.Name = "btnSubcategory1";
            this.btnSubcategory1.UseVisualStyleBackColor = false;
            this.btnSubcategory1.Click += new System.EventHandler(this.btnSubcategory1_Click);
            // 
            // lblSubcategory2
            // 
            resources.ApplyResources(this.lblSubcategory2, "lblSubcategory2");
            this.lblSubcategory2.Name = "lblSubcategory2";
            // 
            // cbxSubcategory2
            // 
            resources.ApplyResources(this.cbxSubcategory2, "cbxSubcategory2");
            this.cbxSubcategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSubcategory2.FormattingEnabled = true;
            this.cbxSubcategory2.Name = "cbxSubcategory2";
            // 
            // btnSubcategory2
            // 
            resources.ApplyResources(this.btnSubcategory2, "btnSubcategory2");
            this.btnSubcategory2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSubcategory2.Name = "btnSubcategory2";
            this.btnSubcategory2.UseVisualStyleBackColor = false;
            this.btnSubcategory2.Click += new System.EventHandler(this.btnSubcategory2_Click);
            // 
            // lblMinQuantity
            // 
            resources.ApplyResources(this.lblMinQuantity, "lblMinQuantity");
            this.lblMinQuantity.Name = "lblMinQuantity";
            // 
            // txtMinQty
            // 
            resources.ApplyResources(this.txtMinQty, "txtMinQty");
            this.txtMinQty.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtMinQty.DoubleValue = 0D;
            this.txtMinQty.MinValue = 0D;
            this.txtMinQty.Name = "txtMinQty";
            // 
            // lblCost
            // 
            resources.ApplyResources(this.lblCost, "lblCost");
            this.lblCost.Name = "lblCost";
            // 
            // txtCost
            // 
            resources.ApplyResources(this.txtCost, "txtCost");
            this.txtCost.BeforeTouchSize = new System.Drawing.Size(261, 27);
            this.txtCost.ButtonStyle = (Syncfusion.Windows.Forms.ButtonAppearance)7;
            this.txtCost.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCost.CalculatorButton.ButtonType = (Syncfusion.Windows.Forms.Tools.ButtonTypes)1;
            this.txtCost.CalculatorButton.ComboEditBackColor = System.Drawing.SystemColors.Window;
            this.txtCost.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtCost.CalculatorButton.Image")));
            this.txtCost.CalculatorButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCost.CalculatorButton.ImeMode")));
            this.txtCost.CalculatorButton.Name = "";
            this.txtCost.CalculatorButton.PreferredWidth = 24;
            this.txtCost.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtCost.CalculatorButton.TabIndex")));
            this.txtCost.CalculatorButton.ThemeName = "Office2010";
            this.txtCost.Name = "txtCost";
            this.txtCost.TextBox.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtCost.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCost.TextBox.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
            this.txtCost.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtCost.TextBox.Location")));
            this.txtCost.TextBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCost.TextBox.Name = "";
            this.txtCost.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtCost.TextBox.Size")));
            this.txtCost.TextBox.TabIndex = ((int)(resources.GetObject("txtCost.TextBox.TabIndex")));
            this.txtCost.TextBox.Text = resources.GetString("txtCost.TextBox.Text");
            this.txtCost.ThemeName = "Office2010";
            this.txtCost.UseVisualStyle = true;
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.BeforeTouchSize = new System.Drawing.Size(261, 27);
            this.txtPrice.ButtonStyle = (Syncfusion.Windows.Forms.ButtonAppearance)7;
            this.txtPrice.CalculatorButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtPrice.CalculatorButton.ButtonType = (Syncfusion.Windows.Forms.Tools.ButtonTypes)1;
            this.txtPrice.CalculatorButton.ComboEditBackColor = System.Drawing.SystemColors.Window;
            this.txtPrice.CalculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("txtPrice.CalculatorButton.Image")));
            this.txtPrice.CalculatorButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPrice.CalculatorButton.ImeMode")));
            this.txtPrice.CalculatorButton.Name = "";
            this.txtPrice.CalculatorButton.PreferredWidth = 24;
            this.txtPrice.CalculatorButton.TabIndex = ((int)(resources.GetObject("txtPrice.CalculatorButton.TabIndex")));
            this.txtPrice.CalculatorButton.ThemeName = "Office2010";
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TextBox.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtPrice.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrice.TextBox.DecimalValue = new decimal(new int[] { 0, 0, 0, 131072 });
            this.txtPrice.TextBox.Location = ((System.Drawing.Point)(resources.GetObject("txtPrice.TextBox.Location")));
            this.txtPrice.TextBox.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPrice.TextBox.Name = "";
            this.txtPrice.TextBox.Size = ((System.Drawing.Size)(resources.GetObject("txtPrice.TextBox.Size")));
            this.txtPrice.TextBox.TabIndex = ((int)(resources.GetObject("txtPrice.TextBox.TabIndex")));
            this.txtPrice.TextBox.Text = resources.GetString("txtPrice.TextBox.Text");
            this.txtPrice.ThemeName = "Office2010";
            this.txtPrice.UseVisualStyle = true;
            // 
            // lblColor
            // 
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.Name = "lblColor";
            // 
            // chkIsService
            // 
            resources.ApplyResources(this.chkIsService, "chkIsService");
            this.chkIsService.Name = "chkIsService";
            this.chkIsService.UseVisualStyleBackColor = true;
            // 
            // lblDuration
            // 
            resources.ApplyResources(this.lblDuration, "lblDuration");
            this.lblDuration.Name = "lblDuration";
            // 
            // txtDuration
            // 
            resources.ApplyResources(this.txtDuration, "txtDuration");
            this.txtDuration.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtDuration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration.IntegerValue = ((long)(0));
            this.txtDuration.MaxValue = ((long)(1000));
            this.txtDuration.MinValue = ((long)(0));
            this.txtDuration.Name = "txtDuration";
            // 
            // btnColor
            // 
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.btnColor.ColorGroups = (Syncfusion.Windows.Forms.ColorUIGroups)2;
            this.btnColor.Name = "btnColor";
            this.btnColor.SelectedAsBackcolor = true;
            this.btnColor.ThemeName = "Classic";
            // 
            // lblItem
            // 
            resources.ApplyResources(this.lblItem, "lblItem");
            this.lblItem.Name = "lblItem";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtItem
            // 
            resources.ApplyResources(this.txtItem, "txtItem");
            this.txtItem.Name = "txtItem";
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // lblVat
            // 
            resources.ApplyResources(this.lblVat, "lblVat");
            this.lblVat.Name = "lblVat";
            // 
            // lblDiscount
            // 
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Name = "lblDiscount";
            // 
            // txtVat
            // 
            resources.ApplyResources(this.txtVat, "txtVat");
            this.txtVat.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtVat.DoubleValue = 0D;
            this.txtVat.MaxValue = 100D;
            this.txtVat.MinValue = 0D;
            this.txtVat.Name = "txtVat";
            // 
            // txtDiscount
            // 
            resources.ApplyResources(this.txtDiscount, "txtDiscount");
            this.txtDiscount.BeforeTouchSize = new System.Drawing.Size(261, 26);
            this.txtDiscount.DoubleValue = 0D;
            this.txtDiscount.MaxValue = 100D;
            this.txtDiscount.MinValue = 0D;
            this.txtDiscount.Name = "txtDiscount";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblDescription2
            // 
            resources.ApplyResources(this.lblDescription2, "lblDescription2");
            this.lblDescription2.Name = "lblDescription2";
            // 
            // txtDescription2
            // 
            resources.ApplyResources(this.txtDescription2, "txtDescription2");
            this.txtDescription2.Name = "txtDescription2";
            // 
            // FrmManageItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmManageItem";
            this.Load += new System.EventHandler(this.frmStock_Load);
            this.Shown += new System.EventHandler(this.frmStock_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmManageItem_KeyDown);
            this.panel1.ResumeLayout(false);
            this.tblNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgHelp)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barcodeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblMinQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ComboBox cbxCategory;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Button btnAddCategory;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TableLayoutPanel tblNavigation;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.BindingSource barcodeBindingSource;
        private System.Windows.Forms.Label lblColor;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtMinQty;
        private Syncfusion.Windows.Forms.BannerTextProvider bannerTextProvider1;
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtCost;
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtPrice;
        private System.Windows.Forms.PictureBox imgHelp;
        private System.Windows.Forms.Label lblSubcategory2;
        private System.Windows.Forms.Button btnSubcategory2;
        private System.Windows.Forms.Button btnSubcategory1;
        private System.Windows.Forms.ComboBox cbxSubcategory2;
        private System.Windows.Forms.ComboBox cbxSubcategory1;
        private System.Windows.Forms.Label lblSubcategory1;
        private System.Windows.Forms.CheckBox chkIsService;
        private System.Windows.Forms.Label lblDuration;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtDuration;
        private Syncfusion.Windows.Forms.ColorPickerButton btnColor;
        private System.Windows.Forms.Label lblVat;
        private System.Windows.Forms.Label lblDiscount;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtVat;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox txtDiscount;
        private System.Windows.Forms.Label lblDescription2;
        private System.Windows.Forms.TextBox txtDescription2;
    }
}
