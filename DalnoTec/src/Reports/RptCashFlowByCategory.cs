namespace DalnoTec.Reports
{
    /// <summary>Cash in and out grouped by the category of the counter-account (see RptCashFlow).</summary>
    public class RptCashFlowByCategory : RptCashFlow
    {
        public RptCashFlowByCategory() : base("Cash Flow by Category", false)
        {
            Name = nameof(RptCashFlowByCategory);
        }
    }
}
