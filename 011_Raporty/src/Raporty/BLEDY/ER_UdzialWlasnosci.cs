/*
 * Wraps a validation error whose faulty object is an EGB_UdzialWlasnosci for text and data
 * reports. The constructor passes the Blad to BladGeneric. The label, type, version start and
 * comparison key are derived from the object and the error number whenever they are read. The
 * label is IdIIP alone, and the IRaportDataInterface members forward explicitly to the base
 * members.
 */
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_UdzialWlasnosci : BladGeneric<EGB_UdzialWlasnosci>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_UdzialWlasnosci(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // IdRaport returns IdIIP unchanged, so the two always match.
                return IdIIP;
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
            // Data is StartWersjaObiekt rendered by that value's own ToString.
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // A null error number turns into int.MaxValue, placing the error after numbered ones
            // in an ascending comparison.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// The explicit implementations below are reachable only through IRaportDataInterface and
        /// return the base values unchanged.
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
