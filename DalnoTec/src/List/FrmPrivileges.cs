using DalnoTec.Data;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The privilege table: the name of each privilege code (MyPrivileges) in English and the
    /// other language, and its group. The codes are fixed, so rows are edited only.
    /// </summary>
    public partial class FrmPrivileges : FrmList<privilege>
    {
        public FrmPrivileges() : base("Privileges", P6User.Edit)
        {
            AddField("ID", "Code", key: true);
            AddField("Type", "Group", true);
            AddField("En", "English", true);
            AddField("Other", "Other");
            EditOnly = true;
        }
    }
}
