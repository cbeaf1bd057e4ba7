/*
 * Holds the outcome of comparing one matched object across two GML sets: the ids gathered from
 * each set, the id of the most recent item on each side, their common type and a per-attribute map
 * of DeepCompareItem results. Callers add ids with AddItem, mark the latest ids with
 * SetMostRecentItem and record each attribute with SetValueComparasionStatus. IsEqual and
 * ToCSVLines then read that map.
 */
using SytaVio.GML;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PorownanieGML
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ComparasionItem
    {
        List<String> firstSetItem = new List<string>();
        List<String> secondSetItem = new List<string>();
        String firstSetMostRecentItemId;
        String secondSetMostRecentItemId;
        /// <summary>
        /// The FeatureMember references carry NonSerialized, so only their ids above are meant to
        /// travel in serialized output.
        /// </summary>
        [NonSerialized]   
        public FeatureMember firstSetMostRecentItem;
        [NonSerialized]
        public FeatureMember secondSetMostRecentItem;
        bool? equalType = null;
        Type commonObjectType = null;
        Dictionary<string, DeepCompareItem> valuesComparasion = new Dictionary<string, DeepCompareItem>();

        public ComparasionItem()
        {
        }

        public List<String> FirstSetItem { get => firstSetItem; }
        public List<String> SecondSetItem { get => secondSetItem; }
        public Type CommonObjectType { get => commonObjectType; set => commonObjectType = value; }
        public bool? EqualType { get => equalType; set => equalType = value; }
        public String FirstSetMostRecentItemId { get => firstSetMostRecentItemId; set => firstSetMostRecentItemId = value; }
        public String SecondSetMostRecentItemId { get => secondSetMostRecentItemId; set => secondSetMostRecentItemId = value; }
        public Dictionary<string, DeepCompareItem> ValuesComparasion { get => valuesComparasion; set => valuesComparasion = value; }
        /// <summary>
        /// True only if every entry is exactly true: a null (error) result counts as unequal, and
        /// an empty map gives true.
        /// </summary>
        public bool IsEqual => valuesComparasion.Values.All(x => x.IsEqual == true);

        /// <summary>
        /// A shallow copy: it shares the id lists and the compared values with this item.
        /// </summary>
        internal ComparasionItem Copy() => (ComparasionItem)MemberwiseClone();

        public void AddItemToFirstSet(String item) => firstSetItem.Add(item);
        public void AddItemToSecondSet(String item) => secondSetItem.Add(item);
        /// <summary>
        /// A false flag routes the id to the first set and a true flag to the second;
        /// SetMostRecentItem below follows the same convention.
        /// </summary>
        public void AddItem(String item, bool isFromSecond)
        {
            if (!isFromSecond)
                AddItemToFirstSet(item);
            else AddItemToSecondSet(item);
        }
        public void SetMostRecentItem(String id, bool isFromSecond)
        {
            if (!isFromSecond)
                firstSetMostRecentItemId = id;
            else secondSetMostRecentItemId = id;
        }
        /// <summary>
        /// A repeated valueName overwrites the earlier entry, so the last call for a name wins;
        /// omitted values default to empty strings.
        /// </summary>
        public void SetValueComparasionStatus(String valueName, bool? isEqual, String firstValue = "", string secondValue = "")
        {
            String key = valueName;
            if (!valuesComparasion.ContainsKey(key))
            {
                valuesComparasion.Add(key, null);
            }
            valuesComparasion[key] = new DeepCompareItem(isEqual, firstValue, secondValue);
        }
        /// <summary>
        /// Expects the first-set value, then the second-set value; an array longer than two throws.
        /// </summary>
        public void SetValueComparasionStatus(String valueName, bool? isEqual, String[] values)
        {
            if (values.Length > 2)
                throw new IndexOutOfRangeException("values jest arrayem dwuobiektowym");
            SetValueComparasionStatus(valueName, isEqual, values[0], values[1]);
        }
        public void SetValueComparasionStatus(String valueName, DeepCompareItem item)
        {
            if (!valuesComparasion.ContainsKey(valueName))
            {
                valuesComparasion.Add(valueName, null);
            }
            valuesComparasion[valueName] = item;            
        }
               
        /// <summary>
        /// Each row is
        /// mostRecentFirstId;mostRecentSecondId;typeName;attribute;"first";"second";status, sharing
        /// the id and type prefix built next.
        /// </summary>
        public List<String> ToCSVLines(string separator = "\t")
        {
            List<String> csvLines = new List<string>();
            var x = firstSetMostRecentItemId + ";" + secondSetMostRecentItemId + ";" + commonObjectType?.Name;
            foreach(var vc in valuesComparasion)
            {
                
                // A one-element array gives that value with newlines turned into spaces, and null
                // gives empty. Otherwise the second element is appended after a space with its
                // "nilreason: " prefix stripped, so {"", "nilreason: missing"} gives " missing".
                var firstSetValue = vc.Value.FirstValue.Length == 1 ? vc.Value.FirstValue[0]?.Replace("\n", " ") ?? "" : vc.Value.FirstValue[0]?.Replace("\n", " ") + " " + vc.Value.FirstValue[1]?.Replace("nilreason: ", "");
                var secondSetValue = vc.Value.SecondValue.Length == 1 ? vc.Value.SecondValue[0]?.Replace("\n", " ") ?? "" : vc.Value.SecondValue[0]?.Replace("\n", " ") + " " + vc.Value.SecondValue[1]?.Replace("nilreason: ", "");
                // A null comparison is written as Error; otherwise the row gets True or False.
                var valuesAreEqual = vc.Value.IsEqual == null ? "Error" : vc.Value.IsEqual.Value.ToString();
                csvLines.Add(x + ";" +  vc.Key +";\"" + firstSetValue + "\";\"" + secondSetValue + "\";" + valuesAreEqual);
            }
            return csvLines;
        }
        

    }
}
