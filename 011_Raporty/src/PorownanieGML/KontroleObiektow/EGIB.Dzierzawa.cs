/*
 * Compares two lease records field by field for the same comparison report, in the same check
 * pairs as the parcel checks. A Kontrola… method returns the nullable bool from a Bazowe comparer
 * chosen by field type, and the …Item method wraps it with each side's value as text in a
 * DeepCompareItem. Text fields go through CompareStrings, the area through CompareArea, the
 * validity dates through CompareDates, and the referenced buildings and premises through
 * CompareLists keyed by IdIIPObiektu. No state is shared, so the checks do not depend on call
 * order.
 */
using SytaVio;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.ModelPodstawowy;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        internal static partial class Dzierzawa
        {
            public static bool? KontrolaIdDzierzawy(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareStrings(
                        first.IdDzierzawy,
                        second.IdDzierzawy);

            public static DeepCompareItem KontrolaIdDzierzawyItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaIdDzierzawy(first, second),
                        first.IdDzierzawy,
                        second.IdDzierzawy
                 );

            public static bool? KontrolaOpisuPrzedmiotu(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareStrings(
                        first.OpisPrzedmiotuDzierzawy,
                        second.OpisPrzedmiotuDzierzawy);

            public static DeepCompareItem KontrolaOpisuPrzedmiotuItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaOpisuPrzedmiotu(first, second),
                        first.OpisPrzedmiotuDzierzawy,
                        second.OpisPrzedmiotuDzierzawy
                 );

            /// <summary>
            /// The area is passed whole to CompareArea, so any tolerance or unit handling happens
            /// there, while the Item shows only its Value part.
            /// </summary>
            public static bool? KontrolaPowGruntow(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareArea(
                        first.PowGruntowDzierzawy,
                        second.PowGruntowDzierzawy);

            /// <summary>
            /// Null-conditional access leaves the shown text null when the area or its Value is
            /// missing.
            /// </summary>
            public static DeepCompareItem KontrolaPowGruntowItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaPowGruntow(first, second),
                        first.PowGruntowDzierzawy?.Value?.ToString(),
                        second.PowGruntowDzierzawy?.Value?.ToString()
                 );

            /// <summary>
            /// The start date has no nilReason and is compared on its value alone, unlike WaznoscDo
            /// below.
            /// </summary>
            public static bool? KontrolaWaznoscOd(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareDates(
                        first.WaznoscOd,
                        second.WaznoscOd);

            public static DeepCompareItem KontrolaWaznoscOdItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaWaznoscOd(first, second),
                        first.WaznoscOd?.ToString(),
                        second.WaznoscOd?.ToString()
                 );

            /// <summary>
            /// The end date also passes each side's nilReason, normalised by GetProperNilreason, so
            /// CompareDates receives the reason a date is absent as well as the dates themselves.
            /// </summary>
            public static bool? KontrolaWaznoscDo(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareDates(
                        first.WaznoscDo,
                        second.WaznoscDo,
                        Bazowe.GetProperNilreason(first.WaznoscDo_nilReason),
                        Bazowe.GetProperNilreason(second.WaznoscDo_nilReason));

            /// <summary>
            /// Each side is shown as a two-element array: the date text, then "nilreason: " plus
            /// the reason's dictionary name. A missing date leaves the first element null.
            /// </summary>
            public static DeepCompareItem KontrolaWaznoscDoItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaWaznoscDo(first, second),
                        new string[] { first.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(first.WaznoscDo_nilReason) },
                        new string[] { second.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(second.WaznoscDo_nilReason) }
                 );

            /// <summary>
            /// Buildings covered by the lease are compared as a reference list keyed by
            /// IdIIPObiektu, the same scheme the parcel checks use for addresses and boundary
            /// points.
            /// </summary>
            public static bool? KontrolaBudynkow(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareLists(
                        first.BudynekObjetyDzierzawa,
                        second.BudynekObjetyDzierzawa,
                        x => x?.IdIIP?.IdIIPObiektu);

            public static DeepCompareItem KontrolaBudynkowItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaBudynkow(first, second),
                        first.BudynekObjetyDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"),
                        second.BudynekObjetyDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";")
                 );

            public static bool? KontrolaLokali(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => Bazowe.CompareLists(
                        first.LokalObjetyDzierzawa,
                        second.LokalObjetyDzierzawa,
                        x => x?.IdIIP?.IdIIPObiektu);

            /// <summary>
            /// The rendering joins the same keys the comparison uses, separated by semicolons, and
            /// Select needs LokalObjetyDzierzawa itself to be non-null.
            /// </summary>
            public static DeepCompareItem KontrolaLokaliItem(EGB_Dzierzawa first, EGB_Dzierzawa second)
                => new DeepCompareItem(
                        KontrolaLokali(first, second),
                        first.LokalObjetyDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";"),
                        second.LokalObjetyDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList().ConcentrateStringList(";")
                 );
        }
    }
}
