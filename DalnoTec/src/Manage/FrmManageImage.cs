/*
 * Lets the user add or edit one image record for the id `_aid`, and stores a copy of the picked
 * file under the configured images folder. On load, Insert state creates a new tracked `image`
 * with a GUID name, and any other state loads the record by `_imageId` and fills the fields.
 * Picking a file only previews it and shows its path. OK or Ctrl+S copies the file into the `_aid`
 * subfolder, writes the field values and saves through the same `_ctx`, so Load must run before OK
 * because `_image` is set only there.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using MyInformation = DalnoTec.Tools.MyInformation;
using static DalnoTec.Tools.MyStyles;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Manage
{
    public partial class FrmManageImage : Office2010Form
    {
        private readonly int _aid;
        private readonly int _imageId;
        private readonly State _state;
        private readonly string _tranxNb;
        /// <summary>
        /// One context lives as long as the form, so the entity tracked in Load is the one that
        /// SaveChanges writes.
        /// </summary>
        private readonly Entities _ctx = new Entities();
        private image _image;
        private TableLayoutPanel tblHead;
        private Button btnClose;
        private TableLayoutPanel tblName;
        private TableLayoutPanel tblNavi;
        private PictureBox imgBox;
        private Button btnOk;
        private Label lblDate;
        private Label lblDescription;
        private Label lblNotes;
        private DateTimePicker dteDate;
        private TextBox txtDescription;
        private RichTextBox rtxNotes;
        private Button btnImage;
        private OpenFileDialog ofd;
        private TextBox txtPath;
        public FrmManageImage(State state, int aid, int imageId = 0, string tranxNb = "")
        {
            InitializeComponent();
            this._aid = aid;
            this._state = state;
            this._imageId = imageId;
            this._tranxNb = tranxNb;
            MyStyles.Office2010FormStyle(this, false, false, true);
            ofd.Filter = @"Image Files(*.jpg; *.jpeg; *.gif; *.bmp; *.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png"; 
        }

        #region Events

        private void BtnImage_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() != DialogResult.OK) return;
            imgBox.Image = new Bitmap(ofd.FileName);
            txtPath.Text = ofd.FileName;
        }

        public static string GetDirectory()
        {
            // Callers join this value to the id by plain concatenation, so the setting should end
            // with a separator: "C:\Img\" and id 7 give "C:\Img\7". A null setting becomes "",
            // which leaves paths relative.
            return MyInformation.SettingsGeneral.ClientImagesPath ?? "";
        }

        public static Image GetCopyImage(string path)
        {
            // Image.FromFile keeps the file open, so the image is copied into a new Bitmap and the
            // original is disposed. This leaves the stored file free to be overwritten later by
            // File.Copy.
            using (var img = Image.FromFile(path))
            {
                return new Bitmap(img);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // In edit mode the box holds the stored full path, so a record whose file has gone
                // missing can't be saved until a new image is picked.
                if (string.IsNullOrEmpty(txtPath.Text) || !File.Exists(txtPath.Text))
                {
                    MyInformation.Msg.ShowWarningMessage("Choose Image");
                    return;
                }

                // FileName stays empty until the user picks a file, so an edit without a new pick
                // keeps the existing Path and copies nothing.
                if (!string.IsNullOrEmpty(ofd.FileName))
                {
                    string directory = GetDirectory();
                    if (!Directory.Exists(directory + _aid.ToString()))
                        Directory.CreateDirectory(directory + _aid.ToString());

                    string ext = Path.GetExtension(txtPath.Text);
                    // Only the path relative to the images folder is stored: id 7, name "abc" and
                    // ".png" give "7\abc.png". Overwrite is on, so replacing an image reuses the
                    // GUID name.
                    string path = $@"{_aid}\{_image.Name}{ext}";
                    string finalDir = $@"{directory}{_aid}\{_image.Name}{ext}";
                    File.Copy(ofd.FileName, finalDir, true);

                    _image.Path = path;
                }

                _image.Date = dteDate.Value;
                _image.Description = txtDescription.Text;
                _image.Note = rtxNotes.Text;
                _image.TranxNb = _tranxNb;

                // Inserts the entity added in Load, or updates the tracked fields of the loaded
                // record.
                _ctx.SaveChanges();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        private void FrmManageImage_Load(object sender, EventArgs e)
        {
            try
            {
                if (_state == State.Insert)
                {
                    _image = new image()
                    {
                        AID = _aid,
                        Name = Guid.NewGuid().ToString()
                    };

                    _ctx.images.Add(_image);
                }
                else
                {
                    // If no record has this id, the form closes without showing an error.
                    _image = _ctx.images.FirstOrDefault(s => s.ID == _imageId);
                    if (_image == null)
                    {
                        Close();
                        return;
                    }

                    dteDate.Value = _image.Date;
                    txtDescription.Text = _image.Description;
                    rtxNotes.Text = _image.Note;

                    // The stored Path is relative, so the configured folder is prefixed to find
                    // the file.
                    string dir = GetDirectory() + _image.Path;
                    txtPath.Text = dir;

                    if (File.Exists(dir))
                        imgBox.Image = GetCopyImage(dir);
                }
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        #endregion

        private void FrmManageImage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
                BtnOk_Click(sender, e);
        }
    }
}
