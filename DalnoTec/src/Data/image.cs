/*
 * Records an image by file path, name, description and note, and ties it to one account and a
 * TranxNb string.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class image
    {
        public int ID { get; set; }
        public System.DateTime Date { get; set; }
        public int AID { get; set; }
        public string TranxNb { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Only the path is stored in this row. The file itself lives wherever the path points,
        /// unlike the setting Logo, which is kept as bytes.
        /// </summary>
        public string Path { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
    
        public virtual account account { get; set; }
    }
}
