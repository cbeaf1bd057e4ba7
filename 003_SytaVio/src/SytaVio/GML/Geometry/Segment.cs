/*
 * Wraps one of three segment geometries (a line string segment, an arc string or a circle by
 * centre point) so that callers can treat them alike. Every accessor and ToXml checks the fields
 * in the same order: line string segment first, then arc string, then circle. Each returns null
 * when none is set. The XML constructor picks the field from the element name, and each of the
 * other constructors fills one field from a given object.
 */
using SytaVio;
using System;
using System.Collections.Generic;
using System.Xml;

namespace SytaVio.GML.Geometry
{
    public class Segment : IToXml
    {
        /// <summary>
        /// The shown constructors set at most one of these three fields and leave the others null.
        /// </summary>
        LineStringSegment lineStringSegment = null;
        ArcString arcString = null;
        CircleByCenterPoint circleByCenterPoint = null;

        public PosList PosList 
        { 
            get 
            {
                if (lineStringSegment!=null) return lineStringSegment.PosList;
                if (arcString!=null) return arcString.PosList;
                if (circleByCenterPoint != null) return circleByCenterPoint.PosList;
                else return null;
            }
            set
            {
                // The value goes to the line string segment or the arc string. A circle throws
                // NotImplementedException, and when no segment is set the value is silently
                // dropped.
                if (lineStringSegment!=null)
                {
                    lineStringSegment.PosList = value;
                }
                else if (arcString!=null) 
                { 
                    arcString.PosList = value; 
                }
                else if (circleByCenterPoint!=null)
                {
                    throw new NotImplementedException(GMLResStrings.KlasaCircleByCenterPointNieZawieraPosList);
                }
            }
        }

        public DirectPositionList Coordinates
        {
            get
            {
                if (lineStringSegment != null) return lineStringSegment.Coordinates;
                if (arcString != null) return arcString.Coordinates;
                if (circleByCenterPoint != null) return circleByCenterPoint.Coordinates;
                else return null;
            }
        }

        public DirectPositionList AllCoordinates
        {
            get
            {
                if (lineStringSegment != null) return lineStringSegment.AllCoordinates;
                if (arcString != null) return arcString.AllCoordinates;
                if (circleByCenterPoint!=null) return circleByCenterPoint.AllCoordinates;
                else return null;
            }
        }

        /// <summary>
        /// Referencja do klasy implementującej segment
        /// </summary>
        public Type SegmentGeometryType
        {
            // Returns the runtime type of whichever geometry is set, with the same priority as the
            // other accessors, or null when none is set.
            get
            {
                if (lineStringSegment != null) return typeof(LineStringSegment);
                if (arcString != null) return typeof(ArcString);
                if (circleByCenterPoint != null) return typeof(CircleByCenterPoint);
                else return null;
            }
        }

        /// <summary>
        /// All three fields are still null here, so the last branch runs and the position list
        /// becomes a line string segment.
        /// </summary>
        public Segment(PosList posList)
        {
            if (lineStringSegment != null)
            {
                lineStringSegment.PosList = posList;
            }
            else if (arcString != null)
            {
                arcString.PosList = posList;
            }
            else
            {
                lineStringSegment = new LineStringSegment(posList);
            }
        }

        public Segment(LineStringSegment lineStringSegment)
        {
            this.lineStringSegment = lineStringSegment;
        }

        public Segment(ArcString arcString)
        {
            this.arcString = arcString;
        }

        public Segment(LineString lineString)
        {
            // Converts a whole LineString into a line string segment through LineStringSegment's
            // own constructor.
            lineStringSegment = new LineStringSegment(lineString);
        }

        public Segment (CircleByCenterPoint circleByCenterPoint)
        {
            this.circleByCenterPoint = circleByCenterPoint;
        }

        public Segment(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // An element name other than the three segment names leaves every field null. PosList,
            // Coordinates and SegmentGeometryType then return null, ToXml returns null, and no
            // Blad is added here.
            switch (xmlElement.Name)
            {
                case GMLResStrings.LocalGMLNamesLineStringSegment:
                    lineStringSegment = new LineStringSegment(xmlElement, ref bledy);
                    break;

                case GMLResStrings.LocalGMLNamesArcString:
                    arcString = new ArcString(xmlElement, ref bledy);
                    break;

                case GMLResStrings.LocalGMLNamesCircleByCenterPoint:
                    circleByCenterPoint = new CircleByCenterPoint(xmlElement, ref bledy);
                    break;
            }
        }

        public override string ToString()
        {
            // Uses the PosList of the set geometry, in the same priority order.
            return PosList.ToString();
        }

        /// <summary>
        /// Delegates to the set geometry; migrateMode is not passed on, so each geometry uses its
        /// own default.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            if (lineStringSegment!=null)
            {
                return lineStringSegment.ToXml(xmlDocument);
            }
            else if (arcString!=null)
            {
                return arcString.ToXml(xmlDocument);
            }
            else if (circleByCenterPoint!=null)
            {
                return circleByCenterPoint.ToXml(xmlDocument);
            }
            return null;
        }
    }
}
