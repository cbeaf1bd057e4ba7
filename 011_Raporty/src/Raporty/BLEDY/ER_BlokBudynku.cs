/*
 * Wraps a reported error about a building block for text and data reports. The label uses the
 * block designation when it is set and otherwise only the object identifier. The error's own
 * fields come unchanged from the base class.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_BlokBudynku : BladGeneric<EGB_BlokBudynku>, IRaportTextInterface, IRaportDataInterface {
        public ER_BlokBudynku(Blad a) : base(a) { }

        /// <summary>
        /// With a null designation the label is just IdIIP. Otherwise it is, for example, "B
        /// (IdIIP)" for designation B.
        /// </summary>
        public string IdRaport => blednyObiekt.OznaczenieBloku == null ? IdIIP : (blednyObiekt.OznaczenieBloku + " (" + IdIIP + ")");

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// A missing error number maps to Int32.MaxValue, so such errors order last.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        public GeometryCollection Geom => blednyObiekt.Geom;


        /// <summary>
        /// These members pass the base error's values through the data interface.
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
