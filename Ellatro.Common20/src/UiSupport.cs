/*
 * Gathers small UI-side pieces: a value wrapper with implicit conversions, interfaces through
 * which controls expose titles, bound values and query conditions, and string-resource texts with
 * built-in fallbacks. It also packs colours, creates EMF images and reads public properties
 * through reflection. StringResourceValues reads EnvironmentUtils.StringResource again on every
 * access, so the texts follow whatever table is currently set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace Ellatro.Common20.ValueWrapper
{
    /// <summary>Value-type wrapper, converted implicitly to and from T.</summary>
    public struct StackValueWrapper<T>
    {
        /// <summary>
        /// A default(StackValueWrapper&lt;T&gt;) holds default(T).
        /// </summary>
        private readonly T _value;

        public StackValueWrapper(T value)
        {
            _value = value;
        }

        /// <summary>
        /// With both implicit operators, StackValueWrapper&lt;int&gt; w = 5; int x = w; round-trips
        /// the 5 without any casts.
        /// </summary>
        public static implicit operator StackValueWrapper<T>(T value)
        {
            return new StackValueWrapper<T>(value);
        }

        public static implicit operator T(StackValueWrapper<T> wrapper)
        {
            return wrapper._value;
        }
    }
}

namespace Ellatro.Common20.BaseClass
{
    /// <summary>A control whose title comes from a string-resource key.</summary>
    public interface ITitleControl
    {
        string StringResourceKey { get; set; }
    }

    public interface ISetControlTitle
    {
        string Title { set; }
    }

    public interface ISetControlValue
    {
        /// <summary>
        /// This is kept apart from IGetControlValue.Value, so one public get/set Value property can
        /// satisfy both interfaces, while a read-only or write-only control implements just one.
        /// </summary>
        object Value { set; }
    }

    /// <summary>A control bound to a property (or column) by name.</summary>
    public interface IValueControl : ISetControlValue
    {
        string BindPropertyName { get; set; }
    }

    public interface IGetControlValue
    {
        ControlDataType DataType { get; set; }
        object Value { get; }
    }

    public interface IQueryConditionControl : IGetControlValue
    {
        string FieldName { get; set; }
        DataLogicRelation LogicRelation { get; set; }
    }

    /// <summary>Title target that is not itself a control.</summary>
    public abstract class TitleControlBase : ITitleControl, ISetControlTitle
    {
        public string StringResourceKey { get; set; }

        public abstract string Title { set; }
    }
}

namespace Ellatro.Common20.StringResources
{
    public interface IUpdateStringResource
    {
        void UpdateStringResource();
    }

    /// <summary>Texts read from EnvironmentUtils.StringResource, with fallbacks.</summary>
    public static class StringResourceValues
    {
        public static string GetStringResource(string key, string defaultValue)
        {
            // The HashDictionary indexer yields null for a missing key, so missing and empty
            // entries both fall back to defaultValue. A null key throws from the dictionary
            // lookup.
            var value = EnvironmentUtils.StringResource[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static string Yes
        {
            get { return GetStringResource("ButtonTitle_Yes", "是"); }
        }

        public static string No
        {
            get { return GetStringResource("ButtonTitle_No", "否"); }
        }
    }
}

namespace Ellatro.Common20.Drawing
{
    public interface IPaintSelfAndChildren
    {
        void DrawSelf(PaintEventArgs e);
        void DrawChild(Control control, PaintEventArgs e);
    }

    public interface IGetEmfImage
    {
        Image GetEmfImage();
    }

    public static class ColorUtils
    {
        /// <summary>Packs a colour as 0x00BBGGRR (COLORREF order, alpha dropped).</summary>
        public static uint Color2RGBUInt(Color color)
        {
            // Example: R 0x12, G 0x34 and B 0x56 pack to 0x00563412.
            return (uint)(color.R | (color.G << 8) | (color.B << 16));
        }
    }

    public static class MetafileUtils
    {
        /// <summary>An empty EMF the size of the control, made against its device context.</summary>
        public static Metafile CreateMetafile(Control control)
        {
            using (var g = control.CreateGraphics())
            {
                // Every GetHdc must be matched by a ReleaseHdc before the Graphics is used again
                // or disposed. The finally releases it even when the Metafile constructor throws.
                IntPtr hdc = g.GetHdc();
                try
                {
                    // The bounds are in pixels to match MetafileFrameUnit.Pixel. EmfPlusDual
                    // records both EMF+ and plain EMF records, so GDI-only readers can still play
                    // the image.
                    return new Metafile(hdc, new Rectangle(0, 0, control.Width, control.Height), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
                }
                finally
                {
                    g.ReleaseHdc(hdc);
                }
            }
        }
    }
}

namespace Ellatro.Common20.Reflection
{
    public class PropertyInfoCollection : CollectionBase<PropertyInfo, PropertyInfoCollection>
    {
    }

    public static class ReflectionUtils
    {
        /// <summary>Public readable instance properties without index parameters.</summary>
        public static PropertyInfoCollection GetPublicCanReadProperties(Type type)
        {
            var result = new PropertyInfoCollection();
            // Public | Instance includes inherited public properties. The index-parameter filter
            // drops indexers, which GetPropertyValue could not read with null index arguments.
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0) result.Add(p);
            }
            return result;
        }

        public static object GetPropertyValue(PropertyInfo property, object target)
        {
            // An exception thrown by the property getter arrives wrapped in
            // TargetInvocationException.
            return property.GetValue(target, null);
        }

        /// <summary>True for primitives, enums, string, decimal, DateTime, TimeSpan, Guid and their nullables.</summary>
        public static bool IsSystemType(Type type)
        {
            // Unwrapping Nullable first makes int? count as int. Decimal, DateTime, TimeSpan and
            // Guid are listed separately because IsPrimitive is false for them.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }
    }
}
