/*
 * Holds static helpers used across the library: null-tolerant callback raising and UI-thread
 * marshalling, string and hex formatting, collection copying and searching, name-case
 * normalisation and array min, max, compare and fill. It also covers byte-order conversion, quiet
 * disposal and a settable shared instance. Most helpers treat a null source as empty and return an
 * empty result. ToDictionary, Min, Max and SetArrayValue instead throw on null. StringUtils.Trim
 * is the trimming step of every ConvertUtils check, and CharCaseUtils.ToCase is the key normaliser
 * of NameValueRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Ellatro.Common20
{
    /// <summary>Null-safe raising of callbacks.</summary>
    public static class EventUtils
    {
        public static void FireEvent(Action20 handler)
        {
            // The delegate arrives as a parameter, so the null check and the call see the same
            // value even if the source event is unsubscribed in between.
            if (handler != null) handler();
        }

        public static void FireEvent<T>(Action<T> handler, T arg)
        {
            if (handler != null) handler(arg);
        }

        public static void FireEvent<T1, T2>(Action20<T1, T2> handler, T1 arg1, T2 arg2)
        {
            if (handler != null) handler(arg1, arg2);
        }

        /// <summary>Runs the handler on the target's thread (directly when no target or no marshalling is needed).</summary>
        public static void Invoke(Control target, Action20 handler)
        {
            if (handler == null) return;
            // Control.Invoke blocks the calling thread until the UI thread has run the handler,
            // and any exception from the handler is rethrown to the caller.
            if (target != null && target.InvokeRequired) target.Invoke(handler);
            else handler();
        }

        public static void Invoke(Control target, MethodInvoker handler)
        {
            if (handler == null) return;
            if (target != null && target.InvokeRequired) target.Invoke(handler);
            else handler();
        }

        public static void Invoke<T>(Control target, Action<T> handler, T arg)
        {
            if (handler == null) return;
            if (target != null && target.InvokeRequired) target.Invoke(handler, arg);
            else handler(arg);
        }
    }

    public static class StringUtils
    {
        public const string Point = ".";
        public const char SlashChar = '/';
        /// <summary>First character of a site-relative path such as "./images/a.png".</summary>
        public const char RelativePathPrefixChar = '.';
        public const string RelativePathPrefixSlash = "./";
        /// <summary>Marks an absolute url ("http://...").</summary>
        public const string WebAdressSlash = "://";

        /// <summary>Trimmed text of the value; null for null.</summary>
        public static string Trim(object value)
        {
            // Any object is turned into text first, so 12 gives "12". Whitespace-only text becomes
            // "", which ConvertUtils treats as empty.
            return value == null ? null : value.ToString().Trim();
        }

        /// <summary>Display text of the value; "" for null.</summary>
        public static string ToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        public static string ToLower(string value)
        {
            // Lower-casing uses the current culture, and null gives "" rather than null, unlike
            // Trim.
            return value == null ? string.Empty : value.ToLower();
        }

        public static string[] Split(string text, string separator)
        {
            // StringSplitOptions.None keeps empty parts: "a,,b" split on "," gives "a", "" and
            // "b". A null or empty text gives an empty array rather than one empty element.
            return string.IsNullOrEmpty(text) ? new string[0] : text.Split(new[] { separator }, StringSplitOptions.None);
        }

        public static string Join<T>(IEnumerable<T> items, string separator)
        {
            var sb = new StringBuilder();
            if (items == null) return string.Empty;
            foreach (var item in items)
            {
                // The separator is skipped while nothing has been appended yet, so leading items
                // that render as "" produce no separator: the items "" and "b" join to "b".
                if (sb.Length > 0) sb.Append(separator);
                sb.Append(item);
            }
            return sb.ToString();
        }

        public static bool EqualIgnoreCase(string a, string b)
        {
            // Ordinal comparison ignores culture rules, and two nulls count as equal.
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Bytes as upper-case hex pairs separated by spaces, e.g. "55 CC".</summary>
        public static string ToHex(this byte[] bytes)
        {
            if (bytes == null) return string.Empty;
            var sb = new StringBuilder(bytes.Length * 3);
            foreach (var b in bytes)
            {
                // Each byte writes two characters, so after the first byte a space goes before
                // every later pair. An empty array gives "".
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }

    public static class CollectionUtils
    {
        public static T[] ToArray<T>(ICollection<T> source)
        {
            if (source == null) return new T[0];
            var result = new T[source.Count];
            source.CopyTo(result, 0);
            return result;
        }

        public static bool Contains<T>(IEnumerable<T> source, T item)
        {
            if (source == null) return false;
            // EqualityComparer<T>.Default uses IEquatable<T> when T implements it, and it copes
            // with null items and a null item to find.
            var comparer = EqualityComparer<T>.Default;
            foreach (var t in source)
            {
                if (comparer.Equals(t, item)) return true;
            }
            return false;
        }

        public static T FirstOrDefault<T>(IEnumerable<T> source, Predicate<T> match)
        {
            if (source == null) return default(T);
            foreach (var t in source)
            {
                if (match(t)) return t;
            }
            return default(T);
        }

        /// <summary>Casts each element of a non-generic sequence to T.</summary>
        public static List<T> ToList<T>(IEnumerable source)
        {
            var result = new List<T>();
            if (source == null) return result;
            foreach (var o in source)
            {
                // Unboxing needs the exact type: a boxed int cast to long throws
                // InvalidCastException.
                result.Add((T)o);
            }
            return result;
        }

        /// <summary>An independent copy of the dictionary.</summary>
        public static IDictionary<TKey, TValue> ToDictionary<TKey, TValue>(IDictionary<TKey, TValue> source)
        {
            // The copy uses the default comparer, so copying a source built with a custom
            // comparer, such as a case-insensitive one, gives exact-match lookups. A null source
            // throws.
            var result = new Dictionary<TKey, TValue>();
            foreach (var pair in source)
            {
                result.Add(pair.Key, pair.Value);
            }
            return result;
        }
    }

    public static class CharCaseUtils
    {
        /// <summary>Normalises a name for case-insensitive lookups (upper case); null stays null.</summary>
        public static string ToCase(string value)
        {
            // Invariant upper-casing makes "id" and "Id" the same key whatever the thread's
            // culture. NameValueRow applies it both when storing column names and when looking
            // them up, so the two stay consistent.
            return value == null ? null : value.ToUpperInvariant();
        }
    }

    public static class ForUtils
    {
        public static void ForEach<TKey, TValue>(IDictionary<TKey, TValue> source, Action20<TKey, TValue> handler)
        {
            if (source == null) return;
            foreach (var pair in source)
            {
                // Changing the dictionary inside the handler makes the enumeration throw
                // InvalidOperationException.
                handler(pair.Key, pair.Value);
            }
        }

        public static void ForEach<T>(IEnumerable<T> source, Action<T> handler)
        {
            if (source == null) return;
            foreach (var item in source)
            {
                handler(item);
            }
        }
    }

    public static class ArrayUtils
    {
        public static int Min(int[] values)
        {
            // values[0] seeds the result, so an empty array throws IndexOutOfRangeException. For
            // {3, -1, 7} this returns -1, and Max returns 7.
            int result = values[0];
            foreach (var v in values) if (v < result) result = v;
            return result;
        }

        public static int Max(int[] values)
        {
            int result = values[0];
            foreach (var v in values) if (v > result) result = v;
            return result;
        }

        /// <summary>Element-wise equality; two nulls are equal.</summary>
        public static bool Equal<T>(this T[] a, T[] b)
        {
            // When either array is null, reference equality decides: both null gives true, and one
            // null gives false.
            if (a == null || b == null) return a == b;
            if (a.Length != b.Length) return false;
            var comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < a.Length; i++)
            {
                if (!comparer.Equals(a[i], b[i])) return false;
            }
            return true;
        }

        public static void SetArrayValue<T>(this T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = value;
            }
        }
    }

    public static class NumberUtils
    {
        /// <summary>Upper-case hex, at least two digits.</summary>
        public static string ToHex(int value)
        {
            // X2 pads to two digits but never truncates: 5 gives "05", 4096 gives "1000" and -1
            // gives "FFFFFFFF".
            return value.ToString("X2");
        }
    }

    public static class ByteUtils
    {
        public static int HostToBigEndian(int value)
        {
            // On a little-endian host 0x01020304 becomes 0x04030201, and on a big-endian host the
            // value is returned unchanged.
            return System.Net.IPAddress.HostToNetworkOrder(value);
        }

        public static short HostToBigEndian(short value)
        {
            return System.Net.IPAddress.HostToNetworkOrder(value);
        }
    }

    public static class DisposeUtils
    {
        /// <summary>Disposes the object if not null; exceptions are swallowed.</summary>
        public static void Dispose(IDisposable obj)
        {
            if (obj == null) return;
            try
            {
                // Any exception from Dispose is discarded, so this can run in cleanup paths
                // without replacing an exception already in flight.
                obj.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }

    public static class DBConvertUtils
    {
        public static bool IsNull(object value)
        {
            // Covers both plain null and DBNull.Value, which IDataRecord.GetValue returns for an
            // SQL NULL.
            return value == null || value is DBNull;
        }
    }

    /// <summary>Holds one shared instance of T, set by T itself.</summary>
    public static class Singleton<T>
    {
        /// <summary>
        /// Nothing creates the instance: it reads default(T) until it is set, and each closed type
        /// T has its own slot.
        /// </summary>
        public static T Instance { get; set; }
    }
}
