using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// The boundary of a feature is determined by its so-called coordinate values, which are most often expressed by DirectPosition values. A DirectPosition may be interpreted as a position vector in any coordinate system.
    /// A DirectPosition contains the coordinates of a single position in a specified coordinate system, if these
    /// can be described by real numbers (floating point types). This position may be described in arbitrary dimensions.
    /// DirectPosition coordinate values shall be ordered based on the axis order associated with the referenced CRS. Applications that require axis-order neutral behaviour shall use the srsDimension and axisLabels attributes associated with the element encoding DirectPosition values.
    /// http://schemas.opengis.net/gml/3.2.1/geometryBasic0d1d.xsd
    /// </summary>
    public class DirectPosition
    {
        #region data
        /// <summary>
        /// Only two coordinates are stored; values past the second in the input are ignored.
        /// </summary>
        private double xPos;
        private double yPos;
        #endregion

        #region properties 
        /// <summary>
        /// [F] X value of Pos.
        /// </summary>
        public double X { get => this.xPos; set => this.xPos = value; }

        /// <summary>
        /// [F] Y value of Pos.
        /// </summary>
        public double Y { get => this.yPos; set => this.yPos = value; }
        #endregion

        /// <summary>
        /// [F] Constructor with X and Y params.
        /// </summary>
        /// <param name="x">X value</param>
        /// <param name="y">Y value</param>
        public DirectPosition(double x, double y)
        {
            this.xPos = x;
            this.yPos = y;
        }

        /// <summary>
        /// [F] Constructor of Pos from XmlElement and list of Blad.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="bledy">lista błędów</param>
        public DirectPosition(XmlElement xmlElement, ref List<Blad> bledy)
        {
            List<Blad> bledyInfo = new List<Blad>();
            if (xmlElement.Name == GmlGeometryPrimitives_Tags.posList)
            {
                var cs = GmlGeometryPrimitives_Tags.Separator_cs;

                xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.AttributeNameForGeographyFormat, ref bledyInfo);
                cs = xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.SeparatorAttributeName_cs, ref bledyInfo);
                xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.SeparatorAttributeName_decimal, ref bledyInfo);

                if (xmlElement.InnerText != string.Empty)
                {
                    // Decimal-separator characters are swapped for spaces before splitting. The
                    // values must therefore be split on cs, not on that separator.
                    var TrimedText = xmlElement.InnerText.Trim().Replace(GmlGeometryPrimitives_Tags.Separator_decimal,
                        GmlGeometryPrimitives_Tags.Separator_space);
                    var tab1 = TrimedText.Split(cs[0]);
                    // Both of the first two parts must parse; NumberStyles.Any with the invariant
                    // culture also accepts signs, exponents and group separators. On failure the
                    // position keeps 0,0 and error 10906 holds the whole text.
                    if (tab1.Count() > 1 &&
                        double.TryParse(tab1[0], NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double temp1) &&
                        double.TryParse(tab1[1], NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double temp2))
                    {
                        this.xPos = temp1;
                        this.yPos = temp2;
                        int sb1 = 0;
                        int sb2 = 0;
                        // Decimal places are counted from the parsed double, not the input text.
                        // So "12.500" becomes 12.5 and counts 1 place, while 5432.123 counts 3 and
                        // raises 10104. ToString uses the current culture, so the separator is
                        // normalised first.
                        var txt1 = temp1.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
                        var txt2 = temp2.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
                        if (txt1.Contains('.'))
                        {
                            sb1 = (txt1.Substring(txt1.IndexOf('.') + 1)).Length;
                        }
                        if (txt2.Contains('.'))
                        {
                            sb2 = (txt2.Substring(txt2.IndexOf('.') + 1)).Length;
                        }
                        if (sb1 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.DirectPosition_X, txt1)); }
                        if (sb2 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.DirectPosition_X, txt2)); }
                    }
                    else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10906), this, GmlGeometryPrimitives_Tags.DirectPosition_X, xmlElement.InnerText)); }
                }
                else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10066), this, GmlGeometryPrimitives_Tags.DirectPosition_X, GmlGeometryPrimitives_Tags.Empty)); }
            }
            else if (xmlElement.InnerText != string.Empty)
            {
                // Text that does not parse, or that holds only one value, adds error 10906 to
                // bledy and leaves the position at 0,0.
                var TrimedText = xmlElement.InnerText.Trim().Replace(GmlGeometryPrimitives_Tags.Separator_decimal,
                    GmlGeometryPrimitives_Tags.Separator_space);
                // Splitting on a single space keeps empty entries, so two spaces in a row produce
                // an empty value that fails to parse.
                string[] tab1 = TrimedText.Split(' ');
                if (tab1.Length < 2 ||
                    !double.TryParse(tab1[0], NumberStyles.Float | NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double temp1) ||
                    !double.TryParse(tab1[1], NumberStyles.Float | NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double temp2))
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10906), this, GmlGeometryPrimitives_Tags.pos, xmlElement.InnerText));
                    return;
                }
                this.xPos = temp1;
                this.yPos = temp2;

                int sb1 = 0;
                int sb2 = 0;
                var txt1 = xPos.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
                var txt2 = yPos.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
                if (txt1.Contains('.'))
                {
                    sb1 = (txt1.Substring(txt1.IndexOf('.') + 1)).Length;
                }
                if (txt2.Contains('.'))
                {
                    sb2 = (txt2.Substring(txt2.IndexOf('.') + 1)).Length;
                }
                if (sb1 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.pos, txt1)); }
                if (sb2 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.pos, txt2)); }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10066), this, GmlGeometryPrimitives_Tags.pos, GmlGeometryPrimitives_Tags.Empty));
            }
        }

        public override string ToString()
        {
            // ToString uses the current culture; replacing ',' with '.' gives dot decimals on any
            // culture, e.g. "12,5 7,25" becomes "12.5 7.25".
            return (this.xPos.ToString() + GmlGeometryPrimitives_Tags.Separator_space + this.yPos.ToString()).Replace(',', '.');
        }

        public override bool Equals(object obj)
        {
            if (obj is DirectPosition outp)
            {
                // Positions compare by exact double equality with no tolerance, so 0.1 + 0.2 and
                // 0.3 differ.
                return __equal(outp);
            }
            // For null or any other type, object reference equality applies, which is always false
            // here.
            return base.Equals(obj);
        }

        private bool __equal(DirectPosition outp)
        {
            if (this.xPos.Equals(outp.xPos) &&
                this.yPos.Equals(outp.yPos))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The arithmetic relies on the default unchecked context, where overflow wraps instead
            // of throwing.
            int hash = 1502939027;
            hash = (hash * -1521134295) + this.xPos.GetHashCode();
            hash = (hash * -1521134295) + this.yPos.GetHashCode();
            return hash;
        }
    }
}
