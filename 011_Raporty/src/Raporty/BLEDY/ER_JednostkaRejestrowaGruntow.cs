/*
 * Adapts one Blad about an EGB_JednostkaRejestrowaGruntow to the report interface. The Blad is
 * passed to BladGeneric, and every property then reads the wrapped object or a base member on
 * demand. IdRaport combines the registration unit identifier with IdIIP, and Comp replaces a
 * missing error number with int.MaxValue. The explicit IRaportDataInterface members simply forward
 * the base values.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_JednostkaRejestrowaGruntow : BladGeneric<EGB_JednostkaRejestrowaGruntow>, IRaportTextInterface
    {
        /// <summary>
        /// No fields are added; the base class holds the Blad-derived state.
        /// </summary>
        public ER_JednostkaRejestrowaGruntow(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // The identifier comes first and IdIIP is added in parentheses. For example, J
                // plus "L V" becomes "J (L V)".
                return blednyObiekt.IdJednostkiRejestrowej + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // Formats the local id and the version as one string with a single space between
                // them.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // The runtime type is returned, so a subclass instance reports its own type.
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
                // A null nrBledu maps to int.MaxValue, so unnumbered errors compare greater than
                // any numbered one.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Explicit interface members are hidden from the class's public surface; each one returns
        /// its base counterpart unchanged.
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
