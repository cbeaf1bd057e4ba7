/*
 * Holds an ordered list of 2D positions and parses them from GML posList or coordinates text. The
 * XML constructor picks one of two parsing paths by element name and appends each position it can
 * read. Problems are recorded in the shared error list instead of being thrown: unreadable or
 * incomplete pairs, empty text, and values with more than two decimal places. ToString turns the
 * list back into a single separated string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GML.Geometry
{
    public class DirectPositionList : List<DirectPosition>
    {
        public DirectPositionList() : base()
        {

        }

        /// <summary>
        /// Copies the references from the given list, so the DirectPosition objects are shared with
        /// it. A null argument throws in the foreach.
        /// </summary>
        public DirectPositionList(List<DirectPosition> directPositionList) : base()
        {
            foreach (var item in directPositionList)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Konstruktor na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="bledy">lista błędów</param>
        public DirectPositionList(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // Errors from reading the separator attributes go into this local list and are not
            // passed to bledy.
            List<Blad> bledyInfo = new List<Blad>();
            if (xmlElement.Name == GmlGeometryPrimitives_Tags.posList) //http://schemas.opengis.net/gml/3.2.1/geometryBasic0d1d.xsd
            {
                var cs = GmlGeometryPrimitives_Tags.Separator_cs;
                var ts = GmlGeometryPrimitives_Tags.Separator_space;

                xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.AttributeNameForGeographyFormat, ref bledyInfo);
                // The cs and decimal attribute values replace the defaults and are indexed at [0]
                // below, so each must be a non-empty string.
                cs = xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.SeparatorAttributeName_cs, ref bledyInfo);
                ts = xmlElement.GetAttributeFromXml(GmlGeometryPrimitives_Tags.SeparatorAttributeName_decimal, ref bledyInfo);

                if (xmlElement.InnerText != string.Empty) //contentModel = textOnly
                {
                    // The text is trimmed, two separator strings are removed, and the rest is cut
                    // into pairs on the first character of the decimal-attribute value, with empty
                    // pieces dropped. Text that holds only whitespace therefore yields no
                    // positions and no error.
                    var pairs = xmlElement.InnerText.Trim().Replace(GmlGeometryPrimitives_Tags.Separator_ts,
                        GmlGeometryPrimitives_Tags.EmptyString).Replace(GmlGeometryPrimitives_Tags.MainSeparator_space,
                        GmlGeometryPrimitives_Tags.EmptyString).Split(new[] { ts[0] }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in pairs)
                    {
                        // A pair is split on the first character of the cs value. Only the first
                        // two parts are parsed and any extra parts are ignored. A failing pair
                        // records 10907 with the whole element text and is skipped.
                        var tab1 = item.Split(cs[0]);
                        if (tab1.Count() > 1 &&
                            double.TryParse(tab1[0], NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double temp1) &&
                            double.TryParse(tab1[1], NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double temp2))
                        {
                            // The position is added before the precision check, so a value that
                            // triggers 10104 is still kept.
                            this.Add(new DirectPosition(temp1, temp2));
                            int sb1 = 0;
                            int sb2 = 0;
                            // Precision is read from the formatted number after the separator is
                            // normalized, by counting the characters after '.'. For 12.345 that
                            // count is 3, above the limit of 2, so 10104 is recorded; 12.5 gives 1
                            // and passes.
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
                            if (sb1 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.pos, txt1)); }
                            if (sb2 > 2) { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, GmlGeometryPrimitives_Tags.pos, txt2)); }
                        }
                        else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10907), this, GmlGeometryPrimitives_Tags.pos, xmlElement.InnerText)); }
                    }

                }
                else
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10068), this, GmlGeometryPrimitives_Tags.coordinate, GmlGeometryPrimitives_Tags.Empty));
                }
            }
            else if (xmlElement.InnerText != string.Empty) //GmlGeometryPrimitives_Tags.coordinates
            {
                // Here the text is split on spaces alone, so values form a flat sequence rather
                // than separated pairs.
                var pairs = xmlElement.InnerText.Trim().Replace(GmlGeometryPrimitives_Tags.Separator_ts,
                    GmlGeometryPrimitives_Tags.EmptyString).Replace(GmlGeometryPrimitives_Tags.MainSeparator_space,
                    GmlGeometryPrimitives_Tags.EmptyString).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Values are consumed two at a time, even index as X and the next as Y. A pair
                // with a missing or unparsable value records 10907 with the whole element text
                // and is skipped.
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    // For text "1 2 3", i = 0 adds (1, 2); at i = 2 the value has no partner, so
                    // 10907 is recorded. An unparsable value also drops its partner, but later
                    // pairs stay aligned because the index still advances by two.
                    if (i + 1 >= pairs.Length ||
                        !double.TryParse(pairs[i], NumberStyles.Float | NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double item1) ||
                        !double.TryParse(pairs[i + 1], NumberStyles.Float | NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out double item2))
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10907), this, GmlGeometryPrimitives_Tags.pos, xmlElement.InnerText));
                        continue;
                    }
                    this.Add(new DirectPosition(item1, item2));

                    int sb1 = 0;
                    int sb2 = 0;
                    var txt1 = item1.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
                    var txt2 = item2.ToString().Replace(GmlGeometryPrimitives_Tags.Separator_decimal, GmlGeometryPrimitives_Tags.MainSeparator_decimal);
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
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10068), this, GmlGeometryPrimitives_Tags.coordinate, GmlGeometryPrimitives_Tags.Empty));
            }
        }

        public override string ToString()
        {
            // Each position's X-Y text is followed by Separator_space, and the trailing separator
            // is trimmed at the end. An empty list returns the trimmed Empty tag.
            var result = GmlGeometryPrimitives_Tags.Empty;
            foreach (var pos in this)
            {
                result += $"{pos.ToString()}{GmlGeometryPrimitives_Tags.Separator_space}";
            }
            return result.Trim();
        }
    }
}
