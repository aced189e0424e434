/*
 * Delegate for cell-drawing handlers; its event args carry no extra data.
 */
namespace DalnoTec.Tools
{
    public delegate void CellOwnerDrawEventHandler(object sender, DgvCellDrawingEventArgs e);

    public class DgvCellDrawingEventArgs : System.EventArgs
    {
    }
}
