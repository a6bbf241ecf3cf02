/*
 * Pool variant whose items wrap an ObjectContext; when an inner context is uninitialized, its
 * cache is cleared and then its connection is closed.
 */
using System.Data.Objects;
using Ellatro.Common20.Pool;

namespace Ellatro.Common35
{
    public class PoolItemAEFPool<T>
        : PoolItemPoolBase<T>
        where T : ObjectContext
    {
        public PoolItemAEFPool()
        {
            this.UnInitializeInnerObjectHandler = UnInitialize;
        }

        static void UnInitialize(T objectContext)
        {
            AEFUtils.ClearCache(objectContext);
            AEFUtils.CloseConnection(objectContext);
        }
    }
}
