namespace SytaVio.BDOT500
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BDZ_ObiektBDOT500
    {
        public const string nameOf_obiektBDOT500 = "nameOf_obiektBDOT500";
        public const string nameOf_startObiekt = "nameOf_startObiekt";
        public const string nameOf_dataPomiaru = "nameOf_dataPomiaru";
        public const string nameOf_koniecObiekt = "nameOf_koniecObiekt";
        public const string nameOf_zrodlo = "nameOf_zrodlo";
        public const string nameOf_dokument = "nameOf_dokument";
        public const string nameOf_idMaterialu = "nameOf_idMaterialu";
        public const string nameOf_informacja = "nameOf_informacja";
        public const string nameOf_rodzajPunkt = "nameOf_rodzajPunkt";
    }
}
