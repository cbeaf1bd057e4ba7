using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// Converts the GML geometry to OGC WKT and back. Coordinates keep the GML order ("x y").
    /// Surfaces are written as POLYGON, multi-surfaces as MULTIPOLYGON, curves as LINESTRING and
    /// rings as closed LINESTRING; reading looks at the nesting of the brackets, not at the type
    /// name, so SURFACE and MULTISURFACE texts read the same way.
    /// </summary>
    public static class WKTConverter
    {
        #region To WKT

        public static string ToWKT(GM_Object geometry)
        {
            switch (geometry)
            {
                case null:
                    return null;
                case Point point:
                    return "POINT (" + Position(point.Pos.X, point.Pos.Y) + ")";
                case Envelope envelope:
                    var l = envelope.LowerCorner;
                    var u = envelope.UpperCorner;
                    return "POLYGON ((" + string.Join(", ", Position(l.X, l.Y), Position(u.X, l.Y), Position(u.X, u.Y), Position(l.X, u.Y), Position(l.X, l.Y)) + "))";
                case GM_Surface surface:
                    return "POLYGON " + Rings(surface.Exterior, surface.Interiors);
                case PolygonPatch patch:
                    return "POLYGON " + Rings(patch.Exterior, patch.Interiors);
                case MultiSurface multiSurface:
                    return "MULTIPOLYGON (" + string.Join(", ", multiSurface.SurfaceMembers.Select(m => Rings(m.Exterior, m.Interiors))) + ")";
                case AbstractRing _:
                case Ring _:
                    return "LINESTRING " + Positions(geometry.AllCoordinates);
                default:
                    return "LINESTRING " + Positions(geometry.Coordinates);
            }
        }

        public static string ToWKT(GeometryCollection geometryCollection)
        {
            return "GEOMETRYCOLLECTION (" + string.Join(", ", geometryCollection.Select(ToWKT)) + ")";
        }

        static string Rings(Exterior exterior, List<Interior> interiors)
        {
            var rings = new List<string> { Positions(exterior?.AllCoordinates) };
            if (interiors != null)
                rings.AddRange(interiors.Select(i => Positions(i.AllCoordinates)));
            return "(" + string.Join(", ", rings) + ")";
        }

        static string Positions(IEnumerable<DirectPosition> positions)
        {
            return "(" + string.Join(", ", (positions ?? Enumerable.Empty<DirectPosition>()).Select(p => Position(p.X, p.Y))) + ")";
        }

        static string Position(double x, double y)
        {
            return x.ToString("R", CultureInfo.InvariantCulture) + " " + y.ToString("R", CultureInfo.InvariantCulture);
        }

        #endregion

        #region From WKT

        public static Point WKT2Point(string wkt)
        {
            return new Point(Leaf(Parse(wkt))[0]);
        }

        public static LineString WKT2LineString(string wkt)
        {
            return new LineString(Leaf(Parse(wkt)));
        }

        public static Curve WKT2Curve(string wkt)
        {
            return new Curve(new List<LineString> { WKT2LineString(wkt) });
        }

        /// <summary>
        /// A ring given as a line or as a polygon; for a polygon its exterior is taken.
        /// </summary>
        public static LinearRing WKT2LinearRing(string wkt)
        {
            return new LinearRing(Leaf(Parse(wkt)));
        }

        public static Ring WKT2Ring(string wkt)
        {
            return new Ring(new List<CurveMember> { new CurveMember(new LineString(Leaf(Parse(wkt)))) });
        }

        public static Polygon WKT2Polygon(string wkt)
        {
            var rings = PolygonRings(Parse(wkt));
            return new Polygon(rings[0], rings.Skip(1).ToList());
        }

        public static PolygonPatch WKT2PolygonPatch(string wkt)
        {
            var rings = PolygonRings(Parse(wkt));
            return new PolygonPatch(rings[0], rings.Skip(1).ToList());
        }

        /// <summary>
        /// A multi-surface, or a single polygon as a multi-surface of one member.
        /// </summary>
        public static MultiSurface WKT2MultiSurface(string wkt)
        {
            var node = Parse(wkt);
            var polygons = Depth(node) == 3 ? node.Children : new List<Node> { node };
            return new MultiSurface(polygons.Select(p =>
            {
                var rings = PolygonRings(p);
                return new SurfaceMember(new Polygon(rings[0], rings.Skip(1).ToList()));
            }).ToList());
        }

        /// <summary>
        /// The members of a GEOMETRYCOLLECTION, or the one geometry of any other text, each made
        /// by GM_Object.CreateFromWKT.
        /// </summary>
        public static GeometryCollection WKT2GeometryCollection(string wkt)
        {
            var result = new GeometryCollection();
            string text = wkt.Trim();
            if (!text.StartsWith("GEOMETRYCOLLECTION", StringComparison.OrdinalIgnoreCase))
            {
                result.Add(GM_Object.CreateFromWKT(text));
                return result;
            }
            int start = text.IndexOf('(');
            int depth = 0, from = start + 1;
            for (int i = start; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                if ((text[i] == ',' && depth == 1) || depth == 0)
                {
                    string member = text.Substring(from, i - from).Trim();
                    if (member.Length > 0) result.Add(GM_Object.CreateFromWKT(member));
                    from = i + 1;
                    if (depth == 0) break;
                }
            }
            return result;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// A bracket of the text: either a list of positions or a list of brackets.
        /// </summary>
        class Node
        {
            public PosList Positions;
            public List<Node> Children = new List<Node>();
        }

        static Node Parse(string wkt)
        {
            int i = wkt.IndexOf('(');
            if (i < 0) throw new FormatException(wkt);
            return ParseNode(wkt, ref i);
        }

        static Node ParseNode(string wkt, ref int i)
        {
            var node = new Node();
            i++;
            while (i < wkt.Length && char.IsWhiteSpace(wkt[i])) i++;
            if (wkt[i] == '(')
            {
                while (true)
                {
                    node.Children.Add(ParseNode(wkt, ref i));
                    while (char.IsWhiteSpace(wkt[i])) i++;
                    if (wkt[i] == ')') { i++; return node; }
                    if (wkt[i] != ',') throw new FormatException(wkt);
                    i++;
                    while (char.IsWhiteSpace(wkt[i])) i++;
                }
            }
            int end = wkt.IndexOf(')', i);
            node.Positions = new PosList(wkt.Substring(i, end - i)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(c => new Pos(double.Parse(c[0], CultureInfo.InvariantCulture), double.Parse(c[1], CultureInfo.InvariantCulture)))
                .ToList());
            i = end + 1;
            return node;
        }

        static int Depth(Node node)
        {
            return node.Positions != null ? 1 : 1 + Depth(node.Children[0]);
        }

        /// <summary>
        /// The first list of positions, at any depth.
        /// </summary>
        static PosList Leaf(Node node)
        {
            return node.Positions ?? Leaf(node.Children[0]);
        }

        /// <summary>
        /// The rings of a polygon bracket, the exterior first; a bare list of positions is one ring.
        /// </summary>
        static List<LinearRing> PolygonRings(Node node)
        {
            if (node.Positions != null)
                return new List<LinearRing> { new LinearRing(node.Positions) };
            if (Depth(node) > 2)
                return PolygonRings(node.Children[0]);
            return node.Children.Select(r => new LinearRing(r.Positions)).ToList();
        }

        #endregion
    }
}
