/*
 * Static helpers that merge two candidate values and compare two attributes, giving a three-state
 * answer: true for equal, false for different, null for undecidable. Most GetProper methods return
 * the one side that is set, or the shared value when both agree. On a conflict they return a
 * per-type sentinel: ErrorString, a type maximum, or int.MaxValue for nil reasons. The Compare
 * methods check the nil reasons first. When the reasons match, they compare the values and turn a
 * sentinel on either side into null. When the reasons differ, an int.MaxValue reason gives null
 * and anything else gives false. A conflict found while merging therefore surfaces later as an
 * unknown comparison.
 */
using SytaVio;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    static class Bazowe
    {
        /// <summary>
        /// Conflict marker returned by GetProperString; CompareStrings answers null when either
        /// side equals it.
        /// </summary>
        public const string ErrorString = "E R R O R S T R I N G 1 2 3 4 5 6 7 8 9 0";
        /// <summary>
        /// The sentinels below mark a conflicting value. The Compare method for each type returns
        /// null when either side equals its sentinel, so a genuine value equal to the type maximum
        /// is read the same way. ErrorDateTime matches the DateTime.MaxValue from
        /// GetProperDateTime, and ErrorEnum matches the int.MaxValue from GetProperEnum that
        /// CompareInts tests.
        /// </summary>
        public static DateTime ErrorDateTime = DateTime.MaxValue;
        public static readonly decimal ErrorDecimal = decimal.MaxValue;
        public const int ErrorInt = int.MaxValue;
        public const double ErrorFloat = double.MaxValue;
        public const int ErrorEnum = int.MaxValue;

        /// <summary>
        /// CompareGeometry tests against this instance by reference, since its parameters are typed
        /// object.
        /// </summary>
        public static IGeom ErrorGeometry = new ErrorGeom();
        public static object errorObject = new object();

        public const double geometryPointTolerance = 0.1;

        /// <summary>
        /// Placeholder geometry whose label is ErrorString and whose geom is never assigned, so it
        /// stays null. Because equality uses both fields, any two instances are equal.
        /// </summary>
        internal class ErrorGeom : IGeom, IEquatable<ErrorGeom>
        {
            string label = ErrorString;
            GeometryCollection geom;

            #region Properties
            public string Label { get => label; }
            public GeometryCollection Geom { get => geom; }
            #endregion

            #region IEquatable

            public override bool Equals(object obj)
            {
                return Equals(obj as ErrorGeom);
            }

            public bool Equals(ErrorGeom other)
            {
                return other != null &&
                       label == other.label &&
                       EqualityComparer<GeometryCollection>.Default.Equals(geom, other.geom);
            }

            /// <summary>
            /// Mixes both field hashes with a multiply-and-add scheme. The null geom adds 0, since
            /// EqualityComparer.Default gives 0 for null.
            /// </summary>
            public override int GetHashCode()
            {
                var hashCode = 455950274;
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(label);
                hashCode = hashCode * -1521134295 + EqualityComparer<GeometryCollection>.Default.GetHashCode(geom);
                return hashCode;
            }

            #endregion

        }
        /// <summary>
        /// Appends every item followed by the separator, so the result keeps a trailing separator:
        /// {"a","b"} gives "a;b;". An empty sequence gives "", and a null item adds only the
        /// separator.
        /// </summary>
        public static string ConcentrateStringList<T>(this T input, string separator = ";") where T : IEnumerable<string>
        {
            string returnedValue = "";

            foreach (var item in input)
                returnedValue += item + separator;

            return returnedValue;
        }

        /// <summary>
        /// Picks the only non-null geometry, or null when both are null. Two set geometries are not
        /// merged; the call throws NotSupportedException.
        /// </summary>
        public static IGeom GetProperGeometry(IGeom a, IGeom b)
        {
            if (a == null && b != null)
                return b;
            else if (a != null && b == null)
                return a;
            else if (a == null && b == null)
                return null;
            else
                throw new NotSupportedException();
        }

        /// <summary>
        /// With no second value this only trims a, and null stays null.
        /// </summary>
        public static string GetProperString(string a)
        {
            return GetProperString(a, null);
        }
        /// <summary>
        /// Trims both sides first. One set side wins, equal sides (both null included) return that
        /// value, and different sides return ErrorString. Example: " x" and "x " give "x"; "x" and
        /// "y" give ErrorString; "" and null give "".
        /// </summary>
        public static string GetProperString(string a, string b)
        {
            if (a != null)
                a = a.Trim();
            if (b != null)
                b = b.Trim();

            if (a != null && b == null)
                return a;
            else if (a == null && b != null)
                return b;
            else if (a == b)//wtedy oba są null lub równe
                return a;
            else
                return ErrorString;
        }

        /// <summary>
        /// Gives the nil reason as its int, or null when absent.
        /// </summary>
        public static int? GetProperNilreason(NilReason? a)
        {
            return GetProperNilreason(a, null);
        }

        /// <summary>
        /// Takes the set value as its int. When both are set and differ, ErrorEnum is returned.
        /// Enum.GetName returns null for a value that is not defined, so Enum.Parse throws on it.
        /// </summary>
        public static int? GetProperEnum<T>(T? a, T? b)
            where T : struct,
        IComparable, IFormattable, IConvertible
        {
            // A name lookup followed by Enum.Parse turns the value into a boxed enum, which is
            // then unboxed as int. The ErrorEnum result equals int.MaxValue, so CompareInts reads
            // it as unknown.
            if (a != null && b == null)
                return (int)Enum.Parse(typeof(T), Enum.GetName(typeof(T), a));
            else if (b != null && a == null)
                return (int)Enum.Parse(typeof(T), Enum.GetName(typeof(T), b));
            else if (a == null && b == null)
                return null;
            else if (a.Equals(b))
                return (int)Enum.Parse(typeof(T), Enum.GetName(typeof(T), a));
            else
                return ErrorEnum;
        }

        /// <summary>
        /// One set side wins, equal sides pass through, and both null give null. A conflict gives
        /// int.MaxValue, which the Compare methods test for in their nil branch to return null.
        /// Example: a set and b null gives a's int.
        /// </summary>
        public static int? GetProperNilreason(NilReason? a, NilReason? b)
        {
            if (a != null && b == null)
                return (int?)a;
            else if (b != null && a == null)
                return (int?)b;
            else if (a == null && b == null)
                return null;
            else if (a == b)
                return (int?)a;
            else
                return int.MaxValue;
        }

        /// <summary>
        /// With b null, a is returned unchanged.
        /// </summary>
        public static DateTime? GetProperDatetime(DateTime? a)
        {
            return GetProperDateTime(a, null);
        }

        /// <summary>
        /// Uses the same selection as GetProperNilreason. A conflict returns DateTime.MaxValue,
        /// which equals ErrorDateTime, so CompareDates later answers null.
        /// </summary>
        public static DateTime? GetProperDateTime(DateTime? a, DateTime? b)
        {
            if (a != null && b == null)
                return a;
            else if (b != null && a == null)
                return b;
            else if (a == null && b == null)
                return null;
            else if (a == b)
                return a;
            else
                return DateTime.MaxValue;
        }

        /// <summary>
        /// Nil reasons match when both are absent or both hold the same number; a set reason
        /// against an absent one does not match. On a match, ErrorString on either side gives null;
        /// otherwise the trimmed values are compared, with null equal only to null. Examples: " a"
        /// vs "a" gives true, and "" vs null gives false. On a mismatch, an int.MaxValue reason
        /// gives null and any other gives false.
        /// </summary>
        public static bool? CompareStrings(string a, string b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue = false;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
                if (a == ErrorString || b == ErrorString)
                    returnedValue = null;
                else
                    returnedValue = a?.Trim() == b?.Trim();
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                    returnedValue = false;
            }

            return returnedValue;
        }

        /// <summary>
        /// Unlike the other comparers, any nil-reason mismatch here gives null rather than false.
        /// With matching reasons, both null is true, one null is false, and otherwise the two flags
        /// are compared.
        /// </summary>
        public static bool? CompareBools(bool? a, bool? b, int? aNil, int? bNil)
        {
            bool? returnedValue = false;
            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == null && b == null)
                    returnedValue = true;
                else if ((a == null && b != null) || (a != null && b == null))
                    returnedValue = false;
                else
                    returnedValue = a == b;
            }
            else
                returnedValue = null;

            return returnedValue;
        }

        public static bool? CompareEnum<T>(T a, T b, int? aNil = null, int? bNil = null)
            where T : struct,
        IComparable, IFormattable, IConvertible
        {
            // Lifts both values to nullable and reuses the nullable overload.
            return CompareEnum<T>((T?)a, (T?)b, aNil, bNil);
        }

        /// <summary>
        /// Each side becomes its int only if it is a defined member; null and undefined values both
        /// become null. Two undefined values, or one undefined and one null, therefore compare as
        /// true in CompareInts.
        /// </summary>
        public static bool? CompareEnum<T>(T? a, T? b, int? aNil = null, int? bNil = null)
            where T : struct,
        IComparable, IFormattable, IConvertible
        {
            // The generic constraints cannot limit T to enums, so other structs are rejected here
            // at run time.
            if (typeof(T).IsEnum)
            {
                int? aTemp = null;
                int? bTemp = null;

                if (a != null && Enum.IsDefined(typeof(T), a))
                    aTemp = (int)Enum.Parse(typeof(T), Enum.GetName(typeof(T), a));
                if (b != null && Enum.IsDefined(typeof(T), b))
                    bTemp = (int)Enum.Parse(typeof(T), Enum.GetName(typeof(T), b));

                return CompareInts(aTemp, bTemp, aNil, bNil);
            }
            else
                throw new Exception("T musi byc typu enum!");
        }

        /// <summary>
        /// Each long is cast to int first, so in the default unchecked context values beyond int
        /// range wrap. For example, 4294967296 becomes 0 and then equals 0. A long equal to
        /// int.MaxValue reads as the sentinel and gives null.
        /// </summary>
        public static bool? CompareInts(long a, long b, int? aNil = null, int? bNil = null)
        {
            return CompareInts((long?)(int)a, (long?)(int)b, aNil, bNil);
        }

        public static bool? CompareInts(long? a, long? b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue;
            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                // The sentinel test comes before the null checks, so int.MaxValue against null
                // gives null, not false.
                if (a == int.MaxValue || b == int.MaxValue)
                    returnedValue = null;
                else if (a == null && b == null)
                    returnedValue = true;
                else if ((a == null && b != null) || (a != null && b == null))
                    returnedValue = false;
                else
                    returnedValue = a.Value == b.Value;
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    // Here the nil reasons differ, so aNil.Equals(bNil) is never true and this
                    // branch always yields false. CompareFloats and CompareDates follow the same
                    // pattern.
                    if (aNil.Equals(bNil) && a == null && b == null)
                        returnedValue = false;
                    else
                        returnedValue = false;
                }
            }

            return returnedValue;
        }

        public static bool? CompareDecimals(decimal a, decimal b, int? aNil = null, int? bNil = null)
        {
            return CompareDecimals((decimal?)a, (decimal?)b, aNil, bNil);
        }

        /// <summary>
        /// As in the int, float and date versions, a nil-reason mismatch that is not a conflict
        /// always gives false.
        /// </summary>
        public static bool? CompareDecimals(decimal? a, decimal? b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                // decimal.MaxValue on either side is the sentinel and gives null, even when the
                // other side is null.
                if (a == ErrorDecimal || b == ErrorDecimal)
                    returnedValue = null;
                else if (a == null && b == null)
                    returnedValue = true;
                else if ((a == null && b != null) || (a != null && b == null))
                    returnedValue = false;
                else
                    returnedValue = a.Value == b.Value;
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    returnedValue = false;
                }
            }

            return returnedValue;
        }

        public static bool? CompareFloats(double a, double b, int? aNil = null, int? bNil = null)
        {
            return CompareFloats((double?)a, (double?)b, aNil, bNil);
        }

        /// <summary>
        /// Values are compared exactly, with no tolerance. 0.1 + 0.2 against 0.3 gives false, and
        /// NaN against NaN gives false because NaN never equals itself.
        /// </summary>
        public static bool? CompareFloats(double? a, double? b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == ErrorFloat || b == ErrorFloat)
                    returnedValue = null;
                else if (a == null && b == null)
                    returnedValue = true;
                else if ((a == null && b != null) || (a != null && b == null))
                    returnedValue = false;
                else
                    returnedValue = a.Value == b.Value;
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    if (aNil == bNil && a == null && b == null)
                        returnedValue = false;
                    else
                        returnedValue = false;
                }
            }

            return returnedValue;
        }

        public static bool? CompareDates(DateTime a, DateTime b, int? aNil = null, int? bNil = null)
        {
            return CompareDates((DateTime?)a, (DateTime?)b, aNil, bNil);
        }

        /// <summary>
        /// Equal dates are decided by CompareTo, which looks only at ticks, so the same ticks with
        /// different DateTimeKind compare as equal. DateTime.MaxValue on either side gives null.
        /// </summary>
        public static bool? CompareDates(DateTime? a, DateTime? b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == ErrorDateTime || b == ErrorDateTime)
                    returnedValue = null;
                else if (a == null && b == null)
                    returnedValue = true;
                else if ((a == null && b != null) || (a != null && b == null))
                    returnedValue = false;
                else
                    returnedValue = a.Value.CompareTo(b.Value) == 0;
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    if (
                        aNil == bNil &&
                        a == null &&
                        b == null)
                        returnedValue = false;
                    else
                        returnedValue = false;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// Compares lists as sets of selector keys, a null key included. Counts per key are not
        /// compared, so {x,x,y} equals {x,y,y} when the lengths match. An empty list and a null
        /// list are not equal.
        /// </summary>
        public static bool? CompareLists<T, K>(List<T> a, List<T> b, Func<T, K> selector, int? aNil = null, int? bNil = null)
        {
            // A missing selector throws before any list is examined.
            if (selector == null)
                throw new Exception();

            bool? returnedValue = false;
            // These two shortcuts run before the nil reasons are checked. Two empty lists or two
            // null lists give true, and one null list gives false, whatever the nil reasons are.
            if ((a != null && a.Count == 0 && b != null && b.Count == 0) || (a == null && b == null))
                return true;
            if ((a != null && b == null) || (a == null && b != null))
                return false;
            // Lists of different length drop to the nil branch. With equal nil reasons, 2 items
            // against 3 give false, and the result is null only if a nil reason is int.MaxValue.
            if (((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value)) && a.Count == b.Count)
            {
                List<T> aTemp = a;
                List<T> bTemp = b;
                // The lists have equal, non-zero length here. A list with no nulls against one
                // with only nulls differs, e.g. {x} against {null}.
                if ((a.All(x => x != null) && b.All(x => x == null))
                    || (b.All(x => x != null) && a.All(x => x == null)))
                {
                    return false;
                }
                else if (a.Where(x => x == null).Count() == b.Where(x => x == null).Count())
                {
                    if (a.Where(x => x != null).Count() == b.Where(x => x != null).Count())
                    {
                        aTemp = a.Where(x => x != null).ToList();
                        bTemp = b.Where(x => x != null).ToList();
                    }
                }
                // Keys are compared with K's default equality, so duplicates vanish and order is
                // ignored.
                HashSet<K> aKeys = new HashSet<K>(aTemp.Select(selector));
                HashSet<K> bKeys = new HashSet<K>(bTemp.Select(selector));
                returnedValue = aKeys.SetEquals(bKeys);
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    returnedValue = false;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// Both null gives true. Otherwise each side goes to the selector, even a null one, and the
        /// key from a decides through its Equals, so a null key from a throws
        /// NullReferenceException. On a nil mismatch, int.MaxValue gives null and anything else
        /// gives false.
        /// </summary>
        public static bool? CompareObjects<T, K>(T a, T b, Func<T, K> selector, int? aNil = null, int? bNil = null)
        {
            if (selector == null)
                throw new Exception();
            bool? returnedValue = false;
            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == null && b == null)
                    returnedValue = true;
                else
                    returnedValue = selector(a).Equals(selector(b));
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    returnedValue = false;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// An area present on only one side gives false. A value or
        /// enum that returns unknown makes the whole result unknown.
        /// </summary>
        public static bool? CompareArea(Area a, Area b, int? aNil = null, int? bNil = null, bool ignoreUOM = false, bool ignorePrecision = false)
        {
            bool? returnedValue = false;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == null && b == null)
                    return true;
                if (a == null || b == null)
                    return false;

                // The value goes through CompareFloats without nil reasons, so only exact
                // inequality or ErrorFloat matters. Unit and precision go through CompareEnum,
                // where two undefined values count as equal. Example: equal values with different
                // Uom give false unless ignoreUOM is set.
                bool? areValueEqual = CompareFloats(a.Value, b.Value);
                bool? areUOMEqual;
                if (ignoreUOM) areUOMEqual = true;
                else areUOMEqual = CompareEnum(a.Uom, b.Uom);

                bool? arePrecisionEqual;
                if (ignorePrecision) arePrecisionEqual = true;
                else arePrecisionEqual = CompareEnum(a.Precyzja, b.Precyzja);
                if (areValueEqual == null || areUOMEqual == null || arePrecisionEqual == null)
                    returnedValue = null;
                else
                    returnedValue = areValueEqual == true &&
                    areUOMEqual == true &&
                    arePrecisionEqual == true;
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    returnedValue = false;
                }
            }

            return returnedValue;
        }

        /// <summary>
        /// With matching nil reasons both branches give null, so this method never reports
        /// geometries as equal or different. A nil-reason mismatch gives false, or null when either
        /// reason is int.MaxValue.
        /// </summary>
        public static bool? CompareGeometry(object a, object b, int? aNil = null, int? bNil = null)
        {
            bool? returnedValue = false;

            if ((aNil == null && bNil == null) || (aNil != null && bNil != null && aNil.Value == bNil.Value))
            {
                if (a == ErrorGeometry || b == ErrorGeometry)
                    returnedValue = null;
                else
                    returnedValue = null;
                    
            }
            else
            {
                if (aNil == int.MaxValue || bNil == int.MaxValue)
                    returnedValue = null;
                else
                {
                    returnedValue = false;
                }
            }

            return returnedValue;
        }
    }
}
