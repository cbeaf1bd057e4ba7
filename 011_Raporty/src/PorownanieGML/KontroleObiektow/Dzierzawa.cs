/*
 * Compares two GML versions of the same land-register (EGiB) object field by field: a lease, a
 * registration unit, a land class, a classification contour, a land-use contour and a premises
 * unit. Each object kind has its own nested static class. Each Kontrola method takes the first and
 * second instance, picks one field, and passes it to the matching Bazowe helper (strings, enums,
 * geometry, area, single objects or lists), returning that helper's nullable verdict. Each
 * matching Item method calls its Kontrola method and wraps the verdict in a DeepCompareItem,
 * together with readable text for both sides, so a report can show why they differ. No method
 * keeps state between calls.
 */
using System.Linq;
using SytaVio;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        #region Dzierzawa

        internal static partial class Dzierzawa
        {

            /// <summary>
            /// Compares the sets of whole parcels covered by the lease. Parcels are matched by
            /// their IdIIPObiektu key. A parcel that is null, or that has no IdIIP, gives a null
            /// key instead of throwing, because of the null-conditional chain.
            /// </summary>
            public static bool? KontrolaDzialek(SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa first,
                SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa second)
            {
                var firstDzialki = first.DzialkaObjetaDzierzawa;
                var secondDzialki = second.DzialkaObjetaDzierzawa;

                return Bazowe.CompareLists(firstDzialki, secondDzialki,
                    x => x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Report form of KontrolaDzialek: the verdict plus each side's parcel ids joined with
            /// ";", so two parcels read like "idA;idB" as built by ConcentrateStringList.
            /// </summary>
            public static DeepCompareItem KontrolaDzialekItem(SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa first,
                SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa second)
            {
                // Select is called on the collections directly, so DzialkaObjetaDzierzawa must be
                // non-null on both sides here. Only the elements may be null, and they yield null
                // ids in the joined text.
                return
                    new DeepCompareItem(KontrolaDzialek(first, second),
                        Bazowe.ConcentrateStringList(first.DzialkaObjetaDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                        Bazowe.ConcentrateStringList(second.DzialkaObjetaDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }

            /// <summary>
            /// Same scheme as KontrolaDzialek, applied to the parcel parts covered by the lease.
            /// Parts are keyed by IdIIPObiektu.
            /// </summary>
            public static bool? KontrolaCzesciDzialek(SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa first,
                SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa second)
            {
                var firstCzescDzialkiObjetaDzierzawa = first.CzescDzialkiObjetaDzierzawa;
                var secondCzescDzialkiObjetaDzierzawa = second.CzescDzialkiObjetaDzierzawa;

                return Bazowe.CompareLists(firstCzescDzialkiObjetaDzierzawa, secondCzescDzialkiObjetaDzierzawa,
                    x => x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Joins the part ids of each side with ";" for display. As in KontrolaDzialekItem,
            /// both part collections must be non-null because Select is applied to them directly.
            /// </summary>
            public static DeepCompareItem KontrolaCzesciDzialekItem(SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa first,
                SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa second)
            {
                return new DeepCompareItem(KontrolaCzesciDzialek(first, second),
                    Bazowe.ConcentrateStringList(first.CzescDzialkiObjetaDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.CzescDzialkiObjetaDzierzawa.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }
        }
        #endregion

        #region EGB_JednostkaEwidencyjna

        internal static partial class JednostkaEwidencyjna
        {

            /// <summary>
            /// Geometry check for a registration unit. The comparison is left entirely to
            /// Bazowe.CompareGeometry, and no Item wrapper exists for it in this class.
            /// </summary>
            public static bool? KontrolaGeometrii(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return Bazowe.CompareGeometry(
                    first.Geometria,
                    second.Geometria);
            }

            /// <summary>
            /// Compares the registration-unit identifiers as plain strings through
            /// Bazowe.CompareStrings.
            /// </summary>
            public static bool? KontrolaIdJednostki(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return Bazowe.CompareStrings(
                    first.IdJednostkiEwid,
                    second.IdJednostkiEwid);
            }

            /// <summary>
            /// The raw identifier strings go into the report unchanged, so null identifiers are
            /// passed through as they are.
            /// </summary>
            public static DeepCompareItem KontrolaIdJednostkiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first, SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return new DeepCompareItem(KontrolaIdJednostki(first, second), first.IdJednostkiEwid, second.IdJednostkiEwid);
            }

            /// <summary>
            /// Compares the proper names of the registration units as strings.
            /// </summary>
            public static bool? KontrolaNazwy(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return Bazowe.CompareStrings(
                    first.NazwaWlasna,
                    second.NazwaWlasna);
            }

            public static DeepCompareItem KontrolaNazwyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first, SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return new DeepCompareItem(KontrolaNazwy(first, second), first.NazwaWlasna, second.NazwaWlasna);
            }

            /// <summary>
            /// Boundary points are compared in two stages. First the nil reasons attached to the
            /// point lists are compared. Only when that comparison is exactly true are the point
            /// lists themselves compared by IdIIPObiektu. A false or null verdict on the nil
            /// reasons makes the whole check false, so an undetermined nil-reason comparison never
            /// reaches the point comparison.
            /// </summary>
            public static bool? KontrolaPunktowGranicznych(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                bool? result = false;

                // Each nil reason is normalised by GetProperNilreason before the lists are
                // matched, so the lists are compared on their normalised values.
                var emptyReason =
                    Bazowe.CompareLists(first.PunktGranicyJednostkiEwidencyjnej_nilReason,
                        second.PunktGranicyJednostkiEwidencyjnej_nilReason,
                        x => Bazowe.GetProperNilreason(x));

                // The test is against the nullable value true, so both false and null take the
                // else branch.
                if (emptyReason == true)
                {
                    var firstPunkty = first.PunktGranicyJednostkiEwidencyjnej;
                    var secondPunkty = second.PunktGranicyJednostkiEwidencyjnej;
                    result = Bazowe.CompareLists(firstPunkty, secondPunkty,
                        x => x?.IdIIP?.IdIIPObiektu);
                }
                else
                {
                    result = false;
                }

                return result;
            }

            /// <summary>
            /// The report shows only the boundary-point ids of each side, joined with ";". The nil
            /// reasons that may have produced a false verdict are not included. Both point
            /// collections must be non-null, because Select is called on them directly.
            /// </summary>
            public static DeepCompareItem KontrolaPunktowGranicznychItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna first, SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna second)
            {
                return new DeepCompareItem(KontrolaPunktowGranicznych(first, second),
                    Bazowe.ConcentrateStringList(first.PunktGranicyJednostkiEwidencyjnej.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.PunktGranicyJednostkiEwidencyjnej.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"));
            }

          

        }
        #endregion

        #region EGB_Klasouzytek

        internal static partial class Klasouzytek
        {
            /// <summary>
            /// Compares the land-class designation as a single object keyed by its Oznaczenie text.
            /// A missing designation gives a null key through the null-conditional operator.
            /// </summary>
            public static bool? KontrolaOznaczenia(SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek second)
            {
                var firstOznaczenia = first.OznaczenieKlasouzytku;
                var secondOznaczenia = second.OznaczenieKlasouzytku;

                return Bazowe.CompareObjects(firstOznaczenia, secondOznaczenia,
                    x => x?.Oznaczenie);
            }
            /// <summary>
            /// Shows the Oznaczenie of each side, or null when the designation object is absent.
            /// </summary>
            public static DeepCompareItem KontrolaOznaczeniaItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek second)
            {
                return new DeepCompareItem(KontrolaOznaczenia(first, second), first.OznaczenieKlasouzytku?.Oznaczenie, second.OznaczenieKlasouzytku?.Oznaczenie);
            }

            /// <summary>
            /// Compares the recorded area of the land class. How value, precision and unit are
            /// weighed is decided by Bazowe.CompareArea.
            /// </summary>
            public static bool? KontrolaPowierzchni(SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek second)
            {
                return Bazowe.CompareArea(
                    first.PowierzchniaEwidencyjnaKlasouzytku,
                    second.PowierzchniaEwidencyjnaKlasouzytku);
            }

            /// <summary>
            /// The display text joins the value with its precision and unit names, for example
            /// "0.1234[Precyzja:&lt;name&gt; UOM:&lt;name&gt;]". If the area object is null, the
            /// value part is empty, because C# concatenation treats null as an empty string, and
            /// only the bracketed part remains.
            /// </summary>
            public static DeepCompareItem KontrolaPowierzchniItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek second)
            {
                bool? result =  KontrolaPowierzchni(first, second);

                return new DeepCompareItem(result, 
                    first.PowierzchniaEwidencyjnaKlasouzytku?.Value
                    +"[Precyzja:"+ SytaVio.Dictionaries.GetName(first.PowierzchniaEwidencyjnaKlasouzytku?.Precyzja)+" UOM:"+ SytaVio.Dictionaries.GetName(first.PowierzchniaEwidencyjnaKlasouzytku?.Uom)+"]",
                    second.PowierzchniaEwidencyjnaKlasouzytku?.Value
                    +"[Precyzja:"+ SytaVio.Dictionaries.GetName(second.PowierzchniaEwidencyjnaKlasouzytku?.Precyzja)+" UOM:"+ SytaVio.Dictionaries.GetName(second.PowierzchniaEwidencyjnaKlasouzytku?.Uom)+"]");
            }
        }
        #endregion

        #region EGB_KonturKlasyfikacyjny

        internal static partial class KontrukKlasyfikacyjny
        { 
            /// <summary>
            /// Geometry check for a classification contour, delegated to Bazowe.CompareGeometry.
            /// Like the other geometry checks in this file, it has no Item wrapper.
            /// </summary>
            public static bool? KontrolaGeometrii(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return Bazowe.CompareGeometry(
                    first.Geometria,
                    second.Geometria);
            }

            /// <summary>
            /// Compares contour identifiers as strings.
            /// </summary>
            public static bool? KontrolaIdKonturu(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return Bazowe.CompareStrings(
                    first.IdKonturu,
                    second.IdKonturu);
            }

            public static DeepCompareItem KontrolaIdKonturuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return new DeepCompareItem(KontrolaIdKonturu(first, second), first.IdKonturu, second.IdKonturu);
            }

            /// <summary>
            /// Compares the Ozu codes of the two contours through Bazowe.CompareEnum.
            /// </summary>
            public static bool? KontrolaOZU(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return Bazowe.CompareEnum(first.Ozu, second.Ozu);
            }

            /// <summary>
            /// The codes are shown by their dictionary names from Dictionaries.GetName, not as raw
            /// enum values.
            /// </summary>
            public static DeepCompareItem KontrolaOZUItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return new DeepCompareItem(KontrolaOZU(first, second), SytaVio.Dictionaries.GetName(first.Ozu), SytaVio.Dictionaries.GetName(second.Ozu));
            }

            /// <summary>
            /// Compares the Ozk codes of the two contours, in the same way as KontrolaOZU.
            /// </summary>
            public static bool? KontrolaOZK(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return Bazowe.CompareEnum(first.Ozk, second.Ozk);
            }

            public static DeepCompareItem KontrolaOZKItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return new DeepCompareItem(KontrolaOZK(first, second), SytaVio.Dictionaries.GetName(first.Ozk), SytaVio.Dictionaries.GetName(second.Ozk));
            }

            /// <summary>
            /// Compares soil-type designations as single objects, passing both normalised nil
            /// reasons to CompareObjects alongside the values.
            /// </summary>
            public static bool? KontrolaTypuGleby(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                
                // The comparison key is the hash code of the four grunt-type aliases concatenated
                // with no separator. Two designations therefore match when their joined alias text
                // is the same. The selector reads the four properties of x without null checks.
                return Bazowe.CompareObjects(
                    first.OznaczenieTypuGleby,
                    second.OznaczenieTypuGleby,
                    x => (Dictionaries.GetAlias(x.GruntyLesneNaTerGor) + Dictionaries.GetAlias(x.GruntyLesneNaTerNizIWyz) + Dictionaries.GetAlias(x.GruntyOrneNaTerGor) + Dictionaries.GetAlias(x.GruntyOrneNaTerNizIWyz)).GetHashCode(),
                    Bazowe.GetProperNilreason(first.OznaczenieTypuGleby_nilReason),
                    Bazowe.GetProperNilreason(second.OznaczenieTypuGleby_nilReason));
            }

            /// <summary>
            /// Each side is shown as two strings. The first holds the four soil-type names, each
            /// followed by ";". The second is "nilreason: " followed by the nil-reason name. The
            /// first string uses names, while the comparison uses aliases.
            /// </summary>
            public static DeepCompareItem KontrolaTypuGlebyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                // The null-conditional access on OznaczenieTypuGleby lets a missing designation
                // still produce text here. Each GetName call then receives null.
                return new DeepCompareItem(KontrolaTypuGleby(first, second),
                    new string[]
                    {
                        Dictionaries.GetName(first.OznaczenieTypuGleby?.GruntyLesneNaTerGor) + ";" +
                        Dictionaries.GetName(first.OznaczenieTypuGleby?.GruntyLesneNaTerNizIWyz) + ";" +
                        Dictionaries.GetName(first.OznaczenieTypuGleby?.GruntyOrneNaTerGor) + ";" +
                        Dictionaries.GetName(first.OznaczenieTypuGleby?.GruntyOrneNaTerNizIWyz) + ";",
                        "nilreason: "+Dictionaries.GetName(first.OznaczenieTypuGleby_nilReason)
                    },
                    new string[]
                    {
                        Dictionaries.GetName(second.OznaczenieTypuGleby?.GruntyLesneNaTerGor) + ";" +
                        Dictionaries.GetName(second.OznaczenieTypuGleby?.GruntyLesneNaTerNizIWyz) + ";" +
                        Dictionaries.GetName(second.OznaczenieTypuGleby?.GruntyOrneNaTerGor) + ";" +
                        Dictionaries.GetName(second.OznaczenieTypuGleby?.GruntyOrneNaTerNizIWyz) + ";",
                        "nilreason: "+Dictionaries.GetName(second.OznaczenieTypuGleby_nilReason)
                    });
            }

            /// <summary>
            /// Compares the contour location as a single referenced object keyed by its
            /// IdIIPObiektu. The variables are named after the cadastral district, but they hold
            /// LokalizacjaKonturu.
            /// </summary>
            public static bool? KontrolaLokalizacji(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                var firstObreb = first.LokalizacjaKonturu;
                var secondObreb = second.LokalizacjaKonturu;

                return Bazowe.CompareObjects(firstObreb, secondObreb,
                    x => x?.IdIIP?.IdIIPObiektu);
            }

            /// <summary>
            /// Shows the referenced location id of each side, or null when any link in the chain is
            /// missing.
            /// </summary>
            public static DeepCompareItem KontrolaLokalizacjiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny second)
            {
                return new DeepCompareItem(KontrolaLokalizacji(first, second), first.LokalizacjaKonturu?.IdIIP?.IdIIPObiektu, second.LokalizacjaKonturu?.IdIIP?.IdIIPObiektu);
            }
        }
        #endregion

        #region EGB ContourU

        /// <summary>
        /// Land-use contour checks. Unlike its sibling classes, this class is not declared partial,
        /// so all of its members are defined here.
        /// </summary>
        internal static class KonturUzytkuGruntowego
        {
            /// <summary>
            /// Geometry check for a land-use contour, delegated to Bazowe.CompareGeometry.
            /// </summary>
            public static bool? KontrolaGeometrii(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return Bazowe.CompareGeometry(
                    first.Geometria,
                    second.Geometria);
            }

            /// <summary>
            /// Compares land-use identifiers as strings.
            /// </summary>
            public static bool? KontrolaIdUzytku(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return Bazowe.CompareStrings(
                    first.IdUzytku,
                    second.IdUzytku);
            }

            public static DeepCompareItem KontrolaIdUzytkuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return new DeepCompareItem(KontrolaIdUzytku(first, second), first.IdUzytku, second.IdUzytku);
            }

            /// <summary>
            /// Compares the Ofu codes of the two land-use contours as enums. KontrolaOFUItem shows
            /// them by dictionary name.
            /// </summary>
            public static bool? KontrolaOFU(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return Bazowe.CompareEnum(
                    first.Ofu,
                    second.Ofu);
            }

            public static DeepCompareItem KontrolaOFUItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return new DeepCompareItem(KontrolaOFU(first, second), SytaVio.Dictionaries.GetName(first.Ofu), SytaVio.Dictionaries.GetName(second.Ofu));
            }

           

            /// <summary>
            /// Compares LokalizacjaUzytku references by IdIIPObiektu, following the same pattern as
            /// the classification contour's location check.
            /// </summary>
            public static bool? KontrolaLokalizacji(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                var firstObreb = first.LokalizacjaUzytku;
                var secondObreb = second.LokalizacjaUzytku;

                return Bazowe.CompareObjects(firstObreb, secondObreb,
                    x => x?.IdIIP?.IdIIPObiektu);

            }

            public static DeepCompareItem KontrolaLokalizacjiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego first, SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego second)
            {
                return new DeepCompareItem(KontrolaLokalizacji(first, second), first.LokalizacjaUzytku?.IdIIP?.IdIIPObiektu, second.LokalizacjaUzytku?.IdIIP?.IdIIPObiektu);
            }
        }
        #endregion

        #region EGB_LokalSamodzielny

        internal static partial class Lokal
        {
            /// <summary>
            /// Compares the identifiers of two premises units as strings.
            /// </summary>
            public static bool? KontrolaIdLokalu(SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny first,
                SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny second)
            {
                return Bazowe.CompareStrings(
                    first.IdLokalu,
                    second.IdLokalu);
            }

            /// <summary>
            /// Wraps the identifier comparison with both raw identifiers for the report.
            /// </summary>
            public static DeepCompareItem KontrolaIdLokaluItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny first, SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny second)
            {
                return new DeepCompareItem(KontrolaIdLokalu(first, second), first.IdLokalu, second.IdLokalu);
            }
        }
        #endregion
    }
}
