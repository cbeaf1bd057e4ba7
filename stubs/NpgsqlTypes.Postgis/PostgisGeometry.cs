// Stand-in: the NpgsqlTypes.Postgis* geometry types that the migration code was written against
// (Npgsql 3.x) are not served for a Npgsql that runs under Mono. These classes hold only what the
// callers use, and PostgisTypeHandler hands them to PostGIS as EWKB through Npgsql 4.1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NpgsqlTypes
{
    public struct Coordinate2D
    {
        public double X { get; }
        public double Y { get; }

        public Coordinate2D(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>Base of the geometry types; WKB type codes as PostGIS writes them.</summary>
    public abstract class PostgisGeometry
    {
        internal abstract uint WkbType { get; }
    }

    public class PostgisPoint : PostgisGeometry
    {
        public double X { get; }
        public double Y { get; }

        public PostgisPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        internal override uint WkbType => 1;
    }

    public class PostgisLineString : PostgisGeometry, IEnumerable<Coordinate2D>
    {
        readonly Coordinate2D[] points;

        public PostgisLineString(IEnumerable<Coordinate2D> points)
        {
            this.points = points.ToArray();
        }

        public Coordinate2D this[int index] => points[index];
        internal override uint WkbType => 2;

        public IEnumerator<Coordinate2D> GetEnumerator() => ((IEnumerable<Coordinate2D>)points).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PostgisPolygon : PostgisGeometry
    {
        readonly Coordinate2D[][] rings;

        public PostgisPolygon(IEnumerable<IEnumerable<Coordinate2D>> rings)
        {
            this.rings = rings.Select(r => r.ToArray()).ToArray();
        }

        public Coordinate2D this[int ringIndex, int pointIndex] => rings[ringIndex][pointIndex];
        public Coordinate2D[] this[int ringIndex] => rings[ringIndex];
        public int RingCount => rings.Length;
        internal override uint WkbType => 3;
    }

    public class PostgisMultiLineString : PostgisGeometry, IEnumerable<PostgisLineString>
    {
        readonly PostgisLineString[] lines;

        public PostgisMultiLineString(IEnumerable<PostgisLineString> lines)
        {
            this.lines = lines.ToArray();
        }

        internal override uint WkbType => 5;

        public IEnumerator<PostgisLineString> GetEnumerator() => ((IEnumerable<PostgisLineString>)lines).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PostgisMultiPolygon : PostgisGeometry, IEnumerable<PostgisPolygon>
    {
        readonly PostgisPolygon[] polygons;

        public PostgisMultiPolygon(IEnumerable<PostgisPolygon> polygons)
        {
            this.polygons = polygons.ToArray();
        }

        internal override uint WkbType => 6;

        public IEnumerator<PostgisPolygon> GetEnumerator() => ((IEnumerable<PostgisPolygon>)polygons).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PostgisGeometryCollection : PostgisGeometry, IEnumerable<PostgisGeometry>
    {
        readonly PostgisGeometry[] geometries;

        public PostgisGeometryCollection(IEnumerable<PostgisGeometry> geometries)
        {
            this.geometries = geometries.ToArray();
        }

        internal override uint WkbType => 7;

        public IEnumerator<PostgisGeometry> GetEnumerator() => ((IEnumerable<PostgisGeometry>)geometries).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
