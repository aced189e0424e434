namespace DalnoTec.Uc
{
    partial class UcSchedule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSchedule));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnAvailable = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tblCount = new System.Windows.Forms.TableLayoutPanel();
            this.lblToday = new System.Windows.Forms.Label();
            this.lblCountActive = new System.Windows.Forms.Label();
            this.lblCActive = new System.Windows.Forms.Label();
            this.lblCPaid = new System.Windows.Forms.Label();
            this.lblCountToday = new System.Windows.Forms.Label();
            this.lblCountPaid = new System.Windows.Forms.Label();
            this.lblDateSelected = new System.Windows.Forms.Label();
            this.tblBody = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDay7 = new System.Windows.Forms.TabPage();
            this.dayView7 = new DalraZo.DayScheduleControl();
            this.tabDay1 = new System.Windows.Forms.TabPage();
            this.dayView1 = new DalraZo.DayScheduleControl();
            this.tabWeek = new System.Windows.Forms.TabPage();
            this.weekView1 = new DalraZo.WeekScheduleControl();
            this.tabMonth = new System.Windows.Forms.TabPage();
            this.monthView1 = new DalraZo.MonthScheduleControl();
            this.tblSide = new System.Windows.Forms.TableLayoutPanel();
            this.lblAppDetails = new System.Windows.Forms.Label();
            this.rtxAppDetails = new System.Windows.Forms.RichTextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSendReminder = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.calendar = new Syncfusion.WinForms.Input.SfCalendar();
            this.tblFilter = new System.Windows.Forms.TableLayoutPanel();
            this.radInactive = new System.Windows.Forms.RadioButton();
            this.lblInactive = new PeldaZo.OrientedTextLabel();
            this.lblAll = new PeldaZo.OrientedTextLabel();
            this.lblActive = new PeldaZo.OrientedTextLabel();
            this.radAll = new System.Windows.Forms.RadioButton();
            this.radActive = new System.Windows.Forms.RadioButton();
            this.radPaid = new System.Windows.Forms.RadioButton();
            this.lblPaid = new PeldaZo.OrientedTextLabel();
            this.radCancel = new System.Windows.Forms.RadioButton();
            this.radReminders = new System.Windows.Forms.RadioButton();
            this.lblCanceled = new PeldaZo.OrientedTextLabel();
            this.lblReminders = new PeldaZo.OrientedTextLabel();
            this.lblUnpaid = new PeldaZo.OrientedTextLabel();
            this.radUnpaid = new System.Windows.Forms.RadioButton();
            this.tblHeader.SuspendLayout();
            this.tblCount.SuspendLayout();
            this.tblBody.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDay7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayView7)).BeginInit();
            this.tabDay1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayView1)).BeginInit();
            this.tabWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekView1)).BeginInit();
            this.tabMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthView1)).BeginInit();
            this.tblSide.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.tblFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.ForeColor = System.Drawing.Color.Blue;
            this.btnAdd.Image = global::DalnoTec.Properties.Resources.img_Add24;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close24;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Image = global::DalnoTec.Properties.Resources.img_Print24;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // tblHeader
            // 
            resources.ApplyResources(this.tblHeader, "tblHeader");
            this.tblHeader.Controls.Add(this.btnAvailable, 2, 0);
            this.tblHeader.Controls.Add(this.btnClose, 9, 0);
            this.tblHeader.Controls.Add(this.btnRefresh, 0, 0);
            this.tblHeader.Controls.Add(this.btnPrint, 1, 0);
            this.tblHeader.Controls.Add(this.tblCount, 5, 0);
            this.tblHeader.Controls.Add(this.lblDateSelected, 3, 0);
            this.tblHeader.Name = "tblHeader";
            // 
            // btnAvailable
            // 
            resources.ApplyResources(this.btnAvailable, "btnAvailable");
            this.btnAvailable.BackColor = System.Drawing.Color.White;
            this.btnAvailable.Image = global::DalnoTec.Properties.Resources.search;
            this.btnAvailable.Name = "btnAvailable";
            this.btnAvailable.UseVisualStyleBackColor = false;
            this.btnAvailable.Click += new System.EventHandler(this.BtnAvailable_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.ForeColor = System.Drawing.Color.Blue;
            this.btnRefresh.Image = global::DalnoTec.Properties.Resources.img_Refresh24;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // tblCount
            // 
            resources.ApplyResources(this.tblCount, "tblCount");
            this.tblHeader.SetColumnSpan(this.tblCount, 4);
            this.tblCount.Controls.Add(this.lblToday, 0, 0);
            this.tblCount.Controls.Add(this.lblCountActive, 1, 1);
            this.tblCount.Controls.Add(this.lblCActive, 1, 0);
            this.tblCount.Controls.Add(this.lblCPaid, 2, 0);
            this.tblCount.Controls.Add(this.lblCountToday, 0, 1);
            this.tblCount.Controls.Add(this.lblCountPaid, 2, 1);
            this.tblCount.Name = "tblCount";
            // 
            // lblToday
            // 
            resources.ApplyResources(this.lblToday, "lblToday");
            this.lblToday.Name = "lblToday";
            // 
            // lblCountActive
            // 
            resources.ApplyResources(this.lblCountActive, "lblCountActive");
            this.lblCountActive.Name = "lblCountActive";
            // 
            // lblCActive
            // 
            resources.ApplyResources(this.lblCActive, "lblCActive");
            this.lblCActive.Name = "lblCActive";
            // 
            // lblCPaid
            // 
            resources.ApplyResources(this.lblCPaid, "lblCPaid");
            this.lblCPaid.Name = "lblCPaid";
            // 
            // lblCountToday
            // 
            resources.ApplyResources(this.lblCountToday, "lblCountToday");
            this.lblCountToday.Name = "lblCountToday";
            // 
            // lblCountPaid
            // 
            resources.ApplyResources(this.lblCountPaid, "lblCountPaid");
            this.lblCountPaid.Name = "lblCountPaid";
            // 
            // lblDateSelected
            // 
            resources.ApplyResources(this.lblDateSelected, "lblDateSelected");
            this.tblHeader.SetColumnSpan(this.lblDateSelected, 2);
            this.lblDateSelected.Name = "lblDateSelected";
            // 
            // tblBody
            // 
            resources.ApplyResources(this.tblBody, "tblBody");
            this.tblBody.Controls.Add(this.tabControl1, 1, 0);
            this.tblBody.Controls.Add(this.tblSide, 0, 0);
            this.tblBody.Controls.Add(this.tblFilter, 2, 0);
            this.tblBody.Name = "tblBody";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabDay7);
            this.tabControl1.Controls.Add(this.tabDay1);
            this.tabControl1.Controls.Add(this.tabWeek);
            this.tabControl1.Controls.Add(this.tabMonth);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabDay7
            // 
            this.tabDay7.Controls.Add(this.dayView7);
            resources.ApplyResources(this.tabDay7, "tabDay7");
            this.tabDay7.Name = "tabDay7";
            this.tabDay7.UseVisualStyleBackColor = true;
            // 
            // dayView7
            // 
            this.dayView7.Date = new System.DateTime(((long)(0)));
            resources.ApplyResources(this.dayView7, "dayView7");
            this.dayView7.Name = "dayView7";
            this.dayView7.RenderWorkingHoursOnly = true;
            this.dayView7.SingleDay = false;
            this.dayView7.WorkEndHour = 22;
            this.dayView7.WorkStartHour = 8;
            // 
            // tabDay1
            // 
            this.tabDay1.Controls.Add(this.dayView1);
            resources.ApplyResources(this.tabDay1, "tabDay1");
            this.tabDay1.Name = "tabDay1";
            this.tabDay1.UseVisualStyleBackColor = true;
            // 
            // dayView1
            // 
            this.dayView1.Date = new System.DateTime(((long)(0)));
            resources.ApplyResources(this.dayView1, "dayView1");
            this.dayView1.Name = "dayView1";
            this.dayView1.RenderWorkingHoursOnly = true;
            this.dayView1.SingleDay = true;
            this.dayView1.WorkEndHour = 17;
            this.dayView1.WorkStartHour = 9;
            // 
            // tabWeek
            // 
            this.tabWeek.Controls.Add(this.weekView1);
            resources.ApplyResources(this.tabWeek, "tabWeek");
            this.tabWeek.Name = "tabWeek";
            this.tabWeek.UseVisualStyleBackColor = true;
            // 
            // weekView1
            // 
            this.weekView1.Date = new System.DateTime(2010, 10, 25, 19, 4, 39, 0);
            resources.ApplyResources(this.weekView1, "weekView1");
            this.weekView1.Name = "weekView1";
            // 
            // tabMonth
            // 
            this.tabMonth.Controls.Add(this.monthView1);
            resources.ApplyResources(this.tabMonth, "tabMonth");
            this.tabMonth.Name = "tabMonth";
            this.tabMonth.UseVisualStyleBackColor = true;
            // 
            // monthView1
            // 
            this.monthView1.Date = new System.DateTime(2010, 11, 4, 17, 49, 16, 315);
            resources.ApplyResources(this.monthView1, "monthView1");
            this.monthView1.Name = "monthView1";
            // 
            // tblSide
            // 
            resources.ApplyResources(this.tblSide, "tblSide");
            this.tblSide.Controls.Add(this.lblAppDetails, 0, 1);
            this.tblSide.Controls.Add(this.rtxAppDetails, 0, 2);
            this.tblSide.Controls.Add(this.btnAdd, 0, 3);
            this.tblSide.Controls.Add(this.btnDelete, 0, 5);
            this.tblSide.Controls.Add(this.btnEdit, 0, 4);
            this.tblSide.Controls.Add(this.btnSendReminder, 0, 7);
            this.tblSide.Controls.Add(this.btnPay, 0, 6);
            this.tblSide.Controls.Add(this.pnlCalendar, 0, 0);
            this.tblSide.Name = "tblSide";
            // 
            // lblAppDetails
            // 
            resources.ApplyResources(this.lblAppDetails, "lblAppDetails");
            this.lblAppDetails.Name = "lblAppDetails";
            // 
            // rtxAppDetails
            // 
            resources.ApplyResources(this.rtxAppDetails, "rtxAppDetails");
            this.rtxAppDetails.Name = "rtxAppDetails";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackColor = System.Drawing.Color.White;
            this.btnEdit.ForeColor = System.Drawing.Color.Olive;
            this.btnEdit.Image = global::DalnoTec.Properties.Resources.img_Edit24;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnSendReminder
            // 
            resources.ApplyResources(this.btnSendReminder, "btnSendReminder");
            this.btnSendReminder.BackColor = System.Drawing.Color.White;
            this.btnSendReminder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSendReminder.Image = global::DalnoTec.Properties.Resources.img_Bell24;
            this.btnSendReminder.Name = "btnSendReminder";
            this.btnSendReminder.UseVisualStyleBackColor = false;
            this.btnSendReminder.Click += new System.EventHandler(this.BtnSendReminder_Click);
            // 
            // btnPay
            // 
            resources.ApplyResources(this.btnPay, "btnPay");
            this.btnPay.BackColor = System.Drawing.Color.White;
            this.btnPay.ForeColor = System.Drawing.Color.Green;
            this.btnPay.Image = global::DalnoTec.Properties.Resources.img_Payment24;
            this.btnPay.Name = "btnPay";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.BtnPay_Click);
            // 
            // pnlCalendar
            // 
            resources.ApplyResources(this.pnlCalendar, "pnlCalendar");
            this.pnlCalendar.Controls.Add(this.calendar);
            this.pnlCalendar.Name = "pnlCalendar";
            // 
            // calendar
            // 
            this.calendar.Culture = new System.Globalization.CultureInfo("en-US");
            resources.ApplyResources(this.calendar, "calendar");
            this.calendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.calendar.Name = "calendar";
            this.calendar.ShowToolTip = true;
            this.calendar.ShowWeekNumbers = true;
            this.calendar.Style.Cell.BlackoutDatesFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendar.Style.Cell.CellFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Cell.SelectedCellFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Cell.TodayFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Cell.TrailingCellFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Cell.WeekNumberFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Cell.WeekNumberForeColor = System.Drawing.Color.Blue;
            this.calendar.Style.Header.DayNamesFont = new System.Drawing.Font("Segoe UI Semibold", 7.8F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Header.DayNamesForeColor = System.Drawing.Color.Blue;
            this.calendar.Style.Header.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.calendar.Style.Header.ForeColor = System.Drawing.Color.Red;
            this.calendar.SelectionChanged += new Syncfusion.WinForms.Input.Events.SelectionChangedEventHandler(this.calendar_SelectionChanged);
            // 
            // tblFilter
            // 
            resources.ApplyResources(this.tblFilter, "tblFilter");
            this.tblFilter.Controls.Add(this.radInactive, 0, 10);
            this.tblFilter.Controls.Add(this.lblInactive, 0, 11);
            this.tblFilter.Controls.Add(this.lblAll, 0, 1);
            this.tblFilter.Controls.Add(this.lblActive, 0, 3);
            this.tblFilter.Controls.Add(this.radAll, 0, 0);
            this.tblFilter.Controls.Add(this.radActive, 0, 2);
            this.tblFilter.Controls.Add(this.radPaid, 0, 4);
            this.tblFilter.Controls.Add(this.lblPaid, 0, 5);
            this.tblFilter.Controls.Add(this.radCancel, 0, 8);
            this.tblFilter.Controls.Add(this.radReminders, 0, 6);
            this.tblFilter.Controls.Add(this.lblCanceled, 0, 9);
            this.tblFilter.Controls.Add(this.lblReminders, 0, 7);
            this.tblFilter.Controls.Add(this.lblUnpaid, 0, 13);
            this.tblFilter.Controls.Add(this.radUnpaid, 0, 12);
            this.tblFilter.Name = "tblFilter";
            // 
            // radInactive
            // 
            resources.ApplyResources(this.radInactive, "radInactive");
            this.radInactive.Name = "radInactive";
            this.radInactive.UseVisualStyleBackColor = true;
            this.radInactive.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // lblInactive
            // 
            resources.ApplyResources(this.lblInactive, "lblInactive");
            this.lblInactive.Name = "lblInactive";
            this.lblInactive.RotationAngle = 90D;
            this.lblInactive.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblInactive.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // lblAll
            // 
            resources.ApplyResources(this.lblAll, "lblAll");
            this.lblAll.Name = "lblAll";
            this.lblAll.RotationAngle = 90D;
            this.lblAll.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblAll.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // lblActive
            // 
            resources.ApplyResources(this.lblActive, "lblActive");
            this.lblActive.Name = "lblActive";
            this.lblActive.RotationAngle = 90D;
            this.lblActive.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblActive.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // radAll
            // 
            resources.ApplyResources(this.radAll, "radAll");
            this.radAll.Checked = true;
            this.radAll.Name = "radAll";
            this.radAll.TabStop = true;
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // radActive
            // 
            resources.ApplyResources(this.radActive, "radActive");
            this.radActive.Name = "radActive";
            this.radActive.UseVisualStyleBackColor = true;
            this.radActive.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // radPaid
            // 
            resources.ApplyResources(this.radPaid, "radPaid");
            this.radPaid.Name = "radPaid";
            this.radPaid.UseVisualStyleBackColor = true;
            this.radPaid.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // lblPaid
            // 
            resources.ApplyResources(this.lblPaid, "lblPaid");
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.RotationAngle = 90D;
            this.lblPaid.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblPaid.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // radCancel
            // 
            resources.ApplyResources(this.radCancel, "radCancel");
            this.radCancel.Name = "radCancel";
            this.radCancel.UseVisualStyleBackColor = true;
            this.radCancel.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // radReminders
            // 
            resources.ApplyResources(this.radReminders, "radReminders");
            this.radReminders.Name = "radReminders";
            this.radReminders.UseVisualStyleBackColor = true;
            this.radReminders.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // lblCanceled
            // 
            resources.ApplyResources(this.lblCanceled, "lblCanceled");
            this.lblCanceled.Name = "lblCanceled";
            this.lblCanceled.RotationAngle = 90D;
            this.lblCanceled.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblCanceled.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // lblReminders
            // 
            resources.ApplyResources(this.lblReminders, "lblReminders");
            this.lblReminders.Name = "lblReminders";
            this.lblReminders.RotationAngle = 90D;
            this.lblReminders.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblReminders.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // lblUnpaid
            // 
            resources.ApplyResources(this.lblUnpaid, "lblUnpaid");
            this.lblUnpaid.Name = "lblUnpaid";
            this.lblUnpaid.RotationAngle = 90D;
            this.lblUnpaid.TextDirection = PeldaZo.Direction.Clockwise;
            this.lblUnpaid.TextOrientation = PeldaZo.Orientation.Rotate;
            // 
            // radUnpaid
            // 
            resources.ApplyResources(this.radUnpaid, "radUnpaid");
            this.radUnpaid.Name = "radUnpaid";
            this.radUnpaid.UseVisualStyleBackColor = true;
            this.radUnpaid.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // UcSchedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblBody);
            this.Controls.Add(this.tblHeader);
            this.DoubleBuffered = true;
            this.Name = "UcSchedule";
            this.Load += new System.EventHandler(this.UcSchedule_Load);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.tblCount.ResumeLayout(false);
            this.tblCount.PerformLayout();
            this.tblBody.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDay7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dayView7)).EndInit();
            this.tabDay1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dayView1)).EndInit();
            this.tabWeek.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.weekView1)).EndInit();
            this.tabMonth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.monthView1)).EndInit();
            this.tblSide.ResumeLayout(false);
            this.tblSide.PerformLayout();
            this.pnlCalendar.ResumeLayout(false);
            this.tblFilter.ResumeLayout(false);
            this.tblFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblCountToday;
        private System.Windows.Forms.TableLayoutPanel tblBody;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabWeek;
        private DalraZo.WeekScheduleControl weekView1;
        private System.Windows.Forms.TabPage tabDay1;
        private DalraZo.DayScheduleControl dayView1;
        private System.Windows.Forms.TabPage tabMonth;
        private DalraZo.MonthScheduleControl monthView1;
        private System.Windows.Forms.TabPage tabDay7;
        private DalraZo.DayScheduleControl dayView7;
        private System.Windows.Forms.TableLayoutPanel tblSide;
        private System.Windows.Forms.Label lblAppDetails;
        private System.Windows.Forms.RichTextBox rtxAppDetails;
        private System.Windows.Forms.Button btnSendReminder;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblDateSelected;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.TableLayoutPanel tblCount;
        private System.Windows.Forms.Label lblToday;
        private System.Windows.Forms.Label lblCActive;
        private System.Windows.Forms.Label lblCountActive;
        private System.Windows.Forms.Label lblCPaid;
        private System.Windows.Forms.Label lblCountPaid;
        private System.Windows.Forms.TableLayoutPanel tblFilter;
        private System.Windows.Forms.RadioButton radAll;
        private System.Windows.Forms.RadioButton radActive;
        private System.Windows.Forms.RadioButton radInactive;
        private System.Windows.Forms.RadioButton radPaid;
        private System.Windows.Forms.RadioButton radUnpaid;
        private System.Windows.Forms.Button btnAvailable;
        private System.Windows.Forms.RadioButton radReminders;
        private PeldaZo.OrientedTextLabel lblReminders;
        private PeldaZo.OrientedTextLabel lblAll;
        private PeldaZo.OrientedTextLabel lblActive;
        private PeldaZo.OrientedTextLabel lblInactive;
        private PeldaZo.OrientedTextLabel lblPaid;
        private PeldaZo.OrientedTextLabel lblUnpaid;
        private System.Windows.Forms.Panel pnlCalendar;
        private Syncfusion.WinForms.Input.SfCalendar calendar;
        private System.Windows.Forms.RadioButton radCancel;
        private PeldaZo.OrientedTextLabel lblCanceled;
    }
}
