namespace DalnoTec.Manage
{
    partial class FrmManageImage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageImage));
            this.tblHead = new System.Windows.Forms.TableLayoutPanel();
            this.btnImage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.tblName = new System.Windows.Forms.TableLayoutPanel();
            this.tblNavi = new System.Windows.Forms.TableLayoutPanel();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.dteDate = new System.Windows.Forms.DateTimePicker();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.rtxNotes = new System.Windows.Forms.RichTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.imgBox = new System.Windows.Forms.PictureBox();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.tblHead.SuspendLayout();
            this.tblName.SuspendLayout();
            this.tblNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tblHead
            // 
            resources.ApplyResources(this.tblHead, "tblHead");
            this.tblHead.Controls.Add(this.btnImage, 0, 0);
            this.tblHead.Controls.Add(this.btnClose, 5, 0);
            this.tblHead.Controls.Add(this.txtPath, 1, 0);
            this.tblHead.Name = "tblHead";
            // 
            // btnImage
            // 
            resources.ApplyResources(this.btnImage, "btnImage");
            this.btnImage.BackColor = System.Drawing.Color.White;
            this.btnImage.FlatAppearance.BorderSize = 0;
            this.btnImage.ForeColor = System.Drawing.Color.Black;
            this.btnImage.Image = global::DalnoTec.Properties.Resources.img_Add_Image;
            this.btnImage.Name = "btnImage";
            this.btnImage.UseVisualStyleBackColor = false;
            this.btnImage.Click += new System.EventHandler(this.BtnImage_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.tblHead.SetColumnSpan(this.txtPath, 4);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            // 
            // tblName
            // 
            resources.ApplyResources(this.tblName, "tblName");
            this.tblName.Controls.Add(this.tblNavi, 0, 1);
            this.tblName.Controls.Add(this.imgBox, 0, 0);
            this.tblName.Name = "tblName";
            // 
            // tblNavi
            // 
            resources.ApplyResources(this.tblNavi, "tblNavi");
            this.tblNavi.Controls.Add(this.lblDate, 0, 0);
            this.tblNavi.Controls.Add(this.lblDescription, 0, 1);
            this.tblNavi.Controls.Add(this.lblNotes, 0, 2);
            this.tblNavi.Controls.Add(this.dteDate, 1, 0);
            this.tblNavi.Controls.Add(this.txtDescription, 1, 1);
            this.tblNavi.Controls.Add(this.rtxNotes, 1, 2);
            this.tblNavi.Controls.Add(this.btnOk, 2, 0);
            this.tblNavi.Name = "tblNavi";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // dteDate
            // 
            resources.ApplyResources(this.dteDate, "dteDate");
            this.dteDate.Name = "dteDate";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // rtxNotes
            // 
            resources.ApplyResources(this.rtxNotes, "rtxNotes");
            this.rtxNotes.Name = "rtxNotes";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.Image = global::DalnoTec.Properties.Resources.img_Ok;
            this.btnOk.Name = "btnOk";
            this.tblNavi.SetRowSpan(this.btnOk, 3);
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // imgBox
            // 
            resources.ApplyResources(this.imgBox, "imgBox");
            this.imgBox.Name = "imgBox";
            this.imgBox.TabStop = false;
            // 
            // FrmManageImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblName);
            this.Controls.Add(this.tblHead);
            this.Name = "FrmManageImage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmManageImage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmManageImage_KeyDown);
            this.tblHead.ResumeLayout(false);
            this.tblHead.PerformLayout();
            this.tblName.ResumeLayout(false);
            this.tblNavi.ResumeLayout(false);
            this.tblNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
