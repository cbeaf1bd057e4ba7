/*
 * Represents a surface as a list of patches, and its geometry accessors work only with
 * PolygonPatch patches. Exterior and Interiors read from a single polygon patch and refuse any
 * other layout. Coordinates and AllCoordinates walk every patch, taking each exterior and then its
 * interiors. Bound comes from the exterior of the first patch. A surface can be created from
 * patches, from one polygon patch, from a GML element or from WKT. It is checked for a missing
 * Patches value and written back as a renamed base element holding the patches element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Surface : GM_Surface
    {
        /// <summary>
        /// The field is initialised here so that Add works in the single-patch and WKT
        /// constructors. The Patches setter and the Patches constructor still accept null.
        /// </summary>
        private Patches patches = new Patches();
        public Patches Patches { get => patches; set { patches = value; } }

        public override Exterior Exterior
        {
            get
            {
                // Exactly one PolygonPatch is required: an empty list, several patches or a single
                // non-polygon patch all throw NotImplementedException.
                if (patches.Count == 1)
                {
                    if (patches[0] is PolygonPatch)
                    {
                        PolygonPatch pp = (PolygonPatch)patches[0];
                        return pp.Exterior;
                    }
                    throw new NotImplementedException(GMLResStrings.ObslugiwanaJestTylkoJednaPowierzchniaPolygonPatch);
                }
                else
                {
                    throw new NotImplementedException(GMLResStrings.ObslugiwanaJestTylkoJednaPowierzchniaPolygonPatch);
                }
            }
            set
            {
                // Both ring setters always throw an Exception, so any code that assigns Exterior
                // or Interiors on a Surface fails.
                throw new Exception(GMLResStrings.RyngJestTylkoDoOdczytu);
            }
        }
        public override List<Interior> Interiors 
        { 
            get
            {
                if (patches.Count == 1)
                {
                    if (patches[0] is PolygonPatch)
                    {
                        PolygonPatch pp = (PolygonPatch)patches[0];
                        return pp.Interiors;
                    }
                    throw new NotImplementedException(GMLResStrings.InteriorsObslugiwaneTylkoDlaPolygonPatch);
                }
                else
                {
                    throw new NotImplementedException(GMLResStrings.ObslugiwanaJestTylkoJednaPowierzchniaPolygonPatch);
                }
            }
            set
            {
                throw new Exception(GMLResStrings.WielokatJestTylkoDoOdczytu);
            }
        }

        public override DirectPositionList Coordinates 
        {
            get
            {
                DirectPositionList rl = new DirectPositionList();
                // For each patch, in order, the output holds its exterior coordinates, then each
                // interior's coordinates. A null exterior or null interiors are skipped. A patch
                // that is not a PolygonPatch throws NotImplementedException, even after earlier
                // patches have been collected.
                foreach (var patch in patches)
                {
                    if (patch is PolygonPatch)
                    {
                        PolygonPatch pp = (PolygonPatch)patch;
                        if (pp.Exterior != null)
                        {
                            rl.AddRange(pp.Exterior.Coordinates);
                        }
                        if (pp.Interiors != null && pp.Interiors.Count > 0)
                        {
                            foreach (var ringOrLine in pp.Interiors)
                            {
                                rl.AddRange(ringOrLine.Coordinates);
                            }
                        }
                    } else
                    {
                        throw new NotImplementedException(GMLResStrings.ObslugiwanyJestTylkoPolygonPatch);
                    }
                }
                return rl;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                DirectPositionList rl = new DirectPositionList();
                foreach (var patch in patches)
                {
                    if (patch is PolygonPatch)
                    {
                        PolygonPatch pp = (PolygonPatch)patch;
                        if (pp.Exterior != null)
                        {
                            // Same walk as Coordinates, using each ring's AllCoordinates.
                            rl.AddRange(pp.Exterior.AllCoordinates);
                        }
                        if (pp.Interiors != null && pp.Interiors.Count > 0)
                        {
                            foreach (var ringOrLine in pp.Interiors)
                            {
                                rl.AddRange(ringOrLine.AllCoordinates);
                            }
                        }
                    }
                    else
                    {
                        throw new NotImplementedException(GMLResStrings.ObslugiwanyJestTylkoPolygonPatch);
                    }
                }
                return rl;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // The loop returns on its first pass, so only the first patch is measured; an
                // empty patch list returns null.
                foreach (var element in Patches) 
                { 
                    if (element is PolygonPatch)
                    {
                        PolygonPatch patch = (PolygonPatch)element;
                        double minx = double.MaxValue;
                        double miny = double.MaxValue;
                        double maxx = double.MinValue;
                        double maxy = double.MinValue;
                        if (patch.Exterior != null)
                        {
                            // Only the exterior's positions are measured. For example, (0,0),
                            // (4,1) and (2,3) give lower corner (0,0) and upper corner (4,3). With
                            // a null exterior the corners stay at double.MaxValue and
                            // double.MinValue.
                            foreach (var pos in patch.Exterior.PosList)
                            {
                                minx = Math.Min(minx, pos.X);
                                miny = Math.Min(miny, pos.Y);
                                maxx = Math.Max(maxx, pos.X);
                                maxy = Math.Max(maxy, pos.Y);
                            }
                        }
                        return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
                    } else
                    {
                        throw new NotImplementedException(GMLResStrings.ObslugiwanyJestTylkoPolygonPatch);
                    }
                }       
                return null;
            }
        }

        public Surface(Patches patches, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // Stores the given reference as is, so later changes to that object show through this
            // surface; null is accepted.
            this.patches = patches;
        }

        public Surface(PolygonPatch polygonPatch, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            patches.Add(polygonPatch);
        }

        public Surface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // A nil reason set by the patches element goes into this local and is not reported to
            // the caller.
            NilReason? nil = null;
            foreach (var el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (el.Name == GMLResStrings.LocalGMLNamesPatches)
                {
                    // If several patches elements appear, each replaces the previous one, so the
                    // last one wins.
                    Patches = new Patches(el, ref nil, ref bledy);
                }
                else
                {
                    // Any other child adds a Blad from KatalogBledow.BladKatalogowy(10071) naming
                    // that child.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10071), this, GMLResStrings.XmlChildNodeConstraintId, el.Name));
                }
            }
        }

        public Surface(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Appends the parsed patch instead of replacing existing ones. Called from the WKT
            // constructor, the list starts empty and ends with one patch.
            patches.Add(WKTConverter.WKT2PolygonPatch(wkt));
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base errors are returned together with this class's own errors.
            bledy.AddRange(base.CheckConstraints(xml));

            // Only a null Patches is reported; an empty list passes.
            if (Patches == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10072), this, GMLResStrings.MandatoryPropertyConstraintId, GMLResStrings.PatchesNazwaWlasciwosci));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            xmlElement = xmlElement.RenameNode(GMLResStrings.LocalGMLNamesSurface, GMLResStrings.GMLNamespace);
            // When Patches is null, the element gets no patches child.
            if (Patches != null) xmlElement.AppendChild(Patches.ToXml(xmlDocument));
            return xmlElement;
        }
    }
}
