/*
 * Defines message box result codes, with Cancel at zero and the negative codes below it.
 */
namespace Ellatro.UI20.MessageBox
{
    public enum ResultType
    {
        ErrResult = -3,
        InfoResult = -2,
        CancelAll = -1,

        Cancel = 0,

        Yes = 1,

        YesAll = 2,
    }
}
