/*
 * Stores cache entries in a lock-guarded dictionary that lives as long as the AppDomain; a key
 * that was never stored reads as null, which the base class treats as no entry.
 */
using System.Web.Caching;

namespace Ellatro.Common35.Cache
{
    /// <summary>
    /// 基于字典的永久性缓存服务。
    /// 在当前AppDomain中一直有效的数据缓存。
    /// </summary>
    public class HashTablePermanentCache : PermanentCacheBase
    {
        private readonly SyncHashDictionary<string, object> _dictionary = new SyncHashDictionary<string, object>();

	    protected override object InnerGetData(string key)
	    {
	        return _dictionary[key];
	    }

	    protected override void InnerSetData(string key, object data, CacheDependency dependency)
	    {
	        _dictionary[key] = data;
	    }
    }
}
