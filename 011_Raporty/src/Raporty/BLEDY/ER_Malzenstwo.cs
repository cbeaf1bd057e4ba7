/*
 * Wraps one Blad about an EGB_Malzenstwo for the text report. IdRaport builds a label from the
 * names of up to two persons, OsobaFizyczna2 and OsobaFizyczna3, and falls back to the bare IdIIP
 * text when both are null. The constructor passes the Blad to BladGeneric. The other properties
 * read the wrapped object or forward base members, and Comp replaces a missing error number with
 * int.MaxValue.
 */
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_Malzenstwo : BladGeneric<EGB_Malzenstwo>, IRaportTextInterface
    {
        /// <summary>
        /// No own fields; the Blad held by the base class is the only state.
        /// </summary>
        public ER_Malzenstwo(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // The label starts empty, so if only OsobaFizyczna3 is present, the text begins
                // with that person's name.
                var t = "";
                // When both persons are null, the result is the local id and version without
                // parentheses, e.g. "L V".
                if (blednyObiekt.OsobaFizyczna2 == null && blednyObiekt.OsobaFizyczna3 == null)
                    return blednyObiekt.IdIIP.LokalnyId + " " + blednyObiekt.IdIIP.WersjaId.ToString();
                if (blednyObiekt.OsobaFizyczna2 != null)
                {
                    // The first and second given names are joined with a space. For example, given
                    // names A and B produce "A B".
                    t = blednyObiekt.OsobaFizyczna2.PierwszeImie + " " + blednyObiekt.OsobaFizyczna2.DrugieImie;
                    // The surname is appended directly after the second given name, and a hyphen
                    // is added only when the second surname part is neither null nor empty.
                    // Surname parts C and D turn "A B" into "A BC-D"; with no D it becomes "A BC".
                    t += blednyObiekt.OsobaFizyczna2.PierwszyCzlonNazwiska + (string.IsNullOrEmpty(blednyObiekt.OsobaFizyczna2.DrugiCzlonNazwiska) ? "" : "-" + blednyObiekt.OsobaFizyczna2.DrugiCzlonNazwiska);
                }
                if (blednyObiekt.OsobaFizyczna3 != null)
                {
                    // The second person's names are appended straight after the first person's
                    // text with no separator.
                    t += blednyObiekt.OsobaFizyczna3.PierwszeImie + " " + blednyObiekt.OsobaFizyczna3.DrugieImie;
                    t += blednyObiekt.OsobaFizyczna3.PierwszyCzlonNazwiska + (string.IsNullOrEmpty(blednyObiekt.OsobaFizyczna3.DrugiCzlonNazwiska) ? "" : "-" + blednyObiekt.OsobaFizyczna3.DrugiCzlonNazwiska);
                }
                // IdIIP is added in parentheses only on this path, not in the early return.
                return t + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id and version, separated by one space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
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
                // A missing error number maps to int.MaxValue, so unnumbered errors rank after
                // numbered ones.
                return (nrBledu ?? int.MaxValue);
            }
        }

        /// <summary>
        /// Explicit members are reachable only through IRaportDataInterface and return the base
        /// values unchanged.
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
