/*
 * One step of a dimming schedule: from StartValue to EndValue (minutes on the graph's time axis)
 * at DimLevel percent. Filled by HalfDayDynamic and AllDayDynamic, drawn by HalfDayGraph and
 * AllDayGraph.
 */
namespace StdTimeCtrlBoard.Graph
{
    public class DynamicData
    {
        /// <summary>开始时间(分钟)</summary>
        public int StartValue { get; set; }

        /// <summary>结束时间(分钟)</summary>
        public int EndValue { get; set; }

        /// <summary>调光等级(%)</summary>
        public int DimLevel { get; set; }
    }
}
