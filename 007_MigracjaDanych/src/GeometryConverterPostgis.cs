/*
 * Translates geometry in both directions between the GML object model of SytaVio.GML.Geometry and
 * Npgsql's PostGIS types. ToPostgisGeometry handles GML input and the FromPostgisGeometryTo*
 * methods handle PostGIS input. Each picks a route by runtime type and turns null input into null.
 * It then passes the work to private ConvertTo* helpers, which do no null checks and copy
 * coordinates point by point. Every coordinate copy swaps the two axes, in both directions. The
 * class holds no state, so its calls need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio.GML.Geometry;
using NpgsqlTypes;
namespace MigracjaDanych
{
    class GeometryConverterPostgis
    {
        /// <summary>
        /// Converts each element with the single-object dispatcher and wraps the results in one
        /// geometry collection in list order. A null list gives null, an empty list gives an empty
        /// collection, and an element of an unmatched type adds a null entry.
        /// </summary>
        public PostgisGeometry ToPostgisGeometry(List<GM_Object> gm_objectList)
        {
            if(gm_objectList != null)
            {
                List<PostgisGeometry> postgisGeometries = new List<PostgisGeometry>();
                foreach (var item in gm_objectList)
                {
                    postgisGeometries.Add(this.ToPostgisGeometry(item));
                }
                return new PostgisGeometryCollection(postgisGeometries);
            }
            return null;
        }
        /// <summary>
        /// The checks run in the order written and the first match wins, so an object passing
        /// several checks takes the earliest route. A Curve becomes a multi-line string and an
        /// Envelope becomes a polygon, while null or any other type returns null.
        /// </summary>
        public PostgisGeometry ToPostgisGeometry(GM_Object gm_object)
        {
            if (gm_object is Point)
                return ToPostgisPoint((Point)gm_object);
            if (gm_object is LineString)
                return ToPostgisLineString((LineString)gm_object);
            if (gm_object is LinearRing)
                return ToPostgisLineString((LinearRing)gm_object);
            if (gm_object is Curve)
                return ToPostgisCurve((Curve)gm_object);
            if (gm_object is Surface)
                return ToPostgisPolygon((Surface)gm_object);
            if (gm_object is Polygon)
                return ToPostgisPolygon((Polygon)gm_object);
            if (gm_object is MultiSurface)
                return ToPostgisMultiSurface((MultiSurface)gm_object);
            if (gm_object is Envelope)
                return ToPostgisEnvelope((Envelope)gm_object);
            return null;
        }
        private PostgisPoint ToPostgisPoint(Point point)
        {
            if(point != null)
            {
                // PostgisPoint takes (x, y), so the PostGIS X receives Pos.Y and the PostGIS Y
                // receives Pos.X.
                return new PostgisPoint(point.Pos.Y, point.Pos.X);
            }
            return null;
        }
        private PostgisPolygon ToPostgisEnvelope(Envelope envelope)
        {
            if(envelope != null)
            {
                // Builds a closed five-point ring around the box that starts and ends at the lower
                // corner. With lower X=10, Y=20 and upper X=30, Y=40 the ring is (20,10), (40,10),
                // (40,30), (20,30), (20,10). Points 0 and 2 are the corners that
                // FromPostgisGeometryToEnvelope reads back.
                List<Coordinate2D> ring = new List<Coordinate2D>()
                {
                    new Coordinate2D(envelope.LowerCorner.Y, envelope.LowerCorner.X),
                    new Coordinate2D(envelope.UpperCorner.Y, envelope.LowerCorner.X),
                    new Coordinate2D(envelope.UpperCorner.Y, envelope.UpperCorner.X),
                    new Coordinate2D(envelope.LowerCorner.Y, envelope.UpperCorner.X),
                    new Coordinate2D(envelope.LowerCorner.Y, envelope.LowerCorner.X)
                };
                // A single ring, so the resulting polygon has no holes.
                return new PostgisPolygon(new List<List<Coordinate2D>>() { ring });
            }
            return null;
        }
        private PostgisMultiLineString ToPostgisCurve(Curve curve)
        {
            if(curve != null)
            {
                // Each curve segment becomes its own line string; the segments are not joined into
                // one line.
                return this.ConvertToPostgisMultiLineString(curve);
            }
            return null;
        }
        private PostgisMultiLineString ToPostgisCurve(LineString lineString)
        {
            if(lineString != null)
            {
                return this.ConvertToPostgisMultiLineString(lineString);
            }
            return null;
        }
        private PostgisLineString ToPostgisLineString(LineString lineString)
        {
            if (lineString != null)
            {
                return this.ConvertToPostgisLineString(lineString);
            }
            return null;
        }

        /// <summary>
        /// A standalone ring stays a line string rather than a polygon, with its points copied as
        /// given.
        /// </summary>
        private PostgisLineString ToPostgisLineString(LinearRing linearRing)
        {
            if (linearRing != null)
            {
                return this.ConvertToPostgisLineString(linearRing);
            }
            return null;
        }
        private PostgisLineString ToPostgisRing(LineString lineString)
        {
            if (lineString != null)
                return this.ConvertToPostgisLineString(lineString);
            return null;
        }
        private PostgisPolygon ToPostgisPolygon(Polygon polygon)
        {
            if (polygon != null)
                return this.ConvertToPostgisPolygon(polygon);
            return null;
        }
        private PostgisPolygon ToPostgisPolygon(Surface surface)
        {
            if (surface != null)
                return this.ConvertToPostgisPolygon(surface);
            return null;
        }
        private PostgisMultiPolygon ToPostgisMultiSurface(MultiSurface multiSurface)
        {
            if(multiSurface != null)
            {
                List<PostgisPolygon> postgisPolygons = new List<PostgisPolygon>();
                // The foreach casts each member to GM_Surface, so a member that is not a
                // GM_Surface throws InvalidCastException.
                foreach(GM_Surface p in multiSurface.SurfaceMembers)
                {
                    postgisPolygons.Add(this.ConvertToPostgisPolygon(p));
                }
                return new PostgisMultiPolygon(postgisPolygons);
            }
            return null;
        }
        /////////////////////////
        //ConvertPostgisToGM_///
        ///////////////////////
        public Point FromPostgisGeometryToPoint(PostgisGeometry postgisGeometry)
        {
            // The cast throws InvalidCastException when the geometry is not a PostgisPoint; only
            // null becomes a null result.
            if(postgisGeometry != null)
            {
                return ConvertToPoint((PostgisPoint)postgisGeometry);
            }
            return null;
        }


        public Envelope FromPostgisGeometryToEnvelope(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                // Expects the layout written by ToPostgisEnvelope, where points 0 and 2 of ring 0
                // are the lower and upper corners, and swaps them back. In the 10/20/30/40
                // example, point (20,10) gives Pos(10,20) and point (40,30) gives Pos(30,40). A
                // non-polygon throws at the cast.
                var p = (PostgisPolygon)postgisGeometry;
                return new Envelope(new Pos(p[0,0].Y,p[0,0].X), new Pos(p[0,2].Y,p[0,2].X));
            }
            return null;
        }
        /// <summary>
        /// A line string comes back as a LineString, and a multi-line string as a Curve with one
        /// segment per line. A collection yields only its first member of a supported type.
        /// </summary>
        public GM_Object FromPostgisGeometryToGMObject(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                if (postgisGeometry is PostgisPoint)
                    return ConvertToPoint((PostgisPoint)postgisGeometry);
                if (postgisGeometry is PostgisLineString)
                    return ConvertToGMCurve((PostgisLineString)postgisGeometry);
                if (postgisGeometry is PostgisMultiLineString)
                    return ConvertToGMCurve((PostgisMultiLineString)postgisGeometry);
                if (postgisGeometry is PostgisPolygon)
                    return ConvertToGMSurface((PostgisPolygon)postgisGeometry);
                if (postgisGeometry is PostgisMultiPolygon)
                    return ConvertToMultiSurface((PostgisMultiPolygon)postgisGeometry);
                if (postgisGeometry is PostgisGeometryCollection)
                    return this.ConvertToGMObject((PostgisGeometryCollection)postgisGeometry);
                return null;
            }
            return null;
        }
        /// <summary>
        /// Only line strings and multi-line strings are accepted; points, polygons and collections
        /// give null rather than an exception.
        /// </summary>
        public GM_Curve FromPostgisGeometryToGMCurve(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                if (postgisGeometry is PostgisLineString)
                    return ConvertToGMCurve((PostgisLineString)postgisGeometry);
                if (postgisGeometry is PostgisMultiLineString)
                    return ConvertToGMCurve((PostgisMultiLineString)postgisGeometry);
                return null;
            }
            return null;
        }
        /// <summary>
        /// Takes the same routes as FromPostgisGeometryToGMObject, except that a multi-polygon
        /// gives null and is skipped inside a collection.
        /// </summary>
        public GM_Primitive FromPostgisGeometryToGMPrimitive(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                if (postgisGeometry is PostgisPoint)
                    return ConvertToPoint((PostgisPoint)postgisGeometry);
                if (postgisGeometry is PostgisLineString)
                    return ConvertToGMCurve((PostgisLineString)postgisGeometry);
                if (postgisGeometry is PostgisMultiLineString)
                    return ConvertToGMCurve((PostgisMultiLineString)postgisGeometry);
                if (postgisGeometry is PostgisPolygon)
                    return ConvertToGMSurface((PostgisPolygon)postgisGeometry);
                if (postgisGeometry is PostgisGeometryCollection)
                    return this.ConvertToGMPrimitive((PostgisGeometryCollection)postgisGeometry);
                return null;
            }
            return null;
        }
        public GM_Surface FromPostgisGeometryToGMSurface(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                // The cast throws InvalidCastException for anything but a PostgisPolygon,
                // including a multi-polygon.
                return ConvertToGMSurface((PostgisPolygon)postgisGeometry);
            }
            return null;
        }
        public MultiSurface FromPostgisGeometryToMultiSurface(PostgisGeometry postgisGeometry)
        {
            if(postgisGeometry != null)
            {
                // A single PostgisPolygon is not wrapped into a multi-polygon; it fails the cast
                // like any other type.
                return ConvertToMultiSurface((PostgisMultiPolygon)postgisGeometry);
            }
            return null;
        }

        private GM_Object ConvertToGMObject(PostgisGeometryCollection postgisGeometryCollection)
        {
            // Returns on the first member whose type matches and ignores the rest. Nested
            // collections and unmatched types are passed over, so an empty or fully unmatched
            // collection gives null.
            foreach (PostgisGeometry g in postgisGeometryCollection)
            {
                if (g is PostgisPoint)
                    return ConvertToPoint((PostgisPoint)g);
                if (g is PostgisLineString)
                    return ConvertToGMCurve((PostgisLineString)g);
                if (g is PostgisMultiLineString)
                    return ConvertToGMCurve((PostgisMultiLineString)g);
                if (g is PostgisPolygon)
                    return ConvertToGMSurface((PostgisPolygon)g);
                if (g is PostgisMultiPolygon)
                    return ConvertToMultiSurface((PostgisMultiPolygon)g);
            }
            return null;
        }
        private GM_Primitive ConvertToGMPrimitive(PostgisGeometryCollection postgisGeometryCollection)
        {
            // Same scan as ConvertToGMObject, but without the multi-polygon case, so multi-polygon
            // members are passed over.
            foreach (PostgisGeometry g in postgisGeometryCollection)
            {
                if (g is PostgisPoint)
                    return ConvertToPoint((PostgisPoint)g);
                if (g is PostgisLineString)
                    return ConvertToGMCurve((PostgisLineString)g);
                if (g is PostgisMultiLineString)
                    return ConvertToGMCurve((PostgisMultiLineString)g);
                if (g is PostgisPolygon)
                    return ConvertToGMSurface((PostgisPolygon)g);
            }
            return null;
        }
        private Point ConvertToPoint(PostgisGeometry postgisGeometry)
        {
            var p = (PostgisPoint)postgisGeometry;
            // Swaps the axes on the way back: PostGIS X=21, Y=52 becomes Pos(52, 21).
            return new Point(new Pos(p.Y, p.X));
        }
        /// <summary>
        /// A single line string maps to a plain LineString, not to a one-segment Curve.
        /// </summary>
        private GM_Curve ConvertToGMCurve(PostgisLineString postgisLineString) { return this.ConvertToLineString(postgisLineString); }
        private GM_Curve ConvertToGMCurve(PostgisMultiLineString postgisMultiLineString) { return this.ConvertToCurve(postgisMultiLineString); }
        private Curve ConvertToCurve(PostgisLineString postgisLineString)
        {
            // Wraps the single line as a curve of exactly one segment.
            Segments segments = new Segments();
            segments.Add(new Segment(this.ConvertToLineString(postgisLineString)));
            return new Curve(segments);
        }
        private Curve ConvertToCurve(PostgisMultiLineString postgisMultiLineString)
        {
            Segments segments = new Segments();
            // Segments follow the order of the lines in the multi-line string.
            foreach (var line in postgisMultiLineString)
            {
                segments.Add(new Segment(this.ConvertToLineString(line)));
            }
            return new Curve(segments);
        }
        private LineString ConvertToLineString(PostgisLineString postgisLineString)
        {
            List<Pos> posList = new List<Pos>();
            for (int i = 0; i < postgisLineString.Count(); i++)
            {
                // The swap happens once, when the Coordinate2D is built; the Pos then takes that
                // coordinate's X and Y in order. Point X=21, Y=52 gives Coordinate2D(52, 21) and
                // then Pos(52, 21), matching ConvertToPoint.
                Coordinate2D postgisCoordinate = new Coordinate2D(postgisLineString[i].Y, postgisLineString[i].X);
                Pos pos = new Pos(postgisCoordinate.X, postgisCoordinate.Y);
                posList.Add(pos);
            }
            return new LineString(new PosList(posList));
        }
        private GM_Surface ConvertToGMSurface(PostgisPolygon postgisPolygon) { return this.ConvertToPolygon(postgisPolygon); }
        private MultiSurface ConvertToMultiSurface(PostgisMultiPolygon postgisMultiPolygon)
        {
            List<SurfaceMember> surfaceMembers = new List<SurfaceMember>();
            foreach(var p in postgisMultiPolygon)
            {
                surfaceMembers.Add(new SurfaceMember(this.ConvertToPolygon(p)));
            }
            return new MultiSurface(surfaceMembers);
        }
        private Polygon ConvertToPolygon(PostgisPolygon postgisPolygon)
        {
            LinearRing exterior = null;
            List<LinearRing> interiors = new List<LinearRing>();
            // Ring 0 becomes the exterior and every later ring an interior, so three rings give
            // one exterior and two interiors. With no rings the exterior stays null.
            for (int i = 0; i < postgisPolygon.RingCount; i++)
            {
                List<Pos> posList = new List<Pos>();
                for (int j = 0; j < postgisPolygon[i].Count(); j++)
                {
                    // Applies the same two-step swap as ConvertToLineString to point j of ring i.
                    Coordinate2D postgisCoordinate = new Coordinate2D(postgisPolygon[i, j].Y, postgisPolygon[i, j].X);
                    Pos pos = new Pos(postgisCoordinate.X, postgisCoordinate.Y);
                    posList.Add(pos);
                }
                PosList _posList = new PosList(posList);
                if (i == 0)
                    exterior = new LinearRing(_posList);
                else
                    interiors.Add(new LinearRing(_posList));
            }
            return new Polygon(exterior, interiors);
        }

        private PostgisPolygon ConvertToPostgisPolygon(GM_Surface gm_surface)
        {
            List<List<Coordinate2D>> coordinates = new List<List<Coordinate2D>>();
            // The exterior is added first so it sits at ring index 0, which ConvertToPolygon reads
            // back as the exterior; the interiors follow in their own order.
            coordinates.Add(ConvertToPostgisRing(gm_surface.Exterior));
            foreach(var r in gm_surface.Interiors)
            {
                coordinates.Add(this.ConvertToPostgisRing(r));
            }
            return new PostgisPolygon(coordinates);
        }
        private Coordinate2D ConvertToCoordinate2D(Pos pos)
        {
            // Performs the axis swap for the GML-to-PostGIS direction: a Pos with X 52 and Y 21
            // becomes Coordinate2D(21, 52).
            return new Coordinate2D(pos.Y, pos.X);
        }
        private List<Coordinate2D> ConvertToPostgisRing(AbstractRing linearRing)
        {
            // Copies the points as given, without checking that the ring is closed or long enough.
            List<Coordinate2D> ring = new List<Coordinate2D>();

            foreach (Pos pos in linearRing.PosList)
            {
                ring.Add(this.ConvertToCoordinate2D(pos));
            }
            return ring;
        }
        private PostgisLineString ConvertToPostgisLineString(LineString lineString)
        {
            List<Coordinate2D> lineStringCoordinatesList = new List<Coordinate2D>();
            foreach(Pos pos in lineString.PosList)
            {
                lineStringCoordinatesList.Add(this.ConvertToCoordinate2D(pos));
            }
            return new PostgisLineString(lineStringCoordinatesList);
        }
        /// <summary>
        /// Uses the same per-point copy as the LineString overload, applied to one segment's
        /// PosList.
        /// </summary>
        private PostgisLineString ConvertToPostgisLineString(Segment segment)
        {
            List<Coordinate2D> segmentCoordinatesList = new List<Coordinate2D>();
            foreach(Pos pos in segment.PosList)
            {
                segmentCoordinatesList.Add(this.ConvertToCoordinate2D(pos));
            }
            return new PostgisLineString(segmentCoordinatesList);
        }
        private PostgisLineString ConvertToPostgisLineString(LinearRing linearRing)
        {
            List<Coordinate2D> linearRingList = new List<Coordinate2D>();
            foreach (Pos pos in linearRing.PosList)
            {
                linearRingList.Add(ConvertToCoordinate2D(pos));
            }
            return new PostgisLineString(linearRingList);
        }
        private PostgisMultiLineString ConvertToPostgisMultiLineString(Curve curve)
        {
            // Each segment becomes a separate line string, kept in segment order.
            List<PostgisLineString> curveList = new List<PostgisLineString>();
            foreach(Segment segment in curve.Segments)
            {
                PostgisLineString postgisLineString = this.ConvertToPostgisLineString(segment);
                curveList.Add(postgisLineString);
            }
            return new PostgisMultiLineString(curveList);
        }

        private PostgisMultiLineString ConvertToPostgisMultiLineString(LineString lineString)
        {
            // Wraps one line string as a multi-line string with a single element.
            return new PostgisMultiLineString(new List<PostgisLineString>() { this.ConvertToPostgisLineString(lineString) });
        }

    }
}
