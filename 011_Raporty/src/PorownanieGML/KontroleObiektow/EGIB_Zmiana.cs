/*
 * Compares pairs of land-registry objects field by field and packages each result for a comparison
 * report. Each field has two methods. A check method returns a nullable bool by handing the two
 * values to a helper in Bazowe. An Item method calls that check and wraps its result in a
 * DeepCompareItem together with a display form of both sides. Checks are grouped in nested static
 * classes per object type: a change record, three kinds of registry unit, and an institution. No
 * state is shared, so the methods can be called in any order. Every method reads properties of
 * both arguments directly, so callers must pass two non-null objects.
 */
using System.Linq;
using SytaVio;
using Bazowe = PorownanieGML.KontroleObiektow.Bazowe;

namespace PorownanieGML.KontroleObiektow
{
    static partial class EGIB
    {
        internal static partial class Zmiana
        {
            /// <summary>
            /// Pairs the result of KontrolaDokumentow with a readable list of each side's document
            /// identifiers. Each entry in Dokument1 is reduced to IdIIP.IdIIPObiektu. The
            /// null-conditional steps turn a null entry, or one without IdIIP, into a null element
            /// instead of throwing. Dokument1 itself is not null-guarded, and LINQ Select throws on
            /// a null source. Both change records therefore need a non-null collection here. For
            /// two documents with identifiers A and B, the list handed to ConcentrateStringList is
            /// [A, B], with ";" as the separator argument.
            /// </summary>
            public static DeepCompareItem KontrolaDokumentowItem(SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana first, SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana second)
            {
                return new DeepCompareItem(
                    KontrolaDokumentow(first, second),
                    Bazowe.ConcentrateStringList(first.Dokument1.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                    Bazowe.ConcentrateStringList(second.Dokument1.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";")
                    );
            }
        }

        /// <summary>
        /// Groups the comparison checks for the three registry-unit types handled below: buildings,
        /// land and premises. Each type gets its own nested class, and each takes both arguments of
        /// that exact type.
        /// </summary>
        internal static class JednostkaRejestrowa
        {
            /// <summary>
            /// Checks for building registry units: the unit identifier, its location, and the list
            /// of land units linked to it. The location and list checks compare objects through
            /// their IdIIP.IdIIPObiektu identifiers.
            /// </summary>
            internal static class JednostkaRejestrowaBudynkow
            {
                /// <summary>
                /// Compares the two unit identifiers with the plain two-argument string overload,
                /// with no nil reason involved. The nullable result from Bazowe is returned
                /// unchanged.
                /// </summary>
                public static bool? KontrolaIdJednostki(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Runs the identifier check again and stores its result next to the raw identifier
                /// strings. The report shows exactly the values that were compared.
                /// </summary>
                public static DeepCompareItem KontrolaIdJednostkiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaIdJednostki(first, second),
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Compares the two locations through a key selector that reduces each one to
                /// IdIIP.IdIIPObiektu. A null location, or a missing IdIIP, gives a null key rather
                /// than an exception. How null keys are scored is up to Bazowe.CompareObjects.
                /// </summary>
                public static bool? KontrolaLokalizacji(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return Bazowe.CompareObjects(first.LokalizacjaJRB, second.LokalizacjaJRB, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Shows the same identifier the selector in KontrolaLokalizacji extracts, with the
                /// same null-conditional chain. A missing location therefore appears as null in the
                /// report instead of failing.
                /// </summary>
                public static DeepCompareItem KontrolaLokalizacjiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaLokalizacji(first, second),
                        first.LokalizacjaJRB?.IdIIP?.IdIIPObiektu,
                        second.LokalizacjaJRB?.IdIIP?.IdIIPObiektu
                        );
                }
                /// <summary>
                /// Compares the linked land-unit lists through CompareLists, using each element's
                /// IdIIP.IdIIPObiektu as its key. Any order sensitivity or duplicate handling comes
                /// from CompareLists, not from this method.
                /// </summary>
                public static bool? KontrolaJRG(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return Bazowe.CompareLists(first.JRGZwiazanaZJRB, second.JRGZwiazanaZJRB, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Builds the display text by projecting each linked land unit to its identifier
                /// and passing the list, with ";" as separator, to ConcentrateStringList.
                /// JRGZwiazanaZJRB is used directly as the Select source, so it must not be null on
                /// either side. Null elements inside it only yield null identifiers.
                /// </summary>
                public static DeepCompareItem KontrolaJRGItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaJRG(first, second),
                        Bazowe.ConcentrateStringList(first.JRGZwiazanaZJRB.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                        Bazowe.ConcentrateStringList(second.JRGZwiazanaZJRB.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";")
                        );
                }
            }

            /// <summary>
            /// Checks for land registry units: the unit identifier, the farm-or-forest distinction
            /// enum, and the location. Unlike the building and premises classes, there is no list
            /// comparison here.
            /// </summary>
            internal static class JednostkaRejestrowaGruntow
            {
                /// <summary>
                /// Same pattern as the building-unit identifier check: a two-argument string
                /// comparison whose nullable result is passed through as is.
                /// </summary>
                public static bool? KontrolaIdJednostki(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Wraps the identifier check result together with both raw identifier strings for
                /// the report.
                /// </summary>
                public static DeepCompareItem KontrolaIdJednostkiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaIdJednostki(first, second),
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Compares the WyroznienieGospodarstwRolnychLesnych values through
                /// Bazowe.CompareEnum. How the enum values are matched is decided there.
                /// </summary>
                public static bool? KontrolaWyroznieniaGospodarstw(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return Bazowe.CompareEnum(
                        first.WyroznienieGospodarstwRolnychLesnych,
                        second.WyroznienieGospodarstwRolnychLesnych
                        );
                }
                /// <summary>
                /// Calls GetName on each enum value for the report text rather than showing the raw
                /// value. The displayed names are the only report-side change; the comparison
                /// itself still uses the values.
                /// </summary>
                public static DeepCompareItem KontrolaWyroznieniaGospodarstwItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaWyroznieniaGospodarstw(first, second),
                        first.WyroznienieGospodarstwRolnychLesnych.GetName(),
                        second.WyroznienieGospodarstwRolnychLesnych.GetName()
                        );
                }
                /// <summary>
                /// Compares land-unit locations by identifier through CompareObjects, with the same
                /// null-tolerant key selector as for buildings.
                /// </summary>
                public static bool? KontrolaLokalizacji(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return Bazowe.CompareObjects(first.LokalizacjaJRG, second.LokalizacjaJRG, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Reports the location identifiers with the same null-conditional chain the
                /// check's selector uses. A missing location shows as null instead of throwing.
                /// </summary>
                public static DeepCompareItem KontrolaLokalizacjiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaLokalizacji(first, second),
                        first.LokalizacjaJRG?.IdIIP?.IdIIPObiektu,
                        second.LokalizacjaJRG?.IdIIP?.IdIIPObiektu
                        );
                }
            }

