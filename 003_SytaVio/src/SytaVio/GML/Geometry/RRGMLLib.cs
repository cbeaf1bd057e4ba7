/*
 * Gathers GML-related names as compile-time string constants in one static class with no state or
 * methods, so callers only read them. Because they are const, each value is built into the calling
 * code when that code compiles, so a value changed here reaches another assembly only after that
 * assembly is rebuilt.
 */
namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class RRGMLLib
    {
        /// <summary>
        /// This value is a prefix of the value of LibnameSpace_gml_posList. Likewise GML_pos is a
        /// prefix of GML_posList and GML_coord of GML_coordinates, so a StartsWith test on the
        /// shorter one also matches the longer.
        /// </summary>
        public const string LibnameSpace_gml_pos = "LibnameSpace_gml_pos";
        public const string GML_pos = "GML_pos";
        public const string GML_coord = "GML_coord";
        public const string GML_coordinates = "GML_coordinates";
        public const string wartosc_blad = "wartosc_blad";
        public const string LibnameSpace_gml = "LibnameSpace_gml";
        public const string LibnamespaceUri_gml = "LibnamespaceUri_gml";
        public const string GML_polygonPatch = "GML_polygonPatch";
        /// <summary>
        /// Differs from wartosc_blad only in the case of one letter; the two are separate members
        /// whose texts compare unequal under ordinal comparison.
        /// </summary>
        public const string wartosc_Blad = "wartosc_Blad";
        public const string GML_Patches = "GML_Patches";
        public const string LibnameSpace_gml_posList = "LibnameSpace_gml_posList";
        public const string GML_posList = "GML_posList";
        public const string wartosc_ContraintName_Null = "wartosc_ContraintName_Null";
        public const string GML_lineStringMember = "GML_lineStringMember";
        public const string GML_LineStringSegment = "GML_LineStringSegment";
        public const string LibnameSpace_gml_exterior = "LibnameSpace_gml_exterior";
        public const string LibnameSpace_gml_interior = "LibnameSpace_gml_interior";
        public const string GML_exterior = "GML_exterior";
        public const string GML_polygon = "GML_polygon";
        public const string atrybut__Type = "atrybut__Type";
        public const string atrybut__Element = "atrybut__Element";
        public const string GML_Point = "GML_Point";
        public const string LibnameSpace_gml_surfaceMember = "LibnameSpace_gml_surfaceMember";
        public const string LibnameSpace_gml_surfaceMembers = "LibnameSpace_gml_surfaceMembers";
        public const string atrybut__ContraintName = "atrybut__ContraintName";
        public const string GML_multiSurface = "GML_multiSurface";
    }
}
