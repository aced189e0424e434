/*
 * Manages users through the FrmList base: a username, a masked password that is not shown in the
 * grid, an Active check box and a checked list of privileges. The constructor loads the privilege
 * table by ID into both _privileges and the list. As a result, check box i always stands for
 * _privileges[i]. ShowRow ticks the boxes whose codes appear in the user's comma list, and
 * WriteRow rebuilds that list from the ticked boxes. New rows start active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The users: name, password, active flag and the privilege codes they hold, chosen from the
    /// privilege table and stored as the comma list MyFunctions.HavePrivilege reads. A user is
    /// deactivated by clearing Active.
    /// </summary>
    public partial class FrmUsers : FrmList<user>
    {
        /// <summary>
        /// Items are added only in the constructor, in the same order as _privileges, so that an
        /// item's index can be used to look up its privilege.
        /// </summary>
        private readonly CheckedListBox lstPrivileges = new CheckedListBox { CheckOnClick = true, Height = 160 };
        private List<privilege> _privileges = new List<privilege>();

        public FrmUsers() : base("Users", P6User.Add, P6User.Edit, P6User.Delete)
        {
            AddField("Username", "Username", true);
            AddField("Password", "Password", true, control: new TextBox { PasswordChar = '*' }, inGrid: false);
            AddField("Active", "Active", control: new CheckBox());
            AddField(null, "Privileges", control: lstPrivileges);
            try
            {
                // If this load fails, _privileges stays an empty list and no boxes are shown, so
                // ShowRow has nothing to tick.
                _privileges = Ctx.privileges.AsNoTracking().OrderBy(s => s.ID).ToList();
                foreach (var p in _privileges) lstPrivileges.Items.Add($"{p.ID} {p.En}");
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        protected override void NewRow(user row) => row.Active = 1;

        protected override void ShowRow(user row)
        {
            // A null list counts as empty, and Split then yields a single "", which matches no ID.
            // Contains compares whole strings: for "1,15", only the privileges with IDs 1 and 15
            // are ticked, not 5.
            var codes = (row.Privilege ?? "").Split(',');
            for (var i = 0; i < _privileges.Count; i++)
                lstPrivileges.SetItemChecked(i, codes.Contains(_privileges[i].ID.ToString()));
        }

        protected override void WriteRow(user row)
        {
            // CheckedIndices come in ascending order, so the list follows ID order. For example,
            // ticking boxes 0 and 2 for IDs 1 and 5 stores "1,5".
            row.Privilege = string.Join(",", lstPrivileges.CheckedIndices.Cast<int>().Select(i => _privileges[i].ID));
        }
    }
}
