/*
 * Runs DoInit once per closed generic type however many HttpApplication objects call Init, using a
 * flag checked before and inside a static lock.
 */
using System.Web;

namespace Ellatro.Common35.HttpModules
{
    /// <summary>
    /// 带有初始化程序的HttpModule基类
    /// 由于ASP.NET管道中的事件是多并发的，因而需要一个线程安全的机制来保证初始化的时机。
    /// 因而本类基于c#中的lock关键字封装了这个逻辑。实现初始化时机的线程安全。
    /// </summary>
    /// <typeparam name="T">需要初始化的程序模块,如对EventBroker进行初始化</typeparam>
    public abstract class InitializerModuleBase<T> : HttpModuleBase
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Static members of a generic class exist per type argument, so each T has its own flag
        /// and lock.
        /// </summary>
        private static bool _inited;

        protected override void OnInit(HttpApplication context)
        {
            if (_inited)
            {
                return;
            }
            lock (_lock)
            {
                if (!_inited)
                {
                    DoInit(context);
                    // Set only after DoInit returns, so if DoInit throws, the next Init call runs
                    // it again.
                    _inited = true;
                }
            }
        }

        protected virtual void DoInit(HttpApplication context)
        {
        }
    }
}
