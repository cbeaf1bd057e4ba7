/*
 * Wraps a reported error about an institution for text and data reports. The label prefers the
 * full name, then the short name, then empty text, and is followed by the object identifier.
 */
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_Instytucja : BladGeneric<EGB_Instytucja>, IRaportTextInterface, IRaportDataInterface {
        public ER_Instytucja(Blad a) : base(a) { }

        /// <summary>
        /// If both names are null, the empty string is used, so the label starts with " (" followed
        /// by the identifier.
        /// </summary>
        public string IdRaport => (blednyObiekt.NazwaPelna ?? blednyObiekt.NazwaSkrocona ?? "") + " (" + IdIIP + ")";

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// An error without a number gets Int32.MaxValue, so it orders after numbered errors.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;


        /// <summary>
        /// These members forward the base error's fields.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
        WagaBledu? IRaportDataInterface.WagaBledu => base.WagaBledu;
        KategoriaBledu? IRaportDataInterface.KategoriaBledu => base.KategoriaBledu;
        string IRaportDataInterface.Opis => base.Opis;
        string IRaportDataInterface.KlasaObiektu => base.KlasaObiektu;
        string IRaportDataInterface.Uwagi => base.Uwagi;
        string IRaportDataInterface.BledneWartosci => base.BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => base.BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => base.NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => base.GenericBlednyObiekt;
    }
}
