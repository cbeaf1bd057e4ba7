/*
 * Adapts one SytaVio.Blad on a GES_PrzewodKanalizacyjny for reporting. The constructor passes the
 * error to BladGeneric, and the properties read the stored faulty object anew on every access. The
 * interface-only members forward the error details kept by the base class.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodKanalizacyjny.
    /// </summary>
    class ER_PrzewodKanalizacyjny : SytaVio.BladGeneric<GES_PrzewodKanalizacyjny>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodKanalizacyjny(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// A null IdBranzowy falls back to " (" + IdIIP + ")". LokalnyId A1 with WersjaId 3
        /// therefore reads " (A1 3)", while an empty IdBranzowy is returned as is.
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A null nrBledu becomes int.MaxValue, sorting unnumbered errors after numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// These explicit members return the matching BladGeneric values and are visible only
        /// through the interface.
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
