namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GmlGeometryPrimitives_TagsHelper
    {
        public const string OneCurve = "OneCurve";
    }
}
