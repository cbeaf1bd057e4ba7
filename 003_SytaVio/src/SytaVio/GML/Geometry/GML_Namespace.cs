namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GML_Namespace
    {
        public static string Namespace()
        {
            return "Namespace";
        }

        public static string Prefix()
        {
            return "Prefix";
        }
    }
}
