namespace DalnoTec.Tools
{
    /// <summary>
    /// Transaction ids (TranxID) of the vouchers.
    /// </summary>
    public class MyTransactions
    {
        public enum Voucher
        {
            Pay = 20,
            Receipt = 22
        }
    }

    /// <summary>
    /// Account types (TID) of the clinic reports: referrals are the patients (customers) whose
    /// profile names a referrer; therapists are the doctors.
    /// </summary>
    public enum TnAccountType
    {
        Referral = 411,
        Therapist = 409
    }

    /// <summary>
    /// Transaction ids counted as outpatient sales: the sales invoice and the sales return.
    /// </summary>
    public enum TnTranxType
    {
        OutpatientInvoice = 1,
        OutpatientNewRefer = 2
    }
}
