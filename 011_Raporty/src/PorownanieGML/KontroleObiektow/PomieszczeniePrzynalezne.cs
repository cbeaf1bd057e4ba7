using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using System.Runtime.CompilerServices;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        /// <summary>
        /// Checks for a room belonging to premises. None of these fields carries a nil reason, so
        /// only the values themselves are compared.
        /// </summary>
        internal static class PomieszczeniePrzynalezne
        {
            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaDodatkowychInformacji(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                return Bazowe.CompareStrings(first.DodatkoweInformacje, second.DodatkoweInformacje);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla dodatkowych informacji
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaDodatkowychInformacjiItem(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                return new DeepCompareItem(KontrolaDodatkowychInformacji(first, second), first.DodatkoweInformacje, second.DodatkoweInformacje);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaPowierzchni(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                // Areas go through CompareArea rather than a plain numeric comparison, so the rule
                // for agreeing areas is set there, not here.
                return Bazowe.CompareArea(first.PowierzchniaPomieszczeniaPrzynaleznego, second.PowierzchniaPomieszczeniaPrzynaleznego);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla powierzchni pomieszczenia przynależnego do lokalu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaPowierzchniItem(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                // The report shows only the numeric value of the area; null-conditional access
                // gives null when the area or its value is missing.
                return new DeepCompareItem(KontrolaPowierzchni(first, second), first.PowierzchniaPomieszczeniaPrzynaleznego?.Value?.ToString(), second.PowierzchniaPomieszczeniaPrzynaleznego?.Value?.ToString());
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaRodzaju(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                // The enum type is given explicitly so CompareEnum compares values of this kind of
                // room.
                return Bazowe.CompareEnum<EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu>(first.RodzajPomieszczeniaPrzynaleznego, second.RodzajPomieszczeniaPrzynaleznego);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla rodzaju pomieszczenia przynależnego do lokalu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaRodzajuItem(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                // Room kinds are shown by their dictionary names instead of raw enum values, so
                // the report is readable.
                return new DeepCompareItem(KontrolaRodzaju(first, second), SytaVio.Dictionaries.GetName(first.RodzajPomieszczeniaPrzynaleznego), SytaVio.Dictionaries.GetName(second.RodzajPomieszczeniaPrzynaleznego));
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaLokalizacji(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                // As with the precinct location, only the IIP object identifier decides agreement.
                return Bazowe.CompareObjects(first.LokalizacjaPomieszczeniaPrzynaleznego, second.LokalizacjaPomieszczeniaPrzynaleznego, x=>x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla lokalizacji pomieszczenia przyaneżnego do lokalu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaLokalizacjiItem(EGB_PomieszczeniePrzynalezneDoLokalu first, EGB_PomieszczeniePrzynalezneDoLokalu second)
            {
                return new DeepCompareItem(KontrolaLokalizacji(first, second), first.LokalizacjaPomieszczeniaPrzynaleznego?.IdIIP?.IdIIPObiektu, second.LokalizacjaPomieszczeniaPrzynaleznego?.IdIIP?.IdIIPObiektu);
            }
        }
    }
}
