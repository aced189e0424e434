namespace DalnoTec.Uc
{
    partial class UcHome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcHome));
            this.tblHome = new System.Windows.Forms.TableLayoutPanel();
            this.btnClients = new System.Windows.Forms.Button();
            this.btnSuppliers = new System.Windows.Forms.Button();
            this.btnIncomes = new System.Windows.Forms.Button();
            this.btnExpenses = new System.Windows.Forms.Button();
            this.btnWorkers = new System.Windows.Forms.Button();
            this.btnUsers = new System.Windows.Forms.Button();
            this.btnInformation = new System.Windows.Forms.Button();
            this.btnProducts = new System.Windows.Forms.Button();
            this.btnAppointments = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnTreatment = new System.Windows.Forms.Button();
            this.tblHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblHome
            // 
            this.tblHome.BackgroundImage = global::DalnoTec.Properties.Resources.img_Landscape;
            resources.ApplyResources(this.tblHome, "tblHome");
            this.tblHome.Controls.Add(this.btnClients, 1, 1);
            this.tblHome.Controls.Add(this.btnSuppliers, 3, 1);
            this.tblHome.Controls.Add(this.btnIncomes, 9, 1);
            this.tblHome.Controls.Add(this.btnExpenses, 7, 1);
            this.tblHome.Controls.Add(this.btnWorkers, 5, 1);
            this.tblHome.Controls.Add(this.btnUsers, 9, 3);
            this.tblHome.Controls.Add(this.btnInformation, 7, 3);
            this.tblHome.Controls.Add(this.btnProducts, 3, 3);
            this.tblHome.Controls.Add(this.btnAppointments, 1, 3);
            this.tblHome.Controls.Add(this.lblDate, 4, 4);
            this.tblHome.Controls.Add(this.btnTreatment, 5, 3);
            this.tblHome.Name = "tblHome";
            // 
            // btnClients
            // 
            resources.ApplyResources(this.btnClients, "btnClients");
            this.btnClients.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClients.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnClients.FlatAppearance.BorderSize = 2;
            this.btnClients.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnClients.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnClients.Image = global::DalnoTec.Properties.Resources.img_Customers;
            this.btnClients.Name = "btnClients";
            this.btnClients.UseVisualStyleBackColor = true;
            this.btnClients.Click += new System.EventHandler(this.BtnCustomers_Click);
            // 
            // btnSuppliers
            // 
            resources.ApplyResources(this.btnSuppliers, "btnSuppliers");
            this.btnSuppliers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuppliers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSuppliers.FlatAppearance.BorderSize = 2;
            this.btnSuppliers.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnSuppliers.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnSuppliers.Image = global::DalnoTec.Properties.Resources.img_Suppliers64;
            this.btnSuppliers.Name = "btnSuppliers";
            this.btnSuppliers.UseVisualStyleBackColor = true;
            this.btnSuppliers.Click += new System.EventHandler(this.BtnSuppliers_Click);
            // 
            // btnIncomes
            // 
            resources.ApplyResources(this.btnIncomes, "btnIncomes");
            this.btnIncomes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncomes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnIncomes.FlatAppearance.BorderSize = 2;
            this.btnIncomes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnIncomes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnIncomes.Image = global::DalnoTec.Properties.Resources.img_Income64;
            this.btnIncomes.Name = "btnIncomes";
            this.btnIncomes.UseVisualStyleBackColor = true;
            this.btnIncomes.Click += new System.EventHandler(this.BtnIncomes_Click);
            // 
            // btnExpenses
            // 
            resources.ApplyResources(this.btnExpenses, "btnExpenses");
            this.btnExpenses.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpenses.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExpenses.FlatAppearance.BorderSize = 2;
            this.btnExpenses.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnExpenses.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnExpenses.Image = global::DalnoTec.Properties.Resources.img_Expense64;
            this.btnExpenses.Name = "btnExpenses";
            this.btnExpenses.UseVisualStyleBackColor = true;
            this.btnExpenses.Click += new System.EventHandler(this.BtnExpenses_Click);
            // 
            // btnWorkers
            // 
            resources.ApplyResources(this.btnWorkers, "btnWorkers");
            this.btnWorkers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWorkers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnWorkers.FlatAppearance.BorderSize = 2;
            this.btnWorkers.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnWorkers.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnWorkers.Image = global::DalnoTec.Properties.Resources.img_Workers64;
            this.btnWorkers.Name = "btnWorkers";
            this.btnWorkers.UseVisualStyleBackColor = true;
            this.btnWorkers.Click += new System.EventHandler(this.BtnWorkers_Click);
            // 
            // btnUsers
            // 
            resources.ApplyResources(this.btnUsers, "btnUsers");
            this.btnUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsers.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUsers.FlatAppearance.BorderSize = 2;
            this.btnUsers.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnUsers.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnUsers.Image = global::DalnoTec.Properties.Resources.img_Users64;
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.UseVisualStyleBackColor = true;
            this.btnUsers.Click += new System.EventHandler(this.BtnUsers_Click);
            // 
            // btnInformation
            // 
            resources.ApplyResources(this.btnInformation, "btnInformation");
            this.btnInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInformation.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnInformation.FlatAppearance.BorderSize = 2;
            this.btnInformation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnInformation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnInformation.Image = global::DalnoTec.Properties.Resources.img_Settings64;
            this.btnInformation.Name = "btnInformation";
            this.btnInformation.UseVisualStyleBackColor = true;
            this.btnInformation.Click += new System.EventHandler(this.BtnInformation_Click);
            // 
            // btnProducts
            // 
            resources.ApplyResources(this.btnProducts, "btnProducts");
            this.btnProducts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProducts.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnProducts.FlatAppearance.BorderSize = 2;
            this.btnProducts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnProducts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnProducts.Image = global::DalnoTec.Properties.Resources.img_Products64;
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.UseVisualStyleBackColor = true;
            this.btnProducts.Click += new System.EventHandler(this.BtnProducts_Click);
            // 
            // btnAppointments
            // 
            resources.ApplyResources(this.btnAppointments, "btnAppointments");
            this.btnAppointments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAppointments.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAppointments.FlatAppearance.BorderSize = 2;
            this.btnAppointments.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnAppointments.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnAppointments.Image = global::DalnoTec.Properties.Resources.img_Appointment64;
            this.btnAppointments.Name = "btnAppointments";
            this.btnAppointments.UseVisualStyleBackColor = true;
            this.btnAppointments.Click += new System.EventHandler(this.BtnAppointments_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.tblHome.SetColumnSpan(this.lblDate, 3);
            this.lblDate.ForeColor = System.Drawing.Color.White;
            this.lblDate.Name = "lblDate";
            // 
            // btnTreatment
            // 
            resources.ApplyResources(this.btnTreatment, "btnTreatment");
            this.btnTreatment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTreatment.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnTreatment.FlatAppearance.BorderSize = 2;
            this.btnTreatment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SeaShell;
            this.btnTreatment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnTreatment.Image = global::DalnoTec.Properties.Resources.img_POS64;
            this.btnTreatment.Name = "btnTreatment";
            this.btnTreatment.UseVisualStyleBackColor = true;
            this.btnTreatment.Click += new System.EventHandler(this.BtnTreatment_Click);
            // 
            // UcHome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblHome);
            this.DoubleBuffered = true;
            this.Name = "UcHome";
            this.Load += new System.EventHandler(this.UcHome_Load);
            this.tblHome.ResumeLayout(false);
            this.tblHome.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblHome;
        private System.Windows.Forms.Button btnAppointments;
        private System.Windows.Forms.Button btnClients;
        private System.Windows.Forms.Button btnSuppliers;
        private System.Windows.Forms.Button btnExpenses;
        private System.Windows.Forms.Button btnProducts;
        private System.Windows.Forms.Button btnInformation;
        private System.Windows.Forms.Button btnUsers;
        private System.Windows.Forms.Button btnIncomes;
        private System.Windows.Forms.Button btnWorkers;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnTreatment;
    }
}
