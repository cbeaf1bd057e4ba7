/*
 * Exposes one Blad about an EGB_JednostkaRejestrowaLokali to the reports. The constructor gives
 * the Blad to BladGeneric. IdRaport, IdIIP, Typ and Data are computed from the wrapped object on
 * every read. Comp turns the nullable error number into an int, and the explicit
 * IRaportDataInterface block forwards base values without change.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_JednostkaRejestrowaLokali : BladGeneric<EGB_JednostkaRejestrowaLokali>, IRaportTextInterface
    {
        /// <summary>
        /// The Blad is the sole input; the class stores nothing itself.
        /// </summary>
        public ER_JednostkaRejestrowaLokali(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Produces the registration unit identifier with IdIIP in parentheses, so
                // identifier J and IdIIP "L V" give "J (L V)".
                return blednyObiekt.IdJednostkiRejestrowej + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id and version are joined with a single space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // Reports the runtime type of the wrapped object.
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
                // When nrBledu has no value, int.MaxValue is used, so errors 5 and none yield 5
                // and 2147483647.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Each explicit member can only be reached through IRaportDataInterface and returns the
        /// base property directly.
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
