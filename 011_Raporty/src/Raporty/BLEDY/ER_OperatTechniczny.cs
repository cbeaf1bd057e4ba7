/*
 * Wraps a validation error whose faulty object is an EGB_OperatTechniczny and presents it to text
 * and data reports. The constructor passes the Blad to BladGeneric. The label, type, version start
 * and comparison key are computed on each read from the typed object and the base error number.
 * The IRaportDataInterface members are explicit and forward to the base members of the same name,
 * so both views return the same values.
 */
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_OperatTechniczny : BladGeneric<EGB_OperatTechniczny>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_OperatTechniczny(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is the IdentyfikatorOperatuWgPZGIK value followed by IdIIP in
                // parentheses. For example, identifier "P" with IdIIP "L V" gives "P (L V)".
                return blednyObiekt.IdentyfikatorOperatuWgPZGIK + " (" + IdIIP + ")";
            }
        }
        public string IdIIP
        {
            get
            {
                // The local id and the version id are separated by one space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get { return blednyObiekt.GetType(); }
        }
        public string Data
        {
            // Data is the object's StartWersjaObiekt rendered by its own ToString, so the text
            // format follows that type.
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // A null error number becomes int.MaxValue, so unnumbered errors order after numbered
            // ones when compared by Comp.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// This member is visible only through IRaportDataInterface and returns base.SzczegolyBledu
        /// as is; the explicit members below work the same way.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu
        {
            get
            {
                return base.SzczegolyBledu;
            }
        }

        List<string> IRaportDataInterface.BlednaWartosc
        {
            get
            {
                return base.BlednaWartosc;
            }
        }

        List<string> IRaportDataInterface.BlednyAtrybut
        {
            get
            {
                return base.BlednyAtrybut;
            }
        }

        WagaBledu? IRaportDataInterface.WagaBledu
        {
            get
            {
                return base.WagaBledu;
            }
        }

        KategoriaBledu? IRaportDataInterface.KategoriaBledu
        {
            get
            {
                return base.KategoriaBledu;
            }
        }

        string IRaportDataInterface.Opis
        {
            get
            {
                return base.Opis;
            }
        }

        string IRaportDataInterface.KlasaObiektu
        {
            get
            {
                return base.KlasaObiektu;
            }
        }

        string IRaportDataInterface.Uwagi
        {
            get
            {
                return base.Uwagi;
            }
        }

        string IRaportDataInterface.BledneWartosci
        {
            get
            {
                return base.BledneWartosci;
            }
        }

        string IRaportDataInterface.BledneAtrybuty
        {
            get
            {
                return base.BledneAtrybuty;
            }
        }

        int? IRaportDataInterface.NrBledu
        {
            get
            {
                return base.NrBledu;
            }
        }

        object IRaportDataInterface.GenericBlednyObiekt
        {
            get
            {
                return base.GenericBlednyObiekt;
            }
        }
    }
}
