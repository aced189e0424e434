/*
 * Holds a privilege row with an integer Type and two text columns, En and Other.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class privilege
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public string En { get; set; }
        public string Other { get; set; }
    }
}
