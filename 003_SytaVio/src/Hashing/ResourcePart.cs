/*
 * Pairs a required PZG_OznCzesciZasobu value with a list of ObjectRecord entries (metadane) and a
 * list of Relation entries.
 */
using SytaVio;
using SytaVio.PZG;
using System.Collections.Generic;

namespace Hashing
{
    /// <summary> Zasób. </summary>
    internal class ResourcePart
    {
        PZG_OznCzesciZasobu oznaczenieCzesci;
        List<ObjectRecord> metadane;
        List<Relation> relations;
    }
}
