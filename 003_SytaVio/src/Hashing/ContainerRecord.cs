/*
 * Extends ObjectRecord with a list of DocumentEntry items and a list of Relation entries.
 */
using SytaVio;
using System.Collections.Generic;

namespace Hashing
{
    /// <summary> PZG_SzkicGraniczny </summary>
    internal class ContainerRecord : ObjectRecord
    {
        List<DocumentEntry> PZG_Szkic;
        List<Relation> relations;
    }
}
