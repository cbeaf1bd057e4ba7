/*
 * Adapts one Blad whose faulty object is a GES_KorytarzPrzesylowy for map reports. Header text,
 * the sort key and the geometry are recomputed on each read from the state that BladGeneric holds.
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
    class ER_KorytarzPrzesylowy : BladGeneric<GES_KorytarzPrzesylowy>, IRaportMapInterface
    {
        public ER_KorytarzPrzesylowy(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.IdBranzowy ?? " (" + IdIIP + ")";
        /// <summary>
        /// IdRaport above falls back to this only when IdBranzowy is null, because ?? binds looser
        /// than +. A non-null IdBranzowy is shown without any IIP id.
        /// </summary>
        public string IdIIP => blednyObiekt.IdIIP.LokalnyId + " " + blednyObiekt.IdIIP.WersjaId.ToString();
        /// <summary>
        /// GetType reports the runtime class, which can be a subclass of GES_KorytarzPrzesylowy.
        /// </summary>
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Errors with no number sort after all numbered ones under an ascending Comp, since null
        /// becomes Int32.MaxValue.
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
