using System.Linq;
using System.Net.Security;
using SytaVio;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;

namespace PorownanieGML.KontroleObiektow
{
    /// <summary>
    /// Model podstawowy rozszerzony o atrybuty wymagane w modelu jakości
    /// </summary>
    static partial class ModelPodstawowy
    {
        #region Dokument

        /// <summary>
        /// Klasa reprezentująca porównanie Dokument
        /// </summary>
        internal static partial class Dokument
        {
            #region Atrybuty
            /// <summary>
            /// Porównanie AtrybutuDatyDokumentu
            /// </summary>
            public static bool? KontrolaDatyDokumentu(BT_Dokument first, BT_Dokument second)
            {
                // Each side takes its date from Data or DataDokumentu through GetProperDateTime,
                // so a document that fills only one of the two fields still compares against one
                // that fills the other. The nil reasons are picked the same way and passed along
                // with the dates.
                return Bazowe.CompareDates
                (
                    Bazowe.GetProperDateTime(first.Data, first.DataDokumentu) ,
                    Bazowe.GetProperDateTime(second.Data, second.DataDokumentu),
                    Bazowe.GetProperNilreason(first.Data_nilReason, first.DataDokumentu_nilReason) ,
                    Bazowe.GetProperNilreason(second.Data_nilReason, second.DataDokumentu_nilReason)
                );
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu Dokumentu
            /// </summary>
            /// <param name="first">Dokument pierwszy</param>
            /// <param name="second">Dokument drugi</param>
            public static DeepCompareItem KontrolaDatyDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                // The displayed values use the same GetProperDateTime and GetProperNilreason
                // selection as KontrolaDatyDokumentu, so the report shows exactly what was
                // compared. The nil reason goes in as a second cell prefixed "nilreason: ".
                return new DeepCompareItem(KontrolaDatyDokumentu(first, second),
                    new string[] { Bazowe.GetProperDateTime(first.Data, first.DataDokumentu)?.ToString(), "nilreason: " + Bazowe.GetProperNilreason(first.Data_nilReason, first.DataDokumentu_nilReason) },
                    new string[] { Bazowe.GetProperDateTime(second.Data, second.DataDokumentu)?.ToString(), "nilreason: " + Bazowe.GetProperNilreason(second.Data_nilReason, second.DataDokumentu_nilReason) });
            }


            /// <summary>
            /// Porównanie atrybutu OpisDokumentu
            /// </summary>
            public static bool? KontrolaOpisuDokumentu(BT_Dokument first, BT_Dokument second)
            {
                // Only the description text is compared here; no nil reasons are passed, unlike
                // the date and office marking checks.
                return Bazowe.CompareStrings
                (
                    Bazowe.GetProperString(first.Opis, first.OpisDokumentu), 
                    Bazowe.GetProperString(second.Opis, second.OpisDokumentu)
                );
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu Dokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaOpisuDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaOpisuDokumentu(first, second), Bazowe.GetProperString(first.Opis, first.OpisDokumentu), Bazowe.GetProperString(second.Opis, second.OpisDokumentu));
            }


