/*
 * Holds an ID with an English and an Other text.
 */
namespace DalnoTec.Data
{
    public partial class type_history
    {
        public int ID { get; set; }
        public string English { get; set; }
        public string Other { get; set; }
    }
}
