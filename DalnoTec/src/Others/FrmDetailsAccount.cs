namespace DalnoTec.Others
{
    /// <summary>
    /// Account card, opened with the account list's BindingSource (of view_accounts). The
    /// constructor, the handlers the designer wires and the loading of the account's ledger lines
    /// with their running balances (_Load) are in FrmDetailsAccount.Designer.cs.
    /// </summary>
    public partial class FrmDetailsAccount
    {
    }
}
