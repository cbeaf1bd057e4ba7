/*
 * Supplies a read-only text-box column whose new cells are built from the expandable cell
 * template.
 */
using System.Windows.Forms;

namespace ExControls {
    public class DataGridViewExpandableColumn : DataGridViewTextBoxColumn {
        public DataGridViewExpandableColumn() {
            this.CellTemplate = new DataGridViewExpandableCell();
            this.ReadOnly = true;
        }
    }
}
