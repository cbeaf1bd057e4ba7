/*
 * Defines a grid column whose cell template setter throws InvalidCastException when the template
 * fails its type check. Reading the template returns the base value unchanged.
 */
using System;
using System.Windows.Forms;

namespace ExControls
{
public class DataGridViewExpandableColumn : DataGridViewColumn
{
    public override DataGridViewCell CellTemplate
    {
        get
        {
            return base.CellTemplate;
        }

        set
        {
            // Zapewnij, aby dołączony szablon komórki był typu DataGridViewExpandableCell.
            if (value != null &&
                !value.GetType().IsAssignableFrom(typeof(DataGridViewExpandableCell)))
            {
                throw new InvalidCastException("Must be a ExpandableCell");
            }
            // A null template skips the check and is stored.
            base.CellTemplate = value;
        }
    }
}
}
