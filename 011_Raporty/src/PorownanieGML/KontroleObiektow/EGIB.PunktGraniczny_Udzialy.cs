/*
 * Compares two objects of the same register type field by field and turns each comparison into a
 * report row. Each Kontrola method picks one field from both sides and passes it to a Bazowe
 * helper chosen by the field's kind: string, integer, enum, date, or a referenced object keyed by
 * IdIIP.IdIIPObiektu. It returns that helper's nullable result unchanged. Each matching Item
 * method runs the same check again and wraps the result in a DeepCompareItem with display values
 * for both sides, using Dictionaries.GetName for enums and nil reasons. Fields that carry a nil
 * reason are compared after Bazowe.GetProperNilreason, while the report shows the stored reason.
 */
using SytaVio.EGiB;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.ModelPodstawowy;
using SytaVio;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        internal static partial class PunktGraniczny
        {
            /// <summary>
            /// Shows the raw designation next to the dictionary name of its nil reason, so a row
            /// where the value is absent still shows each side's stated reason. Unlike the ZRD row
            /// below, the value itself is not passed through Dictionaries.GetName.
            /// </summary>
            public static DeepCompareItem KontrolaOznaczeniaWMaterialeZrodlowymItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second) => new DeepCompareItem(KontrolaOznaczeniaWMaterialeZrodlowym(first, second), [first.OznWMaterialeZrodlowym, "nilreason: " + Dictionaries.GetName(first.OznWMaterialeZrodlowym_nilReason)], [second.OznWMaterialeZrodlowym, "nilreason: " + Dictionaries.GetName(second.OznWMaterialeZrodlowym_nilReason)]);
            /// <summary>
            /// Compares the data-source enum while also weighing each side's nil reason. Both
            /// reasons go through Bazowe.GetProperNilreason first, so CompareEnum sees the
            /// normalised reasons rather than the stored ones. The argument order is first value,
            /// second value, first reason, second reason.
            /// </summary>
            public static bool? KontrolaZRD(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return Bazowe.CompareEnum(first.ZrodloDanychZRD, second.ZrodloDanychZRD, Bazowe.GetProperNilreason(first.ZrodloDanychZRD_nilReason), Bazowe.GetProperNilreason(second.ZrodloDanychZRD_nilReason));
            }
            /// <summary>
            /// The displayed nil reasons are the stored values, not the GetProperNilreason results
            /// that KontrolaZRD compared. The value is shown by its dictionary name rather than as
            /// the raw enum.
            /// </summary>
            public static DeepCompareItem KontrolaZRDItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second) => new DeepCompareItem(KontrolaZRD(first, second), [Dictionaries.GetName(first.ZrodloDanychZRD), "nilreason: " + Dictionaries.GetName(first.ZrodloDanychZRD_nilReason)], [Dictionaries.GetName(second.ZrodloDanychZRD), "nilreason: " + Dictionaries.GetName(second.ZrodloDanychZRD_nilReason)]);
        }

        /// <summary>
        /// Checks for lease shares. Here the share is held as a single string, whereas the other
        /// share classes in this file split it into an integer numerator and denominator.
        /// </summary>
        internal static class UdzialDzierzawy
        {
            public static bool? KontrolaUdzialu(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second)
            {
                // The share is compared as text through CompareStrings with no parsing into a
                // fraction. The outcome therefore rests entirely on how CompareStrings treats the
                // two strings, and a differently written but equal share is not reduced to a
                // common form here.
                return Bazowe.CompareStrings(first.Udzial, second.Udzial);
            }

            /// <summary>
            /// The raw strings are shown directly, so a missing share appears as a null display
            /// value on that side.
            /// </summary>
            public static DeepCompareItem KontrolaUdzialuItem(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second) => new DeepCompareItem(KontrolaUdzialu(first, second), first.Udzial, second.Udzial);

            public static bool? KontrolaPodmiotu(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second)
            {
                var f = first.PodmiotUdzialuDzierzawy;
                var s = second.PodmiotUdzialuDzierzawy;
                // The subject is matched only by its IdIIP.IdIIPObiektu key. No other property of
                // the referenced subject objects reaches the comparison.
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// Uses the same null-conditional chain as the selector in KontrolaPodmiotu. The report
            /// therefore shows the key that was compared, or null when the subject or its IdIIP is
            /// missing.
            /// </summary>
            public static DeepCompareItem KontrolaPodmiotuItem(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second) => new DeepCompareItem(KontrolaPodmiotu(first, second), first.PodmiotUdzialuDzierzawy?.IdIIP?.IdIIPObiektu, second.PodmiotUdzialuDzierzawy?.IdIIP?.IdIIPObiektu);
            public static bool? KontrolaPrzedmiotu(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second)
            {
                var f = first.PrzedmiotUdzialuDzierzawy;
                var s = second.PrzedmiotUdzialuDzierzawy;
                // The comparison key is IdIIP.IdIIPObiektu. The null-conditional covers a null
                // subject.
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The same key as in KontrolaPrzedmiotu is repeated for the displayed values, so the
            /// report shows exactly the key that was compared. Both places must change together if
            /// the subject type changes.
            /// </summary>
            public static DeepCompareItem KontrolaPrzedmiotuItem(EGB_UdzialDzierzawy first, EGB_UdzialDzierzawy second) => new DeepCompareItem(KontrolaPrzedmiotu(first, second), first.PrzedmiotUdzialuDzierzawy?.IdIIP?.IdIIPObiektu, second.PrzedmiotUdzialuDzierzawy?.IdIIP?.IdIIPObiektu);
        }
        internal static class UdzialGospodarowania
        {
            /// <summary>
            /// Management shares are checked as two integers. For example, 1/2 on one side and 2/4
            /// on the other give one row for numerators 1 and 2 and another for denominators 2 and
            /// 4, because nothing here reduces the fraction.
            /// </summary>
            public static bool? KontrolaLicznika(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                return Bazowe.CompareInts(first.LicznikUlamkaOkreslajacegoWartoscUdzialu, second.LicznikUlamkaOkreslajacegoWartoscUdzialu);
            }
            /// <summary>
            /// ?.ToString() turns a missing numerator into a null display value instead of
            /// throwing.
            /// </summary>
            public static DeepCompareItem KontrolaLicznikaItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaLicznika(first, second), first.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString());

            public static bool? KontrolaMianownika(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // The denominator is compared on its own, just like the numerator. No relation
                // between the two, such as a zero denominator, is checked at this point.
                return Bazowe.CompareInts(first.MianownikUlamkaOkreslajacegoWartoscUdzialu, second.MianownikUlamkaOkreslajacegoWartoscUdzialu);
            }
            public static DeepCompareItem KontrolaMianownikaItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaMianownika(first, second), first.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString());

            public static bool? KontrolaPodgrupy(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // Uses the two-argument CompareEnum, so no nil reason takes part in this check,
                // unlike the validity dates below.
                return Bazowe.CompareEnum(first.PodgrupaRej, second.PodgrupaRej);
            }
            /// <summary>
            /// Dictionaries.GetName turns each enum value into its dictionary name for the report
            /// row.
            /// </summary>
            public static DeepCompareItem KontrolaPodgrupyItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPodgrupy(first, second), Dictionaries.GetName(first.PodgrupaRej), Dictionaries.GetName(second.PodgrupaRej));

            public static bool? KontrolaRodzajuUprawnien(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // The kind of rights is an enum without a nil reason, checked the same way as the
                // subgroup.
                return Bazowe.CompareEnum(first.RodzajUprawnien, second.RodzajUprawnien);
            }
            public static DeepCompareItem KontrolaRodzajuUprawnienItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaRodzajuUprawnien(first, second), Dictionaries.GetName(first.RodzajUprawnien), Dictionaries.GetName(second.RodzajUprawnien));

            public static bool? KontrolaWaznoscOd(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // Both validity dates carry a nil reason. Each reason is normalised by
                // GetProperNilreason before CompareDates sees it, in the order first value, second
                // value, first reason, second reason.
                return Bazowe.CompareDates(first.WaznoscOd, second.WaznoscOd, Bazowe.GetProperNilreason(first.WaznoscOd_nilReason), Bazowe.GetProperNilreason(second.WaznoscOd_nilReason));
            }
            /// <summary>
            /// Each side is shown as a two-element array: the date text, or null when absent, and
            /// the nil reason name with the prefix "nilreason: ". The prefix is concatenated even
            /// when GetName yields null, so the second element is never null.
            /// </summary>
            public static DeepCompareItem KontrolaWaznoscOdItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaWaznoscOd(first, second), [first.WaznoscOd?.ToString(), "nilreason: " + Dictionaries.GetName(first.WaznoscOd_nilReason)], [second.WaznoscOd?.ToString(), "nilreason: " + Dictionaries.GetName(second.WaznoscOd_nilReason)]);

            public static bool? KontrolaWaznoscDo(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // Same shape as KontrolaWaznoscOd, applied to the end of validity and its own nil
                // reason.
                return Bazowe.CompareDates(first.WaznoscDo, second.WaznoscDo, Bazowe.GetProperNilreason(first.WaznoscDo_nilReason), Bazowe.GetProperNilreason(second.WaznoscDo_nilReason));
            }
            /// <summary>
            /// The display arrays mirror KontrolaWaznoscOdItem, so both validity rows read alike in
            /// the report.
            /// </summary>
            public static DeepCompareItem KontrolaWaznoscDoItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaWaznoscDo(first, second), [first.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(first.WaznoscDo_nilReason)], [second.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(second.WaznoscDo_nilReason)]);

            public static bool? KontrolaPodmiotu(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                var f = first.PodmiotUdzialuGZ;
                var s = second.PodmiotUdzialuGZ;
                // The subject referenced through PodmiotUdzialuGZ is reduced to its object
                // identifier before comparison.
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            public static DeepCompareItem KontrolaPodmiotuItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPodmiotu(first, second), first.PodmiotUdzialuGZ?.IdIIP?.IdIIPObiektu, second.PodmiotUdzialuGZ?.IdIIP?.IdIIPObiektu);

            public static bool? KontrolaPrzedmiotu(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second)
            {
                // The object of the share is read from PrzedmiotUdzialuGZ1. The Item method below
                // reads the same property, so both must change together.
                var f = first.PrzedmiotUdzialuGZ1;
                var s = second.PrzedmiotUdzialuGZ1;
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The displayed key repeats the selector used in KontrolaPrzedmiotu, so a mismatch row
            /// shows exactly the two identifiers that differed.
            /// </summary>
            public static DeepCompareItem KontrolaPrzedmiotuItem(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST first, EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPrzedmiotu(first, second), first.PrzedmiotUdzialuGZ1?.IdIIP?.IdIIPObiektu, second.PrzedmiotUdzialuGZ1?.IdIIP?.IdIIPObiektu);
        }
        internal static partial class UdzialWladania
        {
            /// <summary>
            /// Possession shares get the same checks as management shares. RodzajWladania takes the
            /// place of RodzajUprawnien, and the references are read from the possession-specific
            /// properties.
            /// </summary>
            public static bool? KontrolaLicznika(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                return Bazowe.CompareInts(first.LicznikUlamkaOkreslajacegoWartoscUdzialu, second.LicznikUlamkaOkreslajacegoWartoscUdzialu);
            }
            public static DeepCompareItem KontrolaLicznikaItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaLicznika(first, second), first.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString());

            public static bool? KontrolaMianownika(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                // As with the other fractions, the denominator is checked independently of the
                // numerator.
                return Bazowe.CompareInts(first.MianownikUlamkaOkreslajacegoWartoscUdzialu, second.MianownikUlamkaOkreslajacegoWartoscUdzialu);
            }
            public static DeepCompareItem KontrolaMianownikaItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaMianownika(first, second), first.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString());

            public static bool? KontrolaPodgrupy(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                return Bazowe.CompareEnum(first.PodgrupaRej, second.PodgrupaRej);
            }
            public static DeepCompareItem KontrolaPodgrupyItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPodgrupy(first, second), Dictionaries.GetName(first.PodgrupaRej), Dictionaries.GetName(second.PodgrupaRej));

            public static bool? KontrolaRodzajuWladania(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                // The kind of possession is compared without a nil reason, through the
                // two-argument CompareEnum.
                return Bazowe.CompareEnum(first.RodzajWladania, second.RodzajWladania);
            }
            public static DeepCompareItem KontrolaRodzajuWladaniaItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaRodzajuWladania(first, second), Dictionaries.GetName(first.RodzajWladania), Dictionaries.GetName(second.RodzajWladania));

            public static bool? KontrolaWaznoscOd(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                // The start date is compared together with both normalised nil reasons, so the
                // reasons count in the result and not only the dates.
                return Bazowe.CompareDates(first.WaznoscOd, second.WaznoscOd, Bazowe.GetProperNilreason(first.WaznoscOd_nilReason), Bazowe.GetProperNilreason(second.WaznoscOd_nilReason));
            }
            public static DeepCompareItem KontrolaWaznoscOdItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaWaznoscOd(first, second), [first.WaznoscOd?.ToString(), "nilreason: " + Dictionaries.GetName(first.WaznoscOd_nilReason)], [second.WaznoscOd?.ToString(), "nilreason: " + Dictionaries.GetName(second.WaznoscOd_nilReason)]);

            public static bool? KontrolaWaznoscDo(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                // The end date follows the same rule as the start date, with its own nil reason
                // fields.
                return Bazowe.CompareDates(first.WaznoscDo, second.WaznoscDo, Bazowe.GetProperNilreason(first.WaznoscDo_nilReason), Bazowe.GetProperNilreason(second.WaznoscDo_nilReason));
            }
            /// <summary>
            /// Produces the same two-element display as the start date, with a date text that may
            /// be null and a prefixed reason that never is.
            /// </summary>
            public static DeepCompareItem KontrolaWaznoscDoItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaWaznoscDo(first, second), [first.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(first.WaznoscDo_nilReason)], [second.WaznoscDo?.ToString(), "nilreason: " + Dictionaries.GetName(second.WaznoscDo_nilReason)]);

            public static bool? KontrolaPodmiotu(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                var f = first.PodmiotUdzialuWeWladaniu;
                var s = second.PodmiotUdzialuWeWladaniu;
                // Only the IdIIP.IdIIPObiektu key of each subject reaches CompareObjects. A null
                // subject yields a null key instead of an exception.
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            public static DeepCompareItem KontrolaPodmiotuItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPodmiotu(first, second), first.PodmiotUdzialuWeWladaniu?.IdIIP?.IdIIPObiektu, second.PodmiotUdzialuWeWladaniu?.IdIIP?.IdIIPObiektu);

            public static bool? KontrolaPrzedmiotu(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second)
            {
                var f = first.PrzedmiotUdzialuWladania;
                var s = second.PrzedmiotUdzialuWladania;
                // The object of the possession share is keyed the same way as the subject. The
                // Item method below must read the same property and chain.
                return Bazowe.CompareObjects(f, s, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// The displayed identifiers come from PrzedmiotUdzialuWladania, matching the property
            /// that KontrolaPrzedmiotu compared.
            /// </summary>
            public static DeepCompareItem KontrolaPrzedmiotuItem(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST first, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST second) => new DeepCompareItem(KontrolaPrzedmiotu(first, second), first.PrzedmiotUdzialuWladania?.IdIIP?.IdIIPObiektu, second.PrzedmiotUdzialuWladania?.IdIIP?.IdIIPObiektu);
        }
        internal static partial class UdzialWlasnosci
        {
            /// <summary>
            /// Ownership shares compare the numerator here with CompareInts, the same way as the
            /// management and possession shares.
            /// </summary>
            public static bool? KontrolaLicznika(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return Bazowe.CompareInts(first.LicznikUlamkaOkreslajacegoWartoscUdzialu, second.LicznikUlamkaOkreslajacegoWartoscUdzialu);
            }
            /// <summary>
            /// A missing numerator shows as null in the report, through ?.ToString().
            /// </summary>
            public static DeepCompareItem KontrolaLicznikaItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second) => new DeepCompareItem(KontrolaLicznika(first, second), first.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString());
        }
    }
}
