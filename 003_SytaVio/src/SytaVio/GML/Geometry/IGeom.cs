namespace SytaVio.GML.Geometry
{
    /// <summary>
    /// An object with a geometry and a label to show with it.
    /// </summary>
    public interface IGeom
    {
        GeometryCollection Geom { get; }
        string Label { get; }
    }

    public interface IToWKT
    {
        void FromWKT(string wkt);
        string ToWKT();
    }
}
