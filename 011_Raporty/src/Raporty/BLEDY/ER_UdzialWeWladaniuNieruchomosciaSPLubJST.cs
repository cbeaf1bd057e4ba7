/*
 * Wraps a validation error whose faulty object is an EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
 * and exposes it to text and data reports. BladGeneric stores the Blad passed to the constructor.
 * The label, type, version start and comparison key are computed from the object and the error
 * number on every read. The IRaportDataInterface members are explicit and simply return the base
 * values.
 */
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_UdzialWeWladaniuNieruchomosciaSPLubJST : BladGeneric<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_UdzialWeWladaniuNieruchomosciaSPLubJST(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is exactly IdIIP; changing IdIIP's format changes it as well.
                return IdIIP;
            }
        }
        public string IdIIP
        {
            get
            {
                // The result is the local id, a space, and the version id.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get { return blednyObiekt.GetType(); }
        }
        public string Data
        {
            // Data is StartWersjaObiekt as text, formatted by that value's ToString.
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // An error without a number gets int.MaxValue, so it compares greater than any
            // numbered error.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// The explicit members below forward to the base class and can be called only through an
        /// IRaportDataInterface reference.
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
