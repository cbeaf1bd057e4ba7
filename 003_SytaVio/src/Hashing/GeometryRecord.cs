/*
 * Holds one Point and one Polygon from the GML geometry types.
 */
using SytaVio.GML.Geometry;

namespace Hashing
{
    internal class GeometryRecord
    {
        Point punkt;
        Polygon obszar;
    }
}
