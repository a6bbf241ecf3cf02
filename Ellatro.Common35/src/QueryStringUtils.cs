using System;
using System.Web;
using Ellatro.Common20;

namespace Ellatro.Common35
{
	/// <summary>
	/// 基于QueryString的工具
	/// </summary>
	public static class QueryStringUtils
	{
		/// <summary>
		/// 得到key的值
		/// </summary>
		public static String GetRawQueryParam(string key)
		{
			return HttpContext.Current.Request[key];
		}

		/// <summary>
		/// 得到key的值
		/// 会忽略大小写, 自动trim
		/// </summary>
		public static String GetQueryParam(string key)
		{
			var rawValue = GetRawQueryParam(key);
			return StringUtils.Trim(rawValue);
		}

		/// <summary>
		/// 得到key的值, 并尝试转换为dataType类型
		/// </summary>
		public static object GetQueryParam(string key, DataType4Convert dataType)
		{
			var unsafeValue = GetQueryParam(key);
			return ConvertUtils.ToDataType(unsafeValue, dataType);
		}
	}
}
