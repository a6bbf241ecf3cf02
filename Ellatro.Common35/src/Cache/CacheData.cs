using System;
using System.Runtime.CompilerServices;
using Ellatro.Common20;

namespace Ellatro.Common35.Cache
{
    /// <summary>
    /// Holds one lazily loaded cached value together with the delegate that reloads it.
    /// </summary>
    public class CacheData
    {
        public string Key { get; set; }
        public object Data { get; set; }
        public Func<object> GetDataHandler { get; set; }
        /// <summary>
        /// Synchronized locks on this instance, so concurrent callers are serialized and, without
        /// forceUpdate, only the first one loads. A handler that returns null is run again on the
        /// next call, because null means not loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UpdateData(bool forceUpdate)
        {
            if (this.GetDataHandler == null)
            {
                return;
            }
            if (this.Data == null || forceUpdate == true)
            {
                TraceUtils.Debug(string.Format("Start CacheData UpdateData({0}).", this.Key));
                this.Data = this.GetDataHandler();
                TraceUtils.Debug(string.Format("End CacheData UpdateData({0}).", this.Key));
            }
        }
    }
}
