/*
 * Compares two EGB_Budynek records field by field for a GML comparison report. Each field has a
 * Kontrola method that returns a nullable bool verdict from a Bazowe helper, and a matching Item
 * method that calls it and wraps the verdict in a DeepCompareItem with display text for both
 * sides. Related objects such as addresses, parcels and JRdlaBudynku are matched by their IIP
 * object identifier, not by content.
 */
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        static internal partial class Budynek
        {
            #region wartosc
            /// <summary>
            /// The display pairs each side's value text with its nilreason name. An absent value
            /// gives a null first entry because of ?.ToString(). If GetName returns null, the label
            /// is just 'nilreason: ', since C# string concatenation treats null as empty.
            /// </summary>
            static public DeepCompareItem KontrolaWartosciItem(EGB_Budynek first, EGB_Budynek second)
            {
                bool? result = Budynek.KontrolaWartosci(first, second);
                return new DeepCompareItem(result, new[] { first.WartoscBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.WartoscBudynku_nilReason) }, new[] { second.WartoscBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.WartoscBudynku_nilReason) });
            }
            #endregion

            #region adresy budynkow
            static public bool? KontrolaAdresow(EGB_Budynek first, EGB_Budynek second)
            {
                // Each address is reduced to its IdIIPObiektu before the lists are compared. The
                // null-conditional chain turns a null address or a missing IdIIP into a null key
                // instead of throwing.
                return Bazowe.CompareLists(first.AdresBudynku, second.AdresBudynku, x => x?.IdIIP?.IdIIPObiektu, null, null);
            }
            static public DeepCompareItem KontrolaAdresowItem(EGB_Budynek first, EGB_Budynek second)
            {
                // Select throws if either AdresBudynku list is itself null, so this display step
                // needs both lists present. Null entries inside a list just yield null ids.
                return new DeepCompareItem(Budynek.KontrolaAdresow(first, second),
                        Bazowe.ConcentrateStringList((first.AdresBudynku.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()), ";"), Bazowe.ConcentrateStringList(second.AdresBudynku.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }
            #endregion

            #region dzialki zabudowane budynkiem
            static public bool? KontrolaDzialekZabudowanych(EGB_Budynek first, EGB_Budynek second)
            {
                return Bazowe.CompareLists(first.DzialkaZabudowanaBudynkiem, second.DzialkaZabudowanaBudynkiem, x => x?.IdIIP?.IdIIPObiektu, null, null);
            }
            static public DeepCompareItem KontrolaDzialekZabudowanychItem(EGB_Budynek first, EGB_Budynek second)
            {
                return new DeepCompareItem(Budynek.KontrolaDzialekZabudowanych(first, second),
                        Bazowe.ConcentrateStringList((first.DzialkaZabudowanaBudynkiem.Select(x => x?.IdIIP?.IdIIPObiektu).ToList()), ";"), Bazowe.ConcentrateStringList(second.DzialkaZabudowanaBudynkiem.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }
            #endregion

            #region JR dla budynku
            static public bool? KontrolaJRB(EGB_Budynek first, EGB_Budynek second)
            {
                // JRdlaBudynku is a single related object, so CompareObjects is used with the same
                // identifier selector instead of CompareLists.
                return Bazowe.CompareObjects(first.JRdlaBudynku, second.JRdlaBudynku, x => x?.IdIIP?.IdIIPObiektu, null, null);
            }
            static public DeepCompareItem KontrolaJRBItem(EGB_Budynek first, EGB_Budynek second)
            {
                return new DeepCompareItem(Budynek.KontrolaJRB(first, second), first.JRdlaBudynku?.IdIIP?.IdIIPObiektu, second.JRdlaBudynku?.IdIIP?.IdIIPObiektu);
            }
            #endregion

            #region nr budynku
            static public bool? KontrolaNrBudynku(EGB_Budynek first, EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.NrBudynku, second.NrBudynku);
            }
            static public DeepCompareItem KontrolaNrBudynkuItem(EGB_Budynek first, EGB_Budynek second)
            {
                return new DeepCompareItem(Budynek.KontrolaNrBudynku(first, second), first.NrBudynku.ToString(), second.NrBudynku.ToString());
            }
            #endregion
        }

    }
}
