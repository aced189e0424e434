using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// A right click on the grid's column headers opens a list of its columns, ticked when shown;
    /// clicking one shows or hides it. Created once per grid; it keeps itself alive through the
    /// grid's event.
    /// </summary>
    public class CodeTecDgvColumnSelector
    {
        private readonly DataGridView _grid;
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public CodeTecDgvColumnSelector(DataGridView grid)
        {
            _grid = grid;
            _grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            _menu.Items.Clear();
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                var col = column;
                var item = new ToolStripMenuItem(col.HeaderText) { Checked = col.Visible, CheckOnClick = true };
                item.CheckedChanged += (s, a) => col.Visible = item.Checked;
                _menu.Items.Add(item);
            }
            _menu.Show(Cursor.Position);
        }
    }
}
