/*
 * Holds an optional date, an optional PZG_OznCzesciZasobu value, an optional number and a text
 * opis.
 */
using SytaVio.PZG;
using System;

namespace Hashing
{
    internal class PartRecord
    {
        DateTime? data;
        PZG_OznCzesciZasobu? oznaczenieCzesci;
        int? numer;
        string opis;
    }
}
