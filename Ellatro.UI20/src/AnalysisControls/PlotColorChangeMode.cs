using System;
using Ellatro.Common20;

namespace Ellatro.UI20.AnalysisControls
{
    #region PlotColorChangeMode

    /// <summary>
    /// 背景色模式
    /// </summary>
    [Flags]
    public enum PlotColorChangeMode
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0x0,

        /// <summary>
        /// 白底
        /// </summary>
        InvertColor = 0x1,
        /// <summary>
        /// 灰度
        /// </summary>
        Grayscale = 0x2,

        /// <summary>
        /// 灰白
        /// </summary>
        InvertColorAndGrayscale = InvertColor | Grayscale,

        /// <summary>
        /// 恢复
        /// </summary>
        Restore = 0x4
    }
    #endregion
}
