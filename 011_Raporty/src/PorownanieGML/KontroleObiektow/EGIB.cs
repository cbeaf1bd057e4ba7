/*
 * Compares pairs of EGiB objects of the same type, field by field. Each check comes in two forms.
 * One method returns the bool? that a Bazowe comparison helper gives. Its Item method calls that
 * check and packs the result into a DeepCompareItem, together with printable values from both
 * sides. Nested classes group the checks by object type: address, register sheet and building
 * block. The outer class holds checks on the EGB_OgolnyObiekt fields. Referenced objects are
 * compared by their IdIIPObiektu identifier. Fields that carry a nilReason pass it through
 * Bazowe.GetProperNilreason to the helper.
 */
namespace PorownanieGML.KontroleObiektow
{
    using SytaVio;
    using SytaVio.EGiB.Adres;
    using SytaVio.EGiB.DanePrzedmiotowe;
    using SytaVio.EGiB.OgolnyObiekt;
    using SytaVio.EGiB.PodstawaPrawna;
    using SytaVio.EGiB.PunktGraniczny;
    using System.Linq;
    using SytaVio.EGiB;

    internal static partial class EGIB
    {
        /// <summary>
        /// The two EGB_Zmiana references are matched only by IdIIP.IdIIPObiektu. The key is reached
        /// with null-conditional steps, so a missing object or IdIIP gives a null key instead of an
        /// exception. The nil reasons of both sides are also handed to CompareObjects after
        /// conversion by GetProperNilreason.
        /// </summary>
        public static bool? KontrolaPodstawyPrawnejUtworzeniaObiektu(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            return Bazowe.CompareObjects<EGB_Zmiana, string>(
                first.PodstawaPrawnaUtworzeniaWersjiObiektu,
                second.PodstawaPrawnaUtworzeniaWersjiObiektu,
                x => x?.IdIIP?.IdIIPObiektu,
                Bazowe.GetProperNilreason(first.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason),
                Bazowe.GetProperNilreason(second.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason));
        }

        public static DeepCompareItem KontrolaPodstawyPrawnejUtworzeniaObiektuItem(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            // The check runs once and its result heads the item. Each side is shown as a
            // two-element array: the identifier (null when the reference or its IdIIP is missing),
            // then "nilreason: " followed by the dictionary name of that side's nil reason. A
            // reader can then see both the values and the reasons they may be absent.
            return new DeepCompareItem(KontrolaPodstawyPrawnejUtworzeniaObiektu(first, second), new[] { first.PodstawaPrawnaUtworzeniaWersjiObiektu?.IdIIP?.IdIIPObiektu, "nilreason: " + Dictionaries.GetName(first.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason) }, new[] { second.PodstawaPrawnaUtworzeniaWersjiObiektu?.IdIIP?.IdIIPObiektu, "nilreason: " + Dictionaries.GetName(second.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason) });
        }

        /// <summary>
        /// The Dokument2 lists of the two objects are compared through the identifier each element
        /// yields. A null element or IdIIP gives a null key rather than failing inside the
        /// selector.
        /// </summary>
        public static bool? KontrolaDokumentow(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            return Bazowe.CompareLists(first.Dokument2, second.Dokument2, x => x?.IdIIP?.IdIIPObiektu);
        }

        public static DeepCompareItem KontrolaDokumentowItem(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            // For display, each side's identifiers are projected with the same selector as the
            // check and passed to ConcentrateStringList with ";" as separator. For example,
            // identifiers D1 and D2 are handed over as the list D1, D2 with separator ";".
            return new DeepCompareItem(KontrolaDokumentow(first, second), Bazowe.ConcentrateStringList(first.Dokument2.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"), Bazowe.ConcentrateStringList(second.Dokument2.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
        }

        /// <summary>
        /// Unlike the creation-basis check, no nil reasons are passed here. Only the identifiers of
        /// the two removal bases reach CompareObjects.
        /// </summary>
        public static bool? KontrolaPodstawyPrawnejUsunieciaObiektu(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            return Bazowe.CompareObjects<EGB_Zmiana, string>(
                first.PodstawaPrawnaUsunieciaObiektu,
                second.PodstawaPrawnaUsunieciaObiektu,
                x => x?.IdIIP?.IdIIPObiektu);
        }

        /// <summary>
        /// Only the two identifiers are shown, with no nil-reason text, matching what the check
        /// above compares.
        /// </summary>
        public static DeepCompareItem KontrolaPodstawyPrawnejUsunieciaObiektuItem(EGB_OgolnyObiekt first, EGB_OgolnyObiekt second)
        {
            return new DeepCompareItem(KontrolaPodstawyPrawnejUsunieciaObiektu(first, second), first.PodstawaPrawnaUsunieciaObiektu?.IdIIP?.IdIIPObiektu, second.PodstawaPrawnaUsunieciaObiektu?.IdIIP?.IdIIPObiektu);
        }


        internal static partial class Adres
        {

            /// <summary>
            /// Address geometry is compared with no nil reasons. The Item method below renders both
            /// sides as WKT text for the report.
            /// </summary>
            public static bool? KontrolaGeometrii(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria);
            }

            public static DeepCompareItem KontrolaGeometriiItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaGeometrii(first, second), first.Geometria.ToWKT(), second.Geometria.ToWKT());
            }

