using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Zaimplementowano zgodnie z: http://schemas.opengis.net/gml/3.2.1/curve.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/feature.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryBasic0d1d.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryPrimitives.xsd
    /// </summary>
    public class ArcString : GM_Curve
    {
        #region properties
        /// <summary>
        /// The list starts empty rather than null, so pos children can be appended in the XML
        /// constructor and Bound can iterate without a null check.
        /// </summary>
        private PosList _posList = new PosList(new List<Pos>());

        public override Envelope Bound
        {
            get
            {
                // With no positions the loop never runs. The envelope is then inverted: min stays
                // at double.MaxValue and max at double.MinValue.
                double minX = double.MaxValue, minY = double.MaxValue,
                    maxX = double.MinValue, maxY = double.MinValue;

                foreach (var coord in _posList)
                {
                    minX = Math.Min(minX, coord.X);
                    minY = Math.Min(minY, coord.Y);
                    maxX = Math.Max(maxX, coord.X);
                    maxY = Math.Max(maxY, coord.Y);
                }
                return new Envelope(new Pos(minX, minY), new Pos(maxX, maxY));
            }
        }

        public PosList PosList
        {
            get
            {
                return this._posList;
            }
            set
            {
                this._posList = value;
            }
        }

        /// <summary>
        /// An arc string has no nested parts, so Coordinates and AllCoordinates return the same
        /// positions.
        /// </summary>
        public override DirectPositionList Coordinates => this._posList.DirectPositionList;

        public override DirectPositionList AllCoordinates => this._posList.DirectPositionList;
        #endregion

        /// <summary>
        /// Create Arc from PosList
        /// </summary>
        /// <param name="posList">list of positions</param>
        public ArcString(PosList posList)
            : base()
        {
            this._posList = posList;
        }

        /// <summary>
        /// Konstruktor na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="bledy">lista błędów</param>
        public ArcString(XmlElement xmlElement, ref List<Blad> bledy)
            : base()
        {
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    case GmlGeometryPrimitives_Tags.posList:
                    case GmlGeometryPrimitives_Tags.coordinates:
                        // A posList or coordinates child replaces the whole list. Any pos children
                        // read before it are discarded, and pos children after it are appended to
                        // the new list.
                        _posList = new PosList(xmlNode, ref bledy);
                        break;
                    case GmlGeometryPrimitives_Tags.pos:
                        _posList.Add(new Pos(xmlNode, ref bledy));
                        break;
                    default:
                        // An unknown child is recorded as error 10910 and parsing continues with
                        // the next sibling.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10910), this, GmlGeometryPrimitives_Tags.posOrPointPropety, xmlNode.Name)); break;
                }
            }
        }

        /// <summary>
        /// Konstruktor na podstawie reprezentacji WKT
        /// </summary>
        /// <param name="wkt">wartość w formacie WKT</param>
        public ArcString(string wkt)
        : base()
        {
            FromWKT(wkt);
        }

        /// <summary>
        /// Zamienia wejściowy ciąg znaków WKT na dane w tej klasie
        /// </summary>
        /// <param name="wkt">format WKT wybranej klasy geometrycznej</param>
        public override void FromWKT(string wkt)
        {
            // The WKT is read as a line string and only its positions are kept. The arc keeps no
            // other data from the text.
            _posList = WKTConverter.WKT2LineString(wkt).PosList;
        }

        /// <summary>
        /// Tworzenie elementu xml na podstawie klasy implementującej IForCreationOfElement
        /// </summary>
        /// <param name="xmlDocument">dokument xml</param>
        /// <param name="migrateMode">czy tworzyć węzeł w trybie migracji - zmienia nazwy namespace'ów na stare oraz pozwala na generowanie z nilReason</param>
        /// <returns>węzeł xml</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Unlike Curve, this does not call base.ToXml, so only the GML-namespace element and
            // its positions are written.
            XmlElement element = xmlDocument.CreateElement(GML_Namespace.Prefix(), GmlGeometryPrimitives_Tags.ArcString, GML_Namespace.Namespace());
            if (this.PosList != null)
            {
                // Nested positions are always written with migrateMode false, whatever mode the
                // caller asked for.
                element.AppendChild(this.PosList.ToXml(xmlDocument, false));
            }

            return element;
        }
    }
}
