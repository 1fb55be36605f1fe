using System;
using System.Reflection;
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Retrieves a DependencyProperty by its name.
        /// </summary>
        /// <param name="type">The type that defines the dependency property.</param>
        /// <param name="propertyName">The name of the dependency property.</param>
        /// <returns>A DependencyProperty or null, depending on whether the property name is found or not.</returns>
        public static DependencyProperty GetDependencyProperty(this Type type, string propertyName)
        {
            DependencyProperty retVal = null;
            // FlattenHierarchy lets a property registered on a base type be found through a
            // derived type; a field that exists but does not hold a DependencyProperty also yields
            // null.
            FieldInfo fieldInfo = type.GetField(propertyName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);

            if (fieldInfo != null)
            {
                retVal = fieldInfo.GetValue(null) as DependencyProperty;
            }

            return retVal;
        }

        /// <summary>
        /// Numeric types use the current culture's Parse and throw on malformed text; any type not
        /// listed falls through and gets the string back with each doubled backslash collapsed to
        /// one.
        /// </summary>
        public static object GetStronglyTypedValue(this Type type, string value)
        {
            // Implement for specific Types you need.
            if (type == typeof(System.Int16))
                return System.Int16.Parse(value);
            else if (type == typeof(System.Int32))
                return System.Int32.Parse(value);
            else if (type == typeof(System.Int64))
                return System.Int64.Parse(value);
            else if (type == typeof(System.Single))
                return System.Single.Parse(value);
            else if (type == typeof(System.Double))
                return System.Double.Parse(value);
            else if (type == typeof(System.Decimal))
                return System.Decimal.Parse(value);
            else if (type == typeof(Visibility))
                return Enum.Parse(typeof(Visibility), value);
            else
                return value.Replace("\\\\", "\\");
        }
    }
}
