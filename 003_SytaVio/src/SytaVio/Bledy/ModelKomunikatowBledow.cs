/*
 * Gives the EGiB classes their names and message parts as public string constants built with
 * nameof, so each value is fixed at compile time from the member's identifier. Unlike literal
 * constants, these texts follow a rename of the member automatically, so name and value cannot
 * drift apart. Callers in other assemblies still hold the old text until they are rebuilt.
 */
namespace SytaVio
{
    /// <summary>
    /// Names and message parts used by the EGiB classes; the texts are not in the source, so each
    /// value is its own member name (see the constant holders).
    /// </summary>
    public static class ModelKomunikatowBledow
    {
        /// <summary>
        /// Members are kept in ordinal order, capitals before lower case, which is why the EGB_
        /// names come ahead of the attr names.
        /// </summary>
        public const string EGB_JednostkaEwidencyjna = nameof(EGB_JednostkaEwidencyjna);
        public const string EGB_Klasouzytek = nameof(EGB_Klasouzytek);
        public const string EGB_ObiektEwidencji = nameof(EGB_ObiektEwidencji);
        /// <summary>
        /// attrGeometria and geometria are separate constants, and the first keeps the attr prefix
        /// in its text.
        /// </summary>
        public const string attrGeometria = nameof(attrGeometria);
        public const string attrIdJednostkiEwid = nameof(attrIdJednostkiEwid);
        public const string attrNazwaWlasna = nameof(attrNazwaWlasna);
        public const string attrOznaczenieKlasouzytku = nameof(attrOznaczenieKlasouzytku);
        public const string attrPktGranicyJedEw = nameof(attrPktGranicyJedEw);
        public const string attrPowierzchniaEwidencyjnaKlasouzytku = nameof(attrPowierzchniaEwidencyjnaKlasouzytku);
        public const string defaultNameSpace = nameof(defaultNameSpace);
        public const string dokument2 = nameof(dokument2);
        public const string elementXML = nameof(elementXML);
        public const string geometria = nameof(geometria);
        public const string gmlMultiSurface = nameof(gmlMultiSurface);
        public const string idIIP = nameof(idIIP);
        public const string idJednostkiEwid = nameof(idJednostkiEwid);
        public const string identifier = nameof(identifier);
        public const string koniecObiekt = nameof(koniecObiekt);
        public const string koniecWersjaObiekt = nameof(koniecWersjaObiekt);
        public const string nazwaWlasna = nameof(nazwaWlasna);
        /// <summary>
        /// The trailing underscore is part of the text: nameof(null_) yields null_, not null.
        /// </summary>
        public const string null_ = nameof(null_);
        public const string oznaczenieKlasouzytku = nameof(oznaczenieKlasouzytku);
        public const string p = nameof(p);
        public const string pktGranicyJedEw = nameof(pktGranicyJedEw);
        public const string podstawaPrawnaUsunieciaObiektu = nameof(podstawaPrawnaUsunieciaObiektu);
        public const string podstawaPrawnaUtworzeniaWersjiObiektu = nameof(podstawaPrawnaUtworzeniaWersjiObiektu);
        public const string powierzchniaEwidencyjnaKlasouzytku = nameof(powierzchniaEwidencyjnaKlasouzytku);
        public const string punktGranicyJednostkiEwidencyjnej = nameof(punktGranicyJednostkiEwidencyjnej);
        public const string reprPunktu = nameof(reprPunktu);
        public const string startObiekt = nameof(startObiekt);
        public const string startWersjaObiekt = nameof(startWersjaObiekt);
        public const string strNawiasZamykajacy = nameof(strNawiasZamykajacy);
        /// <summary>
        /// The digit belongs to the identifier, so the text is strOdstep5; nothing in this class
        /// produces spaces.
        /// </summary>
        public const string strOdstep5 = nameof(strOdstep5);
        public const string toStringNazwa = nameof(toStringNazwa);
        public const string uom = nameof(uom);
        public const string xlinkHref = nameof(xlinkHref);
    }
}
