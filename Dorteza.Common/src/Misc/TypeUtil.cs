/*
 * Reflection helpers: copying named properties between objects, and turning the text of a setting
 * into a value of a property's type.
 */
using System;
using System.ComponentModel;

namespace Dorteza.Misc
{
    public static class TypeUtil
    {
        /// <summary>
        /// Copies each named public property from source to target; both must have it, with
        /// assignable types.
        /// </summary>
        public static void MapProperty(object source, object target, params string[] propertyList)
        {
            Type sourceType = source.GetType();
            Type targetType = target.GetType();
            foreach (string name in propertyList)
            {
                object value = sourceType.GetProperty(name).GetValue(source, null);
                targetType.GetProperty(name).SetValue(target, value, null);
            }
        }

        /// <summary>
        /// Converts invariant-culture text to the given type (string, primitives, enums by name,
        /// Guid, DateTime, TimeSpan, nullable types, and any type with a TypeConverter).
        /// </summary>
        public static object ConvertTo(string value, Type type)
        {
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }
}
