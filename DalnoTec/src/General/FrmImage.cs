/*
 * Edits the picture stored for one stock item. Load finds the stock record by item code through a
 * new Entities context and, if its file exists in the stock images folder, shows it. Browse puts a
 * chosen file in the picture box and Clear empties the box. Ok either copies the browsed file into
 * the folder or deletes the stored file, then saves the record's Image name through the same
 * context. Copy exports the stored file to a path the user picks. Paths are the folder setting and
 * the stored name joined by plain concatenation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;

namespace DalnoTec.General
{
    public class FrmImage : Syncfusion.Windows.Forms.Office2010Form
    {
        /// <summary>
        /// Created in Load and kept so that SaveChanges in Ok persists the change made to the
        /// _stock record loaded through it.
        /// </summary>
        private Entities _ctx;
        private readonly string _item;
        private stock _stock;
        private Button btnClear;
        private Button btnBrowse;
        private PictureBox imgLogo;
        private OpenFileDialog dlgPicture;
        private Button btnOk;
        private Button btnCopy;
        private SaveFileDialog dlgSave;
        private IContainer components = null;

        public FrmImage(string item)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            MyStyles.ScreenSize(this, 95, 90);
            _item = item;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (dlgPicture.ShowDialog() != DialogResult.OK) return;
                Image image = Image.FromFile(dlgPicture.FileName);
                imgLogo.Image = image;
                // A picture larger than the box in either dimension is zoomed to fit, and a
                // smaller one is centred at its own size.
                if (image.Size.Height > imgLogo.Size.Height || image.Size.Width > imgLogo.Size.Width) imgLogo.SizeMode = PictureBoxSizeMode.Zoom;
                else imgLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        private void btnClear_Click(object sender, EventArgs e) { imgLogo.Image = null; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer fills the box with a placeholder, so a null image comes from Clear.
                // The stored file is then deleted and the name emptied.
                if (imgLogo.Image == null)
                {
                    if (!string.IsNullOrEmpty(_stock.Image) && File.Exists(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image)) File.Delete(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image);
                    _stock.Image = "";
                }
                else
                {
                    // Nothing was browsed, so the box holds the loaded image or the placeholder,
                    // and nothing is copied or saved.
                    if (string.IsNullOrEmpty(dlgPicture.FileName)) return;

                    string guid = _item + "_" + Guid.NewGuid().ToString().Replace("-", "");
                    string fileName = guid + Path.GetExtension(dlgPicture.FileName);
                    // An existing stored name is reused, extension included, so the new file
                    // overwrites the old one. Otherwise the name is the item, an underscore, a
                    // dash-free GUID and the source extension; for example, A100_ followed by 32
                    // hex digits, then .png.
                    if (!string.IsNullOrEmpty(_stock.Image)) fileName = _stock.Image;
                    // Create New Path and Prepare file to copy
                    string path = MyInformation.SettingsGeneral.StockImagesPath + fileName;
                    // Copy new file
                    File.Copy(dlgPicture.FileName, path, true);
                    _stock.Image = fileName;
                }
                _ctx.SaveChanges();
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        private void FrmImage_Load(object sender, EventArgs e)
        {
            dlgPicture.Filter = @"All Files (*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png;|
JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|
GIF Files (*.gif)|*.gif|
Bitmap Files (*.bmp)|*.bmp|
PNG Files (*.png)|*.png";
            dlgSave.Filter = @"JPEG Files (*.jpg,*.jpeg)|*.jpg|
GIF Files (*.gif)|*.gif|
Bitmap Files (*.bmp)|*.bmp|
PNG Files (*.png)|*.png";
            try
            {
                _ctx = new Entities();
                _stock = _ctx.stocks.First(s => s.Item == _item);
                if (string.IsNullOrEmpty(_stock.Image) || !File.Exists(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image)) return;
                Image img;
                // Copying into a new Bitmap and disposing the one read from disk leaves no handle
                // open on the file, so Ok can later overwrite or delete it.
                using (var bmpTemp = new Bitmap(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image)) img = new Bitmap(bmpTemp);

                imgLogo.Image = img;
                if (img.Size.Height > imgLogo.Size.Height || img.Size.Width > imgLogo.Size.Width) imgLogo.SizeMode = PictureBoxSizeMode.Zoom; 
                else imgLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports only when a picture is shown, a name is stored and that file exists. It
                // copies the stored file, not what the box currently shows.
                if (!(imgLogo.Image != null && !string.IsNullOrEmpty(_stock.Image)) || !File.Exists(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image)) return;
                if (dlgSave.ShowDialog() != DialogResult.OK) return;
                string path = dlgSave.FileName;
                File.Copy(MyInformation.SettingsGeneral.StockImagesPath + _stock.Image, path, true);
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImage));
            this.btnClear = new Button();
            this.btnBrowse = new Button();
            this.imgLogo = new PictureBox();
            this.dlgPicture = new OpenFileDialog();
            this.btnOk = new Button();
            this.btnCopy = new Button();
            this.dlgSave = new SaveFileDialog();
            ((ISupportInitialize)this.imgLogo).BeginInit();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.BackColor = Color.White;
            this.btnClear.ForeColor = Color.Red;
            this.btnClear.Image = Properties.Resources.img_Clear_Image;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackColor = Color.White;
            this.btnBrowse.ForeColor = Color.Blue;
            this.btnBrowse.Image = Properties.Resources.img_Add_Image;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // imgLogo
            // 
            resources.ApplyResources(this.imgLogo, "imgLogo");
            this.imgLogo.Image = Properties.Resources.img_NoImage250;
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.TabStop = false;
            // 
            // dlgPicture
            // 
            this.dlgPicture.DefaultExt = "jpg";
            resources.ApplyResources(this.dlgPicture, "dlgPicture");
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = Color.White;
            this.btnOk.ForeColor = Color.Green;
            this.btnOk.Image = Properties.Resources.img_Ok;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.BackColor = Color.White;
            this.btnCopy.ForeColor = Color.Black;
            this.btnCopy.Image = Properties.Resources.img_Adjust_Out;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // FrmImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.imgLogo);
            this.Name = "FrmImage";
            this.Load += new EventHandler(this.FrmImage_Load);
            ((ISupportInitialize)this.imgLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
