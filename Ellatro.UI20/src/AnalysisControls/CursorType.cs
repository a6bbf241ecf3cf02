/*
 * Enumerates the cursor kinds, with None as the default zero value.
 */
namespace Ellatro.UI20.AnalysisControls
{
    public enum CursorType
    {
        None,

        SingleCursor,

        DualCursor,

        Harmonic,

        SideFreq,

        FreqBandCursor
    }
}
