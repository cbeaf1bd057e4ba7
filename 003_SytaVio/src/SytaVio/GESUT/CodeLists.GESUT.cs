/*
 * Declares the GESUT code-list enums, whose members each carry an Enum attribute with two string
 * arguments. The types hold no state and run no code. A member's number is its position counted
 * from zero, not anything written in its name. The same text can therefore sit at different
 * numbers in different types, and inserting or reordering members shifts every number that
 * follows. Seven of the types declare no members at all.
 */
namespace SytaVio.GESUT
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum GES_Eksploatacja
    {
    }

    /// <summary>
    /// _1 is 0 and przesylowy is 1. GES_TypElektr has the same layout, so an int cast between the
    /// two types pairs members by position, not by name.
    /// </summary>
    public enum GES_Funkcja
    {
        [Enum("_1", "_1")]
        _1,
        [Enum("przesylowy", "przesylowy")]
        przesylowy
    }

    /// <summary>
    /// Seven members numbered 0 to 6. wEksploatacji (4) and wylaczonyZEksploatacji (6) both end
    /// with Eksploatacji, so a substring or EndsWith test for that text matches both.
    /// </summary>
    public enum GES_Istnienie
    {
        [Enum("nieistniejacy", "nieistniejacy")]
        nieistniejacy,
        [Enum("oGranicyPomiaru", "oGranicyPomiaru")]
        oGranicyPomiaru,
        [Enum("projektowany", "projektowany")]
        projektowany,
        [Enum("wBudowie", "wBudowie")]
        wBudowie,
        [Enum("wEksploatacji", "wEksploatacji")]
        wEksploatacji,
        [Enum("w_Realizacji", "w_Realizacji")]
        w_Realizacji,
        [Enum("wylaczonyZEksploatacji", "wylaczonyZEksploatacji")]
        wylaczonyZEksploatacji
    }

    /// <summary>
    /// With no members, Enum.GetValues and Enum.GetNames return empty arrays, Enum.IsDefined is
    /// false for every number, and default(GES_KsztaltUrzadz).ToString() yields "0". The other
    /// empty code lists in this file behave the same way.
    /// </summary>
    public enum GES_KsztaltUrzadz
    {
    }

    /// <summary>
    /// inna is 0 and wspolna is 7. kanalTechnologiczny (2) and kanaltechniczny (3) are separate
    /// members that differ in more than case, so even a lookup that ignores case keeps them apart.
    /// </summary>
    public enum GES_Obudowa
    {
        [Enum("inna", "inna")]
        inna,
        [Enum("kanalCieplowniczy", "kanalCieplowniczy")]
        kanalCieplowniczy,
        [Enum("kanalTechnologiczny", "kanalTechnologiczny")]
        kanalTechnologiczny,
        [Enum("kanaltechniczny", "kanaltechniczny")]
        kanaltechniczny,
        [Enum("kanalup", "kanalup")]
        kanalup,
        [Enum("kolektor", "kolektor")]
        kolektor,
        [Enum("ruraOchronna", "ruraOchronna")]
        ruraOchronna,
        [Enum("wspolna", "wspolna")]
        wspolna
    }

    /// <summary>
    /// _1 is 0 and _3 is 1, and there is no _2, so (GES_Przebieg)1 is _3 and (GES_Przebieg)3 is
    /// podZiemią.
    /// </summary>
    public enum GES_Przebieg
    {
        [Enum("_1", "_1")]
        _1,
        [Enum("_3", "_3")]
        _3,
        /// <summary>
        /// naZewnątrz and podZiemią contain non-ASCII letters, which must survive any encoding the
        /// names pass through if they are to match again.
        /// </summary>
        [Enum("naZewnątrz", "naZewnątrz")]
        naZewnątrz,
        [Enum("podZiemią", "podZiemią")]
        podZiemią,
        [Enum("podlaczenie", "podlaczenie")]
        podlaczenie
    }

    /// <summary>
    /// przepompownia is 3 here but 53 in GES_Urzadz, so a value moved between the two types keeps
    /// its meaning when converted by name but not by int cast.
    /// </summary>
    public enum GES_RodzBud
    {
        [Enum("GES_RodzBud_KOMORA_ZASUWOWA", "GES_RodzBud_KOMORA_ZASUWOWA")]
        GES_RodzBud_KOMORA_ZASUWOWA,
        [Enum("komoraPodziemna", "komoraPodziemna")]
        komoraPodziemna,
        [Enum("osadnik", "osadnik")]
        osadnik,
        [Enum("przepompownia", "przepompownia")]
        przepompownia,
        [Enum("wentylatornia", "wentylatornia")]
        wentylatornia
    }

    /// <summary>
    /// This type is empty as well, yet a cast can still give it any int value, none of which has a
    /// name.
    /// </summary>
    public enum GES_RodzCiep
    {
    }

    /// <summary>
    /// _2 is 0 and _3 is 1; nieokreslono (2) and nieustalony (3) are separate members.
    /// </summary>
    public enum GES_RodzPrzewodu
    {
        [Enum("_2", "_2")]
        _2,
        [Enum("_3", "_3")]
        _3,
        [Enum("nieokreslono", "nieokreslono")]
        nieokreslono,
        [Enum("nieustalony", "nieustalony")]
        nieustalony
    }

    /// <summary>
    /// Twenty-eight members, numbered 0 to 27, including pairs that differ only in case, such as
    /// Gazowa (2) and gazowa (13), Inna (3) and inna (14), and Wodociagowa (9) and wodociagowa
    /// (27). C# keeps each pair apart, but any lookup that ignores case finds two candidates.
    /// </summary>
    public enum GES_RodzSieci
    {
        /// <summary>
        /// Ciepłownicza contains a non-ASCII letter, and cieplna (10) is a separate member, so a
        /// search for one never returns the other.
        /// </summary>
        [Enum("Ciepłownicza", "Ciepłownicza")]
        Ciepłownicza,
        [Enum("Energetyczna", "Energetyczna")]
        Energetyczna,
        [Enum("Gazowa", "Gazowa")]
        Gazowa,
        [Enum("Inna", "Inna")]
        Inna,
        [Enum("Kanalizacyjna", "Kanalizacyjna")]
        Kanalizacyjna,
        [Enum("Naftowa", "Naftowa")]
        Naftowa,
        [Enum("Niezidentyfikowana", "Niezidentyfikowana")]
        Niezidentyfikowana,
        [Enum("PaliwoweNaftowociagowaBenzynowociagowa", "PaliwoweNaftowociagowaBenzynowociagowa")]
        PaliwoweNaftowociagowaBenzynowociagowa,
        [Enum("Telekomunikacyjna", "Telekomunikacyjna")]
        Telekomunikacyjna,
        [Enum("Wodociagowa", "Wodociagowa")]
        Wodociagowa,
        [Enum("cieplna", "cieplna")]
        cieplna,
        /// <summary>
        /// elektroenergetyczna (11) and elektroenergetyczny (12) differ only in their last letter,
        /// as do telekomunikacyjna (23) and telekomunikacyjny (24). Niezidentyfikowana (6) and
        /// niezidentyfikowany (18) differ in both case and ending.
        /// </summary>
        [Enum("elektroenergetyczna", "elektroenergetyczna")]
        elektroenergetyczna,
        [Enum("elektroenergetyczny", "elektroenergetyczny")]
        elektroenergetyczny,
        [Enum("gazowa", "gazowa")]
        gazowa,
        [Enum("inna", "inna")]
        inna,
        [Enum("inny", "inny")]
        inny,
        [Enum("kanalizacyjna", "kanalizacyjna")]
        kanalizacyjna,
        [Enum("nieinwentaryzowana", "nieinwentaryzowana")]
        nieinwentaryzowana,
        [Enum("niezidentyfikowany", "niezidentyfikowany")]
        niezidentyfikowany,
        [Enum("paliwowa", "paliwowa")]
        paliwowa,
        [Enum("ropociagowa", "ropociagowa")]
        ropociagowa,
        [Enum("sr", "sr")]
        sr,
        [Enum("tel", "tel")]
        tel,
        [Enum("telekomunikacyjna", "telekomunikacyjna")]
        telekomunikacyjna,
        [Enum("telekomunikacyjny", "telekomunikacyjny")]
        telekomunikacyjny,
        [Enum("tv", "tv")]
        tv,
        [Enum("wn", "wn")]
        wn,
        [Enum("wodociagowa", "wodociagowa")]
        wodociagowa
    }

    /// <summary>
    /// Maszt is 0 here but 4 in GES_Urzadz, and latarnia (11) differs in case from
    /// GES_Urzadz.Latarnia (3). An int cast between the two types therefore does not carry names
    /// across.
    /// </summary>
    public enum GES_RodzSlup
    {
        [Enum("Maszt", "Maszt")]
        Maszt,
        [Enum("OrurowanieOchronne", "OrurowanieOchronne")]
        OrurowanieOchronne,
        [Enum("OswietlenieWnetrz", "OswietlenieWnetrz")]
        OswietlenieWnetrz,
        [Enum("OswietlenieZewnętrzne", "OswietlenieZewnętrzne")]
        OswietlenieZewnętrzne,
        [Enum("Other", "Other")]
        Other,
        /// <summary>
        /// A prefix test on "Słup" matches these members but not slupLaczony (13), whose name
        /// starts with plain ASCII letters.
        /// </summary>
        [Enum("SłupHydrant", "SłupHydrant")]
        SłupHydrant,
        [Enum("SłupKN", "SłupKN")]
        SłupKN,
        [Enum("SłupLinii", "SłupLinii")]
        SłupLinii,
        [Enum("SłupPomiarowy", "SłupPomiarowy")]
        SłupPomiarowy,
        [Enum("SłupRozdzielniczy", "SłupRozdzielniczy")]
        SłupRozdzielniczy,
        [Enum("WieżaTransm", "WieżaTransm")]
        WieżaTransm,
        [Enum("latarnia", "latarnia")]
        latarnia,
        [Enum("masztOswietleniowy", "masztOswietleniowy")]
        masztOswietleniowy,
        [Enum("slupLaczony", "slupLaczony")]
        slupLaczony
    }

    /// <summary>
    /// With no members, an int cast still compiles and yields an unnamed value, so (GES_TypCiep)3
    /// prints as "3".
    /// </summary>
    public enum GES_TypCiep
    {
    }

    public enum GES_TypElektr
    {
        [Enum("_1", "_1")]
        _1,
        [Enum("najwyzszegoNapiecia", "najwyzszegoNapiecia")]
        najwyzszegoNapiecia
    }

    /// <summary>
    /// With nothing to match, parsing any non-numeric text into this type by name fails, while
    /// numeric text still parses to an unnamed value.
    /// </summary>
    public enum GES_TypGaz
    {
    }

    public enum GES_TypKanal
    {
    }

    public enum GES_TypWodoc
    {
    }

    /// <summary>
    /// Seventy-five members numbered 0 to 74 by position, and the numbers inside names are not
    /// these values: _044_Muf is 14, hydrant is 44 and _117_Urzadzenie is 42.
    /// </summary>
    public enum GES_Urzadz
    {
        [Enum("Antena", "Antena")]
        Antena,
        /// <summary>
        /// GES_Urzadz_WLAZ (1) and wlaz (66) are separate members, as are Latarnia (3) and
        /// _073_Latarnia (28), so a value read under one name never equals the other.
        /// </summary>
        [Enum("GES_Urzadz_WLAZ", "GES_Urzadz_WLAZ")]
        GES_Urzadz_WLAZ,
        [Enum("KompensacjaObslizgowa", "KompensacjaObslizgowa")]
        KompensacjaObslizgowa,
        [Enum("Latarnia", "Latarnia")]
        Latarnia,
        [Enum("Maszt", "Maszt")]
        Maszt,
        [Enum("Oznaczatel", "Oznaczatel")]
        Oznaczatel,
        [Enum("PortalAntenowy", "PortalAntenowy")]
        PortalAntenowy,
        [Enum("Profil", "Profil")]
        Profil,
        [Enum("PrzedpolaPoleElektrowni", "PrzedpolaPoleElektrowni")]
        PrzedpolaPoleElektrowni,
        [Enum("Reper", "Reper")]
        Reper,
        [Enum("SystemPodejsciaOswietlenia", "SystemPodejsciaOswietlenia")]
        SystemPodejsciaOswietlenia,
        [Enum("SystemPomiaruRuchu", "SystemPomiaruRuchu")]
        SystemPomiaruRuchu,
        [Enum("Vasi", "Vasi")]
        Vasi,
        [Enum("WezlowyPunktKontrolnyCzesciSieci", "WezlowyPunktKontrolnyCzesciSieci")]
        WezlowyPunktKontrolnyCzesciSieci,
        /// <summary>
        /// A C# identifier cannot begin with a digit, so these members start with an underscore,
        /// and the Enum strings keep it. Inserting a member above them shifts all of their numbers.
        /// </summary>
        [Enum("_044_Muf", "_044_Muf")]
        _044_Muf,
        [Enum("_049_PrzelaczalnikSilowy", "_049_PrzelaczalnikSilowy")]
        _049_PrzelaczalnikSilowy,
        [Enum("_053_Baterie", "_053_Baterie")]
        _053_Baterie,
        [Enum("_056_Licznik", "_056_Licznik")]
        _056_Licznik,
        [Enum("_061_Rozlacznik", "_061_Rozlacznik")]
        _061_Rozlacznik,
        [Enum("_062_Wylacznik", "_062_Wylacznik")]
        _062_Wylacznik,
        [Enum("_065_Przeciwpozarowy", "_065_Przeciwpozarowy")]
        _065_Przeciwpozarowy,
        [Enum("_066_PowierzchniowyEleemntMagazynujacy", "_066_PowierzchniowyEleemntMagazynujacy")]
        _066_PowierzchniowyEleemntMagazynujacy,
        [Enum("_067_ElektrowniaFotowoltaiczna", "_067_ElektrowniaFotowoltaiczna")]
        _067_ElektrowniaFotowoltaiczna,
        [Enum("_068_Generator", "_068_Generator")]
        _068_Generator,
        [Enum("_069_Wentylator", "_069_Wentylator")]
        _069_Wentylator,
        [Enum("_070_Zasilacz", "_070_Zasilacz")]
        _070_Zasilacz,
        [Enum("_071_Bezpieczniki", "_071_Bezpieczniki")]
        _071_Bezpieczniki,
        [Enum("_072_KabinaZlaczowa", "_072_KabinaZlaczowa")]
        _072_KabinaZlaczowa,
        [Enum("_073_Latarnia", "_073_Latarnia")]
        _073_Latarnia,
        [Enum("_076_OsprzetSieciowy", "_076_OsprzetSieciowy")]
        _076_OsprzetSieciowy,
        [Enum("_077_MuszlaSBlokiemTransformatorowym", "_077_MuszlaSBlokiemTransformatorowym")]
        _077_MuszlaSBlokiemTransformatorowym,
        [Enum("_078_Odowadniacz", "_078_Odowadniacz")]
        _078_Odowadniacz,
        [Enum("_079_Odogromnik", "_079_Odogromnik")]
        _079_Odogromnik,
        [Enum("_080_PunktLatarni", "_080_PunktLatarni")]
        _080_PunktLatarni,
        [Enum("_082_ZlaczePodtynkowe", "_082_ZlaczePodtynkowe")]
        _082_ZlaczePodtynkowe,
        [Enum("_083_PustyObiektEGESUT", "_083_PustyObiektEGESUT")]
        _083_PustyObiektEGESUT,
        [Enum("_084_PolePomiarowe", "_084_PolePomiarowe")]
        _084_PolePomiarowe,
        [Enum("_085_Wypelnienie", "_085_Wypelnienie")]
        _085_Wypelnienie,
        [Enum("_092_Magazyn", "_092_Magazyn")]
        _092_Magazyn,
        [Enum("_105_SkrzynkaLiniowa", "_105_SkrzynkaLiniowa")]
        _105_SkrzynkaLiniowa,
        [Enum("_106_SkrzynkaZlaczowaIsluzaca", "_106_SkrzynkaZlaczowaIsluzaca")]
        _106_SkrzynkaZlaczowaIsluzaca,
        [Enum("_115_Scieki", "_115_Scieki")]
        _115_Scieki,
        [Enum("_117_Urzadzenie", "_117_Urzadzenie")]
        _117_Urzadzenie,
        [Enum("dystrybutorPaliw", "dystrybutorPaliw")]
        dystrybutorPaliw,
        [Enum("hydrant", "hydrant")]
        hydrant,
        [Enum("hydrofornia", "hydrofornia")]
        hydrofornia,
        [Enum("inne", "inne")]
        inne,
        [Enum("kontenerTelekomunikacyjny", "kontenerTelekomunikacyjny")]
        kontenerTelekomunikacyjny,
        [Enum("kratkaSciekowa", "kratkaSciekowa")]
        kratkaSciekowa,
        [Enum("niezidentyfikowane", "niezidentyfikowane")]
        niezidentyfikowane,
        [Enum("odmaDren", "odmaDren")]
        odmaDren,
        [Enum("odwodnienieLiniowe", "odwodnienieLiniowe")]
        odwodnienieLiniowe,
        [Enum("osadnikKanalizacjiLokalnej", "osadnikKanalizacjiLokalnej")]
        osadnikKanalizacjiLokalnej,
        [Enum("przepompownia", "przepompownia")]
        przepompownia,
        [Enum("slupekTelekomunikacyjny", "slupekTelekomunikacyjny")]
        slupekTelekomunikacyjny,
        [Enum("slupowaStacjaTransformatorowa", "slupowaStacjaTransformatorowa")]
        slupowaStacjaTransformatorowa,
        [Enum("stacjaGazowa", "stacjaGazowa")]
        stacjaGazowa,
        [Enum("stacjaTransformatorowa", "stacjaTransformatorowa")]
        stacjaTransformatorowa,
        [Enum("studnia", "studnia")]
        studnia,
        [Enum("studniaGlebinowa", "studniaGlebinowa")]
        studniaGlebinowa,
        [Enum("studzienka", "studzienka")]
        studzienka,
        [Enum("sygnalizatorSwietlny", "sygnalizatorSwietlny")]
        sygnalizatorSwietlny,
        [Enum("szafaElektroenergetyczna", "szafaElektroenergetyczna")]
        szafaElektroenergetyczna,
        [Enum("szafaGazowa", "szafaGazowa")]
        szafaGazowa,
        [Enum("szafaTelekomunikacyjna", "szafaTelekomunikacyjna")]
        szafaTelekomunikacyjna,
        [Enum("trojnik", "trojnik")]
        trojnik,
        [Enum("wlaz", "wlaz")]
        wlaz,
        [Enum("wylotKanalu", "wylotKanalu")]
        wylotKanalu,
        [Enum("wywietrznik", "wywietrznik")]
        wywietrznik,
        [Enum("zasuwa", "zasuwa")]
        zasuwa,
        [Enum("zasuwaLubZawor", "zasuwaLubZawor")]
        zasuwaLubZawor,
        [Enum("zaworPrzewodowy", "zaworPrzewodowy")]
        zaworPrzewodowy,
        [Enum("zbiornik", "zbiornik")]
        zbiornik,
        [Enum("zdrojUliczny", "zdrojUliczny")]
        zdrojUliczny,
        [Enum("zlaczeKablowe", "zlaczeKablowe")]
        zlaczeKablowe
    }

    /// <summary>
    /// Nine members, numbered 0 to 8. tyczenie (5) is a prefix of tyczenieProjektu (6), so a
    /// StartsWith test on the first matches both.
    /// </summary>
    public enum GES_Zrodlo
    {
        [Enum("dane_projektowe", "dane_projektowe")]
        dane_projektowe,
        [Enum("dokumentacjaZWytyczenia", "dokumentacjaZWytyczenia")]
        dokumentacjaZWytyczenia,
        [Enum("gs_WywPrzyEksCiagla", "gs_WywPrzyEksCiagla")]
        gs_WywPrzyEksCiagla,
        [Enum("pomiarNaOsnowe", "pomiarNaOsnowe")]
        pomiarNaOsnowe,
        [Enum("pomiarWykrywaczemPrzewodow", "pomiarWykrywaczemPrzewodow")]
        pomiarWykrywaczemPrzewodow,
        [Enum("tyczenie", "tyczenie")]
        tyczenie,
        [Enum("tyczenieProjektu", "tyczenieProjektu")]
        tyczenieProjektu,
        [Enum("wywiadPrzyEksploatacji", "wywiadPrzyEksploatacji")]
        wywiadPrzyEksploatacji,
        [Enum("wywiadPrzyRealizacji", "wywiadPrzyRealizacji")]
        wywiadPrzyRealizacji
    }
}
