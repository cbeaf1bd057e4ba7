using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML;

namespace SytaVio
{
    public partial class Manager
    {
        /// <summary>
        /// Resolves a list of references kept in file order, with a nil reason for each: a
        /// reference with an href gives its target (null when unresolved, with error 11003 from
        /// the single overload), a nil reference gives null and its reason. The result and
        /// nilReasons stay parallel, as the features' ToXml expects. The minimum number of
        /// references is checked by the feature's own CheckConstraints.
        /// </summary>
        List<T> ResolveReference<T>(FeatureMember featureMember, string wiadomosci, List<Relation> relations, out List<NilReason?> nilReasons, int minimum) where T : FeatureMember
        {
            List<T> result = new List<T>();
            nilReasons = new List<NilReason?>();
            if (relations == null)
                return result;
            foreach (Relation relation in relations)
            {
                result.Add(ResolveReference<T>(featureMember, wiadomosci, relation, out NilReason? nilReason));
                nilReasons.Add(nilReason);
            }
            return result;
        }

        /// <summary>
        /// Counts the features of type resultTargetFeature whose selected references include
        /// sourceFeatureMember, and reports the bounds' errors to the collection when the count
        /// is below the lower bound or above the upper one. A bound is (count, error number);
        /// (0, 0) checks nothing.
        /// </summary>
        void InitializeReflexiveRelationsList<sourceFeature, resultTargetFeature>(sourceFeature sourceFeatureMember, Func<resultTargetFeature, List<sourceFeature>> selector, string message,
            (int Priority, int ErrorNumber) dolnaGranica = default, (int Priority, int ErrorNumber) gornaGranica = default)
            where sourceFeature : FeatureMember
            where resultTargetFeature : FeatureMember
        {
            int count = featureCollection.Enumerate<resultTargetFeature>().Count(target => selector(target)?.Contains(sourceFeatureMember) == true);
            if (dolnaGranica.ErrorNumber != 0 && count < dolnaGranica.Priority)
                featureCollection.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(dolnaGranica.ErrorNumber), sourceFeatureMember, message, count.ToString()));
            if (gornaGranica.ErrorNumber != 0 && count > gornaGranica.Priority)
                featureCollection.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(gornaGranica.ErrorNumber), sourceFeatureMember, message, count.ToString()));
        }
    }
}
