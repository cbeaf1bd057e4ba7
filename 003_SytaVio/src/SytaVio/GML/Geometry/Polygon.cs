/*
 * Models a polygon as one exterior boundary plus zero or more interior boundaries. It can be built
 * from Exterior and Interior objects, from LinearRing rings, from GML children or from WKT.
 * Coordinates and AllCoordinates list the exterior's points first and then each interior's in
 * order, while Bound looks only at the exterior ring. CheckConstraints reports a missing exterior
 * on top of the base checks, and ToXml renames the base element and appends the exterior, then the
 * interiors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Polygon : GM_Surface
    {
        private Exterior _exterior;

        /// <summary>
        /// Starts empty so the LinearRing and XML constructors can append interiors. The Interiors
        /// setter and the constructors replace null with an empty list.
        /// </summary>
        private List<Interior> _interiors = new List<Interior>();

        /// <summary>
        /// Nazwa ograniczenia zewnętrznego.
        /// </summary>
        public override Exterior Exterior
        {
            get
            {
                return _exterior;
            }
            set
            {
                _exterior = value;
            }
        }

        /// <summary>
        /// Nazwa ograniczenia wewnętrznego.
        /// </summary>
        public override List<Interior> Interiors
        {
            get
            {
                return _interiors;
            }
            set
            {
                // Null is stored as an empty list so later loops over the interiors have a list to
                // walk.
                if (value == null)
                    value = new List<Interior>();

                _interiors = value;
            }
        }

        public override DirectPositionList Coordinates
        {
            get
            {
                // Exterior points come first, then each interior's points in list order; a missing
                // exterior simply contributes nothing.
                DirectPositionList allCoordinates = new DirectPositionList();
                if (this.Exterior != null)
                {
                    allCoordinates.AddRange(this.Exterior.Coordinates);
                }
                if (Interiors != null && Interiors.Count > 0)
                {
                    foreach (Interior interior in Interiors)
                    {
                        allCoordinates.AddRange(interior.Coordinates);
                    }
                }
                return allCoordinates;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Uses the same order as Coordinates, built from each ring's AllCoordinates.
                DirectPositionList allCoordinates = new DirectPositionList();
                if (this.Exterior != null)
                {
                    allCoordinates.AddRange(this.Exterior.AllCoordinates);
                }
                if (Interiors != null && Interiors.Count > 0)
                {
                    foreach (Interior interior in Interiors)
                    {
                        allCoordinates.AddRange(interior.AllCoordinates);
                    }
                }
                return allCoordinates;
            }
        }

        /// <summary>
        /// Wygenerowana ramka ograniczająca.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                // Only the exterior ring's positions are scanned. For example, exterior points
                // (0,0), (4,0) and (4,3) give lower (0,0) and upper (4,3). Without an exterior the
                // corners stay at double.MaxValue and double.MinValue.
                double startX = double.MaxValue;
                double startY = double.MaxValue;
                double endX = double.MinValue;
                double endY = double.MinValue;

                if (this.Exterior != null)
                {
                    foreach (Pos pos in this.Exterior.PosList)
                    {
                        startX = Math.Min(startX, pos.X);
                        startY = Math.Min(startY, pos.Y);
                        endX = Math.Max(endX, pos.X);
                        endY = Math.Max(endY, pos.Y);
                    }
                }

                return new Envelope(new Pos(startX, startY), new Pos(endX, endY));
            }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Polygon"/>.
        /// </summary>
        /// <param name="exterior">Nazwa ograniczenia zewnętrznego.</param>
        /// <param name="interiors">Nazwa ograniczenia wewnętrznego.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Polygon(Exterior exterior, List<Interior> interiors = null, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            _exterior = exterior;

            // The interiors list passed in is kept by reference, so later changes to it appear in
            // this polygon; null yields an empty list.
            if (interiors != null)
                _interiors = interiors;
            else
                _interiors = new List<Interior>();
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Polygon"/>.
        /// </summary>
        /// <param name="linearRing">Pierścień ograniczenia zewnętrznego.</param>
        /// <param name="interiors">Nazwa ograniczeń wewnętrznych.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Polygon(LinearRing linearRing, List<LinearRing> interiors = null, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // The exterior receives the same gmlId, srsName and srsDimension as the polygon. Each
            // interior ring is wrapped without them and appended to the initial empty list.
            _exterior = new Exterior(linearRing, gmlId, srsName, srsDimension);
            if (interiors != null)
            {
                foreach (LinearRing linearRingTemp in interiors)
                {
                    _interiors.Add(new Interior(linearRingTemp));
                }
            }
            else
                _interiors = new List<Interior>();
        }

        /// <summary>
        /// Konstruktor klasy <see cref="Polygon"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z ograniczeniem zewnętrznym i wewnętrznym.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public Polygon(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Children are read in document order: a later exterior element replaces an earlier
            // one, and every interior is appended. The caller's nilReason is passed straight to
            // both ring parsers.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case RRGMLLib.LibnameSpace_gml_exterior:
                        _exterior = new Exterior(element, ref nilReason, ref bledy);
                        break;
                    case RRGMLLib.LibnameSpace_gml_interior:
                        _interiors.Add(new Interior(element, ref nilReason, ref bledy));
                        break;
                    default:
                        // Other children are reported with catalogue error 10060 and skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10060), this, RRGMLLib.wartosc_Blad, element.Name));
                        break;
                }
            }

        }

        public Polygon(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Both the exterior and the interior list are taken over from the parsed polygon;
            // other attributes of this object are left untouched.
            Polygon polygonTemp = WKTConverter.WKT2Polygon(wkt);
            _exterior = polygonTemp._exterior;
            _interiors = polygonTemp._interiors;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base errors are returned together with this class's own errors.
            bledy.AddRange(base.CheckConstraints(xml));

            // Error 10061 flags a missing exterior; interiors are not checked here.
            if (_exterior == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10061), this, RRGMLLib.GML_exterior, RRGMLLib.wartosc_ContraintName_Null));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to the GML polygon name before the boundaries are
            // appended.
            result = result.RenameNode(RRGMLLib.GML_polygon, RRGMLLib.LibnamespaceUri_gml);

            if (_exterior != null)
            {
                result.AppendChild(_exterior.ToXml(xmlDocument));
            }
            // Interiors follow the exterior in list order, matching the order used by Coordinates.
            foreach (Interior interior in _interiors)
            {
                result.AppendChild(interior.ToXml(xmlDocument));
            }

            return result;
        }
    }
}
