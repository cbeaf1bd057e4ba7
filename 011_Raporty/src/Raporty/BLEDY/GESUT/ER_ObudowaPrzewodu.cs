/*
 * Adapts one Blad whose faulty object is a GES_ObudowaPrzewodu for map reports.
 * IRaportMapInterface callers read header text, a sort key and the object's geometry, all taken
 * live from BladGeneric state.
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
    class ER_ObudowaPrzewodu : BladGeneric<GES_ObudowaPrzewodu>, IRaportMapInterface
    {
        public ER_ObudowaPrzewodu(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.IdBranzowy ?? " (" + IdIIP + ")";
        /// <summary>
        /// LokalnyId abc with a WersjaId that prints as 2 gives "abc 2". IdRaport shows this value,
        /// in parentheses after a space, only when IdBranzowy is null.
        /// </summary>
        public string IdIIP => blednyObiekt.IdIIP.LokalnyId + " " + blednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A null nrBledu maps to Int32.MaxValue, which pushes unnumbered errors to the end of an
        /// ascending order.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        /// <summary>
        /// These explicit members make reads through IRaportDataInterface return the BladGeneric
        /// values of the same names unchanged.
        /// </summary>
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
