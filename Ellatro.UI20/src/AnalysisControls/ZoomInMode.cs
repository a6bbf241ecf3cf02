namespace Ellatro.UI20.AnalysisControls
{
    public enum ZoomInMode
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 单点
        /// </summary>
        Point,

        /// <summary>
        /// X
        /// </summary>
        X,

        /// <summary>
        /// Y
        /// </summary>
        Y,

        /// <summary>
        /// XY
        /// </summary>
        XY
    }
}
