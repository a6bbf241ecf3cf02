using System.Web.Caching;
using Ellatro.Common35;

namespace Ellatro.Common35.Cache
{
	/// <summary>
	/// 永久缓存, 基于ASP.Net的永久缓存
	/// </summary>
	public class ASPNetPermanentCache : PermanentCacheBase
	{
		/// <summary>
		/// 从底层获取数据
		/// </summary>
		protected override object InnerGetData(string key)
		{
			return AppCache.GetData(key);
		}

		/// <summary>
		/// 向底层存入数据
		/// </summary>
		protected override void InnerSetData(string key, object data, CacheDependency dependency)
		{
			AppCache.SetData(key, data, dependency);
		}
	}
}
