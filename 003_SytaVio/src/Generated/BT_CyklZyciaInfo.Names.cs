namespace SytaVio.ModelPodstawowy
{
    // The texts behind these names are not in the source: each value is its own member name (shared/PLAN.md §3).
    public partial class BT_CyklZyciaInfo
    {
        public const string nameOf_cyklZyciaObiektu = "nameOf_cyklZyciaObiektu";
    }
}
