/*
 * Wraps one SytaVio.Blad on a GES_PrzewodNiezidentyfikowany for report output. BladGeneric stores
 * the faulty object, and each property below recomputes its value from it on access. The explicit
 * interface members pass the base error fields through unchanged.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodNiezidentyfikowany.
    /// </summary>
    class ER_PrzewodNiezidentyfikowany : SytaVio.BladGeneric<GES_PrzewodNiezidentyfikowany>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodNiezidentyfikowany(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// Only a null IdBranzowy triggers the fallback, so an empty one is still returned. The
        /// fallback is the IIP identifier with a leading space in parentheses, for example " (A1
        /// 3)" for LokalnyId A1 and WersjaId 3.
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// int.MaxValue for a missing number puts unnumbered errors after every numbered one in an
        /// ascending sort.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// These members are reachable only through IRaportDataInterface and return the base
        /// values.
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
