/*
 * Holds the personal profile attached to one account: start date, DOB, occupation, family details,
 * referral, lifestyle answers, gender and notes.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class profile
    {
        public int ID { get; set; }
        public int AID { get; set; }
        public System.DateTime StartDate { get; set; }
        /// <summary>
        /// StartDate and DOB are non-nullable DateTime values, so a row always carries some date,
        /// even when none is known.
        /// </summary>
        public System.DateTime DOB { get; set; }
        public string Occupation { get; set; }
        public string MaritalStatus { get; set; }
        /// <summary>
        /// NbChildren is a string, not a number, so it is kept exactly as entered and is not
        /// checked as a count.
        /// </summary>
        public string NbChildren { get; set; }
        public string SpouseName { get; set; }
        public string Referral { get; set; }
        public string Exercise { get; set; }
        public string Smoking { get; set; }
        public string Alcohol { get; set; }
        public string Vitamins { get; set; }
        public string Notes { get; set; }
        public string Gender { get; set; }
    
        /// <summary>
        /// This links the profile to its account by AID, through the mapping.
        /// </summary>
        public virtual account account { get; set; }
    }
}
