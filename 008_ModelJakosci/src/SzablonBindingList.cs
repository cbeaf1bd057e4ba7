/*
 * An ExBindingList of SzablonBindingListPoz rows that adds no members.
 */
using ExControls;

namespace ModelJakosci
{
    public class SzablonBindingList : ExBindingList<SzablonBindingListPoz>
    {

    }
}
