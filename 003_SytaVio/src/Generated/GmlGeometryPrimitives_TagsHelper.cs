namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name (shared/PLAN.md §3).
    public static class GmlGeometryPrimitives_TagsHelper
    {
        public const string OneCurve = "OneCurve";
    }
}
