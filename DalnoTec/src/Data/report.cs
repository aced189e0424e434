/*
 * Pairs a report name with a Path string, and only the path is stored in this row.
 */
namespace DalnoTec.Data
{
    public partial class report
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
