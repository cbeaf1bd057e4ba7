/*
 * Groups several surfaces into one multi-surface geometry, keeping each as a SurfaceMember in a
 * single list. That list can come from a list, from a SurfaceMembers collection, from GML children
 * or from WKT. Coordinates, AllCoordinates and Bound are recomputed from the members on each read,
 * combining them in list order. CheckConstraints adds a null-list error to the base checks, and
 * ToXml renames the base element and appends one child per member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class MultiSurface : GM_Object
    {
        /// <summary>
        /// Initialised empty so the SurfaceMembers and XML constructors can add to it directly. The
        /// property setter also turns null into an empty list.
        /// </summary>
        private List<SurfaceMember> _surfaceMembers = new List<SurfaceMember>();

        public override DirectPositionList Coordinates
        {
            get
            {
                // Concatenates each member's Coordinates in list order; with no members the result
                // is an empty list.
                DirectPositionList allCoordinates = new DirectPositionList();

                if (_surfaceMembers != null && _surfaceMembers.Count > 0)
                {
                    foreach(SurfaceMember surface in _surfaceMembers)
                    {
                        allCoordinates.AddRange(surface.Coordinates);
                    }
                }

                return allCoordinates;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Same walk as Coordinates, but collects each member's AllCoordinates.
                DirectPositionList allCoordinates = new DirectPositionList();

                if (_surfaceMembers != null && _surfaceMembers.Count > 0)
                {
                    foreach (SurfaceMember surface in _surfaceMembers)
                    {
                        allCoordinates.AddRange(surface.AllCoordinates);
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
                // Widens the box by each member's envelope, skipping members whose Bound is null.
                // For example, members boxed (0,0)-(2,2) and (1,-1)-(3,1) give (0,-1)-(3,2). With
                // no usable member the corners stay at double.MaxValue and double.MinValue.
                double startX = double.MaxValue;
                double startY = double.MaxValue;
                double endX = double.MinValue;
                double endY = double.MinValue;

                foreach (SurfaceMember surfaceMember in _surfaceMembers)
                {
                    if (surfaceMember.Bound != null)
                    {
                        startX = Math.Min(startX, surfaceMember.Bound.LowerCorner.X);
                        startY = Math.Min(startY, surfaceMember.Bound.LowerCorner.Y);
                        endX = Math.Max(endX, surfaceMember.Bound.UpperCorner.X);
                        endY = Math.Max(endY, surfaceMember.Bound.UpperCorner.Y);
                    }
                }
                return new Envelope(new Pos(startX, startY), new Pos(endX, endY));

            }
        }


        /// <summary>
        /// Powierzchnie składające się na wielopowierzchnie.
        /// </summary>
        public List<SurfaceMember> SurfaceMembers
        {
            get
            {
                return _surfaceMembers;
            }
            set
            {
                if (value == null)
                    value = new List<SurfaceMember>();

                _surfaceMembers = value;
            }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="MultiSurface"/>.
        /// </summary>
        /// <param name="surfaceMembers">Powierzchnie składające się na wielopowierzchnie.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public MultiSurface(List<SurfaceMember> surfaceMembers, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // The given list is stored as is, so later changes to it show in this object; null
            // becomes an empty list.
            if (surfaceMembers != null)
                _surfaceMembers = surfaceMembers;
            else
                _surfaceMembers = new List<SurfaceMember>();
        }

        public MultiSurface(SurfaceMembers surfaceMembers, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            if (surfaceMembers != null)
            {
                // Copies the given surfaces into this object's own list, wrapping each polygon or
                // surface in a SurfaceMember.
                foreach (GM_Surface surface in surfaceMembers)
                {
                    // A surface that already is a SurfaceMember is added unchanged and a Polygon
                    // is wrapped through the Polygon constructor. Any other surface is cast to
                    // Surface and then wrapped.
                    _surfaceMembers.Add(surface as SurfaceMember ?? (surface is Polygon polygon ? new SurfaceMember(polygon) : new SurfaceMember((Surface)surface)));
                }
            }
            else _surfaceMembers = new List<SurfaceMember>();
        }

        /// <summary>
        /// Konstruktor klasy <see cref="MultiSurface"/>.
        /// </summary>
        /// <param name="xmlElement">Element xml z listą powierzchni składających się na wielopowierzchnie.</param>
        /// <param name="bledy">Wykryte błędy.</param>
        /// <param name="gmlId">Opcjonalny atrybut identyfikatora obiektu geometrycznego.</param>
        /// <param name="srsName">Opcjonalny atrybut określający system odniesiania.</param>
        /// <param name="srsDimension">Opcjonalny atrybut określający ilość wymiarów w systemie odniesiania.</param>
        public MultiSurface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {

            // A separate local receives the nil reasons of child members, so the children do not
            // write into the caller's nilReason.
            NilReason? nilReasonForParse = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case RRGMLLib.LibnameSpace_gml_surfaceMember:
                        // Each surfaceMember child becomes one entry, in document order, and the
                        // gmlId flag is passed on to it.
                        _surfaceMembers.Add(new SurfaceMember(element, ref nilReasonForParse, ref bledy, gmlId));
                        break;
                    case RRGMLLib.LibnameSpace_gml_surfaceMembers:
                        // The parsed collection's polygons and surfaces are appended to
                        // _surfaceMembers, each wrapped in a SurfaceMember.
                        SurfaceMembers surfaceMembers = new SurfaceMembers(element, ref nilReasonForParse, ref bledy);
                        foreach (GM_Surface surface in surfaceMembers)
                        {
                            _surfaceMembers.Add(surface is Polygon polygon ? new SurfaceMember(polygon) : new SurfaceMember((Surface)surface));
                        }
                        break;
                    default:
                        // Unknown children are reported with catalogue error 10054 and skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10054), this, RRGMLLib.wartosc_Blad, element.Name));
                        break;
                }
            }

        }

        public MultiSurface(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Only the member list is taken from the object parsed out of the WKT; gml id and srs
            // values already set on this object stay as they were.
            _surfaceMembers = WKTConverter.WKT2MultiSurface(wkt)._surfaceMembers;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base errors are returned together with this class's own errors.
            bledy.AddRange(base.CheckConstraints(xml));

            // Error 10055 is added when the list is null; an empty list passes this check.
            if (_surfaceMembers == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10055), this, RRGMLLib.atrybut__ContraintName, RRGMLLib.wartosc_ContraintName_Null));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to the GML multiSurface name before the members are
            // appended.
            result = result.RenameNode(RRGMLLib.GML_multiSurface, RRGMLLib.LibnamespaceUri_gml);

            if (_surfaceMembers.Count > 0)
            {
                // Members are written in list order, one child element each.
                foreach (SurfaceMember element in _surfaceMembers)
                {
                    result.AppendChild(element.ToXml(xmlDocument));
                }

            }

            return result;
        }
    }
}
