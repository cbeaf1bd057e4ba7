using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        /// <summary>
        /// Checks for a survey precinct. Each pair of methods gives the three-state result and a
        /// report item that carries that result with both raw values.
        /// </summary>
        internal static class Obreb
        {
            /// <summary>
            /// Kontrola danej geometrii
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaGeometrii(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                return Bazowe.CompareGeometry(first.Geometria, second.Geometria);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaIdObrebu(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                return Bazowe.CompareStrings(first.IdObrebu, second.IdObrebu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla id obrębu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaIdObrebuItem(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                return new DeepCompareItem(KontrolaIdObrebu(first, second), first.IdObrebu, second.IdObrebu);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaNazwy(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                return Bazowe.CompareStrings(first.NazwaWlasna, second.NazwaWlasna);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla nazwy obrębu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaNazwyItem(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                return new DeepCompareItem(KontrolaNazwy(first, second), first.NazwaWlasna, second.NazwaWlasna);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaLokalizacji(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                // The location is compared only through its IIP object identifier, so two
                // locations with the same identifier agree whatever else differs.
                return Bazowe.CompareObjects(first.LokalizacjaObrebu, second.LokalizacjaObrebu, x => x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla lokalizacji
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaLokalizacjiItem(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                // The report shows the same identifier the comparison used; null-conditional
                // access keeps a missing location or identifier from throwing and leaves the value
                // null.
                return new DeepCompareItem(KontrolaLokalizacji(first, second), first.LokalizacjaObrebu?.IdIIP?.IdIIPObiektu, second.LokalizacjaObrebu?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaPunktowGranicy(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                // The initial value is never returned; both branches below overwrite it.
                bool? result = false;
                bool? nilreasons = Bazowe.CompareLists(
                    first.PunktGranicyObrebu_nilReason,
                    second.PunktGranicyObrebu_nilReason,
                    x => Bazowe.GetProperNilreason(x));

                // Any outcome other than agreement on the nil reasons, including unknown, makes
                // the whole check report a difference, so an unknown nil-reason comparison is
                // never passed on as null here.
                if(nilreasons != true)//jeśli nilredasony się nie zgadzają to nie ma sensu porównywać list ID jednostek - nie powinno być ani G1 ani G2
                {
                    result = new bool?(false);
                }
                else
                {
                    // Boundary points are matched only by their IIP object identifier, so points
                    // whose other attributes changed but whose identifier is the same still count
                    // as agreeing.
                    result = Bazowe.CompareLists(
                        first.PunktGranicyObrebu,
                        second.PunktGranicyObrebu,
                        x => x?.IdIIP?.IdIIPObiektu
                        );
                }

                return result;
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla punków granicy
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaPunktowGranicyItem(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                bool? result = KontrolaPunktowGranicy(first, second);
                // Each side is reported as two strings, the semicolon-joined point identifiers and
                // the semicolon-joined nil reasons, so a difference caused only by nil reasons
                // stays visible in the report.
                return new DeepCompareItem(result,
                    new string[] {
                        Bazowe.ConcentrateStringList(first.PunktGranicyObrebu?.Select(x=>x?.IdIIP?.IdIIPObiektu)?.ToList(), ";"),
                        Bazowe.ConcentrateStringList(first.PunktGranicyObrebu_nilReason?.Select(x=> SytaVio.Dictionaries.GetName(x)).ToList(), ";") },
                    new string[]{
                        Bazowe.ConcentrateStringList(second.PunktGranicyObrebu?.Select(x=>x?.IdIIP?.IdIIPObiektu)?.ToList(), ";"),
                        Bazowe.ConcentrateStringList(second.PunktGranicyObrebu_nilReason?.Select(x=> SytaVio.Dictionaries.GetName(x)).ToList(), ";") }
                    );
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaNrObrebu(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                // Precinct numbers are compared as integers, so textual forms such as leading
                // zeros play no part.
                return Bazowe.CompareInts(first.NrObrebu, second.NrObrebu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla nazwy obrębu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaNrObrebuItem(EGB_ObrebEwidencyjny first, EGB_ObrebEwidencyjny second)
            {
                // ToString is called without a null check, so the report always gets a text for
                // both sides.
                return new DeepCompareItem(KontrolaNrObrebu(first, second), first.NrObrebu.ToString(), second.NrObrebu.ToString());
            }
        }
    }
}
