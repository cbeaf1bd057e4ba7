/*
 * Holds const strings with no state, several of which overlap as prefixes of one another.
 */
namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GMLResStrings
    {
        public const string LocalGMLNamesPolygon = "LocalGMLNamesPolygon";
        /// <summary>
        /// LocalGMLNamesSurface is a prefix of both LocalGMLNamesSurfaceMember and
        /// LocalGMLNamesSurfaceMembers, and the second of those is a prefix of the third. Only an
        /// exact comparison tells the three apart.
        /// </summary>
        public const string LocalGMLNamesSurface = "LocalGMLNamesSurface";
        public const string XmlChildNodeConstraintId = "XmlChildNodeConstraintId";
        public const string MigratorName = "MigratorName";
        public const string LocalGMLNamesSurfaceMembers = "LocalGMLNamesSurfaceMembers";
        public const string GMLNamespace = "GMLNamespace";
        public const string MetodaSetTYlkoDlaKlasyPosList_UzyjInnejMetody = "MetodaSetTYlkoDlaKlasyPosList_UzyjInnejMetody";
        /// <summary>
        /// LocalGMLNamesCurveMember and CurveMembersNazwaWlasciwosci are different strings, as are
        /// LocalGMLNamesPatches and PatchesNazwaWlasciwosci, so neither one of a pair stands in for
        /// the other.
        /// </summary>
        public const string LocalGMLNamesCurveMember = "LocalGMLNamesCurveMember";
        public const string MandatoryPropertyConstraintId = "MandatoryPropertyConstraintId";
        public const string CurveMembersNazwaWlasciwosci = "CurveMembersNazwaWlasciwosci";
        public const string LocalGMLNamesRing = "LocalGMLNamesRing";
        public const string KlasaCircleByCenterPointNieZawieraPosList = "KlasaCircleByCenterPointNieZawieraPosList";
        public const string LocalGMLNamesLineStringSegment = "LocalGMLNamesLineStringSegment";
        public const string LocalGMLNamesArcString = "LocalGMLNamesArcString";
        public const string LocalGMLNamesCircleByCenterPoint = "LocalGMLNamesCircleByCenterPoint";
        public const string ObslugiwanaJestTylkoJednaPowierzchniaPolygonPatch = "ObslugiwanaJestTylkoJednaPowierzchniaPolygonPatch";
        public const string RyngJestTylkoDoOdczytu = "RyngJestTylkoDoOdczytu";
        public const string InteriorsObslugiwaneTylkoDlaPolygonPatch = "InteriorsObslugiwaneTylkoDlaPolygonPatch";
        public const string WielokatJestTylkoDoOdczytu = "WielokatJestTylkoDoOdczytu";
        public const string ObslugiwanyJestTylkoPolygonPatch = "ObslugiwanyJestTylkoPolygonPatch";
        public const string LocalGMLNamesPatches = "LocalGMLNamesPatches";
        public const string PatchesNazwaWlasciwosci = "PatchesNazwaWlasciwosci";
        public const string LocalGMLNamesSurfaceMember = "LocalGMLNamesSurfaceMember";
        /// <summary>
        /// "LocalGMLNamesSegments" ends in an s, so an EndsWith("Segment") test matches
        /// LocalGMLNamesLineStringSegment but not this value.
        /// </summary>
        public const string LocalGMLNamesSegments = "LocalGMLNamesSegments";
    }
}
