/*
 * Compares two versions of an EGiB building-block record or building record attribute by
 * attribute, with one check per attribute. Each Kontrola method returns a bool? from a Bazowe
 * helper chosen for the attribute's kind: ints, areas, enums, strings, lists, geometry, dates,
 * bools or linked objects. One attribute is compared with == instead. Each matching Item method
 * calls its check and packs the outcome with printable forms of both sides into a DeepCompareItem,
 * so a reported result always sits next to the values it came from. Attributes that have a
 * _nilReason field pass it through Bazowe.GetProperNilreason to the helper; most others pass null
 * for both reasons.
 */
using System;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        internal static partial class BlokBudynku
        {
            /// <summary>
            /// Passes both numbers and both nilReasons, each first run through GetProperNilreason,
            /// to CompareInts. The helper therefore gets the reason a side's number is absent along
            /// with the number itself.
            /// </summary>
            public static bool? KontrolaNajwyzszejKondygnacji(SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku first, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku second)
            {
                return Bazowe.CompareInts(first.NumerNajwyzszejKondygnacji, second.NumerNajwyzszejKondygnacji,
                    Bazowe.GetProperNilreason(first.NumerNajwyzszejKondygnacji_nilReason),
                    Bazowe.GetProperNilreason(second.NumerNajwyzszejKondygnacji_nilReason));
            }
            /// <summary>
            /// Each side is shown as a two-element array. The first element is the value text,
            /// which is null when the number is absent because of ?.ToString(). The second is
            /// "nilreason: " followed by the dictionary name of the raw nilReason field, not the
            /// normalised value that was compared. A side with no number and a reason set therefore
            /// displays as {null, "nilreason: &lt;name&gt;"}.
            /// </summary>
            public static DeepCompareItem KontrolaNajwyzszejKondygnacjiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku first, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku second)
            {
                return new DeepCompareItem(KontrolaNajwyzszejKondygnacji(first, second),
                    new[] { first.NumerNajwyzszejKondygnacji?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(first.NumerNajwyzszejKondygnacji_nilReason)}" },
                    new[] { second.NumerNajwyzszejKondygnacji?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(second.NumerNajwyzszejKondygnacji_nilReason)}" });
            }

            /// <summary>
            /// Compares the linked buildings by the key the selector returns, which is their
            /// IdIIPObiektu. The null-conditional chain gives a null key when the link or its IdIIP
            /// is missing, instead of throwing. Two different building objects with the same
            /// IdIIPObiektu yield the same key.
            /// </summary>
            public static bool? KontrolaBudynku(SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku first, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku second)
            {
                return Bazowe.CompareObjects(first.BudynekZWyodrebnionymBlokiemBudynku, second.BudynekZWyodrebnionymBlokiemBudynku,
                    x => x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Displays only the identifiers, read through the same null-conditional chain as the
            /// selector, so the report shows exactly the keys the check compared.
            /// </summary>
            public static DeepCompareItem KontrolaBudynkuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku first, SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku second)
            {
                return new DeepCompareItem(KontrolaBudynku(first, second), first.BudynekZWyodrebnionymBlokiemBudynku?.IdIIP?.IdIIPObiektu, second.BudynekZWyodrebnionymBlokiemBudynku?.IdIIP?.IdIIPObiektu);
            }
        }

        internal static partial class Budynek
        {
            /// <summary>
            /// Geometry is compared together with both normalised nilReasons, so CompareGeometry
            /// also sees why a geometry is absent. No Item method is paired with this check.
            /// </summary>
            public static bool? KontrolaGeometrii(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria,
                    Bazowe.GetProperNilreason(first.Geometria_nilReason), Bazowe.GetProperNilreason(second.Geometria_nilReason));
            }

            /// <summary>
            /// Uses the same geometry helper as KontrolaGeometrii, but passes null for both reasons
            /// because no nilReason field is read for Georeferencja. No Item method is paired with
            /// this check either.
            /// </summary>
            public static bool? KontrolaGeoreferencji(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareGeometry(first.Georeferencja, second.Georeferencja, null, null);
            }

            /// <summary>
            /// Compares the two values with == rather than through a Bazowe helper, and no
            /// nilReason takes part in the result.
            /// </summary>
            public static bool? KontrolaSzybkiegoInternetu(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return first.BudynekGotowyNaSzybkiInternet == second.BudynekGotowyNaSzybkiInternet;
            }
            /// <summary>
            /// ?.ToString() leaves a side null in the report when its value is absent, instead of
            /// throwing.
            /// </summary>
            public static DeepCompareItem KontrolaSzybkiegoInternetuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaSzybkiegoInternetu(first, second), first.BudynekGotowyNaSzybkiInternet?.ToString(), second.BudynekGotowyNaSzybkiInternet?.ToString());
            }

            /// <summary>
            /// Plain string comparison without nil reasons; any whitespace or case handling is left
            /// to CompareStrings.
            /// </summary>
            public static bool? KontrolaDodatkowychInformacji(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareStrings(first.DodatkoweInformacje, second.DodatkoweInformacje, null, null);
            }

            /// <summary>
            /// The strings are displayed as stored, without conversion.
            /// </summary>
            public static DeepCompareItem KontrolaDodatkowychInformacjiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaDodatkowychInformacji(first, second), first.DodatkoweInformacje, second.DodatkoweInformacje);
            }

            /// <summary>
            /// The building identifier goes through the same string helper with no nil reasons.
            /// </summary>
            public static bool? KontrolaId(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareStrings(first.IdBudynku, second.IdBudynku, null, null);
            }

            public static DeepCompareItem KontrolaIdItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaId(first, second), first.IdBudynku, second.IdBudynku);
            }

            /// <summary>
            /// The identity selector hands the list elements to CompareLists unchanged. Unlike the
            /// KW lists below, no normalisation is applied before comparing.
            /// </summary>
            public static bool? KontrolaInnejFunkcji(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareLists(first.InnaFunkcjaBudynku, second.InnaFunkcjaBudynku, x => x);
            }

            /// <summary>
            /// The display maps each code to its dictionary name and joins the names with ";". For
            /// example, two codes become "nameA;nameB". Select is called on the lists directly, so
            /// both lists must be non-null here.
            /// </summary>
            public static DeepCompareItem KontrolaInnejFunkcjiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaInnejFunkcji(first, second),
                    Bazowe.ConcentrateStringList(first.InnaFunkcjaBudynku.Select(x => SytaVio.Dictionaries.GetName(x)).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.InnaFunkcjaBudynku.Select(x => SytaVio.Dictionaries.GetName(x)).ToList(), ";"));
            }

            /// <summary>
            /// Area values go to CompareArea with no nil reasons; the tolerance or rounding used is
            /// whatever that helper applies. The other area checks below follow the same pattern on
            /// their own fields.
            /// </summary>
            public static bool? KontrolaPowUzytkowejLokaliNiewyodrebionych(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareArea(first.LacznaPowUzytkLokaliNiewyodrebnionych, second.LacznaPowUzytkLokaliNiewyodrebnionych, null, null);
            }

            /// <summary>
            /// Areas are displayed with the default ToString of their type; an absent area shows as
            /// null.
            /// </summary>
            public static DeepCompareItem KontrolaPowUzytkowejLokaliNiewyodrebionychItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowUzytkowejLokaliNiewyodrebionych(first, second), first.LacznaPowUzytkLokaliNiewyodrebnionych?.ToString(), second.LacznaPowUzytkLokaliNiewyodrebnionych?.ToString());
            }

            /// <summary>
            /// Same area comparison, applied to the total usable area of the separated units.
            /// </summary>
            public static bool? KontrolaPowUzytkowejLokaliWyodrebionych(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareArea(first.LacznaPowUzytkowaLokaliWyodrebnionych, second.LacznaPowUzytkowaLokaliWyodrebnionych, null, null);
            }

            public static DeepCompareItem KontrolaPowUzytkowejLokaliWyodrebionychItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowUzytkowejLokaliWyodrebionych(first, second), first.LacznaPowUzytkowaLokaliWyodrebnionych?.ToString(), second.LacznaPowUzytkowaLokaliWyodrebnionych?.ToString());
            }

            /// <summary>
            /// The selector trims each number before comparison. " ABC " and "ABC" therefore
            /// produce the same key, while a difference inside the text still counts. Trim is
            /// called on every element, so no element may be null.
            /// </summary>
            public static bool? KontrolaEKW(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareLists(first.NumerElektronicznejKW, second.NumerElektronicznejKW, x => x.Trim());
            }

            /// <summary>
            /// The display joins the raw, untrimmed numbers with ";". Two sides whose keys matched
            /// can therefore still look different in the report because of surrounding spaces.
            /// </summary>
            public static DeepCompareItem KontrolaEKWItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaEKW(first, second), Bazowe.ConcentrateStringList(first.NumerElektronicznejKW, ";"), Bazowe.ConcentrateStringList(second.NumerElektronicznejKW, ";"));
            }

            /// <summary>
            /// Same trimmed-key list comparison as KontrolaEKW, applied to NumerKW; the same
            /// non-null element rule holds.
            /// </summary>
            public static bool? KontrolaKW(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareLists(first.NumerKW, second.NumerKW, x => x.Trim());
            }

            /// <summary>
            /// As with the electronic numbers, the report shows the untrimmed values joined with
            /// ";".
            /// </summary>
            public static DeepCompareItem KontrolaKWItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaKW(first, second), Bazowe.ConcentrateStringList(first.NumerKW, ";"), Bazowe.ConcentrateStringList(second.NumerKW, ";"));
            }

            /// <summary>
            /// Design-based usable area, compared with the shared area helper and no nil reasons.
            /// </summary>
            public static bool? KontrolaPowUzytkowejBudynkuWgProjektu(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareArea(first.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego, second.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego, null, null);
            }

            public static DeepCompareItem KontrolaPowUzytkowejBudynkuWgProjektuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowUzytkowejBudynkuWgProjektu(first, second), first.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.ToString(), second.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.ToString());
            }

            /// <summary>
            /// Usable area from measurements, compared the same way as the design-based value
            /// above.
            /// </summary>
            public static bool? KontrolaPowUzytBudynkuZObmiarow(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareArea(first.PowierzchniaUzytkowaBudynkuZObmiarow, second.PowierzchniaUzytkowaBudynkuZObmiarow, null, null);
            }

            public static DeepCompareItem KontrolaPowUzytBudynkuZObmiarowItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowUzytBudynkuZObmiarow(first, second), first.PowierzchniaUzytkowaBudynkuZObmiarow?.ToString(), second.PowierzchniaUzytkowaBudynkuZObmiarow?.ToString());
            }

            /// <summary>
            /// Area of rooms belonging to units, following the same area pattern.
            /// </summary>
            public static bool? KontrolaPowUzytPomieszczenPrzynaleznychDoLokali(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareArea(first.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali, second.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali, null, null);
            }

            public static DeepCompareItem KontrolaPowUzytPomieszczenPrzynaleznychDoLokaliItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowUzytPomieszczenPrzynaleznychDoLokali(first, second), first.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.ToString(), second.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.ToString());
            }

            /// <summary>
            /// Enum values are compared by CompareEnum with no nil reasons.
            /// </summary>
            public static bool? KontrolaRodzajuKST(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.RodzajWgKST, second.RodzajWgKST, null, null);
            }

            /// <summary>
            /// The report shows dictionary names from SytaVio.Dictionaries.GetName instead of the
            /// raw enum values. The other enum checks below display their values the same way.
            /// </summary>
            public static DeepCompareItem KontrolaRodzajuKSTItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaRodzajuKST(first, second), SytaVio.Dictionaries.GetName(first.RodzajWgKST), SytaVio.Dictionaries.GetName(second.RodzajWgKST));
            }

            /// <summary>
            /// Year values are compared as ints with no nil reasons.
            /// </summary>
            public static bool? KontrolaRokuZakonczeniaPrzebudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.RokZakonczeniaPrzebudowy, second.RokZakonczeniaPrzebudowy, null, null);
            }

            public static DeepCompareItem KontrolaRokuZakonczeniaPrzebudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaRokuZakonczeniaPrzebudowy(first, second), first.RokZakonczeniaPrzebudowy?.ToString(), second.RokZakonczeniaPrzebudowy?.ToString());
            }

            /// <summary>
            /// Building status goes through the same enum helper as RodzajWgKST.
            /// </summary>
            public static bool? KontrolaStatusuBudynku(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.StatusBudynku, second.StatusBudynku, null, null);
            }

            public static DeepCompareItem KontrolaStatusuBudynkuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaStatusuBudynku(first, second), SytaVio.Dictionaries.GetName(first.StatusBudynku), SytaVio.Dictionaries.GetName(second.StatusBudynku));
            }

            /// <summary>
            /// The certainty level of the rebuild date is another enum, compared and displayed like
            /// the status.
            /// </summary>
            public static bool? KontrolaStopniaPewnosciUstaleniaDatyPrzebudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.StopienPewnosciUstaleniaDatyPrzebudowy, second.StopienPewnosciUstaleniaDatyPrzebudowy, null, null);
            }

            public static DeepCompareItem KontrolaStopniaPewnosciUstaleniaDatyPrzebudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaStopniaPewnosciUstaleniaDatyPrzebudowy(first, second), SytaVio.Dictionaries.GetName(first.StopienPewnosciUstaleniaDatyPrzebudowy), SytaVio.Dictionaries.GetName(second.StopienPewnosciUstaleniaDatyPrzebudowy));
            }

            /// <summary>
            /// WiekZakonczeniaBudowy is compared as an int, like the year fields, with no nil
            /// reasons.
            /// </summary>
            public static bool? KontrolaWiekuZakonczeniaBudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.WiekZakonczeniaBudowy, second.WiekZakonczeniaBudowy, null, null);
            }

            public static DeepCompareItem KontrolaWiekuZakonczeniaBudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaWiekuZakonczeniaBudowy(first, second), first.WiekZakonczeniaBudowy?.ToString(), second.WiekZakonczeniaBudowy?.ToString());
            }

            /// <summary>
            /// Same int comparison for WiekZakonczeniaPrzebudowy.
            /// </summary>
            public static bool? KontrolaWiekuZakonczeniaPrzebudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.WiekZakonczeniaPrzebudowy, second.WiekZakonczeniaPrzebudowy, null, null);
            }

            public static DeepCompareItem KontrolaWiekuZakonczeniaPrzebudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaWiekuZakonczeniaPrzebudowy(first, second), first.WiekZakonczeniaPrzebudowy?.ToString(), second.WiekZakonczeniaPrzebudowy?.ToString());
            }

            /// <summary>
            /// Rebuild scope is an enum compared without nil reasons.
            /// </summary>
            public static bool? KontrolaZakresuPrzebudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.ZakresPrzebudowy, second.ZakresPrzebudowy, null, null);
            }

            public static DeepCompareItem KontrolaZakresuPrzebudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaZakresuPrzebudowy(first, second), SytaVio.Dictionaries.GetName(first.ZakresPrzebudowy), SytaVio.Dictionaries.GetName(second.ZakresPrzebudowy));
            }

            /// <summary>
            /// Each side's CzyWiata value is compared together with its normalised nilReason, so a
            /// missing flag is judged along with the reason it is missing.
            /// </summary>
            public static bool? KontrolaWiaty(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareBools(
                    first.CzyWiata, second.CzyWiata,
                    Bazowe.GetProperNilreason(first.CzyWiata_nilReason),
                    Bazowe.GetProperNilreason(second.CzyWiata_nilReason));
            }
            /// <summary>
            /// Uses the same two-element layout as KontrolaNajwyzszejKondygnacjiItem: the value
            /// text first, then the raw nilReason's dictionary name.
            /// </summary>
            public static DeepCompareItem KontrolaWiatyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaWiaty(first, second),
                    new[] { first.CzyWiata?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(first.CzyWiata_nilReason)}" },
                    new[] { second.CzyWiata?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(second.CzyWiata_nilReason)}" });
            }

            /// <summary>
            /// Dates are compared by CompareDates with both normalised nilReasons, following the
            /// same pattern as the CzyWiata check.
            /// </summary>
            public static bool? KontrolaDatyOddaniaDoUzytkowania(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareDates(
                    first.DataOddaniaDoUzytkowaniaBudynku, second.DataOddaniaDoUzytkowaniaBudynku,
                    Bazowe.GetProperNilreason(first.DataOddaniaDoUzytkowaniaBudynku_nilReason),
                    Bazowe.GetProperNilreason(second.DataOddaniaDoUzytkowaniaBudynku_nilReason));
            }
            /// <summary>
            /// The date text comes from the value's default ToString, followed by the raw nilReason
            /// name. An absent date shows as null in the first element.
            /// </summary>
            public static DeepCompareItem KontrolaDatyOddaniaDoUzytkowaniaItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaDatyOddaniaDoUzytkowania(first, second),
                    new[] { first.DataOddaniaDoUzytkowaniaBudynku?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(first.DataOddaniaDoUzytkowaniaBudynku_nilReason)}" },
                    new[] { second.DataOddaniaDoUzytkowaniaBudynku?.ToString(), $"nilreason: {SytaVio.Dictionaries.GetName(second.DataOddaniaDoUzytkowaniaBudynku_nilReason)}" });
            }
        }
    }
}
