/*
 * Checks three pieces of bookkeeping against a freshly created database. A journal entry is
 * refused until its debit and credit lines agree, and then it posts to both account balances. The
 * payments form works out the paid total and the remainder from a voucher in another currency. The
 * last test works out which appointment slots are left free around a booking. The form tests drive
 * the forms in-process and read the results back through SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.List;
using DalnoTec.Manage;
using DalnoTec.Others;
using DalnoTec.Tools;
using Xunit;
using static DalnoTec.Tests.TestDb;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The journal entry's balance rule, the payments' remainder and the free appointment slots, on
    /// a database of their own; message boxes are answered and their texts collected.
    /// </summary>
    [Collection("Database")]
    public class TransactionsTests
    {
        private const string Db = "dalnotec_test_transactions";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a dropped and
        /// recreated database with no rows left by another test.
        /// </summary>
        public TransactionsTests() => TestDb.Create(Db);

        [Fact]
        public void JournalEntry_SavesOnlyWhenDebitEqualsCreditAndMovesBothBalances()
        {
            var form = new FrmManageJournal(State.Insert, 26, "");
            form.Show();
            form.Lines.Add(new saccount { AID = 530001, Debit = 100 });
            form.Lines.Add(new saccount { AID = 101001, Credit = 90 });
            // Debit 100 against credit 90: the save shows exactly one message box about the
            // mismatch, and no row reaches the journals table.
            Assert.Contains("must be equal", Click(form, "btnSave").Single());
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM journals"));

            // Raising the second line to 100 balances the entry. The save then writes one saccount
            // row per line, the debited account rises by 100 and the credited one falls by 100.
            form.Lines[1].Credit = 100;
            Click(form, "btnSave");
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM saccount WHERE TranxID = 26"));
            Assert.Equal(100d, Scalar("SELECT Balance FROM accounts WHERE AID = 530001"));
            Assert.Equal(-100d, Scalar("SELECT Balance FROM accounts WHERE AID = 101001"));
            form.Close();
        }

        [Fact]
        public void Payments_ShowWhatTheVouchersPaidAndTheRemainder()
        {
            var date = DateTime.Today;
            using (var db = new Entities())
            {
                var sale = new journal { TranxNb = "900", TranxID = 1, Date = date, DueDate = date, Amount = 300, CurrID = 1, CurrRate = 1, AID = 530001, AAID = 701001, UID = 1 };
                sale.invoice = new invoice { TranxID = 1, Date = date, DueDate = date, AID = 530001, AAID = 701001, CurrID = 1, CurrRate = 1, Total = 300, UID = 1, Dept_ID = 1, Contact_ID = 1 };
                // 50 in the second currency at rate 2 pays 100.
                var receipt = new journal { TranxNb = "901", TranxID = 22, Date = date, DueDate = date, Amount = 50, CurrID = 2, CurrRate = 2, AID = 530001, AAID = 701001, UID = 1 };
                receipt.voucher = new voucher { TranxID = 22, Date = date, DueDate = date, Amount = 50, AID = 530001, AAID = 701001, CurrID = 2, CurrRate = 2, UID = 1, Dept_ID = 1, Contact_ID = 1, InvoiceNb = "900" };
                db.journals.Add(sale);
                db.journals.Add(receipt);
                db.SaveChanges();
            }

            // The voucher is tied to the sale only through InvoiceNb "900", the number given here.
            // Paid is the 100 it counts for, and Remainder is the total 300 minus that, 200.
            var form = new FrmPayments("900", 300);
            form._Load();
            Assert.Equal(100, form.Paid);
            Assert.Equal(200, form.Remainder);
        }

        [Fact]
        public void AvailableSchedule_FreeSlotsAreThoseNoBookingOverlaps()
        {
            var day = new DateTime(2025, 3, 3);
            var booked = new[] { new schedule { StartTime = day.AddHours(9.25), EndTime = day.AddHours(10) } };
            // The booking from 9:15 to 10:00 overlaps the 9:00 and 9:30 slots of the 9 to 11
            // window, so only 10:00 and 10:30 are expected back.
            var slots = FrmAvailableSchedule.FreeSlots(day, booked, 9, 11, 30);
            Assert.Equal(new[] { day.AddHours(10), day.AddHours(10.5) }, slots);
        }
    }
}
