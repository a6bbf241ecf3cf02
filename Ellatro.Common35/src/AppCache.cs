using System;
using System.Web;
using System.Web.Caching;

namespace Ellatro.Common35
{
	/// <summary>
	/// Apps级的cache存储器
	/// 定义的是应用程序级的数据存储，就是说放到这里的数据被这个程序的所有页面所共有
	/// </summary>
	public static class AppCache
	{
		/// <summary>
		/// 内部真正的cache
		/// </summary>
		private static System.Web.Caching.Cache InnerCache
		{
			get
			{
				return HttpContext.Current.Cache;
			}
		}

		/// <summary>
		/// 以缺省优先级保存对象并与指定文件相关联。 
		/// </summary>
		/// <param name="key">标识缓存对象的唯一的标识符。此参数起键的作用。 </param>
		/// <param name="data">要保存在缓存中的对象的数据。此参数起值的作用。API 客户必须注意确保从缓存中检索存储的数据的程序安全性。此参数可以是 null。</param>
		/// <param name="dependency">要添加依赖关系的指定缓存依赖项。如果为无效值，包含源的新缓存项将失去所以文件依赖性和键依赖性。此参数可以是 null。</param>
		public static void SetData(String key, Object data, CacheDependency dependency)
		{
			SetData(key, data, dependency, CacheItemPriority.NotRemovable);
		}

		/// <summary>
		/// 以缺省优先级保存对象并与指定文件相关联。 
		/// </summary>
		/// <param name="key">标识缓存对象的唯一的标识符。此参数起键的作用。 </param>
		/// <param name="data">要保存在缓存中的对象的数据。此参数起值的作用。API 客户必须注意确保从缓存中检索存储的数据的程序安全性。此参数可以是 null。</param>
		public static void SetData(String key, Object data)
		{
			SetData(key, data, null, CacheItemPriority.NotRemovable);
		}

		/// <summary>
		/// 以缺省优先级保存对象并与指定文件相关联 
		/// </summary>
		/// <param name="key">标识缓存对象的唯一的标识符。此参数起键的作用。 </param>
		/// <param name="data">要保存在缓存中的对象的数据。此参数起值的作用。API 客户必须注意确保从缓存中检索存储的数据的程序安全性。此参数可以是 null。</param>
		/// <param name="dependencies">触发从缓存中移除对象的某个文件或缓存键的集合。如果基础关联之一有更改，则该对象将无效，所以将从缓存中清除。如果为无效值，包含源的新缓存项将失去所以文件依赖性和键依赖性。此参数可以是 null。</param>
		/// <param name="priority">该缓存项相对于缓存中存储的其他项的相对优先级。</param>
		internal static void SetData(String key, Object data, CacheDependency dependencies, CacheItemPriority priority)
		{
			SetData(key, data, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, priority, null);
		}

		/// <summary>
		/// 将对象插入到应用程序的 Cache 对象中
		/// </summary>
		/// <param name="key">标识缓存对象的唯一的标识符。此参数起键的作用。 </param>
		/// <param name="data">要保存在缓存中的对象的数据。此参数起值的作用。API 客户必须注意确保从缓存中检索存储的数据的程序安全性。此参数可以是 null。</param>
		/// <param name="dependencies">触发从缓存中移除对象的某个文件或缓存键的集合。如果基础关联之一有更改，则该对象将无效，所以将从缓存中清除。如果为无效值，包含源的新缓存项将失去所以文件依赖性和键依赖性。此参数可以是 null。</param>
		/// <param name="absoluteExpiration">缓存项将到期并被移除的时间。如果您使用可调过期，并且只希望禁用绝对到期，则该参数的值应为 <see cref="F:System.Web.Caching.Cache.NoAbsoluteExpiration"/>。</param>
		/// <param name="slidingExpiration">在缓存项到期之前所允许的时间。如果此值等于 20 分钟，则该项将在最后一次被访问后 20 分钟被从缓存中移除。如果您使用绝对到期，并且只希望禁用可调过期，则该参数的值应为 <see cref="F:System.Web.Caching.Cache.NoSlidingExpiration"/>。注意，不能同时启用可调过期和绝对到期。</param>
		/// <param name="priority">相对于该缓存中存储的其他项的缓存项的相对成本。缓存递减该值直到将项移除。成本较小的项将在成本较高的项之前被逐出缓存。</param>
		/// <param name="onRemoveCallback">有关延迟的项将被从缓存中移除时发生的情况的信息。如果以声明方式启用了 ASP.NET 状态管理，并且是在一个 Web 应用程序中将数据添加到缓存中，则状态管理对象将检查到期项以确定要循环访问的 SQL Server 存储过程。</param>
		internal static void SetData(String key, Object data, CacheDependency dependencies, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority, CacheItemRemovedCallback onRemoveCallback)
		{
			InnerCache.Insert(key, data, dependencies, absoluteExpiration, slidingExpiration, priority, onRemoveCallback);
		}

		/// <summary>
		/// 从InnerCache获得指定Key的值
		/// </summary>
		/// <param name="key">标识缓存对象的唯一的标识符。此参数起键的作用。 </param>
		/// <returns>指定Key的值，如果不存或者该值为null，则返回null</returns>
		public static T GetData<T>(String key) where T : class
		{
			return InnerCache[key] as T;
		}

		/// <summary>
		/// 从InnerCache获得指定Key的值
		/// </summary>
		public static Object GetData(String key)
		{
			return InnerCache[key];
		}
	}
}
