/*
 * Wraps a validation error whose faulty object is an EGB_PomieszczeniePrzynalezneDoLokalu for text
 * and data reports. The label uses only IdIIP, built from the object's local id and version id.
 * BladGeneric keeps the Blad from the constructor. The type, version start and comparison key come
 * from the object and the error number on each read. The IRaportDataInterface members forward
 * explicitly to the base members.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_PomieszczeniePrzynalezneDoLokalu : BladGeneric<EGB_PomieszczeniePrzynalezneDoLokalu>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_PomieszczeniePrzynalezneDoLokalu(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // IdRaport and IdIIP return the same string, so a change to IdIIP's format changes
                // the label too.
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
            // Data is StartWersjaObiekt rendered by its own ToString, so its format follows that
            // type.
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // An absent error number becomes int.MaxValue, so such errors compare after numbered
            // ones.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// The explicit implementations below return the base values unchanged. Callers must hold
        /// an IRaportDataInterface reference to reach them.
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
