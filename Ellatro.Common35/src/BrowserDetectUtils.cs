/*
 * Reads the current request's user agent in lower case and treats it as a mobile browser when that
 * text contains "mobile".
 */
using System;
using Ellatro.Common20;

namespace Ellatro.Common35
{
	/// <summary>
	/// 浏览器类型监测
	/// </summary>
	public static class BrowserDetectUtils
	{
		/// <summary>
		/// 取得当前的用户代理(小写)，从请求中提供
		/// </summary>
		public static String CurrentUserAgent
		{
			get
			{
				return StringUtils.ToLower(HttpContextUtils.CurrentRequest.UserAgent);
			}
		}

		/// <summary>
		/// 是移动设备
		/// </summary>
		public static bool IsMobile
		{
			get
			{
				// This is a plain substring test, so "mobile" anywhere in the lower-cased agent
				// counts.
				return CurrentUserAgent.Contains("mobile");
			}
		}
	}
}
