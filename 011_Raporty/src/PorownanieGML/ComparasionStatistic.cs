/*
 * Holds four settable counters for a comparison: objects found in both sets, all objects, and
 * items only in the first or only in the second set, with no checks tying them together.
 */
namespace PorownanieGML
{
    public class ComparasionStatistic
    {
        int commonObjectCount;
        int totalObjectCount;
        int firstSetExclusiveItemsCount;
        int secondSetExcluisiveItemsCount;

        public int CommonObjectCount { get => commonObjectCount; set => commonObjectCount = value; }
        public int TotalObjectCount { get => totalObjectCount; set => totalObjectCount = value; }
        public int FirstSetExclusiveItemsCount { get => firstSetExclusiveItemsCount; set => firstSetExclusiveItemsCount = value; }
        public int SecondSetExcluisiveItemsCount { get => secondSetExcluisiveItemsCount; set => secondSetExcluisiveItemsCount = value; }

    }
}
