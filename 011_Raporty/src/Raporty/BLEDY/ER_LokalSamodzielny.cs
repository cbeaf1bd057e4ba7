/*
 * Presents one Blad about an EGB_LokalSamodzielny to the text report. The constructor hands the
 * Blad to BladGeneric. IdRaport, IdIIP, Typ and Data are derived from the wrapped object on every
 * read. Comp gives the error number with a fallback of int.MaxValue, and the explicit
 * IRaportDataInterface members pass base values through unchanged.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_LokalSamodzielny : BladGeneric<EGB_LokalSamodzielny>, IRaportTextInterface
    {
        /// <summary>
        /// Everything comes from the Blad stored by the base class; no extra fields exist.
        /// </summary>
        public ER_LokalSamodzielny(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Premises identifier followed by IdIIP in parentheses, e.g. P and "L V" give "P
                // (L V)".
                return blednyObiekt.IdLokalu + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id and the version text, joined by one space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // Returns the runtime type, which can be a subclass of EGB_LokalSamodzielny.
                return blednyObiekt.GetType();
            }
        }

        public string Data
        {
            get
            {
                return blednyObiekt.StartWersjaObiekt.ToString();
            }
        }

        public int Comp
        {
            get
            {
                // A null nrBledu is replaced with int.MaxValue, so such errors compare greater
                // than any numbered one.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Explicit members are visible only through an IRaportDataInterface reference, and each
        /// returns the base value unchanged.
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
