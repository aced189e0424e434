using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DalnoTec.Data;
using DalnoTec.Manage;
using DalnoTec.Tools;

namespace DalnoTec.Choose
{
    /// <summary>
    /// Account picker over the accounts of one type (None = all), as UcAccounts lists them. In
    /// Select it raises ChooseAccount for the caller. In View it starts the transaction tranxId for
    /// the picked account against aaid: an invoice below 20, a voucher from 20 on.
    /// </summary>
    public class FrmChooseAccount : FrmChoose
    {
        private readonly MyTypes.State _state;
        private readonly MyTypes.TypeAccount _type;
        private readonly int _tranxId;
        private readonly int _aaid;

        public event EventHandler<MyEvents.ChooseAccountEventArgs> ChooseAccount;

        // The last flag's meaning is not told by its callers (true for the untyped pay/receipt
        // and the schedule's client); it changes nothing here.
        public FrmChooseAccount(MyTypes.State state, MyTypes.TypeAccount type, int tranxId, int aaid, bool flag)
            : base("Accounts", "AID", "Name", "TypeEN", "Mobile", "Phone", "Balance", "Address")
        {
            _state = state;
            _type = type;
            _tranxId = tranxId;
            _aaid = aaid;
        }

        protected override bool CloseOnEnter => MyInformation.SettingsOptions.CloseChooseAccountOnEnter;

        protected override IList LoadRows() => Accounts(_type);

        /// <summary>The accounts of the type (None = all) that the lists and the picker show.</summary>
        internal static List<view_accounts> Accounts(MyTypes.TypeAccount type)
        {
            var tid = (int)type;
            var inactive = MyInformation.SettingsOptions.ShowInactiveAccounts;
            using (var db = new Entities())
                return db.view_accounts.AsNoTracking().Where(s => (tid == 0 || s.TID == tid) && (inactive || s.Active == 1))
                    .OrderBy(s => s.AID).ToList();
        }

        protected override void Choose(object row)
        {
            var account = (view_accounts)row;
            if (_state == MyTypes.State.Select)
            {
                ChooseAccount?.Invoke(this, new MyEvents.ChooseAccountEventArgs { Success = true, Name = account.Name, Aid = account.AID });
                return;
            }

            if (_tranxId == 0) return;
            if (_tranxId < 20)
                new FrmManageInvoice(MyTypes.State.Insert, _tranxId, account.AID, _aaid).ShowDialog();
            else
                new FrmManageVoucher(MyTypes.State.Insert, _tranxId, account.AID, _aaid).ShowDialog();
        }
    }
}
