/*
 * Holds an ordered list of Segment objects and converts it to and from a GML segments element. The
 * list can be built from existing segments, from line strings (each wrapped as a line string
 * segment) or from the child elements of an XML element. ToXml writes the segments back in list
 * order.
 */
using SytaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Segments : List<Segment>, IToXml
    {
        public Segments() : base() { }

        public Segments(List<Segment> segments) : base()
        {
            AddRange(segments);
        }

        public Segments(List<LineString> segments) : base()
        {
            AddRange(segments.Select(m => new Segment(m)));
        }

        public Segments(XmlElement xmlElement, ref List<Blad> bledy) : base()
        {
            foreach (XmlElement m in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only the three segment element names become Segment objects; any other child
                // adds a Blad from KatalogBledow.BladKatalogowy(10908) and is skipped.
                switch (m.Name)
                {
                    case GMLResStrings.LocalGMLNamesLineStringSegment:
                    case GMLResStrings.LocalGMLNamesArcString:
                    case GMLResStrings.LocalGMLNamesCircleByCenterPoint:
                        Add(new Segment(m, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10908), this, GMLResStrings.XmlChildNodeConstraintId, xmlElement.Name));
                        break;
                }
            }
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement rElement = xmlDocument.CreateElement(GMLResStrings.MigratorName, GMLResStrings.LocalGMLNamesSegments, GMLResStrings.GMLNamespace);
            foreach (Segment p in this)
            {
                rElement.AppendChild(p.ToXml(xmlDocument));
            }
            return rElement;
        }

        public override string ToString()
        {
            // Joins each segment's coordinate text with semicolons, so two segments with texts a
            // and b give "a;b".
            return String.Join(";", this.Select(a => a.Coordinates.ToString()));
        }
    }
}
