/*
 * Pools Entity Framework object contexts; when the pool uninitializes an item, it first clears the
 * context's cache and then closes its connection.
 */
using System.Data.Objects;
using Ellatro.Common20.Pool;

namespace Ellatro.Common35
{
    public class AEFPool<T>
        : PoolBase<T>
        where T : ObjectContext, IObjectPoolItem<T>
    {
        public AEFPool()
        {
            this.UnInitializeHandler = UnInitialize;
        }

        static void UnInitialize(T objectContext)
        {
            AEFUtils.ClearCache(objectContext);
            AEFUtils.CloseConnection(objectContext);
        }
    }
}
