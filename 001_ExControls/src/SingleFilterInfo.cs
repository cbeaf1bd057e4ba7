/*
 * Holds one filter condition: property name and descriptor, comparison value and operator.
 */
using System.ComponentModel;

namespace ExControls
{
    public struct SingleFilterInfo
    {
        internal string PropName;
        internal PropertyDescriptor PropDesc;
        internal object CompareValue;
        internal FilterOperator OperatorValue;
    }
}
