/*
 * Maps a table whose rows carry only an integer ID.
 */
namespace DalnoTec.Data
{
    public partial class clinic_system
    {
        public int ID { get; set; }
    }
}
