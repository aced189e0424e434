/*
 * Stores an integer NextAutoNb beside an AutoNbLetter string for each ID row. This class only
 * carries the values and does not advance them.
 */
namespace DalnoTec.Data
{
    public partial class next
    {
        public int ID { get; set; }
        public int NextAutoNb { get; set; }
        public string AutoNbLetter { get; set; }
    }
}
