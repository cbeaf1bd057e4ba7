namespace SytaVio.BDOT500.Komunikacja
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BDZ_Przeprawa
    {
        public const string nameOf_bdZ_Przeprawa = "nameOf_bdZ_Przeprawa";
        public const string nameOf_bdoT500 = "nameOf_bdoT500";
        public const string nameOf_geometria = "nameOf_geometria";
        public const string nameOf_nazwaElementu = "nameOf_nazwaElementu";
        public const string nameOf_rodzajPrzepr = "nameOf_rodzajPrzepr";
    }
}
