/*
 * Compares two records of the same kind, EGB_PodmiotGrupowy or EGB_ZarzadSpolkiWspolnotyGruntowej,
 * one property at a time, taking the value from a first and a second instance. The bool? checks
 * delegate to CompareLists, CompareObjects or CompareStrings, and they match related objects by
 * their IdIIP.IdIIPObiektu identifier. Each *Item method calls its check, then wraps the result in
 * a DeepCompareItem with the values read from both sides, so a report can show what was compared.
 * Bazowe and Porownanie both alias PorownanieGML.KontroleObiektow.Bazowe, so calls through either
 * name reach the same helpers.
 */
using SharpMap.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Bazowe = PorownanieGML.KontroleObiektow.Bazowe;
using Porownanie = PorownanieGML.KontroleObiektow.Bazowe;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        internal static partial class Podmiot
        {
            internal static partial class PodmiotGrupowy
            {
                /// <summary>
                /// Pairs the result of KontrolaInstytucji with each side's Instytucja identifiers,
                /// which are passed to ConcentrateStringList with a ';' separator. A null
                /// Instytucja list makes Select throw, while null elements or null IdIIP values
                /// give null ids.
                /// </summary>
                static public DeepCompareItem KontrolaInstytucjiItem(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(
                         KontrolaInstytucji(first, second),
                         Porownanie.ConcentrateStringList((first.Instytucja.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"),
                         Porownanie.ConcentrateStringList((second.Instytucja.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"));
                }
                /// <summary>
                /// Compares the OsobaFizyczna4 lists of both records. The members are matched by
                /// IdIIPObiektu, and the null-conditional selector gives null for a missing element
                /// or missing IdIIP instead of throwing.
                /// </summary>
                static public bool? KontrolaOsobFizycznej(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna> x = first.OsobaFizyczna4;
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna> y = second.OsobaFizyczna4;
                    Func<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;

                    return Bazowe.CompareLists(x, y, getObjectId);

                }
                /// <summary>
                /// Same shape as KontrolaInstytucjiItem, but over OsobaFizyczna4. Both lists must
                /// be non-null for the detail strings to be built.
                /// </summary>
                static public DeepCompareItem KontrolaOsobFizycznejItem(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(
                         KontrolaOsobFizycznej(first, second),
                         Porownanie.ConcentrateStringList((first.OsobaFizyczna4.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"),
                         Porownanie.ConcentrateStringList((second.OsobaFizyczna4.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"));
                }
                /// <summary>
                /// Compares the Malzenstwo3 lists by IdIIPObiektu through Bazowe.CompareLists; how
                /// the order of the lists and empty or null lists are treated is decided there.
                /// </summary>
                static public bool? KontrolaMalzenstw(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_Malzenstwo> x = first.Malzenstwo3;
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_Malzenstwo> y = second.Malzenstwo3;
                    Func<SytaVio.EGiB.DanePodmiotowe.EGB_Malzenstwo, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;

                    return Bazowe.CompareLists(x, y, getObjectId);

                }
                /// <summary>
                /// Reports the Malzenstwo3 check together with both sides' identifier lists, each
                /// passed to ConcentrateStringList with ';'.
                /// </summary>
                static public DeepCompareItem KontrolaMalzenstwItem(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(
                         KontrolaMalzenstw(first, second),
                         Porownanie.ConcentrateStringList((first.Malzenstwo3.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"),
                         Porownanie.ConcentrateStringList((second.Malzenstwo3.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"));
                }
                /// <summary>
                /// Compares the single AdresPodmiotuGrupowego reference of both records with
                /// CompareObjects, using the same identifier selector as the list checks.
                /// </summary>
                static public bool? KontrolaAdresu(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    SytaVio.EGiB.Adres.EGB_Adres x = first.AdresPodmiotuGrupowego;
                    SytaVio.EGiB.Adres.EGB_Adres y = second.AdresPodmiotuGrupowego;
                    Func<SytaVio.EGiB.Adres.EGB_Adres, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;

                    return Bazowe.CompareObjects(x, y, getObjectId);

                }
                /// <summary>
                /// The detail values are the two address identifiers; a null address or IdIIP gives
                /// a null detail instead of an exception.
                /// </summary>
                static public DeepCompareItem KontrolaAdresuItem(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(
                         KontrolaAdresu(first, second),
                         first.AdresPodmiotuGrupowego?.IdIIP?.IdIIPObiektu,
                         second.AdresPodmiotuGrupowego?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Same comparison as KontrolaAdresu, applied to the AdresDoKoresGrupy property.
                /// </summary>
                static public bool? KontrolaAdresuDoKorespondencji(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    SytaVio.EGiB.Adres.EGB_Adres x = first.AdresDoKoresGrupy;
                    SytaVio.EGiB.Adres.EGB_Adres y = second.AdresDoKoresGrupy;
                    Func<SytaVio.EGiB.Adres.EGB_Adres, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(x, y, getObjectId);

                }
                /// <summary>
                /// Reports the AdresDoKoresGrupy check with each side's identifier, or null when
                /// the address or its IdIIP is missing.
                /// </summary>
                static public DeepCompareItem KontrolaAdresuDoKorespondencjiItem(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy first, SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy second)
                {
                    return new DeepCompareItem(
                         KontrolaAdresuDoKorespondencji(first, second),
                         first.AdresDoKoresGrupy?.IdIIP?.IdIIPObiektu,
                         second.AdresDoKoresGrupy?.IdIIP?.IdIIPObiektu);
                }



            }

            /// <summary>
            /// The same pattern applied to EGB_ZarzadSpolkiWspolnotyGruntowej records: one check
            /// and one *Item wrapper for each compared property.
            /// </summary>
            static internal class ZarzadSpolkiWspolnotyGruntowej
            {

                /// <summary>
                /// Compares NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa as text, not by
                /// identifier.
                /// </summary>
                static public bool? KontrolaNazwySpolki(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return Porownanie.CompareStrings(first.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa, second.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa);

                }
                /// <summary>
                /// The detail values here are the two raw names, not identifiers.
                /// </summary>
                static public DeepCompareItem KontrolaNazwySpolkiItem(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return new DeepCompareItem(
                         KontrolaNazwySpolki(first, second),
                         first.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa,
                         second.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa);
                }

                /// <summary>
                /// Compares the AdresZarzWspolGr references of both records by their IdIIPObiektu
                /// through CompareObjects.
                /// </summary>
                static public bool? KontrolaAdresu(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    SytaVio.EGiB.Adres.EGB_Adres x = first.AdresZarzWspolGr;
                    SytaVio.EGiB.Adres.EGB_Adres y = second.AdresZarzWspolGr;
                    Func<SytaVio.EGiB.Adres.EGB_Adres, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;
                    return Bazowe.CompareObjects(x, y, getObjectId);

                }
                /// <summary>
                /// Reports the AdresZarzWspolGr check with the two identifiers, which are null-safe
                /// at every step of the chain.
                /// </summary>
                static public DeepCompareItem KontrolaAdresuItem(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return new DeepCompareItem(
                         KontrolaAdresu(first, second),
                         first.AdresZarzWspolGr?.IdIIP?.IdIIPObiektu,
                         second.AdresZarzWspolGr?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Calls CompareObjects through the Porownanie alias, which is the same method the
                /// Bazowe calls use, on AdresDoKoresZarzWspolGr.
                /// </summary>
                static public bool? KontrolaAdresuDoKorespondencji(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    SytaVio.EGiB.Adres.EGB_Adres x = first.AdresDoKoresZarzWspolGr;
                    SytaVio.EGiB.Adres.EGB_Adres y = second.AdresDoKoresZarzWspolGr;
                    Func<SytaVio.EGiB.Adres.EGB_Adres, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;
                    return Porownanie.CompareObjects(x, y, getObjectId);

                }
                /// <summary>
                /// Wraps the correspondence-address check with each side's identifier; a missing
                /// address yields a null detail.
                /// </summary>
                static public DeepCompareItem KontrolaAdresuDoKorespondencjiItem(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return new DeepCompareItem(
                         KontrolaAdresuDoKorespondencji(first, second),
                         first.AdresDoKoresZarzWspolGr?.IdIIP?.IdIIPObiektu,
                         second.AdresDoKoresZarzWspolGr?.IdIIP?.IdIIPObiektu);
                }

                /// <summary>
                /// The compared object is an EGB_Instytucja, read from the WspolnotaGruntowa
                /// property, and it is matched by its IdIIPObiektu just as the addresses are.
                /// </summary>
                static public bool? KontrolaWspolnotyGruntowej(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja x = first.WspolnotaGruntowa;
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja y = second.WspolnotaGruntowa;
                    Func<SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;
                    return Porownanie.CompareObjects(x, y, getObjectId);

                }
                /// <summary>
                /// Reports the WspolnotaGruntowa check with both institutions' identifiers.
                /// </summary>
                static public DeepCompareItem KontrolaWspolnotyGruntowejItem(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return new DeepCompareItem(
                         KontrolaWspolnotyGruntowej(first, second),
                         first.WspolnotaGruntowa?.IdIIP?.IdIIPObiektu,
                         second.WspolnotaGruntowa?.IdIIP?.IdIIPObiektu);
                }

                /// <summary>
                /// Compares the OsobaFizyczna1 lists by IdIIPObiektu through Bazowe.CompareLists.
                /// </summary>
                static public bool? KontrolaOsob(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna> x = first.OsobaFizyczna1;
                    List<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna> y = second.OsobaFizyczna1;
                    Func<SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna, string> getObjectId = item => item?.IdIIP?.IdIIPObiektu;

                    return Bazowe.CompareLists(x, y, getObjectId);

                }
                /// <summary>
                /// Reports the OsobaFizyczna1 check with both identifier lists joined through
                /// ConcentrateStringList and ';'. A null list on either side makes Select throw
                /// before the DeepCompareItem is built.
                /// </summary>
                static public DeepCompareItem KontrolaOsobItem(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej first, SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej second)
                {
                    return new DeepCompareItem(
                         KontrolaOsob(first, second),
                         Porownanie.ConcentrateStringList((first.OsobaFizyczna1.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"),
                         Porownanie.ConcentrateStringList((second.OsobaFizyczna1.Select(x => x?.IdIIP?.IdIIPObiektu)).ToList(), ";"));
                }
            }


        }
    }
}
