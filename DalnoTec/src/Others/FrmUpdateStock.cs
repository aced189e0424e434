/*
 * A Windows form that adds or updates stock items in bulk from a grid. The grid is filled by
 * importing an Excel sheet or by loading existing stock from the database. The _stocks list is
 * shared state: import, load and clear replace it and rebind the grid, and save walks it against
 * the database. The update flag decides which controls show and whether unknown codes are skipped
 * or inserted. The autoIncrement flag decides whether new items take codes from a database
 * counter. Save returns early when no category is selected, so the load handler has to fill the
 * category combos first.
 */
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace DalnoTec.Others
{
    public partial class FrmUpdateStock : Office2010Form
    {
        /// <summary>
        /// True means update mode: the load controls are shown, and save skips any row whose Item
        /// code is not already in the database.
        /// </summary>
        private readonly bool _update;
        /// <summary>
        /// When true, new items take their codes from the next_barcode counter instead of row.Item,
        /// and rows with an empty code are allowed.
        /// </summary>
        private readonly bool _autoIncrement;
        /// <summary>
        /// This list is both the grid's data source and the set of rows that Save writes.
        /// </summary>
        List<stock> _stocks;
        public FrmUpdateStock(bool update, bool autoIncrement = true)
        {
            InitializeComponent();
            _update = update;
            _autoIncrement = autoIncrement;
            MyStyles.Office2010FormStyle(this, true, false, true);
            MyStyles.DataGridViewStyle(dataGridView1, true);
            // The load button, the category filter and the "update old category" check box only
            // appear in update mode, while lblCat only appears in add mode.
            btnLoad.Visible = update;
            cbxLoadCategory.Visible = update;
            chkLoadCategory.Visible = update;
            lblCat.Visible = !update;
            chkUpdateOldCategory.Visible = update;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // A new empty list is bound rather than the old one cleared, so the grid receives a
            // fresh data source and drops every old row.
            _stocks = new List<stock>();
            dataGridView1.DataSource = _stocks;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            CodeTecFunctions.OpenInExcel(dataGridView1);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The sheet's columns are read in the grid's order; row 1 is the header.
                var table = new DataTable();
                // Every column is typed as string, so the numeric fields are parsed below with a
                // lenient helper rather than converted by the table.
                foreach (var name in new[] { "Item", "Description", "Qty", "Cost_Price", "Sale_Price", "Color", "IsService", "Duration" })
                    table.Columns.Add(name, typeof(string));
                MyFunctions.ImportExcel(table);
                // When the sheet yields no rows, the current list and grid are left as they were.
                if (table.Rows.Count == 0) return;
                // A null, blank or non-numeric cell becomes 0. For example "abc" gives 0, and
                // "12.5" gives 12.5 under the current culture's number format.
                double Number(object value) => double.TryParse(value?.ToString(), out var d) ? d : 0;
                // Item and Description are trimmed but Color is not. IsService becomes 1 for any
                // positive number, so "2" gives 1, while "-1" or "yes" gives 0. The cast truncates
                // Duration, so 2.9 becomes 2.
                _stocks = table.Rows.Cast<DataRow>().Skip(1).Select(r => new stock
                {
                    Item = r["Item"].ToString().Trim(),
                    Description = r["Description"].ToString().Trim(),
                    Qty = Number(r["Qty"]),
                    Cost_Price = Number(r["Cost_Price"]),
                    Sale_Price = Number(r["Sale_Price"]),
                    Color = r["Color"].ToString(),
                    IsService = Number(r["IsService"]) > 0 ? 1 : 0,
                    Duration = (int)Number(r["Duration"])
                }).ToList();
                dataGridView1.DataSource = _stocks;
            }
            catch (Exception ex)
            {
                // _stocks is only assigned after the whole ToList succeeds, so a failed import
                // keeps the previous rows in the grid.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The progress indicator is stopped in both the success and the error branch.
            var pr = new CodeTecProgress();
            try
            {
                pr.StartProgress();
                using (var db = new Entities())
                {
                    // The whole stock table is loaded, and any category filter is then applied in
                    // memory.
                    _stocks = db.stocks.OrderBy(s => s.Item).ToList();
                    // The designer sets this check box to checked, so loading is filtered by
                    // category unless it is cleared.
                    if (chkLoadCategory.Checked)
                    {
                        int catId = cbxLoadCategory.SelectedValue.GetIntegerNumber();
                        _stocks = _stocks.Where(s => s.Category_ID == catId).ToList();
                    }
                    // Save looks up each row again by Item in its own context, so these loaded
                    // entities only carry values to it.
                    dataGridView1.DataSource = _stocks;
                }
                MyInformation.Msg.ShowOkMessage();
                pr.StopProgress();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                pr.StopProgress();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var pr = new CodeTecProgress();
            try
            {
                // A category must be chosen even when only updating existing items. If none is
                // chosen, the method returns without a message.
                if (cbxCategory.SelectedIndex == -1) return;
                // Returns silently when nothing has been imported or loaded yet, or when the list
                // is empty.
                if (_stocks == null || _stocks.Count == 0) return;
                // Every row is validated before any database work, so a single blank description
                // blocks the whole batch.
                if (_stocks.Any(s => string.IsNullOrEmpty(s.Description)))
                {
                    MyInformation.Msg.ShowWarningMessage("Description is empty");
                    return;
                }
                // Empty codes are only rejected when codes are not generated automatically.
                if (_stocks.Any(s => string.IsNullOrEmpty(s.Item)) && !_autoIncrement)
                {
                    MyInformation.Msg.ShowWarningMessage("Item is empty");
                    return;
                }
                // Progress starts only after validation, so the early returns above do not need to
                // stop it.
                pr.StartProgress();
                using (var db = new Entities())
                {
                    // One counter row holds the next automatic code. It is read once per save,
                    // advanced in memory for each new item, and written back in the same
                    // SaveChanges call as the new items. First() throws if the table has no row.
                    next_barcode nextBarcode = db.next_barcode.First();
                    // The counter is copied to a local variable and only stored back after the
                    // loop.
                    int nextBarcodeNumber = nextBarcode.NextBarcode;
                    progressBar1.Maximum = _stocks.Count;
                    lblCount.Text = "0%";
                    int i = 0;
                    foreach (var row in _stocks)
                    {
                        // Rows are matched to existing stock by Item code alone. A row whose code
                        // already exists updates that item, even when the form is in add mode.
                        var item = db.stocks.FirstOrDefault(s => s.Item == row.Item);
                        if (item == null)
                        {
                            // In update mode, codes not found in the database are skipped without
                            // any message.
                            if (_update) continue;
                            // New services always start with zero quantity. The category comes
                            // from the bottom combo, not from the row.
                            stock st = new stock()
                            {
                                Item = _autoIncrement ? nextBarcodeNumber++.ToString() : row.Item,
                                Category_ID = cbxCategory.SelectedValue.GetIntegerNumber(),
                                MinQty = 0,
                                Color = row.Color,
                                Cost_Price = row.Cost_Price,
                                Description = row.Description,
                                Qty = (row.IsService == 0 ? row.Qty : 0),
                                Sale_Price = row.Sale_Price,
                                Duration = row.Duration,
                                IsService = row.IsService,

                                // default values for subcategory1 and subcategory2
                                SubCat1_ID = 2,
                                SubCat2_ID = 3
                            };
                            item = st;
                            // With autoIncrement on, the post-increment gives this item the
                            // current counter value and then moves the counter on by one.
                            db.stocks.Add(item);
                        }
                        else
                        {
                            // Quantity is added to the stored value, not replaced. For example, a
                            // stored 10 plus a row of 5 gives 15. Services never gain quantity.
                            if (row.IsService == 0)
                                item.Qty += row.Qty;
                            // Description cannot be null here, because the check above rejects
                            // empty descriptions before anything is saved.
                            if (!string.IsNullOrEmpty(row.Description.Trim()))
                                item.Description = row.Description;
                            // Zero means "keep the stored price". Any non-zero value, including a
                            // negative one, overwrites it.
                            if (Math.Abs(row.Cost_Price) > 0)
                                item.Cost_Price = row.Cost_Price;
                            if (Math.Abs(row.Sale_Price) > 0)
                                item.Sale_Price = row.Sale_Price;
                            // A blank or whitespace-only colour keeps the stored colour.
                            if (!string.IsNullOrWhiteSpace(row.Color))
                                item.Color = row.Color;
                            // Duration follows the same zero-means-keep rule as the prices.
                            if (Math.Abs(row.Duration) > 0)
                                item.Duration = row.Duration;
                            // Unlike the other details, the service flag is always overwritten,
                            // even with the row's default.
                            item.IsService = row.IsService;
                            // If this box is not ticked, existing items keep their category, even
                            // though save still requires one to be selected.
                            if (chkUpdateOldCategory.Checked)
                                item.Category_ID = cbxCategory.SelectedValue.GetIntegerNumber();
                        }
                        progressBar1.Value = i;
                        // Value is set before the increment, and the percentage uses integer
                        // division. With 3 rows the label shows 33%, 66%, 100%.
                        lblCount.Text = (((++i) * 100) / _stocks.Count) + "%";
                    }
                    // Suppose the stored counter is 1000 and the batch holds three new items. They
                    // get codes 1000, 1001 and 1002, and 1003 is written back. In update mode no
                    // item is added, so the counter stays unchanged.
                    if (_autoIncrement) nextBarcode.NextBarcode = nextBarcodeNumber;
                    // Nothing reaches the database before this call, so an exception in the loop
                    // leaves stock and the counter unchanged.
                    db.SaveChanges();
                }
                MyInformation.Msg.ShowOkMessage();
                pr.StopProgress();
                // The bar and label are reset only on success, so after an error they keep their
                // partial values.
                progressBar1.Value = 0;
                lblCount.Text = "0%";
                // The grid is emptied after a successful save so the same rows cannot be added a
                // second time.
                _stocks = new List<stock>();
                dataGridView1.DataSource = _stocks;
            }
            catch (Exception ex)
            {
                // After an error the grid keeps its rows, so they can be corrected and saved
                // again.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                pr.StopProgress();
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows conversion errors on the row instead of the grid's default error dialog.
            dataGridView1.Rows[e.RowIndex].ErrorText = e.Exception.Message;
        }

        private void frmUpdateStockQty_Load(object sender, EventArgs e)
        {
            try
            {
                lblNote.Text = "Notes: Row 1 will not be imported.\r\nOpenQty with change Qty only.\r\nIf code exists, details with be changed if not empty.";
                // Update mode gets the same title whichever autoIncrement value is set.
                if (_update)
                    Text = "Update Stock";
                else if (!_update && _autoIncrement)
                    Text = "Add Stock: Auto Code";
                else if (!_update && !_autoIncrement)
                    Text = "Add Stock";

                using (var db = new Entities())
                {
                    // Each combo gets its own copy of the list, so a pick in one does not move the
                    // other. Only categories of Type 1 are offered.
                    cbxCategory.DataSource = db.categories.Where(s => s.Type == 1).OrderBy(s => s.Name).ToList();
                    cbxLoadCategory.DataSource = ((List<category>)cbxCategory.DataSource).ToList();
                    // Both combos show Name and return the category ID as SelectedValue, which
                    // load and save convert with GetIntegerNumber.
                    cbxCategory.DisplayMember = cbxLoadCategory.DisplayMember = "Name";
                    cbxCategory.ValueMember = cbxLoadCategory.ValueMember = "ID";
                }
            }
            catch (Exception ex)
            {
                // If categories fail to load, cbxCategory has no data source and no selection, so
                // save returns at its first check. The same happens when no Type 1 category
                // exists.
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Releases a COM reference and then forces a garbage collection, whether or not the
        /// release threw.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// The designer's component container is disposed only on an explicit dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateStock));
            tblHeader = new TableLayoutPanel();
            cbxLoadCategory = new ComboBox();
            btnImport = new Button();
            chkLoadCategory = new CheckBox();
            lblNote = new Label();
            btnExport = new Button();
            btnClear = new Button();
            btnLoad = new Button();
            btnClose = new Button();
            dataGridView1 = new DataGridView();
            tblBottom = new TableLayoutPanel();
            cbxCategory = new ComboBox();
            progressBar1 = new ProgressBar();
            lblCount = new Label();
            lblCat = new Label();
            btnSave = new Button();
            chkUpdateOldCategory = new CheckBox();
            Cost_Price = new DataGridViewTextBoxColumn();
            Sale_Price1 = new DataGridViewTextBoxColumn();
            Color = new DataGridViewTextBoxColumn();
            colIsService = new DataGridViewCheckBoxColumn();
            colDuration = new DataGridViewTextBoxColumn();
            itemDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            qtyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            stockBindingSource = new BindingSource(components);
            tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            tblBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stockBindingSource).BeginInit();
            SuspendLayout();
            // 
            // tblHeader
            // 
            resources.ApplyResources(tblHeader, "tblHeader");
            tblHeader.Controls.Add(cbxLoadCategory, 6, 0);
            tblHeader.Controls.Add(btnImport, 0, 0);
            tblHeader.Controls.Add(chkLoadCategory, 5, 0);
            tblHeader.Controls.Add(lblNote, 1, 0);
            tblHeader.Controls.Add(btnExport, 9, 0);
            tblHeader.Controls.Add(btnClear, 8, 0);
            tblHeader.Controls.Add(btnLoad, 7, 0);
            tblHeader.Name = "tblHeader";
            // 
            // cbxLoadCategory
            // 
            resources.ApplyResources(cbxLoadCategory, "cbxLoadCategory");
            cbxLoadCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLoadCategory.FormattingEnabled = true;
            cbxLoadCategory.Name = "cbxLoadCategory";
            // 
            // btnImport
            // 
            resources.ApplyResources(btnImport, "btnImport");
            btnImport.BackColor = System.Drawing.Color.White;
            btnImport.ForeColor = System.Drawing.Color.Green;
            btnImport.Image = Properties.Resources.img_Excel;
            btnImport.Name = "btnImport";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // chkLoadCategory
            // 
            resources.ApplyResources(chkLoadCategory, "chkLoadCategory");
            chkLoadCategory.Checked = true;
            chkLoadCategory.CheckState = CheckState.Checked;
            chkLoadCategory.Name = "chkLoadCategory";
            chkLoadCategory.UseVisualStyleBackColor = true;
            // 
            // lblNote
            // 
            resources.ApplyResources(lblNote, "lblNote");
            tblHeader.SetColumnSpan(lblNote, 4);
            lblNote.ForeColor = System.Drawing.Color.Red;
            lblNote.Name = "lblNote";
            // 
            // btnExport
            // 
            resources.ApplyResources(btnExport, "btnExport");
            btnExport.BackColor = System.Drawing.Color.White;
            btnExport.ForeColor = System.Drawing.Color.Green;
            btnExport.Image = Properties.Resources.img_Excel;
            btnExport.Name = "btnExport";
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += new EventHandler(btnExport_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(btnClear, "btnClear");
            btnClear.BackColor = System.Drawing.Color.White;
            btnClear.ForeColor = System.Drawing.Color.Blue;
            btnClear.Image = Properties.Resources.restore;
            btnClear.Name = "btnClear";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(btnLoad, "btnLoad");
            btnLoad.BackColor = System.Drawing.Color.White;
            btnLoad.ForeColor = System.Drawing.Color.Gray;
            btnLoad.Image = Properties.Resources.img_Config;
            btnLoad.Name = "btnLoad";
            btnLoad.UseVisualStyleBackColor = false;
            btnLoad.Click += new EventHandler(btnLoad_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.BackColor = System.Drawing.Color.White;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.ForeColor = System.Drawing.Color.Red;
            btnClose.Image = Properties.Resources.img_Close;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { itemDataGridViewTextBoxColumn, descriptionDataGridViewTextBoxColumn, qtyDataGridViewTextBoxColumn, Cost_Price, Sale_Price1, Color, colIsService, colDuration });
            dataGridView1.DataSource = stockBindingSource;
            resources.ApplyResources(dataGridView1, "dataGridView1");
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 24;
            dataGridView1.DataError += dataGridView1_DataError;
            // 
            // tblBottom
            // 
            resources.ApplyResources(tblBottom, "tblBottom");
            tblBottom.Controls.Add(cbxCategory, 3, 0);
            tblBottom.Controls.Add(lblCount, 5, 0);
            tblBottom.Controls.Add(btnClose, 0, 0);
            tblBottom.Controls.Add(lblCat, 2, 0);
            tblBottom.Controls.Add(btnSave, 7, 0);
            tblBottom.Controls.Add(chkUpdateOldCategory, 4, 0);
            tblBottom.Controls.Add(progressBar1, 6, 0);
            tblBottom.Name = "tblBottom";
            // 
            // cbxCategory
            // 
            resources.ApplyResources(cbxCategory, "cbxCategory");
            cbxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCategory.FormattingEnabled = true;
            cbxCategory.Name = "cbxCategory";
            // 
            // progressBar1
            // 
            resources.ApplyResources(progressBar1, "progressBar1");
            progressBar1.Name = "progressBar1";
            // 
            // lblCount
            // 
            resources.ApplyResources(lblCount, "lblCount");
            lblCount.Name = "lblCount";
            // 
            // lblCat
            // 
            resources.ApplyResources(lblCat, "lblCat");
            lblCat.Name = "lblCat";
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.BackColor = System.Drawing.Color.White;
            btnSave.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            btnSave.Image = Properties.Resources.img_Ok;
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // chkUpdateOldCategory
            // 
            resources.ApplyResources(chkUpdateOldCategory, "chkUpdateOldCategory");
            chkUpdateOldCategory.Name = "chkUpdateOldCategory";
            chkUpdateOldCategory.UseVisualStyleBackColor = true;
            // 
            // Cost_Price
            // 
            Cost_Price.DataPropertyName = "Cost_Price";
            resources.ApplyResources(Cost_Price, "Cost_Price");
            Cost_Price.Name = "Cost_Price";
            // 
            // Sale_Price1
            // 
            Sale_Price1.DataPropertyName = "Sale_Price";
            resources.ApplyResources(Sale_Price1, "Sale_Price1");
            Sale_Price1.Name = "Sale_Price1";
            // 
            // Color
            // 
            Color.DataPropertyName = "Color";
            resources.ApplyResources(Color, "Color");
            Color.Name = "Color";
            // 
            // colIsService
            // 
            colIsService.DataPropertyName = "IsService";
            colIsService.FalseValue = "0";
            resources.ApplyResources(colIsService, "colIsService");
            colIsService.Name = "colIsService";
            colIsService.TrueValue = "1";
            // 
            // colDuration
            // 
            colDuration.DataPropertyName = "Duration";
            resources.ApplyResources(colDuration, "colDuration");
            colDuration.Name = "colDuration";
            // 
            // itemDataGridViewTextBoxColumn
            // 
            itemDataGridViewTextBoxColumn.DataPropertyName = "Item";
            resources.ApplyResources(itemDataGridViewTextBoxColumn, "itemDataGridViewTextBoxColumn");
            itemDataGridViewTextBoxColumn.Name = "itemDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // qtyDataGridViewTextBoxColumn
            // 
            qtyDataGridViewTextBoxColumn.DataPropertyName = "Qty";
            resources.ApplyResources(qtyDataGridViewTextBoxColumn, "qtyDataGridViewTextBoxColumn");
            qtyDataGridViewTextBoxColumn.Name = "qtyDataGridViewTextBoxColumn";
            // 
            // stockBindingSource
            // 
            stockBindingSource.DataSource = typeof(Data.stock);
            // 
            // FrmUpdateStock
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridView1);
            Controls.Add(tblBottom);
            Controls.Add(tblHeader);
            Name = "FrmUpdateStock";
            Load += new EventHandler(frmUpdateStockQty_Load);
            tblHeader.ResumeLayout(false);
            tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            tblBottom.ResumeLayout(false);
            tblBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)stockBindingSource).EndInit();
            ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Holds the binding source created in InitializeComponent, so Dispose frees it along with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblHeader;
        private DataGridView dataGridView1;
        private TableLayoutPanel tblBottom;
        private Button btnImport;
        private Button btnClose;
        /// <summary>
        /// Typed to stock so that the designer columns can bind by property name. The first import,
        /// load or clear replaces it as the grid's source with the _stocks list.
        /// </summary>
        private BindingSource stockBindingSource;
        private Button btnSave;
        private Label lblNote;
        private Button btnExport;
        private Button btnLoad;
        private Button btnClear;
        private Label lblCount;
        private ProgressBar progressBar1;
        private ComboBox cbxCategory;
        private CheckBox chkLoadCategory;
        private Label lblCat;
        private ComboBox cbxLoadCategory;
        private CheckBox chkUpdateOldCategory;
        /// <summary>
        /// The grid columns run Item, Description, Qty, Cost_Price, Sale_Price, Color, IsService,
        /// Duration, which is the order import reads the sheet's columns.
        /// </summary>
        private DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qtyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Cost_Price;
        private DataGridViewTextBoxColumn Sale_Price1;
        /// <summary>
        /// Because this field is named Color, code in this class has to write System.Drawing.Color
        /// in full to reach the colour type.
        /// </summary>
        private DataGridViewTextBoxColumn Color;
        /// <summary>
        /// The check box's true and false values are set to "1" and "0" to match the 0/1 IsService
        /// flag.
        /// </summary>
        private DataGridViewCheckBoxColumn colIsService;
        private DataGridViewTextBoxColumn colDuration;
    }
}
