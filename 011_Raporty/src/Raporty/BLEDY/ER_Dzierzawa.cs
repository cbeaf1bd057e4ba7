/*
 * Wraps a reported error about a lease for text and data reports. It has no distinguishing
 * attribute, so the label is only the local id and version of the object.
 */
using SytaVio;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_Dzierzawa : BladGeneric<EGB_Dzierzawa>, IRaportTextInterface, IRaportDataInterface {
        public ER_Dzierzawa(Blad a) : base(a) { }

        /// <summary>
        /// The label is identical to IdIIP.
        /// </summary>
        public string IdRaport => IdIIP;

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// A null error number is replaced by Int32.MaxValue, so the error orders last.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;


        /// <summary>
        /// These members forward the base error's fields unchanged.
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
