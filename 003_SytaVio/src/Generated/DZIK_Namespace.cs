namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class DZIK_Namespace
    {
        public static string Prefix()
        {
            return "Prefix";
        }

        public static string Namespace()
        {
            return "Namespace";
        }
    }
}
