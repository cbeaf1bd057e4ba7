/*
 * Declares code-list enums whose members each carry an Enum attribute with two string arguments;
 * the types hold no state and run no code. A member's number is its position counted from zero, so
 * inserting or reordering members renumbers every member after them.
 */
namespace SytaVio.EGiB.PunktGraniczny
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum EGB_BladPolozeniaWzgledemOsnowy
    {
        /// <summary>
        /// _1 is 0 and _2 is 1, because a digit in a member's name is not its number. The cast
        /// (EGB_BladPolozeniaWzgledemOsnowy)1 gives _2, and mpBrakDanych, the fourteenth member, is
        /// 13.
        /// </summary>
        [Enum("_1", "_1")]
        _1,
        [Enum("_2", "_2")]
        _2,
        [Enum("fCategory1", "fCategory1")]
        fCategory1,
        [Enum("fCategory2", "fCategory2")]
        fCategory2,
        [Enum("fCategory3", "fCategory3")]
        fCategory3,
        [Enum("fCategory4", "fCategory4")]
        fCategory4,
        [Enum("fCategory5", "fCategory5")]
        fCategory5,
        [Enum("fCategory6", "fCategory6")]
        fCategory6,
        /// <summary>
        /// The mpBląd names contain a non-ASCII letter, so a spelling of the name in plain ASCII
        /// letters does not match them.
        /// </summary>
        [Enum("mpBląd0_1", "mpBląd0_1")]
        mpBląd0_1,
        [Enum("mpBląd0_3", "mpBląd0_3")]
        mpBląd0_3,
        [Enum("mpBląd0_6", "mpBląd0_6")]
        mpBląd0_6,
        [Enum("mpBląd1_5", "mpBląd1_5")]
        mpBląd1_5,
        [Enum("mpBląd3", "mpBląd3")]
        mpBląd3,
        [Enum("mpBrakDanych", "mpBrakDanych")]
        mpBrakDanych
    }

    public enum EGB_KodRzeduGranicy
    {
        [Enum("Dzialka", "Dzialka")]
        Dzialka,
        [Enum("Gmina", "Gmina")]
        Gmina,
        [Enum("Jednostka", "Jednostka")]
        Jednostka,
        [Enum("Obreb", "Obreb")]
        Obreb,
        [Enum("Powiat", "Powiat")]
        Powiat,
        /// <summary>
        /// Wojewodztwo (5) is a prefix of WojewodztwoPl (6), so a prefix or substring test on it
        /// matches both members.
        /// </summary>
        [Enum("Wojewodztwo", "Wojewodztwo")]
        Wojewodztwo,
        [Enum("WojewodztwoPl", "WojewodztwoPl")]
        WojewodztwoPl
    }

    /// <summary>
    /// With no members, Enum.GetValues returns an empty array for this type and Enum.IsDefined is
    /// false for every number. default(EGB_KodStabilizacji) is 0, whose ToString gives "0".
    /// </summary>
    public enum EGB_KodStabilizacji
    {
    }

    public enum EGB_ZrodloDanychZRD
    {
        [Enum("ZbioryPunktow", "ZbioryPunktow")]
        ZbioryPunktow,
        [Enum("_9", "_9")]
        _9,
        [Enum("ewidencja_gruntow_i_budynkow_EGiB", "ewidencja_gruntow_i_budynkow_EGiB")]
        ewidencja_gruntow_i_budynkow_EGiB,
        [Enum("ewidencja_gruntow_i_budynkow_EGiB_dawniej_kartoteka_budynkow", "ewidencja_gruntow_i_budynkow_EGiB_dawniej_kartoteka_budynkow")]
        ewidencja_gruntow_i_budynkow_EGiB_dawniej_kartoteka_budynkow,
        [Enum("inne", "inne")]
        inne,
        [Enum("operat_pomiaru_osnowy_geodezyjnej_kategorii_technicznej", "operat_pomiaru_osnowy_geodezyjnej_kategorii_technicznej")]
        operat_pomiaru_osnowy_geodezyjnej_kategorii_technicznej,
        [Enum("operat_pomiaru_osnowy_geodezyjnej_kategorii_wyzszej_niz_techniczna", "operat_pomiaru_osnowy_geodezyjnej_kategorii_wyzszej_niz_techniczna")]
        operat_pomiaru_osnowy_geodezyjnej_kategorii_wyzszej_niz_techniczna
    }
}
