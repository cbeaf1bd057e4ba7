using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Holds either a LineString or a Curve. When both are set, the line string wins in every
    /// getter and in ToXml.
    /// </summary>
    public class CurveMember : GM_Curve
    {
        #region properties
        protected LineString lineString = null;
        protected Curve curve = null;

        public override Envelope Bound
        {
            get
            {
                if (this.lineString != null)
                {
                    return this.lineString.Bound;
                }
                else if (this.curve != null)
                {
                    return this.curve.Bound;
                }
                // With neither part set, Bound, Coordinates, AllCoordinates and PosList all return
                // null.
                return null;
            }
        }

        public override DirectPositionList Coordinates
        {
            get
            {
                if (this.lineString != null)
                {
                    return this.lineString.Coordinates;
                }
                else if (this.curve != null)
                {
                    return this.curve.Coordinates;
                }
                return null;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                if (this.lineString != null)
                {
                    return this.lineString.AllCoordinates;
                }
                else if (this.curve != null)
                {
                    return this.curve.AllCoordinates;
                }
                return null;
            }
        }

        public PosList PosList
        {
            get
            {
                if (this.lineString != null)
                {
                    return this.lineString.PosList;
                }
                else if (this.curve != null)
                {
                    return this.curve.PosList;
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// A call with one string argument binds to this overload, not the optional-parameter one.
        /// Overload resolution prefers the candidate that omits no arguments, so new
        /// CurveMember("x") parses "x" as WKT.
        /// </summary>
        public CurveMember(string wkt)
            : base()
        {
            this.FromWKT(wkt);
        }

        /// <summary>
        /// Konstruktor abstrakcyjny z opcjami.
        /// </summary>
        /// <param name="gmlId">identyfikator GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public CurveMember(string gmlId = null, string srsName = null, int? srsDimension = null)
                   : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor na podstawie obiektu LineString.
        /// </summary>
        /// <param name="lineString">element LineString</param>
        /// <param name="gmlId">Id GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public CurveMember(LineString lineString, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            this.lineString = lineString;
        }

        /// <summary>
        /// Konstruktor na podstawie obiektu Curve.
        /// </summary>
        /// <param name="curve">element Curve</param>
        /// <param name="gmlId">Id GML</param>
        /// <param name="srsName">nazwa systemu odniesienia</param>
        /// <param name="srsDimension">wymiary systemu odniesienia</param>
        public CurveMember(Curve curve, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            this.curve = curve;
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
        public CurveMember(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy,
            bool gmlId = false, bool srsName = false, bool srsDimension = false)
            : base()
        {
            // Nested parts are parsed with all three attribute checks on, whatever flags were
            // passed in. If several children of one kind appear, the last one wins.
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    case GmlGeometryPrimitives_Tags.LineString:
                        this.lineString = new LineString(xmlNode, ref nilReason, ref bledy, true, true, true);
                        break;
                    case GmlGeometryPrimitives_Tags.Curve:
                        this.curve = new Curve(xmlNode, ref nilReason, ref bledy, true, true, true);
                        break;
                    default:
                        // Any child other than LineString or Curve records error 10914 and is
                        // skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10914), this, GmlGeometryPrimitives_TagsHelper.OneCurve, xmlNode.Name)); break;
                }
            }
        }

        /// <summary>
        /// Zamienia wejściowy ciąg znaków WKT na dane w tej klasie
        /// </summary>
        /// <param name="wkt">format WKT wybranej klasy geometrycznej</param>
        public override void FromWKT(string wkt)
        {
            // WKT is always read as a line string. Because the line string takes precedence, it
            // then hides any curve set before.
            this.lineString = WKTConverter.WKT2LineString(wkt);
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

            // The element is renamed to the member tag in the GML namespace. Only one child is
            // written, chosen in the same order as the getters.
            element = element.RenameNode(GmlGeometryPrimitives_Tags.member, GML_Namespace.Namespace());
            if (this.lineString != null)
            {
                element.AppendChild(this.lineString.ToXml(xmlDocument, false));
            }
            else if (this.curve != null)
            {
                element.AppendChild(this.curve.ToXml(xmlDocument, false));
            }

            return element;
        }
    }
}
