/*
 * Declares a keyed cache contract in which data is set directly or from a producing delegate,
 * optionally with path dependencies, and can be expired by key or all at once.
 */
using System;

namespace Ellatro.Common35.Cache {
	public interface IPermanentCache {
		bool ContainKey(string key);
		void SetDataWithPathDependency(string key, Func<object> handler, params string[] paths);
		void SetData(string key, Func<object> handler);
		void SetData(string key, Func<object> handler, bool immediateUpdateData);
		void SetData(string key, object data);

		void ExpireData(string key);
		void ExpireDatas();
		T GetData<T>(string key) where T : class;
		object GetData(string key);
	}
}