            /// <summary>
            /// Checks for premises registry units: the identifier, the two parts of the share in
            /// common property, the location, the linked land units, and the common-property
            /// objects for the premises.
            /// </summary>
            internal static class JednostkaRejestrowaLokali
            {
                /// <summary>
                /// Plain two-argument string comparison of the unit identifiers; the nullable
                /// result is returned unchanged.
                /// </summary>
                public static bool? KontrolaIdJednostki(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Wraps the identifier check with both raw identifier strings.
                /// </summary>
                public static DeepCompareItem KontrolaIdJednostkiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaIdJednostki(first, second),
                        first.IdJednostkiRejestrowej,
                        second.IdJednostkiRejestrowej
                        );
                }
                /// <summary>
                /// Compares LicznikUdzialuWNieruchomosciWspolnej on both sides through
                /// Bazowe.CompareInts. The Item method below treats this property as nullable, so a
                /// missing value reaches CompareInts rather than being filtered out here.
                /// </summary>
                public static bool? KontrolaLicznikaUdzialu(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareInts(
                        first.LicznikUdzialuWNieruchomosciWspolnej,
                        second.LicznikUdzialuWNieruchomosciWspolnej
                        );
                }
                /// <summary>
                /// Converts each value to text with ?.ToString(), so an absent value is shown as
                /// null rather than as an empty string or zero. For values 3 and 5 the report holds
                /// "3" and "5".
                /// </summary>
                public static DeepCompareItem KontrolaLicznikaUdzialuItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaLicznikaUdzialu(first, second),
                        first.LicznikUdzialuWNieruchomosciWspolnej?.ToString(),
                        second.LicznikUdzialuWNieruchomosciWspolnej?.ToString()
                        );
                }
                /// <summary>
                /// Same integer comparison as KontrolaLicznikaUdzialu, applied to
                /// MianownikUdzialuWNieruchomosciWspolnej. The two parts are checked independently.
                /// A share of 1/2 against 2/4 is therefore reported as differing in both parts,
                /// since no fraction is reduced.
                /// </summary>
                public static bool? KontrolaMianownikaUdzialu(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareInts(
                        first.MianownikUdzialuWNieruchomosciWspolnej,
                        second.MianownikUdzialuWNieruchomosciWspolnej
                        );
                }
                /// <summary>
                /// Shows both values as text, keeping null for a missing value through the
                /// null-conditional ToString.
                /// </summary>
                public static DeepCompareItem KontrolaMianownikaUdzialuItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaMianownikaUdzialu(first, second),
                        first.MianownikUdzialuWNieruchomosciWspolnej?.ToString(),
                        second.MianownikUdzialuWNieruchomosciWspolnej?.ToString()
                        );
                }
                /// <summary>
                /// Compares premises locations by their IdIIP.IdIIPObiektu identifiers through
                /// CompareObjects. Null locations or identifiers yield null keys without throwing.
                /// </summary>
                public static bool? KontrolaLokalizacji(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareObjects(first.LokalizacjaJRL, second.LokalizacjaJRL, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Reports the same location identifiers the check compares, using the same
                /// null-safe chain.
                /// </summary>
                public static DeepCompareItem KontrolaLokalizacjiItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaLokalizacji(first, second),
                        first.LokalizacjaJRL?.IdIIP?.IdIIPObiektu,
                        second.LokalizacjaJRL?.IdIIP?.IdIIPObiektu
                        );
                }
                /// <summary>
                /// Compares the lists of land units linked to the premises by each element's
                /// identifier through CompareLists.
                /// </summary>
                public static bool? KontrolaListyJRG(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareLists(first.JRGZwiazanaZJRL, second.JRGZwiazanaZJRL, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Joins the identifiers of the linked land units with ";" for the report.
                /// JRGZwiazanaZJRL is the Select source without a null guard, so both sides must
                /// carry a list, even an empty one.
                /// </summary>
                public static DeepCompareItem KontrolaListyJRGItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaListyJRG(first, second),
                        Bazowe.ConcentrateStringList(first.JRGZwiazanaZJRL.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                        Bazowe.ConcentrateStringList(second.JRGZwiazanaZJRL.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";")
                        );
                }
                /// <summary>
                /// Compares NieruchomoscWspolnaDlaLokalu on both sides as lists keyed by
                /// IdIIP.IdIIPObiektu, using the same CompareLists helper as the land-unit lists.
                /// </summary>
                public static bool? KontrolaBudynkow(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return Bazowe.CompareLists(first.NieruchomoscWspolnaDlaLokalu, second.NieruchomoscWspolnaDlaLokalu, x => x?.IdIIP?.IdIIPObiektu);
                }
                /// <summary>
                /// Builds ";"-separated identifier text from NieruchomoscWspolnaDlaLokalu on each
                /// side. The collection itself must be non-null, since Select is called on it
                /// directly.
                /// </summary>
                public static DeepCompareItem KontrolaBudynkowItem(
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali first,
                    SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaBudynkow(first, second),
                        Bazowe.ConcentrateStringList(first.NieruchomoscWspolnaDlaLokalu.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";"),
                        Bazowe.ConcentrateStringList(second.NieruchomoscWspolnaDlaLokalu.Select(x => x?.IdIIP?.IdIIPObiektu).ToList(), ";")
                        );
                }

            }
        }

        internal static partial class Podmiot
        {
            internal static partial class Instytucja
            {
                /// <summary>
                /// Compares the full names with the plain two-argument string overload. Unlike the
                /// other institution fields below, no nil reason is passed, so only the text itself
                /// takes part.
                /// </summary>
                public static bool? KontrolaNazwyPelnej(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.NazwaPelna,
                        second.NazwaPelna
                        );
                }
                /// <summary>
                /// Wraps the full-name check result with both raw names for the report.
                /// </summary>
                public static DeepCompareItem KontrolaNazwyPelnejItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaNazwyPelnej(first, second),
                        first.NazwaPelna,
                        second.NazwaPelna
                        );
                }
                /// <summary>
                /// Uses the four-argument CompareStrings overload, passing each side's nil reason
                /// through Bazowe.GetProperNilreason. A field absent for a stated reason can then
                /// be weighed together with that reason, not just as a null string. The same
                /// pattern is used for every remaining institution field.
                /// </summary>
                public static bool? KontrolaNazwyRejestru(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.NazwaRejestruOsobPrawnych,
                        second.NazwaRejestruOsobPrawnych,
                        Bazowe.GetProperNilreason(first.NazwaRejestruOsobPrawnych_nilReason),
                        Bazowe.GetProperNilreason(second.NazwaRejestruOsobPrawnych_nilReason)
                        );
                }
                /// <summary>
                /// Reports each side as a two-element array: the value, then "nilreason: " followed
                /// by GetName of the raw nil-reason value. The display shows the raw reason, not
                /// the GetProperNilreason form given to the check.
                /// </summary>
                public static DeepCompareItem KontrolaNazwyRejestruItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaNazwyRejestru(first, second),
                        new[] { first.NazwaRejestruOsobPrawnych, "nilreason: " + first.NazwaRejestruOsobPrawnych_nilReason.GetName() },
                        new[] { second.NazwaRejestruOsobPrawnych?.ToString(), "nilreason: " + second.NazwaRejestruOsobPrawnych_nilReason.GetName() }
                        );
                }
                /// <summary>
                /// Compares short names together with their nil reasons through the four-argument
                /// string overload.
                /// </summary>
                public static bool? KontrolaNazwySkroconej(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.NazwaSkrocona,
                        second.NazwaSkrocona,
                        Bazowe.GetProperNilreason(first.NazwaSkrocona_nilReason),
                        Bazowe.GetProperNilreason(second.NazwaSkrocona_nilReason)
                        );
                }
                /// <summary>
                /// Displays each short name with its nil reason in the same two-element array
                /// layout as the register name.
                /// </summary>
                public static DeepCompareItem KontrolaNazwySkroconejItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaNazwySkroconej(first, second),
                        new[] { first.NazwaSkrocona, "nilreason: " + first.NazwaSkrocona_nilReason.GetName() },
                        new[] { second.NazwaSkrocona?.ToString(), "nilreason: " + second.NazwaSkrocona_nilReason.GetName() }
                        );
                }
                /// <summary>
                /// Compares NIP values as strings, including each side's nil reason converted by
                /// GetProperNilreason. The comparison is textual, so "123" and "0123" are different
                /// values here.
                /// </summary>
                public static bool? KontrolaNIP(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.Nip,
                        second.Nip,
                        Bazowe.GetProperNilreason(first.Nip_nilReason),
                        Bazowe.GetProperNilreason(second.Nip_nilReason)
                        );
                }
                /// <summary>
                /// Reports both NIP values with their nil reasons. For a NIP of "123", the array is
                /// { "123", "nilreason: " plus the name returned by GetName for that side's reason
                /// }.
                /// </summary>
                public static DeepCompareItem KontrolaNIPItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaNIP(first, second),
                        new[] { first.Nip, "nilreason: " + first.Nip_nilReason.GetName() },
                        new[] { second.Nip, "nilreason: " + second.Nip_nilReason.GetName() }
                        );
                }
                /// <summary>
                /// Compares the legal-entity register numbers as strings together with their
                /// converted nil reasons.
                /// </summary>
                public static bool? KontrolaNrRejestruOsobPrawnych(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.NrRejestruOsobPrawnych,
                        second.NrRejestruOsobPrawnych,
                        Bazowe.GetProperNilreason(first.NrRejestruOsobPrawnych_nilReason),
                        Bazowe.GetProperNilreason(second.NrRejestruOsobPrawnych_nilReason)
                        );
                }
                /// <summary>
                /// Displays each register number next to its nil-reason name in the usual
                /// two-element form.
                /// </summary>
                public static DeepCompareItem KontrolaNrRejestruOsobPrawnychItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaNrRejestruOsobPrawnych(first, second),
                        new[] { first.NrRejestruOsobPrawnych, "nilreason: " + first.NrRejestruOsobPrawnych_nilReason.GetName() },
                        new[] { second.NrRejestruOsobPrawnych, "nilreason: " + second.NrRejestruOsobPrawnych_nilReason.GetName() }
                        );
                }
                /// <summary>
                /// Compares REGON values as strings, including nil reasons converted through
                /// GetProperNilreason.
                /// </summary>
                public static bool? KontrolaREGON(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return Bazowe.CompareStrings(
                        first.Regon,
                        second.Regon,
                        Bazowe.GetProperNilreason(first.Regon_nilReason),
                        Bazowe.GetProperNilreason(second.Regon_nilReason)
                        );
                }
                /// <summary>
                /// Reports both REGON values with their nil-reason names. Together with the other
                /// institution Item methods, this gives the report a uniform value-plus-reason
                /// layout.
                /// </summary>
                public static DeepCompareItem KontrolaREGONItem(
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja first,
                    SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja second
                    )
                {
                    return new DeepCompareItem(
                        KontrolaREGON(first, second),
                        new[] { first.Regon, "nilreason: " + first.Regon_nilReason.GetName() },
                        new[] { second.Regon, "nilreason: " + second.Regon_nilReason.GetName() }
                        );
                }
            }
        }
    }
}
