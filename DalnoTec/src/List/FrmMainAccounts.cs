using DalnoTec.Data;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The main account types (type_acc): the type number that leads the account numbers, and
    /// its English and Arabic names.
    /// </summary>
    public partial class FrmMainAccounts : FrmList<type_acc>
    {
        public FrmMainAccounts() : base("Main accounts", P7Other.Settings)
        {
            AddField("TID", "Type", true, true);
            AddField("Name", "Name", true);
            AddField("NameAr", "Arabic name");
        }
    }
}
