/*
 * Holds a text opis, an optional PZG_CharakterOb value and a GeometryRecord.
 */
using SytaVio.PZG;

namespace Hashing
{
    internal class CharacterRecord
    {
        string opis;
        PZG_CharakterOb? charakter;
        GeometryRecord geometria;
    }
}
