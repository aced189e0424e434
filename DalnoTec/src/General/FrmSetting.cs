/*
 * Backs a settings dialog whose state lives in two shared objects, MyInformation.SettingsGeneral
 * and MyInformation.SettingsOptions. The Load event fills the controls from them. Save, reached by
 * the button or Ctrl+S, reads every control back into them before writing the XML files. Until
 * Save, the path, font and currency controls change only what is on screen. The three letter-case
 * buttons bypass the settings objects: they build raw UPDATE statements from table names resolved
 * through Entity Framework and run them against the database straight away. One button opens a
 * separate dialog for main accounts.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.List;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Tools;

namespace DalnoTec.General
{
    /// <summary>
    /// Settings dialog. Load copies MyInformation.SettingsGeneral and SettingsOptions into the
    /// controls, and Save copies them back and writes both to XML. The letter-case buttons instead
    /// change the database at once, whether or not the dialog is saved.
    /// </summary>
    public class FrmSetting : Syncfusion.Windows.Forms.Office2010Form
    {
        /// <summary>
        /// This context is used only to resolve table names for the letter-case commands. The
        /// commands themselves run on a short-lived context of their own.
        /// </summary>
        private readonly Entities _ctx = new Entities();
        /// <summary>
        /// Created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tblBottom;
        private TableLayoutPanel tblOthers;
        /// <summary>
        /// Wired to btnSave_Click. frmSetting_KeyDown calls the same handler for Ctrl+S.
        /// </summary>
        private Button btnSave;
        /// <summary>
        /// It has no Click handler. Its DialogResult of Cancel closes the form when the form is
        /// shown with ShowDialog, and the settings objects are left as they were.
        /// </summary>
        private Button btnClose;
        /// <summary>
        /// Together with chkAccountsCapital and chkStockCapital, this box chooses which tables the
        /// lower-case, upper-case and first-capital buttons change.
        /// </summary>
        private CheckBox chkCategoriesCapital;
        private CheckBox chkStockCapital;
        private CheckBox chkAccountsCapital;
        private Button btnFirstCapital;
        private Button btnAllCapital;
        private Label lblWifiName;
        private Label lblWififPassword;
        /// <summary>
        /// The name and password are copied as typed into SettingsOptions and written to the
        /// options XML with everything else.
        /// </summary>
        private TextBox txtWifiName;
        private TextBox txtWifiPassword;
        private Button btnAllLower;
        /// <summary>
        /// The designer range is 0 to 10. Save stores the value as CurrencyDecimalDigit, but the
        /// currency preview does not read it.
        /// </summary>
        private NumericUpDown numCurrencyDigits;
        private Label lblCurrencyDigit;
        private Label lblNumberDigit;
        private NumericUpDown numNumberDigits;
        /// <summary>
        /// radLeft and radRight share radCurLeftRight_CheckedChanged. Load checks exactly one of
        /// them.
        /// </summary>
        private RadioButton radLeft;
        private RadioButton radRight;
        /// <summary>
        /// A read-only preview with a fixed sample value. It is never saved; only its display
        /// format changes with the radios.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.CurrencyEdit txtCurrency;
        private Label lblCurrFormat;
        private CheckBox chkShowInactiveAccounts;
        private CheckBox chkUseEnglish;
        private CheckBox chkProportional;
        private CheckBox chkDblClickAccountDetail;
        private CheckBox chkDblClickStockDetail;
        private CheckBox chkUpdateAsFile;
        private Label lblStartTime;
        private Label lblEndTime;
        /// <summary>
        /// The designer gives start and end hours a range of 0 to 24, with defaults of 8 and 20.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtStartTime;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtEndTime;
        private Label lblMinTreatMin;
        /// <summary>
        /// The designer range is 0 to 1000 and the default is 5. These defaults stay on screen if
        /// Load stops before reaching them.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtMinTreatMin;
        /// <summary>
        /// A navy label spanning four columns of tblOthers, used only as a visual divider.
        /// </summary>
        private Label lblSeparator4;
        private TextBox txtStockPath;
        private TextBox txtClientPath;
        private TextBox txtBackUpPath;
        private Button btnStockPath;
        private Button btnClientPath;
        private Button btnBackUpPath;
        /// <summary>
        /// Shared by the stock, client, backup and report path buttons.
        /// </summary>
        private FolderBrowserDialog fbd;
        private CheckBox chkScheduleDeactivateFromInv;
        private CheckBox chkSchedulePaidFromInv;
        private CheckBox chkPayDeactivatedSchedule;
        private CheckBox chkItemCodeWithChars;
        private CheckBox chkCloseAfterItemChoose;
        private CheckBox chkCloseAfterAccountChoose;
        private CheckBox chkShowJournals;
        private CheckBox chkShowAllJournals;
        private CheckBox chkVoucherDateFromInvoice;
        private CheckBox chkCloseInvoiceByEscape;
        private CheckBox chkCloseVoucherByEscape;
        private CheckBox chkShowAppointments;
        private CheckBox chkShowAbout;
        private CheckBox chkShowExit;
        private CheckBox chkHideSunday;
        private CheckBox chkBigData;
        private CheckBox chkStartUpView;
        /// <summary>
        /// Read-only. It only displays the font held by fontDialog1, drawn in that font.
        /// </summary>
        private TextBox txtScheduleFont;
        private Button btnScheduleFont;
        /// <summary>
        /// Holds the working schedule font between Load and Save. Both btnScheduleFont_Click and
        /// Save read its Font property.
        /// </summary>
        private FontDialog fontDialog1;
        private CheckBox chkUse24HoursStyle;
        private GroupBox grpLetterCase;
        private TableLayoutPanel tblLetterCase;
        private GroupBox grpNumbers;
        private TableLayoutPanel tblNumbers;
        private GroupBox grpPaths;
        private TableLayoutPanel tblPaths;
        private GroupBox grpSchedule;
        private TableLayoutPanel tblSchedule;
        private GroupBox grpGeneral;
        private CheckBox chkCostEditable;
        private CheckBox chkChangeDateFormat;
        private Button btnReportPath;
        private TextBox txtReportsPath;
        private Label lblReminderAcc;
        private Label lblReminderItem;
        /// <summary>
        /// Stored as free text in ReminderItem, with no conversion.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtReminderItem;
        /// <summary>
        /// Typing is filtered through txtReminderAcc_KeyPress, and Save turns the text into the
        /// integer ReminderAccount.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtReminderAcc;
        private Button btnMainAccounts;
        private CheckBox chkAllowMultiYears;
        private CheckBox chkAllowMultiYearsEdit;
        private CheckBox chkAllowMultiYearsDelete;
        private CheckBox chkShowBirthdays;

        /// <summary>
        /// The form reads nothing from the database or the settings here. Everything is filled
        /// later by the Load event.
        /// </summary>
        public FrmSetting()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the controls it styles already exist.
            MyStyles.Office2010FormStyle(this, false, false, true);
        }

        /// <summary>
        /// The shared settings objects are changed before anything is written. If a write throws,
        /// memory already holds the new values and the dialog stays open. If only the second write
        /// throws, the options file is updated but the general file is not.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The try covers both the copying into the settings objects and the two file writes,
            // so a failure in either goes to the same error path.
            try
            {
                // The general settings are copied first. They hold the four folder paths and the
                // multi-year and birthday flags.
                MyInformation.SettingsGeneral.ReportPath = txtReportsPath.Text;
                MyInformation.SettingsGeneral.StockImagesPath = txtStockPath.Text;
                MyInformation.SettingsGeneral.ClientImagesPath = txtClientPath.Text;
                MyInformation.SettingsGeneral.CloudBackupPath = txtBackUpPath.Text;
                MyInformation.SettingsGeneral.AllowMultiYears = chkAllowMultiYears.Checked;
                MyInformation.SettingsGeneral.AllowEditDb = chkAllowMultiYearsEdit.Checked;
                MyInformation.SettingsGeneral.AllowDeleteDb = chkAllowMultiYearsDelete.Checked;
                MyInformation.SettingsGeneral.ShowBirthdays = chkShowBirthdays.Checked;

                // From here on, every value goes into SettingsOptions.
                MyInformation.SettingsOptions.WirelessName = txtWifiName.Text;
                MyInformation.SettingsOptions.WirelessPassword = txtWifiPassword.Text;
                // These values match .NET CurrencyPositivePattern: 2 puts the symbol before the
                // number with a space, as in "$ 1,500.00", and 3 puts it after, as in "1,500.00
                // $". The preview in radCurLeftRight_CheckedChanged uses the same mapping.
                MyInformation.SettingsOptions.CurrencyStyle = radLeft.Checked ? 2 : 3;
                MyInformation.SettingsOptions.EnglishTranslations = chkUseEnglish.Checked;
                MyInformation.SettingsOptions.ShowInactiveAccounts = chkShowInactiveAccounts.Checked;
                MyInformation.SettingsOptions.ProportionalColumns = chkProportional.Checked;
                MyInformation.SettingsOptions.UpdateAsFile = chkUpdateAsFile.Checked;
                MyInformation.SettingsOptions.DblClickAccountsToDetails = chkDblClickAccountDetail.Checked;
                MyInformation.SettingsOptions.DblClickStockToDetails = chkDblClickStockDetail.Checked;
                // IntegerValue is a long. The int cast cannot overflow because the designer limits
                // start and end to 0–24 and the minimum duration to 0–1000.
                MyInformation.SettingsOptions.ScheduleStartTime = (int)txtStartTime.IntegerValue;
                MyInformation.SettingsOptions.ScheduleEndTime = (int)txtEndTime.IntegerValue;
                MyInformation.SettingsOptions.ScheduleMinDuration = (int)txtMinTreatMin.IntegerValue;
                MyInformation.SettingsOptions.DeactivateScheduleFromInvoice = chkScheduleDeactivateFromInv.Checked;
                MyInformation.SettingsOptions.SetPaidScheduleFromInvoice = chkSchedulePaidFromInv.Checked;
                MyInformation.SettingsOptions.PayDeactivatedSchedule = chkPayDeactivatedSchedule.Checked;
                MyInformation.SettingsOptions.ItemCodeWithString = chkItemCodeWithChars.Checked;
                MyInformation.SettingsOptions.CloseChooseItemOnEnter = chkCloseAfterItemChoose.Checked;
                MyInformation.SettingsOptions.CloseChooseAccountOnEnter = chkCloseAfterAccountChoose.Checked;
                MyInformation.SettingsOptions.ShowJournals = chkShowJournals.Checked;
                MyInformation.SettingsOptions.ShowAllJournals = chkShowAllJournals.Checked;
                MyInformation.SettingsOptions.VoucherFromInvoiceSameDate = chkVoucherDateFromInvoice.Checked;
                MyInformation.SettingsOptions.CloseInvoiceByEscape = chkCloseInvoiceByEscape.Checked;
                MyInformation.SettingsOptions.CloseVoucherByEscape = chkCloseVoucherByEscape.Checked;
                // The font is read from fontDialog1, not from txtScheduleFont. The dialog holds
                // the current choice from Load until Save, and a cancelled font dialog leaves it
                // unchanged.
                MyInformation.SettingsOptions.ScheduleFont = (MySerializableFont)fontDialog1.Font;
                MyInformation.SettingsOptions.ShowAppointments = chkShowAppointments.Checked;
                MyInformation.SettingsOptions.ShowAbout = chkShowAbout.Checked;
                MyInformation.SettingsOptions.ShowExit = chkShowExit.Checked;
                MyInformation.SettingsOptions.HideSunday = chkHideSunday.Checked;
                MyInformation.SettingsOptions.Use24HoursStyle = chkUse24HoursStyle.Checked;
                MyInformation.SettingsOptions.BigData = chkBigData.Checked;
                MyInformation.SettingsOptions.CreateStartUpView = chkStartUpView.Checked;
                MyInformation.SettingsOptions.ChangeDateFormatOnStartUp = chkChangeDateFormat.Checked;
                MyInformation.SettingsOptions.InvoiceCostEditable = chkCostEditable.Checked;
                // NumericUpDown.Value is a decimal. The 0 to 10 range set in the designer keeps
                // the int cast exact, so 2 stays 2.
                MyInformation.SettingsOptions.CurrencyDecimalDigit = (int)numCurrencyDigits.Value;
                MyInformation.SettingsOptions.NumberDecimalDigit = (int)numNumberDigits.Value;
                // Key filtering has already limited this box to digits. The text is converted here
                // because ReminderAccount is an integer, while Load shows it with ToString.
                MyInformation.SettingsOptions.ReminderAccount = CodeTecNumbers.GetIntegerNumber(txtReminderAcc.Text, false);
                MyInformation.SettingsOptions.ReminderItem = txtReminderItem.Text;

                // Close is reached only after both files are written, so a failed write keeps the
                // user's edits on screen.
                MyFunctions.WriteXml(MyInformation.SettingsOptions);
                MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                Close();
            }
            catch (Exception ex)
            {
                // Only the error path runs here. Close is skipped, so the user can correct the
                // input and save again.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// This handler sees Ctrl+S even when a child control has focus, because KeyPreview is set
        /// in InitializeComponent. Like the button, it closes the form on success.
        /// </summary>
        private void frmSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode holds only the key without modifiers, and e.Control only tests Ctrl. So
            // Ctrl+Shift+S and Ctrl+Alt+S also trigger Save.
            if (e.Control && e.KeyCode == Keys.S)
                btnSave_Click(sender, e);
        }

        /// <summary>
        /// If any assignment throws, the rest of Load is skipped and those controls keep their
        /// designer defaults. For example, a stored digit count above 10 makes NumericUpDown.Value
        /// throw.
        /// </summary>
        private void frmSetting_Load(object sender, EventArgs e)
        {
            // Every control assignment runs inside one try. The first exception ends Load, and the
            // remaining controls keep their designer values.
            try
            {
                // Assigning null to TextBox.Text yields an empty string, so a missing path shows
                // as an empty box. Save then writes it back as empty.
                txtReportsPath.Text = MyInformation.SettingsGeneral.ReportPath;
                txtStockPath.Text = MyInformation.SettingsGeneral.StockImagesPath;
                txtClientPath.Text = MyInformation.SettingsGeneral.ClientImagesPath;
                txtBackUpPath.Text = MyInformation.SettingsGeneral.CloudBackupPath;
                // The three multi-year boxes are loaded and saved independently. This form does
                // not enable or disable the edit and delete boxes based on chkAllowMultiYears.
                chkAllowMultiYears.Checked = MyInformation.SettingsGeneral.AllowMultiYears;
                chkAllowMultiYearsEdit.Checked = MyInformation.SettingsGeneral.AllowEditDb;
                chkAllowMultiYearsDelete.Checked = MyInformation.SettingsGeneral.AllowDeleteDb;
                chkShowBirthdays.Checked = MyInformation.SettingsGeneral.ShowBirthdays;

                // Any stored value other than 2 selects radRight, so one Save turns it into 3.
                // Checking a radio here also raises CheckedChanged, which is what first fills the
                // currency preview.
                if (MyInformation.SettingsOptions.CurrencyStyle == 2)
                    radLeft.Checked = true;
                else
                    radRight.Checked = true;

                chkUseEnglish.Checked = MyInformation.SettingsOptions.EnglishTranslations;
                chkShowInactiveAccounts.Checked = MyInformation.SettingsOptions.ShowInactiveAccounts;
                txtWifiName.Text = MyInformation.SettingsOptions.WirelessName;
                txtWifiPassword.Text = MyInformation.SettingsOptions.WirelessPassword;
                chkProportional.Checked = MyInformation.SettingsOptions.ProportionalColumns;
                chkUpdateAsFile.Checked = MyInformation.SettingsOptions.UpdateAsFile;
                chkDblClickAccountDetail.Checked = MyInformation.SettingsOptions.DblClickAccountsToDetails;
                chkDblClickStockDetail.Checked = MyInformation.SettingsOptions.DblClickStockToDetails;
                // The maximum is 10 and the minimum is the default of 0. A value outside that
                // range throws and ends Load early.
                numCurrencyDigits.Value = MyInformation.SettingsOptions.CurrencyDecimalDigit;
                // If this assignment throws, the schedule controls below keep their designer
                // values of 8, 20 and 5, and Save would store those values.
                numNumberDigits.Value = MyInformation.SettingsOptions.NumberDecimalDigit;
                // Each int setting is widened to the long that IntegerValue takes.
                txtStartTime.IntegerValue = MyInformation.SettingsOptions.ScheduleStartTime;
                txtEndTime.IntegerValue = MyInformation.SettingsOptions.ScheduleEndTime;
                txtMinTreatMin.IntegerValue = MyInformation.SettingsOptions.ScheduleMinDuration;
                chkScheduleDeactivateFromInv.Checked = MyInformation.SettingsOptions.DeactivateScheduleFromInvoice;
                chkSchedulePaidFromInv.Checked = MyInformation.SettingsOptions.SetPaidScheduleFromInvoice;
                chkPayDeactivatedSchedule.Checked = MyInformation.SettingsOptions.PayDeactivatedSchedule;
                chkItemCodeWithChars.Checked = MyInformation.SettingsOptions.ItemCodeWithString;
                chkCloseAfterItemChoose.Checked = MyInformation.SettingsOptions.CloseChooseItemOnEnter;
                chkCloseAfterAccountChoose.Checked = MyInformation.SettingsOptions.CloseChooseAccountOnEnter;
                chkShowJournals.Checked = MyInformation.SettingsOptions.ShowJournals;
                chkShowAllJournals.Checked = MyInformation.SettingsOptions.ShowAllJournals;
                chkVoucherDateFromInvoice.Checked = MyInformation.SettingsOptions.VoucherFromInvoiceSameDate;
                chkCloseInvoiceByEscape.Checked = MyInformation.SettingsOptions.CloseInvoiceByEscape;
                chkCloseVoucherByEscape.Checked = MyInformation.SettingsOptions.CloseVoucherByEscape;
                chkShowAppointments.Checked = MyInformation.SettingsOptions.ShowAppointments;
                chkShowAbout.Checked = MyInformation.SettingsOptions.ShowAbout;
                chkShowExit.Checked = MyInformation.SettingsOptions.ShowExit;
                chkHideSunday.Checked = MyInformation.SettingsOptions.HideSunday;
                chkUse24HoursStyle.Checked = MyInformation.SettingsOptions.Use24HoursStyle;
                chkBigData.Checked = MyInformation.SettingsOptions.BigData;
                chkChangeDateFormat.Checked = MyInformation.SettingsOptions.ChangeDateFormatOnStartUp;
                chkCostEditable.Checked = MyInformation.SettingsOptions.InvoiceCostEditable;
                chkStartUpView.Checked = MyInformation.SettingsOptions.CreateStartUpView;
                // The stored font is converted back to a Font and kept in the dialog, so the
                // dialog opens on it and Save can read it back.
                fontDialog1.Font = (Font)MyInformation.SettingsOptions.ScheduleFont;
                // Font.ToString gives the font name and size inside a descriptive string. The text
                // box shows it in the same font so the choice can be seen.
                txtScheduleFont.Text = fontDialog1.Font.ToString();
                txtScheduleFont.Font = fontDialog1.Font;
                // ReminderAccount is an int, so it always shows as digits, for example 0 when
                // nothing was chosen.
                txtReminderAcc.Text = MyInformation.SettingsOptions.ReminderAccount.ToString();
                txtReminderItem.Text = MyInformation.SettingsOptions.ReminderItem;
                // This is the last step, so it runs only when every assignment above has
                // succeeded.
                MyStyles.ControlDecimalStyle(tblOthers, MyInformation.LcCurrencyName);
                
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Both radios are wired here, so a switch runs it twice, once for the unchecked radio and
        /// once for the checked one. The result is the same because only radLeft.Checked is read.
        /// The digit count comes from the saved settings, not from numCurrencyDigits, so the
        /// preview shows the value in effect until Save.
        /// </summary>
        private void radCurLeftRight_CheckedChanged(object sender, EventArgs e)
        {
            // The same 2 and 3 mapping is used when Save stores CurrencyStyle, so the preview
            // matches what Save will write.
            var curType = radLeft.Checked ? 2 : 3;
            txtCurrency.TextBox.CurrencyDecimalDigits = MyInformation.SettingsOptions.CurrencyDecimalDigit;
            // LcCurrencyName supplies the symbol for the preview, and the same name is passed to
            // ControlDecimalStyle in Load.
            txtCurrency.TextBox.CurrencySymbol = MyInformation.LcCurrencyName;
            txtCurrency.TextBox.CurrencyPositivePattern = curType;
            // The button style is set again on every radio change, together with the format
            // properties.
            txtCurrency.ButtonStyle = Syncfusion.Windows.Forms.ButtonAppearance.Office2010;
        }

        /// <summary>
        /// Each checked box runs its own UPDATE with no shared transaction. If a later command
        /// fails, the earlier ones stay applied. With no box checked, nothing runs and the OK
        /// message still shows.
        /// </summary>
        private void btnAllCapital_Click(object sender, EventArgs e)
        {
            try
            {
                // All three table names are resolved before any command runs. If a lookup throws,
                // no table has been changed.
                var cmdAccounts =
                    "UPDATE " + MyHelpers.GetTableName<account>(_ctx) + " SET Name = UPPER(Name);";

                var cmdCategories =
                    "UPDATE " + MyHelpers.GetTableName<category>(_ctx) + " SET Name = UPPER(Name);";

                var cmdStock =
                    "UPDATE " + MyHelpers.GetTableName<stock>(_ctx) + " SET Description = UPPER(Description);";

                // ExecuteSqlCommand writes straight to the tables. Entities already loaded in any
                // context keep their old names until they are queried again.
                using (var ctx = new Entities())
                {
                    // The commands run in a fixed order: accounts, categories, stock. Each has no
                    // WHERE clause, so each changes every row of its table, for example "John
                    // Smith" to "JOHN SMITH".
                    if (chkAccountsCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdAccounts);
                    if (chkCategoriesCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdCategories);
                    if (chkStockCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdStock);
                }

                // This is reached only if every chosen command finished. An exception skips it and
                // goes to the error handler.
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Only the first character is upper-cased and the rest is left as it is. For example,
        /// "john SMITH" becomes "John SMITH" and "JOHN" stays "JOHN". CONCAT returns NULL for a
        /// NULL name, so NULL names stay NULL, and empty names stay empty.
        /// </summary>
        private void btnFirstCapital_Click(object sender, EventArgs e)
        {
            // The three statements differ only in table and column. Accounts and categories use
            // Name, and stock uses Description.
            try
            {
                // UCASE, LEFT and SUBSTRING(x, 2) are MySQL-style functions, so the command
                // depends on that SQL dialect. The embedded line breaks are only whitespace.
                var cmdAccounts =
                    "UPDATE " + MyHelpers.GetTableName<account>(_ctx) + " SET Name =\r\n" +
                    "CONCAT(UCASE(LEFT(Name, 1)),\r\n"
                    + "                             SUBSTRING(Name, 2));";

                var cmdCategories =
                    "UPDATE " + MyHelpers.GetTableName<category>(_ctx) + " SET Name =\r\n" +
                    "CONCAT(UCASE(LEFT(Name, 1)),\r\n"
                    + "                             SUBSTRING(Name, 2));";

                var cmdStock =
                    "UPDATE " + MyHelpers.GetTableName<stock>(_ctx) + " SET Description =\r\n" +
                    "CONCAT(UCASE(LEFT(Description, 1)),\r\n"
                    + "                             SUBSTRING(Description, 2));;";
                // A new context is opened only to run the commands and is disposed afterwards.
                // _ctx is used only to look up table names.
                using (var ctx = new Entities())
                {
                    if (chkAccountsCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdAccounts);
                    if (chkCategoriesCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdCategories);
                    if (chkStockCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdStock);
                }

                // As with the other case buttons, the OK message means only that every chosen
                // command returned without an exception.
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// The same three checkboxes choose the tables for all three case buttons, despite their
        /// "Capital" names.
        /// </summary>
        private void btnSetAllLower_Click(object sender, EventArgs e)
        {
            try
            {
                // LOWER turns the whole value to lower case, so "John SMITH" becomes "john smith".
                // Running first-capital afterwards gives "John smith".
                var cmdAccounts =
                    "UPDATE " + MyHelpers.GetTableName<account>(_ctx) + " SET Name = LOWER(Name);";
                var cmdCategories =
                    "UPDATE " + MyHelpers.GetTableName<category>(_ctx) + " SET Name = LOWER(Name);";

                var cmdStock =
                    "UPDATE " + MyHelpers.GetTableName<stock>(_ctx) + " SET Description = LOWER(Description);";

                // As in the other case buttons, each chosen table gets its own ExecuteSqlCommand,
                // and earlier changes stay applied if a later one fails.
                using (var ctx = new Entities())
                {
                    if (chkAccountsCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdAccounts);
                    if (chkCategoriesCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdCategories);
                    if (chkStockCapital.Checked)
                        ctx.Database.ExecuteSqlCommand(cmdStock);
                }

                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// One FolderBrowserDialog serves every path button. Its SelectedPath carries over, so each
        /// browse starts at the last folder chosen for any path. Cancel leaves the text box
        /// unchanged.
        /// </summary>
        private void BtnBackUpPath_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() != DialogResult.OK) return;
            // The backup path is stored exactly as selected, with no trailing separator, unlike
            // the client and stock paths.
            txtBackUpPath.Text = fbd.SelectedPath;
        }

        private void BtnClientPath_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() != DialogResult.OK) return;
            // For example, choosing C:\Data\Clients stores "C:\Data\Clients\" in the text box and,
            // after Save, in ClientImagesPath.
            txtClientPath.Text = fbd.SelectedPath + System.IO.Path.DirectorySeparatorChar; // the image code appends file names
        }

        private void BtnStockPath_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() != DialogResult.OK) return;
            // Same form as the client path: the selected folder plus one directory separator.
            txtStockPath.Text = fbd.SelectedPath + System.IO.Path.DirectorySeparatorChar; // the image code appends file names
        }

        private void btnScheduleFont_Click(object sender, EventArgs e)
        {
            // The text box shows the chosen font in that font. Save reads the font from
            // fontDialog1.
            if (fontDialog1.ShowDialog() != DialogResult.OK) return;
            // This runs only after OK, so a cancelled font dialog keeps both the text box and the
            // stored choice unchanged.
            txtScheduleFont.Text = fontDialog1.Font.ToString();
            txtScheduleFont.Font = fontDialog1.Font;
        }

        private void btnReportPath_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() != DialogResult.OK) return;
            // The report path is stored without a trailing separator, like the backup path.
            txtReportsPath.Text = fbd.SelectedPath;
        }

        private void txtReminderAcc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is handled entirely by the shared helper. Save then converts whatever
            // text the box holds.
            CodeTecNumbers.SetOnlyDigit(sender, e);
        }

        private void BtnMainAccounts_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally, so this form waits until it closes. Nothing from it is
            // read back into these settings.
            var frm = new FrmMainAccounts();
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not disposing is true, and it disposes the child
            // controls held in Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from the form's resources through ApplyResources. The Min and Max
        /// values set here for the digit and time controls are the bounds that btnSave_Click relies
        /// on when it casts to int.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmSetting));
            tblOthers = new TableLayoutPanel();
            chkChangeDateFormat = new CheckBox();
            lblSeparator4 = new Label();
            lblWifiName = new Label();
            txtWifiName = new TextBox();
            lblWififPassword = new Label();
            txtWifiPassword = new TextBox();
            chkUpdateAsFile = new CheckBox();
            chkDblClickAccountDetail = new CheckBox();
            chkDblClickStockDetail = new CheckBox();
            chkShowInactiveAccounts = new CheckBox();
            chkProportional = new CheckBox();
            chkItemCodeWithChars = new CheckBox();
            chkShowJournals = new CheckBox();
            chkShowAllJournals = new CheckBox();
            chkCloseInvoiceByEscape = new CheckBox();
            chkCloseVoucherByEscape = new CheckBox();
            chkCloseAfterAccountChoose = new CheckBox();
            chkUseEnglish = new CheckBox();
            chkCloseAfterItemChoose = new CheckBox();
            chkVoucherDateFromInvoice = new CheckBox();
            chkBigData = new CheckBox();
            chkStartUpView = new CheckBox();
            chkShowAppointments = new CheckBox();
            chkShowAbout = new CheckBox();
            chkShowExit = new CheckBox();
            chkCostEditable = new CheckBox();
            btnMainAccounts = new Button();
            chkAllowMultiYears = new CheckBox();
            chkAllowMultiYearsEdit = new CheckBox();
            chkAllowMultiYearsDelete = new CheckBox();
            btnAllLower = new Button();
            chkAccountsCapital = new CheckBox();
            btnFirstCapital = new Button();
            chkCategoriesCapital = new CheckBox();
            chkStockCapital = new CheckBox();
            btnAllCapital = new Button();
            lblNumberDigit = new Label();
            numNumberDigits = new NumericUpDown();
            lblCurrencyDigit = new Label();
            numCurrencyDigits = new NumericUpDown();
            lblCurrFormat = new Label();
            radLeft = new RadioButton();
            radRight = new RadioButton();
            txtCurrency = new CurrencyEdit();
            lblMinTreatMin = new Label();
            txtMinTreatMin = new IntegerTextBox();
            txtStockPath = new TextBox();
            txtClientPath = new TextBox();
            txtBackUpPath = new TextBox();
            btnStockPath = new Button();
            btnClientPath = new Button();
            btnBackUpPath = new Button();
            lblStartTime = new Label();
            txtStartTime = new IntegerTextBox();
            lblEndTime = new Label();
            txtEndTime = new IntegerTextBox();
            chkScheduleDeactivateFromInv = new CheckBox();
            chkSchedulePaidFromInv = new CheckBox();
            chkPayDeactivatedSchedule = new CheckBox();
            chkHideSunday = new CheckBox();
            txtScheduleFont = new TextBox();
            btnScheduleFont = new Button();
            chkUse24HoursStyle = new CheckBox();
            tblBottom = new TableLayoutPanel();
            btnClose = new Button();
            btnSave = new Button();
            fbd = new FolderBrowserDialog();
            fontDialog1 = new FontDialog();
            grpSchedule = new GroupBox();
            tblSchedule = new TableLayoutPanel();
            lblReminderAcc = new Label();
            lblReminderItem = new Label();
            txtReminderItem = new TextBoxExt();
            txtReminderAcc = new TextBoxExt();
            grpPaths = new GroupBox();
            tblPaths = new TableLayoutPanel();
            btnReportPath = new Button();
            txtReportsPath = new TextBox();
            grpNumbers = new GroupBox();
            tblNumbers = new TableLayoutPanel();
            grpLetterCase = new GroupBox();
            tblLetterCase = new TableLayoutPanel();
            grpGeneral = new GroupBox();
            chkShowBirthdays = new CheckBox();
            tblOthers.SuspendLayout();
            ((ISupportInitialize)numNumberDigits).BeginInit();
            ((ISupportInitialize)numCurrencyDigits).BeginInit();
            ((ISupportInitialize)txtCurrency).BeginInit();
            ((ISupportInitialize)txtCurrency.TextBox).BeginInit();
            ((ISupportInitialize)txtMinTreatMin).BeginInit();
            ((ISupportInitialize)txtStartTime).BeginInit();
            ((ISupportInitialize)txtEndTime).BeginInit();
            tblBottom.SuspendLayout();
            grpSchedule.SuspendLayout();
            tblSchedule.SuspendLayout();
            ((ISupportInitialize)txtReminderItem).BeginInit();
            ((ISupportInitialize)txtReminderAcc).BeginInit();
            grpPaths.SuspendLayout();
            tblPaths.SuspendLayout();
            grpNumbers.SuspendLayout();
            tblNumbers.SuspendLayout();
            grpLetterCase.SuspendLayout();
            tblLetterCase.SuspendLayout();
            grpGeneral.SuspendLayout();
            SuspendLayout();
            // 
            // tblOthers
            // 
            resources.ApplyResources(tblOthers, "tblOthers");
            tblOthers.Controls.Add(chkChangeDateFormat, 0, 5);
            tblOthers.Controls.Add(lblSeparator4, 0, 6);
            tblOthers.Controls.Add(lblWifiName, 0, 8);
            tblOthers.Controls.Add(txtWifiName, 1, 8);
            tblOthers.Controls.Add(lblWififPassword, 2, 8);
            tblOthers.Controls.Add(txtWifiPassword, 3, 8);
            tblOthers.Controls.Add(chkUpdateAsFile, 0, 0);
            tblOthers.Controls.Add(chkDblClickAccountDetail, 2, 0);
            tblOthers.Controls.Add(chkDblClickStockDetail, 3, 0);
            tblOthers.Controls.Add(chkShowInactiveAccounts, 1, 0);
            tblOthers.Controls.Add(chkProportional, 0, 1);
            tblOthers.Controls.Add(chkItemCodeWithChars, 1, 1);
            tblOthers.Controls.Add(chkShowJournals, 2, 1);
            tblOthers.Controls.Add(chkShowAllJournals, 3, 1);
            tblOthers.Controls.Add(chkCloseInvoiceByEscape, 0, 2);
            tblOthers.Controls.Add(chkCloseVoucherByEscape, 1, 2);
            tblOthers.Controls.Add(chkCloseAfterAccountChoose, 2, 2);
            tblOthers.Controls.Add(chkUseEnglish, 0, 3);
            tblOthers.Controls.Add(chkCloseAfterItemChoose, 3, 2);
            tblOthers.Controls.Add(chkVoucherDateFromInvoice, 1, 3);
            tblOthers.Controls.Add(chkBigData, 2, 3);
            tblOthers.Controls.Add(chkStartUpView, 3, 3);
            tblOthers.Controls.Add(chkShowAppointments, 0, 4);
            tblOthers.Controls.Add(chkShowAbout, 1, 4);
            tblOthers.Controls.Add(chkShowExit, 2, 4);
            tblOthers.Controls.Add(chkCostEditable, 3, 4);
            tblOthers.Controls.Add(btnMainAccounts, 3, 7);
            tblOthers.Controls.Add(chkAllowMultiYears, 0, 7);
            tblOthers.Controls.Add(chkAllowMultiYearsEdit, 1, 7);
            tblOthers.Controls.Add(chkAllowMultiYearsDelete, 2, 7);
            tblOthers.Controls.Add(chkShowBirthdays, 1, 5);
            tblOthers.Name = "tblOthers";
            // 
            // chkChangeDateFormat
            // 
            resources.ApplyResources(chkChangeDateFormat, "chkChangeDateFormat");
            chkChangeDateFormat.Name = "chkChangeDateFormat";
            chkChangeDateFormat.UseVisualStyleBackColor = true;
            // 
            // lblSeparator4
            // 
            resources.ApplyResources(lblSeparator4, "lblSeparator4");
            lblSeparator4.BackColor = Color.Navy;
            tblOthers.SetColumnSpan(lblSeparator4, 4);
            lblSeparator4.Name = "lblSeparator4";
            // 
            // lblWifiName
            // 
            resources.ApplyResources(lblWifiName, "lblWifiName");
            lblWifiName.Name = "lblWifiName";
            // 
            // txtWifiName
            // 
            resources.ApplyResources(txtWifiName, "txtWifiName");
            txtWifiName.Name = "txtWifiName";
            // 
            // lblWififPassword
            // 
            resources.ApplyResources(lblWififPassword, "lblWififPassword");
            lblWififPassword.Name = "lblWififPassword";
            // 
            // txtWifiPassword
            // 
            resources.ApplyResources(txtWifiPassword, "txtWifiPassword");
            txtWifiPassword.Name = "txtWifiPassword";
            // 
            // chkUpdateAsFile
            // 
            resources.ApplyResources(chkUpdateAsFile, "chkUpdateAsFile");
            chkUpdateAsFile.Name = "chkUpdateAsFile";
            chkUpdateAsFile.UseVisualStyleBackColor = true;
            // 
            // chkDblClickAccountDetail
            // 
            resources.ApplyResources(chkDblClickAccountDetail, "chkDblClickAccountDetail");
            chkDblClickAccountDetail.Name = "chkDblClickAccountDetail";
            chkDblClickAccountDetail.UseVisualStyleBackColor = true;
            // 
            // chkDblClickStockDetail
            // 
            resources.ApplyResources(chkDblClickStockDetail, "chkDblClickStockDetail");
            chkDblClickStockDetail.Name = "chkDblClickStockDetail";
            chkDblClickStockDetail.UseVisualStyleBackColor = true;
            // 
            // chkShowInactiveAccounts
            // 
            resources.ApplyResources(chkShowInactiveAccounts, "chkShowInactiveAccounts");
            chkShowInactiveAccounts.Name = "chkShowInactiveAccounts";
            chkShowInactiveAccounts.UseVisualStyleBackColor = true;
            // 
            // chkProportional
            // 
            resources.ApplyResources(chkProportional, "chkProportional");
            chkProportional.Name = "chkProportional";
            chkProportional.UseVisualStyleBackColor = true;
            // 
            // chkItemCodeWithChars
            // 
            resources.ApplyResources(chkItemCodeWithChars, "chkItemCodeWithChars");
            chkItemCodeWithChars.Name = "chkItemCodeWithChars";
            chkItemCodeWithChars.UseVisualStyleBackColor = true;
            // 
            // chkShowJournals
            // 
            resources.ApplyResources(chkShowJournals, "chkShowJournals");
            chkShowJournals.Name = "chkShowJournals";
            chkShowJournals.UseVisualStyleBackColor = true;
            // 
            // chkShowAllJournals
            // 
            resources.ApplyResources(chkShowAllJournals, "chkShowAllJournals");
            chkShowAllJournals.Name = "chkShowAllJournals";
            chkShowAllJournals.UseVisualStyleBackColor = true;
            // 
            // chkCloseInvoiceByEscape
            // 
            resources.ApplyResources(chkCloseInvoiceByEscape, "chkCloseInvoiceByEscape");
            chkCloseInvoiceByEscape.Name = "chkCloseInvoiceByEscape";
            chkCloseInvoiceByEscape.UseVisualStyleBackColor = true;
            // 
            // chkCloseVoucherByEscape
            // 
            resources.ApplyResources(chkCloseVoucherByEscape, "chkCloseVoucherByEscape");
            chkCloseVoucherByEscape.Name = "chkCloseVoucherByEscape";
            chkCloseVoucherByEscape.UseVisualStyleBackColor = true;
            // 
            // chkCloseAfterAccountChoose
            // 
            resources.ApplyResources(chkCloseAfterAccountChoose, "chkCloseAfterAccountChoose");
            chkCloseAfterAccountChoose.Name = "chkCloseAfterAccountChoose";
            chkCloseAfterAccountChoose.UseVisualStyleBackColor = true;
            // 
            // chkUseEnglish
            // 
            resources.ApplyResources(chkUseEnglish, "chkUseEnglish");
            chkUseEnglish.Name = "chkUseEnglish";
            chkUseEnglish.UseVisualStyleBackColor = true;
            // 
            // chkCloseAfterItemChoose
            // 
            resources.ApplyResources(chkCloseAfterItemChoose, "chkCloseAfterItemChoose");
            chkCloseAfterItemChoose.Name = "chkCloseAfterItemChoose";
            chkCloseAfterItemChoose.UseVisualStyleBackColor = true;
            // 
            // chkVoucherDateFromInvoice
            // 
            resources.ApplyResources(chkVoucherDateFromInvoice, "chkVoucherDateFromInvoice");
            chkVoucherDateFromInvoice.Name = "chkVoucherDateFromInvoice";
            chkVoucherDateFromInvoice.UseVisualStyleBackColor = true;
            // 
            // chkBigData
            // 
            resources.ApplyResources(chkBigData, "chkBigData");
            chkBigData.Name = "chkBigData";
            chkBigData.UseVisualStyleBackColor = true;
            // 
            // chkStartUpView
            // 
            resources.ApplyResources(chkStartUpView, "chkStartUpView");
            chkStartUpView.Name = "chkStartUpView";
            chkStartUpView.UseVisualStyleBackColor = true;
            // 
            // chkShowAppointments
            // 
            resources.ApplyResources(chkShowAppointments, "chkShowAppointments");
            chkShowAppointments.Name = "chkShowAppointments";
            chkShowAppointments.UseVisualStyleBackColor = true;
            // 
            // chkShowAbout
            // 
            resources.ApplyResources(chkShowAbout, "chkShowAbout");
            chkShowAbout.Name = "chkShowAbout";
            chkShowAbout.UseVisualStyleBackColor = true;
            // 
            // chkShowExit
            // 
            resources.ApplyResources(chkShowExit, "chkShowExit");
            chkShowExit.Name = "chkShowExit";
            chkShowExit.UseVisualStyleBackColor = true;
            // 
            // chkCostEditable
            // 
            resources.ApplyResources(chkCostEditable, "chkCostEditable");
            chkCostEditable.Name = "chkCostEditable";
            chkCostEditable.UseVisualStyleBackColor = true;
            // 
            // btnMainAccounts
            // 
            resources.ApplyResources(btnMainAccounts, "btnMainAccounts");
            btnMainAccounts.Name = "btnMainAccounts";
            btnMainAccounts.UseVisualStyleBackColor = true;
            btnMainAccounts.Click += BtnMainAccounts_Click;
            // 
            // chkAllowMultiYears
            // 
            resources.ApplyResources(chkAllowMultiYears, "chkAllowMultiYears");
            chkAllowMultiYears.Name = "chkAllowMultiYears";
            chkAllowMultiYears.UseVisualStyleBackColor = true;
            // 
            // chkAllowMultiYearsEdit
            // 
            resources.ApplyResources(chkAllowMultiYearsEdit, "chkAllowMultiYearsEdit");
            chkAllowMultiYearsEdit.Name = "chkAllowMultiYearsEdit";
            chkAllowMultiYearsEdit.UseVisualStyleBackColor = true;
            // 
            // chkAllowMultiYearsDelete
            // 
            resources.ApplyResources(chkAllowMultiYearsDelete, "chkAllowMultiYearsDelete");
            chkAllowMultiYearsDelete.Name = "chkAllowMultiYearsDelete";
            chkAllowMultiYearsDelete.UseVisualStyleBackColor = true;
            // 
            // btnAllLower
            // 
            resources.ApplyResources(btnAllLower, "btnAllLower");
            btnAllLower.BackColor = Color.White;
            btnAllLower.ForeColor = Color.Blue;
            btnAllLower.Name = "btnAllLower";
            btnAllLower.UseVisualStyleBackColor = false;
            btnAllLower.Click += btnSetAllLower_Click;
            // 
            // chkAccountsCapital
            // 
            resources.ApplyResources(chkAccountsCapital, "chkAccountsCapital");
            chkAccountsCapital.ForeColor = Color.Blue;
            chkAccountsCapital.Name = "chkAccountsCapital";
            chkAccountsCapital.UseVisualStyleBackColor = true;
            // 
            // btnFirstCapital
            // 
            resources.ApplyResources(btnFirstCapital, "btnFirstCapital");
            btnFirstCapital.BackColor = Color.White;
            btnFirstCapital.ForeColor = Color.Blue;
            btnFirstCapital.Name = "btnFirstCapital";
            btnFirstCapital.UseVisualStyleBackColor = false;
            btnFirstCapital.Click += btnFirstCapital_Click;
            // 
            // chkCategoriesCapital
            // 
            resources.ApplyResources(chkCategoriesCapital, "chkCategoriesCapital");
            chkCategoriesCapital.ForeColor = Color.Blue;
            chkCategoriesCapital.Name = "chkCategoriesCapital";
            chkCategoriesCapital.UseVisualStyleBackColor = true;
            // 
            // chkStockCapital
            // 
            resources.ApplyResources(chkStockCapital, "chkStockCapital");
            chkStockCapital.ForeColor = Color.Blue;
            chkStockCapital.Name = "chkStockCapital";
            chkStockCapital.UseVisualStyleBackColor = true;
            // 
            // btnAllCapital
            // 
            resources.ApplyResources(btnAllCapital, "btnAllCapital");
            btnAllCapital.BackColor = Color.White;
            btnAllCapital.ForeColor = Color.Blue;
            btnAllCapital.Name = "btnAllCapital";
            btnAllCapital.UseVisualStyleBackColor = false;
            btnAllCapital.Click += btnAllCapital_Click;
            // 
            // lblNumberDigit
            // 
            resources.ApplyResources(lblNumberDigit, "lblNumberDigit");
            lblNumberDigit.Name = "lblNumberDigit";
            // 
            // numNumberDigits
            // 
            resources.ApplyResources(numNumberDigits, "numNumberDigits");
            numNumberDigits.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numNumberDigits.Name = "numNumberDigits";
            // 
            // lblCurrencyDigit
            // 
            resources.ApplyResources(lblCurrencyDigit, "lblCurrencyDigit");
            lblCurrencyDigit.Name = "lblCurrencyDigit";
            // 
            // numCurrencyDigits
            // 
            resources.ApplyResources(numCurrencyDigits, "numCurrencyDigits");
            numCurrencyDigits.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numCurrencyDigits.Name = "numCurrencyDigits";
            // 
            // lblCurrFormat
            // 
            resources.ApplyResources(lblCurrFormat, "lblCurrFormat");
            lblCurrFormat.Name = "lblCurrFormat";
            // 
            // radLeft
            // 
            resources.ApplyResources(radLeft, "radLeft");
            radLeft.Name = "radLeft";
            radLeft.UseVisualStyleBackColor = true;
            radLeft.CheckedChanged += radCurLeftRight_CheckedChanged;
            // 
            // radRight
            // 
            resources.ApplyResources(radRight, "radRight");
            radRight.Name = "radRight";
            radRight.UseVisualStyleBackColor = true;
            radRight.CheckedChanged += radCurLeftRight_CheckedChanged;
            // 
            // txtCurrency
            // 
            resources.ApplyResources(txtCurrency, "txtCurrency");
            txtCurrency.BeforeTouchSize = new Size(168, 19);
            txtCurrency.CalculatorButton.BackColor = SystemColors.ControlLight;
            txtCurrency.CalculatorButton.ButtonType = ButtonTypes.Calculator;
            txtCurrency.CalculatorButton.Image = (Image)resources.GetObject("txtCurrency.CalculatorButton.Image");
            txtCurrency.CalculatorButton.ImeMode = (ImeMode)resources.GetObject("txtCurrency.CalculatorButton.ImeMode");
            txtCurrency.CalculatorButton.Name = "";
            txtCurrency.CalculatorButton.PreferredWidth = 24;
            txtCurrency.CalculatorButton.TabIndex = (int)resources.GetObject("txtCurrency.CalculatorButton.TabIndex");
            txtCurrency.CalculatorButton.ThemeName = "WindowsXP";
            txtCurrency.Name = "txtCurrency";
            txtCurrency.SelectionLength = 9;
            txtCurrency.ShowCalculator = false;
            // 
            // txtCurrency.TextBox
            // 
            txtCurrency.TextBox.BeforeTouchSize = new Size(168, 18);
            txtCurrency.TextBox.BorderStyle = BorderStyle.None;
            txtCurrency.TextBox.DecimalValue = new decimal(new int[] { 150000, 0, 0, 131072 });
            txtCurrency.TextBox.Location = (Point)resources.GetObject("txtCurrency.TextBox.Location");
            txtCurrency.TextBox.Margin = (Padding)resources.GetObject("txtCurrency.TextBox.Margin");
            txtCurrency.TextBox.Name = "";
            txtCurrency.TextBox.ReadOnly = true;
            txtCurrency.TextBox.Size = (Size)resources.GetObject("txtCurrency.TextBox.Size");
            txtCurrency.TextBox.TabIndex = (int)resources.GetObject("txtCurrency.TextBox.TabIndex");
            txtCurrency.TextBox.Text = resources.GetString("txtCurrency.TextBox.Text");
            txtCurrency.TextBox.TextAlign = (HorizontalAlignment)resources.GetObject("txtCurrency.TextBox.TextAlign");
            // 
            // lblMinTreatMin
            // 
            resources.ApplyResources(lblMinTreatMin, "lblMinTreatMin");
            lblMinTreatMin.Name = "lblMinTreatMin";
            // 
            // txtMinTreatMin
            // 
            resources.ApplyResources(txtMinTreatMin, "txtMinTreatMin");
            txtMinTreatMin.BeforeTouchSize = new Size(168, 18);
            txtMinTreatMin.IntegerValue = 5L;
            txtMinTreatMin.MaxValue = 1000L;
            txtMinTreatMin.MinValue = 0L;
            txtMinTreatMin.Name = "txtMinTreatMin";
            // 
            // txtStockPath
            // 
            resources.ApplyResources(txtStockPath, "txtStockPath");
            txtStockPath.Name = "txtStockPath";
            // 
            // txtClientPath
            // 
            resources.ApplyResources(txtClientPath, "txtClientPath");
            txtClientPath.Name = "txtClientPath";
            // 
            // txtBackUpPath
            // 
            resources.ApplyResources(txtBackUpPath, "txtBackUpPath");
            txtBackUpPath.Name = "txtBackUpPath";
            // 
            // btnStockPath
            // 
            resources.ApplyResources(btnStockPath, "btnStockPath");
            btnStockPath.Name = "btnStockPath";
            btnStockPath.UseVisualStyleBackColor = true;
            btnStockPath.Click += BtnStockPath_Click;
            // 
            // btnClientPath
            // 
            resources.ApplyResources(btnClientPath, "btnClientPath");
            btnClientPath.Name = "btnClientPath";
            btnClientPath.UseVisualStyleBackColor = true;
            btnClientPath.Click += BtnClientPath_Click;
            // 
            // btnBackUpPath
            // 
            resources.ApplyResources(btnBackUpPath, "btnBackUpPath");
            btnBackUpPath.Name = "btnBackUpPath";
            btnBackUpPath.UseVisualStyleBackColor = true;
            btnBackUpPath.Click += BtnBackUpPath_Click;
            // 
            // lblStartTime
            // 
            resources.ApplyResources(lblStartTime, "lblStartTime");
            lblStartTime.Name = "lblStartTime";
            // 
            // txtStartTime
            // 
            resources.ApplyResources(txtStartTime, "txtStartTime");
            txtStartTime.BeforeTouchSize = new Size(168, 18);
            txtStartTime.IntegerValue = 8L;
            txtStartTime.MaxValue = 24L;
            txtStartTime.MinValue = 0L;
            txtStartTime.Name = "txtStartTime";
            // 
            // lblEndTime
            // 
            resources.ApplyResources(lblEndTime, "lblEndTime");
            lblEndTime.Name = "lblEndTime";
            // 
            // txtEndTime
            // 
            resources.ApplyResources(txtEndTime, "txtEndTime");
            txtEndTime.BeforeTouchSize = new Size(168, 18);
            txtEndTime.IntegerValue = 20L;
            txtEndTime.MaxValue = 24L;
            txtEndTime.MinValue = 0L;
            txtEndTime.Name = "txtEndTime";
            // 
            // chkScheduleDeactivateFromInv
            // 
            resources.ApplyResources(chkScheduleDeactivateFromInv, "chkScheduleDeactivateFromInv");
            chkScheduleDeactivateFromInv.Name = "chkScheduleDeactivateFromInv";
            chkScheduleDeactivateFromInv.UseVisualStyleBackColor = true;
            // 
            // chkSchedulePaidFromInv
            // 
            resources.ApplyResources(chkSchedulePaidFromInv, "chkSchedulePaidFromInv");
            chkSchedulePaidFromInv.Name = "chkSchedulePaidFromInv";
            chkSchedulePaidFromInv.UseVisualStyleBackColor = true;
            // 
            // chkPayDeactivatedSchedule
            // 
            resources.ApplyResources(chkPayDeactivatedSchedule, "chkPayDeactivatedSchedule");
            chkPayDeactivatedSchedule.Name = "chkPayDeactivatedSchedule";
            chkPayDeactivatedSchedule.UseVisualStyleBackColor = true;
            // 
            // chkHideSunday
            // 
            resources.ApplyResources(chkHideSunday, "chkHideSunday");
            chkHideSunday.Name = "chkHideSunday";
            chkHideSunday.UseVisualStyleBackColor = true;
            // 
            // txtScheduleFont
            // 
            resources.ApplyResources(txtScheduleFont, "txtScheduleFont");
            txtScheduleFont.Name = "txtScheduleFont";
            txtScheduleFont.ReadOnly = true;
            // 
            // btnScheduleFont
            // 
            resources.ApplyResources(btnScheduleFont, "btnScheduleFont");
            btnScheduleFont.BackColor = Color.White;
            btnScheduleFont.ForeColor = Color.Red;
            btnScheduleFont.Name = "btnScheduleFont";
            btnScheduleFont.UseVisualStyleBackColor = false;
            btnScheduleFont.Click += btnScheduleFont_Click;
            // 
            // chkUse24HoursStyle
            // 
            resources.ApplyResources(chkUse24HoursStyle, "chkUse24HoursStyle");
            chkUse24HoursStyle.Name = "chkUse24HoursStyle";
            chkUse24HoursStyle.UseVisualStyleBackColor = true;
            // 
            // tblBottom
            // 
            tblBottom.BackColor = Color.LightGray;
            resources.ApplyResources(tblBottom, "tblBottom");
            tblBottom.Controls.Add(btnClose, 0, 0);
            tblBottom.Controls.Add(btnSave, 1, 0);
            tblBottom.Name = "tblBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.BackColor = Color.White;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ForeColor = Color.Red;
            btnClose.Image = Resources.cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.BackColor = Color.White;
            btnSave.ForeColor = Color.Green;
            btnSave.Image = Resources.img_Ok;
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // grpSchedule
            // 
            grpSchedule.BackColor = Color.Transparent;
            grpSchedule.Controls.Add(tblSchedule);
            resources.ApplyResources(grpSchedule, "grpSchedule");
            grpSchedule.Name = "grpSchedule";
            grpSchedule.TabStop = false;
            // 
            // tblSchedule
            // 
            resources.ApplyResources(tblSchedule, "tblSchedule");
            tblSchedule.Controls.Add(btnScheduleFont, 0, 0);
            tblSchedule.Controls.Add(txtScheduleFont, 1, 0);
            tblSchedule.Controls.Add(lblMinTreatMin, 0, 1);
            tblSchedule.Controls.Add(lblReminderAcc, 0, 7);
            tblSchedule.Controls.Add(txtMinTreatMin, 1, 1);
            tblSchedule.Controls.Add(lblStartTime, 0, 2);
            tblSchedule.Controls.Add(txtStartTime, 1, 2);
            tblSchedule.Controls.Add(lblEndTime, 0, 3);
            tblSchedule.Controls.Add(txtEndTime, 1, 3);
            tblSchedule.Controls.Add(chkScheduleDeactivateFromInv, 0, 4);
            tblSchedule.Controls.Add(chkSchedulePaidFromInv, 1, 4);
            tblSchedule.Controls.Add(chkPayDeactivatedSchedule, 0, 5);
            tblSchedule.Controls.Add(chkHideSunday, 1, 5);
            tblSchedule.Controls.Add(chkUse24HoursStyle, 0, 6);
            tblSchedule.Controls.Add(lblReminderItem, 0, 8);
            tblSchedule.Controls.Add(txtReminderItem, 1, 8);
            tblSchedule.Controls.Add(txtReminderAcc, 1, 7);
            tblSchedule.Name = "tblSchedule";
            // 
            // lblReminderAcc
            // 
            resources.ApplyResources(lblReminderAcc, "lblReminderAcc");
            lblReminderAcc.Name = "lblReminderAcc";
            // 
            // lblReminderItem
            // 
            resources.ApplyResources(lblReminderItem, "lblReminderItem");
            lblReminderItem.Name = "lblReminderItem";
            // 
            // txtReminderItem
            // 
            resources.ApplyResources(txtReminderItem, "txtReminderItem");
            txtReminderItem.BeforeTouchSize = new Size(168, 18);
            txtReminderItem.Name = "txtReminderItem";
            // 
            // txtReminderAcc
            // 
            resources.ApplyResources(txtReminderAcc, "txtReminderAcc");
            txtReminderAcc.BeforeTouchSize = new Size(168, 18);
            txtReminderAcc.Name = "txtReminderAcc";
            txtReminderAcc.KeyPress += txtReminderAcc_KeyPress;
            // 
            // grpPaths
            // 
            grpPaths.BackColor = Color.Transparent;
            grpPaths.Controls.Add(tblPaths);
            resources.ApplyResources(grpPaths, "grpPaths");
            grpPaths.Name = "grpPaths";
            grpPaths.TabStop = false;
            // 
            // tblPaths
            // 
            resources.ApplyResources(tblPaths, "tblPaths");
            tblPaths.Controls.Add(btnStockPath, 0, 0);
            tblPaths.Controls.Add(txtStockPath, 1, 0);
            tblPaths.Controls.Add(btnClientPath, 0, 1);
            tblPaths.Controls.Add(txtClientPath, 1, 1);
            tblPaths.Controls.Add(btnBackUpPath, 0, 2);
            tblPaths.Controls.Add(txtBackUpPath, 1, 2);
            tblPaths.Controls.Add(btnReportPath, 0, 3);
            tblPaths.Controls.Add(txtReportsPath, 1, 3);
            tblPaths.Name = "tblPaths";
            // 
            // btnReportPath
            // 
            resources.ApplyResources(btnReportPath, "btnReportPath");
            btnReportPath.Name = "btnReportPath";
            btnReportPath.UseVisualStyleBackColor = true;
            btnReportPath.Click += btnReportPath_Click;
            // 
            // txtReportsPath
            // 
            resources.ApplyResources(txtReportsPath, "txtReportsPath");
            txtReportsPath.Name = "txtReportsPath";
            // 
            // grpNumbers
            // 
            grpNumbers.BackColor = Color.Transparent;
            grpNumbers.Controls.Add(tblNumbers);
            resources.ApplyResources(grpNumbers, "grpNumbers");
            grpNumbers.Name = "grpNumbers";
            grpNumbers.TabStop = false;
            // 
            // tblNumbers
            // 
            resources.ApplyResources(tblNumbers, "tblNumbers");
            tblNumbers.Controls.Add(radRight, 1, 3);
            tblNumbers.Controls.Add(radLeft, 0, 3);
            tblNumbers.Controls.Add(numCurrencyDigits, 1, 1);
            tblNumbers.Controls.Add(lblCurrencyDigit, 0, 1);
            tblNumbers.Controls.Add(lblNumberDigit, 0, 0);
            tblNumbers.Controls.Add(numNumberDigits, 1, 0);
            tblNumbers.Controls.Add(lblCurrFormat, 0, 2);
            tblNumbers.Controls.Add(txtCurrency, 1, 2);
            tblNumbers.Name = "tblNumbers";
            // 
            // grpLetterCase
            // 
            grpLetterCase.BackColor = Color.Transparent;
            grpLetterCase.Controls.Add(tblLetterCase);
            resources.ApplyResources(grpLetterCase, "grpLetterCase");
            grpLetterCase.Name = "grpLetterCase";
            grpLetterCase.TabStop = false;
            // 
            // tblLetterCase
            // 
            resources.ApplyResources(tblLetterCase, "tblLetterCase");
            tblLetterCase.Controls.Add(btnAllLower, 1, 2);
            tblLetterCase.Controls.Add(chkAccountsCapital, 0, 0);
            tblLetterCase.Controls.Add(btnAllCapital, 1, 1);
            tblLetterCase.Controls.Add(btnFirstCapital, 1, 0);
            tblLetterCase.Controls.Add(chkCategoriesCapital, 0, 1);
            tblLetterCase.Controls.Add(chkStockCapital, 0, 2);
            tblLetterCase.Name = "tblLetterCase";
            // 
            // grpGeneral
            // 
            grpGeneral.BackColor = Color.Transparent;
            grpGeneral.Controls.Add(tblOthers);
            resources.ApplyResources(grpGeneral, "grpGeneral");
            grpGeneral.Name = "grpGeneral";
            grpGeneral.TabStop = false;
            // 
            // chkShowBirthdays
            // 
            resources.ApplyResources(chkShowBirthdays, "chkShowBirthdays");
            chkShowBirthdays.Name = "chkShowBirthdays";
            chkShowBirthdays.UseVisualStyleBackColor = true;
            // 
            // FrmSetting
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpSchedule);
            Controls.Add(grpGeneral);
            Controls.Add(grpNumbers);
            Controls.Add(grpLetterCase);
            Controls.Add(grpPaths);
            Controls.Add(tblBottom);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSetting";
            Load += frmSetting_Load;
            KeyDown += frmSetting_KeyDown;
            tblOthers.ResumeLayout(false);
            tblOthers.PerformLayout();
            ((ISupportInitialize)numNumberDigits).EndInit();
            ((ISupportInitialize)numCurrencyDigits).EndInit();
            ((ISupportInitialize)txtCurrency.TextBox).EndInit();
            ((ISupportInitialize)txtCurrency).EndInit();
            ((ISupportInitialize)txtMinTreatMin).EndInit();
            ((ISupportInitialize)txtStartTime).EndInit();
            ((ISupportInitialize)txtEndTime).EndInit();
            tblBottom.ResumeLayout(false);
            grpSchedule.ResumeLayout(false);
            tblSchedule.ResumeLayout(false);
            tblSchedule.PerformLayout();
            ((ISupportInitialize)txtReminderItem).EndInit();
            ((ISupportInitialize)txtReminderAcc).EndInit();
            grpPaths.ResumeLayout(false);
            tblPaths.ResumeLayout(false);
            tblPaths.PerformLayout();
            grpNumbers.ResumeLayout(false);
            tblNumbers.ResumeLayout(false);
            tblNumbers.PerformLayout();
            grpLetterCase.ResumeLayout(false);
            tblLetterCase.ResumeLayout(false);
            tblLetterCase.PerformLayout();
            grpGeneral.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
