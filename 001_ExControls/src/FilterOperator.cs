/*
 * Filter comparison operators, each backed by a character's numeric code.
 */
using System.Windows.Forms;

namespace ExControls
{
    public enum FilterOperator
    {
        EqualTo = '=',
        LessThan = '<',
        GreaterThan = '>',
        None = ' ',
        RegEx = '?',
    }

}