            /// <summary>
            /// Porównanie atrybutu OznKancelaryjneDokumentu
            /// </summary>
            public static bool? KontrolaOznaczeniaDokumentu(BT_Dokument first, BT_Dokument second)
            {
                // Both the text and its nil reason are taken from whichever of the two field pairs
                // GetProperString and GetProperNilreason select, and all four values are passed to
                // CompareStrings.
                return Bazowe.CompareStrings
                (
                    Bazowe.GetProperString(first.OznKancelaryjne, first.OznKancelaryjneDokumentu),
                    Bazowe.GetProperString(second.OznKancelaryjne, second.OznKancelaryjneDokumentu),
                    Bazowe.GetProperNilreason(first.OznKancelaryjne_nilReason, first.OznKancelaryjneDokumentu_nilReason),
                    Bazowe.GetProperNilreason(second.OznKancelaryjne_nilReason, second.OznKancelaryjneDokumentu_nilReason)
                );
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu OznKancelaryjneDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaOznaczeniaDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                // Each side is shown as two cells, the value and its nil reason, matching the four
                // arguments used in the check.
                return new DeepCompareItem(KontrolaOznaczeniaDokumentu(first, second),
                    new string[] { Bazowe.GetProperString(first.OznKancelaryjne, first.OznKancelaryjneDokumentu), "nilreason: " + Bazowe.GetProperNilreason(first.OznKancelaryjne_nilReason, first.OznKancelaryjneDokumentu_nilReason) },
                    new string[] { Bazowe.GetProperString(second.OznKancelaryjne, second.OznKancelaryjneDokumentu), "nilreason: " + Bazowe.GetProperNilreason(second.OznKancelaryjne_nilReason, second.OznKancelaryjneDokumentu_nilReason) }
                );

            }


            /// <summary>
            /// Porównanie atrybutu SygnaturaDokumentu
            /// </summary>
            public static bool? KontrolaSygnaturyDokumentu(BT_Dokument first, BT_Dokument second)
            {
                return Bazowe.CompareStrings
                (
                    Bazowe.GetProperString(first.Sygnatura, first.SygnaturaDokumentu),
                    Bazowe.GetProperString(second.Sygnatura, second.SygnaturaDokumentu)
                );
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu SygnaturaDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaSygnaturyDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaSygnaturyDokumentu(first, second), Bazowe.GetProperString(first.Sygnatura, first.SygnaturaDokumentu), Bazowe.GetProperString(second.Sygnatura, second.SygnaturaDokumentu));
            }


