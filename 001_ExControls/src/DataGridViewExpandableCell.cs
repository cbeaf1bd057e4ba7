/*
 * Paints a grid cell in two stages. The base class draws everything except the text. The cell then
 * draws the formatted text itself in the column's font and colours, and adds an expand icon when
 * the underlying value implements IExpandable.
 */
using ExControls;
using System.Drawing;
using System.Windows.Forms;

namespace ExControls
{
    public class DataGridViewExpandableCell : DataGridViewTextBoxCell
    {
        protected override void Paint(
        Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates cellState, object value,
        object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passing an empty formatted value makes the base draw the background and borders but
            // no text, so the text drawn below does not appear twice.
            base.Paint(
                graphics, clipBounds, cellBounds, rowIndex, cellState, value,
                "", errorText, cellStyle, advancedBorderStyle, paintParts);

            // The cast throws if the cell sits in any other column type.
            DataGridViewExpandableColumn expandableColumn = (DataGridViewExpandableColumn)OwningColumn;

            Font font = expandableColumn.InheritedStyle.Font ?? cellStyle.Font;
            string str = (formattedValue == null) ? string.Empty : formattedValue.ToString();
            SizeF textSize = graphics.MeasureString(str, font);

            Color foreColor = cellStyle.ForeColor;
            // Selected cells use the column's selection colour, falling back to the cell style's
            // colour when the column's is empty.
            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                foreColor = expandableColumn.InheritedStyle.SelectionForeColor; ;
                if (foreColor.IsEmpty) foreColor = cellStyle.SelectionForeColor;
            }

            using (Brush textBrush = new SolidBrush(foreColor))
            {
                graphics.DrawString(str, font, textBrush, cellBounds.X, cellBounds.Y + 2);
            }

            // If the value of this cell is expandable then draw the expandable
            // graphic indicator at the right edge two pixels to the left of that.
            if (value is IExpandable)
            {
                Icon icon = ExControlsLib.Properties.Resources.Expand;
                // With Right at 200 and a 16-pixel-wide icon, the icon's left edge lands at 182.
                graphics.DrawIcon(icon, cellBounds.Right - icon.Width - 2, cellBounds.Y + 12);
            }
        }
    }
}
