namespace SytaVio.BDOT500.PokrycieTerenu
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BDZ_TerenUprawTrwalychITrawnik
    {
        public const string GeometriaAtrybutuIndeks = "GeometriaAtrybutuIndeks";
    }
}
