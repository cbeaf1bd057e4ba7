namespace SytaVio.BDOT500.Komunikacja
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BDZ_Ulica
    {
        public const string nameOf_bdZ_Ulica = "nameOf_bdZ_Ulica";
        public const string nameOf_bdoT500 = "nameOf_bdoT500";
        public const string nameOf_geometria = "nameOf_geometria";
        public const string nameOf_nazwa = "nameOf_nazwa";
        public const string nameOf_nazwaElementu = "nameOf_nazwaElementu";
    }
}