            /// <summary>
            /// Porównanie atrybutu TworcaDokumentu
            /// </summary>
            public static bool? KontrolaTworcyDokumentu(BT_Dokument first, BT_Dokument second)
            {
                // This reads NazwaTworcyDokumentu directly with no fallback field and no nil
                // reason.
                return Bazowe.CompareStrings(first.NazwaTworcyDokumentu, second.NazwaTworcyDokumentu);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu NazwaTworcyDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaTworcyDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaTworcyDokumentu(first, second), first.NazwaTworcyDokumentu, second.NazwaTworcyDokumentu);
            }


            /// <summary>
            /// Porównanie atrybutu TytulDokumentu
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaTytuluDokumentu(BT_Dokument first, BT_Dokument second)
            {
                return Bazowe.CompareStrings(first.Tytul, second.Tytul);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu TytulDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaTytuluDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaTytuluDokumentu(first, second), first.Tytul, second.Tytul);
            }


            /// <summary>
            /// Porównanie atrybutu Wydawca
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaWydawcy(BT_Dokument first, BT_Dokument second)
            {
                return Bazowe.CompareStrings(first.Wydawca, second.Wydawca);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu Wydawca
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaWydawcyItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaWydawcy(first, second), first.Wydawca, second.Wydawca);
            }


            /// <summary>
            /// Porównanie atrybutu Rodzaj
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaRodzaju(BT_Dokument first, BT_Dokument second)
            {
                // Rodzaj and RodzajDokumentu are separate attributes with different code types,
                // DC_RodzajDokumentuKod and DC_RodzajDokumentu, and each has its own check.
                return Bazowe.CompareEnum<DC_RodzajDokumentuKod>(first.Rodzaj, second.Rodzaj);
            }
            /// <summary>
            /// Porównanie atrybutu RodzajDokumentu
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaRodzajuDokumentu(BT_Dokument first, BT_Dokument second)
            {
                return Bazowe.CompareEnum<DC_RodzajDokumentu>(first.RodzajDokumentu, second.RodzajDokumentu);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu RodzajDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaRodzajuDokumentuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaRodzajuDokumentu(first, second), SytaVio.Dictionaries.GetName(first.RodzajDokumentu), SytaVio.Dictionaries.GetName(second.RodzajDokumentu));
            }


            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu Rodzaj
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaRodzajuItem(BT_Dokument first, BT_Dokument second)
            {
                // A null Rodzaj is shown as null instead of being passed to Dictionaries.GetName.
                return new DeepCompareItem(KontrolaRodzaju(first, second),
                    first.Rodzaj == null ? null : Dictionaries.GetName(first.Rodzaj),
                    second.Rodzaj == null ? null : Dictionaries.GetName(second.Rodzaj));
            }

            /// <summary>
            /// Porównanie atrybutu StatusDokumentu
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaStatusu(BT_Dokument first, BT_Dokument second)
            {
                return Bazowe.CompareEnum<DC_StatusDokumentuKod>(first.Status, second.Status);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu StatusDokumentu 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaStatusuItem(BT_Dokument first, BT_Dokument second)
            {
                return new DeepCompareItem(KontrolaStatusu(first, second),
                    first.Status == null ? null : Dictionaries.GetName(first.Status),
                    second.Status == null ? null : Dictionaries.GetName(second.Status));
            }


            /// <summary>
            /// Porównanie listy zalacznikow
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static bool? KontrolaZalacznikow(BT_Dokument first, BT_Dokument second)
            {
                // Attachments are matched by the IdIIPObiektu of the referenced object, and the
                // version part of the id is ignored. An attachment without IdIIP gives a null key.
                return Bazowe.CompareLists(first.ZalacznikDokumentu, second.ZalacznikDokumentu, x => x?.IdIIP?.IdIIPObiektu);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego listy zalacznikow dokumenty 
            /// </summary>
            /// <param name="first">Dokument</param>
            /// <param name="second">Dokument</param>
            public static DeepCompareItem KontrolaZalacznikowItem(BT_Dokument first, BT_Dokument second)
            {
                // ZalacznikDokumentu is used directly here, so each list must be non-null. Keys
                // are joined with ";" in the same form as the comparison key.
                return new DeepCompareItem(
                    KontrolaZalacznikow(first, second),
                    Bazowe.ConcentrateStringList(first.ZalacznikDokumentu.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.ZalacznikDokumentu.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }
            #endregion Atrybuty
        }
        #endregion Dokument

        #region ReferencyjnyObiektPrzestrzenny

        /// <summary>
        /// Klasa reprezentująca porównania dla ReferencyjnyObiektPrzestrzenny
        /// </summary>
        internal static class ReferencyjnyObiektPrzestrzenny
        {
            #region Atrybuty

            /// <summary>
            /// Porównanie składników id np. namespace i localid
            /// </summary>
            /// <param name="badajWersje">Ustawienia, przy których na pewno porównany zostanie pełny id wersjonowany, tylko przy porównaniu jeden do jednego obiektów wersjonowanych</param>
            public static bool? KontrolaIdentyfikatora(IReferencyjnyObiektPrzestrzenny first, IReferencyjnyObiektPrzestrzenny second, bool badajWersje = false)
            {
                // Both IdIIP values null counts as equal. When only one is null, the result is
                // false.
                bool result = first.IdIIP == null && second.IdIIP == null || first.IdIIP != null && second.IdIIP != null && first.IdIIP.PrzestrzenNazw == second.IdIIP.PrzestrzenNazw && first.IdIIP.LokalnyId == second.IdIIP.LokalnyId;
                // When badajWersje is true and both IdIIP are null, the version is not compared.
                if (badajWersje && first.IdIIP != null && second.IdIIP != null) result = result && first.IdIIP.WersjaId == second.IdIIP.WersjaId;
                return result;
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego składników identyfikatora obiektu referencyjnego przestrzennie
            /// </summary>
            /// <param name="badajWersje">Ustawienia, przy których na pewno porównany zostanie pełny id wersjonowany, tylko przy porównaniu jeden do jednego obiektów wersjonowanych</param>
            public static DeepCompareItem KontrolaIdentyfikatoraItem(IReferencyjnyObiektPrzestrzenny first, IReferencyjnyObiektPrzestrzenny second, bool badajWersje = false)
            {
                // KontrolaIdentyfikatora is called with badajWersje here, so a versioned id is
                // displayed when the version is also compared.
                return new DeepCompareItem(KontrolaIdentyfikatora(first, second, badajWersje), badajWersje ? first.IdIIP?.IdIIPWersjiObiektu : first.IdIIP?.IdIIPObiektu, badajWersje ? second.IdIIP?.IdIIPWersjiObiektu : second.IdIIP?.IdIIPObiektu);
            }

            #endregion Atrybuty
        }

        #endregion ReferencyjnyObiektPrzestrzenny

        #region ObiektWersjonowany

        /// <summary>
        /// Klasa reprezentująca porównania dla ObiektWersjonowany
        /// </summary>
        internal static class ObiektWersjonowany
        {
            #region Atrybuty
            /// <summary>
            /// Porównanie atrybutu Cykl Zycia lub inaczej koniec i start wersji obiektu
            /// </summary>
            public static bool? KontrolaCykluZycia(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                // Lifecycles that are both absent count as equal. If one is present, both must be
                // present, and their end and start must match. Start values that are both null
                // count as equal.
                return first.CyklZycia != null || second.CyklZycia != null ? first.CyklZycia != null && second.CyklZycia != null && first.CyklZycia.KoniecWersjiObiektu == second.CyklZycia.KoniecWersjiObiektu && ((first.CyklZycia.PoczatekWersjiObiektu == null && second.CyklZycia.PoczatekWersjiObiektu == null) || (first.CyklZycia.PoczatekWersjiObiektu != null && second.CyklZycia.PoczatekWersjiObiektu != null && first.CyklZycia.PoczatekWersjiObiektu == second.CyklZycia.PoczatekWersjiObiektu)) : true;
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu Cykl zycia
            /// </summary>
            public static DeepCompareItem KontrolaCykluZyciaItem(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                // The text shows start and end separated by spaces, with a trailing space.
                // An empty PoczatekWersjiObiektu is shown as an empty string.
                return new DeepCompareItem(KontrolaCykluZycia(first, second), first.CyklZycia?.PoczatekWersjiObiektu.ToString() + " " + first.CyklZycia?.KoniecWersjiObiektu.ToString() + " ", second.CyklZycia?.PoczatekWersjiObiektu.ToString() + " " + second.CyklZycia?.KoniecWersjiObiektu.ToString() + " ");
            }


            /// <summary>
            /// Porównanie atrybutu StartZyciaObiektu
            /// </summary>
            public static bool? KontrolaStartuZyciaObiektu(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                return Bazowe.CompareDates(first.StartObiekt, second.StartObiekt);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu StartZyciaObiektu
            /// </summary>
            public static DeepCompareItem KontrolaStartuZyciaObiektuItem(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                return new DeepCompareItem(KontrolaStartuZyciaObiektu(first, second), first.StartObiekt?.ToString(), second.StartObiekt?.ToString());
            }


            /// <summary>
            /// Porównanie atrybutu KoniecZyciaObiektu
            /// </summary>
            public static bool? KontrolaKoncaZyciaObiektu(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                return Bazowe.CompareDates(first.KoniecObiekt, second.KoniecObiekt);
            }
            /// <summary>
            /// Reprezentacja porównania jeden do jednego atrybutu KoniecZyciaObiektu
            /// </summary>
            public static DeepCompareItem KontrolaKoncaZyciaObiektuItem(IObiektWersjonowany first, IObiektWersjonowany second)
            {
                return new DeepCompareItem(KontrolaKoncaZyciaObiektu(first, second), first.KoniecObiekt?.ToString(), second.KoniecObiekt?.ToString());
            }

            #endregion Atrybuty
        }

        #endregion ObiektWersjonowany


    }

}
