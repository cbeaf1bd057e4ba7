/*
 * Declares the BDOT500 code lists as enums. None of the members has an explicit value, so each
 * list is numbered 0, 1, 2 in declaration order; for example, BDZ_RodzKomun.Kolejowy is 1 and
 * ruchRowerowy is 6. Several lists have no members at all, and a variable of such a type still
 * holds its default 0, which has no name and no attribute. Texts recur across lists, such as inna
 * in three of them, and stay apart because each belongs to its own type.
 */
namespace SytaVio.BDOT500
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum BDZ_Poziom
    {
    }

    /// <summary>
    /// Member order fixes the numbers, from Inny as 0 to ruchRowerowy as 6. Inserting a member
    /// anywhere but at the end shifts every later number, which changes what any stored or cast
    /// integer maps to.
    /// </summary>
    public enum BDZ_RodzKomun
    {
        /// <summary>
        /// The attribute texts keep the identifier's exact case, so Inny here and inny or inna in
        /// other lists are different strings.
        /// </summary>
        [Enum("Inny", "Inny")]
        Inny,
        [Enum("Kolejowy", "Kolejowy")]
        Kolejowy,
        [Enum("ruchDrogowy", "ruchDrogowy")]
        ruchDrogowy,
        [Enum("ruchLotniczy", "ruchLotniczy")]
        ruchLotniczy,
        [Enum("ruchPieszy", "ruchPieszy")]
        ruchPieszy,
        [Enum("ruchPieszyIRowerowy", "ruchPieszyIRowerowy")]
        ruchPieszyIRowerowy,
        [Enum("ruchRowerowy", "ruchRowerowy")]
        ruchRowerowy
    }

    /// <summary>
    /// With no members, the only value of this type reachable without a cast is its default 0,
    /// which Enum.IsDefined reports as undefined and ToString prints as the digit 0.
    /// </summary>
    public enum BDZ_RodzNaw
    {
    }

    public enum BDZ_RodzajBudHydro
    {
        [Enum("inna", "inna")]
        inna,
        [Enum("jazRuchomyLubZastawkaPietrzaca", "jazRuchomyLubZastawkaPietrzaca")]
        jazRuchomyLubZastawkaPietrzaca,
        [Enum("jazStaly", "jazStaly")]
        jazStaly,
        [Enum("sluza", "sluza")]
        sluza,
        [Enum("zapora", "zapora")]
        zapora
    }

    public enum BDZ_RodzajBudInn
    {
        [Enum("estrada", "estrada")]
        estrada,
        [Enum("inna", "inna")]
        inna,
        [Enum("murekOporowy", "murekOporowy")]
        murekOporowy,
        [Enum("peron", "peron")]
        peron,
        [Enum("podpora", "podpora")]
        podpora,
        [Enum("przepust", "przepust")]
        przepust,
        [Enum("rampa", "rampa")]
        rampa,
        [Enum("reklamaLubTablicaInformacyjna", "reklamaLubTablicaInformacyjna")]
        reklamaLubTablicaInformacyjna,
        [Enum("smietnik", "smietnik")]
        smietnik,
        [Enum("trybuna", "trybuna")]
        trybuna,
        [Enum("wiataPrzystankowa", "wiataPrzystankowa")]
        wiataPrzystankowa
    }

    /// <summary>
    /// Przepust is capitalised here while BDZ_RodzajBudInn.przepust is not; they are members of
    /// separate types, and their texts differ in case.
    /// </summary>
    public enum BDZ_RodzajBudInz
    {
        [Enum("Estakada", "Estakada")]
        Estakada,
        [Enum("Most", "Most")]
        Most,
        [Enum("Mur", "Mur")]
        Mur,
        [Enum("Przepust", "Przepust")]
        Przepust,
        [Enum("kladka", "kladka")]
        kladka
    }

    public enum BDZ_RodzajBudSport
    {
        [Enum("basen", "basen")]
        basen,
        [Enum("kortTenisowy", "kortTenisowy")]
        kortTenisowy
    }

    public enum BDZ_RodzajBudTechn
    {
    }

    public enum BDZ_RodzajBudZiemn
    {
        [Enum("grobla", "grobla")]
        grobla,
        [Enum("inna", "inna")]
        inna,
        [Enum("nasyp", "nasyp")]
        nasyp,
        [Enum("skarpaNieumocniona", "skarpaNieumocniona")]
        skarpaNieumocniona,
        [Enum("skarpaUmocniona", "skarpaUmocniona")]
        skarpaUmocniona,
        [Enum("walPrzeciwpowodziowy", "walPrzeciwpowodziowy")]
        walPrzeciwpowodziowy
    }

    public enum BDZ_RodzajCRPIR
    {
        [Enum("chodnik", "chodnik")]
        chodnik,
        [Enum("sciezka", "sciezka")]
        sciezka
    }

    /// <summary>
    /// These identifiers carry the enum's own name as a prefix, and the attribute repeats the full
    /// identifier, so the text is, for example, BDZ_RodzajCment_ROWEROWY rather than a bare value.
    /// </summary>
    public enum BDZ_RodzajCment
    {
        [Enum("BDZ_RodzajCment_ROWEROWY", "BDZ_RodzajCment_ROWEROWY")]
        BDZ_RodzajCment_ROWEROWY,
        [Enum("BDZ_RodzajCment_WALDOWNICZY", "BDZ_RodzajCment_WALDOWNICZY")]
        BDZ_RodzajCment_WALDOWNICZY,
        [Enum("BDZ_RodzajCment_WSPOLNYDOCHOWAN", "BDZ_RodzajCment_WSPOLNYDOCHOWAN")]
        BDZ_RodzajCment_WSPOLNYDOCHOWAN
    }

    public enum BDZ_RodzajInzMat
    {
    }

    public enum BDZ_RodzajMatBudZiemn
    {
    }

    public enum BDZ_RodzajMatUmocn
    {
    }

    public enum BDZ_RodzajMokradla
    {
    }

    public enum BDZ_RodzajObKomun
    {
        [Enum("barieraDrogowaOchronna", "barieraDrogowaOchronna")]
        barieraDrogowaOchronna,
        [Enum("brama", "brama")]
        brama,
        [Enum("ekranAkustyczny", "ekranAkustyczny")]
        ekranAkustyczny,
        [Enum("furtka", "furtka")]
        furtka,
        [Enum("ogrodzenieTrwale", "ogrodzenieTrwale")]
        ogrodzenieTrwale,
        [Enum("schodyWCiaguKomunikacyjnym", "schodyWCiaguKomunikacyjnym")]
        schodyWCiaguKomunikacyjnym
    }

    public enum BDZ_RodzajObOrient
    {
        [Enum("figuraKapliczkaKrzyzPrzydrozny", "figuraKapliczkaKrzyzPrzydrozny")]
        figuraKapliczkaKrzyzPrzydrozny,
        [Enum("fontanna", "fontanna")]
        fontanna,
        [Enum("inny", "inny")]
        inny,
        [Enum("murHistoryczny", "murHistoryczny")]
        murHistoryczny,
        [Enum("pomnik", "pomnik")]
        pomnik,
        [Enum("pomostLubMolo", "pomostLubMolo")]
        pomostLubMolo,
        [Enum("ruinaZabytkowa", "ruinaZabytkowa")]
        ruinaZabytkowa
    }

    public enum BDZ_RodzajObPrzyrodn
    {
        [Enum("drzewoIglaste", "drzewoIglaste")]
        drzewoIglaste,
        [Enum("drzewoLisciaste", "drzewoLisciaste")]
        drzewoLisciaste,
        [Enum("inny", "inny")]
        inny,
        [Enum("wodospad", "wodospad")]
        wodospad,
        [Enum("zrodlo", "zrodlo")]
        zrodlo
    }

    public enum BDZ_RodzajPodp
    {
    }

    public enum BDZ_RodzajPrzepr
    {
    }

    /// <summary>
    /// Like BDZ_Poziom and the other empty lists, this type has no named value; its default 0 is
    /// the only value available without a cast.
    /// </summary>
    public enum BDZ_RodzajPunktu
    {
    }

    public enum BDZ_RodzajRowu
    {
        [Enum("rowMelioracyjny", "rowMelioracyjny")]
        rowMelioracyjny,
        [Enum("rowPrzydrozny", "rowPrzydrozny")]
        rowPrzydrozny
    }

    public enum BDZ_RodzajTerenuLZZ
    {
    }

    public enum BDZ_RodzajTor
    {
    }

    public enum BDZ_RodzajUmocn
    {
        [Enum("ostroga", "ostroga")]
        ostroga,
        [Enum("scianaOporowa", "scianaOporowa")]
        scianaOporowa
    }

    public enum BDZ_RodzajUpraw
    {
    }

    public enum BDZ_RodzajUrzTransp
    {
        [Enum("inne", "inne")]
        inne,
        [Enum("kolejLinowa", "kolejLinowa")]
        kolejLinowa,
        [Enum("odbojLubDalba", "odbojLubDalba")]
        odbojLubDalba,
        [Enum("poler", "poler")]
        poler,
        [Enum("suwnica", "suwnica")]
        suwnica,
        [Enum("tasmociag", "tasmociag")]
        tasmociag,
        [Enum("wyciagNarciarski", "wyciagNarciarski")]
        wyciagNarciarski
    }

    public enum BDZ_RodzajWodyPow
    {
    }

    public enum BDZ_RodzajWyzn
    {
        [Enum("BDZ_RodzajWyzn_CHRZESCIJANSKI", "BDZ_RodzajWyzn_CHRZESCIJANSKI")]
        BDZ_RodzajWyzn_CHRZESCIJANSKI,
        [Enum("BDZ_RodzajWyzn_MUZULMANSKI", "BDZ_RodzajWyzn_MUZULMANSKI")]
        BDZ_RodzajWyzn_MUZULMANSKI
    }

    public enum BDZ_RodzajZadasz
    {
    }

    public enum BDZ_RodzajZbTechn
    {
    }

    /// <summary>
    /// The single member pomiarNaOsnowe is 0, the same as the type's default, so an unset
    /// BDZ_Zrodlo field reads as pomiarNaOsnowe.
    /// </summary>
    public enum BDZ_Zrodlo
    {
        [Enum("pomiarNaOsnowe", "pomiarNaOsnowe")]
        pomiarNaOsnowe
    }
}
