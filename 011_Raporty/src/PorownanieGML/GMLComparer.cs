/*
 * Compares the features of two Manager instances object by object and keeps the outcome in one
 * shared dictionary keyed by IIP identifier. Compare groups every versioned feature of both
 * managers under its IdIIPObiektu. DeepCompare then picks the most recent version on each side
 * through GetMostCurrentObject. It runs the checks common to all versioned objects and the
 * Kontrole checks for the pair's shared type, and stores each result on the entry under an
 * attribute name. The statistics, difference filters and CSV and JSON writers only read that
 * dictionary, so they report whatever Compare or DeepCompare left there last.
 */
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using Newtonsoft.Json;
using KontroleEGIB = PorownanieGML.KontroleObiektow.EGIB;
using KontroleAdres = PorownanieGML.KontroleObiektow.EGIB.Adres;
using KontroleArkuszEwidencyjny = PorownanieGML.KontroleObiektow.EGIB.Arkusz;
using KontroleBlokBudynku = PorownanieGML.KontroleObiektow.EGIB.BlokBudynku;
using KontroleBudynek = PorownanieGML.KontroleObiektow.EGIB.Budynek;
using KontroleDzialka = PorownanieGML.KontroleObiektow.EGIB.Dzialka;
using KontroleDzierzawa = PorownanieGML.KontroleObiektow.EGIB.Dzierzawa;
using KontroleJednostkaEwidencyjna = PorownanieGML.KontroleObiektow.EGIB.JednostkaEwidencyjna;
using static PorownanieGML.KontroleObiektow.EGIB.JednostkaRejestrowa;
using KontroleKlasouzytek = PorownanieGML.KontroleObiektow.EGIB.Klasouzytek;
using KontroleKonturKlasyfikacyjny = PorownanieGML.KontroleObiektow.EGIB.KontrukKlasyfikacyjny;
using KontrolaKonturUzytkuGruntowego = PorownanieGML.KontroleObiektow.EGIB.KonturUzytkuGruntowego;
using KontroleLokal = PorownanieGML.KontroleObiektow.EGIB.Lokal;
using KontrolaObiektTrwaly = PorownanieGML.KontroleObiektow.EGIB.ObiektTrwaly;
using KontroleObreb = PorownanieGML.KontroleObiektow.EGIB.Obreb;
using KontroleOperatTechniczny = PorownanieGML.KontroleObiektow.EGIB.OperatTechniczny;
using KontroleListaPomieszczenPrzynaleznych = PorownanieGML.KontroleObiektow.EGIB.PomieszczeniePrzynalezne;
using KontrolaInstytucja = PorownanieGML.KontroleObiektow.EGIB.Podmiot.Instytucja;
using KontrolaMalzenstwo = PorownanieGML.KontroleObiektow.EGIB.Podmiot.Malzenstwo;
using KontrolaOsobaFizyczna = PorownanieGML.KontroleObiektow.EGIB.Podmiot.OsobaFizyczna;
using KontrolaPodmiotGrupowy = PorownanieGML.KontroleObiektow.EGIB.Podmiot.PodmiotGrupowy;
using KontrolaZarzadSpolkiWspolnotyGruntowej = PorownanieGML.KontroleObiektow.EGIB.Podmiot.ZarzadSpolkiWspolnotyGruntowej;
using KontroleEgbPunktGraniczny = PorownanieGML.KontroleObiektow.EGIB.PunktGraniczny;
using KontroleUdzialDzierzawy = PorownanieGML.KontroleObiektow.EGIB.UdzialDzierzawy;
using KontroleUdzialGospodarowania = PorownanieGML.KontroleObiektow.EGIB.UdzialGospodarowania;
using KontroleUdzialWladania = PorownanieGML.KontroleObiektow.EGIB.UdzialWladania;
using KontroleUdzialWlasnosci = PorownanieGML.KontroleObiektow.EGIB.UdzialWlasnosci;
using KontrolaZmiana = PorownanieGML.KontroleObiektow.EGIB.Zmiana;
using KontroleBTDokument = PorownanieGML.KontroleObiektow.ModelPodstawowy.Dokument;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PorownanieGML
{
    /// <summary>
    /// Holds the two managers for its whole life; nothing in the class replaces them after
    /// construction. Calls are expected in order: Compare or DeepCompare fills comparasionResult,
    /// and only then do the statistics, difference filters and save methods have data to report.
    /// Calling any reader first gives empty or zero results, because the dictionary starts empty.
    /// </summary>
    public class GMLComparer
    {
        #region Variables
        /// <summary>
        /// Stamped as AnalyzerVersion into every metadata container this class builds, both the
        /// full one and the filtered one.
        /// </summary>
        private readonly string version = "1.0";
        /// <summary>
        /// firstGMLManager feeds the first set of every entry and secondGMLManager the second.
        /// GetMostCurrentObject resolves ids through the manager of the side it is working on, so
        /// an id taken from one side's list is only ever looked up in that side's manager.
        /// </summary>
        private Manager firstGMLManager;
        private Manager secondGMLManager;
        /// <summary>
        /// Starts false and is set only at the end of a Compare call that passed the Baza check.
        /// Nothing resets it, so once true it stays true for the life of the object.
        /// </summary>
        private bool analyzed;
        /// <summary>
        /// Keyed by the full IIP identifier. Each entry collects every version of one object from
        /// both files. Compare empties it before grouping both files again.
        /// </summary>
        private Dictionary<string, ComparasionItem> comparasionResult = new Dictionary<string, ComparasionItem>();
        #endregion

        #region Properties
        /// <summary>
        /// Exposes the live dictionary, not a copy. Entries a caller adds, removes or edits change
        /// what the statistics and save methods report, and a later Compare empties the same
        /// instance that a caller may still hold.
        /// </summary>
        public Dictionary<string, ComparasionItem> ComparasionResult { get => comparasionResult;}

        #endregion

        #region Constructors
        /// <summary>
        /// Takes managers already built by the caller and does not check them. A null manager shows
        /// up only later, when Compare reads Baza or a metadata or save method reads FileName.
        /// </summary>
        public GMLComparer(Manager firstGMLManager, Manager secondGMLManager)
        {
            this.firstGMLManager = firstGMLManager;
            this.secondGMLManager = secondGMLManager;
        }

        /// <summary>
        /// Builds one Manager per path, in the order given. That order decides which file is the
        /// first set and which is the second in every result, statistic and saved column.
        /// </summary>
        public GMLComparer(string firstGMLfile, string secondGMLfile)
        {
            firstGMLManager = new Manager(firstGMLfile);
            secondGMLManager = new Manager(secondGMLfile);
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Splits the counts of GetStatisticalInfo by CommonObjectType, giving one
        /// ComparasionStatistic per distinct type. CommonObjectType is assigned only inside
        /// DeepCompare in this class, so after a bare Compare every entry still carries whatever
        /// value a new ComparasionItem starts with.
        /// </summary>
        public Dictionary<Type, ComparasionStatistic> GetStatisticalInfoByType()
        {
            Dictionary<Type, ComparasionStatistic> toRet = new Dictionary<Type, ComparasionStatistic>();
            // Grouping is by the type recorded on the entry, not by the runtime types of its
            // features. An EGB pair that matched no concrete branch in DeepCompare is therefore
            // counted under EGB_ReferencyjnyObiektPrzestrzenny.
            foreach (var grouping in comparasionResult.GroupBy(x => x.Value.CommonObjectType))
            {
                // The three counts below use lifted comparisons: a null list gives a null Count,
                // and both null > 0 and null == 0 are false. An entry whose lists are missing
                // therefore lands in none of the three counts, and they can sum to less than
                // TotalObjectCount. Example: an entry with two first-set ids and none in the
                // second set counts only as FirstSetExclusive.
                toRet.Add(grouping.Key, new ComparasionStatistic
                {
                    TotalObjectCount = grouping.Count(),
                    CommonObjectCount = grouping.Where(x => x.Value?.SecondSetItem?.Count > 0 && x.Value?.FirstSetItem?.Count > 0).Count(),
                    FirstSetExclusiveItemsCount = grouping.Where(x => x.Value?.SecondSetItem?.Count == 0 && x.Value?.FirstSetItem?.Count > 0).Count(),
                    SecondSetExcluisiveItemsCount = grouping.Where(x => x.Value?.FirstSetItem?.Count == 0 && x.Value?.SecondSetItem?.Count > 0).Count()
                });
            }
            return toRet;
        }

        /// <summary>
        /// Uses the same classification as GetStatisticalInfoByType, but over the whole dictionary
        /// at once. TotalObjectCount is the number of grouped identifiers, so the features that
        /// Compare returned ungrouped, those without a full IIP identifier, are never included.
        /// </summary>
        public ComparasionStatistic GetStatisticalInfo()
        {
            // An entry with versions in both files counts as common whether or not DeepCompare
            // found any attribute difference. Equality plays no part in these numbers.
            return new ComparasionStatistic
            {
                TotalObjectCount = comparasionResult.Count,
                CommonObjectCount = comparasionResult.Where(x => x.Value?.SecondSetItem?.Count > 0 && x.Value?.FirstSetItem?.Count > 0).Count(),
                FirstSetExclusiveItemsCount = comparasionResult.Where(x => x.Value?.SecondSetItem?.Count == 0 && x.Value?.FirstSetItem?.Count > 0).Count(),
                SecondSetExcluisiveItemsCount = comparasionResult.Where(x => x.Value?.FirstSetItem?.Count == 0 && x.Value?.SecondSetItem?.Count > 0).Count()
            };
        }
        /// <summary>
        /// Returns a new dictionary keyed like comparasionResult, but the values are the same
        /// ComparasionItem objects, not copies, unless attributes are trimmed.
        /// </summary>
        public Dictionary<string, ComparasionItem> GetOnlyDifferences(bool onlyAttributesWithDifferences = false, bool onlyCommonItems = true)
        {
            // An entry is kept when its IsEqual is false or when the two sides hold different
            // numbers of versions. Example: three versions in the first file and one in the second
            // keep the entry even if IsEqual is true. Entries present in only one file always pass
            // this test, because one count is zero and the other is not.
            var dict = comparasionResult.Where(x => !x.Value.IsEqual || (x.Value.FirstSetItem.Count != x.Value.SecondSetItem.Count)).ToDictionary(x => x.Key, x => x.Value);
            if (onlyCommonItems)
            {
                // Keeps only entries where a most recent version was recorded on both sides.
                // SetMostRecentItem, called from GetMostCurrentObject, is the only place in this
                // class that records those ids. DeepCompare calls it only for entries with
                // versions in both files, so an entry from one file gets no id from it.
                dict = dict.Where(x => !string.IsNullOrEmpty(x.Value.FirstSetMostRecentItemId) && !string.IsNullOrEmpty(x.Value.SecondSetMostRecentItemId)).ToDictionary(x => x.Key, x => x.Value);
            }
            // Trimming works on copies of the items, so the equal attributes stay in
            // comparasionResult for later calls and saves.
            if (onlyAttributesWithDifferences)
            {
                // Iterates a snapshot from ToList, so the assignments below never run against a
                // live enumerator of dict.
                foreach (var kvp in dict.ToList())
                {
                    // Copy gives a separate item whose ValuesComparasion can be replaced without
                    // touching the original in comparasionResult. The slot in dict is switched to
                    // the copy before its attributes are narrowed.
                    dict[kvp.Key] = kvp.Value.Copy();
                    // Keeps every attribute whose IsEqual is anything other than true. Example: an
                    // entry with five checked attributes, two of them unequal, leaves the copy
                    // holding those two.
                    dict[kvp.Key].ValuesComparasion = kvp.Value.ValuesComparasion.Where(x => x.Value.IsEqual != true).ToDictionary(x => x.Key, x => x.Value);
                }
            }
            return dict;
        }
        /// <summary>
        /// Wraps the filtered result together with both managers' FileName values. AnalysisDate is
        /// the UTC time of this call, not the time Compare or DeepCompare ran.
        /// </summary>
        public ComparasionResultMetadataContainer GetOnlyDifferencesWithMetadata(bool onlyAttributesWithDifferences = false, bool onlyCommonItems = true)
        {
            return new ComparasionResultMetadataContainer(GetOnlyDifferences(onlyAttributesWithDifferences, onlyCommonItems), firstGMLManager.FileName, secondGMLManager.FileName) { AnalysisDate = DateTime.UtcNow, AnalyzerVersion = version };
        }
        /// <summary>
        /// Uses the same wrapper around the unfiltered result, passing comparasionResult itself.
        /// AnalysisDate is again the time of this call.
        /// </summary>
        public ComparasionResultMetadataContainer GetResultWithMetadata()
        {
            return new ComparasionResultMetadataContainer(comparasionResult, firstGMLManager.FileName, secondGMLManager.FileName) { AnalysisDate = DateTime.UtcNow, AnalyzerVersion = version };

        }
        /// <summary>
        /// Regroups when needed, then fills attribute results, CommonObjectType and EqualType for
        /// each identifier found in both files, after resolving one version per side. actualOnly
        /// affects only version selection here, because regrouping always calls Compare(true) and
        /// so leaves Archiwalny features out. force both triggers regrouping and makes
        /// GetMostCurrentObject ignore the most recent ids recorded earlier.
        /// </summary>
        public void DeepCompare(bool actualOnly = true, bool force = true)
        {
            // The non-short-circuit | gives the same result as || for two bools. Regrouping
            // happens on the first call and on every call with force true. With force false after
            // an earlier Compare, the existing grouping is reused, including one built by
            // Compare(false) that still holds Archiwalny features.
            if (!analyzed | force)
            {
                Compare(true);
            }
            // Only the properties of values change inside this loop, never the dictionary's keys,
            // so the enumeration stays valid while the entries are written.
            foreach (var kvp in comparasionResult)
            {
                // Entries present in only one file are skipped, so this pass gives them no
                // attribute results and no CommonObjectType.
                if (kvp.Value.FirstSetItem.Count != 0 && kvp.Value.SecondSetItem.Count != 0)
                {
                    // Both calls receive the same force. With force false and ids already recorded
                    // by an earlier pass, the recorded versions come back and actualOnly is not
                    // applied to them again.
                    var first = GetMostCurrentObject(kvp, false, actualOnly, force);
                    var second = GetMostCurrentObject(kvp, true, actualOnly, force);
                    if (first != null && second != null)
                    {
                        // This check and the three below run for every resolved pair, before any
                        // type test. Even pairs later marked EqualType false therefore carry the
                        // IDIIP, CyklZycia, StartObiekt and KoniecObiekt results.
                        kvp.Value.SetValueComparasionStatus("IDIIP", KontroleObiektow.ModelPodstawowy.ReferencyjnyObiektPrzestrzenny.KontrolaIdentyfikatoraItem(first, second, false));

                    }
                    if (first != null && second != null)
                    {
                        kvp.Value.SetValueComparasionStatus("CyklZycia", KontroleObiektow.ModelPodstawowy.ObiektWersjonowany.KontrolaCykluZyciaItem(first, second));
                        kvp.Value.SetValueComparasionStatus("StartObiekt", KontroleObiektow.ModelPodstawowy.ObiektWersjonowany.KontrolaStartuZyciaObiektuItem(first, second));
                        kvp.Value.SetValueComparasionStatus("KoniecObiekt", KontroleObiektow.ModelPodstawowy.ObiektWersjonowany.KontrolaKoncaZyciaObiektuItem(first, second));
                    }
                    #region EGiB
                    // This family test comes before the concrete-type chain. An EGB pair whose
                    // concrete types differ, or are not listed, still enters here and ends with
                    // EqualType false from the final else of the chain.
                    if (first is EGB_ReferencyjnyObiektPrzestrzenny && second is EGB_ReferencyjnyObiektPrzestrzenny)
                    {
                        // Provisional value: each matching branch below overwrites it with the
                        // concrete type, so only unmatched EGB pairs keep the base type.
                        kvp.Value.CommonObjectType = typeof(EGB_ReferencyjnyObiektPrzestrzenny);
                        // This is a separate if, not part of the else-if chain. Every
                        // EGB_OgolnyObiekt pair first gets the legal-basis and document results,
                        // and the concrete branch then adds its own attributes on top.
                        if (first is EGB_OgolnyObiekt && second is EGB_OgolnyObiekt)
                        {
                            var firstOgolny = (EGB_OgolnyObiekt)first;
                            var secondOgolny = (EGB_OgolnyObiekt)second;
                            // The key is the nameof of a KontroleEGIB member, so it is that
                            // member's identifier text, podstawaPrawnaUtworzeniaWersjiObiektu
                            // here. Renaming the member renames the stored key.
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEGIB.podstawaPrawnaUtworzeniaWersjiObiektu), KontroleEGIB.KontrolaPodstawyPrawnejUtworzeniaObiektuItem(firstOgolny, secondOgolny));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEGIB.podstawaPrawnaUsunieciaObiektu), KontroleEGIB.KontrolaPodstawyPrawnejUsunieciaObiektuItem(firstOgolny, secondOgolny));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEGIB.dokument2), KontroleEGIB.KontrolaDokumentowItem(firstOgolny, secondOgolny));
                        }
                        // Every test in this chain uses is, which also matches derived types, and
                        // the first branch whose type fits both objects wins. A type that derives
                        // from one already listed must be placed above it, or its branch is never
                        // reached. Both objects must pass the same test, so an EGB_Adres paired
                        // with an EGB_Budynek matches no branch.
                        if (first is EGB_Adres && second is EGB_Adres)
                        {
                            // The casts cannot fail, because the is tests just above confirmed
                            // both types. The typed locals give the Kontrole methods the parameter
                            // types they expect.
                            var firstAdres = (EGB_Adres)first;
                            var secondAdres = (EGB_Adres)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Adres);
                            // EqualType true is set only by a branch that matched both objects,
                            // and the two else branches set it false. CommonObjectType then names
                            // the pair's shared concrete type for GetStatisticalInfoByType.
                            kvp.Value.EqualType = true;
                            // The twelve address keys come from nameof on KontroleAdres members,
                            // so they are capitalised as those members are, for example Gmina and
                            // KodPocztowy. Several other branches use lower-case literal keys
                            // instead.
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Gmina), KontroleAdres.KontrolaGminItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.KodPocztowy), KontroleAdres.KontrolaKoduPocztowegoItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Kraj), KontroleAdres.KontrolaKrajuItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Miejscowosc), KontroleAdres.KontrolaMiejscowosciItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.NazwaWlasna), KontroleAdres.KontrolaNazwyWlasnejItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.NrLokalu), KontroleAdres.KontrolaNrLokaluItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.NumerPorzadkowy), KontroleAdres.KontrolaNrPorzadkowegoItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Powiat), KontroleAdres.KontrolaPowiatuItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.TerytMiejscowosci), KontroleAdres.KontrolaTerytuMiejscowsciItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.TerytUlicy), KontroleAdres.KontrolaTerytuUlicyItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Ulica), KontroleAdres.KontrolaUlicyItem(firstAdres, secondAdres));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleAdres.Wojewodztwo), KontroleAdres.KontrolaWojewodztwaItem(firstAdres, secondAdres));
                        }
                        else if (first is EGB_ArkuszEwidencyjny && second is EGB_ArkuszEwidencyjny)
                        {
                            // Arkusz pairs store four results, each keyed by nameof on a
                            // KontroleArkuszEwidencyjny member, so the keys keep those members'
                            // capitalisation, such as IdArkusza and NrArkusza.
                            var firstArkusz = (EGB_ArkuszEwidencyjny)first;
                            var secondArkusz = (EGB_ArkuszEwidencyjny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_ArkuszEwidencyjny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleArkuszEwidencyjny.IdArkusza), KontroleArkuszEwidencyjny.KontrolaIdArkuszaItem(firstArkusz, secondArkusz));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleArkuszEwidencyjny.LokalizacjaArkusza), KontroleArkuszEwidencyjny.KontrolaLokalizacjiArkuszaItem(firstArkusz, secondArkusz));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleArkuszEwidencyjny.PunktGranicyArkusza), KontroleArkuszEwidencyjny.KontrolaPunktowGranicznychArkuszaItem(firstArkusz, secondArkusz));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleArkuszEwidencyjny.NrArkusza), KontroleArkuszEwidencyjny.KontrolaNrArkuszaItem(firstArkusz, secondArkusz));
                        }
                        else if (first is EGB_BlokBudynku && second is EGB_BlokBudynku)
                        {
                            // Keys here are string literals, so renaming a KontroleBlokBudynku
                            // member leaves the stored names unchanged. All five are in lower
                            // camel case, for example oznaczenieBloku.
                            var firstBlok = (EGB_BlokBudynku)first;
                            var secondBlok = (EGB_BlokBudynku)second;
                            kvp.Value.CommonObjectType = typeof(EGB_BlokBudynku);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("oznaczenieBloku", KontroleBlokBudynku.KontrolaOznaczeniaItem(firstBlok, secondBlok));
                            kvp.Value.SetValueComparasionStatus("rodzajBloku", KontroleBlokBudynku.KontrolaRodzajuItem(firstBlok, secondBlok));
                            kvp.Value.SetValueComparasionStatus("numerNajnizszejKondygnacji", KontroleBlokBudynku.KontrolaNajnizszejKondygnacjiItem(firstBlok, secondBlok));
                            kvp.Value.SetValueComparasionStatus("numerNajwyzszejKondygnacji", KontroleBlokBudynku.KontrolaNajwyzszejKondygnacjiItem(firstBlok, secondBlok));
                            kvp.Value.SetValueComparasionStatus("budynekZWyodrebnionymBlokiemBudynku", KontroleBlokBudynku.KontrolaBudynkuItem(firstBlok, secondBlok));
                        }
                        else if (first is EGB_Budynek && second is EGB_Budynek)
                        {
                            // The largest branch, storing 42 results. Keys come from nameof and
                            // follow the KontroleBudynek members' own casing, which is mixed:
                            // BudynekGotowyNaSzybkiInternet and DodatkoweInformacje start
                            // upper-case, while numerKW and czyWiata do not.
                            var firstBudynek = (EGB_Budynek)first;
                            var secondBudynek = (EGB_Budynek)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Budynek);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.BudynekGotowyNaSzybkiInternet), KontroleBudynek.KontrolaSzybkiegoInternetuItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.DodatkoweInformacje), KontroleBudynek.KontrolaDodatkowychInformacjiItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.IdBudynku), KontroleBudynek.KontrolaIdItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.InnaFunkcjaBudynku), KontroleBudynek.KontrolaInnejFunkcjiItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.LacznaPowUzytkLokaliNiewyodrebionych), KontroleBudynek.KontrolaPowUzytkowejLokaliNiewyodrebionychItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.lacznaPowUzytkowaLokaliWyodrebnionych), KontroleBudynek.KontrolaPowUzytkowejLokaliWyodrebionychItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.numerElektronicznejKW), KontroleBudynek.KontrolaEKWItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.numerKW), KontroleBudynek.KontrolaKWItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.powierzchniaUzytkowaBudynkuWgProjektuBudowlanego), KontroleBudynek.KontrolaPowUzytkowejBudynkuWgProjektuItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.powierzchniaUzytkowaBudynkuZObmiarow), KontroleBudynek.KontrolaPowUzytBudynkuZObmiarowItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali), KontroleBudynek.KontrolaPowUzytPomieszczenPrzynaleznychDoLokaliItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.rodzajWgKST), KontroleBudynek.KontrolaRodzajuKSTItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.rokZakonczeniaPrzebudowy), KontroleBudynek.KontrolaRokuZakonczeniaPrzebudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.statusBudynku), KontroleBudynek.KontrolaStatusuBudynkuItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.stopienPewnosciUstaleniaDatyPrzebudowy), KontroleBudynek.KontrolaStopniaPewnosciUstaleniaDatyPrzebudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.wiekZakonczeniaBudowy), KontroleBudynek.KontrolaWiekuZakonczeniaBudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.wiekZakonczeniaPrzebudowy), KontroleBudynek.KontrolaWiekuZakonczeniaPrzebudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.zakresPrzebudowy), KontroleBudynek.KontrolaZakresuPrzebudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.czyWiata), KontroleBudynek.KontrolaWiatyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.dataOddaniaDoUzytkowaniaBudynku), KontroleBudynek.KontrolaDatyOddaniaDoUzytkowaniaItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.dataRozbiorkiBudynku), KontroleBudynek.KontrolaDatyRozbiorkiItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.dataWyceny), KontroleBudynek.KontrolaDatyWycenyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.glownaFunkcjaBudynku), KontroleBudynek.KontrolaGlownejFunkcjiBudynkuItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.informacjaDotyczacaCzesciBudynku), KontroleBudynek.KontrolaInformacjiDotyczacejCzesciBudynkuItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.klasaWgPKOB), KontroleBudynek.KontrolaKlasyPKOBItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.lacznaLiczbaIzbWBudynku), KontroleBudynek.KontrolaLacznejLiczbyIzbItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.liczbaKondygnacjiNadziemnych), KontroleBudynek.KontrolaLiczbyKondygnacjiNadziemnychItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.liczbaKondygnacjiPodziemnych), KontroleBudynek.KontrolaLiczbyKondygnacjiPodziemnychItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.liczbaLokaliOOkreslonejLiczbieIzb), KontroleBudynek.KontrolaLiczbyLokaliOOkreslonejLiczbieIzbItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.liczbaUjawnionychSamodzielnychLokali), KontroleBudynek.KontrolaLiczbyUjawnonychSamodzielnychLokaliItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.materialScianZewn), KontroleBudynek.KontrolaMaterialuScianItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.numerRejestruZabytkow), KontroleBudynek.KontrolaNumeruRejestruZabytkowItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.powZabudowy), KontroleBudynek.KontrolaPowZabudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.przyczynaRozbiorkiBudynku), KontroleBudynek.KontrolaPrzyczynyRozbiorkiItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.rokZakonczeniaBudowy), KontroleBudynek.KontrolaRokuZakonczeniaBudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.stanUzytkowaniaBudynku), KontroleBudynek.KontrolaStanuUzytkowaniaItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.stopienPewnosciUstaleniaDatyBudowy), KontroleBudynek.KontrolaStopniaPewnosciUstaleniaDatyBudowyItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.wartoscBudynku), KontroleBudynek.KontrolaWartosciItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.adresBudynku), KontroleBudynek.KontrolaAdresowItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.dzialkaZabudowanaBudynkiem), KontroleBudynek.KontrolaDzialekZabudowanychItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.jrDlaBudynku), KontroleBudynek.KontrolaJRBItem(firstBudynek, secondBudynek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleBudynek.nrBudynku), KontroleBudynek.KontrolaNrBudynkuItem(firstBudynek, secondBudynek));
                        }
                        else if (first is EGB_DzialkaEwidencyjna && second is EGB_DzialkaEwidencyjna)
                        {
                            // All 21 keys come from nameof on KontroleDzialka members. Here
                            // dodatkoweInformacje yields the same lower-case text as the literal
                            // used for EGB_LokalSamodzielny, whereas the EGB_Budynek branch yields
                            // DodatkoweInformacje.
                            var firstDzialka = (EGB_DzialkaEwidencyjna)first;
                            var secondDzialka = (EGB_DzialkaEwidencyjna)second;
                            kvp.Value.CommonObjectType = typeof(EGB_DzialkaEwidencyjna);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.idDzialki), KontroleDzialka.KontrolaIdDzialkiItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.numerElektronicznejKW), KontroleDzialka.KontrolaEKWItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.numerKW), KontroleDzialka.KontrolaKWItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.powierzchniaEwidencyjna), KontroleDzialka.KontrolaPowierzchniEwidencyjnejItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.dataWyceny), KontroleDzialka.KontrolaDatyWycenyItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.dzialkaObjetaFormaOchronyPrzyrody), KontroleDzialka.KontrolaOchonyPrzyrodyItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.dodatkoweInformacje), KontroleDzialka.KontrolaDodatkowychInformacjiItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.idRejonuStatystycznego), KontroleDzialka.KontrolaRejonuStatystycznegoItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.informacjaODokladnReprezentacjiPola), KontroleDzialka.KontrolaODokladnosciReprezentacjiPolaItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.nrRejestruZabytkow), KontroleDzialka.KontrolaNrRejestruZabytkowItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.wartoscGruntu), KontroleDzialka.KontrolaWartosciGruntuItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.waznoscOd), KontroleDzialka.KontrolaWaznosciOdItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.waznoscDo), KontroleDzialka.KontrolaWaznoscDoItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.jrg2), KontroleDzialka.KontrolaJRGItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.lokalizacjaDzialki), KontroleDzialka.KontrolaLokalizacjiItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.klasouzytekWGranicachDzialki), KontroleDzialka.KontrolaKlasouzytkowItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.punktGranicyDzialki), KontroleDzialka.KontrolaPktGranicyItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.adresDzialki), KontroleDzialka.KontrolaAdresuItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.nrDzialki), KontroleDzialka.KontrolaNrDzialkiItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.nrDzialkiLicznik), KontroleDzialka.KontrolaLicznikaNrDzialkiItem(firstDzialka, secondDzialka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleDzialka.nrDzialkiMianownik), KontroleDzialka.KontrolaMianownikaNrDzialkiItem(firstDzialka, secondDzialka));
                        }
                        else if (first is EGB_JednostkaEwidencyjna && second is EGB_JednostkaEwidencyjna)
                        {
                            // Three results, all keyed by nameof on KontroleJednostkaEwidencyjna
                            // members. They include nazwaWlasna, whose text also appears as a
                            // literal key in the EGB_ObrebEwidencyjny branch.
                            var firstJednostka = (EGB_JednostkaEwidencyjna)first;
                            var secondJednostka = (EGB_JednostkaEwidencyjna)second;
                            kvp.Value.CommonObjectType = typeof(EGB_JednostkaEwidencyjna);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleJednostkaEwidencyjna.idJednostkiEwid), KontroleJednostkaEwidencyjna.KontrolaIdJednostkiItem(firstJednostka, secondJednostka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleJednostkaEwidencyjna.nazwaWlasna), KontroleJednostkaEwidencyjna.KontrolaNazwyItem(firstJednostka, secondJednostka));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleJednostkaEwidencyjna.punktGranicyJednostkiEwidencyjnej), KontroleJednostkaEwidencyjna.KontrolaPunktowGranicznychItem(firstJednostka, secondJednostka));
                        }
                        else if (first is EGB_Klasouzytek && second is EGB_Klasouzytek)
                        {
                            // Only two results are stored for this type, both keyed by nameof on
                            // KontroleKlasouzytek members.
                            var firstKlasouzytek = (EGB_Klasouzytek)first;
                            var secondKlasouzytek = (EGB_Klasouzytek)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Klasouzytek);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKlasouzytek.oznaczenieKlasouzytku), KontroleKlasouzytek.KontrolaOznaczeniaItem(firstKlasouzytek, secondKlasouzytek));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKlasouzytek.powierzchniaEwidencyjnaKlasouzytku), KontroleKlasouzytek.KontrolaPowierzchniItem(firstKlasouzytek, secondKlasouzytek));
                        }
                        else if (first is EGB_KonturKlasyfikacyjny && second is EGB_KonturKlasyfikacyjny)
                        {
                            // KontroleKonturKlasyfikacyjny is an alias for a class named
                            // KontrukKlasyfikacyjny. Its five nameof keys include the short ones
                            // ozu and ozk, as they stand.
                            var firstKontur = (EGB_KonturKlasyfikacyjny)first;
                            var secondKontur = (EGB_KonturKlasyfikacyjny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_KonturKlasyfikacyjny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKonturKlasyfikacyjny.idKonturu), KontroleKonturKlasyfikacyjny.KontrolaIdKonturuItem(firstKontur, secondKontur));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKonturKlasyfikacyjny.ozu), KontroleKonturKlasyfikacyjny.KontrolaOZUItem(firstKontur, secondKontur));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKonturKlasyfikacyjny.ozk), KontroleKonturKlasyfikacyjny.KontrolaOZKItem(firstKontur, secondKontur));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKonturKlasyfikacyjny.oznaczenieTypuGleby), KontroleKonturKlasyfikacyjny.KontrolaTypuGlebyItem(firstKontur, secondKontur));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleKonturKlasyfikacyjny.lokalizacjaKonturu), KontroleKonturKlasyfikacyjny.KontrolaLokalizacjiItem(firstKontur, secondKontur));
                        }
                        else if (first is EGB_KonturUzytkuGruntowego && second is EGB_KonturUzytkuGruntowego)
                        {
                            // Keys in this branch are literals, as in most branches from here on,
                            // so renaming a Kontrole member does not change the stored name.
                            var firstUzytek = (EGB_KonturUzytkuGruntowego)first;
                            var secondUzytek = (EGB_KonturUzytkuGruntowego)second;
                            kvp.Value.CommonObjectType = typeof(EGB_KonturUzytkuGruntowego);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idUzytku", KontrolaKonturUzytkuGruntowego.KontrolaIdUzytkuItem(firstUzytek, secondUzytek));
                            kvp.Value.SetValueComparasionStatus("ofu", KontrolaKonturUzytkuGruntowego.KontrolaOFUItem(firstUzytek, secondUzytek));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaUzytku", KontrolaKonturUzytkuGruntowego.KontrolaLokalizacjiItem(firstUzytek, secondUzytek));
                        }
                        else if (first is EGB_LokalSamodzielny && second is EGB_LokalSamodzielny)
                        {
                            // Seventeen results. Every key but the last is a literal. nrLokalu
                            // uses nameof, which gives the same text only as long as the
                            // KontroleLokal member keeps that name.
                            var firstLokal = (EGB_LokalSamodzielny)first;
                            var secondLokal = (EGB_LokalSamodzielny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_LokalSamodzielny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idLokalu", KontroleLokal.KontrolaIdLokaluItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("dodatkoweInformacje", KontroleLokal.KontrolaDodatkowychInformacjiItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("numerElektronicznejKW", KontroleLokal.KontrolaEKWItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("numerKW", KontroleLokal.KontrolaKWItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("powUzytkowaLokalu", KontroleLokal.KontrolaPowUzytkowejItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("dataWyceny", KontroleLokal.KontrolaDatyWycenyItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("liczbaIzb", KontroleLokal.KontrolaLiczbyIzbItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("liczbaPomieszczenPrzynaleznych", KontroleLokal.KontrolaLiczbyPomieszczenPrzynaleznychItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("nrKondygnacji", KontroleLokal.KontrolaNrKondygnacjiItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("powPomieszczenPrzynaleznychDoLokalu", KontroleLokal.KontrolaPowPomieszczenPrzynaleznychItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("wartoscLokalu", KontroleLokal.KontrolaWartosciItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("rodzajLokalu", KontroleLokal.KontrolaRodzajuItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("jrDlaLokalu", KontroleLokal.KontrolaJRLItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("budynekZWyodrebnionymLokalem", KontroleLokal.KontrolaBudynkuItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("adresLokalu", KontroleLokal.KontrolaAdresuItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus("pomieszczeniePrzynalezne2", KontroleLokal.KontrolaPomieszczenPrzynaleznychItem(firstLokal, secondLokal));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleLokal.nrLokalu), KontroleLokal.KontrolaNrLokaluItem(firstLokal, secondLokal));
                        }
                        else if (first is EGB_ObiektTrwaleZwiazanyZBudynkiem && second is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                        {
                            // Two results only, both under literal keys. Like every branch, it
                            // adds to the generic and Ogolny results already stored for the entry
                            // rather than replacing them.
                            var firstObiektTrwaly = (EGB_ObiektTrwaleZwiazanyZBudynkiem)first;
                            var secondObiektTrwaly = (EGB_ObiektTrwaleZwiazanyZBudynkiem)second;
                            kvp.Value.CommonObjectType = typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("rodzajObiektuZwiazanegoZBudynkiem", KontrolaObiektTrwaly.KontrolaRodzajuObiektuItem(firstObiektTrwaly, secondObiektTrwaly));
                            kvp.Value.SetValueComparasionStatus("budynekZElementamiTrwaleZwiazanymi", KontrolaObiektTrwaly.KontrolaBudynkuZwiazanegoItem(firstObiektTrwaly, secondObiektTrwaly));
                        }
                        else if (first is EGB_ObrebEwidencyjny && second is EGB_ObrebEwidencyjny)
                        {
                            // Obreb keys are literals. Its nazwaWlasna matches the text of the
                            // nameof key in the EGB_JednostkaEwidencyjna branch, so rows of both
                            // types share that parameter name.
                            var firstObreb = (EGB_ObrebEwidencyjny)first;
                            var secondObreb = (EGB_ObrebEwidencyjny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_ObrebEwidencyjny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idObrebu", KontroleObreb.KontrolaIdObrebuItem(firstObreb, secondObreb));
                            kvp.Value.SetValueComparasionStatus("nazwaWlasna", KontroleObreb.KontrolaNazwyItem(firstObreb, secondObreb));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaObrebu", KontroleObreb.KontrolaLokalizacjiItem(firstObreb, secondObreb));
                            kvp.Value.SetValueComparasionStatus("punktGranicyObrebu", KontroleObreb.KontrolaPunktowGranicyItem(firstObreb, secondObreb));
                            kvp.Value.SetValueComparasionStatus("nrObrebu", KontroleObreb.KontrolaNrObrebuItem(firstObreb, secondObreb));

                        }
                        else if (first is EGB_PomieszczeniePrzynalezneDoLokalu && second is EGB_PomieszczeniePrzynalezneDoLokalu)
                        {
                            // KontroleListaPomieszczenPrzynaleznych is an alias for the
                            // PomieszczeniePrzynalezne check class. Its dodatkoweInformacje
                            // literal matches the key text used for EGB_LokalSamodzielny and
                            // EGB_DzialkaEwidencyjna.
                            var firstPomieszczenie = (EGB_PomieszczeniePrzynalezneDoLokalu)first;
                            var secondPomieszczenie = (EGB_PomieszczeniePrzynalezneDoLokalu)second;
                            kvp.Value.CommonObjectType = typeof(EGB_PomieszczeniePrzynalezneDoLokalu);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("dodatkoweInformacje", KontroleListaPomieszczenPrzynaleznych.KontrolaDodatkowychInformacjiItem(firstPomieszczenie, secondPomieszczenie));
                            kvp.Value.SetValueComparasionStatus("powierzchniaPomieszczeniaPrzynaleznego", KontroleListaPomieszczenPrzynaleznych.KontrolaPowierzchniItem(firstPomieszczenie, secondPomieszczenie));
                            kvp.Value.SetValueComparasionStatus("rodzajPomieszczeniaPrzynaleznego", KontroleListaPomieszczenPrzynaleznych.KontrolaRodzajuItem(firstPomieszczenie, secondPomieszczenie));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaPomieszczeniaPrzynaleznego", KontroleListaPomieszczenPrzynaleznych.KontrolaLokalizacjiItem(firstPomieszczenie, secondPomieszczenie));
                        }
                        else if (first is EGB_Dzierzawa && second is EGB_Dzierzawa)
                        {
                            // The waznoscOd and waznoscDo literals here recur in the three Udzial
                            // branches below and match the nameof keys of EGB_DzialkaEwidencyjna,
                            // so these rows share names across types.
                            var firstDzierzawa = (EGB_Dzierzawa)first;
                            var secondDzierzawa = (EGB_Dzierzawa)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Dzierzawa);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idDzierzawy", KontroleDzierzawa.KontrolaIdDzierzawyItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("opisPrzedmiotuDzierzawy", KontroleDzierzawa.KontrolaOpisuPrzedmiotuItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("powGruntowDzierzawy", KontroleDzierzawa.KontrolaPowGruntowItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("waznoscOd", KontroleDzierzawa.KontrolaWaznoscOdItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("waznoscDo", KontroleDzierzawa.KontrolaWaznoscDoItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("budynekObjetyDzierzawa", KontroleDzierzawa.KontrolaBudynkowItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("lokalObjetyDzierzawa", KontroleDzierzawa.KontrolaLokaliItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("dzialkaObjetaDzierzawa", KontroleDzierzawa.KontrolaDzialekItem(firstDzierzawa, secondDzierzawa));
                            kvp.Value.SetValueComparasionStatus("czescDzialkiObjetaDzierzawa", KontroleDzierzawa.KontrolaCzesciDzialekItem(firstDzierzawa, secondDzierzawa));
                        }
                        else if (first is EGB_UdzialDzierzawy && second is EGB_UdzialDzierzawy)
                        {
                            // Three results, all under literal keys.
                            var firstUdzialDzierzawy = (EGB_UdzialDzierzawy)first;
                            var secondUdzialDzierzawy = (EGB_UdzialDzierzawy)second;
                            kvp.Value.CommonObjectType = typeof(EGB_UdzialDzierzawy);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("udzial", KontroleUdzialDzierzawy.KontrolaUdzialuItem(firstUdzialDzierzawy, secondUdzialDzierzawy));
                            kvp.Value.SetValueComparasionStatus("podmiotUdzialuDzierzawy", KontroleUdzialDzierzawy.KontrolaPodmiotuItem(firstUdzialDzierzawy, secondUdzialDzierzawy));
                            kvp.Value.SetValueComparasionStatus("przedmiotUdzialuDzierzawy", KontroleUdzialDzierzawy.KontrolaPrzedmiotuItem(firstUdzialDzierzawy, secondUdzialDzierzawy));
                        }
                        else if (first is EGB_OperatTechniczny && second is EGB_OperatTechniczny)
                        {
                            // All five keys come from nameof on KontroleOperatTechniczny members,
                            // so they follow renames of those members.
                            var firstOperaty = (EGB_OperatTechniczny)first;
                            var secondOperaty = (EGB_OperatTechniczny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_OperatTechniczny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleOperatTechniczny.dataSporzadzenia), KontroleOperatTechniczny.KontrolaDatySporzadzeniaItem(firstOperaty, secondOperaty));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleOperatTechniczny.nazwaTworcy), KontroleOperatTechniczny.KontrolaNazwyTworcyItem(firstOperaty, secondOperaty));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleOperatTechniczny.opisOperatu), KontroleOperatTechniczny.KontrolaOpisuItem(firstOperaty, secondOperaty));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleOperatTechniczny.dataPrzyjeciaDoPZGIK), KontroleOperatTechniczny.KontrolaDatyPrzyjeciaDoZasobuItem(firstOperaty, secondOperaty));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleOperatTechniczny.identyfikatorOperatuWgPZGIK), KontroleOperatTechniczny.KontrolaIdentyfikatoraOperatuItem(firstOperaty, secondOperaty));
                        }
                        else if (first is EGB_Zmiana && second is EGB_Zmiana)
                        {
                            // The seven keys come from nameof. startObiekt keeps the member's
                            // lower-case spelling, which differs in case from the StartObiekt key
                            // that the generic checks wrote for every pair.
                            var firstZmiana = (EGB_Zmiana)first;
                            var secondZmiana = (EGB_Zmiana)second;
                            kvp.Value.CommonObjectType=typeof(EGB_Zmiana);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.startObiekt), KontrolaZmiana.KontrolaStartuObiektuItem(firstZmiana,secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.dataAkceptacjiZmiany), KontrolaZmiana.KontrolaDatyAkceptacjiItem(firstZmiana, secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.dataPrzyjeciaZgloszeniaZmiany), KontrolaZmiana.KontrolaDatyPrzyjeciaZgloszeniaItem(firstZmiana,secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.nrZmiany), KontrolaZmiana.KontrolaNrZmianyItem(firstZmiana,secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.opisZmiany), KontrolaZmiana.KontrolaOpisuZmianyItem(firstZmiana,secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.operatTechniczny), KontrolaZmiana.KontrolaOperatowItem(firstZmiana,secondZmiana));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaZmiana.dokument1), KontrolaZmiana.KontrolaDokumentowItem(firstZmiana,secondZmiana));
                        }
                        else if (first is EGB_JednostkaRejestrowaBudynkow && second is EGB_JednostkaRejestrowaBudynkow)
                        {
                            // JednostkaRejestrowaBudynkow and its two sibling classes below are
                            // named without qualification through the using static import of
                            // JednostkaRejestrowa, which makes its nested types accessible. All
                            // three branches use the idJednostkiRejestrowej literal key.
                            var firstJednostkaRejestrowaBudynkow = (EGB_JednostkaRejestrowaBudynkow)first;
                            var secondJednostkaRejestrowaBudynkow = (EGB_JednostkaRejestrowaBudynkow)second;
                            kvp.Value.CommonObjectType = typeof(EGB_JednostkaRejestrowaBudynkow);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idJednostkiRejestrowej", JednostkaRejestrowaBudynkow.KontrolaIdJednostkiItem(firstJednostkaRejestrowaBudynkow, secondJednostkaRejestrowaBudynkow));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaJrb", JednostkaRejestrowaBudynkow.KontrolaLokalizacjiItem(firstJednostkaRejestrowaBudynkow, secondJednostkaRejestrowaBudynkow));
                            kvp.Value.SetValueComparasionStatus("jrgZwiazanaZJrb", JednostkaRejestrowaBudynkow.KontrolaJRGItem(firstJednostkaRejestrowaBudynkow, secondJednostkaRejestrowaBudynkow));
                        }
                        else if (first is EGB_JednostkaRejestrowaGruntow && second is EGB_JednostkaRejestrowaGruntow)
                        {
                            // Three literal keys, with idJednostkiRejestrowej spelled as in the
                            // other two JednostkaRejestrowa branches.
                            var firstJednostkaRejestrowaGruntow = (EGB_JednostkaRejestrowaGruntow)first;
                            var secondJednostkaRejestrowaGruntow = (EGB_JednostkaRejestrowaGruntow)second;
                            kvp.Value.CommonObjectType = typeof(EGB_JednostkaRejestrowaGruntow);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idJednostkiRejestrowej", JednostkaRejestrowaGruntow.KontrolaIdJednostkiItem(firstJednostkaRejestrowaGruntow, secondJednostkaRejestrowaGruntow));
                            kvp.Value.SetValueComparasionStatus("wyroznienieGospodarstwRolnychLesnych", JednostkaRejestrowaGruntow.KontrolaWyroznieniaGospodarstwItem(firstJednostkaRejestrowaGruntow, secondJednostkaRejestrowaGruntow));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaJrg", JednostkaRejestrowaGruntow.KontrolaLokalizacjiItem(firstJednostkaRejestrowaGruntow, secondJednostkaRejestrowaGruntow));
                        }
                        else if (first is EGB_JednostkaRejestrowaLokali && second is EGB_JednostkaRejestrowaLokali)
                        {
                            // Six literal keys. licznikUdzialuWNieruchomosciWspolnej and
                            // mianownikUdzialuWNieruchomosciWspolnej are stored as separate
                            // results, each under its own key.
                            var firstJednostkaRejestrowaLokali = (EGB_JednostkaRejestrowaLokali)first;
                            var secondJednostkaRejestrowaLokali = (EGB_JednostkaRejestrowaLokali)second;
                            kvp.Value.CommonObjectType = typeof(EGB_JednostkaRejestrowaLokali);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("idJednostkiRejestrowej", JednostkaRejestrowaLokali.KontrolaIdJednostkiItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                            kvp.Value.SetValueComparasionStatus("licznikUdzialuWNieruchomosciWspolnej", JednostkaRejestrowaLokali.KontrolaLicznikaUdzialuItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                            kvp.Value.SetValueComparasionStatus("mianownikUdzialuWNieruchomosciWspolnej", JednostkaRejestrowaLokali.KontrolaMianownikaUdzialuItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                            kvp.Value.SetValueComparasionStatus("lokalizacjaJrl", JednostkaRejestrowaLokali.KontrolaLokalizacjiItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                            kvp.Value.SetValueComparasionStatus("jrgZwiazanaZJrl", JednostkaRejestrowaLokali.KontrolaListyJRGItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                            kvp.Value.SetValueComparasionStatus("nieruchomoscWspolnaDlaLokalu", JednostkaRejestrowaLokali.KontrolaBudynkowItem(firstJednostkaRejestrowaLokali, secondJednostkaRejestrowaLokali));
                        }
                        else if (first is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST && second is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
                        {
                            // This branch and the next two store
                            // licznikUlamkaOkreslajacegoWartoscUdzialu,
                            // mianownikUlamkaOkreslajacegoWartoscUdzialu, podgrupaRej, waznoscOd
                            // and waznoscDo under the same literal keys, so those rows share
                            // parameter names across the three Udzial types. Every key in this
                            // branch is a literal.
                            var firstGospodarowania = (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)first;
                            var secondGospodarowania = (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)second;
                            kvp.Value.CommonObjectType = typeof(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("licznikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialGospodarowania.KontrolaLicznikaItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("mianownikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialGospodarowania.KontrolaMianownikaItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("podgrupaRej", KontroleUdzialGospodarowania.KontrolaPodgrupyItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("rodzajUprawnien", KontroleUdzialGospodarowania.KontrolaRodzajuUprawnienItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("waznoscOd", KontroleUdzialGospodarowania.KontrolaWaznoscOdItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("waznoscDo", KontroleUdzialGospodarowania.KontrolaWaznoscDoItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("podmiotUdzialuGZ", KontroleUdzialGospodarowania.KontrolaPodmiotuItem(firstGospodarowania,secondGospodarowania));
                            kvp.Value.SetValueComparasionStatus("przedmiotUdzialuGZ1", KontroleUdzialGospodarowania.KontrolaPrzedmiotuItem(firstGospodarowania, secondGospodarowania));

                        }
                        else if (first is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST && second is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
                        {
                            // Mostly literal keys; only rodzajWladania comes from nameof on
                            // KontroleUdzialWladania.
                            var firstWladania = (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)first;
                            var secondWladania = (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)second;
                            kvp.Value.CommonObjectType = typeof(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("licznikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialWladania.KontrolaLicznikaItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("mianownikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialWladania.KontrolaMianownikaItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("podgrupaRej", KontroleUdzialWladania.KontrolaPodgrupyItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleUdzialWladania.rodzajWladania), KontroleUdzialWladania.KontrolaRodzajuWladaniaItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("waznoscOd", KontroleUdzialWladania.KontrolaWaznoscOdItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("waznoscDo", KontroleUdzialWladania.KontrolaWaznoscDoItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("podmiotUdzialuWeWladaniu", KontroleUdzialWladania.KontrolaPodmiotuItem(firstWladania,secondWladania));
                            kvp.Value.SetValueComparasionStatus("przedmiotUdzialuWladania", KontroleUdzialWladania.KontrolaPrzedmiotuItem(firstWladania, secondWladania));
                        }
                        else if (first is EGB_UdzialWlasnosci && second is EGB_UdzialWlasnosci)
                        {
                            // Thirteen results, the most of the three Udzial branches.
                            // grupaRejestrowa, rodzajPrawa, podmiotUdzialuWlasnosci and
                            // udzialGospNierSPLubJST come from nameof, and the rest are literals.
                            var firstUdzialWlasnosci = (EGB_UdzialWlasnosci)first;
                            var secondUdzialWlasnosci = (EGB_UdzialWlasnosci)second;
                            kvp.Value.CommonObjectType = typeof(EGB_UdzialWlasnosci);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("licznikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialWlasnosci.KontrolaLicznikaItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("mianownikUlamkaOkreslajacegoWartoscUdzialu", KontroleUdzialWlasnosci.KontrolaMianownikaItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleUdzialWlasnosci.grupaRejestrowa), KontroleUdzialWlasnosci.KontrolaGrupyRejestrowejItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("podgrupaRej", KontroleUdzialWlasnosci.KontrolaPodgrupyRejestrowejItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleUdzialWlasnosci.rodzajPrawa), KontroleUdzialWlasnosci.KontrolaRodzajuPrawaItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("waznoscOd", KontroleUdzialWlasnosci.KontrolaWaznoscOdItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("waznoscDo", KontroleUdzialWlasnosci.KontrolaWaznoscDoItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleUdzialWlasnosci.podmiotUdzialuWlasnosci), KontroleUdzialWlasnosci.KontrolaPodmiotuItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("przedmiotUdzialuWlasnosci", KontroleUdzialWlasnosci.KontrolaPrzedmiotuItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("udzialWNieruchomosciWspolnej", KontroleUdzialWlasnosci.KontrolaUdzialuWNieruchomosciWspolnejItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("udzialZwiazany", KontroleUdzialWlasnosci.KontrolaUdzialuZwiazanegoItem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleUdzialWlasnosci.udzialGospNierSPLubJST), KontroleUdzialWlasnosci.KontrolaUdzialuGospodarowaniaNieruchomosciaSPLubJSTitem(firstUdzialWlasnosci, secondUdzialWlasnosci));
                            kvp.Value.SetValueComparasionStatus("udzialWeWladaniuGruntem", KontroleUdzialWlasnosci.KontrolaUdzialuWEWladaniuGruntemItem(firstUdzialWlasnosci, secondUdzialWlasnosci));


                        }
                        else if (first is EGB_PunktGraniczny && second is EGB_PunktGraniczny)
                        {
                            // All eight keys come from nameof on KontroleEgbPunktGraniczny
                            // members, so they stay in step with renames of those members.
                            var firstPunkt = (EGB_PunktGraniczny)first;
                            var secondPunkt = (EGB_PunktGraniczny)second;
                            kvp.Value.CommonObjectType = typeof(EGB_PunktGraniczny);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.dodatkoweInformacje), KontroleEgbPunktGraniczny.KontrolaDodatkowychInformacjiItem(firstPunkt,secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.idPunktu), KontroleEgbPunktGraniczny.KontrolaIdPunktuItem(firstPunkt,secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.bladPolozeniaWzgledemOsnowy), KontroleEgbPunktGraniczny.KontrolaBPPItem(firstPunkt, secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.czyPunktNalezyDoSpornejGranicy), KontroleEgbPunktGraniczny.KontrolaSpornejGranicyItem(firstPunkt,secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.kodRzeduGranicy), KontroleEgbPunktGraniczny.KontrolaRzeduGranicyItem(firstPunkt, secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.kodStabilizacji), KontroleEgbPunktGraniczny.KontrolaStabilizacjiItem(firstPunkt,secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.oznWMaterialeZrodlowym), KontroleEgbPunktGraniczny.KontrolaOznaczeniaWMaterialeZrodlowymItem(firstPunkt,secondPunkt));
                            kvp.Value.SetValueComparasionStatus(nameof(KontroleEgbPunktGraniczny.zrodloDanychZRD), KontroleEgbPunktGraniczny.KontrolaZRDItem(firstPunkt,secondPunkt));
                        }
                        else if (first is EGB_Instytucja && second is EGB_Instytucja)
                        {
                            // Nine literal keys. status here is the same text that the
                            // EGB_Malzenstwo, EGB_OsobaFizyczna and EGB_PodmiotGrupowy branches
                            // use.
                            var firstInstytucja = (EGB_Instytucja)first;
                            var secondInstytucja = (EGB_Instytucja)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Instytucja);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("nazwaPelna", KontrolaInstytucja.KontrolaNazwyPelnejItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("nazwaRejestruOsobPrawnych", KontrolaInstytucja.KontrolaNazwyRejestruItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("nazwaSkrocona", KontrolaInstytucja.KontrolaNazwySkroconejItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("nip", KontrolaInstytucja.KontrolaNIPItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("nrRejestruOsobPrawnych", KontrolaInstytucja.KontrolaNrRejestruOsobPrawnychItem(firstInstytucja, secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("regon", KontrolaInstytucja.KontrolaREGONItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("status", KontrolaInstytucja.KontrolaStatusuItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("adresInstytucji", KontrolaInstytucja.KontrolaAdresuItem(firstInstytucja,secondInstytucja));
                            kvp.Value.SetValueComparasionStatus("adresDoKoresInstytucji", KontrolaInstytucja.KontrolaAdresuDoKorespondencjiItem(firstInstytucja,secondInstytucja));
                        }
                        else if (first is EGB_Malzenstwo && second is EGB_Malzenstwo)
                        {
                            // Three literal keys; osobaFizyczna2 and osobaFizyczna3 are stored as
                            // separate results.
                            var firstMalzenstwo = (EGB_Malzenstwo)first;
                            var secondMalzenstwo = (EGB_Malzenstwo)second;
                            kvp.Value.CommonObjectType = typeof(EGB_Malzenstwo);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("status", KontrolaMalzenstwo.KontrolaStatusuItem(firstMalzenstwo,secondMalzenstwo));
                            kvp.Value.SetValueComparasionStatus("osobaFizyczna2", KontrolaMalzenstwo.KontrolaOsobyFizycznej2Item(firstMalzenstwo,secondMalzenstwo));
                            kvp.Value.SetValueComparasionStatus("osobaFizyczna3", KontrolaMalzenstwo.KontrolaOsobyFizycznej3Item(firstMalzenstwo,secondMalzenstwo));
                        }
                        else if (first is EGB_OsobaFizyczna && second is EGB_OsobaFizyczna)
                        {
                            // Thirteen results. All keys are literals except
                            // oznDokumentuStwierdzajacegoTozsamosc, which comes from nameof.
                            var firstOsoba = (EGB_OsobaFizyczna)first;
                            var secondOsoba = (EGB_OsobaFizyczna)second;
                            kvp.Value.CommonObjectType = typeof(EGB_OsobaFizyczna);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("informacjaOSmierci", KontrolaOsobaFizyczna.KontrolaInformacjiOSmierciItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("pierwszeImie", KontrolaOsobaFizyczna.KontrolaPierwszegoImieniaItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("drugieImie", KontrolaOsobaFizyczna.KontrolaDrugiegoImieniaItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("imieMatki", KontrolaOsobaFizyczna.KontrolaImieniaMatkiItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("imieOjca", KontrolaOsobaFizyczna.KontrolaImieniaOjcaItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("pierwszyCzlonNazwiska", KontrolaOsobaFizyczna.KontrolaPierwszegoCzlonuNazwiskaItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("drugiCzlonNazwiska", KontrolaOsobaFizyczna.KontrolaDrugiegoCzlonuNazwiskaItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("pesel", KontrolaOsobaFizyczna.KontrolaPESELItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus(nameof(KontrolaOsobaFizyczna.oznDokumentuStwierdzajacegoTozsamosc), KontrolaOsobaFizyczna.KontrolaDokumentuTozsamosciItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("plec", KontrolaOsobaFizyczna.KontrolaPlciItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("status", KontrolaOsobaFizyczna.KontrolaStatusuItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("adresOsobyFizycznej", KontrolaOsobaFizyczna.KontrolaAdresuItem(firstOsoba,secondOsoba));
                            kvp.Value.SetValueComparasionStatus("adresDoKoresOsobyFiz", KontrolaOsobaFizyczna.KontrolaAdresuDoKorespondencjiItem(firstOsoba,secondOsoba));
                        }
                        else if (first is EGB_PodmiotGrupowy && second is EGB_PodmiotGrupowy)
                        {
                            // Ten literal keys, among them instytucja, osobaFizyczna4 and
                            // malzenstwo3, as spelled.
                            var firstGrupowy = (EGB_PodmiotGrupowy)first;
                            var secondGrupowy = (EGB_PodmiotGrupowy)second;
                            kvp.Value.CommonObjectType = typeof(EGB_PodmiotGrupowy);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("nazwaPelna", KontrolaPodmiotGrupowy.KontrolaNazwyPelnejItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("nazwaSkrocona", KontrolaPodmiotGrupowy.KontrolaNazwySkroconejItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("nip", KontrolaPodmiotGrupowy.KontrolaNIPItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("regon", KontrolaPodmiotGrupowy.KontrolaREGONItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("status", KontrolaPodmiotGrupowy.KontrolaStatusuItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("instytucja", KontrolaPodmiotGrupowy.KontrolaInstytucjiItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("osobaFizyczna4", KontrolaPodmiotGrupowy.KontrolaOsobFizycznejItem(firstGrupowy, secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("malzenstwo3", KontrolaPodmiotGrupowy.KontrolaMalzenstwItem(firstGrupowy, secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("adresPodmiotuGrupowego", KontrolaPodmiotGrupowy.KontrolaAdresuItem(firstGrupowy,secondGrupowy));
                            kvp.Value.SetValueComparasionStatus("adresDoKoresGrupy", KontrolaPodmiotGrupowy.KontrolaAdresuDoKorespondencjiItem(firstGrupowy, secondGrupowy));
                        }
                        else if (first is EGB_ZarzadSpolkiWspolnotyGruntowej && second is EGB_ZarzadSpolkiWspolnotyGruntowej)
                        {
                            // Five literal keys; osobaFizyczna1 is spelled as written.
                            var firstZarzadWspolnot = (EGB_ZarzadSpolkiWspolnotyGruntowej)first;
                            var secondZarzadWspolnot = (EGB_ZarzadSpolkiWspolnotyGruntowej)second;
                            kvp.Value.CommonObjectType = typeof(EGB_ZarzadSpolkiWspolnotyGruntowej);
                            kvp.Value.EqualType = true;
                            kvp.Value.SetValueComparasionStatus("nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa", KontrolaZarzadSpolkiWspolnotyGruntowej.KontrolaNazwySpolkiItem(firstZarzadWspolnot,secondZarzadWspolnot));
                            kvp.Value.SetValueComparasionStatus("adresZarzWspolGr", KontrolaZarzadSpolkiWspolnotyGruntowej.KontrolaAdresuItem(firstZarzadWspolnot,secondZarzadWspolnot));
                            kvp.Value.SetValueComparasionStatus("adresDoKoresZarzWspolGr", KontrolaZarzadSpolkiWspolnotyGruntowej.KontrolaAdresuDoKorespondencjiItem(firstZarzadWspolnot, secondZarzadWspolnot));
                            kvp.Value.SetValueComparasionStatus("wspolnotaGruntowa", KontrolaZarzadSpolkiWspolnotyGruntowej.KontrolaWspolnotyGruntowejItem(firstZarzadWspolnot,secondZarzadWspolnot));
                            kvp.Value.SetValueComparasionStatus("osobaFizyczna1", KontrolaZarzadSpolkiWspolnotyGruntowej.KontrolaOsobItem(firstZarzadWspolnot,secondZarzadWspolnot));
                        }
                        else
                        {
                            // An EGB pair that matches no concrete branch ends here, either
                            // because its types differ or because its type is not listed. It gets
                            // EqualType false but keeps the generic, Ogolny and base-type results
                            // already stored.
                            kvp.Value.EqualType = false;
                        }
                    }
                    #endregion
                    #region GESUT
                    else if (first is GES_ReferencyjnyObiektPrzestrzenny && second is GES_ReferencyjnyObiektPrzestrzenny)
                    {
                    }
                    #endregion
                    #region BDOT500
                    else if (first is BDZ_ReferencyjnyObiektPrzestrzenny && second is BDZ_ReferencyjnyObiektPrzestrzenny)
                    {

                    }
                    #endregion
                    #region ModelPodstawowy
                    else if (first is BT_Dokument && second is BT_Dokument)
                    {
                        // BT_Dokument is tested only after the EGB, GES and BDZ pair tests fail,
                        // so this branch is reached only when none of those family tests held for
                        // both objects.
                        var firstdokument = (BT_Dokument)first;
                        var seconddokument = (BT_Dokument)second;
                        // EqualType and CommonObjectType are set before the eleven checks, the
                        // reverse of the order used in the EGB branches. The order has no effect,
                        // since neither value is read in this method.
                        kvp.Value.EqualType = true;
                        kvp.Value.CommonObjectType = typeof(BT_Dokument);
                        // Keys come from nameof on KontroleBTDokument members and so start
                        // upper-case, such as DataDokumentu.
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.DataDokumentu), KontroleBTDokument.KontrolaDatyDokumentuItem(firstdokument,seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.OpisDokumentu), KontroleBTDokument.KontrolaOpisuDokumentuItem(firstdokument,seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.OznKancelaryjneDokumentu), KontroleBTDokument.KontrolaOznaczeniaDokumentuItem(firstdokument, seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.SygnaturaDokumentu), KontroleBTDokument.KontrolaSygnaturyDokumentuItem(firstdokument,seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Tytul), KontroleBTDokument.KontrolaTytuluDokumentuItem(firstdokument,seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Tworca), KontroleBTDokument.KontrolaTworcyDokumentuItem(firstdokument,seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Wydawca), KontroleBTDokument.KontrolaWydawcyItem(firstdokument, seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Rodzaj), KontroleBTDokument.KontrolaRodzajuItem(firstdokument, seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.RodzajDokumentu), KontroleBTDokument.KontrolaRodzajuDokumentuItem(firstdokument, seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Status), KontroleBTDokument.KontrolaStatusuItem(firstdokument, seconddokument));
                        kvp.Value.SetValueComparasionStatus(nameof(KontroleBTDokument.Zalacznik), KontroleBTDokument.KontrolaZalacznikowItem(firstdokument, seconddokument));
                    }
                    #endregion
                    else
                    {
                        // Pairs in none of the tested families get EqualType false. This branch
                        // assigns no CommonObjectType, so they keep whatever value the entry
                        // already had.
                        kvp.Value.EqualType = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the version on one side of an entry that is judged most recent, and records its
        /// Id on the entry through SetMostRecentItem. isFromSecond picks both the manager to look
        /// ids up in and the id list to scan. Both must come from the same side, because each id is
        /// resolved through that manager's FeatureCollection.
        /// </summary>
        private IObiektWersjonowany GetMostCurrentObject(KeyValuePair<string, ComparasionItem> kvp, bool isFromSecond, bool actualOnly, bool force = false)
        {
            // Stays null until the first qualifying version, which is taken without comparison.
            // Later versions replace it only when one of the rules below says they are more
            // recent.
            IObiektWersjonowany mostCurrent = null;
            Manager managerToSearch = isFromSecond ? secondGMLManager : firstGMLManager;
            // With force false, a recorded id short-circuits the scan. The recorded version is
            // returned even if it is Archiwalny and actualOnly is true, because the filter below
            // is skipped.
            if (!force)
            {
                if (!isFromSecond && !string.IsNullOrEmpty(kvp.Value.FirstSetMostRecentItemId))
                {
                    return (IObiektWersjonowany)managerToSearch.FeatureCollection[kvp.Value.FirstSetMostRecentItemId];

                }
                if (isFromSecond && !string.IsNullOrEmpty(kvp.Value.SecondSetMostRecentItemId))
                {
                    return (IObiektWersjonowany)managerToSearch.FeatureCollection[kvp.Value.SecondSetMostRecentItemId];
                }
            }
            // Scans the ids in the order the side's list holds them, which is the order
            // AnalyzeManager met the features. That order decides ties, because an equally recent
            // later version never replaces an earlier one.
            foreach (var item in isFromSecond ? kvp.Value.SecondSetItem : kvp.Value.FirstSetItem)
            {
                // The as cast yields null for a feature that is not IObiektWersjonowany, and such
                // features are skipped.
                IObiektWersjonowany currObjectToCheck = (FeatureMember)managerToSearch.FeatureCollection[item] as IObiektWersjonowany;
                if (currObjectToCheck != null)
                {
                    // With actualOnly true, a version with Archiwalny set is never chosen. After a
                    // regroup by DeepCompare such versions are already absent, because
                    // Compare(true) left them out.
                    if (!actualOnly || !currObjectToCheck.Archiwalny)
                    {
                        if (mostCurrent != null)
                        {
                            bool isMoreRecent = false;
                            if (mostCurrent.StartObiekt == null && currObjectToCheck.StartObiekt != null)
                            {
                                // The rules are tried in order, and the first that holds marks the
                                // candidate as more recent; if none holds, the current choice
                                // stays. First rule: a candidate with StartObiekt beats a current
                                // choice that has none, whatever their CyklZycia.
                                isMoreRecent = true;
                            }
                            else if (mostCurrent.CyklZycia == null && currObjectToCheck.CyklZycia != null && mostCurrent.StartObiekt != null && currObjectToCheck.CyklZycia.KoniecWersjiObiektu != null && mostCurrent.StartObiekt <= currObjectToCheck.CyklZycia.PoczatekWersjiObiektu)
                            {
                                // Second rule: the current choice has StartObiekt but no
                                // CyklZycia, the candidate has a CyklZycia whose
                                // KoniecWersjiObiektu is set, and the current StartObiekt is not
                                // later than the candidate's PoczatekWersjiObiektu. Example:
                                // current StartObiekt T1 and a candidate version starting at T1
                                // with an end set give T1 <= T1, so the candidate wins. A
                                // candidate with no KoniecWersjiObiektu never wins by this rule.
                                isMoreRecent = true;
                            }
                            else if (mostCurrent.CyklZycia != null && currObjectToCheck.CyklZycia != null && mostCurrent.CyklZycia.PoczatekWersjiObiektu != null && currObjectToCheck.CyklZycia.PoczatekWersjiObiektu != null && mostCurrent.CyklZycia.PoczatekWersjiObiektu < currObjectToCheck.CyklZycia.PoczatekWersjiObiektu)
                            {
                                // Third rule: when both have CyklZycia with PoczatekWersjiObiektu
                                // set, the strictly later start wins. Example: a current version
                                // starting at T1 and a candidate starting at T2, with T1 < T2,
                                // give the candidate; equal starts keep the current one.
                                isMoreRecent = true;
                            }
                            else if (mostCurrent.CyklZycia == null && currObjectToCheck.CyklZycia == null && mostCurrent.StartObiekt != null && currObjectToCheck.StartObiekt != null && currObjectToCheck.StartObiekt > mostCurrent.StartObiekt)
                            {
                                // Fourth rule: when neither has CyklZycia but both have
                                // StartObiekt, the strictly later StartObiekt wins. A current
                                // choice with CyklZycia is never displaced by a candidate without
                                // one, unless the first rule applies.
                                isMoreRecent = true;
                            }
                            if (!isMoreRecent)
                            {
                                // continue skips the assignment below, leaving the earlier choice
                                // in place.
                                continue;
                            }
                        }
                        mostCurrent = currObjectToCheck;
                    }
                }
            }
            // Records the chosen Id on the side given by isFromSecond. GetOnlyDifferences later
            // tests these recorded ids to keep only entries resolved on both sides, and a later
            // call with force false returns this version directly.
            kvp.Value.SetMostRecentItem(((FeatureMember)mostCurrent).Id, isFromSecond);
            return mostCurrent;
        }

        /// <summary>
        /// Groups the versioned features of both managers by IdIIPObiektu into comparasionResult.
        /// It returns only the features that could not be grouped: one ComparasionItem per feature
        /// whose IdIIP, PrzestrzenNazw or LokalnyId is null. An empty returned list means every
        /// considered feature was grouped, not that nothing was found. With actualOnly false,
        /// Archiwalny features are grouped too.
        /// </summary>
        public List<ComparasionItem> Compare(bool actualOnly = true)
        {
            // This guard throws only when both managers are null; with just one null, the Baza
            // read below is what fails.
            if (firstGMLManager == null && secondGMLManager == null)
            {
                throw new NullReferenceException("Managery nie moga byc null!");
            }
            // Bitwise AND of the two Baza values: the comparison goes on only if they share at
            // least one set bit. Example: values 1 and 2 give 0 and the method returns null, while
            // 3 and 2 give 2 and grouping proceeds. On this early return, comparasionResult keeps
            // its previous contents and analyzed is not set.
            if ((firstGMLManager.Baza & secondGMLManager.Baza) == 0)
            {
                //Bazy danych niezgodne
                return null;
            }
            // The first file is always scanned before the second. For an identifier present in
            // both files, the ComparasionItem is therefore created by the first scan and the
            // second scan only adds to it. An earlier grouping is dropped first, so a second call
            // does not append the same feature ids again.
            comparasionResult.Clear();
            List<ComparasionItem> toret = AnalyzeManager(false, actualOnly);
            // Both passes append their ungroupable features to one list, the first file's before
            // the second's.
            toret.AddRange(AnalyzeManager(true, actualOnly));
            // This flag lets DeepCompare skip regrouping when force is false.
            analyzed = true;
            return toret;
        }
        /// <summary>
        /// Makes one pass over a manager's features. A feature with a full IIP identifier is
        /// appended, by feature Id, to the entry for its IdIIPObiektu on the side given by
        /// isFromSecond. A feature missing any identifier part gets a standalone item that goes
        /// only into the returned list. Features that are not versioned are ignored.
        /// </summary>
        private List<ComparasionItem> AnalyzeManager(bool isFromSecond, bool actualOnly = true)
        {
            List<ComparasionItem> toRet = new List<ComparasionItem>();
            // GetFeatures().Values is enumerated in the manager's order. That order fixes the
            // order of ids in each entry's lists, and so the tie-break in GetMostCurrentObject.
            foreach (FeatureMember feat in (isFromSecond ? secondGMLManager : firstGMLManager).GetFeatures().Values)
            {
                // Features that do not implement IObiektWersjonowany have no IdIIP or Archiwalny
                // to test. They are left out of both the dictionary and the returned list.
                IObiektWersjonowany wer = feat as IObiektWersjonowany;
                if (wer != null)
                {
                    if (!actualOnly || !wer.Archiwalny)
                    {
                        // All three parts are checked before IdIIPObiektu is read, so a feature
                        // lacking any of them never produces a key. Its standalone item is never
                        // matched with a feature from the other file.
                        if (wer.IdIIP == null || wer.IdIIP.PrzestrzenNazw == null || wer.IdIIP.LokalnyId == null)
                        {
                            ComparasionItem newComp = new ComparasionItem();
                            newComp.AddItem(feat.Id, isFromSecond);
                            toRet.Add(newComp);
                            continue;
                        }
                        // The key is IdIIPObiektu, not the feature Id, so all versions of one
                        // object collect in one entry. Example: two versions in the first file and
                        // one in the second give an entry with two first-set ids and one
                        // second-set id.
                        string currId = wer.IdIIP.IdIIPObiektu;
                        // The first feature seen for an identifier creates its entry. Because the
                        // first file is scanned first, an identifier found only in the second file
                        // gets an entry created by the second pass, with nothing added to its
                        // first side.
                        if (!comparasionResult.ContainsKey(currId))
                        {
                            ComparasionItem newComp = new ComparasionItem();
                            newComp.AddItem(feat.Id, isFromSecond);
                            comparasionResult.Add(currId, newComp);

                        }
                        else
                        {
                            // Later versions of the same identifier, from either file, are
                            // appended to the existing entry rather than replacing it.
                            comparasionResult[currId].AddItem(feat.Id, isFromSecond);
                        }
                    }
                }
            }
            // Only the ungrouped items are returned; the grouped ones are read through
            // comparasionResult or ComparasionResult.
            return toRet;
        }
        /// <summary>
        /// Writes one line per CSV row produced by the entries, with an optional header first. With
        /// onlyDifferences true, the rows come from GetOnlyDifferences with onlyCommonItems left
        /// true, so entries present in only one file are not written. onlyAttributesWithDifferences
        /// has no effect unless onlyDifferences is true.
        /// </summary>
        public void SaveToCSV(string path, bool addHeader = false, bool onlyDifferences = false, bool onlyAttributesWithDifferences = false)
        {
            List<string> lines = new List<string>();
            // The unfiltered path writes the live entries as they stand, including those present
            // in one file only and those DeepCompare never reached.
            Dictionary<string, ComparasionItem> targetData = comparasionResult;
            if (onlyDifferences)
            {
                targetData = GetOnlyDifferences(onlyAttributesWithDifferences);

            }
            if (addHeader)
            {
                // The header has ten semicolon-separated columns. GetCSVLines fills the first,
                // WspolneID, with the entry key, and the remaining columns must line up with what
                // ToCSVLines returns.
                lines.Add("WspolneID;IdObiektuPierwszego;IdObiektuDrugiego;TypObiektow;NazwaParametru;WartoscPierwsza;NillreasonPierwszy;WartoscDruga;NillreasonDrugi;CzyZgodne");
            }
            lines.AddRange(GetCSVLines(targetData));
            // File.WriteAllLines creates the file or overwrites an existing one, and ends every
            // line, the last included, with a newline.
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Prefixes each line from an entry's ToCSVLines with the entry key and a semicolon, so
        /// every row of one entry starts with the same identifier. A null argument falls back to
        /// the full result.
        /// </summary>
        private List<string> GetCSVLines(Dictionary<string, ComparasionItem> data = null)
        {
            if (data == null)
            {
                data = ComparasionResult;
            }
            List<string> toRet = new List<string>();
            foreach (var item in data)
            {
                // An entry whose ToCSVLines yields nothing contributes no row, so it is absent
                // from the file rather than shown as an empty row.
                foreach (string value in item.Value.ToCSVLines("\t"))
                {
                    string currID = item.Key ?? "";

                    toRet.Add(currID + ";" + value);
                }

            }
            return toRet;
        }

        /// <summary>
        /// Serialises the result to indented JSON with JsonConvert, either as the bare dictionary
        /// keyed by identifier or wrapped in a ComparasionResultMetadataContainer built with both
        /// FileName values, AnalysisDate and AnalyzerVersion.
        /// </summary>
        public void SaveToJSON(string path, bool addMetadata = false, bool onlyDifferences = false, bool onlyAttributesWithDifferences = false)
        {
            if (addMetadata)
            {
                ComparasionResultMetadataContainer metaData;
                if (onlyDifferences)
                {
                    // The filtered version also uses onlyCommonItems true, and attribute trimming
                    // works on copies in the same way as GetOnlyDifferences.
                    metaData = GetOnlyDifferencesWithMetadata(onlyAttributesWithDifferences);
                }
                else
                {
                    metaData = GetResultWithMetadata();
                }
                // The JSON text is passed as the only element of an array, so the file holds the
                // serialised text followed by one newline. An existing file is overwritten.
                File.WriteAllLines(path, new[] { JsonConvert.SerializeObject(metaData, Formatting.Indented) });
            }
            else
            {
                Dictionary<string, ComparasionItem> data;
                if (onlyDifferences)
                {
                    // Without metadata, the filter is the same GetOnlyDifferences call, again with
                    // onlyCommonItems true, so both JSON forms hold the same entries for the same
                    // flags.
                    data = GetOnlyDifferences(onlyAttributesWithDifferences);
                }
                else
                {
                    data = ComparasionResult;
                }
                File.WriteAllLines(path, new[] { JsonConvert.SerializeObject(data, Formatting.Indented) });
            }

        }
        #endregion

    }
}
