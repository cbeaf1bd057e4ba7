/*
 * Collects surface geometries as a list of GM_Surface and converts them to and from a GML surface
 * members element, keeping list order in both directions.
 */
using SytaVio;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class SurfaceMembers : List<GM_Surface>, IToXml
    {
        public SurfaceMembers() : base() { }

        public SurfaceMembers(List<SurfaceMember> surfaceMembers) : base()
        {
            AddRange(surfaceMembers);
        }

        public SurfaceMembers(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base()
        {
            NilReason? nil = null;
            // Polygon and Surface children are stored as those objects directly, not wrapped in
            // SurfaceMember. They get default flags and a local nil reason that is not passed
            // back. Other children add a Blad from KatalogBledow.BladKatalogowy(10911).
            foreach (var m in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (m.Name)
                {
                    case GMLResStrings.LocalGMLNamesPolygon:
                        Add(new Polygon(m, ref nil, ref bledy));
                        break;
                    case GMLResStrings.LocalGMLNamesSurface:
                        Add(new Surface(m, ref nil, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10911), this, GMLResStrings.XmlChildNodeConstraintId, xmlElement.Name));
                        break;
                }
            }
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Each member's element is appended in list order under this one new element.
            XmlElement rElement = xmlDocument.CreateElement(GMLResStrings.MigratorName, GMLResStrings.LocalGMLNamesSurfaceMembers, GMLResStrings.GMLNamespace);
            foreach (GM_Surface p in this)
            {
                rElement.AppendChild(p.ToXml(xmlDocument));
            }
            return rElement;
        }
    }
}
