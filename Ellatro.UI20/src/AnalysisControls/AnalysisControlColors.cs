/*
 * Holds the colours shared by all analysis charts as public static fields, with their start values
 * set here. Code that changes a colour assigns the field and then calls
 * FireAnalysisControlColorChanged, so that every subscribed chart can read the new values.
 * Assigning a field alone notifies no one.
 */
namespace Ellatro.UI20.AnalysisControls
{
    using Ellatro.Common20;
    using Ellatro.Common20.ValueWrapper;
    using System.Drawing;

    public static class AnalysisControlColors
    {
        public static event Action20 AnalysisControlColorChanged;

        /// <summary>
        /// Raises the event through EventUtils; it carries no arguments, so listeners must re-read
        /// whichever fields they draw with.
        /// </summary>
        public static void FireAnalysisControlColorChanged()
        {
            EventUtils.FireEvent(AnalysisControlColorChanged);
        }

        /// <summary>
        /// Each field is given a plain Color, which the wrapper type accepts directly on
        /// assignment.
        /// </summary>
        public static StackValueWrapper<Color> SelectionFrameColor = Color.White;
        /// <summary>
        /// The four-argument form puts alpha first: 0xff is opaque, and 0x80 (128) for red, green
        /// and blue gives a mid gray.
        /// </summary>
        public static StackValueWrapper<Color> GridColor = Color.FromArgb(0xff, 0x80, 0x80, 0x80);
        public static StackValueWrapper<Color> TickColor = Color.FromArgb(0xff, 0x80, 0x80, 0x80);
        public static StackValueWrapper<Color> CaptionForeColor = Color.White;
        public static StackValueWrapper<Color> CaptionBackColor = Color.Black;
        public static StackValueWrapper<Color> LabelForeColor = Color.White;
        /// <summary>
        /// The three-argument form leaves alpha at 255, so this is opaque black.
        /// </summary>
        public static StackValueWrapper<Color> LineColor = Color.FromArgb(0, 0, 0);
        public static StackValueWrapper<Color> GraphBorderColor = Color.FromArgb(0x6a, 0x6b, 0x6d);
        public static StackValueWrapper<Color> GraphBackColor = Color.Black;
        public static StackValueWrapper<Color> PlotAreaColor = Color.Black;
        public static StackValueWrapper<Color> BaseLineColor = Color.White;
        public static StackValueWrapper<Color> TrendPointColor = Color.FromArgb(0xe9, 0x83, 0x24);
        public static StackValueWrapper<Color> CursorAPointColor = Color.FromArgb(0, 0, 0xff);
        public static StackValueWrapper<Color> CursorBPointColor = Color.FromArgb(0, 0xff, 0xff);
        public static StackValueWrapper<Color> ActiveCursorPointColor = Color.Red;
        public static StackValueWrapper<Color> DualCursorLabelForeColor = Color.FromArgb(0x80, 0x40, 0);
        /// <summary>
        /// Alpha 30 out of 255 keeps about 12 percent of the yellow, so the label background stays
        /// mostly see-through.
        /// </summary>
        public static StackValueWrapper<Color> DualCursorLabelBackColor = Color.FromArgb(30, Color.Yellow);
        public static StackValueWrapper<Color> CirclesColor = Color.Gray;
        public static StackValueWrapper<Color> AngleTextColor = Color.Green;
        public static StackValueWrapper<Color> OutStandFirstPointColor = Color.Green;
        public static StackValueWrapper<Color> OutStandLastPointColor = Color.Red;
        public static StackValueWrapper<Color> AnnotationArrowColor = Color.Red;
        public static StackValueWrapper<Color> AnnotationCaptionForeColor = Color.White;
        public static StackValueWrapper<Color> AnnotationCaptionBackColor = Color.Transparent;
        public static StackValueWrapper<Color> FeatureFreqAnnotationArrowColor = Color.Yellow;
        public static StackValueWrapper<Color> FeatureFreqAnnotationCaptionForeColor = Color.White;
        public static StackValueWrapper<Color> GraphInfoColor = Color.White;
        /// <summary>
        /// Unlike the others, this is a plain enum field and starts at None.
        /// </summary>
        public static PlotColorChangeMode PlotColorChangeMode = PlotColorChangeMode.None;
        public static StackValueWrapper<Color> WaterfallNormalLineColor = Color.Tan;
        /// <summary>
        /// Alpha 0xff, red 128, green 255 and blue 0 give an opaque light green.
        /// </summary>
        public static StackValueWrapper<Color> WaterfallSelectedLineColor = Color.FromArgb(0xff, 0x80, 0xff, 0);
        public static StackValueWrapper<Color> LegendBackColor = Color.Black;
        public static StackValueWrapper<Color> LegendForeColor = Color.White;
        public static StackValueWrapper<Color> LegendBorderColor = Color.White;
        public static StackValueWrapper<Color> LegendRevInfoBackColor = Color.Maroon;
    }
}
