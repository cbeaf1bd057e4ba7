/*
 * Turns one SytaVio.Blad about a GES_PrzewodElektroenergetyczny into report data. BladGeneric
 * stores the faulty object, and every property below is computed from it on access rather than
 * cached. Explicit interface members hand the base error fields through.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodElektroenergetyczny.
    /// </summary>
    class ER_PrzewodElektroenergetyczny : SytaVio.BladGeneric<GES_PrzewodElektroenergetyczny>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodElektroenergetyczny(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// Falls back only on null: an empty IdBranzowy is still returned. A missing one yields a
        /// leading space and parentheses, such as " (A1 3)".
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        /// <summary>
        /// LokalnyId and WersjaId are joined with a single space. WersjaId goes through ToString.
        /// </summary>
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// int.MaxValue stands in for a missing error number, so unnumbered errors sort after
        /// numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;

       
        /// <summary>
        /// Each explicit member forwards to the same-named BladGeneric member.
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
