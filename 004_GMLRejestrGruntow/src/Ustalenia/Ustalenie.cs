/*
 * Pairs two cadastral parcels, A and B, with per-pair lists of geometries, segment ids, line
 * strings, polygons and sketch numbers, plus a sequence number. Assigning either parcel through
 * its property at once precomputes that parcel's land-book text, a numbered list of holders per
 * share, a numbered list of individual people and institutions, and the two underlying lists, so
 * later reads are plain field returns. Static helpers turn EGiB subjects (persons, marriages,
 * institutions, group subjects) into display names and addresses. They gather shares from the
 * incoming relations of the parcel's registration unit, always ordered as ownership, then
 * władanie, then gospodarowanie shares. Zamien builds a mirror instance with A and B swapped that
 * shares the same list objects.
 */
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GMLRejestrGruntow.Ustalenia
{
    /// <summary>
    /// Built either from ready lists or from one item of each kind; both constructors leave every
    /// list property non-null, and parcels go through their setters so the cached texts are filled
    /// from the start.
    /// </summary>
    class Ustalenie
    {
        private List<NetTopologySuite.Geometries.Geometry> geometry;
        private List<int> idOdcinkow;
        private int lp;
        private List<LineString> odcinki;
        private EGB_DzialkaEwidencyjna dzialkaA;
        private EGB_DzialkaEwidencyjna dzialkaB;
        private List<Polygon> zakresy;
        private List<int> nrSzkicow;
        /// <summary>
        /// Cached land-book text for parcel A from KW; it is refreshed only when DzialkaA is
        /// assigned through the property.
        /// </summary>
        private string dzialkaAkw;
        private string dzialkaBkw;
        /// <summary>
        /// Cached numbered holder text, one line per share, for parcel A.
        /// </summary>
        private string dzialkaAwl;
        private string dzialkaBwl;
        /// <summary>
        /// Cached numbered text for parcel A with marriages and group subjects expanded into
        /// separate people and institutions.
        /// </summary>
        private string dzialkaAwlPojedynczo;
        private string dzialkaBwlPojedynczo;

        /// <summary>
        /// Separator for the Id and NrSzkicu texts.
        /// </summary>
        private readonly string sep = ", ";
        internal List<NetTopologySuite.Geometries.Geometry> Geometry { get => geometry; set => geometry = value; }
        internal List<int> IdOdcinkow { get => idOdcinkow; set => idOdcinkow = value; }
        /// <summary>
        /// Sorts the stored list in place before joining, so reading Id also reorders IdOdcinkow
        /// for every holder of that list, including a Zamien copy. Example: [7, 3, 5] becomes "3,
        /// 5, 7".
        /// </summary>
        internal string Id { get { idOdcinkow.Sort(); return string.Join(sep, IdOdcinkow); } }
        internal int Lp { get => lp; set => lp = value; }
        internal List<LineString> Odcinki { get => odcinki; set => odcinki = value; }
        internal EGB_DzialkaEwidencyjna DzialkaA
        { 
            get => dzialkaA;
            // Every assignment recomputes all five derived values. A null parcel gives empty texts
            // and empty lists.
            set {
                dzialkaA = value;
                dzialkaAkw = KW(value);
                dzialkaAwl = Wlasciciele(value);
                dzialkaAwlPojedynczo = WlascicielePojedynczo(value);
                // Replaces the list instance instead of filling the old one, so references taken
                // earlier from DzialkaAWlasciciele keep the previous parcel's subjects.
                dzialkaAWlasciciele = WlascicieleLista(value);
                dzialkaAWlascicielePojedynczo = WlascicielePojedynczoLista(value);
        } 
        }
        internal EGB_DzialkaEwidencyjna DzialkaB
        {
            get => dzialkaB;
            // Mirrors the DzialkaA setter for parcel B.
            set
            {
                dzialkaB = value;
                dzialkaBkw = KW(value);
                dzialkaBwl = Wlasciciele(value);
                dzialkaBwlPojedynczo = WlascicielePojedynczo(value);
                dzialkaBWlasciciele = WlascicieleLista(value);
                dzialkaBWlascicielePojedynczo = WlascicielePojedynczoLista(value);
            }

        }
        internal List<Polygon> Zakresy { get => zakresy; set => zakresy = value; }
        /// <summary>
        /// Same in-place sort as Id, applied to the sketch numbers. Example: [12, 4] gives "4, 12".
        /// </summary>
        internal string NrSzkicu { get { nrSzkicow.Sort(); return string.Join(sep, NrSzkicow); } }
        internal List<int> NrSzkicow { get => nrSzkicow; set => nrSzkicow = value; }

        private List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot> dzialkaAWlasciciele = new List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot>();
        internal List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot> DzialkaAWlasciciele => dzialkaAWlasciciele;
        private List<FeatureMember> dzialkaAWlascicielePojedynczo = new List<FeatureMember>();
        internal List<FeatureMember> DzialkaAWlascicielePojedynczo => dzialkaAWlascicielePojedynczo;

        private List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot> dzialkaBWlasciciele = new List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot>();
        internal List<SytaVio.EGiB.PrawaDoNieruchomosci.EGB_Podmiot> DzialkaBWlasciciele => dzialkaBWlasciciele;
        private List<FeatureMember> dzialkaBWlascicielePojedynczo = new List<FeatureMember>();
        internal List<FeatureMember> DzialkaBWlascicielePojedynczo => dzialkaBWlascicielePojedynczo;
        /// <summary>
        /// Requires parcel A to be set; reading it with a null parcel throws
        /// NullReferenceException.
        /// </summary>
        internal string DzialkaAnr => dzialkaA.NrDzialki;
        internal string DzialkaBnr => dzialkaB.NrDzialki;
        internal string DzialkaAkw => dzialkaAkw;
        internal string DzialkaBkw => dzialkaBkw;
        internal string DzialkaAwl => dzialkaAwl;
        internal string DzialkaBwl => dzialkaBwl;
        internal string DzialkaAwlPojedynczo => dzialkaAwlPojedynczo;
        internal string DzialkaBwlPojedynczo => dzialkaBwlPojedynczo;

        /// <summary>
        /// First four characters of the unit id of parcel A. A null id gives null through the
        /// null-conditional, and an id shorter than four characters throws
        /// ArgumentOutOfRangeException. Example: "026101_1" gives "0261".
        /// </summary>
        internal string Powiat => dzialkaA.Jrg2.LokalizacjaJRG.LokalizacjaObrebu.IdJednostkiEwid?.Substring(0,4);
        /// <summary>
        /// Only parcel A is consulted. The id is followed by a space and the own name only when a
        /// name is present.
        /// </summary>
        internal string JEW
        {
            get
            {
                string result = string.Empty;
                EGB_JednostkaEwidencyjna jewA = dzialkaA.Jrg2.LokalizacjaJRG.LokalizacjaObrebu;
                result = jewA.IdJednostkiEwid;
                if (!string.IsNullOrEmpty(jewA.NazwaWlasna)) {
                    result += " " + jewA.NazwaWlasna;
                }
                return result;
            }
        }
        internal string Obreb
        {
            get
            {
                string result = string.Empty;
                // Walks parcel A through Jrg2 and LokalizacjaJRG; each link must be non-null.
                EGB_ObrebEwidencyjny obrA = dzialkaA.Jrg2.LokalizacjaJRG;
                string ido = obrA.IdObrebu;
                // Keeps the last four characters of the id, so ids shorter than four characters
                // throw. Example: "026101_1.0005" gives "0005".
                result = ido.Substring(ido.Length - 4, 4);
                if (!string.IsNullOrEmpty(obrA.NazwaWlasna))
                {
                    result += " " + obrA.NazwaWlasna;
                }
                return result;
            }
        }

        /// <summary>
        /// Null arguments become fresh empty lists. Non-null lists are stored by reference, not
        /// copied, so later changes by the caller show up here.
        /// </summary>
        internal Ustalenie(List<NetTopologySuite.Geometries.Geometry> geometry, List<int> idOdcinkow, int lp, List<LineString> odcinki, EGB_DzialkaEwidencyjna dzialkaA, EGB_DzialkaEwidencyjna dzialkaB, List<Polygon> zakresy = null, List<int> nrSzkicow = null)
        {
            if (geometry == null)
            {
                geometry = new List<NetTopologySuite.Geometries.Geometry>();
            }
            Geometry = geometry;
            if (idOdcinkow == null)
            {
                idOdcinkow = new List<int>();
            }
            IdOdcinkow = idOdcinkow;
            Lp = lp;
            if (odcinki == null)
            {
                odcinki = new List<LineString>();
            }
            Odcinki = odcinki;
            // Assigned through the properties rather than the fields so that the land-book and
            // holder caches are built.
            DzialkaA = dzialkaA;
            DzialkaB = dzialkaB;
            if (zakresy == null)
            {
                zakresy = new List<Polygon>();
            }
            Zakresy = zakresy;
            if (nrSzkicow == null)
            {
                nrSzkicow = new List<int>();
            }
            NrSzkicow = nrSzkicow;
        }

        /// <summary>
        /// Wraps each single value in a one-element list. A null geometry or odcinek is still
        /// stored as a null element, while a null zakres leaves Zakresy empty.
        /// </summary>
        internal Ustalenie(NetTopologySuite.Geometries.Geometry geometry, int idOdcinka, int lp, LineString odcinek, EGB_DzialkaEwidencyjna dzialkaA, EGB_DzialkaEwidencyjna dzialkaB, Polygon zakres = null, int nrSzkicu = 0)
        {
            Geometry = new List<NetTopologySuite.Geometries.Geometry>() { geometry };
            IdOdcinkow = new List<int>() { idOdcinka };
            Lp = lp;
            this.odcinki = new List<LineString>() { odcinek };
            DzialkaA = dzialkaA;
            DzialkaB = dzialkaB;
            this.zakresy = new List<Polygon>();
            if (zakres != null)
            {
                Zakresy.Add(zakres);
            }
            nrSzkicow = new List<int>();
            // A sketch number of 0 means none. For example, nrSzkicu 0 gives NrSzkicu "", and 3
            // gives "3".
            if (nrSzkicu != 0)
            {
                nrSzkicow.Add(nrSzkicu);
            }
            NrSzkicow = nrSzkicow;
        }

        /// <summary>
        /// Passes the same list objects, so the copy shares geometry, ids, segments, polygons and
        /// sketches with this instance. Only the parcels are swapped, and their caches are rebuilt
        /// by the setters.
        /// </summary>
        internal Ustalenie Zamien()
        {
            return new Ustalenie(geometry, idOdcinkow, lp, odcinki, dzialkaB, dzialkaA, zakresy, nrSzkicow);
        }

        /// <summary>
        /// Lists NumerKW entries first, then NumerElektronicznejKW entries, one per line. For a
        /// non-null parcel both collections must be non-null, because foreach over null throws.
        /// Example: ["A"] and ["B"] give "A" and "B" on two lines.
        /// </summary>
        private string KW(EGB_DzialkaEwidencyjna dzialka)
        {
            List<string> kw = new List<string>();
            if (dzialka != null)
            {
                foreach (string item in dzialka.NumerKW)
                {
                    kw.Add(item);
                }
                foreach (string item in dzialka.NumerElektronicznejKW)
                {
                    kw.Add(item);
                }
            }
            string result = string.Join(Environment.NewLine, kw);
            if (string.IsNullOrEmpty(result) && dzialka != null)
            {
                // Reached when the parcel has no land-book numbers; a null parcel keeps the
                // empty text.
                if (dzialka.DodatkoweInformacje != null && dzialka.DodatkoweInformacje.Contains("inne dokumenty określające prawa:"))
                {
                    // The whole DodatkoweInformacje text is used, not only the part after the
                    // marker phrase.
                    result = dzialka.DodatkoweInformacje;
                }
                else
                {
                    result = "działka o nieuregulowanym stanie prawnym";
                }
            }
            return result;
        }

        /// <summary>
        /// Name-first order is first name, optional second name, first surname part, then an
        /// optional "-second part". Surname-first order moves the surname block to the front.
        /// Example: names A, B and surname parts C, D give "A B C-D", or "C-D A B" when
        /// nazwiskoPierwsze is set. A null person gives "".
        /// </summary>
        internal static string Wlasciciel(EGB_OsobaFizyczna osobaFizyczna, bool nazwiskoPierwsze = false)
        {
            string result = string.Empty;
            if (osobaFizyczna != null)
            {
                if (!nazwiskoPierwsze)
                {
                    result += osobaFizyczna.PierwszeImie;
                    if (!string.IsNullOrEmpty(osobaFizyczna.DrugieImie)) { result += " " + osobaFizyczna.DrugieImie; }
                    result += " " + osobaFizyczna.PierwszyCzlonNazwiska;
                    if (!string.IsNullOrEmpty(osobaFizyczna.DrugiCzlonNazwiska)) { result += "-" + osobaFizyczna.DrugiCzlonNazwiska; }
                }
                else
                {
                    result += osobaFizyczna.PierwszyCzlonNazwiska;
                    if (!string.IsNullOrEmpty(osobaFizyczna.DrugiCzlonNazwiska)) { result += "-" + osobaFizyczna.DrugiCzlonNazwiska; }
                    result += " " + osobaFizyczna.PierwszeImie;
                    if (!string.IsNullOrEmpty(osobaFizyczna.DrugieImie)) { result += " " + osobaFizyczna.DrugieImie; }
                }
            }
            return result;
        }

        /// <summary>
        /// Prefers the short name and falls back to the full name even when that is empty.
        /// </summary>
        internal static string Wlasciciel(EGB_Instytucja instytucja)
        {
            string result = string.Empty;
            if (instytucja != null)
            {
                if (!string.IsNullOrEmpty(instytucja.NazwaSkrocona))
                {
                    result += instytucja.NazwaSkrocona;
                }
                else
                {
                    result += instytucja.NazwaPelna;
                }
            }
            return result;
        }
        /// <summary>
        /// Always uses name-first order for both spouses and joins them with " i ". Example: "A C i
        /// E G". Both OsobaFizyczna2 and OsobaFizyczna3 must be non-null.
        /// </summary>
        internal static string Wlasciciel(EGB_Malzenstwo malzenstwo)
        {
            string result = string.Empty;
            if (malzenstwo != null)
            {
                result += malzenstwo.OsobaFizyczna2.PierwszeImie;
                if (!string.IsNullOrEmpty(malzenstwo.OsobaFizyczna2.DrugieImie)) { result += " " + malzenstwo.OsobaFizyczna2.DrugieImie; }
                result += " " + malzenstwo.OsobaFizyczna2.PierwszyCzlonNazwiska;
                if (!string.IsNullOrEmpty(malzenstwo.OsobaFizyczna2.DrugiCzlonNazwiska)) { result += "-" + malzenstwo.OsobaFizyczna2.DrugiCzlonNazwiska; }
                result += " i ";
                result += malzenstwo.OsobaFizyczna3.PierwszeImie;
                if (!string.IsNullOrEmpty(malzenstwo.OsobaFizyczna3.DrugieImie)) { result += " " + malzenstwo.OsobaFizyczna3.DrugieImie; }
                result += " " + malzenstwo.OsobaFizyczna3.PierwszyCzlonNazwiska;
                if (!string.IsNullOrEmpty(malzenstwo.OsobaFizyczna3.DrugiCzlonNazwiska)) { result += "-" + malzenstwo.OsobaFizyczna3.DrugiCzlonNazwiska; }
            }
            return result;
        }

        /// <summary>
        /// Same short-name-first rule as the institution overload.
        /// </summary>
        internal static string Wlasciciel(EGB_PodmiotGrupowy podmiotGrupowy)
        {
            string result = string.Empty;
            if (podmiotGrupowy != null)
            {
                if (!string.IsNullOrEmpty(podmiotGrupowy.NazwaSkrocona))
                {
                    result += podmiotGrupowy.NazwaSkrocona;
                }
                else
                {
                    result += podmiotGrupowy.NazwaPelna;
                }
            }
            return result;
        }

        /// <summary>
        /// The first non-null member wins, in the order person, marriage, institution, group
        /// subject. nazwiskoPierwsze affects only the person case. A subject with all four members
        /// null gives "".
        /// </summary>
        internal static string Wlasciciel(EGB_Podmiot podmiot, bool nazwiskoPierwsze = false)
        {
            string result = string.Empty;
            if (podmiot != null)
            {
                if (podmiot.OsobaFizyczna5 != null)
                {
                    result = Wlasciciel(podmiot.OsobaFizyczna5, nazwiskoPierwsze);
                }
                else if (podmiot.Malzenstwo4 != null)
                {
                    result = Wlasciciel(podmiot.Malzenstwo4);
                }
                else if (podmiot.Instytucja3 != null)
                {
                    result = Wlasciciel(podmiot.Instytucja3);
                }
                else if (podmiot.PodmiotGrupowy1 != null)
                {
                    result = Wlasciciel(podmiot.PodmiotGrupowy1);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles only persons and institutions; any other FeatureMember, such as a marriage,
        /// yields "".
        /// </summary>
        internal static string WlascicielPojedynczo(FeatureMember featureMember, bool nazwiskoPierwsze = false)
        {
            string result = string.Empty;
            if (featureMember != null)
            {
                EGB_OsobaFizyczna osobaFizyczna = featureMember as EGB_OsobaFizyczna;
                if (osobaFizyczna != null)
                {
                    result = Wlasciciel(osobaFizyczna, nazwiskoPierwsze);
                }
                else
                {
                    EGB_Instytucja instytucja = featureMember as EGB_Instytucja;
                    if (instytucja != null)
                    {
                        result = Wlasciciel(instytucja);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one line per member in name-first order. Unsupported members still add an empty
        /// line, and a null list gives "".
        /// </summary>
        internal static string WlascicielPojedynczo(List<FeatureMember> osobyLubInstytucje)
        {
            List<string> wlasciciel = new List<string>();
            if (osobyLubInstytucje != null)
            {
                foreach (FeatureMember osobaLubInstytucja in osobyLubInstytucje)
                {
                    wlasciciel.Add(WlascicielPojedynczo(osobaLubInstytucja));
                }
            }
            return string.Join(Environment.NewLine, wlasciciel);
        }

        /// <summary>
        /// The lead is the street, or the locality when there is no street, followed by the
        /// optional number, "/unit", postal code, locality, " gm. " plus the commune when it
        /// differs from the locality, and the country unless it upper-cases to "POLSKA". Example:
        /// street X, number 5, unit 2, code 00-001, locality Y, commune Z gives "X 5/2 00-001 Y gm.
        /// Z". Without a street, the locality appears twice.
        /// </summary>
        private static string Adres(EGB_Adres egb_adres)
        {
            string result = string.Empty;
            if (egb_adres != null)
            {
                if (!string.IsNullOrEmpty(egb_adres.Ulica))
                {
                    result += egb_adres.Ulica;
                }
                else
                {
                    result += egb_adres.Miejscowosc;
                }
                if (!string.IsNullOrEmpty(egb_adres.NumerPorzadkowy)) { result += " " + egb_adres.NumerPorzadkowy; }
                if (!string.IsNullOrEmpty(egb_adres.NrLokalu)) { result += "/" + egb_adres.NrLokalu; }
                if (!string.IsNullOrEmpty(egb_adres.KodPocztowy)) { result += " " + egb_adres.KodPocztowy; }
                if (!string.IsNullOrEmpty(egb_adres.Miejscowosc)) { result += " " + egb_adres.Miejscowosc; }
                if (egb_adres.Gmina != egb_adres.Miejscowosc && !string.IsNullOrEmpty(egb_adres.Gmina)) { result += " gm. " + egb_adres.Gmina; }
                if (!string.IsNullOrEmpty(egb_adres.Kraj) && egb_adres.Kraj.ToUpper() != "POLSKA") { result += " " + egb_adres.Kraj; }
            }
            // Reached with empty text when the address is null or every used part is empty;
            // NazwaWlasna is then the only fallback.
            if (result == "")
            {
                if (!string.IsNullOrEmpty(egb_adres?.NazwaWlasna))
                {
                    result = egb_adres.NazwaWlasna;
                }
            }
            return result;
        }

        /// <summary>
        /// Prefers the correspondence address; if both addresses are null the result is "".
        /// </summary>
        internal static string Adres(EGB_OsobaFizyczna osobaFizyczna)
        {
            string result = string.Empty;
            if (osobaFizyczna != null)
            {
                if (osobaFizyczna.AdresDoKoresOsobyFiz != null)
                {
                    result = Adres(osobaFizyczna.AdresDoKoresOsobyFiz);
                }
                else
                {
                    result = Adres(osobaFizyczna.AdresOsobyFizycznej);
                }
            }
            return result;
        }

        internal static string Adres(EGB_Instytucja instytucja)
        {
            string result = string.Empty;
            if (instytucja != null)
            {
                if (instytucja.AdresDoKoresInstytucji != null)
                {
                    result = Adres(instytucja.AdresDoKoresInstytucji);
                }
                else
                {
                    result = Adres(instytucja.AdresInstytucji);
                }
            }
            return result;
        }
        internal static string Adres(EGB_PodmiotGrupowy podmiotGrupowy)
        {
            string result = string.Empty;
            if (podmiotGrupowy != null)
            {
                if (podmiotGrupowy.AdresDoKoresGrupy != null)
                {
                    result = Adres(podmiotGrupowy.AdresDoKoresGrupy);
                }
                else
                {
                    result = Adres(podmiotGrupowy.AdresPodmiotuGrupowego);
                }
            }
            return result;
        }

        /// <summary>
        /// Each spouse's address is chosen separately, and the two are joined by " i " even when
        /// both are empty, which gives " i ". Both spouses must be non-null.
        /// </summary>
        internal static string Adres(EGB_Malzenstwo malzenstwo)
        {
            string result = string.Empty;
            if (malzenstwo != null)
            {
                if (malzenstwo.OsobaFizyczna2.AdresDoKoresOsobyFiz != null)
                {
                    result = Adres(malzenstwo.OsobaFizyczna2.AdresDoKoresOsobyFiz);
                }
                else
                {
                    result = Adres(malzenstwo.OsobaFizyczna2.AdresOsobyFizycznej);
                }
                result += " i ";
                if (malzenstwo.OsobaFizyczna3.AdresDoKoresOsobyFiz != null)
                {
                    result += Adres(malzenstwo.OsobaFizyczna3.AdresDoKoresOsobyFiz);
                }
                else
                {
                    result += Adres(malzenstwo.OsobaFizyczna3.AdresOsobyFizycznej);
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same member priority as Wlasciciel(EGB_Podmiot), so a holder's name and address
        /// always come from the same member.
        /// </summary>
        internal static string Adres(EGB_Podmiot podmiot)
        {
            string result = string.Empty;
            if (podmiot!= null)
            {
                if (podmiot.OsobaFizyczna5 != null)
                {
                    result = Adres(podmiot.OsobaFizyczna5);
                }
                else if (podmiot.Malzenstwo4 != null)
                {
                    result = Adres(podmiot.Malzenstwo4);
                }
                else if (podmiot.Instytucja3 != null)
                {
                    result = Adres(podmiot.Instytucja3);
                }
                else if (podmiot.PodmiotGrupowy1 != null)
                {
                    result = Adres(podmiot.PodmiotGrupowy1);
                }
            }
            return result;
        }



        /// <summary>
        /// Like WlascicielPojedynczo, this resolves only persons and institutions; anything else
        /// gives "".
        /// </summary>
        internal static string AdresPojedynczo(FeatureMember osobaLubInstytucja)
        {
            string result = string.Empty;
            if (osobaLubInstytucja != null)
            {
               EGB_OsobaFizyczna osobaFizyczna = osobaLubInstytucja as EGB_OsobaFizyczna;
                if (osobaFizyczna != null)
                {
                    result = Adres(osobaFizyczna);
                }
                else
                {
                    EGB_Instytucja instytucja = osobaLubInstytucja as EGB_Instytucja;
                    if (instytucja != null)
                    {
                        result = Adres(instytucja);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one subject per share, in the order given by Udzialy. The same subject holding
        /// several shares appears several times.
        /// </summary>
        private List<EGB_Podmiot> WlascicieleLista(EGB_DzialkaEwidencyjna dzialka)
        {
            List<EGB_Podmiot> wl = new List<EGB_Podmiot>();
            if (dzialka!=null)
            {
                IList<FeatureMember> udzialy = Udzialy(dzialka);
                foreach (FeatureMember udzial in udzialy)
                {
                   wl.Add(Podmiot(udzial));
                }
            }
            return wl;
        }
        /// <summary>
        /// Expands each share's subject into individuals: a person or institution adds one entry, a
        /// marriage adds both spouses, and a group subject adds its institutions, then its persons,
        /// then each marriage's spouses. Every share's subject must be non-null, because its
        /// members are read directly.
        /// </summary>
        internal static List<FeatureMember> WlascicielePojedynczoLista(EGB_DzialkaEwidencyjna dzialka)
        {
            List<FeatureMember> wl = new List<FeatureMember>();
            if (dzialka != null)
            {
                IList<FeatureMember> udzialy = Udzialy(dzialka);
                foreach (FeatureMember dz in udzialy)
                {
                    EGB_Podmiot podmiot = Podmiot(dz);
                    if (podmiot.OsobaFizyczna5 != null)
                    {
                        wl.Add(podmiot.OsobaFizyczna5);
                    }
                    else if (podmiot.Instytucja3 != null)
                    {
                        wl.Add(podmiot.Instytucja3);
                    }
                    else if (podmiot.Malzenstwo4 != null)
                    {
                        // Both spouses are added as separate entries, so one marriage share
                        // produces two numbered lines in WlascicielePojedynczo.
                        wl.Add(podmiot.Malzenstwo4.OsobaFizyczna2);
                        wl.Add(podmiot.Malzenstwo4.OsobaFizyczna3);
                    }
                    else if (podmiot.PodmiotGrupowy1 != null)
                    {
                        if (podmiot.PodmiotGrupowy1.Instytucja != null && podmiot.PodmiotGrupowy1.Instytucja.Count > 0)
                        {
                            foreach (EGB_Instytucja item in podmiot.PodmiotGrupowy1.Instytucja)
                            {
                                wl.Add(item);
                            }
                        }
                        if (podmiot.PodmiotGrupowy1.OsobaFizyczna4 != null && podmiot.PodmiotGrupowy1.OsobaFizyczna4.Count > 0)
                        {
                            foreach (EGB_OsobaFizyczna item in podmiot.PodmiotGrupowy1.OsobaFizyczna4)
                            {
                                wl.Add(item);
                            }
                        }
                        if (podmiot.PodmiotGrupowy1.Malzenstwo3 != null && podmiot.PodmiotGrupowy1.Malzenstwo3.Count > 0)
                        {
                            foreach (EGB_Malzenstwo item in podmiot.PodmiotGrupowy1.Malzenstwo3)
                            {
                                wl.Add(item.OsobaFizyczna2);
                                wl.Add(item.OsobaFizyczna3);
                            }
                        }
                    }
                }
            }
            return wl;
        }
        /// <summary>
        /// Order is fixed regardless of relation order. Example: relations [gospodarowanie,
        /// ownership, władanie] give [ownership, władanie, gospodarowanie].
        /// </summary>
        internal static List<FeatureMember> Udzialy(EGB_JednostkaRejestrowaGruntow jrg)
        {
            List<FeatureMember> udzialy = new List<FeatureMember>();
            udzialy.AddRange(UdzialyWl(jrg));
            udzialy.AddRange(UdzialyWeWl(jrg));
            udzialy.AddRange(UdzialyGosp(jrg));
            return udzialy;
        }
        /// <summary>
        /// A null unit or one with no incoming relations yields a new empty list. Otherwise the
        /// relations are filtered by type and cast, keeping their original order.
        /// </summary>
        internal static List<EGB_UdzialWlasnosci> UdzialyWl(EGB_JednostkaRejestrowaGruntow jrg)
        {
            if (jrg != null && jrg.IncomingRelations.Count() > 0)
            {
                return jrg.IncomingRelations.Where(featureMember => featureMember is EGB_UdzialWlasnosci).ToList().ConvertAll(featureMember => (EGB_UdzialWlasnosci)featureMember);
            }
            else
            {
                return new List<EGB_UdzialWlasnosci>();
            }
        }

        internal static List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> UdzialyWeWl(EGB_JednostkaRejestrowaGruntow jrg)
        {
            if (jrg != null && jrg.IncomingRelations.Count() > 0)
            {
                // After the type filter, władanie shares whose RodzajWladania is R or
                // InnyPosiadacz are dropped, so they never reach any holder list.
                return jrg.IncomingRelations.Where(featureMember => featureMember is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST).ToList().ConvertAll(featureMember => (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)featureMember).Where(u => u.RodzajWladania != EGB_RodzajWladania.R && u.RodzajWladania != EGB_RodzajWladania.InnyPosiadacz).ToList();
            }
            else
            {
                return new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
            }
        }

        internal static List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> UdzialyGosp(EGB_JednostkaRejestrowaGruntow jrg)
        {
            if (jrg != null && jrg.IncomingRelations.Count > 0)
            {
                return jrg.IncomingRelations.Where(featureMember => featureMember is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST).ToList().ConvertAll(featureMember => (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)featureMember);
            }
            else
            {
                return new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
            }
        }

        /// <summary>
        /// Parcel overloads delegate to the parcel's Jrg2. The parcel itself must be non-null,
        /// while a null Jrg2 gives empty lists.
        /// </summary>
        internal static List<FeatureMember> Udzialy(EGB_DzialkaEwidencyjna dz)
        {
            List<FeatureMember> udzialy = new List<FeatureMember>();
            udzialy.AddRange(UdzialyWl(dz));
            udzialy.AddRange(UdzialyWeWl(dz));
            udzialy.AddRange(UdzialyGosp(dz));
            return udzialy;
        }

        internal static List<EGB_UdzialWlasnosci> UdzialyWl(EGB_DzialkaEwidencyjna dz)
        {
            return UdzialyWl(dz.Jrg2);
        }

        internal static List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> UdzialyWeWl(EGB_DzialkaEwidencyjna dz)
        {
            return UdzialyWeWl(dz.Jrg2);
        }

        internal static List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> UdzialyGosp(EGB_DzialkaEwidencyjna dz)
        {
            return UdzialyGosp(dz.Jrg2);
        }

        /// <summary>
        /// Tries the three share types in turn and returns that share's subject. For null or any
        /// other type, it returns the EGB_Podmiot built here from four nulls.
        /// </summary>
        internal static EGB_Podmiot Podmiot(FeatureMember udzial) {

            EGB_Podmiot podmiot = new EGB_Podmiot(null, null, null, null);
            EGB_UdzialWlasnosci udzialWl = udzial as EGB_UdzialWlasnosci;
            if (udzialWl != null)
            {
                podmiot = udzialWl.PodmiotUdzialuWlasnosci;
            }
            else
            {
                EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialWeWl = udzial as EGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
                if (udzialWeWl != null)
                {
                    podmiot = udzialWeWl.PodmiotUdzialuWeWladaniu;
                }
                else
                {
                    EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzialGosp = udzial as EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
                    if (udzialGosp != null)
                    {
                        podmiot = udzialGosp.PodmiotUdzialuGZ;
                    }
                }
            }
            return podmiot;
        }

        /// <summary>
        /// Numbers the shares from 1, one name-first line per share. Example: a person share and an
        /// institution share give "1. A C" and "2. Inst" on separate lines.
        /// </summary>
        private string Wlasciciele(EGB_DzialkaEwidencyjna dzialka)
        {
            List<string> wl = new List<string>();
            if (dzialka != null)
            {
                IList<FeatureMember> udzialy = Udzialy(dzialka);
                int i = 1;
                foreach (FeatureMember udzial in udzialy)
                {
                    wl.Add(i++ + ". " + Wlasciciel(Podmiot(udzial)));
                }
            }
            return string.Join(Environment.NewLine, wl);
        }

        /// <summary>
        /// Numbering runs over expanded individuals, not shares. Example: one marriage share and
        /// one institution share give "1. A C", "2. E G" and "3. Inst".
        /// </summary>
        private string WlascicielePojedynczo(EGB_DzialkaEwidencyjna dzialka)
        {
            List<string> wl = new List<string>();
            if (dzialka != null)
            {
                IList<FeatureMember> udzialy = WlascicielePojedynczoLista(dzialka);
                int i = 1;
                foreach (FeatureMember udzial in udzialy)
                {
                    wl.Add(i++ + ". " + WlascicielPojedynczo(udzial));
                }
            }
            return string.Join(Environment.NewLine, wl);
        }
    }
}
