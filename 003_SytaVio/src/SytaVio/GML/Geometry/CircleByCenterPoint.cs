/*
 * Represents a GML circle given by a center position and a radius, and converts it to and from
 * XML. The center and radius live in two fields, which the Pos, PosList and Radius properties
 * expose. Bound and both coordinate lists are computed from those fields on every read. The XML
 * constructor fills the fields from child elements and records unexpected children in the shared
 * error list. ToXml writes the fields back as a CircleByCenterPoint element.
 */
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
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryBasic0d1d.xsd
    /// i  http://schemas.opengis.net/gml/3.2.1/geometryPrimitives.xsd
    /// </summary>
    public class CircleByCenterPoint : GM_Curve
    {
        #region properties
        private Pos _pos;
        private Radius _radius;

        /// <summary>
        /// Builds the square around the circle by subtracting and adding the radius on both axes,
        /// so center (10, 20) with radius 5 gives corners (5, 15) and (15, 25). The center and
        /// Radius.Value.Value are dereferenced without checks, so both must be set before reading.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                var minX = this._pos.X - (double)this._radius.Value.Value;
                var minY = this._pos.Y - (double)this._radius.Value.Value;
                var maxX = this._pos.X + (double)this._radius.Value.Value;
                var maxY = this._pos.Y + (double)this._radius.Value.Value;

                return new Envelope(new Pos(minX, minY), new Pos(maxX, maxY));
            }
        }

        public Pos Pos
        {
            get
            {
                return this._pos;
            }
            set
            {
                this._pos = value;
            }
        }

        /// <summary>
        /// Each read builds a new one-element list around the center, so adding to or removing from
        /// that list leaves the circle unchanged. The setter keeps only the first element and needs
        /// the list to hold at least one.
        /// </summary>
        public PosList PosList
        {
            get
            {
                return new PosList() { _pos };
            }
            set
            {
                _pos = value[0];
            }
        }

        public Radius Radius
        {
            get
            {
                return this._radius;
            }
            set
            {
                this._radius = value;
            }
        }

        /// <summary>
        /// Only the center is reported and the radius adds no coordinates, so both lists hold
        /// exactly one entry.
        /// </summary>
        public override DirectPositionList Coordinates => new DirectPositionList() { _pos.DirectPosition };

        public override DirectPositionList AllCoordinates => new DirectPositionList() { _pos.DirectPosition };
        #endregion

        /// <summary>
        /// Konstruktor na podstawie środka i promienia.
        /// </summary>
        public CircleByCenterPoint(Pos pos, Radius radius)
            : base()
        {
            _pos = pos;
            _radius = radius;
        }

        /// <summary>
        /// Konstruktor na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="bledy">lista błędów</param>
        public CircleByCenterPoint(XmlElement xmlElement, ref List<Blad> bledy)
            : base()
        {
            // The nil reason that Radius fills in is local and is dropped when the constructor
            // returns.
            NilReason? nilReason = null;
            // Children are read in order, so a later pos, posList or coordinates child replaces
            // any center set earlier.
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    case GmlGeometryPrimitives_Tags.posList:
                    case GmlGeometryPrimitives_Tags.coordinates:
                        PosList posList = new PosList(xmlNode, ref bledy);
                        // Only the first position of a list becomes the center and further
                        // positions are ignored. An empty list keeps whatever center was set
                        // before.
                        if (posList.Any())
                        {
                            _pos = posList[0];
                        }
                        break;
                    case GmlGeometryPrimitives_Tags.pos:
                        _pos = new Pos(xmlNode, ref bledy);
                        break;
                    case GmlGeometryPrimitives_Tags.radius:
                        _radius = new Radius(xmlNode, ref nilReason, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10910), this, GmlGeometryPrimitives_Tags.posOrPointPropety, xmlNode.Name)); break;
                }
            }
        }

        /// <summary>
        /// Konstruktor na podstawie reprezentacji WKT
        /// </summary>
        /// <param name="wkt">wartość w formacie WKT</param>
        public CircleByCenterPoint(string wkt)
        : base()
        {
            throw new NotImplementedException("Parsowanie formatu " + GmlGeometryPrimitives_Tags.CircleByCenterPoint + " nie może być wykonane.");
        }

        /// <summary>
        /// Zamienia wejściowy ciąg znaków WKT na dane w tej klasie
        /// </summary>
        /// <param name="wkt">format WKT wybranej klasy geometrycznej</param>
        public override void FromWKT(string wkt)
        {
            throw new NotImplementedException("Parsowanie formatu " + GmlGeometryPrimitives_Tags.CircleByCenterPoint + " nie może być wykonane.");
        }

        /// <summary>
        /// Tworzenie elementu xml na podstawie klasy implementującej IForCreationOfElement
        /// </summary>
        /// <param name="xmlDocument">dokument xml</param>
        /// <param name="migrateMode">czy tworzyć węzeł w trybie migracji - zmienia nazwy namespace'ów na stare oraz pozwala na generowanie z nilReason</param>
        /// <returns>węzeł xml</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = xmlDocument.CreateElement(GML_Namespace.Prefix(), GmlGeometryPrimitives_Tags.CircleByCenterPoint, GML_Namespace.Namespace());
            // numArc is always written as 1. base.ToXml is not called, so only this attribute, the
            // center and the radius are emitted.
            XmlAttribute att = xmlDocument.CreateAttribute(GmlGeometryPrimitives_Tags.numArc);
            att.Value = "1";
            element.Attributes.Append(att);
            if (this.Pos != null)
            {
                element.AppendChild(this.Pos.ToXml(xmlDocument, false));
            }
            if (this.Radius != null)
            {
                // When Radius.Uom is null, uomEnum stays null and its ToString gives an empty
                // string, which AppendXmlElement then receives as the unit.
                UOM? uomEnum = null;
                if (this.Radius.Uom != null)
                {
                    uomEnum = this.Radius.Uom;
                }
                element.AppendXmlElement(GmlGeometryPrimitives_Tags.radius, this.Radius, GML_Namespace.Prefix(), uomEnum.ToString());
            }

            return element;
        }
    }
}
