using DalnoTec.Data;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>The departments that invoices, vouchers and ledger lines are booked to.</summary>
    public partial class FrmDepartments : FrmList<department>
    {
        public FrmDepartments() : base("Departments", P7Other.Departments)
        {
            AddField("Name", "Name", true);
            AddField("Notes", "Notes");
        }
    }
}
