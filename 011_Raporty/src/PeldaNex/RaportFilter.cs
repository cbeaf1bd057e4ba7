/*
 * Holds the on/off switches for a report. They cover which object types get output, which of them
 * also get map output, which error-weight categories are included, and which other error kinds are
 * included. The Get methods export these switches as string-to-bool dictionaries.
 * UpdateGenerationFilter writes changes back under the same keys, and DoGenerate answers later
 * queries. Map switches share the key space with object switches by carrying a "Mapa: " prefix, so
 * one string key can address any switch. The Set, Flip and UstawPodZsin methods apply bulk presets
 * by mutating the same shared entries.
 */
using SytaVio;
using System;
using System.Collections.Generic;

namespace PeldaNex
{
    public class RaportFilter
    {
        /// <summary>
        /// Per-object-type switches keyed by type name. Only five entries are mapable: EGB_Budynek,
        /// EGB_DzialkaEwidencyjna, EGB_KonturKlasyfikacyjny, EGB_KonturUzytkuGruntowego and
        /// EGB_PunktGraniczny. Every other entry can never report map output as on.
        /// </summary>
        private Dictionary<string, RaportFilterItem> filterDict = new Dictionary<string, RaportFilterItem>()
        {
            { "BT_Dokument", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_Adres", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_ArkuszEwidencyjny", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_BlokBudynku", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_Budynek", new RaportFilterItem(mapable: true,generateObject : true, generateMap: true) },
            { "EGB_DzialkaEwidencyjna", new RaportFilterItem(mapable: true,generateObject : true, generateMap: true) },
            { "EGB_Dzierzawa", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_Instytucja", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_JednostkaEwidencyjna", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_JednostkaRejestrowaBudynkow", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_JednostkaRejestrowaGruntow", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_JednostkaRejestrowaLokali", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_Klasouzytek", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_KonturKlasyfikacyjny", new RaportFilterItem(mapable: true, generateObject: true, generateMap : true) },
            { "EGB_KonturUzytkuGruntowego", new RaportFilterItem(mapable: true,generateObject : true, generateMap: true) },
            { "EGB_LokalSamodzielny", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_Malzenstwo", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_ObiektTrwaleZwiazanyZBudynkiem", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_ObrebEwidencyjny", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_OperatTechniczny", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_OsobaFizyczna", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_PodmiotGrupowy", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_PomieszczeniePrzynalezneDoLokalu", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_PunktGraniczny", new RaportFilterItem(mapable: true, generateObject: true, generateMap : true) },
            { "EGB_UdzialDzierzawy", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_UdzialWlasnosci", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) },
            { "EGB_ZarzadSpolkiWspolnotyGruntowej", new RaportFilterItem(mapable: false, generateObject: true, generateMap : true) },
            { "EGB_Zmiana", new RaportFilterItem(mapable: false,generateObject : true, generateMap: true) }
        };

        /// <summary>
        /// Error kinds outside the weight categories; they start enabled. UstawPodZsin switches
        /// "Schemat XSD" off.
        /// </summary>
        private Dictionary<string, bool> otherErrorsDic = new Dictionary<string, bool>()
        {
            {"Schemat XSD",true }
        };

        /// <summary>
        /// Filled in the constructor with one entry per WagaBledu name, all true. Enum names are
        /// unique, so Add cannot hit a duplicate.
        /// </summary>
        private Dictionary<string, bool> filterErrorTypeDict = new Dictionary<string, bool>();

        /// <summary>
        /// Stores the flags for one object type; the mapable flag is fixed at construction.
        /// </summary>
        private class RaportFilterItem
        {
            public bool generateObject;
            private bool generateMap;
            private bool mapable;

            public RaportFilterItem(bool mapable, bool generateObject = true, bool generateMap = true)
            {
                this.generateObject = generateObject;
                this.mapable = mapable;
                this.generateMap = generateMap;
            }

            /// <summary>
            /// The effective map flag is the AND of both fields, so setting it on a non-mapable
            /// entry stores the value but still reads false. For example, with mapable false,
            /// setting it to true still gives false on the next read.
            /// </summary>
            public bool GenerateMap { get => mapable && generateMap; set => generateMap = value; }
            public bool Mapable { get => mapable; }
        }

        /// <summary>
        /// The czyZsin preset runs after the weight categories are filled. It only changes
        /// filterDict and otherErrorsDic.
        /// </summary>
        public RaportFilter(bool status = true, bool czyZsin = false)
        {
            foreach (var item in Enum.GetNames(typeof(WagaBledu)))
            {
                filterErrorTypeDict.Add(item, true);
            }

            if (czyZsin)
            {
                UstawPodZsin();
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so edits to the result do not reach the filter;
        /// changes must go through UpdateGenerationFilter.
        /// </summary>
        public Dictionary<string, bool> GetObjectDict()
        {
            Dictionary<string, bool> tempDict = new Dictionary<string, bool>();
            foreach (KeyValuePair<string, RaportFilterItem> item in filterDict)
            {
                tempDict.Add(item.Key, item.Value.generateObject);
            }
            return tempDict;
        }

        /// <summary>
        /// Exports only mapable entries, keyed with the "Mapa: " prefix (e.g. "Mapa: EGB_Budynek"),
        /// so the keys can be passed back unchanged to UpdateGenerationFilter or DoGenerate.
        /// </summary>
        public Dictionary<string, bool> GetMapDict()
        {
            Dictionary<string, bool> tempDict = new Dictionary<string, bool>();
            foreach (KeyValuePair<string, RaportFilterItem> item in filterDict)
            {
                if (item.Value.Mapable)
                {
                    tempDict.Add($"Mapa: {item.Key}", item.Value.GenerateMap);
                }
            }
            return tempDict;
        }

        /// <summary>
        /// Returns the internal dictionary itself, not a copy, so a caller writing to it changes
        /// what DoGenerateType reports.
        /// </summary>
        public Dictionary<string, bool> GetErrorWeightDict()
        {
            return filterErrorTypeDict;
        }

        /// <summary>
        /// Also returns the live internal dictionary rather than a copy.
        /// </summary>
        public Dictionary<string, bool> GetOtherErrorDict()
        {
            return otherErrorsDic;
        }

        /// <summary>
        /// Touches only the object flag of these five entries and leaves their map flags alone. The
        /// indexer throws KeyNotFoundException if a name here is missing from filterDict.
        /// </summary>
        public void SetPodmiot(bool status)
        {
            List<string> podmiotList = new List<string>()
            {
                "EGB_Instytucja","EGB_Malzenstwo","EGB_OsobaFizyczna",
                "EGB_PodmiotGrupowy","EGB_ZarzadSpolkiWspolnotyGruntowej"
            };

            foreach (string item in podmiotList)
            {
                filterDict[item].generateObject = status;
            }
        }

        /// <summary>
        /// Sets both flags for these twelve entries. Only the four mapable ones in the list
        /// (EGB_Budynek, EGB_DzialkaEwidencyjna and the two Kontur entries) change their effective
        /// map output.
        /// </summary>
        public void SetPrzedmiot(bool status)
        {
            List<string> przedmiotList = new List<string>()
            {
                "EGB_ArkuszEwidencyjny","EGB_BlokBudynku","EGB_Budynek",
                "EGB_DzialkaEwidencyjna","EGB_JednostkaEwidencyjna","EGB_Klasouzytek",
                "EGB_KonturKlasyfikacyjny","EGB_KonturUzytkuGruntowego","EGB_LokalSamodzielny",
                "EGB_ObiektTrwaleZwiazanyZBudynkiem","EGB_ObrebEwidencyjny",
                "EGB_PomieszczeniePrzynalezneDoLokalu"
            };

            foreach (string item in przedmiotList)
            {
                filterDict[item].generateObject = status;
                filterDict[item].GenerateMap = status;
            }
        }

        /// <summary>
        /// Covers every object type but leaves the error-weight and other-error switches unchanged.
        /// </summary>
        public void SetAll(bool status)
        {
            foreach (var item in filterDict.Values)
            {
                item.generateObject = status;
                item.GenerateMap = status;
            }
        }

        /// <summary>
        /// The Mapable check skips entries whose effective map flag is pinned to false.
        /// </summary>
        public void SetMapStatus(bool status)
        {
            foreach (var item in filterDict.Values)
            {
                if (item.Mapable)
                {
                    item.GenerateMap = status;
                }
            }
        }

        /// <summary>
        /// Toggles the effective value. For mapable entries the getter returns the stored flag, so
        /// true becomes false and false becomes true.
        /// </summary>
        public void FlipMapStatus()
        {
            foreach (var item in filterDict.Values)
            {
                if (item.Mapable)
                {
                    item.GenerateMap = !item.GenerateMap;
                }
            }
        }
        /// <summary>
        /// Non-mapable entries read false through GenerateMap, so the toggle always stores true for
        /// them, yet they still read false afterwards. The object flag flips for every entry.
        /// </summary>
        public void FlipStatus()
        {
            foreach (var item in filterDict.Values)
            {
                item.GenerateMap = !item.GenerateMap;
                item.generateObject = !item.generateObject;
            }
        }

        /// <summary>
        /// Applies a fixed preset to every object flag and to the map flags of selected types, and
        /// disables XSD schema errors. The GenerateMap writes on EGB_BlokBudynku and
        /// EGB_Klasouzytek have no visible effect because those entries are not mapable.
        /// </summary>
        public void UstawPodZsin()
        {
            filterDict["BT_Dokument"].generateObject = false;
            filterDict["EGB_Adres"].generateObject = true;
            filterDict["EGB_ArkuszEwidencyjny"].generateObject = false;
            filterDict["EGB_BlokBudynku"].generateObject = true;
            filterDict["EGB_Budynek"].generateObject = true;
            filterDict["EGB_BlokBudynku"].GenerateMap = true;
            filterDict["EGB_Budynek"].GenerateMap = true;
            filterDict["EGB_DzialkaEwidencyjna"].generateObject = true;
            filterDict["EGB_DzialkaEwidencyjna"].GenerateMap = true;
            filterDict["EGB_Dzierzawa"].generateObject = false;
            filterDict["EGB_Instytucja"].generateObject = true;
            filterDict["EGB_JednostkaEwidencyjna"].generateObject = true;
            filterDict["EGB_JednostkaRejestrowaBudynkow"].generateObject = true;
            filterDict["EGB_JednostkaRejestrowaGruntow"].generateObject = true;
            filterDict["EGB_JednostkaRejestrowaLokali"].generateObject = true;
            filterDict["EGB_Klasouzytek"].generateObject = true;
            filterDict["EGB_KonturKlasyfikacyjny"].generateObject = true;
            filterDict["EGB_KonturUzytkuGruntowego"].generateObject = true;
            filterDict["EGB_Klasouzytek"].GenerateMap = true;
            filterDict["EGB_KonturKlasyfikacyjny"].GenerateMap = true;
            filterDict["EGB_KonturUzytkuGruntowego"].GenerateMap = true;
            filterDict["EGB_LokalSamodzielny"].generateObject = true;
            filterDict["EGB_Malzenstwo"].generateObject = false;
            filterDict["EGB_ObiektTrwaleZwiazanyZBudynkiem"].generateObject = false;
            filterDict["EGB_ObrebEwidencyjny"].generateObject = true;
            filterDict["EGB_OperatTechniczny"].generateObject = false;
            filterDict["EGB_OsobaFizyczna"].generateObject = true;
            filterDict["EGB_PodmiotGrupowy"].generateObject = true;
            filterDict["EGB_PomieszczeniePrzynalezneDoLokalu"].generateObject = true;
            filterDict["EGB_PunktGraniczny"].generateObject = true;
            filterDict["EGB_PunktGraniczny"].GenerateMap = true;
            filterDict["EGB_UdzialDzierzawy"].generateObject = false;
            filterDict["EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST"].generateObject = false;
            filterDict["EGB_UdzialWeWladaniuNieruchomosciaSPLubJST"].generateObject = false;
            filterDict["EGB_UdzialWlasnosci"].generateObject = false;
            filterDict["EGB_ZarzadSpolkiWspolnotyGruntowej"].generateObject = false;
            filterDict["EGB_Zmiana"].generateObject = false;

            otherErrorsDic["Schemat XSD"] = false;
        }

        /// <summary>
        /// Replace strips every occurrence of "Mapa: " anywhere in the key, not only a leading one.
        /// Returns true when the type name is known, even if the entry is not mapable and its
        /// effective value stays false.
        /// </summary>
        public bool UpdateMapGenerationFilter(string key, bool value)
        {
            key = key.Replace("Mapa: ", "");
            if (filterDict.ContainsKey(key))
            {
                filterDict[key].GenerateMap = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lookup order decides which switch a key hits: a map prefix first, then object types,
        /// then other errors, then weight categories. A plain object key sets both its object and
        /// map flags, e.g. "EGB_Budynek" with false turns off its listing and its map. Returns
        /// false for an unknown key and changes nothing.
        /// </summary>
        public bool UpdateGenerationFilter(string key, bool value)
        {
            if (key.Contains("Mapa: "))
            {
                return UpdateMapGenerationFilter(key, value);
            }
            else if (filterDict.ContainsKey(key))
            {
                filterDict[key].generateObject = value;
                filterDict[key].GenerateMap = value;
                return true;
            }
            else if (otherErrorsDic.ContainsKey(key))
            {
                otherErrorsDic[key] = value;
                return true;
            }
            else if (filterErrorTypeDict.ContainsKey(key))
            {
                filterErrorTypeDict[key] = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Routes a query like UpdateGenerationFilter does, except that other-error keys fall
        /// through to DoGenerateObject, which also checks otherErrorsDic. Any unknown key ends up
        /// there and yields false.
        /// </summary>
        public bool DoGenerate(string key)
        {
            if (key.Contains("Mapa: "))
            {
                return DoGenerateMap(key);
            }
            else if (filterErrorTypeDict.ContainsKey(key))
            {
                return DoGenerateType(key);
            }
            else
            {
                return DoGenerateObject(key);
            }
        }

        /// <summary>
        /// Unknown categories report false rather than throwing.
        /// </summary>
        public bool DoGenerateType(string key)
        {
            if (filterErrorTypeDict.ContainsKey(key))
            {
                return filterErrorTypeDict[key];
            }
            return false;
        }

        /// <summary>
        /// Checks object types before otherErrorsDic, so a name present in both would return the
        /// object flag.
        /// </summary>
        public bool DoGenerateObject(string key)
        {
            if (filterDict.ContainsKey(key))
            {
                return filterDict[key].generateObject;
            }
            else if (otherErrorsDic.ContainsKey(key))
            {
                return otherErrorsDic[key];
            }

            return false;
        }

        /// <summary>
        /// Strips the prefix the same way as UpdateMapGenerationFilter. Non-mapable or unknown
        /// types yield false.
        /// </summary>
        public bool DoGenerateMap(string key)
        {
            key = key.Replace("Mapa: ", "");
            if (filterDict.ContainsKey(key))
            {
                return filterDict[key].GenerateMap;
            }
            return false;
        }
    }
}
