/*
 * Lists the free appointment slots of the picked date, on load and on each date change. The day's
 * uncanceled bookings are read, and FreeSlots turns the configured hours and slot length into
 * start times, which are shown as "HH:mm - HH:mm" ranges.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.Others
{
    /// <summary>
    /// The free slots of a chosen day: from ScheduleStartTime to ScheduleEndTime (hours) in steps of
    /// ScheduleMinDuration minutes, those that no booking (canceled ones aside) overlaps.
    /// </summary>
    public class FrmAvailableSchedule : Office2010Form
    {
        private DateTimePicker dteDate;
        private ListBox lstSlots;

        public FrmAvailableSchedule()
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this);
        }

        /// <summary>The start of every free slot of the day.</summary>
        public static List<DateTime> FreeSlots(DateTime day, IEnumerable<schedule> booked, int startHour, int endHour, int minutes)
        {
            var slots = new List<DateTime>();
            // A slot is kept only if it ends by the closing hour. For example, 8 to 12 with 45
            // minutes gives 8:00, 8:45, 9:30, 10:15 and 11:00, since an 11:45 slot would end at
            // 12:30.
            for (var t = day.Date.AddHours(startHour); t.AddMinutes(minutes) <= day.Date.AddHours(endHour); t = t.AddMinutes(minutes))
                if (!booked.Any(s => s.StartTime < t.AddMinutes(minutes) && s.EndTime > t))
                    slots.Add(t);
            return slots;
        }

        private void _Load(object sender, EventArgs e)
        {
            try
            {
                var day = dteDate.Value.Date;
                var next = day.AddDays(1);
                var options = MyInformation.SettingsOptions;
                using var db = new Entities();
                // Any booking that overlaps the day is fetched, including one that crosses
                // midnight. Both this query and FreeSlots use strict comparisons, so a booking
                // ending exactly when a slot starts does not block that slot.
                var booked = db.schedules.AsNoTracking().Where(s => s.Canceled == 0 && s.StartTime < next && s.EndTime > day).ToList();
                lstSlots.DataSource = FreeSlots(day, booked, options.ScheduleStartTime, options.ScheduleEndTime, options.ScheduleMinDuration)
                    .Select(t => t.ToString("HH:mm") + " - " + t.AddMinutes(options.ScheduleMinDuration).ToString("HH:mm")).ToList();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void InitializeComponent()
        {
            dteDate = new DateTimePicker { Name = "dteDate", Dock = DockStyle.Top, Format = DateTimePickerFormat.Long };
            dteDate.ValueChanged += _Load;
            lstSlots = new ListBox { Name = "lstSlots", Dock = DockStyle.Fill, IntegralHeight = false };
            ClientSize = new Size(320, 480);
            Controls.Add(lstSlots);
            Controls.Add(dteDate);
            CancelButton = MyLayout.BottomButton(this, "btnClose", "Close", (s, e) => Close());
            Name = "FrmAvailableSchedule";
            Text = "Available appointments";
            Load += _Load;
        }
    }
}
