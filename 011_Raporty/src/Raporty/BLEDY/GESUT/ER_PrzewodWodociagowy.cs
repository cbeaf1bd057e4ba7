/*
 * Presents one SytaVio.Blad on a GES_PrzewodWodociagowy to the report. The constructor hands the
 * error to BladGeneric, and the properties read the stored faulty object anew on each access.
 * Interface-only members forward the error details from the base class.
 */
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    /// <summary>
    /// Report wrapper for one validation error on a GES_PrzewodWodociagowy.
    /// </summary>
    class ER_PrzewodWodociagowy : SytaVio.BladGeneric<GES_PrzewodWodociagowy>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PrzewodWodociagowy(SytaVio.Blad a) : base(a)
        {
        }

        /// <summary>
        /// Any non-null IdBranzowy is returned directly, even when empty. A null one falls back to
        /// the IIP identifier with a leading space in parentheses, such as " (A1 3)".
        /// </summary>
        public string IdRaport => blednyObiekt.IdBranzowy ?? $" ({IdIIP})";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public System.Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors get int.MaxValue, so they sort after all numbered errors when ordered
        /// ascending by Comp.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// These explicit members are visible only through an IRaportDataInterface reference and
        /// return base values.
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
