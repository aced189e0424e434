/*
 * Each test creates the database named Db in the constructor, opens a form, fills its controls by
 * name and presses its buttons through Click. It then checks the effect with SQL through Scalar
 * and, where the form refreshes them, the cached lists in MyInformation. Click returns the
 * message-box texts, so a test can assert a refusal by comparing them with a resource string read
 * through Res. Pick moves the grid's binding source to a row before an edit or delete.
 * AddEditDelete chains new, save, rename and delete for the simple table dialogs. The Database
 * collection keeps xUnit from running these tests in parallel with the others that share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.List;
using DalnoTec.Others;
using DalnoTec.Tools;
using Xunit;
using static DalnoTec.Tests.TestDb;

namespace DalnoTec.Tests
{
    /// <summary>
    /// The company and list dialogs of the main menu, driven through their own fields and buttons
    /// on a database of their own; message boxes are answered Yes and their texts collected.
    /// </summary>
    [Collection("Database")]
    public class ListDialogTests
    {
        /// <summary>
        /// Name of this class's database, passed to TestDb.Create and also expected back as the
        /// Database entry of the general XML settings.
        /// </summary>
        private const string Db = "dalnotec_test_lists";

        /// <summary>
        /// xUnit builds a new instance for each test, so the database is created again before every
        /// test.
        /// </summary>
        public ListDialogTests()
        {
            TestDb.Create(Db);
        }

        /// <summary>
        /// Reads a string from the application's resources, found through the assembly of FrmUsers,
        /// so the tests compare with the text the forms themselves show.
        /// </summary>
        private static string Res(string name) =>
            new System.Resources.ResourceManager("DalnoTec.Properties.Resources", typeof(FrmUsers).Assembly).GetString(name);

        // Types the values into the named fields, then clicks the button, answering Yes to the message boxes; returns their texts.
        private static List<string> Click(Form form, string button, params object[] fieldValues)
        {
            // Arguments come in pairs, a control name at the even index and its value at the next,
            // so the count must be even. Check boxes take a bool and every other control a string,
            // e.g. "txtName", "Ann", "chkActive", false.
            for (var i = 0; i < fieldValues.Length; i += 2)
            {
                var control = Find(form, (string)fieldValues[i]);
                if (control is CheckBox chk) chk.Checked = (bool)fieldValues[i + 1];
                else control.Text = (string)fieldValues[i + 1];
            }
            // PerformClick runs inside Boxes so the boxes it raises are caught; an empty list
            // means the button finished without any message.
            return Boxes(Find<Button>(form, button).PerformClick, DialogResult.Yes);
        }

        // Makes the grid's row whose property has that value the current one.
        private static void Pick(Form form, string property, object value)
        {
            // The grid is a Syncfusion grouping control bound to a BindingSource; setting Position
            // makes the form treat that row as the selected one.
            var rows = (BindingSource)((Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl)Find(form, "grid")).DataSource;
            // Each bound object's property is read by reflection, and FindIndex gives -1 when no
            // row matches. Equals compares boxed values, so the type must match too, e.g. an int
            // 40 for TranxID.
            rows.Position = rows.List.Cast<object>().ToList().FindIndex(r => Equals(r.GetType().GetProperty(property).GetValue(r), value));
        }

        // Refuses an empty first field, adds rows a and b, renames a, deletes b.
        private static void AddEditDelete(Form form, string table, string field, string a, string b, params object[] others)
        {
            // Shown first so the form's load code runs before any button is clicked.
            form.Show();
            // Drops the three-letter prefix of the field name to get the column and property, e.g.
            // txtName gives Name and txtKey gives Key.
            var column = field.Substring(3);
            // The starting count, since the table may already hold rows.
            var count = Convert.ToInt32(Scalar($"SELECT COUNT(*) FROM `{table}`"));
            Click(form, "btnNew");
            // An empty required field yields only the FillRequired message.
            Assert.Equal(new[] { Res("msg_FillRequired") }, Click(form, "btnSave", field, ""));
            Click(form, "btnNew");
            // The extra pairs are appended so each dialog also gets its other values, e.g. the
            // rate of a currency.
            Assert.Empty(Click(form, "btnSave", new object[] { field, a }.Concat(others).ToArray()));
            Click(form, "btnNew");
            Click(form, "btnSave", new object[] { field, b }.Concat(others).ToArray());
            // Each of the two saves added exactly one row.
            Assert.Equal(count + 2, Convert.ToInt32(Scalar($"SELECT COUNT(*) FROM `{table}`")));
            // What the grid shows.
            var shown = Find(form, "grid").Controls.OfType<DataGridView>().First();
            // Cells are looked up by the column name and compared by their formatted value.
            Assert.Contains(b, shown.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue));
            Pick(form, column, a);
            // No btnNew here, so the save updates the current row and turns a into a plus "2",
            // e.g. Sales into Sales2.
            Click(form, "btnSave", field, a + "2");
            Pick(form, column, b);
            Click(form, "btnDelete");
            // One match means the rename kept a single row and the delete removed b: with Sales
            // and Stock, only Sales2 is left.
            Assert.Equal(1L, Scalar($"SELECT COUNT(*) FROM `{table}` WHERE `{column}` IN ('{a}2','{b}')"));
            form.Close();
        }

        [Fact]
        public void TableDialogs_AddEditAndDeleteRows()
        {
            AddEditDelete(new FrmDepartments(), "departments", "txtName", "Sales", "Stock");
            AddEditDelete(new FrmContacts(), "contacts", "txtName", "Ann", "Bob", "txtAddress", "Beirut");
            AddEditDelete(new FrmCurrencies(), "currencies", "txtName", "EUR", "GBP", "txtRate", "0.9");
            // Saving a currency also refreshes MyInformation.Currencies, which now holds the
            // renamed EUR2.
            Assert.Contains(MyInformation.Currencies, s => s.Name == "EUR2");
            AddEditDelete(new FrmTranslations(), "translations", "txtKey", "Qty", "Notes");
            // The translations cache holds the renamed key exactly once.
            Assert.Single(MyInformation.Translations, s => s.Key == "Qty2");
            var categories = new FrmCategories(MyTypes.CategoryType.Sub1);
            AddEditDelete(categories, "categories", "txtName", "Red", "Blue", "chkShowInStock", true);
            // LastId must be one more than the highest ID among categories of Type 2, e.g. 7 when
            // that highest ID is 6.
            Assert.Equal(categories.LastId, Convert.ToInt32(Scalar("SELECT MAX(ID) FROM categories WHERE Type = 2")) + 1);
        }

        [Fact]
        public void TypeDialogs_KeyTypedOnlyInNewRows()
        {
            var accounts = new FrmMainAccounts();
            accounts.Show();
            Click(accounts, "btnNew");
            // Main account types take the TID typed by the user, here 180.
            Click(accounts, "btnSave", "txtTID", "180", "txtName", "Loans");
            Assert.Equal("Loans", Scalar("SELECT Name FROM type_acc WHERE TID = 180"));

            var form = new FrmTransactions();
            form.Show();
            Click(form, "btnNew");
            // Transaction types take their own ID, category and English name, and saving refreshes
            // MyInformation.TypeTranx.
            Click(form, "btnSave", "txtTranxID", "40", "txtTranxCat", "2", "txtEn", "Gift");
            Assert.Contains(MyInformation.TypeTranx, s => s.TranxID == 40 && s.en == "Gift");
            Pick(form, "TranxID", 40);
            // Once a saved row is current its key box is read-only, so a key can be typed only in
            // a new row.
            Assert.True(((TextBox)Find(form, "txtTranxID")).ReadOnly);
            Click(form, "btnDelete");
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM type_tranx WHERE TranxID = 40"));
        }

        [Fact]
        public void Users_SavesPrivilegesAsTheCommaList()
        {
            // Two privilege rows are inserted; checking index 1 below stores only 163, so the list
            // shows 163 second.
            Scalar("DELETE FROM privileges; INSERT INTO privileges (ID, Type, En) VALUES (160, 6, 'Add user'), (163, 6, 'View users')");
            var form = new FrmUsers();
            form.Show();
            Click(form, "btnNew");
            ((CheckedListBox)Find(form, "ctlPrivileges")).SetItemChecked(1, true);
            // The checked privileges are saved as a comma list, which with one checked is just
            // 163.
            Click(form, "btnSave", "txtUsername", "sara", "txtPassword", "pw");
            Assert.Equal("163", Scalar("SELECT Privilege FROM users WHERE Username = 'sara'"));
            // With sara still current, this save updates her row and stores the unchecked Active
            // as 0.
            Click(form, "btnSave", "chkActive", false);
            Assert.Equal(0, Scalar("SELECT Active FROM users WHERE Username = 'sara'"));

            // Acting as sara, whose only privilege is 163, the delete is refused with the
            // privilege message and her row stays.
            MyInformation.User = new user { UID = Convert.ToInt32(Scalar("SELECT UID FROM users WHERE Username = 'sara'")) };
            Assert.Equal(new[] { Res("msg_YouDonTHavePrivilege") }, Click(form, "btnDelete"));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM users WHERE Username = 'sara'"));
        }

        [Fact]
        public void Privileges_RenamesACode()
        {
            // A single privilege row, so the form opens with it current and Save renames its
            // English text.
            Scalar("DELETE FROM privileges; INSERT INTO privileges (ID, Type, En) VALUES (171, 7, 'Categories')");
            var form = new FrmPrivileges();
            form.Show();
            Click(form, "btnSave", "txtEn", "Stock categories");
            Assert.Equal("Stock categories", Scalar("SELECT En FROM privileges WHERE ID = 171"));
        }

        [Fact]
        public void Info_SavesTheCompanyAndRefreshesSettings()
        {
            var form = new FrmInfo();
            form.Show();
            // The form loads the company name already stored in settings.
            Assert.Equal("DalnoTec", Find(form, "txtCompany").Text);
            Assert.Equal(new[] { Res("msg_FillRequired") }, Click(form, "btnSave", "txtCompany", ""));
            // Save writes the settings row and also refreshes MyInformation.Settings.
            Click(form, "btnSave", "txtCompany", "Acme", "txtPhone", "01 234");
            Assert.Equal("01 234", Scalar("SELECT Phone FROM settings WHERE Company = 'Acme'"));
            Assert.Equal("Acme", MyInformation.Settings.Company);
            // no logo is stored as null, which the printouts take for "use the built-in image"
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Logo IS NULL FROM settings WHERE Company = 'Acme'")));
            Assert.Null(MyInformation.Settings.Logo);
        }

        [Fact]
        public void ChangePassword_NeedsTheOldOne()
        {
            var form = new FrmChangePassword();
            form.Show();
            // A wrong old password gives exactly one message and leaves the stored password as it
            // was.
            Assert.Single(Click(form, "btnSave", "txtOldPassword", "wrong", "txtNewPassword", "new", "txtConfirmPassword", "new"));
            Assert.Equal("admin", Scalar("SELECT Password FROM users WHERE UID = 1"));
            // The new and confirm boxes keep their values from the first click, so only the old
            // password is typed again.
            Click(form, "btnSave", "txtOldPassword", "admin");
            Assert.Equal("new", Scalar("SELECT Password FROM users WHERE UID = 1"));
        }

        [Fact]
        public void XmlSettingsAndInputDialog_ReturnWhatWasTyped()
        {
            try
            {
                // Both settings dialogs write XML files, which ReadXml reads back.
                var styling = new FrmStyling();
                styling.Show();
                Click(styling, "btnSave", "chkRightToLeft", true);
                Assert.True(MyFunctions.ReadXml<MyXml.MyStyling>().RightToLeft);

                var general = new FrmGeneral();
                general.Show();
                Click(general, "btnSave", "chkShowBirthdays", false);
                Assert.False(MyFunctions.ReadXml<MyXml.MyGeneral>().ShowBirthdays);
                // The general file also records the database in use, here this class's Db.
                Assert.Equal(Db, MyFunctions.ReadXml<MyXml.MyGeneral>().Database);
            }
            finally
            {
                // The files go beside the test host; the right-to-left look stays with this test.
                MyInformation.SettingsStyling = new MyXml.MyStyling();
                // Deleting both files keeps later tests from starting with these settings.
                System.IO.File.Delete(MyXml.SettingsStylingPath);
                System.IO.File.Delete(MyXml.SettingsGeneralPath);
            }

            var target = new TextBox();
            // The input dialog copies what was typed into the target text box and closes with OK.
            var input = new FrmInputDialog(target, false);
            input.Show();
            Click(input, "btnOk", "txtInput", "20245");
            Assert.Equal(("20245", DialogResult.OK), (target.Text, input.DialogResult));
        }
    }
}
