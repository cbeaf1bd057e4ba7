/*
 * Compares two versions of the same EGiB subject records field by field, for institutions,
 * marriages, natural persons and group subjects. Most checks come as a pair: a method returning a
 * nullable bool produced by a Bazowe helper, and an Item method that wraps that same result
 * together with display values for both sides in a DeepCompareItem. Text fields go through
 * CompareStrings, dictionary fields through CompareEnum with Dictionaries.GetName for display, and
 * references to other objects are compared by the key IdIIP.IdIIPObiektu through CompareObjects or
 * CompareLists. The methods share no state and can be called in any order, but both arguments must
 * be non-null because their members are read directly.
 */
using System;
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.ModelPodstawowy;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        internal static partial class Podmiot
        {




            #region Instytucja

            internal static partial class Instytucja
            {
                /// <summary>
                /// Passes both Status values to Bazowe.CompareEnum and returns its nullable answer
                /// unchanged; a null first or second makes the property access throw a
                /// NullReferenceException before Bazowe is reached.
                /// </summary>
                public static bool? KontrolaStatusu(EGB_Instytucja first, EGB_Instytucja second)
                {
                    return Bazowe.CompareEnum(first.Status, second.Status);
                }

                /// <summary>
                /// Gets its verdict from KontrolaStatusu rather than comparing again, so the item
                /// and the plain check cannot disagree; the two display strings are the dictionary
                /// names of each side's Status.
                /// </summary>
                public static DeepCompareItem KontrolaStatusuItem(EGB_Instytucja first, EGB_Instytucja second)
                {
                    return new DeepCompareItem(KontrolaStatusu(first, second), Dictionaries.GetName(first.Status), Dictionaries.GetName(second.Status));
                }





                /// <summary>
                /// The referenced addresses are not compared field by field here. CompareObjects
                /// receives the two EGB_Adres instances plus a key selector, so it can match them
                /// by identifier.
                /// </summary>
                public static bool? KontrolaAdresu(EGB_Instytucja first, EGB_Instytucja second)
                {
                    var firstDef = first.AdresInstytucji;
                    var secondDef = second.AdresInstytucji;
                    // The null-conditional chain makes the selector return null instead of
                    // throwing when the address or its IdIIP block is absent. For example, an
                    // address whose IdIIP is null yields a null key.
                    Func<EGB_Adres, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                /// <summary>
                /// Displays the same identifiers that the selector in KontrolaAdresu extracts, so
                /// the report shows exactly what was matched; a missing address or IdIIP displays
                /// as null.
                /// </summary>
                public static DeepCompareItem KontrolaAdresuItem(EGB_Instytucja first, EGB_Instytucja second)
                {
                    return new DeepCompareItem(KontrolaAdresu(first, second), first.AdresInstytucji?.IdIIP?.IdIIPObiektu, second.AdresInstytucji?.IdIIP?.IdIIPObiektu);
                }





                /// <summary>
                /// Follows the same pattern as KontrolaAdresu, but for AdresDoKoresInstytucji. The
                /// two address kinds are checked independently, so a changed correspondence address
                /// is reported even when the main address matches.
                /// </summary>
                public static bool? KontrolaAdresuDoKorespondencji(EGB_Instytucja first, EGB_Instytucja second)
                {
                    var firstDef = first.AdresDoKoresInstytucji;
                    var secondDef = second.AdresDoKoresInstytucji;
                    Func<EGB_Adres, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                /// <summary>
                /// Display values come from AdresDoKoresInstytucji, the same property that
                /// KontrolaAdresuDoKorespondencji compares.
                /// </summary>
                public static DeepCompareItem KontrolaAdresuDoKorespondencjiItem(EGB_Instytucja first, EGB_Instytucja second)
                {
                    return new DeepCompareItem(KontrolaAdresuDoKorespondencji(first, second), first.AdresDoKoresInstytucji?.IdIIP?.IdIIPObiektu, second.AdresDoKoresInstytucji?.IdIIP?.IdIIPObiektu);
                }

            }

            #endregion Instytucja





            #region Malzenstwo

            /// <summary>
            /// Declared without partial, unlike the sibling classes, so every member of this class
            /// has to be in this one declaration.
            /// </summary>
            internal static class Malzenstwo
            {
                /// <summary>
                /// Uses the same CompareEnum delegation as the institution status check, applied to
                /// the marriage record's Status.
                /// </summary>
                public static bool? KontrolaStatusu(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    return Bazowe.CompareEnum(first.Status, second.Status);
                }

                public static DeepCompareItem KontrolaStatusuItem(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    // Shows dictionary names rather than raw enum values, matching the other
                    // status items.
                    return new DeepCompareItem(KontrolaStatusu(first, second), Dictionaries.GetName(first.Status), Dictionaries.GetName(second.Status));
                }





                /// <summary>
                /// Compares only the OsobaFizyczna2 reference, by its IdIIPObiektu key via
                /// CompareObjects. The person's own fields, such as names and PESEL, are not read
                /// here; the OsobaFizyczna checks handle those.
                /// </summary>
                public static bool? KontrolaOsobyFizycznej2(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    var firstDef = first.OsobaFizyczna2;
                    var secondDef = second.OsobaFizyczna2;
                    // This selector differs from the address selectors only in its input type,
                    // EGB_OsobaFizyczna; the key path IdIIP.IdIIPObiektu is the same.
                    Func<EGB_OsobaFizyczna, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                /// <summary>
                /// Shows each side's OsobaFizyczna2 identifier, or null when the reference or its
                /// IdIIP is missing.
                /// </summary>
                public static DeepCompareItem KontrolaOsobyFizycznej2Item(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    return new DeepCompareItem(KontrolaOsobyFizycznej2(first, second), first.OsobaFizyczna2?.IdIIP?.IdIIPObiektu, second.OsobaFizyczna2?.IdIIP?.IdIIPObiektu);
                }



                public static DeepCompareItem KontrolaAdresuItem(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    return new DeepCompareItem(KontrolaOsobyFizycznej2(first, second), first.OsobaFizyczna2?.IdIIP?.IdIIPObiektu, second.OsobaFizyczna2?.IdIIP?.IdIIPObiektu);
                }





                /// <summary>
                /// Applies the same check as KontrolaOsobyFizycznej2 to the OsobaFizyczna3
                /// reference. Each reference gets its own result, so a change in one does not
                /// affect the other.
                /// </summary>
                public static bool? KontrolaOsobyFizycznej3(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    var firstDef = first.OsobaFizyczna3;
                    var secondDef = second.OsobaFizyczna3;
                    Func<EGB_OsobaFizyczna, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                /// <summary>
                /// Display values are the OsobaFizyczna3 identifiers that KontrolaOsobyFizycznej3
                /// keys on.
                /// </summary>
                public static DeepCompareItem KontrolaOsobyFizycznej3Item(EGB_Malzenstwo first, EGB_Malzenstwo second)
                {
                    return new DeepCompareItem(KontrolaOsobyFizycznej3(first, second), first.OsobaFizyczna3?.IdIIP?.IdIIPObiektu, second.OsobaFizyczna3?.IdIIP?.IdIIPObiektu);
                }


            }

            #endregion Malzenstwo





            #region OsobaFizyczna

            internal static partial class OsobaFizyczna
            {
                /// <summary>
                /// Death information goes through the two-argument CompareStrings overload, with no
                /// nil reason involved.
                /// </summary>
                public static bool? KontrolaInformacjiOSmierci(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.InformacjaOSmierci, second.InformacjaOSmierci);
                }

                /// <summary>
                /// The raw strings are shown as they are, so a null value appears as null in the
                /// item.
                /// </summary>
                public static DeepCompareItem KontrolaInformacjiOSmierciItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaInformacjiOSmierci(first, second), first.InformacjaOSmierci, second.InformacjaOSmierci);
                }





                /// <summary>
                /// The first name is compared without nil reasons. The second name and the parents'
                /// names below pass nil reasons to a four-argument overload instead.
                /// </summary>
                public static bool? KontrolaPierwszegoImienia(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.PierwszeImie, second.PierwszeImie);
                }

                /// <summary>
                /// The item carries the two PierwszeImie strings directly as display values.
                /// </summary>
                public static DeepCompareItem KontrolaPierwszegoImieniaItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaPierwszegoImienia(first, second), first.PierwszeImie, second.PierwszeImie);
                }





                /// <summary>
                /// Uses the four-argument CompareStrings overload. Along with the two DrugieImie
                /// values, it receives each side's DrugieImie_nilReason after
                /// Bazowe.GetProperNilreason, so the reason a value is absent is passed in as well
                /// as the value.
                /// </summary>
                public static bool? KontrolaDrugiegoImienia(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.DrugieImie, second.DrugieImie, Bazowe.GetProperNilreason(first.DrugieImie_nilReason), Bazowe.GetProperNilreason(second.DrugieImie_nilReason));
                }

                /// <summary>
                /// Each side is shown as a two-element array: the raw value, then a "nilreason: "
                /// label with the dictionary name. The label is built from the raw
                /// DrugieImie_nilReason, not from what GetProperNilreason returned for the verdict.
                /// </summary>
                public static DeepCompareItem KontrolaDrugiegoImieniaItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaDrugiegoImienia(first, second),
                        new string[] { first.DrugieImie , $"nilreason: {Dictionaries.GetName(first.DrugieImie_nilReason)}"},
                        new string[] { second.DrugieImie , $"nilreason: {Dictionaries.GetName(second.DrugieImie_nilReason)}"});
                }





                /// <summary>
                /// Applies the same nil-reason pattern as KontrolaDrugiegoImienia to ImieMatki and
                /// ImieMatki_nilReason.
                /// </summary>
                public static bool? KontrolaImieniaMatki(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.ImieMatki, second.ImieMatki, Bazowe.GetProperNilreason(first.ImieMatki_nilReason), Bazowe.GetProperNilreason(second.ImieMatki_nilReason));
                }

                /// <summary>
                /// Uses the same display layout as the second-name item: the value first, then the
                /// nil reason label.
                /// </summary>
                public static DeepCompareItem KontrolaImieniaMatkiItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaImieniaMatki(first, second),
                        new string[] { first.ImieMatki , $"nilreason: {Dictionaries.GetName(first.ImieMatki_nilReason)}"},
                        new string[] { second.ImieMatki , $"nilreason: {Dictionaries.GetName(second.ImieMatki_nilReason)}"});
                }





                /// <summary>
                /// Applies the same nil-reason pattern to the father's name and ImieOjca_nilReason.
                /// </summary>
                public static bool? KontrolaImieniaOjca(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.ImieOjca, second.ImieOjca, Bazowe.GetProperNilreason(first.ImieOjca_nilReason), Bazowe.GetProperNilreason(second.ImieOjca_nilReason));
                }

                /// <summary>
                /// The label again uses the raw ImieOjca_nilReason for both sides.
                /// </summary>
                public static DeepCompareItem KontrolaImieniaOjcaItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaImieniaOjca(first, second),
                        new string[] { first.ImieOjca , $"nilreason: {Dictionaries.GetName(first.ImieOjca_nilReason)}"},
                        new string[] { second.ImieOjca , $"nilreason: {Dictionaries.GetName(second.ImieOjca_nilReason)}"});
                }





                /// <summary>
                /// Compares the first surname part with the plain two-argument overload, as for the
                /// first name.
                /// </summary>
                public static bool? KontrolaPierwszegoCzlonuNazwiska(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.PierwszyCzlonNazwiska, second.PierwszyCzlonNazwiska);
                }

                public static DeepCompareItem KontrolaPierwszegoCzlonuNazwiskaItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaPierwszegoCzlonuNazwiska(first, second), first.PierwszyCzlonNazwiska, second.PierwszyCzlonNazwiska);
                }





                /// <summary>
                /// The second surname part carries a nil reason, so both
                /// DrugiCzlonNazwiska_nilReason values, normalised by GetProperNilreason, are
                /// handed to CompareStrings along with the values.
                /// </summary>
                public static bool? KontrolaDrugiegoCzlonuNazwiska(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.DrugiCzlonNazwiska, second.DrugiCzlonNazwiska, Bazowe.GetProperNilreason(first.DrugiCzlonNazwiska_nilReason), Bazowe.GetProperNilreason(second.DrugiCzlonNazwiska_nilReason));
                }

                public static DeepCompareItem KontrolaDrugiegoCzlonuNazwiskaItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaDrugiegoCzlonuNazwiska(first, second),
                        new string[] { first.DrugiCzlonNazwiska , $"nilreason: {Dictionaries.GetName(first.DrugiCzlonNazwiska_nilReason)}"},
                        new string[] { second.DrugiCzlonNazwiska , $"nilreason: {Dictionaries.GetName(second.DrugiCzlonNazwiska_nilReason)}"});
                }





                /// <summary>
                /// PESEL goes through the nil-reason-aware overload, with Pesel_nilReason on both
                /// sides.
                /// </summary>
                public static bool? KontrolaPESEL(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.Pesel, second.Pesel, Bazowe.GetProperNilreason(first.Pesel_nilReason), Bazowe.GetProperNilreason(second.Pesel_nilReason));
                }

                /// <summary>
                /// Shows the PESEL value beside its nil reason label, so both appear in the report
                /// when the value is absent.
                /// </summary>
                public static DeepCompareItem KontrolaPESELItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaPESEL(first, second),
                        new string[] { first.Pesel , $"nilreason: {Dictionaries.GetName(first.Pesel_nilReason)}"},
                        new string[] { second.Pesel , $"nilreason: {Dictionaries.GetName(second.Pesel_nilReason)}"});
                }





                /// <summary>
                /// The identity document designation uses the four-argument overload with its
                /// OznDokumentuStwierdzajacegoTozsamosc_nilReason fields.
                /// </summary>
                public static bool? KontrolaDokumentuTozsamosci(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareStrings(first.OznDokumentuStwierdzajacegoTozsamosc, second.OznDokumentuStwierdzajacegoTozsamosc, Bazowe.GetProperNilreason(first.OznDokumentuStwierdzajacegoTozsamosc_nilReason), Bazowe.GetProperNilreason(second.OznDokumentuStwierdzajacegoTozsamosc_nilReason));
                }

                public static DeepCompareItem KontrolaDokumentuTozsamosciItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaDokumentuTozsamosci(first, second),
                        new string[] { first.OznDokumentuStwierdzajacegoTozsamosc , $"nilreason: {Dictionaries.GetName(first.OznDokumentuStwierdzajacegoTozsamosc_nilReason)}"},
                        new string[] { second.OznDokumentuStwierdzajacegoTozsamosc , $"nilreason: {Dictionaries.GetName(second.OznDokumentuStwierdzajacegoTozsamosc_nilReason)}"});
                }





                /// <summary>
                /// Sex is an enum value, so it goes through CompareEnum.
                /// </summary>
                public static bool? KontrolaPlci(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareEnum(first.Plec, second.Plec);
                }

                /// <summary>
                /// The item shows the Plec names from Dictionaries.GetName rather than raw enum
                /// values.
                /// </summary>
                public static DeepCompareItem KontrolaPlciItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaPlci(first, second), Dictionaries.GetName(first.Plec), Dictionaries.GetName(second.Plec));
                }





                /// <summary>
                /// Checks the person's Status with the same enum pattern used for institution and
                /// marriage status.
                /// </summary>
                public static bool? KontrolaStatusu(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return Bazowe.CompareEnum(first.Status, second.Status);
                }

                public static DeepCompareItem KontrolaStatusuItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaStatusu(first, second), Dictionaries.GetName(first.Status), Dictionaries.GetName(second.Status));
                }





                /// <summary>
                /// Compares the person's AdresOsobyFizycznej reference by its IdIIPObiektu key,
                /// exactly as the institution address check does.
                /// </summary>
                public static bool? KontrolaAdresu(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    var firstDef = first.AdresOsobyFizycznej;
                    var secondDef = second.AdresOsobyFizycznej;
                    Func<EGB_Adres, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                public static DeepCompareItem KontrolaAdresuItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaAdresu(first, second), first.AdresOsobyFizycznej?.IdIIP?.IdIIPObiektu, second.AdresOsobyFizycznej?.IdIIP?.IdIIPObiektu);
                }





                /// <summary>
                /// Checks the correspondence address AdresDoKoresOsobyFiz separately from the main
                /// address.
                /// </summary>
                public static bool? KontrolaAdresuDoKorespondencji(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    var firstDef = first.AdresDoKoresOsobyFiz;
                    var secondDef = second.AdresDoKoresOsobyFiz;
                    Func<EGB_Adres, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(firstDef, secondDef, getObjectId);
                }

                /// <summary>
                /// Display identifiers come from AdresDoKoresOsobyFiz, null-safe through the same
                /// chain as the selector.
                /// </summary>
                public static DeepCompareItem KontrolaAdresuDoKorespondencjiItem(EGB_OsobaFizyczna first, EGB_OsobaFizyczna second)
                {
                    return new DeepCompareItem(KontrolaAdresuDoKorespondencji(first, second), first.AdresDoKoresOsobyFiz?.IdIIP?.IdIIPObiektu, second.AdresDoKoresOsobyFiz?.IdIIP?.IdIIPObiektu);
                }

            }

            #endregion OsobaFizyczna





            #region PodmiotGrupowy

            internal static partial class PodmiotGrupowy
            {
                /// <summary>
                /// Compares the group subject's full name, passing NazwaPelna_nilReason on both
                /// sides to the four-argument overload.
                /// </summary>
                public static bool? KontrolaNazwyPelnej(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return Bazowe.CompareStrings(first.NazwaPelna, second.NazwaPelna, Bazowe.GetProperNilreason(first.NazwaPelna_nilReason), Bazowe.GetProperNilreason(second.NazwaPelna_nilReason));
                }

                /// <summary>
                /// Like the person items, shows the value and a label built from the raw nil
                /// reason.
                /// </summary>
                public static DeepCompareItem KontrolaNazwyPelnejItem(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(KontrolaNazwyPelnej(first, second),
                        new string[] { first.NazwaPelna , $"nilreason: {Dictionaries.GetName(first.NazwaPelna_nilReason)}"},
                        new string[] { second.NazwaPelna , $"nilreason: {Dictionaries.GetName(second.NazwaPelna_nilReason)}"});
                }





                /// <summary>
                /// Compares the short name the same way, with NazwaSkrocona_nilReason.
                /// </summary>
                public static bool? KontrolaNazwySkroconej(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return Bazowe.CompareStrings(first.NazwaSkrocona, second.NazwaSkrocona, Bazowe.GetProperNilreason(first.NazwaSkrocona_nilReason), Bazowe.GetProperNilreason(second.NazwaSkrocona_nilReason));
                }

                public static DeepCompareItem KontrolaNazwySkroconejItem(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(KontrolaNazwySkroconej(first, second),
                        new string[] { first.NazwaSkrocona , $"nilreason: {Dictionaries.GetName(first.NazwaSkrocona_nilReason)}"},
                        new string[] { second.NazwaSkrocona , $"nilreason: {Dictionaries.GetName(second.NazwaSkrocona_nilReason)}"});
                }





                /// <summary>
                /// Compares NIP as a string with its nil reasons, so it is not parsed or checked
                /// for format here.
                /// </summary>
                public static bool? KontrolaNIP(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return Bazowe.CompareStrings(first.Nip, second.Nip, Bazowe.GetProperNilreason(first.Nip_nilReason), Bazowe.GetProperNilreason(second.Nip_nilReason));
                }

                public static DeepCompareItem KontrolaNIPItem(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(KontrolaNIP(first, second),
                        new string[] { first.Nip , $"nilreason: {Dictionaries.GetName(first.Nip_nilReason)}"},
                        new string[] { second.Nip , $"nilreason: {Dictionaries.GetName(second.Nip_nilReason)}"});
                }





                /// <summary>
                /// Compares REGON the same way as NIP, with Regon_nilReason.
                /// </summary>
                public static bool? KontrolaREGON(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return Bazowe.CompareStrings(first.Regon, second.Regon, Bazowe.GetProperNilreason(first.Regon_nilReason), Bazowe.GetProperNilreason(second.Regon_nilReason));
                }

                public static DeepCompareItem KontrolaREGONItem(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(KontrolaREGON(first, second),
                        new string[] { first.Regon , $"nilreason: {Dictionaries.GetName(first.Regon_nilReason)}"},
                        new string[] { second.Regon , $"nilreason: {Dictionaries.GetName(second.Regon_nilReason)}"});
                }





                /// <summary>
                /// Checks the group subject's Status with the same CompareEnum pattern as the other
                /// subject types.
                /// </summary>
                public static bool? KontrolaStatusu(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return Bazowe.CompareEnum(first.Status, second.Status);
                }

                /// <summary>
                /// Shows the Status dictionary names for both sides.
                /// </summary>
                public static DeepCompareItem KontrolaStatusuItem(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(KontrolaStatusu(first, second), Dictionaries.GetName(first.Status), Dictionaries.GetName(second.Status));
                }





                /// <summary>
                /// Instytucja is passed to CompareLists instead of CompareObjects, with a selector
                /// over EGB_Instytucja elements. Each institution is therefore keyed by its
                /// IdIIPObiektu, the same key the address and person checks use.
                /// </summary>
                public static bool? KontrolaInstytucji(EGB_PodmiotGrupowy first, EGB_PodmiotGrupowy second)
                {
                    var firstDef = first.Instytucja;
                    var secondDef = second.Instytucja;
                    // An element whose IdIIP is missing gives a null key rather than throwing
                    // inside the selector.
                    Func<EGB_Instytucja, string> getObjectId = x => x?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareLists(firstDef, secondDef, getObjectId);
                }
            }

            #endregion PodmiotGrupowy
        }
    }
}
