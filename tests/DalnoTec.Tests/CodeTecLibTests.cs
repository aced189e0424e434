/*
 * Exercises the helper extensions for parsing and formatting numbers, discounts, key filtering in
 * text boxes, the progress window, list-to-table conversion, error logging and the update check.
 * Each test builds its own input and asserts on a returned value or on a visible effect, such as
 * an open form, the text of a log file or a thrown exception. The updater test writes a temporary
 * XML feed and deletes it in a finally block. The nested App class supplies the version and feed
 * location that the updater reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CodeTecLib;
using CodeTecUpdate;
using ElveVoLib;
using Xunit;

namespace DalnoTec.Tests
{
    public class CodeTecLibTests
    {
        [Fact]
        public void GetIntegerNumber_ReadsValuesAndGivesZeroForBlankOrBadText()
        {
            Assert.Equal(5, ((object)5).GetIntegerNumber());
            // Surrounding spaces and a thousands comma are accepted, so " 1,234 " parses to 1234.
            Assert.Equal(1234, " 1,234 ".GetIntegerNumber());
            Assert.Equal(0, ((object)null).GetIntegerNumber());
            // With the flag false, "12a" yields 0 and the leading digits are not kept.
            Assert.Equal(0, "12a".GetIntegerNumber(false));
        }

        [Fact]
        public void GetDoubleNumber_GivesZeroForBadText()
        {
            Assert.Equal(3.75, "3.75".GetDoubleNumber());
            Assert.Equal(0, "rate".GetDoubleNumber());
        }

        [Fact]
        public void SetCommas_SeparatesThousandsWithTheGivenDecimals()
        {
            // 1234567.891 is rounded to two decimals (.89) and grouped in threes.
            Assert.Equal("1,234,567.89", 1234567.891.SetCommas(2));
            // The minus sign stays in front of the first group.
            Assert.Equal("-1,000", (-1000d).SetCommas(0));
        }

        [Fact]
        public void Discount_TakesPercentOffAndGetsItBack()
        {
            // Thirty percent off 1000 is 1000 - 300 = 700.
            Assert.Equal(700, 1000d.SetDiscount(30));
            // This reverses the discount: (1000 - 700) / 1000 * 100 = 30. The comparison is to 9
            // decimal places because the double division need not be exact.
            Assert.Equal(30, 1000d.GetDiscountPercentage(700), 9);
            // A zero original price must give 0, not the NaN that a plain 0/0 division in double
            // would produce.
            Assert.Equal(0, 0d.GetDiscountPercentage(0));
        }

        [Fact]
        public void RemoveNoneDigitChars_KeepsOnlyDigits()
        {
            Assert.Equal("0057", "INV-0057".RemoveNoneDigitChars());
        }

        [Fact]
        public void KeyFilters_LetInDigitsAndOneDot()
        {
            // The box already holds "1.5", so the dot filter has to refuse a second dot.
            using (var box = new TextBox { Text = "1.5" })
            {
                bool Refused(char c, bool dot)
                {
                    var e = new KeyPressEventArgs(c);
                    if (dot) box.SetOnlyDigitWithDot(e); else CodeTecNumbers.SetOnlyDigit(box, e);
                    // Handled set to true means the key was dropped.
                    return e.Handled;
                }
                Assert.True(Refused('.', true));
                Assert.False(Refused('7', true));
                Assert.True(Refused('x', true));
                // Backspace passes even the digits-only filter, so the user can still delete text.
                Assert.False(Refused('\b', false));
                Assert.True(Refused('.', false));
            }
        }

        [Fact]
        public void Progress_ShowsItsWindowOnTheCallersThread_AndStopClosesIt()
        {
            var progress = new CodeTecProgress();
            progress.StartProgress();
            // The window is found as the one open form that holds a ProgressBar. Single fails if
            // StartProgress opened no such form or more than one.
            var window = Application.OpenForms.OfType<Form>().Single(f => f.Controls.OfType<ProgressBar>().Any());
            Assert.False(window.InvokeRequired); // a second UI thread under Mono corrupts memory
            progress.StopProgress();
            // StopProgress must dispose the window, not merely hide it.
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void ToDataTable_GivesNullAsDbNull()
        {
            // The nullable double property gives a column of the underlying double type, and its
            // null value becomes DBNull in the row.
            var table = new List<Row> { new Row { Name = "a", Qty = null } }.ToDataTable();
            Assert.Equal(typeof(double), table.Columns["Qty"].DataType);
            Assert.Equal(DBNull.Value, table.Rows[0]["Qty"]);
        }

        [Fact]
        public void ShowErrorMessageWithLog_AppendsToTheErrorLog()
        {
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // A fresh GUID marks this run's entry, so text left in the log by earlier runs cannot
            // make the test pass.
            var mark = Guid.NewGuid().ToString();
            new ElveVoMessage("Test").ShowErrorMessageWithLog(new InvalidOperationException(mark), false);
            Assert.Contains(mark, File.ReadAllText(log));
        }

        [Fact]
        public void Updater_FindsOnlyANewerVersion_AndFailsWhenUnreachable()
        {
            var xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(xml, "<updates><update appId=\"Other\"><version>9.0</version></update>" +
                                   "<update appId=\"DalnoTec\"><version>1.2.0.0</version><url>http://x/setup.msi</url></update></updates>");
            try
            {
                Assert.NotNull(new CodeTecUpdater(new App("1.1.9.9", xml)).GetNewerUpdate());
                // An equal version gives no update, and the 9.0 entry under the other id is
                // ignored.
                Assert.Null(new CodeTecUpdater(new App("1.2.0.0", xml)).GetNewerUpdate());
                // A feed path that does not exist must surface as a WebException or a subclass,
                // not as null.
                Assert.ThrowsAny<WebException>(() => new CodeTecUpdater(new App("1.0.0.0", xml + ".missing")).GetNewerUpdate());
            }
            finally { File.Delete(xml); }
        }

        /// <summary>
        /// Gives ToDataTable one reference-typed column and one nullable value column.
        /// </summary>
        private class Row
        {
            public string Name { get; set; }
            public double? Qty { get; set; }
        }

        /// <summary>
        /// The id and name are fixed; the version and feed path come from the constructor.
        /// ApplicationVersion parses the string on each read, and UpdateXmlLocation turns the
        /// absolute temp path into a file URI.
        /// </summary>
        private class App : ICodeTecUpdater
        {
            private readonly string _version, _xml;
            public App(string version, string xml) { _version = version; _xml = xml; }
            public Icon ApplicationIcon => null;
            public string ApplicationId => "DalnoTec";
            public string ApplicationName => "DalnoTec";
            public Version ApplicationVersion => new Version(_version);
            public Form Context => null;
            public Uri UpdateXmlLocation => new Uri(_xml);
        }
    }
}
