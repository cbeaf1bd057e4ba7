/*
 * Wraps a validation error whose faulty object is an EGB_OsobaFizyczna for text and data reports.
 * BladGeneric keeps the Blad given to the constructor. The properties here compute a readable
 * label from the object's name fields plus IdIIP, the object's type and version start, and a
 * comparison key from the error number. The IRaportDataInterface members are explicit forwards to
 * the base members.
 */
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_OsobaFizyczna : BladGeneric<EGB_OsobaFizyczna>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_OsobaFizyczna(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is PierwszeImie, DrugieImie and PierwszyCzlonNazwiska separated by
                // spaces. A "-" and DrugiCzlonNazwiska follow only when that field is non-empty,
                // and IdIIP in parentheses comes last. Fields A, B, C, D with IdIIP "L V" give "A
                // B C-D (L V)"; with D empty the result is "A B C (L V)". A null DrugieImie still
                // leaves both spaces, so two spaces appear between A and C.
                return blednyObiekt.PierwszeImie + " " + blednyObiekt.DrugieImie +
                    " " + blednyObiekt.PierwszyCzlonNazwiska + ((string.IsNullOrEmpty(blednyObiekt.DrugiCzlonNazwiska) ? "" : "-" + blednyObiekt.DrugiCzlonNazwiska)) + " (" + IdIIP + ")";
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
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }
        public int Comp
        {
            // A null nrBledu yields int.MaxValue, which places such errors after all numbered ones
            // in an ascending comparison.
            get { return nrBledu ?? int.MaxValue; }
        }

        /// <summary>
        /// Each explicit member below returns the base value unchanged and can be reached only
        /// through an IRaportDataInterface reference.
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
