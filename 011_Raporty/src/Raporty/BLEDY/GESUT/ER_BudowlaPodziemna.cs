/*
 * Adapts one Blad whose faulty object is a GES_BudowlaPodziemna for map reports. Header fields,
 * the sort key and the geometry are recomputed on every read from the blednyObiekt and nrBledu
 * that BladGeneric holds.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Klasa służąca do różnego rodzaju wizualizacji błędu.
    /// </summary>
    class ER_BudowlaPodziemna : BladGeneric<GES_BudowlaPodziemna>, IRaportMapInterface
    {
        public ER_BudowlaPodziemna(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.IdBranzowy ?? " (" + IdIIP + ")";
        /// <summary>
        /// Joins LokalnyId and WersjaId with one space. IdRaport above shows it only when
        /// IdBranzowy is null, because ?? binds looser than +. In that case the value is wrapped
        /// with a leading space, as " (abc 2)".
        /// </summary>
        public string IdIIP => blednyObiekt.IdIIP.LokalnyId + " " + blednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing error number becomes Int32.MaxValue, so an ascending order on Comp places such
        /// errors last.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;

        // Explicit-cast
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
