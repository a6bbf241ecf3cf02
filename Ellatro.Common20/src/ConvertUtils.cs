/*
 * Validates and converts user text, and encrypts and decrypts strings. GetStringValue, and
 * GetNumber behind GetInt32Value and GetDoubleValue, trim the input, check for emptiness and then
 * run their own checks; they convert through ToDataType. The first check that fails appends one
 * message naming the field to the caller's list and returns null. An allowed empty value also
 * returns null, so the caller tells the two apart only by whether a message was added.
 * EncryptUtils builds a DES instance for each call from the key and runs one TransformFinalBlock
 * over UTF-8 or Base64 data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Ellatro.Common20
{
    /// <summary>Validating conversion of user text; failures add a message naming the field and return null.</summary>
    public static class ConvertUtils
    {
        /// <summary>
        /// Checks run in this order: emptiness, then length, then format through ToDataType. An
        /// empty or whitespace-only value with minLength 0 returns null with no message, and
        /// maxLength 0 or less means no upper limit. Example: with minLength 2 and maxLength 10,
        /// the input " a " trims to "a", whose length of 1 fails the length check. On success the
        /// trimmed text is returned, not the converted value.
        /// </summary>
        public static string GetStringValue(string value, string name, int minLength, int maxLength, DataType4Convert dataType, IList<string> messages)
        {
            value = StringUtils.Trim(value);
            int length = value == null ? 0 : value.Length;
            if (length == 0)
            {
                if (minLength > 0) messages.Add(string.Format("{0}不能为空", name));
                return null;
            }
            if (length < minLength || (maxLength > 0 && length > maxLength))
            {
                messages.Add(string.Format("{0}长度应在{1}到{2}之间", name, minLength, maxLength));
                return null;
            }
            if (ToDataType(value, dataType) == null)
            {
                messages.Add(string.Format("{0}格式不正确", name));
                return null;
            }
            return value;
        }

        /// <summary>
        /// The int bounds widen to double exactly, and Int32 parsing already rejects fractions such
        /// as "1.5", so the cast back to int loses nothing.
        /// </summary>
        public static int? GetInt32Value(string value, string name, bool allowEmpty, int min, int max, IList<string> messages)
        {
            double? result = GetNumber(value, name, allowEmpty, min, max, messages, DataType4Convert.Int32);
            return result.HasValue ? (int?)(int)result.Value : null;
        }

        public static double? GetDoubleValue(string value, string name, bool allowEmpty, double min, double max, IList<string> messages)
        {
            return GetNumber(value, name, allowEmpty, min, max, messages, DataType4Convert.Double);
        }

        /// <summary>
        /// Format is checked before range, so "abc" gets the format message and "150" with max 100
        /// gets the range message. Both bounds are inclusive.
        /// </summary>
        private static double? GetNumber(string value, string name, bool allowEmpty, double min, double max, IList<string> messages, DataType4Convert dataType)
        {
            value = StringUtils.Trim(value);
            if (string.IsNullOrEmpty(value))
            {
                if (!allowEmpty) messages.Add(string.Format("{0}不能为空", name));
                return null;
            }
            object number = ToDataType(value, dataType);
            if (number == null)
            {
                messages.Add(string.Format("{0}格式不正确", name));
                return null;
            }
            double result = Convert.ToDouble(number);
            if (result < min || result > max)
            {
                messages.Add(string.Format("{0}应在{1}到{2}之间", name, min, max));
                return null;
            }
            return result;
        }

        /// <summary>The trimmed text converted to the data type; null when empty or not convertible.</summary>
        public static object ToDataType(string value, DataType4Convert dataType)
        {
            value = StringUtils.Trim(value);
            if (string.IsNullOrEmpty(value)) return null;
            switch (dataType)
            {
                case DataType4Convert.Int32:
                    int i;
                    return int.TryParse(value, out i) ? (object)i : null;
                case DataType4Convert.Int64:
                    long l;
                    return long.TryParse(value, out l) ? (object)l : null;
                case DataType4Convert.Double:
                    double d;
                    // Only Double passes NumberStyles.Float explicitly, which accepts a sign, a
                    // decimal point and an exponent but not thousands separators. The separators
                    // follow the current culture here, as they do for the other parses.
                    return double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? (object)d : null;
                case DataType4Convert.Decimal:
                    decimal m;
                    return decimal.TryParse(value, out m) ? (object)m : null;
                case DataType4Convert.DateTime:
                    DateTime t;
                    return DateTime.TryParse(value, out t) ? (object)t : null;
                case DataType4Convert.Boolean:
                    bool b;
                    return bool.TryParse(value, out b) ? (object)b : null;
                default:
                    // String and any unlisted type return the trimmed text as it is, so for them
                    // only emptiness can fail.
                    return value;
            }
        }
    }

    /// <summary>DES (CBC, PKCS7) over UTF-8 text with Base64 cipher text; the first 8 characters of the key are both key and IV.</summary>
    public static class EncryptUtils
    {
        public static string EncryptString(string plainText, string key)
        {
            using (var des = CreateDes(key))
            using (var encryptor = des.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                // A null plainText throws from GetBytes.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptString(string cipherText, string key)
        {
            using (var des = CreateDes(key))
            using (var decryptor = des.CreateDecryptor())
            {
                // Malformed Base64 throws FormatException here, and bad padding after decryption
                // surfaces from TransformFinalBlock as CryptographicException.
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static DES CreateDes(string key)
        {
            // Only the first 8 characters count: the keys "abcdefgh123" and "abcdefghXYZ" give the
            // same cipher text. A key shorter than 8 characters throws from Substring, and
            // non-ASCII characters give more than 8 UTF-8 bytes, which DES rejects as a key size.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            var des = new DESCryptoServiceProvider();
            des.Key = keyBytes;
            des.IV = keyBytes;
            return des;
        }
    }
}
