/*
 * Thin wrappers that reach the main XML helpers of ExtensionMethods under other signatures,
 * filling in what a caller leaves out. The writers pad missing attribute pairs with null, and the
 * readers cast a uint error number to int or swap an out nil reason for a ref one. The enum
 * lookups turn an empty nullable into null before Dictionaries is reached. Each method is
 * stateless and forwards in a single call, passing the error list by ref so that a list the callee
 * creates or replaces reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SytaVio
{
    /// <summary>
    /// The forms in which the feature classes call the XML helpers besides the ones written in
    /// ExtensionMethods.cs; each hands on to those.
    /// </summary>
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Passes null for both attribute name/value pairs and keeps the nil reason and migrate
        /// flag, so the writing goes through the eight-argument overload.
        /// </summary>
        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, NilReason? nil, bool migrateMode = false)
        {
            return xmlElement.AppendXmlElement(name, value, null, null, null, null, nil, migrateMode);
        }

        /// <summary>
        /// Only the second attribute pair is null here; the first is passed on as given.
        /// </summary>
        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, string attribute1Name, string attribute1Value, NilReason? nil, bool migrateMode = false)
        {
            return xmlElement.AppendXmlElement(name, value, attribute1Name, attribute1Value, null, null, nil, migrateMode);
        }

        /// <summary>
        /// The value writes itself with its own gml:id, as in the main overload.
        /// </summary>
        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, bool keepId)
        {
            return xmlElement.AppendXmlElement(name, value);
        }

        /// <summary>
        /// In the default unchecked context the cast wraps values above int.MaxValue, so 3000000000
        /// arrives as -1294967296.
        /// </summary>
        public static T? GetEnumByNameFromXml<T>(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, uint nrBledu, object blednyObiekt, string blednyAtrybut)
            where T : struct
        {
            return xmlElement.GetEnumByNameFromXml<T>(ref nilReason, ref bledy, (int)nrBledu, blednyObiekt, blednyAtrybut);
        }

        /// <summary>
        /// The cast wraps the value in a DateTime? that always has a value, so the nullable
        /// overload never receives null from this path.
        /// </summary>
        public static string Krotka(this DateTime dateTime)
        {
            return ((DateTime?)dateTime).Krotka();
        }

        /// <summary>
        /// The dictionary value of the member, as Dictionaries.GetValue.
        /// </summary>
        public static string GetValue(this Enum enumerator)
        {
            return Dictionaries.GetValue(enumerator);
        }

        /// <summary>
        /// An empty nullable returns null without calling Dictionaries, and otherwise the unwrapped
        /// member is looked up. This lets a caller pass an optional code-list field directly.
        /// </summary>
        public static string GetValue<T>(this T? enumerator) where T : struct, Enum
        {
            return enumerator.HasValue ? Dictionaries.GetValue(enumerator.Value) : null;
        }

        /// <summary>
        /// The dictionary name of the member, as Dictionaries.GetName.
        /// </summary>
        public static string GetName(this Enum enumerator)
        {
            return Dictionaries.GetName(enumerator);
        }

        /// <summary>
        /// Uses the same null rule as GetValue&lt;T&gt;, but for the member's name.
        /// </summary>
        public static string GetName<T>(this T? enumerator) where T : struct, Enum
        {
            return enumerator.HasValue ? Dictionaries.GetName(enumerator.Value) : null;
        }
    }

    /// <summary>
    /// The readers called with an out nil reason: it starts empty and is then read as by the
    /// ref forms in ExtensionMethods.cs.
    /// </summary>
    public static class ExtensionMethodsOut
    {
        /// <summary>
        /// These live in their own class because C# rejects overloads that differ only by ref
        /// versus out. The call below binds to the ref form in ExtensionMethods, since this out
        /// form cannot take a ref argument.
        /// </summary>
        public static string GetStringFromXml(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy)
        {
            // An out parameter is unassigned on entry, and a ref argument must be definitely
            // assigned, so it is set to null before being passed on; whatever the ref form stores
            // is what the caller gets.
            nilReason = null;
            return xmlElement.GetStringFromXml(ref nilReason, ref bledy);
        }

        public static double? GetDoubleFromXml(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy)
        {
            nilReason = null;
            return xmlElement.GetDoubleFromXml(ref nilReason, ref bledy);
        }

        public static int? GetIntFromXml(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy)
        {
            nilReason = null;
            return xmlElement.GetIntFromXml(ref nilReason, ref bledy);
        }

        public static bool? GetBoolFromXml(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy)
        {
            nilReason = null;
            return xmlElement.GetBoolFromXml(ref nilReason, ref bledy);
        }

        /// <summary>
        /// Follows the same pattern, but nrBledu is already an int here, so no cast or wrapping
        /// takes place.
        /// </summary>
        public static T? GetEnumByNameFromXml<T>(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy, int nrBledu, object blednyObiekt, string blednyAtrybut)
            where T : struct
        {
            nilReason = null;
            return xmlElement.GetEnumByNameFromXml<T>(ref nilReason, ref bledy, nrBledu, blednyObiekt, blednyAtrybut);
        }

        public static T? GetEnumByValueFromXml<T>(this XmlElement xmlElement, out NilReason? nilReason, ref List<Blad> bledy, int nrBledu, object blednyObiekt, string blednyAtrybut)
            where T : struct
        {
            nilReason = null;
            return xmlElement.GetEnumByValueFromXml<T>(ref nilReason, ref bledy, nrBledu, blednyObiekt, blednyAtrybut);
        }
    }
}
