/*
 * Runs the item editor, the image form, the spreadsheet import and the appointment screens against
 * a database that the constructor recreates for each test. With watches for forms that appear
 * while an action runs, answers message boxes Yes and hands every other new form to a callback.
 * Callbacks that must click through a modal form post their work with BeginInvoke, so the timer
 * tick returns first and the work runs in that form's own loop. Raise fires the schedule view's
 * private event delegates, and Book fills the booking form, opening the client and service pickers
 * through private handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Manage;
using DalnoTec.Others;
using DalnoTec.Tools;
using DalnoTec.Uc;
using Xunit;
using static DalnoTec.Tests.TestDb;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Tests
{
    /// <summary>
    /// Products (item editor, picture, spreadsheet import) and appointments (book, move, edit,
    /// cancel, delete, filters, pay), driven through their own forms on a database of their own.
    /// Forms opened on top (message boxes, pickers, file dialogs) are answered by a timer.
    /// </summary>
    [Collection("Database")]
    public class StockScheduleJobsTests
    {
        private const string Db = "dalnotec_test_stockschedule";

        public StockScheduleJobsTests() => TestDb.Create(Db);

        private static void Click(Control parent, string button) => Find<Button>(parent, button).PerformClick();

        // Runs the action; each form shown meanwhile (other than those open before) is handed to
        // answer, which fills and closes it; message boxes are answered Yes. Returns their names.
        private static List<string> With(Action action, Action<Form> answer = null)
        {
            // Forms open before the action are never handed on.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList snapshots the list because answering can open or close forms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && f.GetType() != typeof(Form)).ToList()) // not the progress window
                    {
                        // Each new form is added to before at once, so a form still open on the
                        // next tick is not handed to answer a second time.
                        before.Add(form);
                        seen.Add(form.GetType().Name);
                        // A message box only gets its DialogResult set, which closes a modal
                        // Windows Forms dialog.
                        if (form.GetType().Name == "MessageBoxForm") form.DialogResult = DialogResult.Yes;
                        else answer?.Invoke(form);
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        // Mono's file dialog: types the path and presses Open.
        private static void OpenFile(Form dialog, string path)
        {
            // The whole control tree is walked because the file-name box and the buttons are
            // nested; First takes the first match, and the button text is compared with any '&'
            // mnemonic removed.
            var all = new List<Control>();
            void Walk(Control c) { foreach (Control x in c.Controls) { all.Add(x); Walk(x); } }
            Walk(dialog);
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        [Fact]
        public void Item_AddedWithCategoriesAndNextCode_EmptyDescriptionRefused()
        {
            var form = new FrmManageItem(State.Insert);
            form.Show();
            // A new item is prefilled with the next code from next_barcode, 1000001 in this fresh
            // database.
            Assert.Equal("1000001", Find<TextBox>(form, "txtItem").Text);
            // Saving with an empty description is refused: its message box is answered and no
            // stock row is written.
            With(() => Click(form, "btnSaveAndClose"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM stocks"));
            Find<TextBox>(form, "txtDescription").Text = "Haircut";
            // A sub-category added through its button is picked.
            With(() => Click(form, "btnSubcategory1"), f => f.BeginInvoke((Action)(() =>
            {
                // This runs from BeginInvoke after the tick, inside the category form's modal
                // loop; the new sub-category is created, saved and the form closed.
                Click(f, "btnNew");
                Find<TextBox>(f, "txtName").Text = "Hair";
                Click(f, "btnSave");
                f.Close();
            })));
            Find<CheckBox>(form, "chkIsService").Checked = true;
            // The saved row holds description Haircut, category 1, the new sub-category 2, no
            // second sub-category and the service flag; the code counter moves on to 1000002.
            With(() => Click(form, "btnSaveAndClose"));
            Assert.True(form.IsDisposed);
            Assert.Equal("Haircut|1|2|0|1", Scalar("SELECT CONCAT_WS('|', Description, Category_ID, SubCat1_ID, SubCat2_ID, IsService) FROM stocks WHERE Item = '1000001'"));
            Assert.Equal(1000002, Convert.ToInt32(Scalar("SELECT NextBarcode FROM next_barcode")));
        }

        [Fact]
        public void Image_SetShownAgainThenClearedOnTheItem()
        {
            // the folder of a clean first start, moved from the program's folder to a temporary one
            var dir = MyInformation.SettingsGeneral.StockImagesPath =
                new MyXml.MyGeneral().StockImagesPath.Replace(Application.StartupPath, Path.Combine(Path.GetTempPath(), Db));
            // The stored file name is later joined to dir by plain concatenation, so the folder
            // must exist beforehand.
            Directory.CreateDirectory(dir);
            var png = Path.Combine(Path.GetTempPath(), Db + ".png");
            // A 4x4 PNG written to the temp folder serves as the picture to pick.
            using (var bmp = new System.Drawing.Bitmap(4, 4)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            MyConnection.ExecuteQuery(MyConnection.ConString(true), "INSERT INTO stocks (Item, Description, Category_ID) VALUES ('77', 'Comb', 1)");
            var form = new FrmImage("77");
            form.Show();
            // The Browse file dialog is answered by typing the PNG path and pressing Open.
            With(() => Click(form, "btnBrowse"), d => OpenFile(d, png));
            Assert.NotNull(Find<PictureBox>(form, "imgLogo").Image);
            // Pressing OK shows exactly one message box and stores a name starting with the item
            // code and an underscore, with the file placed in the images folder.
            Assert.Equal(new[] { "MessageBoxForm" }, With(() => Click(form, "btnOk")));
            var stored = (string)Scalar("SELECT Image FROM stocks WHERE Item = '77'");
            Assert.StartsWith("77_", stored);
            Assert.True(File.Exists(dir + stored));
            form.Close();
            form = new FrmImage("77");
            // Reopening the form raises no message box and loads the stored picture again.
            Assert.Empty(With(form.Show));
            Assert.NotNull(Find<PictureBox>(form, "imgLogo").Image);
            // Clearing and then confirming empties the Image column and deletes the file.
            Click(form, "btnClear");
            With(() => Click(form, "btnOk"));
            Assert.Equal("", Scalar("SELECT Image FROM stocks WHERE Item = '77'"));
            Assert.False(File.Exists(dir + stored));
            form.Close();
        }

        // Imports the rows (header first) through the form's Import button, then saves them.
        private static List<string> Import(FrmUpdateStock form, params string[] rows)
        {
            // The CSV is rewritten at the same temporary path on each call, header first.
            var csv = Path.Combine(Path.GetTempPath(), Db + ".csv");
            File.WriteAllLines(csv, new[] { "Item,Description,Qty,Cost_Price,Sale_Price,Color,IsService,Duration" }.Concat(rows));
            With(() => Click(form, "btnImport"), d => OpenFile(d, csv));
            // Returns the names of the forms shown while saving, such as a refusal box.
            return With(() => Click(form, "btnSave"));
        }

        [Fact]
        public void UpdateStock_InsertsWithOwnOrAutoCodes_ThenAddsQuantities()
        {
            var form = new FrmUpdateStock(false, false);
            form.Show();
            Import(form, "A1,Shampoo,10,2,5,,0,0", "A2,Massage,3,0,20,,1,45");
            // After saving, the grid is emptied.
            Assert.Equal(0, Find<DataGridView>(form, "dataGridView1").Rows.Count);
            form.Close();
            form = new FrmUpdateStock(false, true);
            form.Show();
            // In this mode an empty item code takes the next automatic code, 1000001.
            Import(form, ",Soap,4,1,3,,0,0");
            form.Close();
            // The load filter and the category to save are picked apart.
            MyConnection.ExecuteQuery(MyConnection.ConString(true), "INSERT INTO categories (Name, ShowInStock, Type) VALUES ('Beauty', 1, 1)");
            form = new FrmUpdateStock(true, false);
            form.Show();
            // Changing the load filter must not move the save-category picker off its first entry.
            Find<ComboBox>(form, "cbxLoadCategory").SelectedIndex = 1;
            Assert.Equal(0, Find<ComboBox>(form, "cbxCategory").SelectedIndex);
            // A row with an empty description is refused with a message box.
            Assert.Contains("MessageBoxForm", Import(form, "A1,,5,0,6,,0,0"));
            // Here quantities are added to existing items. A1 goes from 10 to 15, its description
            // becomes 'Shampoo 2' and its sale price 6, while its cost stays 2. ZZ is not an
            // existing item and is not added.
            Import(form, "A1,Shampoo 2,5,0,6,,0,0", "ZZ,Unknown,1,0,0,,0,0");
            form.Close();
            // A2, a service, ends with quantity 0 even though 3 was imported; the ORDER BY puts
            // 1000001 last because Item = '1000001' sorts its false rows first.
            Assert.Equal("A1 Shampoo 2 15 2 6 0|A2 Massage 0 0 20 1|1000001 Soap 4 1 3 0",
                Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', Item, Description, Qty, Cost_Price, Sale_Price, IsService) ORDER BY Item = '1000001', Item SEPARATOR '|') FROM stocks"));
            // Only the auto-coded row advanced the counter.
            Assert.Equal(1000002, Convert.ToInt32(Scalar("SELECT NextBarcode FROM next_barcode")));
        }

        // Raises the view's event as a mouse click, drag or double-click on the appointment does.
        private static void Raise(Control view, string name, EventArgs args) =>
            ((Delegate)typeof(DalraZo.BaseScheduleControl).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view))
                .DynamicInvoke(view, args);

        private static void Pick(Form chooser, string text)
        {
            // Types the search text into the picker and presses Choose.
            Find<TextBox>(chooser, "txtSearch").Text = text;
            Click(chooser, "btnChoose");
        }

        // Fills the booking form: client and service through their pickers, start, notes; saves.
        private static void Book(Form form, DateTime start, string notes, bool canceled = false, DateTime end = default)
        {
            // Posted with BeginInvoke so the filling runs after the current tick, inside the
            // booking form's modal loop, where the nested With calls can answer the pickers.
            form.BeginInvoke((Action)(() =>
            {
                var type = typeof(FrmManageSchedule);
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // A default start or end leaves the form's own value, such as the time a move
                // dropped the appointment on.
                if (start != default) Find<DateTimePicker>(form, "dteStart").Value = start;
                // The pickers are opened only while the client box is empty, so edits and moves
                // keep their client and service.
                if (Find<TextBox>(form, "txtClient").Text == "")
                {
                    // The private mouse handlers are invoked with null sender and arguments to
                    // open the client and service choosers.
                    With(() => type.GetMethod("TxtClient_MouseClick", flags).Invoke(form, new object[] { null, null }), c => Pick(c, "Ann"));
                    With(() => type.GetMethod("TxtService_MouseClick", flags).Invoke(form, new object[] { null, null }), c => Pick(c, "Massage"));
                }
                if (end != default) Find<DateTimePicker>(form, "dteEnd").Value = end;
                Find<RichTextBox>(form, "rtxNotes").Text = notes;
                Find<CheckBox>(form, "chkCanceled").Checked = canceled;
                Click(form, "btnSave");
                // A refused save can leave the form open, so it is closed here to end its modal
                // loop.
                if (!form.IsDisposed) form.Close();
            }));
        }

        [Fact]
        public void Schedule_BookMoveEditCancelFilterAndDelete()
        {
            MyConnection.ExecuteQuery(MyConnection.ConString(true),
                "INSERT INTO accounts (AID, TID, Name) VALUES (411001, 411, 'Ann'); " +
                "INSERT INTO stocks (Item, Description, Category_ID, IsService, Duration) VALUES ('S1', 'Massage', 1, 1, 45)");
            var host = new Form { Width = 1300, Height = 750 };
            var uc = new UcSchedule { Dock = DockStyle.Fill };
            host.Controls.Add(uc);
            host.Show();
            var day = DateTime.Today.AddDays(1);
            // A booking at 10:00 tomorrow is stored from 10:00 to 10:45, after the service's
            // 45-minute duration, as active, unpaid and not canceled.
            Assert.Contains("FrmManageSchedule", With(() => Click(uc, "btnAdd"), f => Book(f, day.AddHours(10), "first")));
            Assert.Equal("411001 S1 10:00 10:45 1 0 0", Scalar("SELECT CONCAT_WS(' ', AID, ServiceID, TIME_FORMAT(StartTime, '%H:%i'), TIME_FORMAT(EndTime, '%H:%i'), Active, Paid, Canceled) FROM schedules"));
            var view = Find<Control>(uc, "dayView7");
            // The view's appointment list is read through reflection and must hold exactly the one
            // booking.
            var app = ((DalraZo.Data.AppointmentList)view.GetType().GetProperty("Appointments").GetValue(view)).Cast<DalraZo.Data.Appointment>().Single();
            // Move: dropped at 14:00 keeps its 45 minutes.
            With(() => Raise(view, "AppointmentMove", new DalraZo.Events.AppointmentMoveEventArgs(app, day.AddHours(14))), f => Book(f, default, "moved"));
            Assert.Equal("14:00 14:45 moved", Scalar("SELECT CONCAT_WS(' ', TIME_FORMAT(StartTime, '%H:%i'), TIME_FORMAT(EndTime, '%H:%i'), Notes) FROM schedules"));
            // Click then Edit: cancel it.
            app = ((DalraZo.Data.AppointmentList)view.GetType().GetProperty("Appointments").GetValue(view)).Cast<DalraZo.Data.Appointment>().Single();
            // The click selects the appointment for the detail box and for the buttons that
            // follow.
            Raise(view, "AppointmentClick", new DalraZo.Events.AppointmentClickEventArgs(app));
            Assert.Contains("Ann", Find<RichTextBox>(uc, "rtxAppDetails").Text);
            // Pay: an invoice of its service, the appointment marked paid with its number.
            Assert.Contains("FrmManageInvoice", With(() => Click(uc, "btnPay"), f => f.BeginInvoke((Action)(() => { Click(f, "btnSave"); if (!f.IsDisposed) f.Close(); }))));
            Assert.Equal("1 0 " + Scalar("SELECT TranxNb FROM invoices"), Scalar("SELECT CONCAT_WS(' ', Paid, Active, TranxNb) FROM schedules"));
            Assert.Equal("S1", Scalar("SELECT Item FROM items"));
            // Paid and so closed: a second Pay refuses instead of billing it again.
            Assert.Equal(new[] { "MessageBoxForm" }, With(() => Click(uc, "btnPay"), f => f.Close()));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM invoices"));
            // Editing with canceled set marks the row canceled.
            With(() => Click(uc, "btnEdit"), f => Book(f, default, "canceled", true));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT Canceled FROM schedules")));
            // The filter labels count each state: one canceled, none active and one in all.
            Assert.Equal("Canceled (1)|Active (0)|All (1)", string.Join("|", new[] { "lblCanceled", "lblActive", "lblAll" }.Select(n => Find<Label>(uc, n).Text)));
            // The active filter empties the view, and the canceled filter brings the booking back
            // so that it can be selected and deleted.
            Find<RadioButton>(uc, "radActive").Checked = true;
            Assert.Empty((System.Collections.IEnumerable)view.GetType().GetProperty("Appointments").GetValue(view));
            Find<RadioButton>(uc, "radCancel").Checked = true;
            Raise(view, "AppointmentClick", new DalraZo.Events.AppointmentClickEventArgs(
                ((DalraZo.Data.AppointmentList)view.GetType().GetProperty("Appointments").GetValue(view)).Cast<DalraZo.Data.Appointment>().Single()));
            // The delete confirmation is answered Yes.
            With(() => Click(uc, "btnDelete"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM schedules"));
            host.Close();
        }

        [Fact]
        public void Schedule_SavesOnlyWithinTheDayHours_ReminderPrefilled()
        {
            MyConnection.ExecuteQuery(MyConnection.ConString(true),
                "INSERT INTO accounts (AID, TID, Name) VALUES (411001, 411, 'Ann'); " +
                "INSERT INTO stocks (Item, Description, Category_ID, IsService, Duration) VALUES ('S1', 'Massage', 1, 1, 45)");
            var day = DateTime.Today.AddDays(1);
            // Before the day's hours, past them, and 10:55 to 11:00, under the 15-minute minimum.
            foreach (var (start, end) in new[] { (day.AddHours(8), default(DateTime)), (day.AddHours(17.5), default), (day.AddMinutes(655), day.AddHours(11)) })
            {
                // Each form is shown modally and filled from its Shown event, so the save runs in
                // its loop. With no end given, the form's own end is kept. None of the three
                // bookings may reach the table.
                var form = new FrmManageSchedule(State.Insert);
                form.Shown += (s, e) => Book(form, start, "x", end: end);
                With(() => form.ShowDialog());
            }
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM schedules"));
            // The reminder settings name account 411001 and item S1; the saved row must carry them
            // along with the Reminder flag and the dark red color.
            MyInformation.SettingsOptions.ReminderAccount = 411001;
            MyInformation.SettingsOptions.ReminderItem = "S1";
            var reminder = new FrmManageSchedule(State.Insert);
            reminder.Shown += (s, e) =>
            {
                Find<CheckBox>(reminder, "chkReminder").Checked = true;
                Book(reminder, day.AddHours(9), "call back");
            };
            With(() => reminder.ShowDialog());
            Assert.Equal("411001 S1 1 " + MyFunctions.ColorToString(System.Drawing.Color.DarkRed),
                Scalar("SELECT CONCAT_WS(' ', AID, ServiceID, Reminder, Color) FROM schedules"));
        }
    }
}
