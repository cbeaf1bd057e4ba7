/*
 * Gives OS_OgolnyPunktOsnowy its names in two forms: compile-time string constants in the first
 * part and read-only static properties over the shared StringCache in the second. The constants
 * can stand where C# requires a constant, and their values are copied into each caller when it is
 * compiled. The properties instead index the cache on every read, so they return whatever the slot
 * holds at that moment, such as the neutral tokens the tests put in. Both parts merge into one
 * internal class.
 */
namespace Schema
{
    // OS_OgolnyPunktOsnowy reads these as constants (case labels), which no accessor can be.
    // Their texts are not in the source: each value is its own member name.
    internal partial class StringTable
    {
        /// <summary>
        /// The value is a literal, not nameof, so renaming a constant leaves its old text in place;
        /// name and literal have to be kept matching by hand.
        /// </summary>
        internal const string dz_przekazywaneDane = "dz_przekazywaneDane";
        internal const string dz_obserwacjaPierwotna = "dz_obserwacjaPierwotna";
        internal const string dz_idIIPGestoscd = "dz_idIIPGestoscd";
        internal const string ge_nazwapktosn = "ge_nazwapktosn";
        internal const string ge_celpomwyysokosci = "ge_celpomwyysokosci";
        internal const string dz_dataostatniejaktualizacji = "dz_dataostatniejaktualizacji";
        internal const string ge_ostatniaWaznoscAtryButow = "ge_ostatniaWaznoscAtryButow";
        internal const string ge_geometrialiniowapunktowa = "ge_geometrialiniowapunktowa";
        internal const string ge_metodayzpf = "ge_metodayzpf";
        internal const string dz_numerglowny = "dz_numerglowny";
        internal const string dz_stanpktgestoscd = "dz_stanpktgestoscd";
        internal const string ge_rodzajpunktu = "ge_rodzajpunktu";
        /// <summary>
        /// A switch on a string compares ordinally, so the exact casing of each literal matters,
        /// such as the capital WY here; a differently cased input would fall through.
        /// </summary>
        internal const string dz_typWYznaczeniaWysokoscimPomiaru = "dz_typWYznaczeniaWysokoscimPomiaru";
        internal const string ge_typstabilizacjipktgestoscd = "ge_typstabilizacjipktgestoscd";
        internal const string dz_typzabudowy = "dz_typzabudowy";
        internal const string dz_wysokoscw92pkt = "dz_wysokoscw92pkt";
        internal const string dz_rodzajpikietynapunkcie = "dz_rodzajpikietynapunkcie";
        internal const string dz_klasaosnowywysokosciowej = "dz_klasaosnowywysokosciowej";
        internal const string dz_zdjeciazestawny = "dz_zdjeciazestawny";
        internal const string dz_idIIPgkosnpion = "dz_idIIPgkosnpion";
        internal const string dz_szkicAliFotografia = "dz_szkicAliFotografia";
        internal const string dz_szkicAliFotografiaGrupa = "dz_szkicAliFotografiaGrupa";
        internal const string dz_sysWspolrzednychPlaskich = "dz_sysWspolrzednychPlaskich";
        internal const string dz_operatTechnicznyMajacyWplyw = "dz_operatTechnicznyMajacyWplyw";
    }

    // OS_OgolnyPunktOsnowy reads these as values without a call; like the accessors, each reads
    // its own slot only.
    internal partial class StringTable
    {
        /// <summary>
        /// The slots form one block, 2443 to 2462, one per property in declaration order. A new
        /// property needs a slot of its own, because two properties on the same index would return
        /// the same text.
        /// </summary>
        internal static string ge_celh => StringTable.StringCache[2443];
        internal static string Vo_Point => StringTable.StringCache[2444];
        internal static string ge_geometria => StringTable.StringCache[2445];
        internal static string ge_metFiLa => StringTable.StringCache[2446];
        internal static string ge_stanpktgestoscdgwl => StringTable.StringCache[2447];
        internal static string ge_typPkt => StringTable.StringCache[2448];
        internal static string ge_typStab => StringTable.StringCache[2449];
        internal static string ge_typzabudowy => StringTable.StringCache[2450];
        internal static string ge_rodzajPkt => StringTable.StringCache[2451];
        internal static string ge_klasaOsn => StringTable.StringCache[2452];
        internal static string ge_sysWspolrzednychPlaskich => StringTable.StringCache[2453];
        internal static string ge_godlo => StringTable.StringCache[2454];
        internal static string ge_idD => StringTable.StringCache[2455];
        internal static string ge_wysPkt => StringTable.StringCache[2456];
        internal static string gml_FeatureProperty => StringTable.StringCache[2457];
        internal static string gml_PointProperty => StringTable.StringCache[2458];
        internal static string dz_idIIP => StringTable.StringCache[2459];
        internal static string gml_validTime => StringTable.StringCache[2460];
        internal static string gml_begin => StringTable.StringCache[2461];
        internal static string gml_end => StringTable.StringCache[2462];
    }
}
