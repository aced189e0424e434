/*
 * Stores an integer NextBarcode for each ID row. This class only carries the value and does not
 * advance it.
 */
namespace DalnoTec.Data
{
    public partial class next_barcode
    {
        public int ID { get; set; }
        public int NextBarcode { get; set; }
    }
}
