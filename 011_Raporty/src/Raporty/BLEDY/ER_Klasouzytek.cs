/*
 * Wraps one Blad about an EGB_Klasouzytek for the text report. The constructor hands the Blad to
 * BladGeneric, and all properties read the wrapped object or base members each time they are
 * called. IdRaport depends on IdIIP and falls back to it alone when the class designation is null.
 * Comp maps the optional error number to an int, and the explicit IRaportDataInterface members
 * forward base values.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_Klasouzytek : BladGeneric<EGB_Klasouzytek>, IRaportTextInterface
    {
        /// <summary>
        /// No state of its own; everything comes from the Blad held by the base class.
        /// </summary>
        public ER_Klasouzytek(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // A null designation yields only IdIIP, for example "L V". An empty string is not
                // null, so it gives " (L V)" with a leading space.
                return blednyObiekt.OznaczenieKlasouzytku == null ? IdIIP : blednyObiekt.OznaczenieKlasouzytku + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id, one space, then the version as text.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                // Runtime type, which may be a subclass of EGB_Klasouzytek.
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
                // Unnumbered errors get int.MaxValue and so compare after all numbered ones.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Explicit members appear only via IRaportDataInterface and return the base values
        /// unchanged.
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
