/*
 * Lets a user book a new appointment or edit an existing one: a client from an account chooser, a
 * service from an item chooser, start and end times, notes, four flags and a colour. The
 * constructor records the mode and loads all schedules into the context. Shown then either creates
 * and tracks a new row or finds the existing one in Local and fills the controls. The chooser
 * callbacks and the reminder box set _aid and _item alongside the read-only text boxes, and the
 * start picker's handlers keep the end after the start. BtnSave_Click checks required fields and
 * the time window, copies the controls onto the tracked entity and saves through the same context
 * before closing.
 */
using DalnoTec.Choose;
using DalnoTec.Data;
using DalnoTec.Tools;
using DalnoTec.Properties;
using Syncfusion.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalnoTec.Manage
{
    /// <summary>
    /// Booking form used both to insert and to update one schedule row; all edits go through _ctx
    /// and are written only by SaveChanges in BtnSave_Click.
    /// </summary>
    public class FrmManageSchedule : Office2010Form
    {
        /// <summary>
        /// Key looked up in Local by the update branch of Shown; the insert branch never reads it.
        /// </summary>
        private readonly int _scheduleId;
        /// <summary>
        /// Shown acts only on Insert and Update, and the branch taken decides whether SaveChanges
        /// inserts or updates.
        /// </summary>
        private readonly MyTypes.State _state;
        /// <summary>
        /// 0 means no client has been chosen.
        /// </summary>
        private int _aid;
        /// <summary>
        /// The chosen stock row. Its Item value becomes ServiceID and its Duration drives the end
        /// time; null means no service is chosen.
        /// </summary>
        private stock _item;
        /// <summary>
        /// Entity being edited, tracked by _ctx. It is assigned only in Shown, so saving relies on
        /// Shown having run first.
        /// </summary>
        private schedule _schedule;
        /// <summary>
        /// One context lives as long as the form. The preload, the reminder stock lookup and the
        /// save share it, so the entity found or added in Shown is the one SaveChanges writes.
        /// </summary>
        private readonly Entities _ctx = new Entities();
        /// <summary>
        /// Read only in the update branch of Shown.
        /// </summary>
        private readonly bool _isMove;

        private TableLayoutPanel tblMain;
        private Label lblNotes;
        private Label lblStart;
        private Label lblEnd;
        private Button btnClose;
        private Button btnSave;
        /// <summary>
        /// Marks invalid fields on a failed save; each save attempt clears the old marks first.
        /// </summary>
        private ErrorProvider errorProvider1;
        private CheckBox chkActive;
        private Label lblClient;
        private TextBox txtClient;
        private Label lblService;
        private TextBox txtService;
        private RichTextBox rtxNotes;
        /// <summary>
        /// SelectedColor is the value saved; BackColor only paints the button face.
        /// </summary>
        private ColorPickerButton btnColor;
        private Button btnRefreshDate;
        /// <summary>
        /// Public, so code outside the form can set the times before it is shown; Shown leaves them
        /// as set when _isMove is true.
        /// </summary>
        public DateTimePicker dteStart;
        public DateTimePicker dteEnd;
        private CheckBox chkPaid;
        private BannerTextProvider bannerTextProvider1;
        private CheckBox chkReminder;
        private TableLayoutPanel tblCheck;
        private CheckBox chkCanceled;
        /// <summary>
        /// Owns the error and banner providers, which Dispose releases.
        /// </summary>
        private IContainer components = null;

        #region Controls Methods

        /// <summary>
        /// scheduleId defaults to 0 and isMove to false, the values an insert needs.
        /// </summary>
        public FrmManageSchedule(MyTypes.State state, int scheduleId = 0, bool isMove = false)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            _state = state;
            _scheduleId = scheduleId;
            _isMove = isMove;
            // Loads every schedule into the Local view, because the Shown handler looks up the
            // record in Local and not in the database.
            _ctx.schedules.Load();
        }

        /// <summary>
        /// Only the face changes here; the colour is written to the entity when saving.
        /// </summary>
        private void BtnColor_ColorSelected(object sender, EventArgs e)
        {
            btnColor.BackColor = btnColor.SelectedColor;
        }

        /// <summary>
        /// Unlike the service chooser callback, a duration of zero or less is used as it stands.
        /// For example, a 30-minute service with a start at 09:00 gives 09:30, and with no service
        /// and a minimum of 15 the end becomes 09:15.
        /// </summary>
        private void BtnRefreshDate_Click(object sender, EventArgs e)
        {
            // A chosen service's duration replaces the minimum.
            int time = MyInformation.SettingsOptions.ScheduleMinDuration;
            if (_item != null)
                time = _item.Duration;
            dteEnd.Value = dteStart.Value.AddMinutes(time);
        }

        /// <summary>
        /// Time checks run in a fixed order and stop at the first failure, so only one time error
        /// shows at a time. Any exception leaves the form open with the entered values.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();
                bool missingRequired = false;
                if (string.IsNullOrEmpty(txtClient.Text))
                {
                    errorProvider1.SetError(txtClient, Resources.msg_Required);
                    missingRequired = true;
                }
                // The text and the id are both required, and either one missing flags the client
                // box.
                if (_aid == 0)
                {
                    errorProvider1.SetError(txtClient, Resources.msg_Required);
                    missingRequired = true;
                }
                if (string.IsNullOrEmpty(txtService.Text))
                {
                    errorProvider1.SetError(txtService, Resources.msg_Required);
                    missingRequired = true;
                }
                if (_item == null)
                {
                    errorProvider1.SetError(txtService, Resources.msg_Required);
                    missingRequired = true;
                }
                // All missing required fields are marked before anything returns.
                if (missingRequired)
                    return;


                var start = dteStart.Value;
                var end = dteEnd.Value;

                // Full dates and times are compared first. The minimum duration is then checked
                // in whole minutes.
                if(start > end)
                {
                    errorProvider1.SetError(dteEnd, "End time should be greater than Start time");
                    return;
                }
                errorProvider1.SetError(dteEnd, "");
                // Both times are cut to whole minutes before subtracting, so seconds are ignored.
                // A start of 10:00:59 and an end of 10:15:00 count as 15 minutes, though only 14
                // minutes and 1 second pass.
                long minutes = end.Ticks / TimeSpan.TicksPerMinute - start.Ticks / TimeSpan.TicksPerMinute;
                if (minutes < MyInformation.SettingsOptions.ScheduleMinDuration)
                {
                    errorProvider1.SetError(dteEnd, "Time difference should be at least " + string.Format("{0} minute", MyInformation.SettingsOptions.ScheduleMinDuration));
                    return;
                }
                // Only the hour is compared: with ScheduleStartTime 8, a start at 08:00 passes and
                // 07:59 fails.
                if (start.Hour < MyInformation.SettingsOptions.ScheduleStartTime)
                {
                    errorProvider1.SetError(dteStart, "Start time should be >= " + MyInformation.SettingsOptions.ScheduleStartTime.ToString());
                    return;
                }
                // The limits are whole hours. With ScheduleEndTime 18, an end of 18:45 passes and
                // 19:00 fails.
                if (end.Hour > MyInformation.SettingsOptions.ScheduleEndTime) 
                {
                    errorProvider1.SetError(dteEnd, "End time should be <= " + MyInformation.SettingsOptions.ScheduleEndTime.ToString());
                    return;
                }

                // Reaching here means _aid is nonzero and _item is not null.
                _schedule.AID = _aid;
                // Flags are stored as 1 or 0.
                _schedule.Active = chkActive.Checked ? 1 : 0;
                _schedule.Paid = chkPaid.Checked ? 1 : 0;
                _schedule.Reminder = chkReminder.Checked ? 1 : 0;
                _schedule.Canceled = chkCanceled.Checked ? 1 : 0;
                _schedule.EndTime = dteEnd.Value;
                _schedule.Notes = rtxNotes.Text;
                // Stores the stock row's Item value, the same field the reminder lookup matches.
                _schedule.ServiceID = _item.Item;
                _schedule.StartTime = dteStart.Value;
                // Cancelled is applied after reminder, so a booking that is both is saved
                // DarkBlue. Yellow is used only when no colour was picked.
                if (chkReminder.Checked) 
                    btnColor.SelectedColor = System.Drawing.Color.DarkRed;
                if (chkCanceled.Checked)
                    btnColor.SelectedColor = System.Drawing.Color.DarkBlue;
                if (btnColor.SelectedColor == System.Drawing.Color.Empty) 
                    btnColor.SelectedColor = System.Drawing.Color.Yellow;
                // The colour is kept as text; Shown turns it back with ColorFromString.
                _schedule.Color = MyFunctions.ColorToString(btnColor.SelectedColor);
                // Inserts or updates depending on whether Shown added the row or found it in
                // Local. The form closes only after the save succeeds.
                _ctx.SaveChanges();
                Close();
            }
            catch (DbEntityValidationException ex)
            {
                MyFormattedDbEntityValidationException exc =
                    new MyFormattedDbEntityValidationException(ex);

                // Now you have a human readable version of 
                // the DbEntityValidationException.
                MyInformation.Msg.ShowErrorMessage(exc.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown, and the form stays open.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Ctrl+S runs the same checks and save as the Save button.
        /// </summary>
        private void FrmManageSchedule_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Ctrl+S before the focused control does.
            if (e.Control && e.KeyCode == Keys.S)
                BtnSave_Click(sender, e);
        }

        /// <summary>
        /// Load runs before Shown, so the custom format is in place before Shown sets the values.
        /// </summary>
        private void FrmManageSchedule_Load(object sender, EventArgs e)
        {
            try
            {
                dteStart.Format = DateTimePickerFormat.Custom;
                dteEnd.Format = DateTimePickerFormat.Custom;
                // The pickers show a 12-hour clock with AM/PM. Validation reads Hour, which is on
                // a 24-hour clock.
                dteStart.CustomFormat = "dd.MM.yyyy hh:mm tt";
                dteEnd.CustomFormat = "dd.MM.yyyy hh:mm tt";
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void FrmManageSchedule_Shown(object sender, EventArgs e)
        {
            try
            {
                if (_state == MyTypes.State.Insert)
                {
                    // The end is taken from the picker's current start, whether that is the
                    // default or a value set by the caller.
                    dteEnd.Value = dteStart.Value.AddMinutes(MyInformation.SettingsOptions.ScheduleMinDuration);
                    // Date holds the moment the booking was created.
                    _schedule = new schedule
                    {
                        Date = DateTime.Now,
                        TranxNb = ""
                    };
                    // The new row is tracked from the moment the form is shown, so the SaveChanges
                    // call inserts it.
                    _ctx.schedules.Add(_schedule);
                    // New bookings keep the designer default (active, unpaid), and these boxes
                    // cannot change it.
                    chkActive.Enabled = false;
                    chkPaid.Enabled = false;
                }
                else if (_state == MyTypes.State.Update)
                {
                    // Searching Local needs no database query and depends on the Load call in the
                    // constructor.
                    _schedule = _ctx.schedules.Local
                        .FirstOrDefault(s => s.ID == _scheduleId);
                    // The record is missing from Local, so the form closes without filling any
                    // field.
                    if (_schedule == null) 
                        Close();
                    else 
                    {
                        // In a move, the caller has already set the public pickers to the new
                        // times, so the stored times are not copied over them.
                        if (!_isMove)
                        {
                            dteStart.Value = _schedule.StartTime;
                            dteEnd.Value = _schedule.EndTime;
                        }
                        rtxNotes.Text = _schedule.Notes;
                        chkActive.Checked = _schedule.Active == 1;
                        chkPaid.Checked = _schedule.Paid == 1;
                        // Setting these boxes fires chkReminder_CheckedChanged and
                        // chkCanceled_CheckedChanged, which overwrite the colour and the client
                        // and service fields. The stored colour, client and service are therefore
                        // loaded after them, and this order must stay.
                        chkReminder.Checked = _schedule.Reminder == 1;
                        chkCanceled.Checked = _schedule.Canceled == 1;
                        // Both properties are set so the button face shows the stored colour.
                        btnColor.BackColor = btnColor.SelectedColor = MyFunctions.ColorFromString(_schedule.Color);
                        // Name and description come through the entity's account and stock
                        // navigation properties.
                        txtClient.Text = _schedule.account.Name;
                        txtService.Text = _schedule.stock.Description;
                        // Setting _aid and _item here lets saving pass the required checks without
                        // choosing the client or service again.
                        _aid = _schedule.AID;
                        _item = _schedule.stock;
                    }
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// The client box is read-only, so clicking it is the only way to choose a client; the
        /// chooser runs modally and reports back through ChooseAccount.
        /// </summary>
        private void TxtClient_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var account = new FrmChooseAccount(MyTypes.State.Select, MyTypes.TypeAccount.Customer, 0, 0, true);
                account.ChooseAccount += (o, args) =>
                {
                    // A cancelled choice keeps the earlier client.
                    if (!args.Success) 
                        return;
                    txtClient.Text = args.Name;
                    _aid = args.Aid;
                };
                account.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// The handler is attached before ShowDialog, so the choice is applied while the chooser is
        /// still open.
        /// </summary>
        private void TxtService_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var choose = new FrmChooseItem(true, true);
                choose.ChooseStock += (o, args) =>
                {
                    if (!args.ItemChosenSuccess) 
                        return;
                    txtService.Text = args.Item.Description;
                    _item = args.Item;
                    // A service whose duration is zero or less falls back to the configured
                    // minimum. For example, with a minimum of 15 and a start at 10:00, the end
                    // becomes 10:15.
                    dteEnd.Value = dteStart.Value.AddMinutes(_item.Duration > 0 ? _item.Duration : MyInformation.SettingsOptions.ScheduleMinDuration);
                };
                choose.ShowDialog();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Fires on every change, including values set in code. For example, moving the start to
        /// 11:00 while the end is 10:30, with a minimum of 15, sets the end to 11:15.
        /// </summary>
        private void DteStart_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end after the start by pushing it to start plus the minimum duration. The
            // Leave handler repeats this check.
            if (dteEnd.Value <= dteStart.Value)
            {
                dteEnd.Value = dteStart.Value.AddMinutes(MyInformation.SettingsOptions.ScheduleMinDuration);
            }
        }

        /// <summary>
        /// Applies the same end adjustment when focus leaves the start picker.
        /// </summary>
        private void DteStart_Leave(object sender, EventArgs e)
        {
            if (dteEnd.Value <= dteStart.Value)
            {
                dteEnd.Value = dteStart.Value.AddMinutes(MyInformation.SettingsOptions.ScheduleMinDuration);
            }
        }

        // Quick prefilling of reminder followup
        private void chkReminder_CheckedChanged(object sender, EventArgs e)
        {
            // Checking fills the client and service from the reminder settings; unchecking resets
            // the colour to Yellow, dropping any colour picked before.
            btnColor.SelectedColor = chkReminder.Checked ? System.Drawing.Color.DarkRed : System.Drawing.Color.Yellow;
            if (chkReminder.Checked)
            {
                // The client box shows the reminder account number, not an account name.
                txtClient.Text = MyInformation.SettingsOptions.ReminderAccount.ToString();
                txtService.Text = MyInformation.SettingsOptions.ReminderItem;
                _aid = MyInformation.SettingsOptions.ReminderAccount;
                // If no stock row has this item code, _item stays null and saving reports the
                // service as required.
                _item = _ctx.stocks.FirstOrDefault(s => s.Item == MyInformation.SettingsOptions.ReminderItem);
                // The end uses the configured minimum, not the reminder item's duration.
                dteEnd.Value = dteStart.Value.AddMinutes(MyInformation.SettingsOptions.ScheduleMinDuration);
            }
            else 
            {
                // Unchecking clears the client and the service even if they were chosen by hand.
                txtClient.Text = "";
                txtService.Text = "";
                _aid = 0;
                _item = null;
            }
        }

        /// <summary>
        /// Unchecking sets Yellow, dropping any colour picked before.
        /// </summary>
        private void chkCanceled_CheckedChanged(object sender, EventArgs e)
        {
            btnColor.SelectedColor = chkCanceled.Checked ? System.Drawing.Color.DarkBlue : System.Drawing.Color.Yellow;
        }
        #endregion Controls Methods

        #region Designer

        /// <summary>
        /// Releases the providers held in components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid layout and attaches every handler used above. chkActive starts checked,
        /// which new bookings keep. dteEnd has no handler, so editing the end never moves the
        /// start. btnClose has no Click handler; its Cancel DialogResult closes the form when it is
        /// shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmManageSchedule));
            BannerTextInfo bannerTextInfo1 = new BannerTextInfo();
            BannerTextInfo bannerTextInfo2 = new BannerTextInfo();
            tblMain = new TableLayoutPanel();
            btnClose = new Button();
            btnSave = new Button();
            lblClient = new Label();
            txtClient = new TextBox();
            lblService = new Label();
            txtService = new TextBox();
            lblStart = new Label();
            lblEnd = new Label();
            dteStart = new DateTimePicker();
            dteEnd = new DateTimePicker();
            lblNotes = new Label();
            rtxNotes = new RichTextBox();
            btnColor = new ColorPickerButton();
            btnRefreshDate = new Button();
            tblCheck = new TableLayoutPanel();
            chkActive = new CheckBox();
            chkPaid = new CheckBox();
            chkReminder = new CheckBox();
            errorProvider1 = new ErrorProvider(components);
            bannerTextProvider1 = new BannerTextProvider(components);
            chkCanceled = new CheckBox();
            tblMain.SuspendLayout();
            tblCheck.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(tblMain, "tblMain");
            tblMain.Controls.Add(btnClose, 0, 5);
            tblMain.Controls.Add(btnSave, 3, 5);
            tblMain.Controls.Add(lblClient, 0, 0);
            tblMain.Controls.Add(txtClient, 1, 0);
            tblMain.Controls.Add(lblService, 0, 1);
            tblMain.Controls.Add(txtService, 1, 1);
            tblMain.Controls.Add(lblStart, 0, 2);
            tblMain.Controls.Add(lblEnd, 0, 3);
            tblMain.Controls.Add(dteStart, 1, 2);
            tblMain.Controls.Add(dteEnd, 1, 3);
            tblMain.Controls.Add(lblNotes, 3, 0);
            tblMain.Controls.Add(rtxNotes, 4, 0);
            tblMain.Controls.Add(btnColor, 4, 4);
            tblMain.Controls.Add(btnRefreshDate, 2, 1);
            tblMain.Controls.Add(tblCheck, 0, 4);
            tblMain.Name = "tblMain";
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.BackColor = Color.White;
            tblMain.SetColumnSpan(btnClose, 2);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ForeColor = Color.Red;
            btnClose.Image = Resources.img_Cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.BackColor = Color.White;
            tblMain.SetColumnSpan(btnSave, 2);
            btnSave.ForeColor = Color.Green;
            btnSave.Image = Resources.img_Ok;
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += BtnSave_Click;
            // 
            // lblClient
            // 
            resources.ApplyResources(lblClient, "lblClient");
            lblClient.Name = "lblClient";
            // 
            // txtClient
            // 
            resources.ApplyResources(txtClient, "txtClient");
            bannerTextInfo1.Font = new Font("Tahoma", 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bannerTextInfo1.Mode = BannerTextMode.EditMode;
            resources.ApplyResources(bannerTextInfo1, "bannerTextInfo1");
            bannerTextInfo1.Visible = true;
            bannerTextProvider1.SetBannerText(txtClient, bannerTextInfo1);
            txtClient.Name = "txtClient";
            txtClient.ReadOnly = true;
            txtClient.MouseClick += TxtClient_MouseClick;
            // 
            // lblService
            // 
            resources.ApplyResources(lblService, "lblService");
            lblService.Name = "lblService";
            // 
            // txtService
            // 
            resources.ApplyResources(txtService, "txtService");
            bannerTextInfo2.Font = new Font("Tahoma", 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bannerTextInfo2.Mode = BannerTextMode.EditMode;
            resources.ApplyResources(bannerTextInfo2, "bannerTextInfo2");
            bannerTextInfo2.Visible = true;
            bannerTextProvider1.SetBannerText(txtService, bannerTextInfo2);
            txtService.Name = "txtService";
            txtService.ReadOnly = true;
            txtService.MouseClick += TxtService_MouseClick;
            // 
            // lblStart
            // 
            resources.ApplyResources(lblStart, "lblStart");
            lblStart.Name = "lblStart";
            // 
            // lblEnd
            // 
            resources.ApplyResources(lblEnd, "lblEnd");
            lblEnd.Name = "lblEnd";
            // 
            // dteStart
            // 
            resources.ApplyResources(dteStart, "dteStart");
            dteStart.Format = DateTimePickerFormat.Custom;
            dteStart.Name = "dteStart";
            dteStart.ValueChanged += DteStart_ValueChanged;
            dteStart.Leave += DteStart_Leave;
            // 
            // dteEnd
            // 
            resources.ApplyResources(dteEnd, "dteEnd");
            dteEnd.Format = DateTimePickerFormat.Custom;
            dteEnd.Name = "dteEnd";
            // 
            // lblNotes
            // 
            resources.ApplyResources(lblNotes, "lblNotes");
            lblNotes.Name = "lblNotes";
            // 
            // rtxNotes
            // 
            resources.ApplyResources(rtxNotes, "rtxNotes");
            rtxNotes.Name = "rtxNotes";
            tblMain.SetRowSpan(rtxNotes, 4);
            // 
            // btnColor
            // 
            resources.ApplyResources(btnColor, "btnColor");
            btnColor.Appearance = ButtonAppearance.Office2016Colorful;
            btnColor.BeforeTouchSize = new Size(316, 39);
            btnColor.ColorGroups = ColorUIGroups.CustomColors;
            btnColor.Name = "btnColor";
            btnColor.ThemeName = "Office2016Colorful";
            btnColor.ColorSelected += BtnColor_ColorSelected;
            // 
            // btnRefreshDate
            // 
            resources.ApplyResources(btnRefreshDate, "btnRefreshDate");
            btnRefreshDate.Image = Resources.img_Refresh10;
            btnRefreshDate.Name = "btnRefreshDate";
            btnRefreshDate.UseVisualStyleBackColor = true;
            btnRefreshDate.Click += BtnRefreshDate_Click;
            // 
            // tblCheck
            // 
            resources.ApplyResources(tblCheck, "tblCheck");
            tblMain.SetColumnSpan(tblCheck, 4);
            tblCheck.Controls.Add(chkActive, 0, 0);
            tblCheck.Controls.Add(chkCanceled, 3, 0);
            tblCheck.Controls.Add(chkPaid, 1, 0);
            tblCheck.Controls.Add(chkReminder, 2, 0);
            tblCheck.Name = "tblCheck";
            // 
            // chkActive
            // 
            resources.ApplyResources(chkActive, "chkActive");
            chkActive.Checked = true;
            chkActive.CheckState = CheckState.Checked;
            chkActive.Name = "chkActive";
            chkActive.UseVisualStyleBackColor = true;
            // 
            // chkPaid
            // 
            resources.ApplyResources(chkPaid, "chkPaid");
            chkPaid.Name = "chkPaid";
            chkPaid.UseVisualStyleBackColor = true;
            // 
            // chkReminder
            // 
            resources.ApplyResources(chkReminder, "chkReminder");
            chkReminder.Name = "chkReminder";
            chkReminder.UseVisualStyleBackColor = true;
            chkReminder.CheckedChanged += chkReminder_CheckedChanged;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // chkCanceled
            // 
            resources.ApplyResources(chkCanceled, "chkCanceled");
            chkCanceled.Name = "chkCanceled";
            chkCanceled.UseVisualStyleBackColor = true;
            chkCanceled.CheckedChanged += chkCanceled_CheckedChanged;
            // 
            // FrmManageSchedule
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblMain);
            KeyPreview = true;
            Name = "FrmManageSchedule";
            Load += FrmManageSchedule_Load;
            Shown += FrmManageSchedule_Shown;
            KeyDown += FrmManageSchedule_KeyDown;
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            tblCheck.ResumeLayout(false);
            tblCheck.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion Designer
    }
}
