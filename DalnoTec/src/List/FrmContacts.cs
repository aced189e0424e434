using DalnoTec.Data;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>The contacts that invoices, vouchers and ledger lines may name.</summary>
    public partial class FrmContacts : FrmList<contact>
    {
        public FrmContacts() : base("Contacts", P7Other.Contacts)
        {
            AddField("Name", "Name", true);
            AddField("Address", "Address");
            AddField("Notes", "Notes");
        }
    }
}
