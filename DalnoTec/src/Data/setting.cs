/*
 * Holds the company details: name, address, phone numbers, email, fax, website and a logo.
 */
namespace DalnoTec.Data
{
    public partial class setting
    {
        public int ID { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        /// <summary>
        /// The logo is kept inline as raw bytes and is loaded together with the row.
        /// </summary>
        public byte[] Logo { get; set; }
        public string Website { get; set; }
    }
}
