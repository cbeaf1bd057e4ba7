using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Envelope.
    /// </summary>
    public class Envelope : GM_Object
    {
        #region Member Variables

        /// <summary>
        /// LowerCorner.
        /// </summary>
        private DirectPosition lowerCorner;

        /// <summary>
        /// UpperCorner.
        /// </summary>
        private DirectPosition upperCorner;
        #endregion

        #region Properties
        /// <summary>
        /// Coordinates.
        /// </summary>
        public override DirectPositionList Coordinates { get { return new DirectPositionList(new List<DirectPosition>() { new DirectPosition(this.lowerCorner.X, this.lowerCorner.Y), new DirectPosition(this.upperCorner.X, this.upperCorner.Y) }); } }

        /// <summary>
        /// AllCoordinates.
        /// </summary>
        public override DirectPositionList AllCoordinates { get { return new DirectPositionList(new List<DirectPosition>() { new DirectPosition(this.lowerCorner.X, this.lowerCorner.Y), new DirectPosition(this.upperCorner.X, this.upperCorner.Y) }); } }

        /// <summary>
        /// An envelope is its own bound; the same instance is returned, not a copy.
        /// </summary>
        public override Envelope Bound => this;

        public DirectPosition LowerCorner { get => lowerCorner; set => lowerCorner = value; }
    
        public DirectPosition UpperCorner { get => upperCorner; set => upperCorner = value; }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lowerCorner"> LowerCorner. </param>
        /// <param name="upperCorner"> UpperCorner. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Envelope(Pos lowerCorner, Pos upperCorner, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // Only X and Y are copied from each Pos into new DirectPositions.
            this.lowerCorner = new DirectPosition(lowerCorner.X, lowerCorner.Y);
            this.upperCorner = new DirectPosition(upperCorner.X, upperCorner.Y);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lowerCorner"> LowerCorner. </param>
        /// <param name="upperCorner"> UpperCorner. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Envelope(DirectPosition lowerCorner, DirectPosition upperCorner, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // These DirectPositions are stored as given, not copied, so later changes to them show
            // in this envelope.
            this.lowerCorner = lowerCorner;
            this.upperCorner = upperCorner;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="x1"> xmin. </param>
        /// <param name="y1"> ymin. </param>
        /// <param name="x2"> xmax. </param>
        /// <param name="y2"> ymax. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Envelope(double x1, double y1, double x2, double y2, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.lowerCorner = new DirectPosition(x1, y1);
            this.upperCorner = new DirectPosition(x2, y2);
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Envelope(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Child elements are matched by qualified Name, so a prefixed "gml:lowerCorner" lands
            // in the unknown-element branch. A repeated corner overwrites the earlier one.
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    case "lowerCorner":
                        this.lowerCorner = new DirectPosition(xmlNode, ref bledy);
                        break;
                    case "upperCorner":
                        this.upperCorner = new DirectPosition(xmlNode, ref bledy);
                        break;
                    default:
                        // Unknown children are recorded but do not stop parsing, so the remaining
                        // corners are still read.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10040), this, "Nieznany element", xmlNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny w postaci WKT. </param>
        public Envelope(string wkt) : base(null, null, null)
        {
            this.FromWKT(wkt);
        }

        /// <summary>
        /// Parsowanie z WKT.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny WKT. </param>
        public override void FromWKT(string wkt)
        {
            // The text is parsed as a polygon and only its bounding box is kept, so any polygon
            // text produces the envelope around it.
            var p = SytaVio.GML.Geometry.WKTConverter.WKT2Polygon(wkt);
            this.lowerCorner = p.Bound.LowerCorner;
            this.upperCorner = p.Bound.UpperCorner;
        }

        /// <summary>
        /// Sprawdzenie ograniczen powodujacych niezgodnosc ze schematem XSD.
        /// </summary>
        /// <param name="xml"> Czy sprawdzać pod kątem zgodności ze schematem XSD? Przy ustawieniu False nie weryfikowany jest atrybut "gmlId". </param>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // A corner stays null when the XML element lacked it; ToXml assumes both corners are
            // set.
            if (this.lowerCorner == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10042), this, "Niepoprawny element \"lowerCorner\"", null));
            }

            if (this.upperCorner == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10043), this, "Niepoprawny element \"upperCorner\"", null));
            }

            return bledy;
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode).RenameNode("Envelope", "http://www.opengis.net/gml");

            var xmlLowerCorner = xmlDocument.CreateElement("gml", "lowerCorner", "http://www.opengis.net/gml");
            // Both corners must be non-null here; CheckConstraints reports missing corners as
            // errors 10042 and 10043.
            xmlLowerCorner.InnerText = this.lowerCorner.ToString();

            var xmlUpperCorner = xmlDocument.CreateElement("gml", "upperCorner", "http://www.opengis.net/gml");
            xmlUpperCorner.InnerText = this.upperCorner.ToString();

            // Schema order is lowerCorner, then upperCorner.
            xmlObject.AppendChild(xmlLowerCorner);
            xmlObject.AppendChild(xmlUpperCorner);

            return xmlObject;
        }
        #endregion
    }

    /// <summary>
    /// Exterior.
    /// </summary>
    public class Exterior : AbstractRing
    {
        protected LinearRing linearRing;
        protected Ring ring;
        #region Properties
        /// <summary>
        /// Bound.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                // LinearRing takes precedence over Ring in every accessor. If neither is set, the
                // reads return null and writes to PosList are silently dropped.
                if (this.linearRing != null)
                {
                    return this.linearRing.Bound;
                }
                else if (this.ring != null)
                {
                    return this.ring.Bound;
                }

                return null;
            }
        }

        /// <summary>
        /// PosList.
        /// </summary>
        public override PosList PosList
        {
            get
            {
                if (this.linearRing != null)
                {
                    return this.linearRing.PosList;
                }
                else if (this.ring != null)
                {
                    return this.ring.PosList;
                }

                return null;
            }

            set
            {
                if (this.linearRing != null)
                {
                    this.linearRing.PosList = value;
                }
                else if (this.ring != null)
                {
                    this.ring.PosList = value;
                }
            }
        }

        /// <summary>
        /// Coordinates.
        /// </summary>
        public override DirectPositionList Coordinates
        {
            get
            {
                if (this.linearRing != null)
                {
                    return this.linearRing.Coordinates;
                }
                else if (this.ring != null)
                {
                    return this.ring.Coordinates;
                }

                return null;
            }
        }

        /// <summary>
        /// AllCoordinates.
        /// </summary>
        public override DirectPositionList AllCoordinates
        {
            get
            {
                if (this.linearRing != null)
                {
                    return this.linearRing.AllCoordinates;
                }
                else if (this.ring != null)
                {
                    return this.ring.AllCoordinates;
                }

                return null;
            }
        }
    
        public LinearRing LinearRing { get => linearRing; set => linearRing = value; }
    
        public Ring Ring { get => ring; set => ring = value; }
        #endregion
        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Exterior(string wkt) : base(null, null, null)
        {
            this.FromWKT(wkt);
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="linearRing"> LinearRing. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Exterior(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.linearRing = linearRing;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Exterior(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // The inner ring's nilReason goes into this local and is never passed to the caller's
            // nilReason.
            NilReason? tmpNilReason = null;

            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    // If both LinearRing and Ring are present, both are kept, but every accessor
                    // and ToXml use only the LinearRing.
                    case "LinearRing":
                        this.linearRing = new LinearRing(xmlNode, ref tmpNilReason, ref bledy);
                        break;
                    case "Ring":
                        this.ring = new Ring(xmlNode, ref tmpNilReason, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10058), this, "Nieznany element", xmlNode.Name));
                        break;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Parsowanie z WKT.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny WKT. </param>
        public override void FromWKT(string wkt)
        {
            // Text always produces a LinearRing, never a Ring.
            this.linearRing = new LinearRing(WKTConverter.WKT2LinearRing(wkt).PosList);
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode);

            // Zmiana nazwy nadanej przez wersję abstrakcyjną. 
            xmlObject = xmlObject.RenameNode("exterior", "http://www.opengis.net/gml");

            // Only one ring is written, preferring LinearRing. An exterior with neither ring
            // produces an empty element.
            if (this.linearRing != null)
            {
                xmlObject.AppendChild(this.linearRing.ToXml(xmlDocument, false));
            }
            else if (this.ring != null)
            {
                xmlObject.AppendChild(this.ring.ToXml(xmlDocument, false));
            }

            return xmlObject;
        }
        #endregion
    }

    /// <summary>
    /// Lista geometrii.
    /// </summary>
    public class GeometryCollection : List<GM_Object>, IToXml, IToWKT
    {
        public GeometryCollection() : base()
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="wkt"> Zbiór obiektów geometrycznych w postaci WKT. </param>
        public GeometryCollection(string wkt) : this()
        {
            this.FromWKT(wkt);
        }

        /// <summary>
        /// Wszystkie współżędne.
        /// </summary>
        public DirectPositionList Coordinates
        {
            get
            {
                var posList = new DirectPositionList();

                foreach (var geoObj in this)
                {
                    // Members whose Coordinates are null are skipped, and the rest are
                    // concatenated in list order.
                    if (geoObj.Coordinates != null)
                    {
                        posList.AddRange(geoObj.Coordinates);
                    }
                }

                return posList;
            }
        }

        /// <summary>
        /// Wszystkie współrzędne.
        /// </summary>
        public DirectPositionList AllCoordinates
        {
            get
            {
                var posList = new DirectPositionList();

                foreach (var geoObj in this)
                {
                    if (geoObj.AllCoordinates != null)
                    {
                        posList.AddRange(geoObj.AllCoordinates);
                    }
                }

                return posList;
            }
        }

        public int Srid
        {
            get {
                // The first member with a non-zero Srid wins. Later members with a different Srid
                // are ignored, and 0 means no member had one.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Srid != 0)
                    {
                        return this[i].Srid;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Ograniczający prostokąt.
        /// </summary>
        public Envelope Bound
        {
            get
            {
                // The same inverted start as in LinearRing.Bound. An empty collection returns
                // lower corner (MaxValue, MaxValue) and upper corner (MinValue, MinValue), not
                // null.
                var yMax = double.MinValue;
                var xMax = double.MinValue;
                var yMin = double.MaxValue;
                var xMin = double.MaxValue;

                foreach (var geoObj in this)
                {
                    // Every member must return a Bound with both corners set. A member whose Bound
                    // is null, such as an Exterior holding neither ring, throws here.
                    var bound = geoObj.Bound;
                    // Minimums come from each member's lower corner and maximums from its upper
                    // corner. Boxes (0,0)-(2,1) and (1,-1)-(3,0) merge to (0,-1)-(3,1).
                    xMin = Math.Min(xMin, bound.LowerCorner.X);
                    yMin = Math.Min(yMin, bound.LowerCorner.Y);
                    xMax = Math.Max(xMax, bound.UpperCorner.X);
                    yMax = Math.Max(yMax, bound.UpperCorner.Y);
                }

                return new Envelope(new Pos(xMin, yMin), new Pos(xMax, yMax));
            }
        }

        /// <summary>
        /// Parsowanie ze zbioru obiektów geometrycznych w postaci WKT.
        /// </summary>
        /// <param name="wkt"> Zbiór obiektów geometrycznych w postaci WKT. </param>
        public void FromWKT(string wkt)
        {
            // Parsed members are appended, so calling this again on a filled collection adds to it
            // rather than replacing it.
            foreach (var genObj in WKTConverter.WKT2GeometryCollection(wkt))
            {
                this.Add(genObj);
            }
        }

        /// <summary>
        /// Konwersja do zbioru obiektów geometrycznych w postaci WKT.
        /// </summary>
        /// <returns> Zbiór obiektów geometrycznych w postaci WKT. </returns>
        public string ToWKT()
        {
            return WKTConverter.ToWKT(this);
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlObject = xmlDocument.CreateElement("gml", "GeometryCollection", "http://www.opengis.net/gml");

            // An empty collection writes an empty GeometryCollection element.
            if (this.Count > 0)
            {
                foreach (var geoObj in this)
                {
                    var xmlGeometryMember = xmlDocument.CreateElement("gml", "geometryMember", "http://www.opengis.net/gml");
                    // Members are written with migrateMode false, whatever the caller passed.
                    xmlGeometryMember.AppendChild(geoObj.ToXml(xmlDocument, false));

                    xmlObject.AppendChild(xmlGeometryMember);
                }
            }

            return xmlObject;
        }

        /// <summary>
        /// Text form is WKT, and ToString is the same as ToWKT.
        /// </summary>
        public override string ToString()
        {
            return ToWKT();
        }
    }
    /// <summary>
    /// Krzywa ciągła - 1D.
    /// </summary>
    public abstract class GM_Curve : GM_Primitive
    {
        #region Properties

        /// <summary>
        /// Fragmenty krzywej.
        /// </summary>
        public Segments Segments
        {
            get
            {
                // A LineString has no stored segments, so each read wraps it in a new
                // single-segment list; changes to that list are not kept.
                if (this is Curve)
                {
                    return ((Curve)this).Segments;
                }
                else if (this is LineString)
                {
                    return new Segments() { new Segment(((LineString)this)) };
                }

                return null;
            }

            set
            {
                // Null is replaced with an empty list so a Curve never holds null segments.
                if (value == null)
                {
                    value = new Segments();
                }

                // The setter has an effect only on a Curve; for any other curve type the value is
                // silently dropped.
                if (this is Curve)
                {
                    ((Curve)this).Segments = value;
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Curve(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Curve(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode).RenameNode("AbstractCurve", "http://www.opengis.net/gml");

            return xmlObject;
        }

        /// <summary>
        /// Utworzenie obiektu geometrycznego na podstawie XMLa.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        /// <return> AbstractCurve. </return>
        public static GM_Curve Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Curve tmpObject = null;

            // Only LineString and Curve are curves. Anything else adds catalogue error 10044 and
            // returns null.
            switch (xmlElement.Name)
            {
                case "LineString":
                    tmpObject = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    tmpObject = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10044), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }

            return tmpObject;
        }
        #endregion
    }

    /// <summary>
    /// Obiekt geometryczny.
    /// </summary>
    public abstract class GM_Object : IToXml, IToWKT
    {
        #region Member Variables

        /// <summary>
        /// Id.
        /// </summary>
        private string gmlId;

        /// <summary>
        /// Srs name.
        /// </summary>
        private string srsName;

        /// <summary>
        /// Srs dimension.
        /// </summary>
        private int? srsDimension;

        #endregion

        #region Properties
        /// <summary>
        /// Coordinates.
        /// </summary>
        public abstract DirectPositionList Coordinates { get; }

        /// <summary>
        /// Coordinates.
        /// </summary>
        public abstract DirectPositionList AllCoordinates { get; }

        /// <summary>
        /// Bound.
        /// </summary>
        public abstract Envelope Bound { get; }

        /// <summary>
        /// Id.
        /// </summary>
        public string GmlId { get => gmlId; set => gmlId = value; }

        /// <summary>
        /// Nazwa odwołania przestrzennego.
        /// </summary>
        public string SrsName { get => srsName; set => srsName = value; }

        /// <summary>
        /// Wymiar przestrzenny = 2 - jeżeli podany wszystkie współrzędne punktów posiadają dwie wartości współrzędnych.
        /// </summary>
        public int? SrsDimension { get => srsDimension; set => srsDimension = value; }

        /// <summary>
        /// Błędy parsowania.
        /// </summary>
        internal List<Blad> validationErrors = new List<Blad>();
        public List<Blad> Bledy { get => validationErrors; }

        /// <summary>
        /// Indentyfikator przestrzenny EPSG obiektu geometrycznego.
        /// </summary>
        public int Srid
        {
            get
            {
                // 0 means no usable identifier. Only the "EPSG:" prefix is removed, so "EPSG:2180"
                // gives 2180, while any other prefix or a null srsName leaves 0 because TryParse
                // fails without throwing.
                int Srid = 0;

                if (this.srsName != null)
                    Int32.TryParse(this.srsName.Replace("EPSG:", ""), out Srid);

                return Srid;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Object(string gmlId = null, string srsName = null, int? srsDimension = null)
        {
            this.gmlId = gmlId;
            this.srsName = srsName;
            this.srsDimension = srsDimension;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Object(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            // This list only soaks up srsDimension lookup errors and is never merged into bledy.
            var tmpBledy = new List<Blad>();

            // Attributes are read only when the caller asks for them, so nested elements built
            // with the default false flags keep null id, srsName and srsDimension.
            if (gmlId)
            {
                this.gmlId = xmlElement.GetAttributeFromXml("id", ref bledy);
            }

            if (srsName)
            {
                this.srsName = xmlElement.GetAttributeFromXml("srsName", ref bledy);
            }

            if (srsDimension)
            {
                // Lookup errors for srsDimension go to a local list that is then dropped, so a
                // missing srsDimension attribute is never reported, unlike id and srsName, which
                // report into bledy.
                var srsDimensionValue = xmlElement.GetAttributeFromXml("srsDimension", ref tmpBledy);

                if (!string.IsNullOrEmpty(srsDimensionValue))
                {
                    // int.Parse throws on a non-numeric value; this is not recorded as a Blad.
                    this.srsDimension = int.Parse(srsDimensionValue);
                }
            }
        }

        /// <summary>
        /// Utworzenie obiektu geometrycznego na podstawie WKT.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny WKT. </param>
        /// <return> AbstractGeometry. </return>
        public static GM_Object CreateFromWKT(string wkt)
        {
            // The checks run in order and use StartsWith. "MULTISURFACE" does not start with
            // "SURFACE", so the order does not matter for these prefixes. Leading whitespace or
            // any other type name makes this return null; POLYGON and MULTIPOLYGON, as ToWKT
            // writes surfaces, read as Surface and MultiSurface.
            if(wkt.ToUpper().StartsWith("POINT"))
            {
                return new Point(wkt);
            }
            else if (wkt.ToUpper().StartsWith("LINESTRING"))
            {
                return new LineString(wkt);
            }
            else if (wkt.ToUpper().StartsWith("CURVE"))
            {
                return new Curve(wkt);
            }
            else if (wkt.ToUpper().StartsWith("SURFACE"))
            {
                return new Surface(wkt);
            }
            else if (wkt.ToUpper().StartsWith("MULTISURFACE"))
            {
                return new MultiSurface(wkt);
            }
            else if (wkt.ToUpper().StartsWith("MULTIPOLYGON"))
            {
                return new MultiSurface(wkt);
            }
            else if (wkt.ToUpper().StartsWith("POLYGON"))
            {
                return new Surface(wkt);
            }

            return null;
        }
        #endregion Constructors

        #region Methods 

        #region IToWKT Members

        /// <summary>
        /// Parsowanie z WKT.
        /// </summary>
        public abstract void FromWKT(string wkt);

        /// <summary>
        /// Konwersja do formatu WKT.
        /// </summary>
        /// <returns> Obiekt geometryczny w postaci WKT. </returns>
        public virtual string ToWKT()
        {
            return WKTConverter.ToWKT(this);
        }

        #endregion

        #region IConvert Members

        /// <summary>
        /// Sprawdzenie ograniczen powodujacych niezgodnosc ze schematem XSD.
        /// </summary>
        /// <param name="xml"> Czy sprawdzać pod kątem zgodności ze schematem XSD? Przy ustawieniu False nie weryfikowany jest atrybut "gmlId". </param>
        public virtual List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            // Null means the attribute is absent, which is allowed; only a value that is present
            // but empty counts as an error.
            if (this.gmlId != null && this.gmlId == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10045), this, "Błędna wartość atrybutu \"gml:id\"", null));
            }

            // As with gml:id, only an empty srsName is an error; null is accepted.
            if (this.srsName != null && this.srsName == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10046), this, "Błędna wartość atrybutu \"srsName\"", null));
            }

            return bledy;
        }

        /// <summary>
        /// Utworzenie instancji na podstawie XML.
        /// </summary>
        /// <param name="xmlElement"> Element Xml. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        /// <return> GeometryPropertyType. </return>
        public static GM_Object Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Object tmpObject = null;

            // Matching uses the qualified Name, so an element written with a prefix, such as
            // "gml:Point", falls through to the default branch and is reported as unknown.
            switch (xmlElement.Name)
            {
                case "Point":
                    tmpObject = new Point(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LineString":
                    tmpObject = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LinearRing":
                    tmpObject = new LinearRing(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Envelope":
                    tmpObject = new Envelope(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Surface":
                    tmpObject = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "MultiSurface":
                    tmpObject = new MultiSurface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "PolygonPatch":
                    tmpObject = new PolygonPatch(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    tmpObject = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    tmpObject = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    // An unknown element records a catalogue error and returns null, so callers
                    // must expect null.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10047), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }

            return tmpObject;
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Subclasses rename this element to their own GML name. The id, srsName and
            // srsDimension attributes are set here, so every derived element keeps them after
            // renaming.
            var xmlObject = xmlDocument.CreateElement("gml", "AbstractGeometry", "http://www.opengis.net/gml");

            if (this.gmlId != null)
            {
                // gml:id sits in the GML namespace, while srsName and srsDimension are created
                // without a namespace.
                var xmlGmlId = xmlDocument.CreateAttribute("gml", "id", "http://www.opengis.net/gml");
                xmlGmlId.InnerText = this.gmlId;
                xmlObject.Attributes.Append(xmlGmlId);
            }

            if (this.srsName != null)
            {
                var xmlSrsName = xmlDocument.CreateAttribute("srsName");
                xmlSrsName.InnerText = this.srsName;
                xmlObject.Attributes.Append(xmlSrsName);
            }

            if (this.srsDimension.HasValue)
            {
                var xmlSrsDimension = xmlDocument.CreateAttribute("srsDimension");
                xmlSrsDimension.InnerText = this.srsDimension.ToString();
                xmlObject.Attributes.Append(xmlSrsDimension);
            }

            return xmlObject;
        }
        #endregion
        #region Class

        /// <summary>
        /// Override to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToWKT();
        }

        #endregion Class

        #endregion Methods

    }
    /// <summary>
    /// Podstawowy typ obiektu geometrycznego.
    /// </summary>
    public abstract class GM_Primitive : GM_Object
    {
        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Primitive(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Primitive(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode).RenameNode("AbstractGeometricPrimitive", "http://www.opengis.net/gml");

            return xmlObject;
        }

        /// <summary>
        /// Utworzenie obiektu geometrycznego na podstawie XML.
        /// </summary>
        /// <param name="xmlElement"> Element XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        /// <return> AbstractGeometricPrimitive. </return>
        public static GM_Primitive Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Primitive tmpObject = null;

            // Envelope, MultiSurface and PolygonPatch are not accepted here, although
            // GM_Object.Create accepts them; they go to the default error.
            switch (xmlElement.Name)
            {
                case "Point":
                    tmpObject = new Point(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Surface":
                    tmpObject = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    tmpObject = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    tmpObject = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LineString":
                    tmpObject = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LinearRing":
                    tmpObject = new LinearRing(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10048), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }

            return tmpObject;
        }
        #endregion
    }
    /// <summary>
    /// Powierzchnia ciągła - 2D.
    /// </summary>
    public abstract class GM_Surface : GM_Primitive
    {
        #region Properties

        /// <summary>
        /// Wektor wartości zewnętrznej.
        /// </summary>
        public abstract Exterior Exterior { get; set; }

        /// <summary>
        /// Wektor wartości wewnętrznej.
        /// </summary>
        public abstract List<Interior> Interiors { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Surface(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public GM_Surface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Utworzenie obiektu geometrycznego na podstawie XMLa.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        /// <return> AbstractSurface. </return>
        public static GM_Surface Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Surface tmpObject = null;

            // Only Surface and Polygon count as surfaces. Any other name adds error 10049 and
            // returns null.
            switch (xmlElement.Name)
            {
                case "Surface":
                    tmpObject = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    tmpObject = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10049), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }

            return tmpObject;
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlObject = base.ToXml(xmlDocument, migrateMode).RenameNode("AbstractSurface", "http://www.opengis.net/gml");

            return xmlObject;
        }
        #endregion
    }

    /// <summary>
    /// Interior.
    /// </summary>
    public class Interior : Exterior
    {
        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Interior(string wkt) : base(wkt)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="linearRing"> LinearRing. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Interior(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimension = null) : base(linearRing, gmlId, srsName, srsDimension)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public Interior(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode).RenameNode("interior", "http://www.opengis.net/gml");

            return xmlObject;
        }
        #endregion
    }

    /// <summary>
    /// LinearRing.
    /// </summary>
    public class LinearRing : AbstractRing
    {
        #region Member variables
        private PosList posList = new PosList(new List<Pos>());
        #endregion Member variables

        #region Properties

        /// <summary>
        /// Bound.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                // The extremes start at the opposite ends of the double range so that the first
                // position replaces all four. With no positions the values stay put, and the
                // envelope comes out inverted: lower corner (MaxValue, MaxValue), upper corner
                // (MinValue, MinValue).
                var yMax = double.MinValue;
                var xMax = double.MinValue;
                var yMin = double.MaxValue;
                var xMin = double.MaxValue;

                // Only X and Y are read, so the envelope is always two-dimensional whatever
                // srsDimension says.
                foreach (var pos in this.posList)
                {
                    xMin = Math.Min(xMin, pos.X);
                    yMin = Math.Min(yMin, pos.Y);
                    xMax = Math.Max(xMax, pos.X);
                    yMax = Math.Max(yMax, pos.Y);
                }

                return new Envelope(new Pos(xMin, yMin), new Pos(xMax, yMax));
            }
        }

        /// <summary>
        /// PosList.
        /// </summary>
        public override PosList PosList { get => this.posList; set => this.posList = value; }

        /// <summary>
        /// Coordinates.
        /// </summary>
        public override DirectPositionList Coordinates
        {
            get
            {
                var coords = new DirectPositionList();

                // W obiektach klasy Geometry jako pierwszy i ostatni element przyjmowany był zawsze ten sam punkt - gml:LinearRing wymaga tego od samego początki.
                for (int i = 0; i < this.posList.Count - 1; i++)
                {
                    coords.Add(this.posList[i].DirectPosition);
                }

                return coords;
            }
        }

        /// <summary>
        /// AllCoordinates.
        /// </summary>
        public override DirectPositionList AllCoordinates
        {
            get
            {
                var coords = new DirectPositionList();

                // Unlike Coordinates, this keeps the repeated closing position, so a closed ring
                // of five stored positions yields all five.
                for (int i = 0; i < this.posList.Count; i++)
                {
                    coords.Add(this.posList[i].DirectPosition);
                }

                return coords;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="posList">. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public LinearRing(PosList posList, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.posList = posList;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="xmlElement"> Element z XML. </param>
        /// <param name="nilReason"> NilReason. </param>
        /// <param name="bledy"> Błędy parsowania. </param>
        /// <param name="gmlId"> GmlId. </param>
        /// <param name="srsName"> SrsName. </param>
        /// <param name="srsDimension"> SrsDimension. </param>
        public LinearRing(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.Name)
                {
                    // posList and coordinates replace the whole list, while each pos element is
                    // appended to it. A pos that comes before a posList is therefore lost.
                    case "posList":
                    case "coordinates":
                        // PosList may return null or partial data, and parse errors go into bledy.
                        this.posList = new PosList(xmlNode, ref bledy);
                        break;
                    case "pos":
                        this.posList.Add(new Pos(xmlNode, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10050), this, "Nieznany element", xmlNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny w postaci WKT. </param>
        public LinearRing(string wkt) : base(null, null, null)
        {
            this.FromWKT(wkt);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Parsowanie z WKT.
        /// </summary>
        /// <param name="wkt"> Obiekt geometryczny WKT. </param>
        public override void FromWKT(string wkt)
        {
            // Only the positions are taken from the parsed ring; its id and srsName are not.
            this.posList = WKTConverter.WKT2LinearRing(wkt).PosList;
        }

        /// <summary>
        /// Sprawdzenie ograniczen powodujacych niezgodnosc ze schematem XSD.
        /// </summary>
        /// <param name="xml"> Czy sprawdzać pod kątem zgodności ze schematem XSD? Przy ustawieniu False nie weryfikowany jest atrybut "gmlId". </param>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Null is possible only when it is set to null explicitly, because the field starts as
            // an empty list.
            if (this.posList == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10051), this, "Niepoprawny element \"posList\"", null));
            }

            return bledy;
        }

        /// <summary>
        /// Konwersja do formatu XML.
        /// </summary>
        /// <param name="xmlDocument"> Dokument XML. </param>
        /// <returns> Element XML. </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Stworzenie wlasciwego elementu XML operujac na wersji abstrakcyjnej.
            var xmlObject = base.ToXml(xmlDocument, migrateMode);

            // Zmiana nazwy nadanej przez wersję abstrakcyjną. 
            xmlObject = xmlObject.RenameNode("LinearRing", "http://www.opengis.net/gml");

            // A null list writes an empty LinearRing, which CheckConstraints reports as error
            // 10051.
            if (this.posList != null)
            {
                xmlObject.AppendChild(this.posList.ToXml(xmlDocument, false));
            }

            return xmlObject;
        }
        #endregion
    }

}
