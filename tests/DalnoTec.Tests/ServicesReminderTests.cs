/*
 * Seeds one appointment in a fresh database for a client whose phone number ends in random digits,
 * then selects it in the schedule screen by invoking the screen's private click handler and
 * presses the reminder button. The message log is then searched for the one line addressed to that
 * phone. That line must carry the appointment's start in dd.MM.yyyy HH:mm form and the account
 * identifier taken from the general settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using DalnoTec.Uc;
using MySql.Data.MySqlClient;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The appointment reminder: an SMS through the Twilio client, which ./test.sh points at the SMS
    /// stand-in (its messages in DALNOTEC_SERVICES/sms.jsonl).
    /// </summary>
    [Collection("Database")]
    public class ServicesReminderTests
    {
        private const string Db = "dalnotec_test_services";

        [Fact]
        public void Reminder_SendsTheAppointmentToTheClientsPhone()
        {
            TestDb.Create(Db);
            // The random seven-digit suffix keeps this run's message apart from lines that earlier
            // runs left in the shared log, since the final lookup demands exactly one match.
            var phone = "+9617" + new Random().Next(1000000, 9999999);
            using (var con = new MySqlConnection(MyConnection.ConString(true)))
            {
                con.Open();
                // Three statements run in one command: the client account, a service item flagged
                // IsService, and a schedule row from 10:30 to 11:00 today, where both Date and
                // StartTime take @start.
                var cmd = new MySqlCommand("INSERT INTO accounts (AID, TID, Name, Phone) VALUES (411901, 411, 'Rita', @phone); " +
                    "INSERT INTO stocks (Item, Description, Category_ID, IsService) VALUES ('S9', 'Consultation', 1, 1); " +
                    "INSERT INTO schedules (AID, ServiceID, Date, StartTime, EndTime) VALUES (411901, 'S9', @start, @start, @end)", con);
                cmd.Parameters.AddWithValue("@phone", phone);
                cmd.Parameters.AddWithValue("@start", DateTime.Today.AddHours(10.5));
                cmd.Parameters.AddWithValue("@end", DateTime.Today.AddHours(11));
                cmd.ExecuteNonQuery();
            }
            // The reminder reads these static settings; WpUsername is the value the final
            // assertion expects as account_sid.
            MyInformation.Settings = new setting { Company = "Clinic", Mobile = "+96171000999" };
            MyInformation.SettingsGeneral = new MyXml.MyGeneral { WpUsername = "AC42", WpPassword = "token" };

            var schedule = new UcSchedule();
            var form = new Form();
            form.Controls.Add(schedule);
            form.Show();
            var view = Field<DalraZo.BaseScheduleControl>(schedule, "dayView7");
            // The private handler is called directly with the view's only appointment, as a mouse
            // click would call it, so the reminder button then acts on that appointment.
            typeof(UcSchedule).GetMethod("_AppointmentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(schedule, new object[] { view, new DalraZo.Events.AppointmentClickEventArgs(view.Appointments.Single()) });
            Boxes(Find<Button>(schedule, "btnSendReminder").PerformClick);
            form.Close();

            // Single throws on zero or several matching lines, so exactly one reminder must have
            // reached this number.
            var sms = File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("DALNOTEC_SERVICES"), "sms.jsonl"))
                .Single(l => l.Contains("\"to\": \"" + phone + "\""));
            // The expected text is the same 10:30 start that was inserted, formatted the way the
            // message is checked.
            Assert.Contains(DateTime.Today.AddHours(10.5).ToString("dd.MM.yyyy HH:mm"), sms);
            Assert.Contains("\"account_sid\": \"AC42\"", sms);
        }
    }
}
