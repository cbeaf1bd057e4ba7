namespace MigracjaDanych
{
    /// <summary>
    /// Holds no state or members; the conversions live in GeometryConverterPostgis.
    /// </summary>
    class GeometryConverter
    {
        public GeometryConverter()
        {
        }
    }
}
