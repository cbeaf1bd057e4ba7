namespace SytaVio.BDOT500.PokrycieTerenu
{
    // The texts behind these names are not in the source: each value is its own member name (shared/PLAN.md §3).
    public partial class BDZ_WodaPowierzchniowa
    {
        public const string GeometriaAtrybutu = "GeometriaAtrybutu";
    }
}
