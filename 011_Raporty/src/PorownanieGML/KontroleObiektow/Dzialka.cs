/*
 * Compares two EGB_DzialkaEwidencyjna parcels field by field for the GML comparison report,
 * following the same pattern as the building checks. Each Kontrola method picks a type-specific
 * Bazowe comparer (strings, lists, area, dates, booleans, enums, decimals, geometry) and returns
 * its nullable bool verdict. The matching Item method reruns that check and wraps the verdict with
 * each side's displayable value. Fields that carry a nilReason pass it through
 * Bazowe.GetProperNilreason into the comparer. Their Item methods show the raw nilreason name next
 * to the value, so a report reader can see why a value is absent.
 */
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using System;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        static internal partial class Dzialka
        {
            #region Wartosc id
            /// <summary>
            /// The identifier uses the plain CompareStrings overload with no nilreason arguments,
            /// unlike the region and NrRejestruZabytkow checks below.
            /// </summary>
            static public bool? KontrolaIdDzialki(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return Bazowe.CompareStrings(first.IdDzialki, second.IdDzialki);
            }
            static public DeepCompareItem KontrolaIdDzialkiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return new DeepCompareItem(Dzialka.KontrolaIdDzialki(first, second), first.IdDzialki, second.IdDzialki);
            }
            #endregion

            #region EkW
            static public bool? KontrolaEKW(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The selector trims every number, so ' ABC1 ' and 'ABC1' reach CompareLists as
                // the same value. A null entry stays null through ?. instead of throwing.
                return Bazowe.CompareLists(first.NumerElektronicznejKW, second.NumerElektronicznejKW, x => x?.Trim());
            }
            static public DeepCompareItem KontrolaEKWItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The display uses the untrimmed lists, so leading or trailing spaces removed
                // before comparison still appear in the report text.
                return new DeepCompareItem(Dzialka.KontrolaEKW(first, second), Bazowe.ConcentrateStringList(first.NumerElektronicznejKW, ";"), Bazowe.ConcentrateStringList(second.NumerElektronicznejKW, ";"));
            }
            #endregion

            #region KW
            static public bool? KontrolaKW(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // Uses the same trimming selector as KontrolaEKW, applied to NumerKW.
                return Bazowe.CompareLists(first.NumerKW, second.NumerKW, x => x?.Trim());
            }
            static public DeepCompareItem KontrolaKWItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return new DeepCompareItem(Dzialka.KontrolaKW(first, second), Bazowe.ConcentrateStringList(first.NumerKW, ";"), Bazowe.ConcentrateStringList(second.NumerKW, ";"));
            }
            #endregion

            #region powierzchnia ewidencyjna
            static public bool? KontrolaPowierzchniEwidencyjnej(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // Area has its own comparer and is passed without nilreasons, so only the two
                // values are given to decide the verdict.
                return Bazowe.CompareArea(first.PowierzchniaEwidencyjna, second.PowierzchniaEwidencyjna);
            }
            static public DeepCompareItem KontrolaPowierzchniEwidencyjnejItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // ?.ToString() leaves a null display entry when a side has no area, rather than
                // throwing.
                return new DeepCompareItem(Dzialka.KontrolaPowierzchniEwidencyjnej(first, second), first.PowierzchniaEwidencyjna?.ToString(), second.PowierzchniaEwidencyjna?.ToString());
            }
            #endregion

            #region data wyceny
            static public bool? KontrolaDatyWyceny(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // Each nilReason goes through GetProperNilreason before reaching CompareDates. The
                // Item method below displays the name of the raw field instead, so the compared
                // and the shown nilreason can differ if that helper changes the value.
                return Bazowe.CompareDates(first.DataWyceny, second.DataWyceny, Bazowe.GetProperNilreason(first.DataWyceny_nilReason), Bazowe.GetProperNilreason(second.DataWyceny_nilReason));
            }
            static public DeepCompareItem KontrolaDatyWycenyItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaDatyWyceny(first, second);
                // Each side gets a two-entry array: the date text, which is null when absent, and
                // the nilreason label, which keeps its 'nilreason: ' prefix even when GetName
                // returns null.
                return new DeepCompareItem(result, new[] { first.DataWyceny?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.DataWyceny_nilReason) }, new[] { second.DataWyceny?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.DataWyceny_nilReason) });
            }
            #endregion

            #region przynależność do obszaru ochrony przyrody
            static public bool? KontrolaOchonyPrzyrody(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The flag is passed together with its processed nilreason, so an absent flag
                // reaches CompareBools as null rather than as false.
                return Bazowe.CompareBools(first.DzialkaObjetaFormaOchronyPrzyrody, second.DzialkaObjetaFormaOchronyPrzyrody, Bazowe.GetProperNilreason(first.DzialkaObjetaFormaOchronyPrzyrody_nilReason), Bazowe.GetProperNilreason(second.DzialkaObjetaFormaOchronyPrzyrody_nilReason));
            }
            static public DeepCompareItem KontrolaOchonyPrzyrodyItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaOchonyPrzyrody(first, second);
                // For the report, the flag's ToString gives 'True' or 'False', and the entry is
                // null when the flag is absent.
                return new DeepCompareItem(result, new[] { first.DzialkaObjetaFormaOchronyPrzyrody?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.DzialkaObjetaFormaOchronyPrzyrody_nilReason) }, new[] { second.DzialkaObjetaFormaOchronyPrzyrody?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.DzialkaObjetaFormaOchronyPrzyrody_nilReason) });
            }
            #endregion

            #region dodatkowe informaacje
            static public bool? KontrolaDodatkowychInformacji(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The free-text field is compared without nilreason arguments.
                return Bazowe.CompareStrings(first.DodatkoweInformacje, second.DodatkoweInformacje);
            }
            static public DeepCompareItem KontrolaDodatkowychInformacjiItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return new DeepCompareItem(Dzialka.KontrolaDodatkowychInformacji(first, second), first.DodatkoweInformacje, second.DodatkoweInformacje);
            }
            #endregion

            #region georeferencja
            static public bool? KontrolaGeoreferencji(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // Georeferencja goes to CompareGeometry with no nilreasons, whereas Geometria
                // below passes both sides' processed nilReason values.
                return Bazowe.CompareGeometry(first.Georeferencja, second.Georeferencja);
            }
            #endregion

            #region geometria
            static public bool? KontrolaGeometrii(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // Geometria is the only geometry check given nilreasons, so a parcel without
                // geometry reaches CompareGeometry with its reason attached.
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria, Bazowe.GetProperNilreason(first.Geometria_nilReason), Bazowe.GetProperNilreason(second.Geometria_nilReason));
            }
            #endregion

            #region rejon statystyczny
            static public bool? KontrolaRejonuStatystycznego(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return Bazowe.CompareStrings(first.IdRejonuStatystycznego, second.IdRejonuStatystycznego, Bazowe.GetProperNilreason(first.IdRejonuStatystycznego_nilReason), Bazowe.GetProperNilreason(second.IdRejonuStatystycznego_nilReason));
            }
            static public DeepCompareItem KontrolaRejonuStatystycznegoItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaRejonuStatystycznego(first, second);
                // The id is already compared as text in CompareStrings. Here ?.ToString() keeps a
                // missing id as a null display entry.
                return new DeepCompareItem(result, new[] { first.IdRejonuStatystycznego?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.IdRejonuStatystycznego_nilReason) }, new[] { second.IdRejonuStatystycznego?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.IdRejonuStatystycznego_nilReason) });
            }
            #endregion

            #region dokładnosc reprezentacji pola
            static public bool? KontrolaODokladnosciReprezentacjiPola(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The enum values are compared by CompareEnum together with both processed
                // nilreasons.
                return Bazowe.CompareEnum(first.InformacjaODokladnReprezentacjiPola, second.InformacjaODokladnReprezentacjiPola, Bazowe.GetProperNilreason(first.InformacjaODokladnReprezentacjiPola_nilReason), Bazowe.GetProperNilreason(second.InformacjaODokladnReprezentacjiPola_nilReason));
            }
            static public DeepCompareItem KontrolaODokladnosciReprezentacjiPolaItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The enum values are shown through Dictionaries.GetName rather than ToString, the
                // same lookup used for the nilreason labels.
                return new DeepCompareItem(Dzialka.KontrolaODokladnosciReprezentacjiPola(first, second), new[] { SytaVio.Dictionaries.GetName(first.InformacjaODokladnReprezentacjiPola), "nilreason: " + SytaVio.Dictionaries.GetName(first.InformacjaODokladnReprezentacjiPola_nilReason) }, new[] { SytaVio.Dictionaries.GetName(second.InformacjaODokladnReprezentacjiPola), "nilreason: " + SytaVio.Dictionaries.GetName(second.InformacjaODokladnReprezentacjiPola_nilReason) });
            }
            #endregion

            #region  numer rejestru zabytków
            static public bool? KontrolaNrRejestruZabytkow(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return Bazowe.CompareStrings(first.NrRejestruZabytkow, second.NrRejestruZabytkow, Bazowe.GetProperNilreason(first.NrRejestruZabytkow_nilReason), Bazowe.GetProperNilreason(second.NrRejestruZabytkow_nilReason));
            }
            static public DeepCompareItem KontrolaNrRejestruZabytkowItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The strings go into the display arrays directly, without ?.ToString(), because
                // CompareStrings already takes this field as text.
                return new DeepCompareItem(Dzialka.KontrolaNrRejestruZabytkow(first, second), new[] { first.NrRejestruZabytkow, "nilreason: " + SytaVio.Dictionaries.GetName(first.NrRejestruZabytkow_nilReason) }, new[] { second.NrRejestruZabytkow, "nilreason: " + SytaVio.Dictionaries.GetName(second.NrRejestruZabytkow_nilReason) });
            }
            #endregion

            #region wartosc gruntu
            static public bool? KontrolaWartosciGruntu(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // The decimal comparison receives both processed nilreasons, following the same
                // nilreason path as the date checks.
                return Bazowe.CompareDecimals(first.WartoscGruntu, second.WartoscGruntu, Bazowe.GetProperNilreason(first.WartoscGruntu_nilReason), Bazowe.GetProperNilreason(second.WartoscGruntu_nilReason));
            }
            static public DeepCompareItem KontrolaWartosciGruntuItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaWartosciGruntu(first, second);
                // The decimal text comes from the default ToString, so its format follows the
                // current culture.
                return new DeepCompareItem(result, new[] { first.WartoscGruntu?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WartoscGruntu_nilReason) }, new[] { second.WartoscGruntu?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WartoscGruntu_nilReason) });
            }
            #endregion

            #region waznoscOd
            static public bool? KontrolaWaznosciOd(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                // WaznoscOd and WaznoscDo below use the same CompareDates call shape as
                // DataWyceny, each with its own nilReason field.
                return Bazowe.CompareDates(first.WaznoscOd, second.WaznoscOd, Bazowe.GetProperNilreason(first.WaznoscOd_nilReason), Bazowe.GetProperNilreason(second.WaznoscOd_nilReason));
            }
            static public DeepCompareItem KontrolaWaznosciOdItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaWaznosciOd(first, second);
                return new DeepCompareItem(result, new[] { first.WaznoscOd?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WaznoscOd_nilReason) }, new[] { second.WaznoscOd?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WaznoscOd_nilReason) });
            }
            #endregion

            #region waznoscDo
            static public bool? KontrolaWaznoscDo(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                return Bazowe.CompareDates(first.WaznoscDo, second.WaznoscDo, Bazowe.GetProperNilreason(first.WaznoscDo_nilReason), Bazowe.GetProperNilreason(second.WaznoscDo_nilReason));
            }
            static public DeepCompareItem KontrolaWaznoscDoItem(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
            {
                bool? result = Dzialka.KontrolaWaznoscDo(first, second);
                // Built like the other nilreason-aware items: the verdict first, then for each
                // side the value text and its nilreason label.
                return new DeepCompareItem(result, new[] { first.WaznoscDo?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WaznoscDo_nilReason) }, new[] { second.WaznoscDo?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WaznoscDo_nilReason) });
            }
            #endregion
        }

    }
}
