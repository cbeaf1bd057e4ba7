using SytaVio;
using SytaVio.EGiB.PodstawaPrawna;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        /// <summary>
        /// Checks for a technical survey record. Fields that carry a nil reason pass it to the
        /// comparison, so an absent value with a stated reason is judged together with that reason
        /// instead of just counting as empty.
        /// </summary>
        internal static partial class OperatTechniczny
        {
            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaDatySporzadzenia(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                return Bazowe.CompareDates(first.DataSporzadzenia, second.DataSporzadzenia);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla daty sporządzenia
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaDatySporzadzeniaItem(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                // Null-conditional ToString leaves a missing date as null in the report instead of
                // throwing; the text follows the current culture's date format.
                return new DeepCompareItem(KontrolaDatySporzadzenia(first, second), first.DataSporzadzenia?.ToString(), second.DataSporzadzenia?.ToString());
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaNazwyTworcy(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                return Bazowe.CompareStrings(first.NazwaTworcy, second.NazwaTworcy);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla nazwy twórcy
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaNazwyTworcyItem(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                return new DeepCompareItem(KontrolaNazwyTworcy(first, second), first.NazwaTworcy, second.NazwaTworcy);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaOpisu(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                return Bazowe.CompareStrings(first.OpisOperatu, second.OpisOperatu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla opisu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaOpisuItem(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                return new DeepCompareItem(KontrolaOpisu(first, second), first.OpisOperatu, second.OpisOperatu);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaDatyPrzyjeciaDoZasobu(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                // The nil reasons are normalised with GetProperNilreason before comparing, so each
                // side is judged by its value and its normalised reason together.
                return Bazowe.CompareDates(
                    first.DataPrzyjeciaDoPZGIK, 
                    second.DataPrzyjeciaDoPZGIK, 
                    Bazowe.GetProperNilreason(first.DataPrzyjeciaDoPZGIK_nilReason), 
                    Bazowe.GetProperNilreason(second.DataPrzyjeciaDoPZGIK_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla daty przyjęcica do zasobu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaDatyPrzyjeciaDoZasobuItem(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                // Both the date and the nil reason are shown for each side, because the result may
                // depend on either; the "nilreason: " prefix is added even when the reason is
                // empty.
                return 
                    new DeepCompareItem(KontrolaDatyPrzyjeciaDoZasobu(first, second), 
                    new string[]{first.DataPrzyjeciaDoPZGIK?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.DataPrzyjeciaDoPZGIK_nilReason) },
                    new string[]{second.DataPrzyjeciaDoPZGIK?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.DataPrzyjeciaDoPZGIK_nilReason) });
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaIdentyfikatoraOperatu(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                // Same pattern as the acceptance date: the identifier and its normalised nil
                // reason are compared together.
                return Bazowe.CompareStrings(first.IdentyfikatorOperatuWgPZGIK, second.IdentyfikatorOperatuWgPZGIK,
                    Bazowe.GetProperNilreason(first.IdentyfikatorOperatuWgPZGIK_nilReason),
                    Bazowe.GetProperNilreason(second.IdentyfikatorOperatuWgPZGIK_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla identyfikatora operatu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaIdentyfikatoraOperatuItem(EGB_OperatTechniczny first, EGB_OperatTechniczny second)
            {
                // The first element is the identifier string itself, which may be null; the second
                // always starts with the "nilreason: " prefix.
                return new DeepCompareItem(KontrolaIdentyfikatoraOperatu(first, second),
                    new string[] { first.IdentyfikatorOperatuWgPZGIK, "nilreason: " + SytaVio.Dictionaries.GetName(first.IdentyfikatorOperatuWgPZGIK_nilReason)},
                    new string[] { second.IdentyfikatorOperatuWgPZGIK, "nilreason: " + SytaVio.Dictionaries.GetName(second.IdentyfikatorOperatuWgPZGIK_nilReason) });
            }
        }
    }
}
