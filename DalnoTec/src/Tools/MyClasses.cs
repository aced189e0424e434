using System;

namespace DalnoTec.Tools
{
    public class MyClasses
    {
        /// <summary>
        /// The record kept in Firebase for each installation and database. Active 0 blocks the
        /// application, 1 allows it.
        /// </summary>
        public class ClsFireBaseSharp
        {
            public string ActivationKey { get; set; }
            public string Address { get; set; }
            public string Company { get; set; }
            public string Email { get; set; }
            public string Fax { get; set; }
            public string Mobile { get; set; }
            public string Phone { get; set; }
            public string Website { get; set; }
            public string SerialKey { get; set; }
            public string Version { get; set; }
            public int Active { get; set; }
            public DateTime LastUsed { get; set; }
        }
    }
}
