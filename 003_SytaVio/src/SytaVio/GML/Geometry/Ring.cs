/*
 * Models a closed ring as an ordered list of CurveMember objects and derives its other values from
 * that list. Coordinates, AllCoordinates and PosList concatenate the members' values in list
 * order, and Bound merges the members' envelopes. A ring can be built from a list, from a GML
 * element (problems are collected into bledy) or from WKT through WKTConverter. ToXml writes the
 * base element, renames it and appends each member in the same order.
 */
using SytaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Ring : GM_Object
    {
        private List<CurveMember> curveMembers = new List<CurveMember>();
        /// <summary>
        /// The setter replaces null with an empty list, so assigning through this property never
        /// leaves curveMembers null.
        /// </summary>
        public List<CurveMember> CurveMembers { get => curveMembers; set { if (value == null) value = new List<CurveMember>(); curveMembers = value; } }

        public override DirectPositionList Coordinates
        {
            get
            {
                DirectPositionList r = new DirectPositionList();
                if (curveMembers != null && curveMembers.Count > 0) foreach (CurveMember cm in curveMembers) r.AddRange(cm.Coordinates);
                return r;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                DirectPositionList r = new DirectPositionList();
                if (curveMembers!=null && curveMembers.Count > 0) foreach (CurveMember cm in curveMembers) r.AddRange(cm.AllCoordinates); 
                return r;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // These start at inverted extremes so that the first bounded member sets all four
                // values. If no member has a Bound, the envelope keeps lower corner
                // (double.MaxValue, double.MaxValue) and upper corner (double.MinValue,
                // double.MinValue).
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                foreach (CurveMember cm in curveMembers)
                {
                    if (cm.Bound!=null)
                    {
                        // For example, members bounded by (0,0)-(2,1) and (1,-1)-(3,4) give the
                        // envelope (0,-1)-(3,4).
                        minx = Math.Min(minx, cm.Bound.LowerCorner.X);
                        miny = Math.Min(miny, cm.Bound.LowerCorner.Y);
                        maxx = Math.Max(maxx, cm.Bound.UpperCorner.X);
                        maxy = Math.Max(maxy, cm.Bound.UpperCorner.Y);
                    }
                }
                Envelope e = new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
                return e;
            }
        }

        public PosList PosList 
        { 
            get 
            {
                PosList r = new PosList();
                foreach (CurveMember cm in curveMembers)
                {
                    r.AddRange(cm.PosList);
                }
                return r;
            }
            set
            {
                // The setter always throws an Exception, so positions are read-only at ring level.
                throw new Exception(GMLResStrings.MetodaSetTYlkoDlaKlasyPosList_UzyjInnejMetody);
            }
        }

        public Ring(List<CurveMember> curveeMembers, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            if (curveeMembers != null) CurveMembers = curveeMembers; else CurveMembers = new List<CurveMember>();
        }

        public Ring(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Children write into this local, so a nil reason they set is not passed back through
            // the caller's nilReason.
            NilReason? nil = null;
            foreach (var el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only curveMember children are kept, in document order, and each receives the
                // gmlId flag but false for srsName and srsDimension. Any other child adds a Blad
                // from KatalogBledow.BladKatalogowy(10914) naming that child, and parsing
                // continues.
                if (el.Name == GMLResStrings.LocalGMLNamesCurveMember) this.curveMembers.Add(new CurveMember(el, ref nil, ref bledy, gmlId, false, false));
                else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10914), this, GMLResStrings.XmlChildNodeConstraintId, el.Name));
            }
        }

        public Ring(string wkt) : base()
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Replaces the whole member list with the one parsed from the WKT text, writing the
            // field directly rather than going through the CurveMembers property.
            curveMembers = WKTConverter.WKT2Ring(wkt).CurveMembers;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base errors are returned together with this class's own errors.
            bledy.AddRange(base.CheckConstraints(xml));

            // A null list adds a Blad with MandatoryPropertyConstraintId; an empty list adds
            // nothing.
            if (curveMembers==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10915), this, GMLResStrings.MandatoryPropertyConstraintId, GMLResStrings.CurveMembersNazwaWlasciwosci));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Renaming happens before members are appended, so the children end up under the
            // renamed element.
            xmlElement = xmlElement.RenameNode(GMLResStrings.LocalGMLNamesRing, GMLResStrings.GMLNamespace);
            if (curveMembers.Count > 0) foreach (CurveMember cm in curveMembers) xmlElement.AppendChild(cm.ToXml(xmlDocument));
            return xmlElement;
        }
    }
}
