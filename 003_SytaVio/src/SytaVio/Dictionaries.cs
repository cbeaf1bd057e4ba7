/*
 * Attaches four strings to enum members and reads them back by reflection. Each getter maps an
 * enum value to its field through ToString and returns one string from that field's EnumAttribute,
 * falling back to the member name when the field has none. It returns null for a null value or for
 * a value with no matching field. The two reverse lookups scan a type's public fields instead.
 */
using System;
using System.Reflection;

namespace SytaVio
{
    /// <summary>
    /// AllowMultiple keeps its default of false, so a field carries at most one of these, and
    /// attributes[0] in the getters is the only entry.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field|AttributeTargets.Enum)]
    public class EnumAttribute : Attribute
    {
        public string name;
        public string value;
        public string alias;
        public string description;

        /// <summary>
        /// An attributed member that omits alias or description gets an empty string from GetAlias
        /// or GetDescription, not its member name.
        /// </summary>
        public EnumAttribute(string name, string value, string alias = "", string description = "")
        {
            this.name = name;
            this.value = value;
            this.alias = alias;
            this.description = description;
        }
    }

    public static partial class Dictionaries
    {
        public static String GetName(Enum enumerator)
        {
            if (enumerator != null)
            {
                // A combined flags value such as "Read, Write", or an undefined numeric value,
                // matches no field, so fi is null and the method returns null.
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if(fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);

                    // Example: a member Red without the attribute returns "Red" from all four
                    // getters.
                    if (attributes.Length == 0)
                        return enumerator.ToString();
                    else
                        return attributes[0].name;
                }
            }
            return null;
        }

        public static String GetValue(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if(fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);

                    if (attributes.Length == 0)
                        return enumerator.ToString();
                    else
                        return attributes[0].value;
                }
            }
            return null;
        }

        public static String GetAlias(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if (fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);

                    if (attributes.Length == 0)
                        return enumerator.ToString();
                    else
                        return attributes[0].alias;
                }
            }
            return null;
        }

        public static String GetDescription(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fi = enumerator.GetType().GetField(enumerator.ToString());
                if (fi != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fi.GetCustomAttributes(typeof(EnumAttribute), false);

                    if (attributes.Length == 0)
                        return enumerator.ToString();
                    else
                        return attributes[0].description;
                }
            }
            return null;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive, and the first hit in field order wins. Fields
        /// without the attribute contribute nothing.
        /// </summary>
        public static String GetNameByAttributeValue(Type type, string value)
        {
            foreach(FieldInfo member in type.GetFields())
            {
                EnumAttribute[] attributes = (EnumAttribute[])member.GetCustomAttributes(typeof(EnumAttribute), false);

                foreach(EnumAttribute attribute in attributes)
                {
                    if (attribute.value == value)
                        return attribute.name;
                }
            }
            return null;
        }

        /// <summary>
        /// The returned name equals the searched string, so the result is that string or null,
        /// which works as a check that some member declares it.
        /// </summary>
        public static String GetNameByAttributeName(Type type, string value)
        {
            foreach (FieldInfo member in type.GetFields())
            {
                EnumAttribute[] attributes = (EnumAttribute[])member.GetCustomAttributes(typeof(EnumAttribute), false);

                foreach(EnumAttribute attribute in attributes)
                {
                    if (attribute.name == value)
                        return attribute.name;
                }
            }
            return null;
        }
    }
}
