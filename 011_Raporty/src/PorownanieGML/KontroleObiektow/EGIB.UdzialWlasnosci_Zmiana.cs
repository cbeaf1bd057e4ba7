/*
 * Runs field-by-field comparison checks on two kinds of EGiB records, ownership shares
 * (EGB_UdzialWlasnosci) and changes (EGB_Zmiana), and adds them to the partial classes
 * EGIB.UdzialWlasnosci and EGIB.Zmiana. Most checked fields get a pair of methods: a Kontrola
 * method that passes both values to a Bazowe comparison helper and returns its bool? verdict, and
 * an Item method that runs that check and packs the verdict with readable forms of both values
 * into a DeepCompareItem. References to other objects are reduced to IdIIP.IdIIPObiektu before
 * comparing and displaying, enumerated codes are shown by their SytaVio.Dictionaries name, and
 * fields with a nil reason pass it into both comparison and display. No state is kept, so calls
 * can come in any order.
 */
using PorownanieGML;
using PorownanieGML.KontroleObiektow;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    using SytaVio.ModelPodstawowy;
    using SytaVio.EGiB.PrawaDoNieruchomosci;
    using SytaVio.EGiB.PodstawaPrawna;

    static partial class EGIB
    {
        static internal partial class UdzialWlasnosci
        {
            /// <summary>
            /// Compares the denominator of the share fraction with Bazowe.CompareInts and returns
            /// the helper's bool? unchanged, so whatever it reports for a missing value reaches the
            /// caller as is.
            /// </summary>
            static public bool? KontrolaMianownika(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return Bazowe.CompareInts(first.MianownikUlamkaOkreslajacegoWartoscUdzialu, second.MianownikUlamkaOkreslajacegoWartoscUdzialu);
            }

            static public DeepCompareItem KontrolaMianownikaItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Runs the check itself rather than taking a result, so the verdict and the shown
                // values come from the same two records; ?.ToString() leaves the shown value null
                // when the denominator is absent instead of throwing.
                return new DeepCompareItem(KontrolaMianownika(first, second), first.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString(), second.MianownikUlamkaOkreslajacegoWartoscUdzialu?.ToString());
            }

            /// <summary>
            /// Compares the register group with Bazowe.CompareEnum, so the two enum values are what
            /// get compared, not their display names.
            /// </summary>
            static public bool? KontrolaGrupyRejestrowej(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return Bazowe.CompareEnum(first.GrupaRejestrowa, second.GrupaRejestrowa);
            }

            static public DeepCompareItem KontrolaGrupyRejestrowejItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Shows each side by its dictionary name from SytaVio.Dictionaries.GetName rather
                // than the raw enum value.
                return new DeepCompareItem(KontrolaGrupyRejestrowej(first, second), SytaVio.Dictionaries.GetName(first.GrupaRejestrowa), SytaVio.Dictionaries.GetName(second.GrupaRejestrowa));
            }

            static public bool? KontrolaPodgrupyRejestrowej(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Compares the register subgroup, stored in the PodgrupaRej field, with
                // CompareEnum in the same way as the group.
                return Bazowe.CompareEnum(first.PodgrupaRej, second.PodgrupaRej);
            }

            static public DeepCompareItem KontrolaPodgrupyRejestrowejItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return new DeepCompareItem(KontrolaPodgrupyRejestrowej(first, second), SytaVio.Dictionaries.GetName(first.PodgrupaRej), SytaVio.Dictionaries.GetName(second.PodgrupaRej));
            }

            static public bool? KontrolaRodzajuPrawa(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Compares the kind of right as an enum; the Item below shows both sides by
                // dictionary name.
                return Bazowe.CompareEnum(first.RodzajPrawa, second.RodzajPrawa);
            }

            static public DeepCompareItem KontrolaRodzajuPrawaItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return new DeepCompareItem(KontrolaRodzajuPrawa(first, second), SytaVio.Dictionaries.GetName(first.RodzajPrawa), SytaVio.Dictionaries.GetName(second.RodzajPrawa));
            }

            static public bool? KontrolaWaznoscOd(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Passes the start-of-validity dates to CompareDates together with each side's nil
                // reason, first run through Bazowe.GetProperNilreason, so the helper receives why
                // a date is missing as well as the dates.
                return Bazowe.CompareDates(first.WaznoscOd, second.WaznoscOd, Bazowe.GetProperNilreason(first.WaznoscOd_nilReason), Bazowe.GetProperNilreason(second.WaznoscOd_nilReason));
            }

            static public DeepCompareItem KontrolaWaznoscOdItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Shows each side as two strings: the date text and a "nilreason: " label with the
                // dictionary name of the raw nil reason. For example, a record with no WaznoscOd
                // yields { null, "nilreason: " + name }. The display uses the raw nil reason,
                // while the check uses the GetProperNilreason form.
                return new DeepCompareItem(KontrolaWaznoscOd(first, second), new string[] { first.WaznoscOd?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WaznoscOd_nilReason) }, new string[] { second.WaznoscOd?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WaznoscOd_nilReason) });
            }

            static public bool? KontrolaWaznoscDo(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Checks the end of validity the same way as the start, with dates and processed
                // nil reasons.
                return Bazowe.CompareDates(first.WaznoscDo, second.WaznoscDo, Bazowe.GetProperNilreason(first.WaznoscDo_nilReason), Bazowe.GetProperNilreason(second.WaznoscDo_nilReason));
            }

            static public DeepCompareItem KontrolaWaznoscDoItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return new DeepCompareItem(KontrolaWaznoscDo(first, second), new string[] { first.WaznoscDo?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WaznoscDo_nilReason) }, new string[] { second.WaznoscDo?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WaznoscDo_nilReason) });
            }

            static public bool? KontrolaPodmiotu(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Does not compare the owning subject field by field. The selector reduces each
                // side to IdIIP.IdIIPObiektu, and null-conditional access turns a missing subject
                // or missing IdIIP into a null key instead of an exception.
                return Bazowe.CompareObjects(first.PodmiotUdzialuWlasnosci, second.PodmiotUdzialuWlasnosci, x => x?.IdIIP?.IdIIPObiektu);
            }

            static public DeepCompareItem KontrolaPodmiotuItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Shows the same identifier that the selector in KontrolaPodmiotu produces, so the
                // shown values match what was compared.
                return new DeepCompareItem(KontrolaPodmiotu(first, second), first.PodmiotUdzialuWlasnosci?.IdIIP?.IdIIPObiektu, second.PodmiotUdzialuWlasnosci?.IdIIP?.IdIIPObiektu);
            }

            static public bool? KontrolaPrzedmiotu(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Reduces the subject of the share to its IdIIPObiektu in the same way as the
                // owning subject.
                return Bazowe.CompareObjects(first.PrzedmiotUdzialuWlasnosci, second.PrzedmiotUdzialuWlasnosci, x => x?.IdIIP?.IdIIPObiektu);
            }

            static public DeepCompareItem KontrolaPrzedmiotuItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return new DeepCompareItem(KontrolaPrzedmiotu(first, second), first.PrzedmiotUdzialuWlasnosci?.IdIIP?.IdIIPObiektu, second.PrzedmiotUdzialuWlasnosci?.IdIIP?.IdIIPObiektu);
            }

            static public bool? KontrolaUdzialuWNieruchomosciWspolnej(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Works like the subject check but uses the CompareObjects overload that also
                // takes both sides' nil reasons, because this reference has its own _nilReason
                // field.
                return Bazowe.CompareObjects(first.UdzialWNieruchomosciWspolnej, second.UdzialWNieruchomosciWspolnej, x => x?.IdIIP?.IdIIPObiektu,
                    Bazowe.GetProperNilreason(first.UdzialWNieruchomosciWspolnej_nilReason), Bazowe.GetProperNilreason(second.UdzialWNieruchomosciWspolnej_nilReason));
            }

            static public DeepCompareItem KontrolaUdzialuWNieruchomosciWspolnejItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Shows each side as the identifier plus a "nilreason: " label, in the same
                // two-string form as the validity dates.
                return new DeepCompareItem(KontrolaUdzialuWNieruchomosciWspolnej(first, second),
                    new string[] { first.UdzialWNieruchomosciWspolnej?.IdIIP?.IdIIPObiektu, "nilreason: " + SytaVio.Dictionaries.GetName(first.UdzialWNieruchomosciWspolnej_nilReason) },
                    new string[] { second.UdzialWNieruchomosciWspolnej?.IdIIP?.IdIIPObiektu, "nilreason: " + SytaVio.Dictionaries.GetName(second.UdzialWNieruchomosciWspolnej_nilReason) });
            }

            static public bool? KontrolaUdzialuZwiazanego(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Compares the bound share by identifier together with its processed nil reasons,
                // in the same way as the common-property share.
                return Bazowe.CompareObjects(first.UdzialZwiazany, second.UdzialZwiazany, x => x?.IdIIP?.IdIIPObiektu,
                    Bazowe.GetProperNilreason(first.UdzialZwiazany_nilReason), Bazowe.GetProperNilreason(second.UdzialZwiazany_nilReason));
            }

            static public DeepCompareItem KontrolaUdzialuZwiazanegoItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                return new DeepCompareItem(KontrolaUdzialuZwiazanego(first, second),
                    new string[] { first.UdzialZwiazany?.IdIIP?.IdIIPObiektu, "nilreason: " + SytaVio.Dictionaries.GetName(first.UdzialZwiazany_nilReason) },
                    new string[] { second.UdzialZwiazany?.IdIIP?.IdIIPObiektu, "nilreason: " + SytaVio.Dictionaries.GetName(second.UdzialZwiazany_nilReason) });
            }

            static public bool? KontrolaUdzialuGospodarowaniaNieruchomosciaSPLubJST(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Compares the lists of related shares with CompareLists, keying each element by
                // its IdIIPObiektu; a null element yields a null key through ?. rather than
                // throwing.
                return Bazowe.CompareLists(first.UdzialGospNierSPLubJST, second.UdzialGospNierSPLubJST, x => x?.IdIIP?.IdIIPObiektu);
            }

            static public DeepCompareItem KontrolaUdzialuGospodarowaniaNieruchomosciaSPLubJSTitem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Projects each list to its identifiers and joins them with
                // Bazowe.ConcentrateStringList for display. The list itself is dereferenced
                // without ?., so both UdzialGospNierSPLubJST lists must be non-null here.
                return new DeepCompareItem(KontrolaUdzialuGospodarowaniaNieruchomosciaSPLubJST(first, second),
                            Bazowe.ConcentrateStringList(first.UdzialGospNierSPLubJST.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()),
                            Bazowe.ConcentrateStringList(second.UdzialGospNierSPLubJST.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()));
            }

            static public bool? KontrolaUdzialuWEWladaniuGruntem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Keys the land-possession share lists by IdIIPObiektu, as in the previous list
                // check.
                return Bazowe.CompareLists(first.UdzialWeWladaniuGruntem, second.UdzialWeWladaniuGruntem, x => x?.IdIIP?.IdIIPObiektu);
            }

            static public DeepCompareItem KontrolaUdzialuWEWladaniuGruntemItem(EGB_UdzialWlasnosci first, EGB_UdzialWlasnosci second)
            {
                // Dereferences UdzialWeWladaniuGruntem directly here too, so both lists must be
                // non-null before the projection.
                return new DeepCompareItem(KontrolaUdzialuWEWladaniuGruntem(first, second),
                            Bazowe.ConcentrateStringList(first.UdzialWeWladaniuGruntem.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()),
                            Bazowe.ConcentrateStringList(second.UdzialWeWladaniuGruntem.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()));
            }

        }

        static internal partial class Zmiana
        {
            static public bool? KontrolaStartuObiektu(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Uses the two-argument CompareDates overload, so no nil reasons are passed for
                // change dates, unlike the share validity dates.
                return Bazowe.CompareDates(first.StartObiekt, second.StartObiekt);
            }

            static public DeepCompareItem KontrolaStartuObiektuItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Shows each date with ?.ToString(), so a missing date appears as null.
                return new DeepCompareItem(KontrolaStartuObiektu(first, second), first.StartObiekt?.ToString(), second.StartObiekt?.ToString());
            }

            static public bool? KontrolaDatyAkceptacji(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Compares the acceptance dates of the change, again without nil reasons.
                return Bazowe.CompareDates(first.DataAkceptacjiZmiany, second.DataAkceptacjiZmiany);
            }

            static public DeepCompareItem KontrolaDatyAkceptacjiItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                return new DeepCompareItem(KontrolaDatyAkceptacji(first, second), first.DataAkceptacjiZmiany?.ToString(), second.DataAkceptacjiZmiany?.ToString());
            }

            static public bool? KontrolaDatyPrzyjeciaZgloszenia(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Compares the dates the change report was received, in the same plain date form.
                return Bazowe.CompareDates(first.DataPrzyjeciaZgloszeniaZmiany, second.DataPrzyjeciaZgloszeniaZmiany);
            }

            static public DeepCompareItem KontrolaDatyPrzyjeciaZgloszeniaItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                return new DeepCompareItem(KontrolaDatyPrzyjeciaZgloszenia(first, second), first.DataPrzyjeciaZgloszeniaZmiany?.ToString(), second.DataPrzyjeciaZgloszeniaZmiany?.ToString());
            }

            static public bool? KontrolaNrZmiany(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Compares the change numbers with Bazowe.CompareStrings; the Item shows both
                // strings unchanged, so a null stays null.
                return Bazowe.CompareStrings(first.NrZmiany, second.NrZmiany);
            }

            static public DeepCompareItem KontrolaNrZmianyItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                return new DeepCompareItem(KontrolaNrZmiany(first, second), first.NrZmiany, second.NrZmiany);
            }

            static public bool? KontrolaOpisuZmiany(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Compares the change descriptions as strings in the same way as the change
                // number.
                return Bazowe.CompareStrings(first.OpisZmiany, second.OpisZmiany);
            }

            static public DeepCompareItem KontrolaOpisuZmianyItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                return new DeepCompareItem(KontrolaOpisuZmiany(first, second), first.OpisZmiany, second.OpisZmiany);
            }

            static public bool? KontrolaOperatow(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Operat entries are matched by their IdIIPObiektu. This selector uses
                // null-conditional access, like the selectors used elsewhere in this
                // file.
                return Bazowe.CompareLists(first.OperatTechniczny, second.OperatTechniczny, x => x?.IdIIP?.IdIIPObiektu);
            }

            static public DeepCompareItem KontrolaOperatowItem(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Joins the operat identifiers with ConcentrateStringList for display;
                // OperatTechniczny is dereferenced without ?., so both lists must be non-null.
                return new DeepCompareItem(KontrolaOperatow(first, second),
                            Bazowe.ConcentrateStringList(first.OperatTechniczny.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()),
                            Bazowe.ConcentrateStringList(second.OperatTechniczny.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()));
            }

            static public bool? KontrolaDokumentow(EGB_Zmiana first, EGB_Zmiana second)
            {
                // Matches the Dokument1 document lists by IdIIPObiektu with CompareLists, the same
                // keying as the operat list.
                return Bazowe.CompareLists(first.Dokument1, second.Dokument1, x => x?.IdIIP?.IdIIPObiektu);
            }
        }
    }
}
