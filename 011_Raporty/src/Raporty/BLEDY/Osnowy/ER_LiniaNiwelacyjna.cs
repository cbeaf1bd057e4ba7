/*
 * Maps a Blad about an OS_LiniaNiwelacyjna onto the report text and data interfaces. The label
 * joins NumerLinii and NazwaLinii with the object's Id. The Id alone serves as IdIIP, no date is
 * given, and every other Blad field comes unchanged from BladGeneric.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.OS.Osnowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.Osnowy
{
    class ER_LiniaNiwelacyjna : BladGeneric<OS_LiniaNiwelacyjna>, IRaportTextInterface, IRaportDataInterface
    {
 
        public ER_LiniaNiwelacyjna(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // Unlike the other labels here, no space comes before the parenthesis: NumerLinii
                // "5", NazwaLinii "N" and Id "x" give "5 N(x)".
                return blednyObiekt.NumerLinii+ " " + blednyObiekt.NazwaLinii+ "("+IdIIP+ ")";
            }
        }
        public string IdIIP
        {
            get
            {
                return blednyObiekt.Id;
            }
        }
        public Type Typ
        {
            get
            {
                // typeof is fixed at compile time, so Typ does not read blednyObiekt and still
                // works when it is null.
                return typeof(OS_LiniaNiwelacyjna);
            }
        }
        public string Data
        {
            get
            {
                return String.Empty;
            }
        }
        public int Comp
        {
            get
            {
                // A missing nrBledu yields int.MaxValue, which puts it after the numbered entries
                // in ascending comparisons.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }

        /// <summary>
        /// These explicit members are seen only through IRaportDataInterface, and each returns the
        /// base value.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu { get { return base.SzczegolyBledu; } }
        List<string> IRaportDataInterface.BlednaWartosc { get { return base.BlednaWartosc; } }
        List<string> IRaportDataInterface.BlednyAtrybut { get { return base.BlednyAtrybut; } }
        WagaBledu? IRaportDataInterface.WagaBledu { get { return base.WagaBledu; } }
        KategoriaBledu? IRaportDataInterface.KategoriaBledu { get { return base.KategoriaBledu; } }
        string IRaportDataInterface.Opis { get { return base.Opis; } }
        string IRaportDataInterface.KlasaObiektu { get { return base.KlasaObiektu; } }
        string IRaportDataInterface.Uwagi { get { return base.Uwagi; } }
        string IRaportDataInterface.BledneWartosci { get { return base.BledneWartosci; } }
        string IRaportDataInterface.BledneAtrybuty { get { return base.BledneAtrybuty; } }
        int? IRaportDataInterface.NrBledu { get { return base.NrBledu; } }
        object IRaportDataInterface.GenericBlednyObiekt { get { return base.GenericBlednyObiekt; } }
    }
}
