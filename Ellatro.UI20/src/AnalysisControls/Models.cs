/*
 * Holds the point arrays for plots on a 3D graph. PlotDataForNI3D keeps parallel W, X, Y and Z
 * arrays, and Plot3D ties such data to a CWPlot3D and to an arbitrary analysis object.
 */
namespace Ellatro.UI20.AnalysisControls
{
    using CW3DGraphLib;
    using Ellatro.Common20;

    public class PlotDataForNI3D
    {
        public double[] WData { get; private set; }

        public double[] XData { get; private set; }

        public double[] YData { get; private set; }

        public double[] ZData { get; private set; }

        public int Length { get; set; }

        /// <summary>
        /// Replaces all four arrays with new zeroed ones of the same size and drops the earlier
        /// points; setting Length by itself resizes nothing.
        /// </summary>
        public void SetLength(int length)
        {
            this.Length = length;
            this.XData = new double[length];
            this.YData = new double[length];
            this.ZData = new double[length];
            this.WData = new double[length];
        }
    }

    public class PlotDataForNI3DCollection : CollectionBase<Ellatro.UI20.AnalysisControls.PlotDataForNI3D, Ellatro.UI20.AnalysisControls.PlotDataForNI3DCollection>
    {
    }

    public class Plot3D
    {
        public object AnalysisData { get; set; }

        public CWPlot3D CWPlot { get; set; }

        public PlotDataForNI3D PlotData { get; set; }
    }

    public class Plot3DCollection : CollectionBase<Ellatro.UI20.AnalysisControls.Plot3D, Ellatro.UI20.AnalysisControls.Plot3DCollection>
    {
    }
}
