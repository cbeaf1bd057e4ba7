/*
 * Declares twenty-two code-list enums for SytaVio.EGiB.DanePrzedmiotowe. Sixteen have no members;
 * the other six number theirs implicitly from 0 in declaration order, and each of their members
 * carries an [Enum] attribute.
 */
namespace SytaVio.EGiB.DanePrzedmiotowe
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum EGB_FunkcjaBudynku
    {
    }

    /// <summary>
    /// An enum with no members still holds any value of its underlying int. Its default is 0, which
    /// matches no named member, so Enum.IsDefined returns false and ToString gives "0"; the same
    /// holds for every empty list here.
    /// </summary>
    public enum EGB_GlebyGruntowLesnychNaTerNizIWyz
    {
    }

    public enum EGB_GlebyGruntowOrnychILesnychNaTerGor
    {
    }

    public enum EGB_GlebyGruntowOrnychNaTerNizIWyz
    {
    }

    public enum EGB_GlebyLakIPsNaTerGor
    {
    }

    public enum EGB_GlebyLakIPsNaTerNizIWyz
    {
    }

    public enum EGB_KlasaWgPKOB
    {
        [Enum("BUDYNKI_MIESZKALNE_JEDNORODZINNE", "BUDYNKI_MIESZKALNE_JEDNORODZINNE")]
        BUDYNKI_MIESZKALNE_JEDNORODZINNE,
        [Enum("BUDYNKI_MIESZKALNE_JEDNO_I_WIELORODZINNE", "BUDYNKI_MIESZKALNE_JEDNO_I_WIELORODZINNE")]
        BUDYNKI_MIESZKALNE_JEDNO_I_WIELORODZINNE,
        [Enum("BUDYNKI_MIESZKALNE_WIELORODZINNE", "BUDYNKI_MIESZKALNE_WIELORODZINNE")]
        BUDYNKI_MIESZKALNE_WIELORODZINNE,
        [Enum("INNE_BUDYNKI_MIESZKALNE", "INNE_BUDYNKI_MIESZKALNE")]
        INNE_BUDYNKI_MIESZKALNE
    }

    public enum EGB_MaterialScianZewnBudynku
    {
    }

    /// <summary>
    /// The twenty-two members run from B = 0 to Wsr = 21, with Ls at 11.
    /// </summary>
    public enum EGB_OFU
    {
        [Enum("B", "B")]
        B,
        [Enum("Ba", "Ba")]
        Ba,
        [Enum("Bi", "Bi")]
        Bi,
        [Enum("Bip", "Bip")]
        Bip,
        [Enum("Br", "Br")]
        Br,
        [Enum("ELs", "ELs")]
        ELs,
        [Enum("ELz", "ELz")]
        ELz,
        [Enum("EN", "EN")]
        EN,
        [Enum("ER", "ER")]
        ER,
        [Enum("ES", "ES")]
        ES,
        [Enum("EW", "EW")]
        EW,
        [Enum("Ls", "Ls")]
        Ls,
        [Enum("Lz", "Lz")]
        Lz,
        [Enum("Lzr", "Lzr")]
        Lzr,
        [Enum("N", "N")]
        N,
        [Enum("Ps", "Ps")]
        Ps,
        [Enum("R", "R")]
        R,
        [Enum("Rm", "Rm")]
        Rm,
        [Enum("S", "S")]
        S,
        [Enum("TReN", "TReN")]
        TReN,
        [Enum("W", "W")]
        W,
        [Enum("Wsr", "Wsr")]
        Wsr
    }

    public enum EGB_OZK
    {
        [Enum("I", "I")]
        I,
        [Enum("II", "II")]
        II,
        [Enum("III", "III")]
        III,
        [Enum("IIIa", "IIIa")]
        IIIa,
        [Enum("IIIb", "IIIb")]
        IIIb,
        [Enum("IV", "IV")]
        IV,
        [Enum("IVa", "IVa")]
        IVa,
        [Enum("IVb", "IVb")]
        IVb,
        [Enum("V", "V")]
        V,
        [Enum("VI", "VI")]
        VI,
        [Enum("VIz", "VIz")]
        VIz
    }

    /// <summary>
    /// Ls, Lz, R and S reuse EGB_OFU member names with other numbers: Ls is 0 here and 11 there.
    /// Conversion between the two has to go by name, since casting EGB_OZU.Ls to EGB_OFU gives B.
    /// </summary>
    public enum EGB_OZU
    {
        [Enum("Ls", "Ls")]
        Ls,
        [Enum("Lz", "Lz")]
        Lz,
        [Enum("R", "R")]
        R,
        [Enum("S", "S")]
        S,
        [Enum("grOrnPodStaw", "grOrnPodStaw")]
        grOrnPodStaw,
        [Enum("gruntOrny", "gruntOrny")]
        gruntOrny,
        [Enum("lesny", "lesny")]
        lesny,
        [Enum("nieuzytek", "nieuzytek")]
        nieuzytek,
        [Enum("sadIOgrPrzyd", "sadIOgrPrzyd")]
        sadIOgrPrzyd
    }

    public enum EGB_PrzyczynaRozbiorki
    {
    }

    public enum EGB_ReprezentacjaPowDzialki
    {
    }

    public enum EGB_RodzajBloku
    {
    }

    public enum EGB_RodzajLokalu
    {
    }

    public enum EGB_RodzajObiektuZwiazanegoZBudynkiem
    {
        [Enum("Podjazd", "Podjazd")]
        Podjazd,
        [Enum("SchodyZewnetrzne", "SchodyZewnetrzne")]
        SchodyZewnetrzne,
        [Enum("podjazdDlaOsobNiepelnosprawnych", "podjazdDlaOsobNiepelnosprawnych")]
        podjazdDlaOsobNiepelnosprawnych,
        [Enum("schody", "schody")]
        schody
    }

    public enum EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu
    {
    }

    public enum EGB_RodzajWgKST
    {
    }

    public enum EGB_StanUzytkowaniaBudynku
    {
    }

    /// <summary>
    /// The list has only projektowany = 0 and wBudowie = 1, so default(EGB_StatusBudynku) is
    /// projektowany.
    /// </summary>
    public enum EGB_StatusBudynku
    {
        [Enum("projektowany", "projektowany")]
        projektowany,
        [Enum("wBudowie", "wBudowie")]
        wBudowie
    }

    public enum EGB_ZakresPrzebudowyBudynku
    {
    }

    public enum EGB_ZrodloDatyBudowy
    {
    }
}
