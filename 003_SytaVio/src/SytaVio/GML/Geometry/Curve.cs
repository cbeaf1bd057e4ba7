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
    public class Curve : GM_Curve
    {
        #region properties
        /// <summary>
        /// Constructors and the Segments setter replace null with an empty Segments, so the getters
        /// below can enumerate it directly.
        /// </summary>
        private Segments _segments = new Segments();

        public override DirectPositionList Coordinates
        {
            get
            {
                DirectPositionList result = new DirectPositionList();
                // Positions are concatenated in segment order with no deduplication. A point
                // shared by adjacent segments appears once per segment that lists it.
                if (_segments != null && _segments.Count > 0)
                {
                    foreach (var segment in this._segments)
                    {
                        result.AddRange(segment.Coordinates);
                    }
                }
                return result;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                DirectPositionList result = new DirectPositionList();
                if (this._segments != null && this._segments.Count > 0)
                {
                    foreach (var segment in this._segments)
                    {
                        // Each segment supplies its own AllCoordinates here, where Coordinates
                        // above uses each segment's Coordinates instead.
                        result.AddRange(segment.AllCoordinates);
                    }
                }
                return result;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // With no segments, or only empty ones, the envelope stays inverted: min at
                // double.MaxValue and max at double.MinValue.
                double minX = double.MaxValue, minY = double.MaxValue,
                    maxX = double.MinValue, maxY = double.MinValue;

                foreach (Segment segment in this._segments)
                {
                    foreach (Pos pos in segment.PosList)
                    {
                        minX = System.Math.Min(minX, pos.X);
                        minY = System.Math.Min(minY, pos.Y);
                        maxX = System.Math.Max(maxX, pos.X);
                        maxY = System.Math.Max(maxY, pos.Y);
                    }
                }
                return new Envelope(new Pos(minX, minY), new Pos(maxX, maxY));
            }
        }

        public Segments Segments
        {
            get
            {
                return this._segments;
            }
            set
            {
                if (value == null)
                {
                    value = new Segments();
                }
                this._segments = value;
            }
        }

        public PosList PosList
        {
            get
            {
                // A new list is built on each read, so edits to the result do not reach the
                // segments. There is no setter.
                PosList result = new PosList();
                foreach (var segment in _segments)
                {
                    result.AddRange(segment.PosList);
                }

                return result;
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor na podstawie obiektu GM_Curve.
        /// </summary>
        /// <param name="segments">lista GM_CurveSegment</param>
        /// <param name="gmlId">Id GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public Curve(Segments segments, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            if (segments != null)
            {
                this._segments = segments;
            }
            else
            {
                this._segments = new Segments();
            }
        }

        /// <summary>
        /// Konstruktor na podstawie obiektu GM_Curve.
        /// </summary>
        /// <param name="segments">lista GM_CurveSegment</param>
        /// <param name="gmlId">Id GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public Curve(List<Segment> segments, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            if (segments != null)
            {
                this._segments = new Segments(segments);
            }
            else
            {
                this._segments = new Segments();
            }
        }

        /// <summary>
        /// Konstruktor na podstawie obiektu GM_Curve.
        /// </summary>
        /// <param name="segments">lista GM_CurveSegment</param>
        /// <param name="gmlId">Id GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public Curve(List<LineString> segments, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            if (segments != null)
            {
                this._segments = new Segments(segments);
            }
            else
            {
                this._segments = new Segments();
            }
        }

        /// <summary>
        /// Konstruktor na podstawie wczytanego pliku XML.
        /// </summary>
        /// <param name="xmlElement">element XML</param>
        /// <param name="nilReason">we wszystkich podklasach oprócz SecondAndLastControlPoints i LineString nilReason to wyliczony typ NilReasonEnumeration
        /// dla podklas SecondAndLastControlPoints nilReason to int?
        /// </param>
        /// <param name="bledy">lista błędów</param>
        /// <param name="gmlId">flaga mówiąca o tym czy ma sprawdzić i konwertować GML id</param>
        /// <param name="srsName">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS name</param>
        /// <param name="srsDimension">flaga mówiąca o tym czy ma sprawdzić i konwertować SRS dimension</param>
        public Curve(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy,
            bool gmlId = false, bool srsName = false, bool srsDimension = false)
            : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only segments children are accepted; any other child records error 10038.
                // Several segments children all add to the same list in document order.
                if (xmlNode.Name == GmlGeometryPrimitives_Tags.segments) // http://schemas.opengis.net/gml/3.2.1/curve.xsd
                {
                    // Enumerating an XmlNode walks its child nodes; OfType skips text, comments
                    // and whitespace.
                    foreach (var xmlNode2 in xmlNode.OfType<XmlElement>())
                    {
                        switch (xmlNode2.Name)
                        {
                            case GmlGeometryPrimitives_Tags.ArcByBulge:
                            case GmlGeometryPrimitives_Tags.LineStringSegment:
                            case GmlGeometryPrimitives_Tags.ArcString:
                                // All three accepted segment kinds go through the Segment
                                // constructor, which works out the kind from the element itself.
                                this._segments.Add(new Segment(xmlNode2, ref bledy));
                                break;
                            default:
                                // An unsupported segment kind records error 10037 and is skipped,
                                // so the curve keeps only the segments it recognised.
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10037), this, GmlGeometryPrimitives_Tags.segments, xmlNode2.Name));
                                break;
                        }
                    }
                }
                else
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10038), this, GmlGeometryPrimitives_Tags.segment, xmlNode.Name));
                }
            }
        }

        /// <summary>
        /// Konstruktor na podstawie reprezentacji WKT
        /// </summary>
        /// <param name="wkt">wartość w formacie WKT</param>
        public Curve(string wkt)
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
            _segments = WKTConverter.WKT2Curve(wkt).Segments;
        }

        /// <summary>
        /// Sprawdzanie spójności obiektu.
        /// </summary>
        /// <returns>lista błędów</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // A curve must have at least one segment; an empty one reports error 10039 and is not
            // otherwise changed.
            if (this._segments.Count == 0)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10039), this, GmlGeometryPrimitives_Tags.segments, GmlGeometryPrimitives_Tags.Empty));
            }
            return bledy;
        }

        /// <summary>
        /// Tworzenie elementu xml na podstawie klasy implementującej IForCreationOfElement
        /// </summary>
        /// <param name="xmlDocument">dokument xml</param>
        /// <param name="migrateMode">czy tworzyć węzeł w trybie migracji - zmienia nazwy namespace'ów na stare oraz pozwala na generowanie z nilReason</param>
        /// <returns>węzeł xml</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);

            // The base element carries the shared attributes and is renamed to the Curve tag in
            // the GML namespace before children are added.
            element = element.RenameNode(GmlGeometryPrimitives_Tags.Curve, GML_Namespace.Namespace());
            XmlElement segments = xmlDocument.CreateElement(GML_Namespace.Prefix(), GmlGeometryPrimitives_Tags.segments, GML_Namespace.Namespace());
            if (this._segments != null)
            {
                foreach (var segment in this._segments)
                {
                    segments.AppendChild(segment.ToXml(xmlDocument, false));
                }
            }
            // The segments wrapper is always written, even when it has no children.
            element.AppendChild(segments);

            return element;
        }
    }
}
