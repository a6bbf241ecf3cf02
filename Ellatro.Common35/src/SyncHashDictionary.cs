/*
 * Wraps HashDictionary with a ReaderWriterLockSlim so that many readers can proceed together while
 * each write runs alone.
 */
using System.Collections.Generic;
using System.Threading;
using Ellatro.Common20;

namespace Ellatro.Common35
{
    public class SyncHashDictionary<TKey, TValue> : HashDictionary<TKey, TValue> where TValue : class
    {
        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

        public override TValue this[TKey key]
        {
            get
            {
                _lock.EnterReadLock();
                try
                {
                    // ContainsKey and the read share one read lock, so a missing key returns null
                    // (TValue is a reference type) and no concurrent Remove can slip between them.
                    return !ContainsKey(key) ? default(TValue) : base[key];
                }
                finally
                {
                    _lock.ExitReadLock();
                }
            }
            set
            {
                _lock.EnterWriteLock();
                try
                {
                    base[key] = value;
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Remove and Clear are declared without override, so they hide the base methods and take
        /// the lock only when called through this type.
        /// </summary>
        public void Remove(TKey key)
        {
            _lock.EnterWriteLock();
            try
            {
                base.Remove(key);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        public void Clear()
        {
            _lock.EnterWriteLock();
            try
            {
                base.Clear();
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        public IDictionary<TKey, TValue> ToDictionary()
        {
            _lock.EnterReadLock();
            try
            {
                return CollectionUtils.ToDictionary(this);
            }
            finally
            {
                _lock.ExitReadLock();
            }
        }

        public IDictionary<TKey, TValue> ToDictionaryAndClear()
        {
            _lock.EnterWriteLock();
            try
            {
                // Building the result and clearing happen under one write lock, so no write can
                // land between the two steps.
                var result = CollectionUtils.ToDictionary(this);
                base.Clear();
                return result;
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }
    }
}
