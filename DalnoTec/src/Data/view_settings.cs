/*
 * Gives a read shape for the company settings without the ID column: name, address, phone numbers,
 * email, fax, website and logo.
 */
namespace DalnoTec.Data
{
    public partial class view_settings
    {
        public string Company { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        /// <summary>
        /// The logo comes back as raw bytes, just as it is stored on setting.
        /// </summary>
        public byte[] Logo { get; set; }
        public string Website { get; set; }
    }
}
