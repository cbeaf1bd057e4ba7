/*
 * Holds optional dates, PZG_RodzajPracy and PZG_CelPracy values, strings, nested AddressRecord,
 * CharacterRecord and DatedNoteRecord values, and lists of ObjectRecord and Relation entries.
 * Because most fields are nullable, each can be left absent.
 */
using SytaVio;
using SytaVio.PZG;
using System;
using System.Collections.Generic;

namespace Hashing
{
    internal class WorkRecord
    {
        string identyfikatorZgloszenia;
        DateTime? dataZgloszenia;
        DateTime? dataZakonczenia;
        AddressRecord obszar;
        PZG_RodzajPracy? rodzajPracy;
        PZG_CelPracy? celPracy;
        CharacterRecord charakter;
        DateTime? dataPrzyjecia;
        DateTime? dataWTransSys;
        DateTime? dataZarej;
        string jednDzial;
        double? numerMaterialu;
        DatedNoteRecord zapis;
        string ansGraniczny;
        List<ObjectRecord> obiekty;
        List<Relation> relations;
    }
}
