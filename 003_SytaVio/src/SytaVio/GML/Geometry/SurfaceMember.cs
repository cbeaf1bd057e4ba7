/*
 * Wraps either a Polygon or a Surface as one surface member and forwards every geometry query to
 * whichever is set. When both are present, the polygon takes priority. Getters return null and
 * setters do nothing when neither is set. A member can be built from either object, from WKT
 * (which always produces a polygon) or from a GML element whose Polygon or Surface child is
 * parsed. ToXml emits a renamed base element containing one of them.
 */
using SytaVio;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class SurfaceMember : GM_Surface
    {
        protected Polygon polygon = null;
        protected Surface surface = null;

        /// <summary>
        /// Null when neither geometry is set; otherwise the wrapped object's own bound.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                if (polygon!=null)
                {
                    return polygon.Bound;
                }
                else if (surface!=null)
                {
                    return surface.Bound;
                }
                else return null;
            }
        }

        public override Exterior Exterior 
        { 
            get 
            {
                if (polygon!=null)
                {
                    return polygon.Exterior;
                }
                else if (surface !=null)
                {
                    return surface.Exterior;
                }
                return null;
            }
            set
            {
                if (polygon != null)
                {
                    polygon.Exterior = value;
                }
                else if (surface !=null)
                {
                    // Surface's Exterior setter always throws, so assigning through a
                    // surface-backed member raises an Exception; the same holds for Interiors.
                    surface.Exterior = value;
                }
            }
        }
        public override List<Interior> Interiors 
        { 
            get
            {
                if (polygon != null)
                {
                    return polygon.Interiors;
                } 
                else if (surface != null)
                {
                    return surface.Interiors;
                }
                return null;
            }
            set
            {
                if (polygon != null)
                {
                    polygon.Interiors = value;
                }
                else if (surface != null)
                {
                    surface.Interiors = value;
                }
            }
        }

        public override DirectPositionList Coordinates 
        {
            get
            {
                if (polygon!=null)
                {
                    return polygon.Coordinates;
                } else if (surface!=null)
                {
                    return surface.Coordinates;
                }
                return null;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                if (polygon != null)
                {
                    return polygon.AllCoordinates;
                }
                else if (surface != null)
                {
                    return surface.AllCoordinates;
                }
                return null;
            }
        }

        public SurfaceMember(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public SurfaceMember(Polygon polygon, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.polygon = polygon;
        }

        public SurfaceMember(Surface surface, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.surface = surface;
        }

        /// <summary>
        /// This element is not passed to the base constructor. The gmlId, srsName and srsDimension
        /// flags and nilReason go to the child geometry instead.
        /// </summary>
        public SurfaceMember(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base()
        {
            foreach (var el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // A later Polygon or Surface child overwrites an earlier one of the same kind. If
                // both kinds appear, both are kept and the polygon wins in every accessor and in
                // ToXml. Other children add a Blad from KatalogBledow.BladKatalogowy(10913).
                switch (el.Name)
                {
                    case GMLResStrings.LocalGMLNamesPolygon:
                        polygon = new Polygon(el, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    case GMLResStrings.LocalGMLNamesSurface:
                        surface = new Surface(el, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10913), this, GMLResStrings.XmlChildNodeConstraintId, el.Name));
                        break;
                }
            }
        }

        public override void FromWKT(string wkt)
        {
            // Sets only the polygon and leaves any surface in place; the polygon then takes
            // priority.
            polygon = WKTConverter.WKT2Polygon(wkt);
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            xmlElement = xmlElement.RenameNode(GMLResStrings.LocalGMLNamesSurfaceMember, GMLResStrings.GMLNamespace);
            // Writes at most one geometry child: the polygon if it is set, otherwise the surface.
            if (polygon != null)
            {
                xmlElement.AppendChild(polygon.ToXml(xmlDocument));
            }
            else if (surface != null)
            {
                xmlElement.AppendChild(surface.ToXml(xmlDocument));
            }
            return xmlElement;
        }
    }
}
