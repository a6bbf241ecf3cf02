/*
 * Wraps each cached value in a CacheData entry that holds the value and a handler able to rebuild
 * it, and leaves raw storage to subclasses through InnerGetData and InnerSetData. An entry is
 * created the first time a key is seen and reused afterwards, so later calls only swap its handler
 * or value. Expiring clears the value, and the next GetData asks the entry to refill itself. Each
 * newly stored key is also recorded in a static set so that ExpireDatas can walk them.
 */
using System;
using System.Collections.Generic;
using System.Web.Caching;

namespace Ellatro.Common35.Cache
{
    public abstract class PermanentCacheBase : IPermanentCache
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Static, so the set is shared by every instance of every subclass; ExpireDatas on one
        /// cache also walks keys stored by others, and ExpireData skips any key whose lookup does
        /// not yield a CacheData.
        /// </summary>
        private static readonly HashSet<string> _keys = new HashSet<string>();

        protected abstract object InnerGetData(string key);

        protected abstract void InnerSetData(string key, object data, CacheDependency dependency);

        private void DoInnerSetData(string key, object data, CacheDependency dependency)
        {
            InnerSetData(key, data, dependency);
            lock (_lock)
            {
                _keys.Add(key);
            }
        }

        private static IEnumerable<string> Keys
        {
            get
            {
                lock (_lock)
                {
                    // Copies the keys out under the lock, so callers iterate a snapshot and never
                    // race with the Add in DoInnerSetData.
                    var keys = new string[_keys.Count];
                    if (0 < keys.Length)
                    {
                        _keys.CopyTo(keys);
                    }
                    return keys;
                }
            }
        }

        public bool ContainKey(string key)
        {
            return InnerGetData(key) != null;
        }

        public void SetDataWithPathDependency(string key, Func<object> handler, params string[] paths)
        {
            if (paths == null || paths.Length == 0)
            {
                throw new ArgumentNullException("paths");
            }
            // The dependency is built before it is known whether the key exists; if an entry is
            // already there, GetOrCreateCacheData disposes it unused.
            var cacheData = GetOrCreateCacheData(key, new CacheDependency(paths));
            InitCacheData(cacheData, handler);
        }

        public void SetData(string key, Func<object> handler)
        {
            SetData(key, handler, true);
        }

        /// <summary>
        /// 缓存一个方法的执行结果
        /// </summary>
        /// <param name="handler">处理数据的方法</param>
        /// <param name="immediateUpdateData">是否立刻更新数据</param>
        public void SetData(string key, Func<object> handler, bool immediateUpdateData)
        {
            var cacheData = GetOrCreateCacheData(key);
            InitCacheData(cacheData, handler, immediateUpdateData);
        }

        public void SetData(string key, object data)
        {
            // Sets the value directly without running or replacing the handler, so after an expiry
            // GetData refills it through UpdateData with whatever handler the entry already had.
            GetOrCreateCacheData(key).Data = data;
        }

        public T GetData<T>(string key) where T : class
        {
            return GetData(key) as T;
        }

        /// <summary>
        /// 得到被缓存的数据
        /// </summary>
        public object GetData(string key)
        {
            var cacheData = InnerGetData(key) as CacheData;
            if (cacheData == null)
            {
                return null;
            }
            // A null value means expired or never loaded, so the entry is refilled through
            // UpdateData before its value is returned.
            if (cacheData.Data == null)
            {
                cacheData.UpdateData(false);
            }
            return cacheData.Data;
        }

        /// <summary>
        /// 过期指定Key的数据
        /// </summary>
        public void ExpireData(string key)
        {
            var cacheData = InnerGetData(key) as CacheData;
            if (cacheData != null)
            {
                cacheData.Data = null;
            }
        }

        /// <summary>
        /// 过期所有缓存的数据
        /// </summary>
        public void ExpireDatas()
        {
            foreach (var key in Keys)
            {
                ExpireData(key);
            }
        }

        private CacheData GetOrCreateCacheData(string key)
        {
            return GetOrCreateCacheData(key, null);
        }

        private CacheData GetOrCreateCacheData(string key, CacheDependency dependency)
        {
            var cacheData = InnerGetData(key) as CacheData;

            if (cacheData == null)
            {
                cacheData = new CacheData {Key = key};
                DoInnerSetData(key, cacheData, dependency);
            }
            else if (dependency != null)
            {
                // The caller's new dependency is not attached to an existing entry, so it is
                // disposed here rather than left open.
                dependency.Dispose();
            }
            return cacheData;
        }

        private static void InitCacheData(CacheData cacheData, Func<object> handler, bool immediateUpdateData = true)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            cacheData.GetDataHandler = handler;

            // With immediateUpdateData false the handler is only stored, and the value is loaded
            // later when GetData finds it null.
            if (immediateUpdateData)
            {
                cacheData.UpdateData(true);
            }
        }
    }
}
