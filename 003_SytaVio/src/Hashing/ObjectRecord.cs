/*
 * Holds the shared record fields that NamedRecord, PlainRecord, SimpleRecord and ContainerRecord
 * inherit: optional PZG enum values and dates, nested PartRecord, AddressRecord, WorkRecord,
 * AccessRecord and DateRangeRecord values, and lists of GeometryRecord, MeasurementRecord and
 * Relation entries. dataUtworzeniaOperatu is the one date that is not nullable, so until it is set
 * it holds DateTime.MinValue rather than null.
 */
using SytaVio;
using SytaVio.PZG;
using System;
using System.Collections.Generic;

namespace Hashing
{
    internal class ObjectRecord
    {
        PZG_SposobPozyskania? sposobPozyskania;
        DateTime? dataPozyskania;
        PartRecord autorPozyskania;
        PZG_KatArchiw? kategoriaArcwiwalna;
        string pracownikPZGiK;
        AddressRecord rozporzadzenie;
        string symbolOperatu;
        WorkRecord adresWykonawcy;
        PZG_Postac? postacArchiwalna;
        AccessRecord modyfikacjaOperatu;
        PZG_NosnikNieelektorniczny? nosnikNieelektorniczny;
        PZG_TypMaterialu? rodzajMaterialu;
        PZG_NazwaMat? nazwaMaterialu;
        List<GeometryRecord> celSporzadzenia;
        DateRangeRecord opratTechniczny;
        string nazwaGeneratora;
        string wersjaGeneratora;
        DateTime? dataKalibracji;
        DateTime dataUtworzeniaOperatu;
        string identyfikatorOperatu;
        List<MeasurementRecord> archiwalnyZapisCyfrowyOperatu;
        List<Relation> relations;
    }
}
