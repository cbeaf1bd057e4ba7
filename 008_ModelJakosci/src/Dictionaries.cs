/*
 * Attaches three integers to enum members (a count plus the lower and upper bounds of an
 * error-number pool) and reads them back by reflection. Each getter in DictionariesMJ finds the
 * declared field whose name equals the value's ToString, then returns one number from its
 * EnumAttribute. When the value is null, has no single named field, or carries no attribute, the
 * getter returns 0. For example, [Enum(5, 100, 199)] makes the getters return 5, 100 and 199.
 */
using System;
using System.Reflection;

namespace ModelJakosci
{
    /// <summary>
    /// The getters read attributes only from enum fields, so an instance placed on the enum type
    /// itself is never seen by them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class EnumAttribute : Attribute
    {
        public int count;
        public int pulaBledowOd;
        public int pulaBledowDo;

        /// <summary>
        /// Stores nLines as count, nMinEnabled as pulaBledowOd and nMaxEnabled as pulaBledowDo.
        /// </summary>
        public EnumAttribute(int nLines, int nMinEnabled, int nMaxEnabled)
        {
            this.count = nLines;
            this.pulaBledowOd = nMinEnabled;
            this.pulaBledowDo = nMaxEnabled;
        }
    }

    public static class DictionariesMJ
    {      

        public static int GetCount(Enum enumerator)
        {

            if (enumerator != null)
            {
                // An undeclared value such as (E)99 gives "99", and a combination of flags gives
                // "A, B"; neither names a field, so the result is 0.
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    // Inherited attributes are ignored, and only the first instance found is read.
                    EnumAttribute[] attributes = (EnumAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumAttribute), false);
                    if (attributes.Length == 0)
                    {
                        return 0;
                    }
                    return attributes[0].count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same lookup as GetCount but returns the lower pool bound.
        /// </summary>
        public static int GetPulaBledowOd(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumAttribute), false);
                    if (attributes.Length == 0)
                    {
                        return 0;
                    }
                    return attributes[0].pulaBledowOd;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same lookup but returns the upper pool bound.
        /// </summary>
        public static int GetPulaBledowDo(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attributes = (EnumAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumAttribute), false);
                    if (attributes.Length == 0)
                    {
                        return 0;
                    }
                    return attributes[0].pulaBledowDo;
                }
            }
            return 0;
        }
    }

}
