using SytaVio;
using SytaVio.PZG;

namespace Hashing
{
    /// <summary> PZG_Szkic, NazwaIPrzechowywanieSzkicow, FunkcjaElementuOPrzeciwnejRoli : Elementy obiektu szkicu granicznego związanego z dokumentem 
    /// w przypadku, gdy szkic jest przechowywany w arkuszach elektronicznego szkicu 
    /// granicznego. Rolą powyższych elementów w parze z elementem obiektu szkicu 
    /// granicznego jest odwzorowanie relacji (powiązania) między obiektem szkicu 
    /// granicznego a poszczególnymi obiektami (składowymi szkicu granicznego). </summary>
    internal class DocumentEntry
    {
        /// <summary>
        /// The sketch designation is optional and null when absent.
        /// </summary>
        PZG_NazwaDok? oznaczenieSzkicu;
        CodedRecord PZG_Szkic;
        ContainerRecord PZG_NazwaIPrzechowywanieSzkicow;
        Relation FunkcjaElementuOPrzeciwnejRoli;
    }
}
