using SytaVio.EGiB.DanePrzedmiotowe;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// A parcel from the descriptive data with its graphic counterpart, which may be null. The
    /// number parts come from the descriptive parcel and order the land-use summary.
    /// </summary>
    public class DzialkaOpisowaGraficzna
    {
        public EGB_DzialkaEwidencyjna DzialkaOpisowa { get; }
        public EGB_DzialkaEwidencyjna DzialkaGraficzna { get; }
        public int NrDzialkiLicznik => DzialkaOpisowa.NrDzialkiLicznik;
        public int NrDzialkiMianownik => DzialkaOpisowa.NrDzialkiMianownik;

        public DzialkaOpisowaGraficzna(EGB_DzialkaEwidencyjna dzialkaOpisowa, EGB_DzialkaEwidencyjna dzialkaGraficzna)
        {
            DzialkaOpisowa = dzialkaOpisowa;
            DzialkaGraficzna = dzialkaGraficzna;
        }
    }
}