            /// <summary>
            /// Gmina, Kraj, NazwaWlasna, Powiat and Wojewodztwo are compared as plain strings with
            /// no nil reasons. The remaining address text fields also pass their converted nil
            /// reasons to CompareStrings.
            /// </summary>
            public static bool? KontrolaGmin(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.Gmina, second.Gmina);
            }

            public static DeepCompareItem KontrolaGminItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaGmin(first, second), first.Gmina, second.Gmina);
            }

            /// <summary>
            /// This shape is shared by Miejscowosc, NrLokalu, NumerPorzadkowy, TerytMiejscowosci,
            /// TerytUlicy and Ulica. The value and the GetProperNilreason form of its nil reason,
            /// from each side, go to CompareStrings.
            /// </summary>
            public static bool? KontrolaKoduPocztowego(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.KodPocztowy, second.KodPocztowy, Bazowe.GetProperNilreason(first.KodPocztowy_nilReason), Bazowe.GetProperNilreason(second.KodPocztowy_nilReason));
            }

            public static DeepCompareItem KontrolaKoduPocztowegoItem(EGB_Adres first, EGB_Adres second)
            {
                // The display takes Dictionaries.GetName of the raw nilReason, while the check
                // uses Bazowe.GetProperNilreason. The shown name and the compared value therefore
                // come from two separate conversions of the same field.
                return new DeepCompareItem(KontrolaKoduPocztowego(first, second),
                    new[] { first.KodPocztowy, "nilreason: " + Dictionaries.GetName(first.KodPocztowy_nilReason) }, new[] { second.KodPocztowy, "nilreason: " + Dictionaries.GetName(second.KodPocztowy_nilReason) });
            }

            public static bool? KontrolaKraju(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.Kraj, second.Kraj);
            }

            public static DeepCompareItem KontrolaKrajuItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaKraju(first, second), first.Kraj, second.Kraj);
            }

            public static bool? KontrolaMiejscowosci(EGB_Adres first, EGB_Adres second)
            {
                // The locality name is checked together with both nil reasons. The Item method
                // pairs each value with its "nilreason: " text in the same order as the postal
                // code.
                return Bazowe.CompareStrings(first.Miejscowosc, second.Miejscowosc, Bazowe.GetProperNilreason(first.Miejscowosc_nilReason), Bazowe.GetProperNilreason(second.Miejscowosc_nilReason));
            }

            public static DeepCompareItem KontrolaMiejscowosciItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaMiejscowosci(first, second),
                     new[] { first.Miejscowosc, "nilreason: " + Dictionaries.GetName(first.Miejscowosc_nilReason) }, new[] { second.Miejscowosc, "nilreason: " + Dictionaries.GetName(second.Miejscowosc_nilReason) });
            }

            public static bool? KontrolaNazwyWlasnej(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.NazwaWlasna, second.NazwaWlasna);
            }

            public static DeepCompareItem KontrolaNazwyWlasnejItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaNazwyWlasnej(first, second), first.NazwaWlasna, second.NazwaWlasna);
            }

            public static bool? KontrolaNrLokalu(EGB_Adres first, EGB_Adres second)
            {
                // The unit number goes through the same value-plus-nil-reason comparison as the
                // other address fields that carry a nilReason.
                return Bazowe.CompareStrings(first.NrLokalu, second.NrLokalu, Bazowe.GetProperNilreason(first.NrLokalu_nilReason), Bazowe.GetProperNilreason(second.NrLokalu_nilReason));
            }

            public static DeepCompareItem KontrolaNrLokaluItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaNrLokalu(first, second),
                     new[] { first.NrLokalu, "nilreason: " + Dictionaries.GetName(first.NrLokalu_nilReason) }, new[] { second.NrLokalu, "nilreason: " + Dictionaries.GetName(second.NrLokalu_nilReason) });
            }

            public static bool? KontrolaNrPorzadkowego(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.NumerPorzadkowy, second.NumerPorzadkowy, Bazowe.GetProperNilreason(first.NumerPorzadkowy_nilReason), Bazowe.GetProperNilreason(second.NumerPorzadkowy_nilReason));
            }

            public static DeepCompareItem KontrolaNrPorzadkowegoItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaNrPorzadkowego(first, second),
                     new[] { first.NumerPorzadkowy, "nilreason: " + Dictionaries.GetName(first.NumerPorzadkowy_nilReason) }, new[] { second.NumerPorzadkowy, "nilreason: " + Dictionaries.GetName(second.NumerPorzadkowy_nilReason) });
            }

            public static bool? KontrolaPowiatu(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.Powiat, second.Powiat);
            }

            public static DeepCompareItem KontrolaPowiatuItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaPowiatu(first, second), first.Powiat, second.Powiat);
            }

            /// <summary>
            /// The TERYT code of the locality is compared as a string together with its nil
            /// reasons. The Item method shows the code and the nil-reason name side by side.
            /// </summary>
            public static bool? KontrolaTerytuMiejscowsci(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.TerytMiejscowosci, second.TerytMiejscowosci, Bazowe.GetProperNilreason(first.TerytMiejscowosci_nilReason), Bazowe.GetProperNilreason(second.TerytMiejscowosci_nilReason));
            }

            public static DeepCompareItem KontrolaTerytuMiejscowsciItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaTerytuMiejscowsci(first, second),
                     new[] { first.TerytMiejscowosci, "nilreason: " + Dictionaries.GetName(first.TerytMiejscowosci_nilReason) }, new[] { second.TerytMiejscowosci, "nilreason: " + Dictionaries.GetName(second.TerytMiejscowosci_nilReason) });
            }

            public static bool? KontrolaTerytuUlicy(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.TerytUlicy, second.TerytUlicy, Bazowe.GetProperNilreason(first.TerytUlicy_nilReason), Bazowe.GetProperNilreason(second.TerytUlicy_nilReason));
            }

            public static DeepCompareItem KontrolaTerytuUlicyItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaTerytuUlicy(first, second),
                     new[] { first.TerytUlicy, "nilreason: " + Dictionaries.GetName(first.TerytUlicy_nilReason) }, new[] { second.TerytUlicy, "nilreason: " + Dictionaries.GetName(second.TerytUlicy_nilReason) });
            }

            /// <summary>
            /// The street name is compared with its nil reasons. TerytUlicy, just above, is checked
            /// as its own field, so the name and its code can disagree independently.
            /// </summary>
            public static bool? KontrolaUlicy(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.Ulica, second.Ulica, Bazowe.GetProperNilreason(first.Ulica_nilReason), Bazowe.GetProperNilreason(second.Ulica_nilReason));
            }

            public static DeepCompareItem KontrolaUlicyItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaUlicy(first, second),
                     new[] { first.Ulica, "nilreason: " + Dictionaries.GetName(first.Ulica_nilReason) }, new[] { second.Ulica, "nilreason: " + Dictionaries.GetName(second.Ulica_nilReason) });
            }

            /// <summary>
            /// The voivodeship carries no nil reason here, so only the two strings decide the
            /// result.
            /// </summary>
            public static bool? KontrolaWojewodztwa(EGB_Adres first, EGB_Adres second)
            {
                return Bazowe.CompareStrings(first.Wojewodztwo, second.Wojewodztwo);
            }

            public static DeepCompareItem KontrolaWojewodztwaItem(EGB_Adres first, EGB_Adres second)
            {
                return new DeepCompareItem(KontrolaWojewodztwa(first, second), first.Wojewodztwo, second.Wojewodztwo);
            }
        }

        internal static partial class Arkusz
        {

            /// <summary>
            /// For a sheet, the geometry carries a nil reason. Unlike Adres and BlokBudynku, both
            /// converted reasons go to CompareGeometry here.
            /// </summary>
            public static bool? KontrolaGeometrii(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria,Bazowe.GetProperNilreason(first.Geometria_nilReason), Bazowe.GetProperNilreason(second.Geometria_nilReason));
            }

            public static bool? KontrolaIdArkusza(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                // The sheet identifier is compared as a plain string with no nil reasons.
                return Bazowe.CompareStrings(first.IdArkusza, second.IdArkusza);
            }

            public static DeepCompareItem KontrolaIdArkuszaItem(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                return new DeepCompareItem(KontrolaIdArkusza(first, second), first.IdArkusza, second.IdArkusza);
            }

            public static bool? KontrolaLokalizacjiArkusza(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                // The sheet's location is a reference to an EGB_ObrebEwidencyjny. It is compared
                // only by its identifier, with no nil reasons.
                return Bazowe.CompareObjects<EGB_ObrebEwidencyjny, string>(first.LokalizacjaArkusza,second.LokalizacjaArkusza,x=>x?.IdIIP?.IdIIPObiektu);
            }

            public static DeepCompareItem KontrolaLokalizacjiArkuszaItem(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                return new DeepCompareItem(KontrolaLokalizacjiArkusza(first, second), first.LokalizacjaArkusza?.IdIIP?.IdIIPObiektu, second.LokalizacjaArkusza?.IdIIP?.IdIIPObiektu);
            }

            public static bool? KontrolaPunktowGranicznychArkusza(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                // The nil-reason lists are compared first, each entry mapped through
                // GetProperNilreason. Only when that comparison returns exactly true are the
                // boundary point references compared by identifier. Any other outcome, false or
                // null, yields false, so a null from the first step becomes a definite mismatch.
                // Example: both sides list the same nil reasons, but one sheet has points P1,P2
                // and the other P1,P3. The first call gives true, and the result is whatever the
                // second CompareLists reports for those keys.
                return Bazowe.CompareLists(first.PunktGranicyArkusza_nilReason, second.PunktGranicyArkusza_nilReason,x=>Bazowe.GetProperNilreason(x)) == true ? Bazowe.CompareLists(first.PunktGranicyArkusza, second.PunktGranicyArkusza, x => x?.IdIIP?.IdIIPObiektu) : false;
            }

            public static DeepCompareItem KontrolaPunktowGranicznychArkuszaItem(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                // Each side shows two strings. The first holds the point identifiers joined with
                // ";". The second is "nilreason: " followed by the dictionary names of that side's
                // nil reasons, joined the same way.
                return new DeepCompareItem(KontrolaPunktowGranicznychArkusza(first, second), new[] { Bazowe.ConcentrateStringList(first.PunktGranicyArkusza.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"), "nilreason: " + Bazowe.ConcentrateStringList(first.PunktGranicyArkusza_nilReason.Select(x => Dictionaries.GetName(x)).ToList(), ";") }, new[] { Bazowe.ConcentrateStringList(second.PunktGranicyArkusza.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"), "nilreason: " + Bazowe.ConcentrateStringList(second.PunktGranicyArkusza_nilReason.Select(x => Dictionaries.GetName(x)).ToList(), ";") });
            }

            public static bool? KontrolaNrArkusza(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                // Sheet numbers are compared as integers with no nil reasons. The Item method
                // turns them into text only for display.
                return Bazowe.CompareInts(first.NrArkusza, second.NrArkusza);
            }

            public static DeepCompareItem KontrolaNrArkuszaItem(EGB_ArkuszEwidencyjny first, EGB_ArkuszEwidencyjny second)
            {
                return new DeepCompareItem(KontrolaNrArkusza(first, second), first.NrArkusza.ToString(), second.NrArkusza.ToString());
            }
        }

        internal static partial class BlokBudynku
        {

            public static bool? KontrolaGeometrii(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                // Block geometry is compared with no nil reasons.
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria);
            }

            public static bool? KontrolaOznaczenia(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                // The block designation is compared as a plain string.
                return Bazowe.CompareStrings(first.OznaczenieBloku, second.OznaczenieBloku);
            }

            public static DeepCompareItem KontrolaOznaczeniaItem(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                return new DeepCompareItem(KontrolaOznaczenia(first, second), first.OznaczenieBloku, second.OznaczenieBloku);
            }

            public static bool? KontrolaRodzaju(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                // RodzajBloku is compared as an enum value. The Item method shows its dictionary
                // name rather than the raw value, so the report stays readable.
                return Bazowe.CompareEnum(first.RodzajBloku, second.RodzajBloku);
            }

            public static DeepCompareItem KontrolaRodzajuItem(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                return new DeepCompareItem(KontrolaRodzaju(first, second), Dictionaries.GetName(first.RodzajBloku), Dictionaries.GetName(second.RodzajBloku));
            }

            public static bool? KontrolaNajnizszejKondygnacji(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                // The lowest storey number is compared as an integer together with both converted
                // nil reasons.
                return Bazowe.CompareInts(first.NumerNajnizszejKondygnacji, second.NumerNajnizszejKondygnacji, Bazowe.GetProperNilreason(first.NumerNajnizszejKondygnacji_nilReason), Bazowe.GetProperNilreason(second.NumerNajnizszejKondygnacji_nilReason));
            }

            public static DeepCompareItem KontrolaNajnizszejKondygnacjiItem(EGB_BlokBudynku first, EGB_BlokBudynku second)
            {
                // The null-conditional ToString makes a missing storey number appear as null
                // rather than as text.
                return new DeepCompareItem(KontrolaNajnizszejKondygnacji(first, second), first.NumerNajnizszejKondygnacji?.ToString(), second.NumerNajnizszejKondygnacji?.ToString());
            }
        }
    }
}
