/*
 * Lets the user choose which columns of a Syncfusion grouping grid stay visible, and whether
 * columns should fill the grid. The caller sets HiddenColumns and FillColumns before showing the
 * form. Load builds the checklist from those fields. Ok applies the choice to the grid's visible
 * columns and writes the new hidden list and fill flag back to the same fields, for the caller to
 * read after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.General
{
    public class FrmGridColumns : Syncfusion.Windows.Forms.Office2010Form
    {
        /// <summary>
        /// Column names to hide. Load reads it to leave those entries unchecked, and Ok replaces it
        /// with the names left unchecked. Load treats null as an empty list.
        /// </summary>
        public List<string> HiddenColumns;
        public bool FillColumns;
        private readonly GridGroupingControl _gridGroupingControl;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnOk;
        private Button btnClose;
        private CheckBox chkSelectAll;
        private CheckedListBox chkColumns;
        private CheckBox chkFillColumns;
        private IContainer components = null;

        public FrmGridColumns(GridGroupingControl gridGroupingControl)
        {
            InitializeComponent();
            MyStyles.Office2010FormStyle(this, false, false, true);
            _gridGroupingControl = gridGroupingControl;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The visible set is reset first, so the removals below start from the reset set
                // rather than adding to an earlier choice.
                _gridGroupingControl.TableDescriptor.VisibleColumns.Reset();
                List<string> columnNames = new List<string>(); foreach (GridColumnDescriptor c in _gridGroupingControl.TableDescriptor.Columns) columnNames.Add(c.Name);
                List<string> selectedItems = new List<string>(); foreach (var i in chkColumns.CheckedItems) selectedItems.Add(i.ToString());
                // Keeps every grid column whose name matches no checked item. For columns A, B and
                // C with A and C checked, the list is just B, which is then removed from the grid
                // and stored as HiddenColumns.
                var columnVisible = (
                                    from p in columnNames
                                    where selectedItems.All(p2 => p2 != p)
                                    select p
                                    ).ToList();

                columnVisible.ForEach(s => { _gridGroupingControl.TableDescriptor.VisibleColumns.Remove(s); });
                HiddenColumns = columnVisible;
                FillColumns = chkFillColumns.Checked;
                Close();
            }
            catch (Exception ex) { MyInformation.Msg.ShowErrorMessageWithLog(ex, true); }
        }

        private void FrmGridColumns_Load(object sender, EventArgs e)
        {
            if (HiddenColumns == null) HiddenColumns = new List<string>();
            chkFillColumns.Checked = FillColumns;
            foreach (GridColumnDescriptor gridCoulumn in _gridGroupingControl.TableDescriptor.Columns)
            {
                // Hidden columns are listed unchecked
                if (HiddenColumns.Contains(gridCoulumn.Name)) chkColumns.Items.Add(gridCoulumn.Name);
                // Visible columns are listed checked
                else chkColumns.Items.Add(gridCoulumn.Name, CheckState.Checked);
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Gives every listed column the Select All state, so unticking it clears the whole
            // list.
            for (int i = 0; i < chkColumns.Items.Count; i++)
                chkColumns.SetItemChecked(i, chkSelectAll.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGridColumns));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClose = new Button();
            this.chkColumns = new CheckedListBox();
            this.chkSelectAll = new CheckBox();
            this.btnOk = new Button();
            this.chkFillColumns = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.99999F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkColumns, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSelectAll, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkFillColumns, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new Size(340, 603);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnClose.BackColor = Color.White;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("MS Reference Sans Serif", 7.8F, FontStyle.Bold);
            this.btnClose.ForeColor = Color.Red;
            this.btnClose.Image = Properties.Resources.cancel;
            this.btnClose.ImeMode = ImeMode.NoControl;
            this.btnClose.Location = new Point(4, 547);
            this.btnClose.Margin = new Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(161, 52);
            this.btnClose.TabIndex = 122;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // chkColumns
            // 
            this.chkColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.chkColumns.CheckOnClick = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkColumns, 2);
            this.chkColumns.FormattingEnabled = true;
            this.chkColumns.Location = new Point(3, 3);
            this.chkColumns.Name = "chkColumns";
            this.chkColumns.Size = new Size(334, 479);
            this.chkColumns.TabIndex = 123;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Checked = true;
            this.chkSelectAll.CheckState = CheckState.Indeterminate;
            this.chkSelectAll.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold);
            this.chkSelectAll.ImeMode = ImeMode.NoControl;
            this.chkSelectAll.Location = new Point(9, 512);
            this.chkSelectAll.Margin = new Padding(9, 3, 3, 3);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new Size(157, 21);
            this.chkSelectAll.TabIndex = 27;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnOk.BackColor = Color.White;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Font = new Font("MS Reference Sans Serif", 7.8F, FontStyle.Bold);
            this.btnOk.ForeColor = Color.Green;
            this.btnOk.Image = Properties.Resources.img_Ok;
            this.btnOk.ImeMode = ImeMode.NoControl;
            this.btnOk.Location = new Point(173, 547);
            this.btnOk.Margin = new Padding(4, 4, 4, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(163, 52);
            this.btnOk.TabIndex = 121;
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = ContentAlignment.MiddleRight;
            this.btnOk.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnSave_Click);
            // 
            // chkFillColumns
            // 
            this.chkFillColumns.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.chkFillColumns.AutoSize = true;
            this.chkFillColumns.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold);
            this.chkFillColumns.ImeMode = ImeMode.NoControl;
            this.chkFillColumns.Location = new Point(172, 512);
            this.chkFillColumns.Name = "chkFillColumns";
            this.chkFillColumns.Size = new Size(165, 21);
            this.chkFillColumns.TabIndex = 9;
            this.chkFillColumns.Text = "Fill Columns";
            this.chkFillColumns.UseVisualStyleBackColor = true;
            // 
            // FrmGridColumns
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(340, 603);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmGridColumns";
            this.Text = "Show Columns";
            this.Load += new EventHandler(this.FrmGridColumns_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
