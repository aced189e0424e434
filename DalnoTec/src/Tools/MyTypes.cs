/*
 * Groups the numeric and string codes the application stores and compares: category levels,
 * history action codes, invoice status and kind, form editing state, account kinds, privilege
 * numbers and VAT modes. Most groups are enums, while History and VatType hold constants, so their
 * members can be used directly as int or string values.
 */
namespace DalnoTec.Tools
{
    public class MyTypes
    {
        /// <summary>
        /// Category levels: a top category and two sublevels below it.
        /// </summary>
        public enum CategoryType
        {
            Cat = 1,
            Sub1 = 2,
            Sub2 = 3
        }

        /// <summary>
        /// Integer codes for kinds of delete and edit actions, kept as int constants so they can be
        /// used without a cast.
        /// </summary>
        public class History
        {
            public const int DelAccount = 1;
            public const int DelStock = 2;
            public const int DelTransaction = 3;
            public const int DelItem = 4;
            public const int EditAccount = 5;
            public const int EditStock = 6;
            public const int EditTransaction = 7;
            public const int EditItem = 8;
            public const int EditValue = 9;
            public const int EditCost = 10;
            public const int EditPrice = 11;
            public const int EditQty = 12;
        }

        /// <summary>
        /// Values stored in invoices.Closed.
        /// </summary>
        public enum InvoiceStatus
        {
            Opened = 0,
            Closed = 1
        }

        /// <summary>
        /// Transaction ids (TranxID) of the invoice kinds.
        /// </summary>
        public enum InvoiceType
        {
            Invoice = 1
        }

        /// <summary>
        /// The mode a form is working in: adding, choosing, changing or only viewing a record.
        /// </summary>
        public enum State
        {
            Insert = 1,
            Select = 2,
            Update = 3,
            View = 4
        }

        /// <summary>
        /// Each kind of account carries a fixed code, and None is 0.
        /// </summary>
        public enum TypeAccount
        {
            None = 0,
            Capital = 101,
            Profit = 121,
            Assets = 226,
            Stock = 370,
            Supplier = 401,
            Therapist = 409,
            Customer = 411,
            Employee = 428,
            Vat = 442,
            Bank = 512,
            Cash = 530,
            Purchase = 601,
            Expense = 626,
            Depreciation = 651,
            Sales = 701,
            Income = 778
        }

        /// <summary>
        /// Numbers of privilege groups. No member has the value 5.
        /// </summary>
        public enum TypePrivileges
        {
            Account = 1,
            Invoice = 2,
            Voucher = 3,
            Stock = 4,
            User = 6,
            Other = 7
        }

        /// <summary>
        /// String forms for whether prices include VAT; comparisons must match the exact text.
        /// </summary>
        public class VatType
        {
            public const string VatIncluded = "VatIncluded";
            public const string VatExcluded = "VatExcluded";
        }
    }
}
