/*
 * Wraps a validation error whose faulty object is an EGB_UdzialDzierzawy so that text and data
 * reports can show it. BladGeneric keeps the Blad passed to the constructor. The label, type,
 * version start and comparison key are derived from the object and the error number each time they
 * are read. The IRaportDataInterface members are explicit and hand back the base values.
 */
using SytaVio;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_UdzialDzierzawy : BladGeneric<EGB_UdzialDzierzawy>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_UdzialDzierzawy(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is IdIIP alone, so it changes whenever IdIIP's format does.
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
            // Data renders StartWersjaObiekt with that value's own ToString.
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // With nrBledu null, Comp is int.MaxValue, so the error compares after every numbered
            // one.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// This member is reached only through an IRaportDataInterface reference and returns
        /// base.SzczegolyBledu unchanged, like the other explicit members below.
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
