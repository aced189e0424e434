/*
 * Shows bookings from the database in day, seven-day, week and month views, with a side calendar
 * for the date, filter radio buttons, and buttons to add, edit, delete, pay, print and text a
 * reminder. _SetSchedule is the single refresh path. It calls _LoadAppointments, which reads every
 * schedule row, updates the filter counters and builds one AppointmentList that all four views
 * share, then sets each view's date and the header day counters. Clicking an appointment stores
 * its row in _schedule, and edit, delete, pay and reminder all act on that stored row. Add,
 * create, move, edit, delete and pay reload through _SetSchedule with the calendar's selected date
 * once their dialog closes or the row is removed.
 */
using CodeTecLib;
using DalraZo.Data;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Others;
using DalnoTec.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace DalnoTec.Uc
{
    public partial class UcSchedule : UserControl
    {
        /// <summary>
        /// The booking row last picked by clicking an appointment. It is null until then and again
        /// after a delete. Edit, delete, pay and reminder read it, and _LoadAppointments swaps in
        /// the freshly read row with the same ID when that row passes the current filter.
        /// </summary>
        private schedule _schedule;

        public UcSchedule()
        {
            Application.EnableVisualStyles();
            InitializeComponent();
            MyStyles.UserControlStyle(this);

            // All four views feed the same five handlers, so creating, editing, moving, deleting
            // or clicking behaves the same whichever tab is showing.
            this.weekView1.AppointmentCreate += this._AppointmentCreate;
            this.monthView1.AppointmentCreate += this._AppointmentCreate;
            this.dayView1.AppointmentCreate += this._AppointmentCreate;
            this.dayView7.AppointmentCreate += this._AppointmentCreate;
            this.weekView1.AppointmentEdit += this._AppointmentEdit;
            this.monthView1.AppointmentEdit += this._AppointmentEdit;
            this.dayView1.AppointmentEdit += this._AppointmentEdit;
            this.dayView7.AppointmentEdit += this._AppointmentEdit;
            this.weekView1.AppointmentMove += this._AppointmentMove;
            this.monthView1.AppointmentMove += this._AppointmentMove;
            this.dayView1.AppointmentMove += this._AppointmentMove;
            this.dayView7.AppointmentMove += this._AppointmentMove;
            this.weekView1.AppointmentDelete += this._AppointmentDelete;
            this.monthView1.AppointmentDelete += this._AppointmentDelete;
            this.dayView1.AppointmentDelete += this._AppointmentDelete;
            this.dayView7.AppointmentDelete += this._AppointmentDelete;
            this.weekView1.AppointmentClick += this._AppointmentClick;
            this.monthView1.AppointmentClick += this._AppointmentClick;
            this.dayView1.AppointmentClick += this._AppointmentClick;
            this.dayView7.AppointmentClick += this._AppointmentClick;

            // The messaging client is initialised here for the process only when both credentials
            // are set; otherwise the reminder button is hidden.
            if (!string.IsNullOrEmpty(MyInformation.SettingsGeneral.WpUsername) &&
                !string.IsNullOrEmpty(MyInformation.SettingsGeneral.WpPassword))
                TwilioClient.Init(MyInformation.SettingsGeneral.WpUsername,
                    MyInformation.SettingsGeneral.WpPassword);
            else
            {
                this.btnSendReminder.Hide();
            }
        }

        private void _AppointmentClick(object sender, DalraZo.Events.AppointmentClickEventArgs e)
        {
            try
            {
                // Tag carries the schedule row attached in _LoadAppointments. An appointment
                // without one is ignored and the current selection is kept.
                schedule s = e.Appointment.Tag as schedule;
                if (s == null) return;

                _schedule = s;
                // The time uses a 24-hour clock followed by the AM/PM designator, so 14:30 shows
                // as "14:30 PM". Active and Paid are stored as integers, and only 1 reads as Yes.
                this.rtxAppDetails.Text = string.Format("Time : {0:dd.MM.yyyy HH:mm tt}\r\n\r\nClient Name : {1}\r\nPhone : {2}\r\nAddress : {3}\r\n\r\nActive: {4}\r\nPaid: {5}\r\n\r\nDetails: {6}\r\n{7}",
                    s.StartTime,
                    s.account.Name,
                    s.account.Phone,
                    s.account.Address,
                    s.Active == 1 ? "Yes" : "No",
                    s.Paid == 1 ? "Yes" : "No", 
                    s.stock.Description, 
                    s.Notes);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void _AppointmentDelete(object sender, DalraZo.Events.AppointmentDeleteEventArgs e)
        {
            // Acts on _schedule, the booking last clicked, not on the appointment this event
            // carries; with nothing clicked yet it does nothing.
            _Delete();
        }

        private void _AppointmentEdit(object sender, DalraZo.Events.AppointmentEditEventArgs e)
        {
            // Like delete, this edits the last clicked booking rather than the event's
            // appointment.
            _Edit();
        }

        private void _AppointmentMove(object sender, DalraZo.Events.AppointmentMoveEventArgs e)
        {
            // The update form opens for the moved appointment's ID, with its start and end fields
            // preset to the new slot before the dialog shows.
            using (FrmManageSchedule f = new FrmManageSchedule(MyTypes.State.Update, e.Appointment.Id, true))
            {
                var start = e.Appointment.DateStart;
                var end = e.Appointment.DateEnd;
                f.dteStart.Value = e.NewDate;
                // The length is kept. For an appointment from 10:00 to 10:45 dropped on 14:30, the
                // end becomes 14:30 plus 45 minutes, which is 15:15.
                f.dteEnd.Value = e.NewDate.AddMinutes((end - start).TotalMinutes);
                f.ShowDialog();

                // The reload ignores the dialog result, so the views show the times the database
                // holds after the dialog.
                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
        }

        private void _AppointmentCreate(object sender, DalraZo.Events.AppointmentCreateEventArgs e)
        {
            using (FrmManageSchedule f = new FrmManageSchedule(MyTypes.State.Insert, 0, false))
            {
                // A missing date falls back to DateTime's default value. The end is the start plus
                // the configured minimum duration, so 09:00 with a 30-minute setting gives 09:30.
                f.dteStart.Value = e.Date.GetValueOrDefault();
                f.dteEnd.Value = e.Date.GetValueOrDefault().AddMinutes(MyInformation.SettingsOptions.ScheduleMinDuration);
                f.ShowDialog();

                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
        }

        private void _Delete()
        {
            try
            {
                if (_schedule == null) return;
                // The ID is copied before the confirmation. The row is then fetched again in a new
                // context, since the entity held in _schedule came from the context
                // _LoadAppointments has already disposed.
                int scheduleId = _schedule.ID;

                DialogResult dr = MyInformation.Msg.ShowQuestionMessage(Properties.Resources.msg_AreYouSure,
                    MessageBoxButtons.YesNo);
                if (dr == DialogResult.No) return;

                using (var db = new Entities())
                {
                    var s = db.schedules.FirstOrDefault(x => x.ID == scheduleId);

                    // If the row is already gone, nothing is removed and the views are not
                    // reloaded.
                    if (s == null) return;

                    db.schedules.Remove(s);
                    db.SaveChanges();
                }

                // The reload cannot find the deleted row, so it keeps the old object selected; the
                // selection is cleared only afterwards.
                this._SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());

                _schedule = null;
            }
            catch (Exception e)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(e, true);
            }
        }

        private void _Edit()
        {
            try
            {
                if (_schedule == null) return;

                // The form's result is not checked, and the views reload in every case.
                FrmManageSchedule f = new FrmManageSchedule(MyTypes.State.Update, _schedule.ID, false);
                f.ShowDialog();
                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
            catch (Exception e)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(e, true);
            }
        }

        /// <summary>
        /// Reads the whole schedules table on every refresh and filters in memory. The seven
        /// counters always count all rows, while the returned list holds only rows passing the
        /// checked filter. If the read fails, the error is shown and null is returned.
        /// </summary>
        private AppointmentList _LoadAppointments()
        {
            try
            {
                using (var db = new Entities())
                {
                    AppointmentList appList = new AppointmentList();

                    var schedules = db.schedules.ToList();
                    this.lblAll.Text = $"All ({schedules.Count})";
                    // Active, Inactive, Paid and Unpaid exclude reminders and canceled rows, and
                    // Reminders excludes canceled ones, so the counters need not add up to All.
                    // For example, an active, unpaid, non-canceled booking counts in All, Active
                    // and Unpaid.
                    this.lblActive.Text = $"Active ({schedules.Count(s => s.Active == 1 && s.Reminder == 0 && s.Canceled == 0)})";
                    this.lblInactive.Text = $"Inactive ({schedules.Count(s => s.Active == 0 && s.Reminder == 0 && s.Canceled == 0)})";
                    this.lblPaid.Text = $"Paid ({schedules.Count(s => s.Paid == 1 && s.Reminder == 0 && s.Canceled == 0)})";
                    this.lblUnpaid.Text = $"Unpaid ({schedules.Count(s => s.Paid == 0 && s.Reminder == 0 && s.Canceled == 0)})";
                    this.lblReminders.Text = $"Reminders ({schedules.Count(s => s.Reminder == 1 && s.Canceled == 0)})";
                    this.lblCanceled.Text = $"Canceled ({schedules.Count(s => s.Canceled == 1)})";

                    // The branches repeat the counter conditions above, so each filter shows as
                    // many rows as its label counts. If no radio is checked, every row is kept, as
                    // with All.
                    if (this.radAll.Checked)
                        schedules = schedules.ToList();
                    else if (this.radActive.Checked)
                        schedules = schedules.Where(s => s.Active == 1 && s.Reminder == 0 && s.Canceled == 0).ToList();
                    else if (this.radInactive.Checked)
                        schedules = schedules.Where(s => s.Active == 0 && s.Reminder == 0 && s.Canceled == 0).ToList();
                    else if (this.radPaid.Checked)
                        schedules = schedules.Where(s => s.Paid == 1 && s.Reminder == 0 && s.Canceled == 0).ToList();
                    else if (this.radUnpaid.Checked)
                        schedules = schedules.Where(s => s.Paid == 0 && s.Reminder == 0 && s.Canceled == 0).ToList();
                    else if (this.radReminders.Checked)
                        schedules = schedules.Where(s => s.Reminder == 1 && s.Canceled == 0).ToList();
                    else if (this.radCancel.Checked)
                        schedules = schedules.Where(s => s.Canceled == 1).ToList();

                    foreach (var item in schedules)
                    {
                        // The subject shown in the views is the client name and service
                        // description, then the notes on a new line.
                        string desc = string.Format("{0}: {1}\r\n{2}", item.account.Name, item.stock.Description, item.Notes);

                        // Color is stored as a string and turned into the block colour. Tag keeps
                        // the whole row for the click handler and the paid counter.
                        Appointment app = new Appointment
                        {
                            ColorBlockBrush = new SolidBrush(item.Color.ColorFromString()),
                            Subject = desc,
                            Id = item.ID,
                            DateStart = item.StartTime,
                            DateEnd = item.EndTime,
                            Active = item.Active,
                            Tag = item
                        };

                        appList.Add(app);
                    }

                    // The selected booking follows the reload, so Pay and Edit see what was saved since
                    // (its client and service were read above).
                    _schedule = schedules.FirstOrDefault(s => s.ID == _schedule?.ID) ?? _schedule;
                    // The selection lookup above searches only filtered rows, so a selected
                    // booking hidden by the current filter keeps its earlier object.
                    appList.SortAppointments();
                    return appList;
                }
            }
            catch (Exception e)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(e, true);
                return null;
            }
        }

        /// <summary>
        /// Reloads the rows, reapplies the display options, moves all four views to startDate and
        /// recounts the header. Options are read on each call, so changed settings show on the next
        /// refresh.
        /// </summary>
        private void _SetSchedule(DateTime startDate)
        {
            try
            {
                // Only the seven-day view takes the configured schedule font.
                this.dayView7.Font = MyInformation.SettingsOptions.ScheduleFont;
                var appointments = _LoadAppointments();

                this.weekView1.WithoutSunday = MyInformation.SettingsOptions.HideSunday;
                this.monthView1.WithoutSunday = MyInformation.SettingsOptions.HideSunday;
                this.dayView7.WithoutSunday = MyInformation.SettingsOptions.HideSunday;

                this.dayView1.Use24HourStyle = MyInformation.SettingsOptions.Use24HoursStyle;
                this.dayView7.Use24HourStyle = MyInformation.SettingsOptions.Use24HoursStyle;

                // All four views receive the same AppointmentList instance.
                this.weekView1.Date = startDate;
                this.weekView1.Appointments = appointments;
                this.monthView1.Date = startDate;
                this.monthView1.Appointments = appointments;
                this.dayView1.Date = startDate;
                this.dayView1.Appointments = appointments;
                this.dayView7.Date = startDate;
                this.dayView7.Appointments = appointments;

                // The header counts filtered bookings that both start and end inside startDate's
                // calendar day. With startDate on the 5th, a booking from 23:30 to 00:30 is left
                // out because its end is not before midnight of the 6th.
                this.lblCountToday.Text = $"{this.dayView1.Appointments.Count(s => s.DateStart >= startDate.Date && s.DateEnd < startDate.Date.AddDays(1))} app.";
                this.lblCountActive.Text = $"{this.dayView1.Appointments.Count(s => s.Active == 1 && s.DateStart >= startDate.Date && s.DateEnd < startDate.Date.AddDays(1))} app.";
                // Paid is read from the row in Tag, since the appointment was given no paid value
                // when it was built.
                this.lblCountPaid.Text = $"{this.dayView1.Appointments.Count(s => (s.Tag as schedule)?.Paid == 1 && s.DateStart >= startDate.Date && s.DateEnd < startDate.Date.AddDays(1))} app.";
            }
            catch (Exception e)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(e, true);
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens an empty form for a new booking and reloads after it closes, whatever it
                // returned.
                FrmManageSchedule f = new FrmManageSchedule(MyTypes.State.Insert, 0, false);
                f.ShowDialog();
                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Disposing the control also removes it from its parent container.
            this.Dispose();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            _Delete();
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            _Edit();
        }

        private void BtnPay_Click(object sender, EventArgs e)
        {
            // Paying needs a clicked booking. An inactive one is refused unless the option
            // allowing payment of deactivated bookings is set.
            if (_schedule == null) return;

            try
            {
                if (_schedule.Active == 0 && !MyInformation.SettingsOptions.PayDeactivatedSchedule)
                {
                    MyInformation.Msg.ShowWarningMessage("Schedule is closed");
                    return;
                }

                // With no transaction number, no invoice is linked yet. A new invoice for the
                // booking's account opens, but only for a user with the sales privilege.
                if (string.IsNullOrEmpty(_schedule.TranxNb))
                {
                    if (!MyFunctions.HavePrivilege(MyPrivileges.P2Invoice.Sales)) return;

                    FrmManageInvoice f = new FrmManageInvoice(MyTypes.State.Insert, (int)MyTypes.InvoiceType.Invoice,
                        _schedule.AID, MyInformation.Options.SalesID, "");

                    f.Schedule = _schedule;
                    f.ShowDialog();
                }
                else
                {
                    using (var db = new Entities())
                    {
                        // The stored number is looked up among invoices. An opened invoice needs
                        // the privilege to edit opened ones and a closed one the privilege for
                        // closed ones; any other status passes unchecked. If no invoice has the
                        // number, a new one starts as when none was linked.
                        var inv = db.invoices.FirstOrDefault(s => s.TranxNb == _schedule.TranxNb);

                        if (inv != null)
                        {
                            if (inv.Closed == (int)MyTypes.InvoiceStatus.Opened)
                            {
                                if (!MyFunctions.HavePrivilege(MyPrivileges.P2Invoice.AllowEditOpenedInvoice)) return;
                            }
                            else if (inv.Closed == (int)MyTypes.InvoiceStatus.Closed)
                            {
                                if (!MyFunctions.HavePrivilege(MyPrivileges.P2Invoice.AllowEditClosedInvoice)) return;
                            }

                            FrmManageInvoice f = new FrmManageInvoice(MyTypes.State.Update,
                                (int) MyTypes.InvoiceType.Invoice, _schedule.AID, MyInformation.Options.SalesID,
                                _schedule.TranxNb);

                            f.Schedule = _schedule; 
                            f.ShowDialog();
                        }
                        else
                        {
                            if (!MyFunctions.HavePrivilege(MyPrivileges.P2Invoice.Sales)) return;

                            FrmManageInvoice f = new FrmManageInvoice(MyTypes.State.Insert,
                                (int) MyTypes.InvoiceType.Invoice, _schedule.AID, MyInformation.Options.SalesID, "");

                            f.Schedule = _schedule;
                            f.ShowDialog();
                        }
                    }
                }

                // Reached after any invoice form closes. A missing privilege returns earlier, and
                // then nothing reloads.
                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The user picks a printer, and printing starts only on OK. The page is landscape,
                // with 5 hundredths of an inch for each margin.
                PrintDialog dialog = new PrintDialog();
                var doc = new PrintDocument()
                {
                    DocumentName = "Print Document",
                };
                dialog.Document = doc;
                dialog.AllowSelection = true;
                dialog.AllowSomePages = true;

                doc.DefaultPageSettings.Landscape = true;
                doc.DefaultPageSettings.Margins = new Margins(5, 5, 5, 5);

                // Draws a header and a snapshot of the visible tab. HasMorePages is set to false,
                // so exactly one page prints.
                doc.PrintPage += (s, p) =>
                {

                    var format1 = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
                    var format2 = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                    var font1 = new Font("Calibri", 11, FontStyle.Bold);

                    var g = p.Graphics;
                    // The header row starts 20 units below the top margin and is 100 high. The tab
                    // title sits left in a box 356 wide, the logo in a 100 by 100 box at x 485,
                    // and the date right-aligned in the box from x 713 to 1069. The x values 485
                    // and 713 are absolute, not shifted by the margin.
                    int x = p.MarginBounds.Left;
                    int y = p.MarginBounds.Top;
                    int w = 20;

                    // Stored logo bytes, when present, replace the built-in image, and either one
                    // is scaled to 100 by 100.
                    Image img = Properties.Resources.codetec;
                    if (MyInformation.Settings.Logo != null)
                    {
                        var ms = new MemoryStream(MyInformation.Settings.Logo);
                        img = new Bitmap(ms);
                    }

                    img = img.ResizeImage(100, 100);

                    var tab = tabControl1.SelectedTab;
                    var r1 = new Rectangle(x, y + w, 356, 100);
                    g.DrawString(tab.Text, font1, Brushes.Black, r1, format1);
                    r1 = new Rectangle(485, y + w, 100, 100);
                    p.Graphics.DrawImage(img, r1);
                    r1 = new Rectangle(713, y + w, 356, 100);
                    g.DrawString(DateTime.Now.ToLongDateString(), font1, Brushes.Black, r1, format2);
                    // w becomes 125, so the view image fills 1070 by 625 units (750 minus 125)
                    // below the header.
                    w += 105;

                    p.HasMorePages = false;

                    var bitmap = new Bitmap(tab.Width, tab.Height);
                    // The tab's one view (docked to fill it) is drawn: Mono's DrawToBitmap leaves child controls blank.
                    tab.Controls[0].DrawToBitmap(bitmap, new Rectangle(0, 0, tab.Width, tab.Height));
                    var image = bitmap.ResizeImage(1070, 750 - w);

                    var r = new Rectangle(x, y + w, 1070, 750 - w);
                    p.Graphics.DrawImage(image, r);
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                    doc.Print();

            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Working hours are reread from the options, and the start gets one added, so a
            // configured start of 8 makes 9 the first working hour. UcSchedule_Load sets the same
            // values.
            this.dayView1.WorkStartHour = MyInformation.SettingsOptions.ScheduleStartTime + 1;
            this.dayView1.WorkEndHour = MyInformation.SettingsOptions.ScheduleEndTime;

            this.dayView7.WorkStartHour = MyInformation.SettingsOptions.ScheduleStartTime + 1;
            this.dayView7.WorkEndHour = MyInformation.SettingsOptions.ScheduleEndTime;

            _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
        }

        private void BtnSendReminder_Click(object sender, EventArgs e)
        {
            try
            {
                // The credentials are checked here as well as in the constructor. The company
                // mobile is the sender and the client's phone the recipient.
                if (_schedule == null) return;

                if (string.IsNullOrEmpty(MyInformation.SettingsGeneral.WpUsername) ||
                    string.IsNullOrEmpty(MyInformation.SettingsGeneral.WpPassword))
                {
                    MyInformation.Msg.ShowWarningMessage("Not initialized");
                    return;
                }

                if (string.IsNullOrEmpty(MyInformation.Settings.Mobile))
                {
                    MyInformation.Msg.ShowWarningMessage("Company mobile is not defined");
                    return;
                }

                if (string.IsNullOrEmpty(_schedule.account.Phone))
                {
                    MyInformation.Msg.ShowWarningMessage("Client phone is not defined");
                    return;
                }

                string from = MyInformation.Settings.Mobile;
                string to = _schedule.account.Phone;
                // Sends one SMS through Twilio's message API, with the booking time in the same
                // format as the details panel. A returned message SID counts as sent; otherwise
                // the returned error message is shown. Calls that throw end in the catch below.
                var mResource = MessageResource.Create(
                    from: new PhoneNumber(from),
                    to: new PhoneNumber(to),
                    body: $"Hi {_schedule.account.Name}! " +
                            $"\r\nYour have an appointment on {_schedule.StartTime:dd.MM.yyyy HH:mm tt}" +
                            $"\r\n\r\n{MyInformation.Settings.Company}" +
                            $"\r\nPhone: {MyInformation.Settings.Phone}" +
                            $"\r\nAddress: {MyInformation.Settings.Address}");

                if (!string.IsNullOrEmpty(mResource.Sid)) MyInformation.Msg.ShowOkMessage();
                else MyInformation.Msg.ShowErrorMessage(mResource.ErrorMessage);

            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void UcSchedule_Load(object sender, EventArgs e)
        {
            try
            {
                // Filter labels get a small serif font, and the calendar shows its footer with the
                // None button hidden.
                this.tblFilter.Font = new Font(FontFamily.GenericSerif, 7);
                this.calendar.ShowFooter = true;
                this.calendar.ShowNone = false;

                this.dayView1.WorkStartHour = MyInformation.SettingsOptions.ScheduleStartTime + 1;
                this.dayView1.WorkEndHour = MyInformation.SettingsOptions.ScheduleEndTime;

                this.dayView7.WorkStartHour = MyInformation.SettingsOptions.ScheduleStartTime + 1;
                this.dayView7.WorkEndHour = MyInformation.SettingsOptions.ScheduleEndTime;

                // Before any selection, GetValueOrDefault gives DateTime's default value.
                this.lblDateSelected.Text = this.calendar.SelectedDate.GetValueOrDefault().ToLongDateString();

                _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// CheckedChanged fires on the radio that loses its check as well as the one that gains it,
        /// so one filter change reloads twice.
        /// </summary>
        private void OnChecked(object sender, EventArgs e)
        {
            _SetSchedule(this.calendar.SelectedDate.GetValueOrDefault());
        }

        private void BtnAvailable_Click(object sender, EventArgs e)
        {
            // Opens the availability form; the views are not reloaded afterwards.
            FrmAvailableSchedule f = new FrmAvailableSchedule();
            f.ShowDialog();
        }

        private void calendar_SelectionChanged(Syncfusion.WinForms.Input.SfCalendar sender, Syncfusion.WinForms.Input.Events.SelectionChangedEventArgs e)
        {
            // Each calendar selection updates the header date and reloads all views for that date.
            var date = this.calendar.SelectedDate.GetValueOrDefault();
            lblDateSelected.Text = date.ToLongDateString();
            _SetSchedule(date);
        }
    }
}
