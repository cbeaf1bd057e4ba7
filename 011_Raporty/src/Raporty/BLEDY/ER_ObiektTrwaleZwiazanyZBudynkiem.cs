/*
 * Exposes one Blad about an EGB_ObiektTrwaleZwiazanyZBudynkiem to the text report. The constructor
 * hands the Blad to BladGeneric. IdRaport is the IdIIP text itself, and Typ and Data read the
 * wrapped object. Comp supplies the error number with an int.MaxValue fallback, and the explicit
 * IRaportDataInterface members forward base values without change.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_ObiektTrwaleZwiazanyZBudynkiem : BladGeneric<EGB_ObiektTrwaleZwiazanyZBudynkiem>, IRaportTextInterface
    {
        /// <summary>
        /// Declares no fields; all state is the Blad kept in BladGeneric.
        /// </summary>
        public ER_ObiektTrwaleZwiazanyZBudynkiem(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // No object-specific identifier is used here, so the report label equals IdIIP,
                // e.g. "L V", with no parentheses.
                return IdIIP;
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id and version joined by a single space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // Returns the runtime type of the wrapped object, which may be a subclass.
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
                // If nrBledu has no value, the result is int.MaxValue, so errors 4 and none give 4
                // and 2147483647.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Each explicit member is reachable only through IRaportDataInterface and returns the base
        /// value unchanged.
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
