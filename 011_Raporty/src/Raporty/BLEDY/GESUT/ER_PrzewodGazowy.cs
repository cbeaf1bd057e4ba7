/*
 * Wraps one SytaVio.Blad on a GES_PrzewodGazowy for the report. The base BladGeneric keeps the
 * faulty object, and the properties recompute its identifier, type, start value, sort key and
 * geometry on every read. Explicit members relay the base error details unchanged.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodGazowy.
    /// </summary>
    class ER_PrzewodGazowy : SytaVio.BladGeneric<GES_PrzewodGazowy>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodGazowy(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// Returns IdBranzowy unless it is null. In that case it returns " (" + IdIIP + ")", so
        /// LokalnyId A1 and WersjaId 3 give " (A1 3)".
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        /// <summary>
        /// GetType reports the stored object's runtime type.
        /// </summary>
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing error number becomes int.MaxValue, ranking such errors last in an ascending
        /// order.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// The explicit interface members simply forward to BladGeneric.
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
