using System;

namespace Ellatro.UI20.AnalysisControls
{
	/// <summary>
	/// 坐标轴范围工具类
	/// </summary>
	public static class AxisRangeUtils
	{
		/// <summary>
		/// 按比例增大轴的最大值
		/// </summary>
		/// <param name="origin">原始值</param>
		/// <param name="rate">自助比例</param>
		/// <returns>结果</returns>
		public static double IncreaseAxisMax(
			double origin
			, double rate)
		{
			return origin + Math.Abs(origin) * rate;
		}

		/// <summary>
		/// 按比例减小轴的最小值
		/// </summary>
		/// <param name="origin">原始值</param>
		/// <param name="rate">自助比例</param>
		/// <returns>结果</returns>
		public static double DecreaseAxisMin(
			double origin
			, double rate)
		{
			return origin - Math.Abs(origin) * rate;
		}
	}
}
