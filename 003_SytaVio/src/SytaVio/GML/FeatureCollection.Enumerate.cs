using System;
using System.Collections.Generic;
using System.Linq;

namespace SytaVio.GML
{
    public partial class FeatureCollection
    {
        /// <summary>
        /// The members of type T, in the collection's order, without copying them.
        /// </summary>
        public IEnumerable<T> Enumerate<T>() where T : FeatureMember
        {
            return Values.OfType<T>();
        }

        /// <summary>
        /// The first member of type T meeting the predicate (any, when it is null); throws as
        /// LINQ First when there is none.
        /// </summary>
        public T First<T>(Func<T, bool> predicate) where T : FeatureMember
        {
            return Enumerate<T>().First(predicate ?? (c => true));
        }

        /// <summary>
        /// The first member of type T meeting the predicate (any, when it is null), or defaultValue.
        /// </summary>
        public T FirstOrDefault<T>(Func<T, bool> predicate, T defaultValue) where T : FeatureMember
        {
            foreach (T c in Enumerate<T>())
                if (predicate == null || predicate(c)) return c;
            return defaultValue;
        }
    }
}
