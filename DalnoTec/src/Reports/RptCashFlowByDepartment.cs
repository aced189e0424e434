namespace DalnoTec.Reports
{
    /// <summary>Cash in and out grouped by the department of the cash line (see RptCashFlow).</summary>
    public class RptCashFlowByDepartment : RptCashFlow
    {
        public RptCashFlowByDepartment() : base("Cash Flow by Department", true)
        {
            Name = nameof(RptCashFlowByDepartment);
        }
    }
}
