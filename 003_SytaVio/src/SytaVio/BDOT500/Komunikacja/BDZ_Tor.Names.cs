namespace SytaVio.BDOT500.Komunikacja
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BDZ_Tor
    {
        public const string nameOf_bdZ_Tor = "nameOf_bdZ_Tor";
        public const string nameOf_bdoT500 = "nameOf_bdoT500";
        public const string nameOf_geometria = "nameOf_geometria";
        public const string nameOf_nazwaElementu = "nameOf_nazwaElementu";
        public const string nameOf_poziom = "nameOf_poziom";
        public const string nameOf_rodzajTor = "nameOf_rodzajTor";
    }
}
