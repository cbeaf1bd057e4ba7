/*
 * Compares two EGB_ObiektTrwaleZwiazanyZBudynkiem objects, or two EGB_LokalSamodzielny objects,
 * one property at a time. Each bool? check passes the two values of one property to a Bazowe
 * comparison helper and returns that helper's answer unchanged. Before the call, some checks pick
 * a key, trim the values, or add nil-reason values. Each matching Item method calls its check and
 * wraps the answer in a DeepCompareItem with a printable form of both sides, so a report can show
 * the differing values. Neither class keeps state, so the checks can run in any order.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.Adres;
using SytaVio.GML.Geometry;
using System;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        /// <summary>
        /// Checks for objects tied to a building. Each property has a check and a matching Item
        /// method, and each check compares the same property of first and second.
        /// </summary>
        internal static class ObiektTrwaly
        {
            /// <summary>
            /// Compares the main geometry of both objects. Null and tolerance handling belong to
            /// Bazowe.CompareGeometry.
            /// </summary>
            public static bool? KontrolaGeometrii(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria);
            }
            /// <summary>
            /// Compares the directional polyline through the same geometry comparer as the main
            /// geometry, so both fields follow the same matching rules.
            /// </summary>
            public static bool? KontrolaPolilinii(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return Bazowe.CompareGeometry(first.PoliliniaKierunkowa, second.PoliliniaKierunkowa);
            }
            /// <summary>
            /// Compares the object-kind code values themselves, not their display names.
            /// </summary>
            public static bool? KontrolaRodzajuObiektu(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return Bazowe.CompareEnum(first.RodzajObiektuZwiazanegoZBudynkiem, second.RodzajObiektuZwiazanegoZBudynkiem);
            }
            /// <summary>
            /// The enum values are turned into readable names through Dictionaries.GetName only for
            /// the report. The comparison result still comes from the raw codes.
            /// </summary>
            public static DeepCompareItem KontrolaRodzajuObiektuItem(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return new DeepCompareItem(
                    KontrolaRodzajuObiektu(first, second),
                    Dictionaries.GetName(first.RodzajObiektuZwiazanegoZBudynkiem),
                    Dictionaries.GetName(second.RodzajObiektuZwiazanegoZBudynkiem));
            }
            /// <summary>
            /// The linked building is matched by its IdIIPObiektu identifier rather than by
            /// reference or by all its fields. The key selector uses ?. so that a missing building,
            /// or a building with no IdIIP, gives a null key instead of throwing. For example, two
            /// separately loaded buildings that both carry the same IdIIPObiektu string yield the
            /// same key.
            /// </summary>
            public static bool? KontrolaBudynkuZwiazanego(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return Bazowe.CompareObjects(first.BudynekZElementamiTrwaleZwiazanymi, second.BudynekZElementamiTrwaleZwiazanymi, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The report shows the same key that the check compared, so a null building appears as
            /// a null value.
            /// </summary>
            public static DeepCompareItem KontrolaBudynkuZwiazanegoItem(EGB_ObiektTrwaleZwiazanyZBudynkiem first, EGB_ObiektTrwaleZwiazanyZBudynkiem second)
            {
                return new DeepCompareItem(
                    KontrolaBudynkuZwiazanego(first, second),
                    first.BudynekZElementamiTrwaleZwiazanymi?.IdIIP?.IdIIPObiektu, 
                    second.BudynekZElementamiTrwaleZwiazanymi?.IdIIP?.IdIIPObiektu);
            }
        }

        internal static partial class Lokal
        {
            /// <summary>
            /// Compares the free-text additional information as plain strings through
            /// CompareStrings.
            /// </summary>
            public static bool? KontrolaDodatkowychInformacji(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareStrings(first.DodatkoweInformacje, second.DodatkoweInformacje);
            }
            public static DeepCompareItem KontrolaDodatkowychInformacjiItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaDodatkowychInformacji(first, second),
                    first.DodatkoweInformacje, 
                    second.DodatkoweInformacje);
            }
            /// <summary>
            /// Compares the lists of electronic land-register numbers. TransFunc trims each entry
            /// before Bazowe.CompareLists uses it, so an entry such as " ABC/1 " is handed over as
            /// "ABC/1" and extra spaces around an entry do not cause a mismatch. Null entries stay
            /// null through ?.Trim().
            /// </summary>
            public static bool? KontrolaEKW(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                var Fst = first.NumerElektronicznejKW;
                var Snd = second.NumerElektronicznejKW;
                Func<string, string> TransFunc = x => x?.Trim();
                return Bazowe.CompareLists(Fst, Snd, TransFunc);
            }
            /// <summary>
            /// For the report, each list is joined with ";" as it is stored, without trimming, so
            /// the displayed text can differ from what the check compared.
            /// </summary>
            public static DeepCompareItem KontrolaEKWItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaEKW(first, second),
                    Bazowe.ConcentrateStringList(first.NumerElektronicznejKW, ";"),
                    Bazowe.ConcentrateStringList(second.NumerElektronicznejKW, ";"));
            }
            /// <summary>
            /// Same scheme as KontrolaEKW, applied to the NumerKW list. Entries are trimmed before
            /// comparison, and null entries pass through as null.
            /// </summary>
            public static bool? KontrolaKW(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                var Fst = first.NumerKW;
                var Snd = second.NumerKW;
                Func<string, string> TransFunc = x => x?.Trim();
                return Bazowe.CompareLists(Fst, Snd, TransFunc);
            }
            public static DeepCompareItem KontrolaKWItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaKW(first, second),
                    Bazowe.ConcentrateStringList(first.NumerKW, ";"),
                    Bazowe.ConcentrateStringList(second.NumerKW, ";"));
            }
            /// <summary>
            /// Compares the usable area with the two-argument CompareArea overload. Unlike the
            /// other numeric checks below, no nil-reason values are passed here.
            /// </summary>
            public static bool? KontrolaPowUzytkowej(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareArea(first.PowUzytkowaLokalu, second.PowUzytkowaLokalu);
            }

            /// <summary>
            /// The area is shown through its Value. A missing area object gives null text instead
            /// of an exception.
            /// </summary>
            public static DeepCompareItem KontrolaPowUzytkowejItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaPowUzytkowej(first, second),
                    first.PowUzytkowaLokalu?.Value.ToString(),
                    second.PowUzytkowaLokalu?.Value.ToString());
            }
            /// <summary>
            /// Passes the valuation dates together with each side's nil reason, normalised by
            /// GetProperNilreason. This lets CompareDates take the nil reason into account when a
            /// date is absent.
            /// </summary>
            public static bool? KontrolaDatyWyceny(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareDates(
                    first.DataWyceny, second.DataWyceny,
                    Bazowe.GetProperNilreason(first.DataWyceny_nilReason),
                    Bazowe.GetProperNilreason(second.DataWyceny_nilReason)
                    );
            }
            /// <summary>
            /// Each side becomes two strings: the date text, and "nilreason: " plus the dictionary
            /// name of the raw nil-reason value. The report therefore shows the stored reason, not
            /// the normalised one the check used.
            /// </summary>
            public static DeepCompareItem KontrolaDatyWycenyItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaDatyWyceny(first, second),
                    new string[]{ first.DataWyceny?.ToString(), "nilreason: " + Dictionaries.GetName(first.DataWyceny_nilReason) },
                    new string[] { second.DataWyceny?.ToString(), "nilreason: " + Dictionaries.GetName(second.DataWyceny_nilReason) }
                    );
            }
            /// <summary>
            /// The room counts are cast to long? to fit CompareInts, which also receives the
            /// normalised nil reasons.
            /// </summary>
            public static bool? KontrolaLiczbyIzb(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareInts(
                    (long?)first.LiczbaIzb, (long?)second.LiczbaIzb,
                    Bazowe.GetProperNilreason(first.LiczbaIzb_nilReason),
                    Bazowe.GetProperNilreason(second.LiczbaIzb_nilReason)
                    );
            }
            /// <summary>
            /// Same two-part rendering as the date: the value text and a "nilreason: " label with
            /// the raw reason name.
            /// </summary>
            public static DeepCompareItem KontrolaLiczbyIzbItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaLiczbyIzb(first, second),
                    new string[] { first.LiczbaIzb?.ToString(), "nilreason: " + Dictionaries.GetName(first.LiczbaIzb_nilReason) },
                    new string[] { second.LiczbaIzb?.ToString(), "nilreason: " + Dictionaries.GetName(second.LiczbaIzb_nilReason) }
                    );
            }
            /// <summary>
            /// Counts of appurtenant rooms are compared the same way as the room count: values
            /// widened to long?, plus normalised nil reasons.
            /// </summary>
            public static bool? KontrolaLiczbyPomieszczenPrzynaleznych(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareInts(
                    (long?)first.LiczbaPomieszczenPrzynaleznych, (long?)second.LiczbaPomieszczenPrzynaleznych,
                    Bazowe.GetProperNilreason(first.LiczbaPomieszczenPrzynaleznych_nilReason),
                    Bazowe.GetProperNilreason(second.LiczbaPomieszczenPrzynaleznych_nilReason)
                    );
            }
            public static DeepCompareItem KontrolaLiczbyPomieszczenPrzynaleznychItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaLiczbyPomieszczenPrzynaleznych(first, second),
                    new string[] { first.LiczbaPomieszczenPrzynaleznych?.ToString(), "nilreason: " + Dictionaries.GetName(first.LiczbaPomieszczenPrzynaleznych_nilReason) },
                    new string[] { second.LiczbaPomieszczenPrzynaleznych?.ToString(), "nilreason: " + Dictionaries.GetName(second.LiczbaPomieszczenPrzynaleznych_nilReason) }
                    );
            }
            /// <summary>
            /// The storey number goes through the same long? cast and nil-reason path as the other
            /// integer fields.
            /// </summary>
            public static bool? KontrolaNrKondygnacji(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareInts(
                    (long?)first.NrKondygnacji, (long?)second.NrKondygnacji,
                    Bazowe.GetProperNilreason(first.NrKondygnacji_nilReason),
                    Bazowe.GetProperNilreason(second.NrKondygnacji_nilReason)
                    );
            }
            public static DeepCompareItem KontrolaNrKondygnacjiItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaNrKondygnacji(first, second),
                    new string[] { first.NrKondygnacji?.ToString(), "nilreason: " + Dictionaries.GetName(first.NrKondygnacji_nilReason) },
                    new string[] { second.NrKondygnacji?.ToString(), "nilreason: " + Dictionaries.GetName(second.NrKondygnacji_nilReason) }
                    );
            }
            /// <summary>
            /// This CompareArea overload also takes nil reasons, unlike the usable-area check, so
            /// an absent appurtenant-room area can be compared by its reason.
            /// </summary>
            public static bool? KontrolaPowPomieszczenPrzynaleznych(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareArea(
                    first.PowPomieszczenPrzynaleznychDoLokalu, second.PowPomieszczenPrzynaleznychDoLokalu,
                    Bazowe.GetProperNilreason(first.PowPomieszczenPrzynaleznychDoLokalu_nilReason),
                    Bazowe.GetProperNilreason(second.PowPomieszczenPrzynaleznychDoLokalu_nilReason));
            }
            /// <summary>
            /// Shows the area's Value, or null when the area object is absent, along with the raw
            /// nil-reason name.
            /// </summary>
            public static DeepCompareItem KontrolaPowPomieszczenPrzynaleznychItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaPowPomieszczenPrzynaleznych(first, second),
                    new string[] { first.PowPomieszczenPrzynaleznychDoLokalu?.Value.ToString(), "nilreason: " + Dictionaries.GetName(first.PowPomieszczenPrzynaleznychDoLokalu_nilReason) },
                    new string[] { second.PowPomieszczenPrzynaleznychDoLokalu?.Value.ToString(), "nilreason: " + Dictionaries.GetName(second.PowPomieszczenPrzynaleznychDoLokalu_nilReason) }
                    );
            }
            /// <summary>
            /// Compares the premises value with CompareDecimals and both normalised nil reasons.
            /// </summary>
            public static bool? KontrolaWartosci(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareDecimals(
                    first.WartoscLokalu, second.WartoscLokalu,
                    Bazowe.GetProperNilreason(first.WartoscLokalu_nilReason),
                    Bazowe.GetProperNilreason(second.WartoscLokalu_nilReason));
            }
            public static DeepCompareItem KontrolaWartosciItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaWartosci(first, second),
                    new string[] { first.WartoscLokalu?.ToString(), "nilreason: " + Dictionaries.GetName(first.WartoscLokalu_nilReason) },
                    new string[] { second.WartoscLokalu?.ToString(), "nilreason: " + Dictionaries.GetName(second.WartoscLokalu_nilReason) }
                    );
            }
            /// <summary>
            /// Compares the premises-kind code values directly. The display names are built only in
            /// the Item method.
            /// </summary>
            public static bool? KontrolaRodzaju(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareEnum(first.RodzajLokalu, second.RodzajLokalu);
            }
            public static DeepCompareItem KontrolaRodzajuItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaRodzaju(first, second),
                    Dictionaries.GetName(first.RodzajLokalu),
                    Dictionaries.GetName(second.RodzajLokalu));
            }
            /// <summary>
            /// The registration unit is matched by its IdIIPObiektu key. The key selector uses ?.
            /// so that a missing unit or IdIIP yields a null key.
            /// </summary>
            public static bool? KontrolaJRL(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareObjects(first.JRdlaLokalu, second.JRdlaLokalu, (EGB_JednostkaRejestrowaLokali x) => x?.IdIIP?.IdIIPObiektu);
            }
            public static DeepCompareItem KontrolaJRLItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaJRL(first, second),
                    first.JRdlaLokalu?.IdIIP?.IdIIPObiektu,
                    second.JRdlaLokalu?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The building that contains the premises is matched only by its IdIIPObiektu, with
            /// null-safe access as in the other object checks.
            /// </summary>
            public static bool? KontrolaBudynku(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareObjects(first.BudynekZWyodrebnionymLokalem, second.BudynekZWyodrebnionymLokalem, x => x?.IdIIP?.IdIIPObiektu);
            }
            public static DeepCompareItem KontrolaBudynkuItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaBudynku(first, second),
                    first.BudynekZWyodrebnionymLokalem?.IdIIP?.IdIIPObiektu,
                    second.BudynekZWyodrebnionymLokalem?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The address is compared by its IdIIPObiektu identifier alone, not by street or
            /// number fields, so two address objects with the same identifier count as equal here.
            /// </summary>
            public static bool? KontrolaAdresu(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareObjects(first.AdresLokalu, second.AdresLokalu, x => x?.IdIIP?.IdIIPObiektu);
            }
            public static DeepCompareItem KontrolaAdresuItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaAdresu(first, second),
                    first.AdresLokalu?.IdIIP?.IdIIPObiektu,
                    second.AdresLokalu?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// Compares the lists of appurtenant rooms by each room's IdIIPObiektu key. Rooms
            /// without an IdIIP map to a null key.
            /// </summary>
            public static bool? KontrolaPomieszczenPrzynaleznych(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareLists(first.PomieszczeniePrzynalezne2, second.PomieszczeniePrzynalezne2, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// Each list is projected to room identifiers and joined with ";" for the report. For
            /// example, rooms with ids "A" and "B" display as the two ids joined by ";".
            /// </summary>
            public static DeepCompareItem KontrolaPomieszczenPrzynaleznychItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaPomieszczenPrzynaleznych(first, second),
                    Bazowe.ConcentrateStringList(first.PomieszczeniePrzynalezne2.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.PomieszczeniePrzynalezne2.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }
            /// <summary>
            /// The premises number is compared through its Convert.ToString text, so the comparison
            /// is of string forms.
            /// </summary>
            public static bool? KontrolaNrLokalu(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareStrings(Convert.ToString(first.NrLokalu), Convert.ToString(second.NrLokalu));
            }
            /// <summary>
            /// Uses ToString directly for display, whereas the check above uses Convert.ToString.
            /// </summary>
            public static DeepCompareItem KontrolaNrLokaluItem(EGB_LokalSamodzielny first, EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(
                    KontrolaNrLokalu(first, second),
                    first.NrLokalu.ToString(),
                    second.NrLokalu.ToString());
            }
        }


    }
    
}
