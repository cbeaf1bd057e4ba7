using SytaVio;
using System;
using System.Collections.Generic;

namespace Hashing
{
    /// <summary> PZG_OpracowanieWynikowPomiarow, NazwaCelSporzadzenia, FunkcjaElementuOPrzeciwnejRoli : Cel sporządzenia szkicu granicznego (opracowania 
    /// wyników pomiarów) - informacja, do jakich prac i analiz szkic ma 
    /// zastosowanie (np. do sporządzenia mapy numerycznej, do analizy wyników 
    /// pomiarów). Element ten w parze z elementem linku jest realizacją funkcji 
    /// typu odwzorowanie relacji. </summary>
    internal class MeasurementRecord
    {
        /// <summary>
        /// Dates are nullable, so missing values stay distinct from the minimum date.
        /// </summary>
        DateTime? dataWTransSys;
        string jednDzial;
        DateTime? dataZarej;
        DateTime? dataPrzyjecia;
        AddressRecord oznaczenieObrebu;
        string nazwaMaterialu;
        double? numerMaterialu;
        DatedNoteRecord zapis;
        string ansGraniczny;
        List<ObjectRecord> celSporzadzenia;
        List<Relation> relations;
    }
}
