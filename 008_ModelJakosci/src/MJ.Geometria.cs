/*
 * Runs geometric quality checks on GML-style geometries by turning rings and segment lists into
 * NetTopologySuite objects and inspecting them. Ring and surface checks either run IsValidOp and
 * read the type of the validation error it reports, or build plain two-point segments and compare
 * pairs of them for crossings or exact repeats. Coordinate range checks compare a geometry's
 * bounding box with the ukl2000 extents and, for a chosen zone, with the SRID that mjParams
 * selects. An area routine rescales the NTS area by a factor computed at the centroid, and small
 * helpers return dictionary names or values for enums and test whether two geometries share a
 * point.
 */
using ExControls;
using SytaVio;
using SytaVio.GML.Geometry;
using LicenseManager;
using Npgsql;
using NpgsqlTypes;
using NetTopologySuite.Operation.Valid;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using NetTopologySuite.Operation.Buffer;
using NetTopologySuite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using LineString = SytaVio.GML.Geometry.LineString;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region Geometria

        /// <summary>
        /// Collects junction points, not breaks: a segment's first coordinate is added only when it
        /// equals the last coordinate of the segment before it, so for A ending at p2 and B
        /// starting at p2 the result is [p2]. With isRing the last segment acts as the predecessor
        /// of the first, so the closing junction is checked too. Empty or null coordinate lists
        /// never match, and a null input gives an empty list.
        /// </summary>
        private DirectPositionList CheckContinuity(Segments segments, bool isRing = false)
        {
            DirectPositionList result = new DirectPositionList();

            if (segments == null)
            {
                return result;
            }

            // tzw. zmienna tymczasowa 
            Segment temp = isRing ? segments.Last() : null;

            foreach (Segment segment in segments)
            {
                if (temp != null && temp.Coordinates != null && segment.Coordinates != null
                    && temp.Coordinates.Count > 0 && segment.Coordinates.Count > 0
                    && temp.Coordinates.Last().Equals(segment.Coordinates.First()))
                {
                    result.Add(segment.Coordinates.First());
                }

                // The predecessor is updated after the comparison, so each segment is compared
                // with the one directly before it in enumeration order.
                temp = segment;
            }
            return result;
        }

        /// <summary>
        /// Returns true only for the RingSelfIntersection and DuplicateRings error types. Null
        /// input, a failed conversion, a valid ring or any other error type gives false. IsValidOp
        /// reports a single error, so a ring whose reported error is of another kind is not flagged
        /// here.
        /// </summary>
        private bool IsSelfIntersects(LinearRing linearRing)
        {
            if (linearRing != null)
            {
                NetTopologySuite.Geometries.Polygon nTSLinearRing = ToNTSLinearRing(linearRing);

                if (nTSLinearRing != null)
                {
                    IsValidOp validOp = new IsValidOp(nTSLinearRing);

                    if (validOp.ValidationError != null)
                    {
                        if (validOp.ValidationError.ErrorType == TopologyValidationErrors.RingSelfIntersection ||    // 6
                            validOp.ValidationError.ErrorType == TopologyValidationErrors.DuplicateRings)     // 8
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gathers crossing points from each interior ring first and then from the exterior ring
        /// into one flat list, so points found in several rings are kept more than once. A null
        /// surface gives an empty list.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfIntersection(GM_Surface surface)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();
            if (surface != null)
            {
                foreach (Interior item in surface.Interiors)
                {
                    result.AddRange(SelfIntersection(((Exterior)item).LinearRing));
                }
                if (surface.Exterior != null)
                {
                    result.AddRange(SelfIntersection(surface.Exterior.LinearRing));
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the ring as two-point LineStringSegments and reuses the Segments overload, so
        /// ring and segment checks share one crossing test. A null ring gives an empty list.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfIntersection(LinearRing linearRing)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();

            if (linearRing != null)
            {
                DirectPosition[] coordinates = linearRing.Coordinates.ToArray();
                List<Segment> segments = new List<Segment>();
                // n coordinates give n−1 segments; a closed square stored with 5 coordinates
                // yields 4. Only X and Y are copied into each Pos.
                for (int i = 0; i < coordinates.Length - 1; i++)
                {
                    LineStringSegment lineString = new
                        LineStringSegment(new PosList(new List<Pos> { new Pos(coordinates[i].X, coordinates[i].Y),
                            new Pos(coordinates[i + 1].X, coordinates[i + 1].Y) }));
                    Segment segment = new Segment(lineString);
                    segments.Add(segment);
                }
                Segments segments_ = new Segments(segments);
                // isRing is passed as true because the first and last segments of a closed ring
                // meet at the closing point and must not be reported as a crossing.
                result.AddRange(SelfIntersection(segments_, true));
            }
            return result;
        }

        /// <summary>
        /// Tests each segment against every later segment except its direct neighbour, since
        /// neighbours always share an endpoint and would otherwise be reported as crossings. Fewer
        /// than three NTS segments means the outer loop never runs and the list stays empty.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfIntersection(Segments segmenty, bool isRing = false)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();
            NetTopologySuite.Geometries.LineSegment[] segments = GetNTSSegments(segmenty);
            for (int i = 0; i < segments.Length - 2; i++)
            {
                NetTopologySuite.Geometries.LineSegment a, b;
                a = segments[i];

                // jeżeli isRing: dla pierwszego odcinka - nie można go porównywać z ostatnim
                int length = isRing && i == 0 ? segments.Length - 1 : segments.Length;

                for (int j = i + 2; j < length; j++)
                {
                    b = segments[j];
                    if (a != null && b != null)
                    {
                        // A null result means the two segments do not meet, and only non-null
                        // points are collected.
                        Coordinate coordinate = a.Intersection(b); //punkt przecięcia odcinków 
                        if (coordinate != null)
                        {
                            result.Add(coordinate);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Flattens a Segments collection into NTS segments, one per consecutive pair of positions
        /// inside each segment. A null or empty input gives an empty array.
        /// </summary>
        private NetTopologySuite.Geometries.LineSegment[] GetNTSSegments(Segments segmenty)
        {
            List<NetTopologySuite.Geometries.LineSegment> list = new List<NetTopologySuite.Geometries.LineSegment>();
            if (segmenty != null && segmenty.Count > 0)
            {
                foreach (Segment item in segmenty)
                {
                    DirectPosition[] array = item.Coordinates.ToArray();
                    for (int i = 0; i < array.Length - 1; i++)
                    {
                        DirectPosition p1 = array[i], p2 = array[i + 1]; // odcinek
                        // The type check compares the type name string, so segments of any other
                        // geometry type contribute no NTS segments and drop out of every check
                        // that uses this array.
                        if (item.SegmentGeometryType.Name == "LineStringSegment")
                        {
                            NetTopologySuite.Geometries.LineSegment segment = new NetTopologySuite.Geometries.LineSegment(p1.X, p1.Y, p2.X, p2.Y);
                            list.Add(segment);
                        }                       
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Checks the exterior first and then each interior, casting every interior to Exterior so
        /// both go through the same overload.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfOverlaps(GM_Surface polygon)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();
            result.AddRange(SelfOverlaps(polygon.Exterior));

            if (polygon.Interiors != null)
            {
                foreach (Interior interior in polygon.Interiors)
                {
                    result.AddRange(SelfOverlaps((Exterior)interior));
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the LinearRing positions when present, otherwise the segments of every curve member
        /// of the Ring; when both are null the result is empty.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfOverlaps(Exterior exterior)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();

            if (exterior.LinearRing != null)
            {
                result.AddRange(SelfOverlaps(new LineString(exterior.LinearRing.PosList).Segments));
            }
            else if (exterior.Ring != null)
            {
                result.AddRange(exterior.Ring.CurveMembers.SelectMany(x => SelfOverlaps(x.Segments)));
            }
            return result;
        }
 
        /// <summary>
        /// Reports exact repeats of a segment, matching in either direction, so a→b and b→a count
        /// as one overlap. Each matching pair adds both endpoints of the earlier segment; a segment
        /// present three times forms 3 pairs and adds 6 coordinates, so the list can hold repeated
        /// points.
        /// </summary>
        private System.Collections.Generic.List<Coordinate> SelfOverlaps(Segments segments)
        {
            System.Collections.Generic.List<Coordinate> result = new System.Collections.Generic.List<Coordinate>();

            NetTopologySuite.Geometries.LineSegment[] array = GetNTSSegments(segments);
            for (int i = 0; i < array.Length - 1; i++)
            {
                NetTopologySuite.Geometries.LineSegment nTSSegment = array[i];
                for (int j = i + 1; j < array.Length; j++)
                {
                    NetTopologySuite.Geometries.LineSegment nTSSegment2 = array[j];
                    if (!(nTSSegment == null) && !(nTSSegment2 == null) && ((nTSSegment.P0.Equals2D(nTSSegment2.P0) && nTSSegment.P1.Equals2D(nTSSegment2.P1)) || (nTSSegment.P0.Equals2D(nTSSegment2.P1) && nTSSegment.P1.Equals2D(nTSSegment2.P0))))
                    {
                        result.Add(nTSSegment.P0);
                        result.Add(nTSSegment.P1);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Materialises the sequence into an array so the array overload can check its length.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<Coordinate> SelfOverlaps(System.Collections.Generic.IEnumerable<Coordinate> coordinates)
        {
            return SelfOverlaps(coordinates.ToArray());
        }

        /// <summary>
        /// Null throws ArgumentNullException and fewer than 3 coordinates return an empty read-only
        /// list. Otherwise the coordinates become consecutive two-point line strings, and
        /// CompareSetElements receives topological equality as the comparison and the first line's
        /// coordinates as the value to collect for each pair.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<Coordinate> SelfOverlaps(Coordinate[] coordinates)
        {
            if (coordinates == null)
            {
                throw new ArgumentNullException("coordinates");
            }

            if (coordinates.Length < 3)
            {
                return (from x in new System.Collections.Generic.List<Coordinate>()
                        select x).ToList().AsReadOnly();
            }

            System.Collections.Generic.List<NetTopologySuite.Geometries.LineString> array = CreateSegments(coordinates);

            return CompareSetElements<NetTopologySuite.Geometries.LineString, Coordinate>((NetTopologySuite.Geometries.LineString x, NetTopologySuite.Geometries.LineString y) => x.EqualsTopologically(y), (NetTopologySuite.Geometries.LineString x, NetTopologySuite.Geometries.LineString y) => x.Coordinates, array.ToArray());
        }
        /// <summary>
        /// Builds one two-point LineString per consecutive pair, n coordinates giving n−1 lines. A
        /// fresh GeometryFactory is created on each call, so the lines carry its default settings.
        /// </summary>
        private System.Collections.Generic.List<NetTopologySuite.Geometries.LineString> CreateSegments(Coordinate[] coordinates)
        {
            System.Collections.Generic.List<NetTopologySuite.Geometries.LineString> result = new System.Collections.Generic.List<NetTopologySuite.Geometries.LineString>();
            GeometryFactory geometryFactory = new GeometryFactory();
            for (int i = 1; i < coordinates.Length; i++)
            {
                result.Add(geometryFactory.CreateLineString(new Coordinate[2]
                {
                    coordinates[i - 1],
                    coordinates[i]
                }));
            }
            return result;
        }

/// <summary>
/// Sprawdza, czy pierścień zawiera zdublowane odcinki
/// </summary>
private bool IsSelfOverlaps(LinearRing linearRing)
        {
            // A null ring counts as having no overlap; otherwise any entry returned by
            // FindSegmentDuplicates makes the result true.
            return linearRing != null && FindSegmentDuplicates(linearRing).Count > 0;
        }

        private bool IsSelfOverlaps(LineString lineString)
        {
            // Same rule as the ring overload, applied to an open line.
            return lineString != null && FindSegmentDuplicates(lineString).Count > 0;
        }

        /// <summary>
        /// Sprawdza modelowaną geometrię
        /// </summary>
        private bool IsValid(GM_Object geometry)
        {
            // The GML geometry goes through GetNTSGeometry first, so a conversion that returns
            // null is also reported as valid by the overload below.
            return IsValid(GetNTSGeometry(geometry));
        }

        /// <summary>
        /// Sprawdza poprawność geometrii NTS (brak geometrii uznawany jest za poprawny)
        /// </summary>
        private bool IsValid(Geometry geometry)
        {
            return geometry == null || new IsValidOp(geometry).IsValid;
        }

        /// <summary>
        /// Sprawdza wnętrze polionu (zlokalizowany poza exterior ring)
        /// </summary>
        private bool IsHoleInside(LinearRing linearRing)
        {
            // Returns true when the reported validation error type is HoleOutsideShell or
            // DisconnectedInteriors. Null input, a failed conversion or any other outcome returns
            // false.
            if (linearRing != null)
            {
                NetTopologySuite.Geometries.Polygon nTSLinearRing = ToNTSLinearRing(linearRing);
                if (nTSLinearRing != null)
                {
                    IsValidOp validOp = new IsValidOp(nTSLinearRing);
                    if (validOp.ValidationError != null)
                    {
                        if (validOp.ValidationError.ErrorType == TopologyValidationErrors.HoleOutsideShell || validOp.ValidationError.ErrorType == TopologyValidationErrors.DisconnectedInteriors)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sprawdzamy czy geometria mieści się w zasięgu Układu Współrzędnych 2000
        /// </summary>
        private bool WspWUkl2000(IGeom iGeom)
        {
            // A null geometry, a missing bound or a missing corner passes the test. The
            // comparisons are strict, so a bound lying exactly on the extent's edge still passes.
            if (iGeom != null && iGeom.Geom != null &&
                 iGeom.Geom.Bound != null &&
                 iGeom.Geom.Bound.LowerCorner != null &&
                 iGeom.Geom.Bound.UpperCorner != null)
            {
                // LowerCorner is tested against the lower end of the range and UpperCorner
                // against the upper end, so the whole bound must lie in the grid.
                if (iGeom.Geom.Bound.LowerCorner.X < ukl2000.LowerCorner.X ||
                    iGeom.Geom.Bound.LowerCorner.Y < ukl2000.LowerCorner.Y ||
                    iGeom.Geom.Bound.UpperCorner.X > ukl2000.UpperCorner.X ||
                    iGeom.Geom.Bound.UpperCorner.Y > ukl2000.UpperCorner.Y)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sprawdzamy czy wsp mieszczą się w danej, modelowanej strefie Układu Współrzędnych
        /// </summary>
        private bool WspWeWlasStrefieUkl2000(IGeom iGeom)
        {
            // The same null rule applies: geometry without a complete bound passes whatever zone
            // is configured.
            if (iGeom != null && iGeom.Geom != null &&
                 iGeom.Geom.Bound != null &&
                 iGeom.Geom.Bound.LowerCorner != null &&
                 iGeom.Geom.Bound.UpperCorner != null)
            {
                // The zone number picks both the extent and the SRID the geometry must carry: 5
                // with 2176, 6 with 2177, 7 with 2178, 8 with 2179. For example, zone 6 fails if
                // the bound leaves ukl2000_6 or if Srid is not 2177.
                switch (mjParams.StrefaUkladu2000)
                {
                    case 5:
                        if (iGeom.Geom.Bound.LowerCorner.X < ukl2000_5.LowerCorner.X ||
                            iGeom.Geom.Bound.LowerCorner.Y < ukl2000_5.LowerCorner.Y ||
                            iGeom.Geom.Bound.UpperCorner.X > ukl2000_5.UpperCorner.X ||
                            iGeom.Geom.Bound.UpperCorner.Y > ukl2000_5.UpperCorner.Y ||
                            iGeom.Geom.Srid != 2176)
                            return false;
                        return true;
                    case 6:
                        if (iGeom.Geom.Bound.LowerCorner.X < ukl2000_6.LowerCorner.X ||
                            iGeom.Geom.Bound.LowerCorner.Y < ukl2000_6.LowerCorner.Y ||
                            iGeom.Geom.Bound.UpperCorner.X > ukl2000_6.UpperCorner.X ||
                            iGeom.Geom.Bound.UpperCorner.Y > ukl2000_6.UpperCorner.Y ||
                            iGeom.Geom.Srid != 2177)
                            return false;
                        return true;
                    case 7:
                        if (iGeom.Geom.Bound.LowerCorner.X < ukl2000_7.LowerCorner.X ||
                            iGeom.Geom.Bound.LowerCorner.Y < ukl2000_7.LowerCorner.Y ||
                            iGeom.Geom.Bound.UpperCorner.X > ukl2000_7.UpperCorner.X ||
                            iGeom.Geom.Bound.UpperCorner.Y > ukl2000_7.UpperCorner.Y ||
                            iGeom.Geom.Srid != 2178)
                            return false;
                        return true;
                    case 8:
                        if (iGeom.Geom.Bound.LowerCorner.X < ukl2000_8.LowerCorner.X ||
                            iGeom.Geom.Bound.LowerCorner.Y < ukl2000_8.LowerCorner.Y ||
                            iGeom.Geom.Bound.UpperCorner.X > ukl2000_8.UpperCorner.X ||
                            iGeom.Geom.Bound.UpperCorner.Y > ukl2000_8.UpperCorner.Y ||
                            iGeom.Geom.Srid != 2179)
                            return false;
                        return true;
                    // Any other zone value fails every geometry that has a complete bound.
                    default:
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Poprawka powierzchni
        /// </summary>
        public double PowierzchniaZPoprawka(Geometry iGeometry)
        {
            // A null geometry returns 0.
            if (iGeometry != null)
            {
                double odRaster = 0;
                // The SRID picks zone 5 to 8 for 2176 to 2179; any other SRID returns the plain
                // NTS area with no correction.
                switch (iGeometry.SRID)
                {
                    case 2176:
                        odRaster = 5;
                        break;
                    case 2177:
                        odRaster = 6;
                        break;
                    case 2178:
                        odRaster = 7;
                        break;
                    case 2179:
                        odRaster = 8;
                        break;
                    default:  //jak inny to normalny Area
                        return iGeometry.Area;
                }

                // The centroid's Y is used as N and its X as E.
                double N = iGeometry.Centroid.Y;
                double E = iGeometry.Centroid.X;
                double m0 = 0.999923;
                double nNN = N / m0;
                // The easting is taken relative to zone·1e6 + 500000, for example 7500000 for zone
                // 7, so a centroid at E 7500000 gives dEE 0.
                double dEE = (E - (odRaster * 1e+6 + 500000)) / m0;
                double X = (nNN - 5800000) * 2 * 1e-6;
                double Y = dEE * 2 * 1e-6;
                double a0 = 306.752873;
                double a1 = -0.312616;
                double a2 = 0.006382;
                double a3 = 0.158591;
                // Traced for dEE 0: Y is 0, the polynomial term vanishes and gamma is −7.7, so
                // uPRIM is 0.999923 whatever N is.
                double gamma = -7.7 + m0 * Y * Y * (a0 + a1 * X + a2 * X * X + a3 * Y * Y);
                double uPRIM = gamma * 1e-5 + 1;
                double powwgs = iGeometry.Area;
                double powgs1992 = powwgs * (uPRIM * uPRIM - 1);
                // The result equals Area·(2 − uPRIM²). With uPRIM 0.999923, uPRIM² − 1 ≈
                // −0.000153994, so an area of 10000 becomes about 10001.54.
                return powwgs - powgs1992;
            }
            return 0;
        }
        #endregion // Geometria

        #region ZAPISY SŁOWNIKOWE

        /// <summary>
        /// The enum value takes precedence; nilreason is used only when enumeration is null, and
        /// both null give an empty string.
        /// </summary>
        private string GetEnumName(Enum enumeration, Nullable<NilReason> nilreason = null)
        {
            if (enumeration != null)
            {
                return SytaVio.Dictionaries.GetName(enumeration);
            }
            else if (nilreason != null)
            {
                return SytaVio.Dictionaries.GetName(nilreason);
            }
            return "";
        }

        /// <summary>
        /// Same precedence as GetEnumName, returning dictionary values instead of names; both null
        /// give an empty string.
        /// </summary>
        private string GetEnumValue(Enum enumeration, Nullable<NilReason> nilreason = null)
        {
            if (enumeration != null)
            {
                return SytaVio.Dictionaries.GetValue(enumeration);
            }
            else if (nilreason != null)
            {
                return SytaVio.Dictionaries.GetValue(nilreason);
            }
            return "";
        }
        #endregion // Zapisy słownikowe

        #region polecenia topologiczne

        /// <summary>
        /// Returns true as soon as any point of the first geometry topologically equals any point
        /// of the second; if either yields no points the result is false. Each point of the first
        /// is checked against the second's points in turn, so the cost grows with the product of
        /// the two point counts.
        /// </summary>
        private bool AreSnappedTogether(Geometry firstGeometry, Geometry secondGeometry)
        {
            IEnumerable<NetTopologySuite.Geometries.Point> firstGeometryPoints = GetPoints(firstGeometry, null);
            IEnumerable<NetTopologySuite.Geometries.Point> secondGeometryPoints = GetPoints(secondGeometry, null);
            return firstGeometryPoints.Any(x => secondGeometryPoints.Any(y => y.EqualsTopologically(x)));
        }

        #endregion // polecenia topologiczne
    }
}
