using System;
using System.Collections.Generic;

namespace Ellatro.Common20
{
    /// <summary>
    /// Dictionary whose indexer returns default(TValue) for a missing key. IDictionary is
    /// re-implemented so that the interface indexer also maps to the (virtual) indexer below.
    /// </summary>
    public class HashDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>
    {
        public new virtual TValue this[TKey key]
        {
            get
            {
                TValue value;
                return TryGetValue(key, out value) ? value : default(TValue);
            }
            set { base[key] = value; }
        }
    }

    /// <summary>List base for typed collections.</summary>
    public class CollectionBase<TItem, TCollection> : List<TItem>
        where TCollection : CollectionBase<TItem, TCollection>
    {
        public CollectionBase()
        {
        }

        public CollectionBase(IEnumerable<TItem> items) : base(items)
        {
        }
    }

    public class PairData<TA, TB>
    {
        public TA DataA { get; set; }
        public TB DataB { get; set; }
    }
}

namespace Ellatro.Common20.Collections
{
    /// <summary>List with predicate helpers as instance members (so they never compete with LINQ).</summary>
    public class Collection<T> : List<T>
    {
        public bool IsEmpty
        {
            get { return Count == 0; }
        }

        /// <summary>Matching items, taken as a snapshot.</summary>
        public IEnumerable<T> Where(Predicate<T> match)
        {
            return FindAll(match);
        }

        public T FirstOrDefault(Predicate<T> match)
        {
            foreach (var item in this)
            {
                if (match(item)) return item;
            }
            return default(T);
        }

        public new Collection<TOut> ConvertAll<TOut>(Converter<T, TOut> converter)
        {
            var result = new Collection<TOut>();
            foreach (var item in this)
            {
                result.Add(converter(item));
            }
            return result;
        }
    }
}
