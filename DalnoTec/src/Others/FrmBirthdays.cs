/*
 * On load, fills a read-only grid with the profiles whose date of birth falls on today's month and
 * day, sorted by name, with each account's name, phones and the age being reached.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>The clients whose birth day and month (profile.DOB) are today's, with their phones.</summary>
    public class FrmBirthdays : Office2010Form
    {
        private DataGridView dataGridView1;

        public FrmBirthdays()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            MyStyles.DataGridViewStyle(dataGridView1);
        }

        private void FrmBirthdays_Load(object sender, EventArgs e)
        {
            try
            {
                var today = DateTime.Today;
                using var db = new Entities();
                // Name and phones are projected in the database query. After ToList, the age is
                // worked out in memory as the difference of the years, which is exact on the
                // birthday itself: someone born 40 years ago shows 40.
                dataGridView1.DataSource = db.profiles.Where(s => s.DOB.Month == today.Month && s.DOB.Day == today.Day)
                    .Select(s => new { s.AID, s.account.Name, s.account.Mobile, s.account.Phone, s.DOB })
                    .OrderBy(s => s.Name).ToList()
                    .Select(s => new { s.AID, s.Name, s.Mobile, s.Phone, Age = today.Year - s.DOB.Year }).ToList();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            var btnClose = new Button { Name = "btnClose", Text = "Close", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.Cancel };
            Controls.Add(dataGridView1);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new Size(600, 350);
            Text = "Birthdays";
            Load += FrmBirthdays_Load;
        }
    }
}
