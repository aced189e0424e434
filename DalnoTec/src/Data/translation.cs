/*
 * Maps a Key string to an English text and an Other text.
 */
namespace DalnoTec.Data
{
    public partial class translation
    {
        public int ID { get; set; }
        public string Key { get; set; }
        public string English { get; set; }
        public string Other { get; set; }
    }
}
