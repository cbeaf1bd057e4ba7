/*
 * Holds a PZG_RodzajDostepu value and a list of BT_Dokument entries as private fields.
 */
using SytaVio.ModelPodstawowy;
using SytaVio.PZG;
using System.Collections.Generic;

namespace Hashing
{
    internal class AccessRecord
    {
        PZG_RodzajDostepu rodzajDostepu;
        List<BT_Dokument> dokumenty;
    }
}
