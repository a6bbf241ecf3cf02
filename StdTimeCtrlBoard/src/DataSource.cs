/*
 * Declares DataSource, an enumeration with the two values UI and Other.
 */
using StdTimeCtrlBoard.Helper;

namespace StdTimeCtrlBoard
{
    public enum DataSource 
    {
        UI,Other
    }
}
