/*
 * Exposes one SytaVio.Blad raised on a GES_PrzewodBenzynowy to the report. BladGeneric holds the
 * faulty object, and the properties below derive identifiers, a sort key and geometry from it on
 * each read. The explicit members pass the base error details through unchanged.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodBenzynowy.
    /// </summary>
    class ER_PrzewodBenzynowy : SytaVio.BladGeneric<GES_PrzewodBenzynowy>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodBenzynowy(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// A non-null IdBranzowy is returned as is, even when empty. Otherwise IdIIP is wrapped
        /// with a leading space, so LokalnyId A1 and WersjaId 3 give " (A1 3)".
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// An unnumbered error gets int.MaxValue, so it ranks after every numbered one in an
        /// ascending sort on Comp.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;

       

        /// <summary>
        /// Each explicit member maps one IRaportDataInterface member onto the same-named
        /// BladGeneric member.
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
