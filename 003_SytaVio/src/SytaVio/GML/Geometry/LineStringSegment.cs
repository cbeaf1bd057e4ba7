/*
 * Holds a curve segment as an ordered list of positions. The list can be given directly, taken
 * over from a LineString, read from a GML element or parsed from WKT text through WKTConverter.
 * The envelope and both coordinate views are recomputed from that one list on every read. ToXml
 * writes a bare segment element that holds only the list as a gml posList, with no attributes from
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class LineStringSegment : GM_Curve
    {
        /// <summary>
        /// Starts as an empty list so the XML constructor can append coord children before any
        /// posList element, or with none at all.
        /// </summary>
        private PosList _posList = new PosList(new List<Pos>());

        /// <summary>
        /// Wygenerowana ramka ograniczająca.
        /// </summary>
        public override Envelope Bound
        {
            // Scans every position for the smallest and largest X and Y. For example, positions
            // (1,5) and (3,2) give lower corner (1,2) and upper corner (3,5). With no positions
            // the corners stay at double.MaxValue and double.MinValue.
            get
            {
                double startX = double.MaxValue;
                double startY = double.MaxValue;
                double endX = double.MinValue;
                double endY = double.MinValue;

                foreach (Pos pos in _posList)
                {
                    startX = Math.Min(startX, pos.X);
                    startY = Math.Min(startY, pos.Y);
                    endX = Math.Max(endX, pos.X);
                    endY = Math.Max(endY, pos.Y);
                }
                return new Envelope(new Pos(startX, startY), new Pos(endX, endY));

            }
        }

        /// <summary>
        /// Współrzędne gemetryczne.
        /// </summary>
        public PosList PosList
        {
            get
            {
                return _posList;
            }
            set
            {
                _posList = value;
            }
        }

        public override DirectPositionList Coordinates { get { return _posList.DirectPositionList; } }

        public override DirectPositionList AllCoordinates { get { return _posList.DirectPositionList; } }

        /// <summary>
        /// Konstruktor klasy <see cref="LineStringSegment"/>.
        /// </summary>
        /// <param name="posList">Współrzędne brzegu pierścienia</param>
        public LineStringSegment(PosList posList) : base()
        {
            _posList = posList;
        }

        /// <summary>
        /// Konstruktor klasy <see cref="LineStringSegment"/>.
        /// </summary>
        /// <param name="linestring">Linia, której współrzędne są przejmowane.</param>
        public LineStringSegment(LineString linestring) : base()
        {
            // Keeps the same PosList instance as the line, so edits made through either object
            // show in both.
            _posList = linestring.PosList;
        }

        /// <summary>
        /// Konstruktor klasy <see cref="LineStringSegment"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z listą współrzędnych.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        public LineStringSegment(XmlElement xmlElement, ref List<Blad> bledy) : base()
        {
            // A posList or coordinates child replaces the whole list, while each coord child
            // appends one position. Coord children that come before a posList are therefore
            // discarded.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case RRGMLLib.GML_coordinates:
                    case RRGMLLib.LibnameSpace_gml_posList:
                        _posList = new PosList(element, ref bledy);
                        break;
                    case RRGMLLib.GML_coord:
                        _posList.Add(new Pos(element, ref bledy));
                        break;
                    default:
                        // Unknown children are reported with catalogue error 10909 and skipped,
                        // and parsing continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10909), this, RRGMLLib.GML_LineStringSegment, element.Name));
                        break;
                }
            }
        }

        public LineStringSegment(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            _posList = WKTConverter.WKT2LineString(wkt).PosList;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {

            // The element is built from scratch rather than from base.ToXml, so gml id and srs
            // attributes are not written.
            var xml = xmlDocument.CreateElement(RRGMLLib.LibnameSpace_gml, RRGMLLib.GML_LineStringSegment, RRGMLLib.LibnamespaceUri_gml);

            if(this.PosList != null)
                xml.AppendChild(this.PosList.ToXml(xmlDocument));

            return xml;
        }
    }
}
