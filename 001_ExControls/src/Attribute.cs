using System;
using System.ComponentModel;
using System.Windows.Forms;

// Wyświetlaj kolumnę na trzeciej pozycji 
// [DisplayIndex(3)] 
// 
// Ukryj kolumnę
// [Visible(false)]
// 
// Tytuł kolumny
// [DisplayName("Numer identyfikacyjny")]
// 
// Szerokość kolumny
// [ColumnWidth(50)]
// 
// Format wyświetlania wartości w komórce, argument tej samej wartości jak w "ToString"
// [CellFormat("{0:00.00000}")][DisplayName("Normalna powierzchnia [m2]")]

namespace ExControls
{
    /// <summary>
    /// Kolejnoś wyświetlania kolumny
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DisplayIndexAttribute : Attribute
    {
        /// <summary>
        /// Being a byte, the index ranges from 0 to 255. Like the other attributes here, at most
        /// one may sit on a property, and overriding properties inherit it.
        /// </summary>
        public byte index;
        public DisplayIndexAttribute(byte index)
        {
            this.index = index;
        }
    }

    /// <summary>
    /// Ukryj kolumnę w datagridview
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class VisibleAttribute : Attribute
    {
        public bool visible;
        public VisibleAttribute(bool visible)
        {
            this.visible = visible;
        }
    }

    /// <summary>
    /// Ustaw szerokość kolumny
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ColumnWidthAttribute : Attribute
    {
        public int width;
        public ColumnWidthAttribute(int width)
        {
            this.width = width;
        }
    }

    /// <summary>
    /// Format przechowywanej wartości ([42.25M].ToString("42.00000")) - ("{0:00.00000}")
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CellFormatAttribute : Attribute
    {
        /// <summary>
        /// A composite format with a {0} placeholder: "{0:00.00000}" renders 42.25 as "42.25000".
        /// </summary>
        public string format;
        public CellFormatAttribute(string format)
        {
            this.format = format;
        }
    }
}
