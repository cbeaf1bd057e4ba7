/*
 * Wraps a reported error about a document for text and data reports. The label is the document
 * signature with the object identifier. Unlike the other wrappers, the date comes from the
 * document date, and there is no geometry.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.ModelPodstawowy;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_Dokument : BladGeneric<BT_Dokument>, IRaportTextInterface, IRaportDataInterface {
        public ER_Dokument(Blad a) : base(a) { }

        /// <summary>
        /// A null signature still yields a label, because string concatenation treats null as
        /// empty, giving " (IdIIP)".
        /// </summary>
        public string IdRaport => blednyObiekt.SygnaturaDokumentu + " (" + IdIIP + ")";

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        /// <summary>
        /// Uses the document's own date, where the other wrappers use the version start.
        /// </summary>
        public string Data => blednyObiekt.DataDokumentu.ToString();

        /// <summary>
        /// A missing error number becomes Int32.MaxValue, so the error orders last.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;


        /// <summary>
        /// These explicit members only return the base error's values.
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
