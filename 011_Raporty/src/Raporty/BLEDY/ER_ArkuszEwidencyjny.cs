/*
 * Wraps a reported error about a registry sheet for text and data reports. The label is the sheet
 * id followed by the local id and version in parentheses. The error details are passed through
 * from the base class.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_ArkuszEwidencyjny : BladGeneric<EGB_ArkuszEwidencyjny>, IRaportTextInterface, IRaportDataInterface {
        public ER_ArkuszEwidencyjny(Blad a) : base(a) { }

        public string IdRaport => blednyObiekt.IdArkusza + " ("+IdIIP+")";

        /// <summary>
        /// The local id, one space, then the text of the version id, as in the other error
        /// wrappers.
        /// </summary>
        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// An error with no number gets Int32.MaxValue, so it orders after every numbered error.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        public GeometryCollection Geom => blednyObiekt.Geom;


        /// <summary>
        /// These members only forward the base error's fields.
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
