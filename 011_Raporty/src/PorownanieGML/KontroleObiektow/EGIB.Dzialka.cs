/*
 * Compares two land parcel records field by field for a GML comparison report. Each check comes as
 * a pair. A Kontrola… method returns a nullable bool from one of the Bazowe comparers, and the
 * matching …Item method calls it and wraps that result in a DeepCompareItem together with a text
 * rendering of each parcel's value. Reference fields and reference lists are compared by a key
 * taken out with a lambda, mostly the referenced object's IdIIPObiektu, and list renderings join
 * those keys with semicolons through ConcentrateStringList. The methods share no state and can be
 * called in any order.
 */
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.ModelPodstawowy;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        internal static partial class Dzialka
        {
            /// <summary>
            /// The key joins the namespace and the local id of the referenced unit, and it is null
            /// when that unit has no IdIIP, so two units both lacking it yield the same null key.
            /// </summary>
            public static bool? KontrolaJRG(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareObjects(
                        first.Jrg2,
                        second.Jrg2,
                        x => x.IdIIP != null ? x.IdIIP.PrzestrzenNazw + x.IdIIP.LokalnyId : null);

            /// <summary>
            /// The shown values are IdIIPObiektu, not the namespace-plus-local-id key that
            /// KontrolaJRG compares, so the report text and the result come from different fields.
            /// </summary>
            public static DeepCompareItem KontrolaJRGItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaJRG(first, second),
                        first.Jrg2?.IdIIP ?.IdIIPObiektu,
                        second.Jrg2?.IdIIP?.IdIIPObiektu
                 );

            /// <summary>
            /// Location 1 is checked first, and location 2 only when location 1 matched. A false or
            /// null from the first comparison gives false, and "== true" also turns a null from the
            /// second comparison into false, so this check never returns null even though its type
            /// allows it.
            /// </summary>
            public static bool? KontrolaLokalizacji(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareObjects(
                        first.LokalizacjaDzialki1,
                        second.LokalizacjaDzialki1,
                        x => x?.IdIIP?.IdIIPObiektu) == true ? Bazowe.CompareObjects(
                        first.LokalizacjaDzialki2,
                        second.LokalizacjaDzialki2,
                        x => x?.IdIIP?.IdIIPObiektu) == true : false;

            /// <summary>
            /// Each side is rendered as "id1;id2;" with a trailing semicolon. A missing location
            /// concatenates as an empty string, so a parcel with neither location gives ";;".
            /// </summary>
            public static DeepCompareItem KontrolaLokalizacjiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaLokalizacji(first, second),
                        first.LokalizacjaDzialki1?.IdIIP?.IdIIPObiektu + ";" + first.LokalizacjaDzialki2?.IdIIP?.IdIIPObiektu + ";",
                        second.LokalizacjaDzialki1?.IdIIP?.IdIIPObiektu + ";" + second.LokalizacjaDzialki2?.IdIIP?.IdIIPObiektu + ";"
                 );

            /// <summary>
            /// Land-use classes within the parcel are compared as a list keyed by IdIIPObiektu, and
            /// CompareLists decides how order and count are weighed.
            /// </summary>
            public static bool? KontrolaKlasouzytkow(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareLists(
                        first.KlasouzytekWGranicachDzialki,
                        second.KlasouzytekWGranicachDzialki,
                        x => x?.IdIIP?.IdIIPObiektu);

            /// <summary>
            /// Select is called directly on the list, so this rendering needs
            /// KlasouzytekWGranicachDzialki itself to be non-null, while null entries only produce
            /// null keys.
            /// </summary>
            public static DeepCompareItem KontrolaKlasouzytkowItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaKlasouzytkow(first, second),
                        first.KlasouzytekWGranicachDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"),
                        second.KlasouzytekWGranicachDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";")
                 );

            /// <summary>
            /// The nilReason lists are compared first, with each entry normalised through
            /// GetProperNilreason. The boundary point references are compared only when those lists
            /// match, and a false or null there makes the check false. The point comparison's own
            /// result, null included, is returned unchanged.
            /// </summary>
            public static bool? KontrolaPktGranicy(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareLists(
                        first.PunktGranicyDzialki_nilReason,
                        second.PunktGranicyDzialki_nilReason,
                        x => Bazowe.GetProperNilreason(x)
                    ) == true ? Bazowe.CompareLists(
                                        first.PunktGranicyDzialki,
                                        second.PunktGranicyDzialki,
                                        x => x?.IdIIP?.IdIIPObiektu
                                        ) : false;

            /// <summary>
            /// Each side becomes a two-element array. The first element is the joined point ids,
            /// and the second is "nilreason: " followed by the Dictionaries.GetName display names
            /// of the nil reasons, also joined with semicolons.
            /// </summary>
            public static DeepCompareItem KontrolaPktGranicyItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaPktGranicy(first, second),
                        new string[] { first.PunktGranicyDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"), "nilreason: " + first.PunktGranicyDzialki_nilReason.Select(x => Dictionaries.GetName(x)).ToList().ConcentrateStringList(";") },
                        new string[] { second.PunktGranicyDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"), "nilreason: " + second.PunktGranicyDzialki_nilReason.Select(x => Dictionaries.GetName(x)).ToList().ConcentrateStringList(";") }
                 );

            public static bool? KontrolaAdresu(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareLists(
                        first.AdresDzialki,
                        second.AdresDzialki,
                        x => x?.IdIIP?.IdIIPObiektu);

            public static DeepCompareItem KontrolaAdresuItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaAdresu(first, second),
                        first.AdresDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"),
                        second.AdresDzialki.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";")
                 );

            /// <summary>
            /// The parcel number is compared as a whole string, while its numerator and denominator
            /// get their own integer checks below.
            /// </summary>
            public static bool? KontrolaNrDzialki(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareStrings(
                        first.NrDzialki,
                        second.NrDzialki);

            public static DeepCompareItem KontrolaNrDzialkiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaNrDzialki(first, second),
                        first.NrDzialki,
                        second.NrDzialki
                 );

            /// <summary>
            /// Numerator and denominator are checked separately, so a pair of parcels that differs
            /// in only one of them shows up under that part alone.
            /// </summary>
            public static bool? KontrolaLicznikaNrDzialki(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareInts(
                        first.NrDzialkiLicznik,
                        second.NrDzialkiLicznik);

            public static DeepCompareItem KontrolaLicznikaNrDzialkiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                =>new DeepCompareItem(
                        KontrolaLicznikaNrDzialki(first, second),
                        first.NrDzialkiLicznik.ToString(),
                        second.NrDzialkiLicznik.ToString()
                 );

            public static bool? KontrolaMianownikaNrDzialki(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => Bazowe.CompareInts(
                        first.NrDzialkiMianownik,
                        second.NrDzialkiMianownik);

            public static DeepCompareItem KontrolaMianownikaNrDzialkiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
                => new DeepCompareItem(
                        KontrolaMianownikaNrDzialki(first, second),
                        first.NrDzialkiMianownik.ToString(),
                        second.NrDzialkiMianownik.ToString()
                 );
        }
    }
}
