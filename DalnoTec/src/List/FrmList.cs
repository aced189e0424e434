using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace DalnoTec.List
{
    /// <summary>
    /// Base of the table dialogs: a grid of the table's rows over the fields of the current row,
    /// with New, Save, Delete and Close. A dialog names its fields (AddField, bound to the entity's
    /// properties by name), the privileges of adding, editing and deleting (0 = none asked), and
    /// may narrow the rows (Rows), preset a new row (NewRow) or act after a change (Changed).
    /// Save refuses an empty required field; a failed save or delete is shown and the rows are
    /// read again on a fresh context.
    /// </summary>
    public partial class FrmList<T> : Office2010Form where T : class
    {
        protected Entities Ctx = new Entities();
        protected GridGroupingControl Grid;
        protected Button BtnNew;
        protected Button BtnSave;
        protected Button BtnDelete;
        protected Button BtnClose;
        private TableLayoutPanel _tblFields;
        private FlowLayoutPanel _pnlButtons;
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly List<Field> _fields = new List<Field>();
        private readonly int _addPrivilege, _editPrivilege, _deletePrivilege;
        // Set by a dialog whose rows are edited only: no New, no Delete.
        protected bool EditOnly;
        // The row shown in the fields; a row not yet saved while New is being typed.
        private T _row;
        private bool _isNew;

        private class Field
        {
            public string Property;
            public Control Control;
            public bool Required;
            public bool Key;
        }

        protected FrmList(string caption, int privilege) : this(caption, privilege, privilege, privilege)
        {
        }

        protected FrmList(string caption, int addPrivilege, int editPrivilege, int deletePrivilege)
        {
            InitializeComponent();
            Text = caption;
            _addPrivilege = addPrivilege;
            _editPrivilege = editPrivilege;
            _deletePrivilege = deletePrivilege;
            MyStyles.Office2010FormStyle(this);
        }

        /// <summary>
        /// Adds a labelled field for the entity property (a TextBox unless another control is
        /// given; a CheckBox stands for an int 0/1 column) and its grid column. A key field can be
        /// typed only in a new row. With no property the control is only placed; the dialog reads
        /// and writes it in ShowRow/WriteRow.
        /// </summary>
        protected Control AddField(string property, string caption, bool required = false, bool key = false,
            Control control = null, bool inGrid = true)
        {
            control = control ?? new TextBox();
            control.Name = (control is CheckBox ? "chk" : control is TextBox ? "txt" : "ctl") + (property ?? caption);
            control.Dock = DockStyle.Fill;
            MyLayout.AddRow(_tblFields, caption + (required ? " *" : ""), control);
            if (property == null) return control;
            _fields.Add(new Field { Property = property, Control = control, Required = required, Key = key });
            if (inGrid)
                Grid.TableDescriptor.Columns.Add(new GridColumnDescriptor(property) { HeaderText = caption });
            return control;
        }

        protected virtual IQueryable<T> Rows(Entities ctx) => ctx.Set<T>();

        /// <summary>Presets a new row.</summary>
        protected virtual void NewRow(T row)
        {
        }

        /// <summary>Shows the extra controls of the row; the fields are shown already.</summary>
        protected virtual void ShowRow(T row)
        {
        }

        /// <summary>Writes the extra controls into the row before it is saved.</summary>
        protected virtual void WriteRow(T row)
        {
        }

        /// <summary>Runs after a row is saved (added tells an insert) or deleted.</summary>
        protected virtual void Changed(T row, bool added)
        {
        }

        private void LoadRows(T current = null)
        {
            var rows = Rows(Ctx).ToList();
            // The grid is bound again to the new rows: Mono binds its columns to the rows there
            // are when the source is set, and does not follow a source whose list is replaced.
            Grid.DataSource = null;
            _bindingSource.DataSource = rows;
            if (current != null && rows.Contains(current)) _bindingSource.Position = rows.IndexOf(current);
            Grid.DataSource = _bindingSource;
            _Show(_bindingSource.Current as T, false);
        }

        private void _Show(T row, bool isNew)
        {
            _row = row;
            _isNew = isNew;
            if (row == null)
            {
                BtnNew_Click(null, null);
                return;
            }

            foreach (var f in _fields)
            {
                var value = typeof(T).GetProperty(f.Property).GetValue(row);
                if (f.Control is CheckBox chk) chk.Checked = Convert.ToInt32(value) == 1;
                else f.Control.Text = Convert.ToString(value);
                if (f.Control is TextBox txt && f.Key) txt.ReadOnly = !isNew;
            }

            ShowRow(row);
        }

        private void FrmList_Load(object sender, EventArgs e)
        {
            try
            {
                MyStyles.GridGroupingControlStyle(Grid);
                BtnNew.Visible = BtnDelete.Visible = !EditOnly;
                LoadRows();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (_bindingSource.Current is T row && row != _row) _Show(row, false);
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            // Made by the context, so that it is of the same (proxy) type as the rows read.
            var row = Ctx.Set<T>().Create();
            NewRow(row);
            _Show(row, true);
            _fields.FirstOrDefault()?.Control.Focus();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (_row == null || _isNew && EditOnly) return;
            if (_fields.Any(f => f.Required && !(f.Control is CheckBox) && string.IsNullOrWhiteSpace(f.Control.Text)))
            {
                MyInformation.Msg.ShowWarningMessage(Resources.msg_FillRequired);
                return;
            }

            var privilege = _isNew ? _addPrivilege : _editPrivilege;
            if (privilege != 0 && !MyFunctions.HavePrivilege(privilege)) return;
            var row = _row;
            try
            {
                foreach (var f in _fields.Where(f => !f.Key || _isNew))
                {
                    var property = typeof(T).GetProperty(f.Property);
                    property.SetValue(row, f.Control is CheckBox chk
                        ? (chk.Checked ? 1 : 0)
                        : Convert.ChangeType(f.Control.Text.Trim(), property.PropertyType));
                }
            }
            catch (FormatException ex)
            {
                MyInformation.Msg.ShowWarningMessage(ex.Message);
                return;
            }

            _Save(() =>
            {
                WriteRow(row);
                if (_isNew) Ctx.Set<T>().Add(row);
            }, row, _isNew);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (_row == null || _isNew || EditOnly) return;
            if (_deletePrivilege != 0 && !MyFunctions.HavePrivilege(_deletePrivilege)) return;
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_ConfirmDelete, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            var row = _row;
            _Save(() => Ctx.Set<T>().Remove(row), null, false);
        }

        private void _Save(Action change, T current, bool added)
        {
            try
            {
                var row = _row;
                change();
                Ctx.SaveChanges();
                Changed(row, added);
                LoadRows(current);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                // The refused change stays pending in the context, so it is dropped with it.
                Ctx.Dispose();
                Ctx = new Entities();
                LoadRows();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Ctx.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Grid = new GridGroupingControl();
            _tblFields = MyLayout.FieldTable(140F);
            BtnNew = MyLayout.NewButton("btnNew", "New", BtnNew_Click);
            BtnSave = MyLayout.NewButton("btnSave", "Save", BtnSave_Click);
            BtnDelete = MyLayout.NewButton("btnDelete", "Delete", BtnDelete_Click);
            BtnClose = MyLayout.NewButton("btnClose", "Close", BtnClose_Click);
            _pnlButtons = MyLayout.ButtonPanel(BtnNew, BtnSave, BtnDelete, BtnClose);
            SuspendLayout();

            Grid.Name = "grid";
            Grid.Dock = DockStyle.Fill;
            _bindingSource.CurrentChanged += BindingSource_CurrentChanged;
            // A double-click on the current row after New shows that row again.
            Grid.TableControlCellDoubleClick += BindingSource_CurrentChanged;

            _tblFields.Dock = DockStyle.Bottom;
            _tblFields.AutoSize = true;

            ClientSize = new System.Drawing.Size(640, 520);
            Controls.Add(Grid);
            Controls.Add(_tblFields);
            Controls.Add(_pnlButtons);
            AcceptButton = BtnSave;
            CancelButton = BtnClose;
            Load += FrmList_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
