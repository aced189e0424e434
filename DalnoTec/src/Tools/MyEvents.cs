using System;
using DalnoTec.Data;

namespace DalnoTec.Tools
{
    /// <summary>
    /// Event arguments raised by the choose forms.
    /// </summary>
    public class MyEvents
    {
        /// <summary>
        /// Raised by FrmChooseItem; ItemChosenSuccess is false when nothing was picked.
        /// </summary>
        public class ChooseStockEventArgs : EventArgs
        {
            public bool ItemChosenSuccess { get; set; }
            public stock Item { get; set; }
        }

        /// <summary>
        /// Raised by FrmChooseAccount; Success is false when nothing was picked.
        /// </summary>
        public class ChooseAccountEventArgs : EventArgs
        {
            public bool Success { get; set; }
            public string Name { get; set; }
            public int Aid { get; set; }
        }
    }
}
