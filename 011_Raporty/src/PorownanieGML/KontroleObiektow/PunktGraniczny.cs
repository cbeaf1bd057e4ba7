using SytaVio;
using SytaVio.EGiB.PunktGraniczny;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        /// <summary>
        /// Checks for a boundary point. Most attributes here have a nil reason, and each of those
        /// checks passes the normalised reasons of both sides to the comparison.
        /// </summary>
        internal static partial class PunktGraniczny//Kontrola obiektu OT_EGB_PunktGraniczny
        {
            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaDodatkowychInformacji(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return Bazowe.CompareStrings(first.DodatkoweInformacje, second.DodatkoweInformacje);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla dodatkowych informacji
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaDodatkowychInformacjiItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return new DeepCompareItem(KontrolaDodatkowychInformacji(first, second), first.DodatkoweInformacje, second.DodatkoweInformacje);
            }

            /// <summary>
            /// Kontrola danej geometrii
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaGeometrii(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // Geometry has no report-item method in this class, unlike the other attributes;
                // it returns only the three-state result.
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
            public static bool? KontrolaIdPunktu(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return Bazowe.CompareStrings(first.IdPunktu, second.IdPunktu);
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla id punktu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaIdPunktuItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return new DeepCompareItem(KontrolaIdPunktu(first, second), first.IdPunktu, second.IdPunktu);
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaBPP(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // The positional error against the control network is compared as an enum together
                // with both normalised nil reasons.
                return Bazowe.CompareEnum<EGB_BladPolozeniaWzgledemOsnowy>(first.BladPolozeniaWzgledemOsnowy, second.BladPolozeniaWzgledemOsnowy, Bazowe.GetProperNilreason(first.BladPolozeniaWzgledemOsnowy_nilReason), Bazowe.GetProperNilreason(second.BladPolozeniaWzgledemOsnowy_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla błędu położenia wzgldem osnowy
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaBPPItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // Each side is reported as the dictionary name of the value and of its nil reason,
                // in that order, the same layout as the other nil-reason items.
                return new DeepCompareItem(KontrolaBPP(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.BladPolozeniaWzgledemOsnowy), "nilreason: " + SytaVio.Dictionaries.GetName(first.BladPolozeniaWzgledemOsnowy_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.BladPolozeniaWzgledemOsnowy), "nilreason: " + SytaVio.Dictionaries.GetName(second.BladPolozeniaWzgledemOsnowy_nilReason) });
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaSpornejGranicy(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // The disputed-boundary flag is a nullable bool, so a missing flag is told apart
                // from false and is judged together with its nil reason.
                return Bazowe.CompareBools(first.CzyPunktNalezyDoSpornejGranicy, second.CzyPunktNalezyDoSpornejGranicy, Bazowe.GetProperNilreason(first.CzyPunktNalezyDoSpornejGranicy_nilReason), Bazowe.GetProperNilreason(second.CzyPunktNalezyDoSpornejGranicy_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla Sporna granica
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaSpornejGranicyItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // Null-conditional ToString gives "True" or "False" for a set flag and null when
                // it is missing.
                return
                    new DeepCompareItem(KontrolaSpornejGranicy(first, second), 
                    new string[]{first.CzyPunktNalezyDoSpornejGranicy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.CzyPunktNalezyDoSpornejGranicy_nilReason) },
                    new string[]{second.CzyPunktNalezyDoSpornejGranicy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.CzyPunktNalezyDoSpornejGranicy_nilReason) });
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaRzeduGranicy(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // Boundary order codes are compared as enum values with their nil reasons.
                return Bazowe.CompareEnum<EGB_KodRzeduGranicy>(first.KodRzeduGranicy, second.KodRzeduGranicy, Bazowe.GetProperNilreason(first.KodRzeduGranicy_nilReason), Bazowe.GetProperNilreason(second.KodRzeduGranicy_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla rodz granicy
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaRzeduGranicyItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return new DeepCompareItem(KontrolaRzeduGranicy(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.KodRzeduGranicy), "nilreason: " + SytaVio.Dictionaries.GetName(first.KodRzeduGranicy_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.KodRzeduGranicy), "nilreason: " + SytaVio.Dictionaries.GetName(second.KodRzeduGranicy_nilReason) });
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaStabilizacji(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // Monumentation codes follow the same enum-with-nil-reason rule as the boundary
                // order code.
                return Bazowe.CompareEnum<EGB_KodStabilizacji>(first.KodStabilizacji, second.KodStabilizacji, Bazowe.GetProperNilreason(first.KodStabilizacji_nilReason), Bazowe.GetProperNilreason(second.KodStabilizacji_nilReason));
            }

            /// <summary>
            /// Zwraca dane kontrolne w postaci DeepCompareItem dla stabilizacji punktu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns></returns>
            public static DeepCompareItem KontrolaStabilizacjiItem(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                return new DeepCompareItem(KontrolaStabilizacji(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.KodStabilizacji), "nilreason: " + SytaVio.Dictionaries.GetName(first.KodStabilizacji_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.KodStabilizacji), "nilreason: " + SytaVio.Dictionaries.GetName(second.KodStabilizacji_nilReason) });
            }

            /// <summary>
            /// Kontrola danej przedmiotu
            /// </summary>
            /// <param name="first">pierwsza wartość</param>
            /// <param name="second">druga wartość</param>
            /// <returns>null - to znaczy, że przynajmniej jedna wartość jest pusta/status of given object is unknown or was unchanged
            /// true - zgodne dane/compatible data
            /// false - niezgodne dane/incompatible data</returns>
            public static bool? KontrolaOznaczeniaWMaterialeZrodlowym(EGB_PunktGraniczny first, EGB_PunktGraniczny second)
            {
                // The designation in the source material has no report-item method in this class;
                // it returns only the three-state result.
                return Bazowe.CompareStrings(first.OznWMaterialeZrodlowym, second.OznWMaterialeZrodlowym, Bazowe.GetProperNilreason(first.OznWMaterialeZrodlowym_nilReason), Bazowe.GetProperNilreason(second.OznWMaterialeZrodlowym_nilReason));
            }
        }
    }
}
