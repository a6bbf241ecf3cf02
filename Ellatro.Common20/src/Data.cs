using System;
using System.Collections.Generic;
using System.Data;

namespace Ellatro.Common20.QueryData
{
    /// <summary>One result row keyed by column name (names normalised by CharCaseUtils.ToCase).</summary>
    public class NameValueRow
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public NameValueRow(IDataRecord record)
        {
            ColumnNames = new string[record.FieldCount];
            for (int i = 0; i < record.FieldCount; i++)
            {
                ColumnNames[i] = CharCaseUtils.ToCase(record.GetName(i));
                _values[ColumnNames[i]] = record.IsDBNull(i) ? null : record.GetValue(i);
            }
        }

        public string[] ColumnNames { get; private set; }

        /// <summary>The column's value; null when the column is missing or DBNull.</summary>
        public object this[string column]
        {
            get
            {
                object value;
                return _values.TryGetValue(CharCaseUtils.ToCase(column) ?? string.Empty, out value) ? value : null;
            }
        }
    }

    /// <summary>Describes a command parameter; DbType.Object means "infer from the value".</summary>
    public class QueryParameterBase
    {
        public QueryParameterBase()
        {
            DbType = DbType.Object;
            ParamDirection = ParameterDirection.Input;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection ParamDirection { get; set; }
    }
}

namespace Ellatro.Common20.Pool
{
    /// <summary>Marks a type that a PoolBase may hold.</summary>
    public interface IObjectPoolItem<T>
    {
    }

    /// <summary>Pool of reusable items; UnInitializeHandler resets an item when it is released.</summary>
    public class PoolBase<T> where T : IObjectPoolItem<T>
    {
        private readonly Stack<T> _items = new Stack<T>();

        public Func<T> CreateHandler { get; set; }

        public Action<T> UnInitializeHandler { get; set; }

        public T Acquire()
        {
            lock (_items)
            {
                if (_items.Count > 0) return _items.Pop();
            }
            return CreateHandler();
        }

        public void Release(T item)
        {
            if (UnInitializeHandler != null) UnInitializeHandler(item);
            lock (_items)
            {
                _items.Push(item);
            }
        }
    }

    /// <summary>Pool of wrapped inner objects; UnInitializeInnerObjectHandler resets one when it is released.</summary>
    public class PoolItemPoolBase<T> where T : class
    {
        private readonly Stack<T> _items = new Stack<T>();

        public Func<T> CreateInnerObjectHandler { get; set; }

        public Action<T> UnInitializeInnerObjectHandler { get; set; }

        public T Acquire()
        {
            lock (_items)
            {
                if (_items.Count > 0) return _items.Pop();
            }
            return CreateInnerObjectHandler();
        }

        public void Release(T item)
        {
            if (UnInitializeInnerObjectHandler != null) UnInitializeInnerObjectHandler(item);
            lock (_items)
            {
                _items.Push(item);
            }
        }
    }
}
