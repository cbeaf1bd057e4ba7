/*
 * Holds the result of comparing one attribute of two objects. It stores a three-state equality
 * flag plus each side's values as string arrays, so single values and lists share one shape.
 */
namespace PorownanieGML
{
    /// <summary>
    /// Klasa przechowująca porównanie dwóch obiektów (stringi, datetime, area etc).
    /// </summary>
    public class DeepCompareItem
    {
        bool? isEqual;
        string[] firstValue;
        string[] secondValue;

        /// <summary>
        /// Wraps each single value in a one-element array. A null argument yields an array holding
        /// one null, not a null array.
        /// </summary>
        public DeepCompareItem(bool? isEqual, string firstValue, string secondValue)
        {
            this.isEqual = isEqual;
            this.firstValue = new string[] { firstValue };
            this.secondValue = new string[] { secondValue };
        }

        public DeepCompareItem(bool? isEqual, string[] firstValue, string[] secondValue)
        {
            this.isEqual = isEqual;
            this.firstValue = firstValue;
            this.secondValue = secondValue;
        }

        public bool? IsEqual { get => isEqual; set => isEqual = value; }
        public string[] FirstValue { get => firstValue; set => firstValue = value; }
        public string[] SecondValue { get => secondValue; set => secondValue = value; }
    }
}
