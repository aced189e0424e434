/*
 * Journals_Load hides columns according to settings and then calls _Load, which refills the
 * binding source that feeds the grid. Search and Clear set _all before reloading. A double-click
 * or the Edit menu item calls Edit, which reads the transaction type from the journals table and
 * opens a manage dialog. Delete sends the row's TranxNb to a MyDb delete method chosen by type.
 * _Load and Edit each open and dispose their own Entities context. Exceptions are shown and logged
 * through ShowErrorMessageWithLog rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;
using static DalnoTec.Tools.MyPrivileges.P2Invoice;
using static DalnoTec.Tools.MyPrivileges.P3Voucher;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Uc
{
    /// <summary>
    /// Lists journal rows from view_journals, filtered by the date pickers unless Clear was
    /// pressed, and sends edits and deletes to the journal, voucher or invoice handling.
    /// </summary>
    public class UcJournals : UserControl
    {
        /// <summary>
        /// False by default, so the first load on Journals_Load already filters by the pickers'
        /// initial values. Only Clear sets it and only Search resets it.
        /// </summary>
        private bool _all;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnClose;
        private Button btnExport;
        private Label lblFromDate;
        private Label lblToDate;
        private Button btnSearch;
        private DateTimePicker dteFrom;
        private DateTimePicker dteTo;
        private GridGroupingControl gridGroupingControl1;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextMenuStripEx1;
        private ToolStripMenuItem tlColumnsVisibility;
        private ToolStripMenuItem tlDeleteTranx;
        private Button btnClear;
        private ToolStripMenuItem tlEditTranx;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The grid's DataSource. _Load swaps its DataSource for a fresh list, and Edit and Delete
        /// read its Current item.
        /// </summary>
        private BindingSource viewjournalsBindingSource;
        /// <summary>
        /// Owns the binding source, so Dispose(bool) disposes it with the control.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Styles are applied after InitializeComponent because they act on controls that it
        /// creates.
        /// </summary>
        public UcJournals()
        {
            InitializeComponent();
            MyStyles.UserControlStyle(this);
            MyStyles.GridGroupingControlStyle(gridGroupingControl1);
        }

        /// <summary>
        /// Rows are sorted newest date first, then by descending TranxNb, then by Account1
        /// ascending. Rows that share a date and TranxNb therefore sit next to each other.
        /// </summary>
        public void _Load()
        {
            try
            {
                using (Entities dbContext = new Entities())
                {
                    // AsNoTracking returns detached rows, which stay usable as grid data after the
                    // context is disposed at the end of the using block.
                    var journals = dbContext.view_journals.AsNoTracking().OrderByDescending(s => s.Date)
                        .ThenByDescending(s => s.TranxNb).ThenBy(s => s.Account1).ToList();
                    // Filtering happens in memory after the whole view is loaded and sorted. Both
                    // bounds are inclusive and compare against midnight of the picked days, e.g.
                    // From 01.03 and To 05.03 keeps rows dated 01.03 through 05.03.
                    if (!_all) journals = journals.Where(s => s.Date >= dteFrom.Value.Date && s.Date <= dteTo.Value.Date).ToList();
                    // Setting a new DataSource rebinds the grid. The previous current position is
                    // not kept.
                    viewjournalsBindingSource.DataSource = journals;
                }
            }
            catch (Exception e)
            {
                // On failure the grid keeps whatever list it showed before.
                MyInformation.Msg.ShowErrorMessageWithLog(e, true);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _all = true;
            // Clears any grid-side filter so the full list is shown.
            viewjournalsBindingSource.RemoveFilter();
            _Load();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Disposing removes the control from its parent and runs Dispose(bool) below.
            Dispose();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports what the grid shows, so hidden columns and grid filters are reflected in the
            // export.
            MyFunctions.ExportGridToExcel(gridGroupingControl1);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The next load filters with whatever dates the pickers hold now.
            _all = false;
            _Load();
        }

        private void Edit()
        {
            try
            {
                // Nothing is selected, or the current item is not a view row.
                if (!(viewjournalsBindingSource.Current is view_journals viewJournals)) return;
                using (Entities dbContext = new Entities())
                {
                    // The type is looked up by TranxNb. If several journal rows share a number,
                    // the first one found decides the dialog.
                    var journal = dbContext.journals.FirstOrDefault(s => s.TranxNb == viewJournals.TranxNb);
                    // A missing journal row ends the edit silently, with no message and no reload.
                    if (journal == null) return;
                    // Worked dispatch: TranxID 26 opens the journal dialog, 23 opens the voucher
                    // dialog, and 5 opens the invoice dialog.
                    switch (journal.TranxID)
                    {
                        // 26 and 27 must be matched before the range test below, because they are
                        // also 20 or more and would otherwise open as vouchers.
                        case 26:
                        case 27:
                            {
                                // Each branch checks its own privilege before any dialog opens. A
                                // refusal returns without reloading.
                                if (!MyFunctions.HavePrivilege(JournalEntry)) return;
                                // The journal dialog gets only the type and number, while the
                                // voucher and invoice dialogs also get AID and AAID.
                                Manage.FrmManageJournal frmManageJournal = new Manage.FrmManageJournal(State.Update, journal.TranxID, journal.TranxNb);
                                frmManageJournal.ShowDialog();
                                break;
                            }
                        default:
                            {
                                // IDs from 20 up open as vouchers and lower IDs as invoices. The
                                // type comes from the journals table, not from the view row.
                                if (journal.TranxID >= 20)
                                {
                                    // The privilege is checked before looking up the voucher row.
                                    if (!MyFunctions.HavePrivilege(AllowEdit)) return;
                                    var tblVoucher = dbContext.vouchers.FirstOrDefault(s => s.TranxNb == journal.TranxNb);
                                    // The voucher row only has to exist; it is not passed to the
                                    // dialog.
                                    if (tblVoucher == null) return;
                                    Manage.FrmManageVoucher frmManageVoucher = new Manage.FrmManageVoucher(State.Update, journal.TranxID, journal.AID, journal.AAID, journal.TranxNb);
                                    frmManageVoucher.ShowDialog();
                                }
                                else
                                {
                                    // The invoice is loaded before the privilege check because the
                                    // required privilege depends on its Closed value.
                                    var invoice = dbContext.invoices.FirstOrDefault(s => s.TranxNb == journal.TranxNb);
                                    if (invoice == null) return;
                                    // A closed invoice needs a different privilege from an open
                                    // one (Closed == 0).
                                    if (!MyFunctions.HavePrivilege(invoice.Closed == 0 ? AllowEditOpenedInvoice : AllowEditClosedInvoice)) return;
                                    Manage.FrmManageInvoice frmManageInvoice = new Manage.FrmManageInvoice(State.Update, journal.TranxID, journal.AID, journal.AAID, journal.TranxNb);
                                    frmManageInvoice.ShowDialog();
                                }
                                break;
                            }
                    }
                    // Reloads after any dialog so edits show. The early returns for a missing
                    // record or privilege skip it.
                    _Load();
                }
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        /// <summary>
        /// Edit works on the binding source's Current item, not on the cell given in the event
        /// args.
        /// </summary>
        private void gridGroupingControl1_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
        {
            Edit();
        }

        private void Journals_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps only the type column in the UI language, Arabic or English.
                gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(Properties.Settings.Default.CultureUI == "en" ? "TypeAr" : "TypeEn");
                // Proportional sizing comes from the saved setting and is reapplied after the
                // columns dialog.
                gridGroupingControl1.AllowProportionalColumnSizing = MyInformation.SettingsLists.JournalFillColumns;
                // An empty setting hides no extra columns. Otherwise it is a comma-separated list
                // of mapping names.
                if (!string.IsNullOrEmpty(MyInformation.SettingsLists.JournalHiddenColumns))
                {
                    // Each comma-separated name is removed from VisibleColumns as it stands, with
                    // no trimming.
                    foreach (var item in MyInformation.SettingsLists.JournalHiddenColumns.Split(',').ToList())
                        gridGroupingControl1.TableDescriptor.VisibleColumns.Remove(item);
                }
                // The table descriptor's name comes from a localized resource string.
                gridGroupingControl1.TableDescriptor.Name = Properties.Resources.msg_Journals;
                // Loads the data after the columns are configured.
                _Load();
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        private void tlColumnsVisibility_Click(object sender, EventArgs e)
        {
            // An empty setting splits into a list holding one empty name.
            var hiddenCols = MyInformation.SettingsLists.JournalHiddenColumns.Split(',').ToList();
            // The dialog works directly on this grid and starts from the current hidden list and
            // fill flag.
            General.FrmGridColumns frm = new DalnoTec.General.FrmGridColumns(gridGroupingControl1) { HiddenColumns = hiddenCols, FillColumns = MyInformation.SettingsLists.JournalFillColumns };
            frm.ShowDialog();
            // The dialog's lists are written back and saved to XML whatever way it was closed.
            MyInformation.SettingsLists.JournalHiddenColumns = string.Join(",", frm.HiddenColumns);
            MyInformation.SettingsLists.JournalFillColumns = frm.FillColumns;
            // The grid's sizing is updated from the saved value so that it matches what is
            // persisted.
            gridGroupingControl1.AllowProportionalColumnSizing = MyInformation.SettingsLists.JournalFillColumns;
            // Reinitialize makes the grid apply the changed column visibility and sizing.
            gridGroupingControl1.Reinitialize();
            // The whole settings object is written back to XML, not just the journal entries.
            MyFunctions.WriteXml(MyInformation.SettingsLists);
        }

        private void tlDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete reads TranxID from the view row itself, while Edit reads it from the
                // journals table.
                var journal = viewjournalsBindingSource.Current as view_journals;
                if (journal == null) return;
                var deleted = false;
                switch (journal.TranxID)
                {
                    // 26 and 27 are deleted as journals. Every other ID from 20 up goes to
                    // DeleteVoucher.
                    case 26:
                    case 27:
                        // Each MyDb call returns whether the delete went through. The routing uses
                        // the same ID ranges as Edit.
                        if (MyDb.DeleteJournal(journal.TranxNb)) deleted = true;
                        break;
                    default:
                        if (journal.TranxID >= 20)
                        {
                            if (MyDb.DeleteVoucher(journal.TranxNb)) deleted = true;
                        }
                        else
                        {
                            if (MyDb.DeleteInvoice(journal.TranxNb)) deleted = true;
                        }
                        break;
                }
                // The grid reloads and the OK message shows only when the delete call reports
                // success.
                if (!deleted) return;
                _Load();
                // The confirmation appears after the reload, so the deleted row is already gone
                // from the grid.
                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception exception)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(exception, true);
            }
        }

        private void tlEditTranx_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Standard designer disposal: managed components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout row of pickers and buttons, the grid, and its context menu. Date and
        /// DueDate share one display format and Amount uses the Currency cell type. Both TypeAr and
        /// TypeEn are declared here so that Journals_Load can remove the one that does not match
        /// the UI language. The binding source starts typed to view_journals, which gives the grid
        /// its columns before _Load supplies a list. Handlers are attached here, including Load,
        /// which triggers the first data load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcJournals));
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dteFrom = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dteTo = new System.Windows.Forms.DateTimePicker();
            this.btnClear = new System.Windows.Forms.Button();
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.contextMenuStripEx1 = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            this.tlEditTranx = new System.Windows.Forms.ToolStripMenuItem();
            this.tlDeleteTranx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlColumnsVisibility = new System.Windows.Forms.ToolStripMenuItem();
            this.viewjournalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.contextMenuStripEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewjournalsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblFromDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExport, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblToDate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.dteTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Image = global::DalnoTec.Properties.Resources.img_Excel;
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::DalnoTec.Properties.Resources.img_Close;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dteFrom
            // 
            resources.ApplyResources(this.dteFrom, "dteFrom");
            this.tableLayoutPanel1.SetColumnSpan(this.dteFrom, 2);
            this.dteFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteFrom.Name = "dteFrom";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::DalnoTec.Properties.Resources.img_Search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // dteTo
            // 
            resources.ApplyResources(this.dteTo, "dteTo");
            this.tableLayoutPanel1.SetColumnSpan(this.dteTo, 2);
            this.dteTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteTo.Name = "dteTo";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Image = global::DalnoTec.Properties.Resources.img_Clear;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.ContextMenuStrip = this.contextMenuStripEx1;
            this.gridGroupingControl1.DataSource = this.viewjournalsBindingSource;
            resources.ApplyResources(this.gridGroupingControl1, "gridGroupingControl1");
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Persist;
            gridColumnDescriptor1.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyy";
            gridColumnDescriptor1.MappingName = "Date";
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.CellType = "Currency";
            gridColumnDescriptor2.MappingName = "Amount";
            gridColumnDescriptor3.Appearance.AnyRecordFieldCell.Format = "dd.MM.yyy";
            gridColumnDescriptor3.MappingName = "DueDate";
            this.gridGroupingControl1.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor1,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Ref"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("TypeAr"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("TypeEn"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Account1"),
            gridColumnDescriptor2,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Currency"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AAID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Account2"),
            gridColumnDescriptor3,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("Username")});
            this.gridGroupingControl1.UseRightToLeftCompatibleTextBox = true;
            this.gridGroupingControl1.VersionInfo = "15.4450.0.17";
            this.gridGroupingControl1.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.gridGroupingControl1_TableControlCellDoubleClick);
            // 
            // contextMenuStripEx1
            // 
            this.contextMenuStripEx1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlEditTranx,
            this.tlDeleteTranx,
            this.toolStripSeparator1,
            this.tlColumnsVisibility});
            this.contextMenuStripEx1.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.contextMenuStripEx1.Name = "contextMenuStripEx1";
            resources.ApplyResources(this.contextMenuStripEx1, "contextMenuStripEx1");
            this.contextMenuStripEx1.Style = Syncfusion.Windows.Forms.Tools.ContextMenuStripEx.ContextMenuStyle.Default;
            this.contextMenuStripEx1.ThemeName = "Default";
            // 
            // tlEditTranx
            // 
            this.tlEditTranx.Image = global::DalnoTec.Properties.Resources.img_Edit;
            this.tlEditTranx.Name = "tlEditTranx";
            resources.ApplyResources(this.tlEditTranx, "tlEditTranx");
            this.tlEditTranx.Click += new System.EventHandler(this.tlEditTranx_Click);
            // 
            // tlDeleteTranx
            // 
            this.tlDeleteTranx.Image = global::DalnoTec.Properties.Resources.img_Cancel;
            this.tlDeleteTranx.Name = "tlDeleteTranx";
            resources.ApplyResources(this.tlDeleteTranx, "tlDeleteTranx");
            this.tlDeleteTranx.Click += new System.EventHandler(this.tlDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tlColumnsVisibility
            // 
            this.tlColumnsVisibility.Image = global::DalnoTec.Properties.Resources.img_List;
            this.tlColumnsVisibility.Name = "tlColumnsVisibility";
            resources.ApplyResources(this.tlColumnsVisibility, "tlColumnsVisibility");
            this.tlColumnsVisibility.Click += new System.EventHandler(this.tlColumnsVisibility_Click);
            // 
            // viewjournalsBindingSource
            // 
            this.viewjournalsBindingSource.DataSource = typeof(DalnoTec.Data.view_journals);
            // 
            // UcJournals
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridGroupingControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcJournals";
            this.Load += new System.EventHandler(this.Journals_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.contextMenuStripEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewjournalsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
