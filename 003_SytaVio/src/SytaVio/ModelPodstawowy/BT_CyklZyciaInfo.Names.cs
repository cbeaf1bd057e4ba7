namespace SytaVio.ModelPodstawowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class BT_CyklZyciaInfo
    {
        public const string nameOf_cyklZyciaObiektu = "nameOf_cyklZyciaObiektu";
    }
}
