/*
 * Enumerates four axis range modes that callers can choose between.
 */
namespace Ellatro.UI20.AnalysisControls
{
    public enum AxisRangeMode
    {
        TimeWave,

        Freq,

        BodePhase,

        SingleTrend
    }
}
