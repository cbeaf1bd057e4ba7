/*
 * Holds const strings only, none of them computed, and several overlap as prefixes.
 */
namespace SytaVio.GML.Geometry
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GmlGeometryPrimitives_Tags
    {
        /// <summary>
        /// "pos" is a prefix of posList and posOrPointPropety, so a StartsWith("pos") check matches
        /// all three, while an equality test picks out one.
        /// </summary>
        public const string posList = "posList";
        public const string coordinates = "coordinates";
        public const string pos = "pos";
        public const string posOrPointPropety = "posOrPointPropety";
        public const string ArcString = "ArcString";
        /// <summary>
        /// segments and segment differ by one trailing letter, and Empty is likewise a prefix of
        /// EmptyString, so prefix tests cannot separate either pair.
        /// </summary>
        public const string segments = "segments";
        public const string ArcByBulge = "ArcByBulge";
        public const string LineStringSegment = "LineStringSegment";
        public const string segment = "segment";
        public const string Empty = "Empty";
        public const string Curve = "Curve";
        public const string LineString = "LineString";
        public const string member = "member";
        public const string Separator_cs = "Separator_cs";
        public const string AttributeNameForGeographyFormat = "AttributeNameForGeographyFormat";
        public const string SeparatorAttributeName_cs = "SeparatorAttributeName_cs";
        public const string SeparatorAttributeName_decimal = "SeparatorAttributeName_decimal";
        public const string Separator_decimal = "Separator_decimal";
        public const string Separator_space = "Separator_space";
        public const string MainSeparator_decimal = "MainSeparator_decimal";
        public const string DirectPosition_X = "DirectPosition_X";
        public const string Separator_ts = "Separator_ts";
        public const string EmptyString = "EmptyString";
        public const string MainSeparator_space = "MainSeparator_space";
        public const string coordinate = "coordinate";
        /// <summary>
        /// AbstractRing ends with the text of Ring, so an EndsWith test on Ring matches both
        /// values.
        /// </summary>
        public const string AbstractRing = "AbstractRing";
        public const string Ring = "Ring";
        public const string radius = "radius";
        public const string CircleByCenterPoint = "CircleByCenterPoint";
        public const string numArc = "numArc";
    }
}
