/*
 * Helpers for the NI 3D graph ActiveX control. They convert between DateTime and the control's
 * numeric time values, push one StdFont onto cursors, axis captions and tick labels, and apply the
 * library's colour scheme to a graph. Times are counted in days, with fractions for the time of
 * day, from the fixed base date in _ni3DOcxTimeBegin.
 */
using System;
using AxCW3DGraphLib;
using CW3DGraphLib;
using stdole;
using Ellatro.Common20;
using System.Drawing;
using Ellatro.Common20.Drawing;

namespace Ellatro.UI20.AnalysisControls
{
    /// <summary>
    /// 获取其他信息。
    /// </summary>
    public static class NI3DUtils
    {
        private static readonly DateTime _ni3DOcxTimeBegin = new DateTime(1899, 12, 30);

        /// <summary>
        /// 把DateTime转换成NI3DOcx的数值
        /// </summary>
        /// <returns></returns>
        public static double ConvertFromTime_NI3DOcx(DateTime time)
        {
            // Fractions of a day encode the time: six hours after the base gives 0.25, and times
            // before the base give negative values.
            return (time - _ni3DOcxTimeBegin).TotalDays;
        }

        /// <summary>
        /// 把NI3DOcx的数值转换成DateTime
        /// </summary>
        /// <returns></returns>
        public static DateTime ConvertToTime_NI3DOcx(double time)
        {
            // Inverse of the conversion above: 1.5 gives the base date plus one day and twelve
            // hours.
            return _ni3DOcxTimeBegin + TimeSpan.FromDays(time);
        }

        /// <summary>
        /// 把NI3DOcx的数值转换成DateTime数组
        /// </summary>
        /// <returns></returns>
        public static DateTime[] ConvertToTimes_NI3DOcx(double[] timeValues)
        {
            // The output keeps the input order and length; an empty array gives an empty array,
            // and a null array throws at Length.
            var result = new DateTime[timeValues.Length];
            int i = 0;
            foreach (var time in timeValues)
            {
                result[i++] = ConvertToTime_NI3DOcx(time);
            }
            return result;
        }

        /// <summary>
        /// 修改文字的字体
        /// </summary>
        public static void SetFont(CWCursor3D cursor, StdFont font)
        {
            cursor.Font = font;
        }

        /// <summary>
        /// 修改文字的字体
        /// </summary>
        public static void SetFont(CWCursors3D cursors, StdFont font)
        {
            foreach (CWCursor3D cursor in cursors)
            {
                SetFont(cursor, font);
            }
        }

        /// <summary>
        /// 修改文字的字体
        /// </summary>
        public static void SetFont(CWAxes3D axes, StdFont font)
        {
            foreach (CWAxis3D axis in axes)
            {
                // Both the tick labels and the caption of every axis receive the same StdFont
                // object.
                SetFont(axis.Labels, font);
                SetFont(axis, font);
            }
        }

        /// <summary>
        /// 修改文字的字体
        /// </summary>
        public static void SetFont(CWLabels3D labels, StdFont font)
        {
            labels.Font = font;
        }

        /// <summary>
        /// 修改文字的字体
        /// </summary>
        public static void SetFont(CWAxis3D axis, StdFont font)
        {
            axis.CaptionFont = font;
        }

        /// <summary>
        /// 初始化配色
        /// </summary>
        public static void InitColorScheme(AxCWGraph3D graph)
        {
            graph.BackColor = AnalysisControlColors.GraphBackColor;
            graph.PlotAreaColor = AnalysisControlColors.PlotAreaColor;
            graph.GraphFrameColor = AnalysisControlColors.GridColor;
            graph.GridFrameColor = AnalysisControlColors.GridColor;
            graph.CaptionColor = AnalysisControlColors.CaptionForeColor;
            // Axis, label and tick colours take packed RGB unsigned integers rather than Color, so
            // the values are converted once here and reused for every axis; the caption colour is
            // read back from the graph after being set.
            uint captionColor = ColorUtils.Color2RGBUInt(graph.CaptionColor);
            uint gridColor = ColorUtils.Color2RGBUInt(AnalysisControlColors.GridColor);
            uint tickColor = ColorUtils.Color2RGBUInt(AnalysisControlColors.TickColor);
            foreach (CWAxis3D axis in graph.Axes)
            {
                axis.CaptionColor = captionColor;
                axis.Labels.Color = captionColor;
                CWTicks3D ticks = axis.Ticks;
                // Chained assignment gives major and minor lines the same colour.
                ticks.MajorGridColor = ticks.MinorGridColor = gridColor;
                ticks.MajorTickColor = ticks.MinorTickColor = tickColor;
            }
        }
    }
}
