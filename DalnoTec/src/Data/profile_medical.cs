/*
 * Holds the medical answers for one account as free-text strings, one column per condition plus
 * Others.
 */
namespace DalnoTec.Data
{
    public partial class profile_medical
    {
        public int ID { get; set; }
        public int AID { get; set; }
        public string MajorIllness { get; set; }
        public string RecentSurgery { get; set; }
        public string Allergies { get; set; }
        public string Medication { get; set; }
        /// <summary>
        /// Conditions such as Cancer and Diabetes are strings, not flags, so they can hold any
        /// text, including an empty value.
        /// </summary>
        public string Cancer { get; set; }
        public string Diabetes { get; set; }
        public string ThyroidImbalance { get; set; }
        public string HighLowBloodPressure { get; set; }
        public string Others { get; set; }
    
        public virtual account account { get; set; }
    }
}
