namespace Schema
{
    // OS_OgolnyPunktOsnowy reads these as constants (case labels), which no accessor can be.
    // Their texts are not in the source: each value is its own member name (shared/PLAN.md §3).
    internal partial class StringTable
    {
        internal const string dz_przekazywaneDane = "dz_przekazywaneDane";
        internal const string dz_obserwacjaPierwotna = "dz_obserwacjaPierwotna";
        internal const string dz_idIIPGestoscd = "dz_idIIPGestoscd";
        internal const string ge_nazwapktosn = "ge_nazwapktosn";
        internal const string ge_celpomwyysokosci = "ge_celpomwyysokosci";
        internal const string ge_celh = "ge_celh";
        internal const string dz_dataostatniejaktualizacji = "dz_dataostatniejaktualizacji";
        internal const string ge_ostatniaWaznoscAtryButow = "ge_ostatniaWaznoscAtryButow";
        internal const string ge_geometrialiniowapunktowa = "ge_geometrialiniowapunktowa";
        internal const string Vo_Point = "Vo_Point";
        internal const string ge_geometria = "ge_geometria";
        internal const string ge_metodayzpf = "ge_metodayzpf";
        internal const string ge_metFiLa = "ge_metFiLa";
        internal const string dz_numerglowny = "dz_numerglowny";
        internal const string dz_stanpktgestoscd = "dz_stanpktgestoscd";
        internal const string ge_stanpktgestoscdgwl = "ge_stanpktgestoscdgwl";
        internal const string ge_rodzajpunktu = "ge_rodzajpunktu";
        internal const string ge_typPkt = "ge_typPkt";
        internal const string dz_typWYznaczeniaWysokoscimPomiaru = "dz_typWYznaczeniaWysokoscimPomiaru";
        internal const string ge_typstabilizacjipktgestoscd = "ge_typstabilizacjipktgestoscd";
        internal const string ge_typStab = "ge_typStab";
        internal const string dz_typzabudowy = "dz_typzabudowy";
        internal const string ge_typzabudowy = "ge_typzabudowy";
        internal const string dz_wysokoscw92pkt = "dz_wysokoscw92pkt";
        internal const string dz_rodzajpikietynapunkcie = "dz_rodzajpikietynapunkcie";
        internal const string ge_rodzajPkt = "ge_rodzajPkt";
        internal const string dz_klasaosnowywysokosciowej = "dz_klasaosnowywysokosciowej";
        internal const string ge_klasaOsn = "ge_klasaOsn";
        internal const string dz_zdjeciazestawny = "dz_zdjeciazestawny";
        internal const string dz_idIIPgkosnpion = "dz_idIIPgkosnpion";
        internal const string dz_szkicAliFotografia = "dz_szkicAliFotografia";
        internal const string dz_szkicAliFotografiaGrupa = "dz_szkicAliFotografiaGrupa";
        internal const string dz_sysWspolrzednychPlaskich = "dz_sysWspolrzednychPlaskich";
        internal const string ge_sysWspolrzednychPlaskich = "ge_sysWspolrzednychPlaskich";
        internal const string dz_operatTechnicznyMajacyWplyw = "dz_operatTechnicznyMajacyWplyw";
        internal const string ge_godlo = "ge_godlo";
        internal const string ge_idD = "ge_idD";
        internal const string ge_wysPkt = "ge_wysPkt";
        internal const string gml_FeatureProperty = "gml_FeatureProperty";
        internal const string gml_PointProperty = "gml_PointProperty";
        internal const string dz_idIIP = "dz_idIIP";
        internal const string gml_validTime = "gml_validTime";
        internal const string gml_begin = "gml_begin";
        internal const string gml_end = "gml_end";
    }
}
