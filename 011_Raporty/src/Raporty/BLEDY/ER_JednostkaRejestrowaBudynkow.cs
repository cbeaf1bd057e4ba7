/*
 * Presents one Blad about an EGB_JednostkaRejestrowaBudynkow to the reports and names both
 * IRaportTextInterface and IRaportDataInterface. The constructor passes the Blad to BladGeneric.
 * IdRaport and IdIIP then format identifiers from the wrapped object, and Typ and Data read it
 * directly. Comp maps the optional error number to an int, and the explicit data members forward
 * base values. The class declares no geometry property.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_JednostkaRejestrowaBudynkow : BladGeneric<EGB_JednostkaRejestrowaBudynkow>, IRaportTextInterface, IRaportDataInterface
    {
        /// <summary>
        /// All state comes from the Blad given to BladGeneric; this class keeps nothing extra.
        /// </summary>
        public ER_JednostkaRejestrowaBudynkow(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Registration unit identifier followed by IdIIP in parentheses. For example,
                // identifier J and IdIIP "L V" give "J (L V)".
                return blednyObiekt.IdJednostkiRejestrowej + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // Reads through the BlednyObiekt property, while the neighbouring members read the
                // blednyObiekt field.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // Gives the runtime type of the wrapped object, not necessarily
                // EGB_JednostkaRejestrowaBudynkow itself.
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
                // With no error number the result is int.MaxValue, which places such errors after
                // numbered ones when sorted ascending.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Each explicit member is reachable only through IRaportDataInterface and returns the base
        /// value as is.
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
