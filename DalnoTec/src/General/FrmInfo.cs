/*
 * Edits the one settings row through FrmList, with the grid hidden and EditOnly set. The logo is
 * held in _logo as raw bytes. ShowRow fills _logo from the row, and WriteRow copies it back, so
 * Browse and Clear change only _logo until the row is written. After a save, Changed reloads the
 * row into MyInformation.Settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.List;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.General
{
    /// <summary>
    /// The company's details and logo (the settings row) that printouts and the title show.
    /// After a save MyInformation.Settings holds the saved row.
    /// </summary>
    public partial class FrmInfo : FrmList<setting>
    {
        private PictureBox picLogo;
        private Button btnLogo;
        private Button btnClearLogo;
        private byte[] _logo;

        public FrmInfo() : base("Company information", P7Other.Info)
        {
            InitializeComponent();
            EditOnly = true;
        }

        protected override void ShowRow(setting row)
        {
            _logo = row.Logo;
            // Null or zero-length bytes show an empty picture box.
            picLogo.Image = _logo == null || _logo.Length == 0 ? null : Image.FromStream(new MemoryStream(_logo));
        }

        protected override void WriteRow(setting row)
        {
            row.Logo = _logo;
        }

        protected override void Changed(setting row, bool added)
        {
            // The row is re-read by ID without tracking, so MyInformation.Settings holds the
            // stored values and is detached from Ctx.
            MyInformation.Settings = Ctx.settings.AsNoTracking().First(s => s.ID == row.ID);
        }

        private void BtnLogo_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // The file's bytes are kept as they are; the picture only shows them.
                _logo = File.ReadAllBytes(dialog.FileName);
                picLogo.Image = Image.FromStream(new MemoryStream(_logo));
            }
        }

        private void BtnClearLogo_Click(object sender, EventArgs e)
        {
            // Null here is what WriteRow then stores in row.Logo.
            _logo = null;
            picLogo.Image = null;
        }

        private void InitializeComponent()
        {
            picLogo = new PictureBox { Name = "picLogo", Size = new Size(120, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            btnLogo = new Button { Name = "btnLogo", Text = "Browse...", Size = new Size(90, 30) };
            btnClearLogo = new Button { Name = "btnClearLogo", Text = "Clear", Size = new Size(90, 30) };
            btnLogo.Click += BtnLogo_Click;
            btnClearLogo.Click += BtnClearLogo_Click;
            Grid.Visible = false;
            AddField("Company", "Company", true);
            AddField("Address", "Address");
            AddField("Mobile", "Mobile");
            AddField("Phone", "Phone");
            AddField("Email", "Email");
            AddField("Fax", "Fax");
            AddField("Website", "Website");
            var pnlLogo = new FlowLayoutPanel { AutoSize = true };
            pnlLogo.Controls.AddRange(new Control[] { picLogo, btnLogo, btnClearLogo });
            AddField(null, "Logo", control: pnlLogo);
            ClientSize = new Size(520, 380);
        }
    }
}
