/*
 * Produces a readable text description of any object, choosing a strategy by its runtime type.
 * GetDescription checks, in order, a handler registered for the exact type, strings, byte arrays,
 * enumerables described item by item, system types, and entity objects whose readable system-typed
 * properties are listed by reflection; anything else uses ToString. The null text and both
 * formatting delegates are static settings that every call shares.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Ellatro.Common20.Reflection;

namespace Ellatro.Common35
{
    public static class ObjectDescriptionUtils
    {
        /// <summary>
        /// Keyed by exact runtime type, so a handler registered for a base class is not used for
        /// derived objects; missing keys read as null, so no separate ContainsKey is needed.
        /// </summary>
        private static readonly SyncHashDictionary<Type, Func<object, string>> _type2DescriptionHandlers =
            new SyncHashDictionary<Type, Func<object, string>>();

        static ObjectDescriptionUtils()
        {
            // Defaults: null prints as "null", a pair as "Name = value" and a list as "[a, b]"; a
            // null array passed to the list formatter gives "[]".
            NullDescription = "null";
            FormatNameValueHandler = (name, value) => string.Format("{0} = {1}", name, value ?? NullDescription);
            FormatDescriptionsHandler = delegate(string[] descriptions)
                                            {
                                                var desc = string.Empty;
                                                if (descriptions != null)
                                                {
                                                    desc = string.Join(", ", descriptions);
                                                }
                                                return string.Format("[{0}]", desc);
                                            };
        }

        public static string NullDescription { get; set; }

        /// <summary>
        /// The setter is public and the getter private, so callers can replace the formatting but
        /// reach it only through FormatNameValue.
        /// </summary>
        public static Func<string, object, string> FormatNameValueHandler { private get; set; }

        public static Func<string[], string> FormatDescriptionsHandler { private get; set; }

        public static string FormatNameValue(string name, object value)
        {
            return FormatNameValueHandler(name, value);
        }

        public static string FormatDescriptions(string[] descriptions)
        {
            return FormatDescriptionsHandler(descriptions);
        }

        private static bool IsSystemType(Type type)
        {
            return ReflectionUtils.IsSystemType(type);
        }

        private static string GetDescriptionByReflection(Type type, object data)
        {
            var list = new List<string>();
            foreach (
                    var property in
                            (List<PropertyInfo>)ReflectionUtils.GetPublicCanReadProperties(type))
            {
                // Only properties whose type ReflectionUtils counts as a system type are listed;
                // each value still goes through GetDescription.
                if (IsSystemType(property.PropertyType))
                {
                    var value = ReflectionUtils.GetPropertyValue(property, data);
                    list.Add(FormatNameValue(property.Name, GetDescription(value)));
                }
            }
            return FormatDescriptions(list.ToArray());
        }

        public static string GetDescription(object data)
        {
            if (data == null)
            {
                return NullDescription;
            }

            var type = data.GetType();
            var processor = _type2DescriptionHandlers[type];
            if (processor != null)
            {
                return processor(data);
            }
            // Strings are handled before the IEnumerable branch, which would otherwise describe
            // them character by character.
            if (type.FullName == "System.String")
            {
                return data.ToString();
            }
            if (type.FullName == "System.Byte[]")
            {
                // Byte arrays print only the type name rather than every byte.
                return "System.Byte[]";
            }
            var enumerable = data as IEnumerable;
            if (enumerable != null)
            {
                var list = new List<string>();
                foreach (var item in enumerable)
                {
                    // Each item goes back through GetDescription, so nested collections print
                    // nested; a List<string> holding "a" and null gives "[a, null]".
                    list.Add(GetDescription(item));
                }
                return FormatDescriptions(list.ToArray());
            }
            if (IsSystemType(type))
            {
                return data.ToString();
            }
            // Only types whose direct base class is EntityObject qualify; a deeper inheritance
            // chain falls through to ToString.
            if (type.BaseType != null && type.BaseType.FullName == "System.Data.Objects.DataClasses.EntityObject")
            {
                return GetDescriptionByReflection(type, data);
            }
            return data.ToString();
        }

        public static void SetHandler<T>(Func<object, string> handler)
        {
            _type2DescriptionHandlers[typeof(T)] = handler;
        }

        public static void SetHandlers(Type[] keys, Func<object, string>[] handlers)
        {
            // Empty keys return before handlers is examined; otherwise a length mismatch throws
            // before any handler is stored, and handlers pair with keys by position, replacing
            // earlier ones.
            if (keys.Length == 0)
            {
                return;
            }
            if (keys.Length != handlers.Length)
            {
                throw new ArgumentException("键集合与代理集合长度不等！");
            }
            var i = 0;
            foreach (var key in keys)
            {
                _type2DescriptionHandlers[key] = handlers[i];
                i += 1;
            }
        }
    }
}
