// Stand-in for SharpMap's WKT converter (SharpMap is a renderer that no package registry serves):
// hands the text on to NetTopologySuite's WKT reader.
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace SharpMap.Converters.WellKnownText
{
    public static class GeometryFromWKT
    {
        public static Geometry Parse(string wellKnownText)
        {
            return new WKTReader().Read(wellKnownText);
        }
    }
}
