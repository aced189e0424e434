using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The stock categories of one level (category, first or second subcategory). LastId is the
    /// id of the last category added here, 0 if none, so the caller can select it.
    /// </summary>
    public partial class FrmCategories : FrmList<category>
    {
        private readonly int _type;

        public int LastId { get; private set; }

        public FrmCategories(MyTypes.CategoryType type) : base(type == MyTypes.CategoryType.Cat ? "Categories" : "Subcategories " + ((int)type - 1), P7Other.Categories)
        {
            _type = (int)type;
            AddField("Name", "Name", true);
            AddField("ShowInStock", "Show in stock", control: new CheckBox());
        }

        protected override IQueryable<category> Rows(Entities ctx) => ctx.categories.Where(s => s.Type == _type);

        protected override void NewRow(category row)
        {
            row.Type = _type;
            row.ShowInStock = 1;
        }

        protected override void Changed(category row, bool added)
        {
            if (added) LastId = row.ID;
        }
    }
}
