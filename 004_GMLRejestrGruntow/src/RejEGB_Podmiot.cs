/*
 * Wraps a SytaVio EGB_Podmiot by copying its four subject references, and exposes a display name
 * and two addresses for property grids and lists. Each getter checks the references in the same
 * order (instytucja3, malzenstwo4, osobaFizyczna5, podmiotGrupowy1) and answers from the first one
 * that is set. If several are set, only the earliest is shown. For a marriage, the name joins both
 * spouses through GetOsfName and each address is built as a RejEGB_AdresMalzenstwo pair. Both text
 * display and sorting go through Osoba, via ToString and CompareTo.
 */
using ExControls;
using SytaVio.EGiB.DanePodmiotowe;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Podmiot")]
    [Category("Prawa do nieruchomości")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RejEGB_Podmiot : IComparable
    {
        /// <summary>
        /// The constructor fills these four references. Their order in the getters below decides
        /// which subject is reported when more than one is non-null.
        /// </summary>
        public EGB_Instytucja instytucja3;

        public EGB_Malzenstwo malzenstwo4;

        public EGB_OsobaFizyczna osobaFizyczna5;

        public EGB_PodmiotGrupowy podmiotGrupowy1;

        [Browsable(true)]
        [DisplayIndex((byte)11)]
        [Category("Atrybuty")]
        [DisplayName("Osoba")]
        [Description("Nazwa podmiotu")]
        [ColumnWidth(500)]
        public string Osoba
        {
            get
            {
                if (instytucja3 != null)
                {
                    return instytucja3.NazwaPelna;
                }

                // A marriage yields both names joined by " i ". A missing spouse contributes an
                // empty string from GetOsfName, so only one name stands beside " i ".
                if (malzenstwo4 != null)
                {
                    return "" + GetOsfName(malzenstwo4?.OsobaFizyczna2) + " i " + GetOsfName(malzenstwo4?.OsobaFizyczna3);
                }

                if (osobaFizyczna5 != null)
                {
                    return GetOsfName(osobaFizyczna5);
                }

                if (podmiotGrupowy1 != null)
                {
                    return podmiotGrupowy1.NazwaPelna;
                }

                // When no subject is set, the result is an empty string rather than null.
                return string.Empty;
            }
        }

        [Browsable(true)]
        [DisplayIndex((byte)11)]
        [Category("Atrybuty")]
        [DisplayName("Adres")]
        [Description("Adres podmiotu")]
        [ColumnWidth(300)]
        public RejEGB_Adres Adres
        {
            get
            {
                if (instytucja3 != null)
                {
                    return (RejEGB_Adres)instytucja3.AdresInstytucji;
                }

                if (malzenstwo4 != null)
                {
                    // Each spouse's address is read with null propagation, so a missing spouse or
                    // address passes null into the pair instead of throwing here.
                    return new RejEGB_AdresMalzenstwo((RejEGB_Adres)malzenstwo4?.OsobaFizyczna2?.AdresOsobyFizycznej, (RejEGB_Adres)malzenstwo4?.OsobaFizyczna3?.AdresOsobyFizycznej);
                }

                if (osobaFizyczna5 != null)
                {
                    return (RejEGB_Adres)osobaFizyczna5.AdresOsobyFizycznej;
                }

                if (podmiotGrupowy1 != null)
                {
                    return (RejEGB_Adres)podmiotGrupowy1.AdresPodmiotuGrupowego;
                }

                // Unlike Osoba, both address getters return null when no subject is set.
                return null;
            }
        }

        [Browsable(true)]
        [DisplayIndex((byte)11)]
        [Category("Atrybuty")]
        [DisplayName("Adres do korespondencji")]
        [Description("Adres do korespondencji podmiotu")]
        [ColumnWidth(300)]
        public RejEGB_Adres AdresDoKorespondencji
        {
            get
            {
                if (instytucja3 != null)
                {
                    return (RejEGB_Adres)instytucja3.AdresDoKoresInstytucji;
                }

                if (malzenstwo4 != null)
                {
                    return new RejEGB_AdresMalzenstwo((RejEGB_Adres)malzenstwo4?.OsobaFizyczna2?.AdresDoKoresOsobyFiz, (RejEGB_Adres)malzenstwo4?.OsobaFizyczna3?.AdresDoKoresOsobyFiz);
                }

                if (osobaFizyczna5 != null)
                {
                    return (RejEGB_Adres)osobaFizyczna5.AdresDoKoresOsobyFiz;
                }

                if (podmiotGrupowy1 != null)
                {
                    return (RejEGB_Adres)podmiotGrupowy1.AdresDoKoresGrupy;
                }

                return null;
            }
        }

        /// <summary>
        /// This conversion maps a null source to null. The constructor itself would throw on null
        /// because it dereferences its argument.
        /// </summary>
        public static explicit operator RejEGB_Podmiot(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot eGB_Podmiot)
        {
            if (eGB_Podmiot == null) return null;
            else return new RejEGB_Podmiot(eGB_Podmiot);
        }

        public RejEGB_Podmiot(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot eGB_Podmiot)
        {
            instytucja3 = eGB_Podmiot.Instytucja3;
            malzenstwo4 = eGB_Podmiot.Malzenstwo4;
            osobaFizyczna5 = eGB_Podmiot.OsobaFizyczna5;
            podmiotGrupowy1 = eGB_Podmiot.PodmiotGrupowy1;
        }

        /// <summary>
        /// Orders subjects by their display names using string.Compare, which compares by culture.
        /// Two subjects with the same displayed name compare equal.
        /// </summary>
        public int CompareTo(object o)
        {
            return string.Compare(ToString(), o.ToString());
        }

        public override string ToString()
        {
            // Osoba can still be null when an institution or group has no NazwaPelna, hence the
            // empty-string fallback.
            return Osoba ?? "";
        }

        /// <summary>
        /// Builds "surname1-surname2 first second (father, mother)". Empty name parts are skipped
        /// and a missing parent's name is written as "-". For example, parts A, B, C, no second
        /// name, D and no mother give "A-B C (D, -)". A null person gives an empty string.
        /// </summary>
        string GetOsfName(EGB_OsobaFizyczna osf)
        {
            string name = "";
            if (osf != null)
            {
                if (!string.IsNullOrEmpty(osf.PierwszyCzlonNazwiska))
                {
                    name += osf.PierwszyCzlonNazwiska;
                }

                // The hyphen is added even when the first surname part was empty, giving "-B".
                if (!string.IsNullOrEmpty(osf.DrugiCzlonNazwiska))
                {
                    name = name + "-" + osf.DrugiCzlonNazwiska;
                }

                if (!string.IsNullOrEmpty(osf.PierwszeImie))
                {
                    name = name + " " + osf.PierwszeImie;
                }

                if (!string.IsNullOrEmpty(osf.DrugieImie))
                {
                    name = name + " " + osf.DrugieImie;
                }

                name += " (";
                if (!string.IsNullOrEmpty(osf.ImieOjca))
                {
                    name += osf.ImieOjca;
                }
                else
                {
                    name += "-";
                }

                name += ", ";
                if (!string.IsNullOrEmpty(osf.ImieMatki))
                {
                    name += osf.ImieMatki;
                }
                else
                {
                    name += "-";
                }

                name += ")";
            }

            return name;
        }
    }
}
