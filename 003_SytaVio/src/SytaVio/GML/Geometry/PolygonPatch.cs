/*
 * Models a polygon-shaped patch: one exterior ring plus any interior rings, as collected by
 * Patches. It can be built from rings, from a GML polygonPatch element or from WKT. The coordinate
 * views list the exterior's points before the interiors', the envelope uses only the exterior, and
 * CheckConstraints adds a missing-exterior error to the base checks. ToXml renames the base
 * element to polygonPatch and appends the exterior followed by each interior.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class PolygonPatch : Patch
    {
        private Exterior _exterior;

        /// <summary>
        /// Starts empty so the ring and XML constructors can append to it.
        /// </summary>
        private List<Interior> _interiors = new List<Interior>();

        public override DirectPositionList Coordinates
        {
            get
            {
                // Exterior points come first, then each interior's in list order; a null exterior
                // adds nothing.
                DirectPositionList allCoordinates = new DirectPositionList();
                if (_exterior != null)
                {
                    allCoordinates.AddRange(_exterior.Coordinates);
                }
                if (_interiors != null && _interiors.Count > 0)
                {
                    foreach (Interior interior in _interiors)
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
                // Uses the same order as Coordinates, collected from each ring's AllCoordinates.
                DirectPositionList allCoordinates = new DirectPositionList();
                if (_exterior != null)
                {
                    allCoordinates.AddRange(_exterior.AllCoordinates);
                }
                if (_interiors != null && _interiors.Count > 0)
                {
                    foreach (Interior interior in _interiors)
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
                // Scans only the exterior ring's positions for the smallest and largest X and Y,
                // so interiors do not affect the box. For example, points (2,1), (5,1) and (5,6)
                // give lower (2,1) and upper (5,6).
                double startX = double.MaxValue;
                double startY = double.MaxValue;
                double endX = double.MinValue;
                double endY = double.MinValue;

                foreach (Pos pos in _exterior.PosList)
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
        /// Nazwa ograniczenia zewnętrznego.
        /// </summary>
        public Exterior Exterior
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
        public List<Interior> Interiors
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

        /// <summary>
        /// Konstruktor klasy <see cref="PolygonPatch"/>.
        /// </summary>
        /// <param name="exterior">Nazwa ograniczenia zewnętrznego.</param>
        /// <param name="interiors">Nazwa ograniczenia wewnętrznego.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public PolygonPatch(Exterior exterior, List<Interior> interiors = null, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            _exterior = exterior;

            // The given list is kept by reference, so later changes to it show in this patch; null
            // yields an empty list.
            if (interiors != null)
                _interiors = interiors;
            else
                _interiors = new List<Interior>();
        }

        /// <summary>
        /// Konstruktor klasy <see cref="PolygonPatch"/>.
        /// </summary>
        /// <param name="linearRing">Pierścień ograniczenia zewnętrznego.</param>
        /// <param name="interiors">Nazwa ograniczeń wewnętrznych.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public PolygonPatch(LinearRing linearRing, List<LinearRing> interiors = null, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // The exterior receives the patch's gmlId, srsName and srsDimension. Interior rings
            // are wrapped without them and appended in order.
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
        /// Konstruktor klasy <see cref="PolygonPatch"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z ograniczeniem zewnętrznym i wewnętrznym.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public PolygonPatch(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Children are read in document order: a later exterior replaces an earlier one, and
            // each interior is appended. The gmlId, srsName and srsDimension flags and the
            // caller's nilReason are passed on to both ring parsers.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case RRGMLLib.LibnameSpace_gml_exterior:
                        _exterior = new Exterior(element, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    case RRGMLLib.LibnameSpace_gml_interior:
                        _interiors.Add(new Interior(element, ref nilReason, ref bledy, gmlId, srsName, srsDimension));
                        break;
                    default:
                        // Other children are reported with catalogue error 10064 and skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10064), this, RRGMLLib.wartosc_Blad, element.Name));
                        break;
                }
            }

        }

        public PolygonPatch(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // The exterior and the interior list are taken from the parsed patch; other attributes
            // here stay as they were.
            PolygonPatch polygonPatchTemp = WKTConverter.WKT2PolygonPatch(wkt);
            _exterior = polygonPatchTemp._exterior;
            _interiors = polygonPatchTemp._interiors;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base check result is included.
            bledy.AddRange(base.CheckConstraints(xml));

            // Error 10065 flags a missing exterior; interiors are not checked.
            if (_exterior == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10065), this, RRGMLLib.GML_exterior, RRGMLLib.wartosc_ContraintName_Null));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to the GML polygonPatch name, which is the name Patches
            // looks for when reading children.
            result = result.RenameNode(RRGMLLib.GML_polygonPatch, RRGMLLib.LibnamespaceUri_gml);

            // The exterior is written first, then the interiors in list order.
            result.AppendChild(_exterior.ToXml(xmlDocument));
            foreach (Interior interior in _interiors)
            {
                result.AppendChild(interior.ToXml(xmlDocument));
            }

            return result;
        }
    }
}
