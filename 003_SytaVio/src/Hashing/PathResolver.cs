/*
 * Resolves a dotted member path against an object by reflection, giving the values that templates
 * are filled with. ResolvePath reads the first path segment through GetMemberValue and recurses on
 * the rest of the path. When a segment yields a collection other than a string, it resolves the
 * rest of the path for each item instead. GetMemberValue looks the name up case-insensitively as a
 * property, field, parameterless method or method of ExtensionMethods. It turns a missing member,
 * or a read that throws, into the Error text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SytaVio;
using Schema;

namespace Hashing
{
    static class PathResolver
    {
        #region Constants

        const string Error = "#BŁĄD";
        /// <summary>
        /// IgnoreCase makes every lookup case-insensitive, and Static lets public static members be
        /// found too; for those, the instance passed to GetValue or Invoke is ignored.
        /// </summary>
        const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

        #endregion

        #region Methods

        /// <summary>
        /// When key contains the marker from StringTable.CachedString353, it is split at its first
        /// '.'. Example: for "Osoby.Imie" on an object whose Osoby is a list of two items, the
        /// result is a collection of the two Imie values. A null fo gives null for any key.
        /// </summary>
        internal static object ResolvePath(object fo, string key) {
            if (fo != null && key.Contains(StringTable.CachedString353())) {
                var ns = key.IndexOf('.');
                var memberPath = key.Substring(ns + 1);
                var o = GetMemberValue(fo, key.Substring(0, ns));
                // Strings are kept out of the collection branch so that a text value is not split
                // into characters.
                if (o is string || !(o is IEnumerable enumerable))
                    return ResolvePath(o, memberPath);
                else return enumerable.ConvertAll2(item => ResolvePath(item, memberPath));
            }
            return GetMemberValue(fo, key);
        }

        /// <summary>
        /// The property wins over the field, the field over the method, and the method over the
        /// extension method. All four lookups run before the try block.
        /// </summary>
        private static object GetMemberValue(object o, string key) {
            if (o != null) {
                var fi = FindField(o.GetType(), key);
                var pi = FindProperty(o.GetType(), key);
                var mi = FindMethod(o.GetType(), key);
                var em = FindExtensionMethod(key);
                try {
                    return pi != null ? pi.GetValue(o) :
                        fi != null ? fi.GetValue(o) :
                        mi != null ? mi.Invoke(o, new object[0]) :
                        em != null ? em.Invoke(null, new object[] { o }) : Error;
                }
                catch { return Error; }
            }
            else return null;
        }

        /// <summary>
        /// Recursing through BaseType finds public static members of base classes, which GetField
        /// does not return without FlattenHierarchy. The two finders below recurse the same way.
        /// </summary>
        private static FieldInfo FindField(Type type, string fieldName) {
            var fi = type.GetField(fieldName, flags);
            if (fi == null && type.BaseType != null)
                return FindField(type.BaseType, fieldName);
            else return fi;
        }
        private static PropertyInfo FindProperty(Type type, string fieldName) {
            var pi = type.GetProperty(fieldName, flags);
            if (pi == null && type.BaseType != null)
                return FindProperty(type.BaseType, fieldName);
            else return pi;
        }
        private static MethodInfo FindMethod(Type type, string fieldName) {
            var mi = type.GetMethod(fieldName, flags);
            if (mi == null && type.BaseType != null)
                return FindMethod(type.BaseType, fieldName);
            else return mi;
        }
        private static MethodInfo FindExtensionMethod(string mn) => typeof(ExtensionMethods).GetMethod(mn, flags);

        #endregion
    }
}
