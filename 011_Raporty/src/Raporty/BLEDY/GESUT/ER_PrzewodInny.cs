/*
 * Presents one SytaVio.Blad on a GES_PrzewodInny to the report. BladGeneric holds the faulty
 * object, and the properties derive identifiers, a sort key and geometry from it each time they
 * are read. The explicit interface members forward the base error details.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodInny.
    /// </summary>
    class ER_PrzewodInny : SytaVio.BladGeneric<GES_PrzewodInny>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodInny(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// Any non-null IdBranzowy, even an empty one, is used directly. Null gives the IIP
        /// identifier with a leading space in parentheses, for example " (A1 3)".
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Errors without a number get int.MaxValue and so come after all numbered errors in an
        /// ascending sort.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// Each explicit member exposes the same-named base member through IRaportDataInterface
        /// only.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
        SytaVio.WagaBledu? IRaportDataInterface.WagaBledu => base.WagaBledu;
        SytaVio.KategoriaBledu? IRaportDataInterface.KategoriaBledu => base.KategoriaBledu;
        string IRaportDataInterface.Opis => base.Opis;
        string IRaportDataInterface.KlasaObiektu => base.KlasaObiektu;
        string IRaportDataInterface.Uwagi => base.Uwagi;
        string IRaportDataInterface.BledneWartosci => base.BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => base.BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => base.NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => base.GenericBlednyObiekt;
    }
}
