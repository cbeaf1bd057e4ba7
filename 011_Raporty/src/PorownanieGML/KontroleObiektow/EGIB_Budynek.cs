using System.Linq;

namespace PorownanieGML.KontroleObiektow
{
    internal static partial class EGIB
    {
        internal static partial class Budynek
        {
            /// <summary>
            /// The result is nullable. Besides match and mismatch, null is passed straight through
            /// from Bazowe, so callers must handle all three states.
            /// </summary>
            public static bool? KontrolaDatyRozbiorki(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Each nil reason goes through GetProperNilreason before the comparison. The
                // display text in the Item method uses the raw nil reason, so the report can show
                // a reason that differs from the one the match was judged on.
                return Bazowe.CompareDates(first.DataRozbiorkiBudynku, second.DataRozbiorkiBudynku, Bazowe.GetProperNilreason(first.DataRozbiorkiBudynku_nilReason), Bazowe.GetProperNilreason(second.DataRozbiorkiBudynku_nilReason));
            }

            /// <summary>
            /// A missing date prints as a null first element rather than an empty string, so the
            /// nil reason beside it is what explains the gap.
            /// </summary>
            public static DeepCompareItem KontrolaDatyRozbiorkiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Every Item method follows the same layout: the match result, then for each file
                // a two-element array of the value as text and a "nilreason: " label. Keep this
                // order in any new check so report columns line up.
                return new DeepCompareItem(KontrolaDatyRozbiorki(first, second),
                    new string[] { first.DataRozbiorkiBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.DataRozbiorkiBudynku_nilReason) },
                    new string[] { second.DataRozbiorkiBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.DataRozbiorkiBudynku_nilReason) });
            }

            public static bool? KontrolaDatyWyceny(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareDates(first.DataWyceny, second.DataWyceny, Bazowe.GetProperNilreason(first.DataWyceny_nilReason), Bazowe.GetProperNilreason(second.DataWyceny_nilReason));
            }

            public static DeepCompareItem KontrolaDatyWycenyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaDatyWyceny(first, second),
                    new string[] { first.DataWyceny?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.DataWyceny_nilReason) },
                    new string[] { second.DataWyceny?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.DataWyceny_nilReason) });
            }

            /// <summary>
            /// The main function is compared through CompareEnum on the coded value, with both nil
            /// reasons normalised first.
            /// </summary>
            public static bool? KontrolaGlownejFunkcjiBudynku(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.GlownaFunkcjaBudynku, second.GlownaFunkcjaBudynku, Bazowe.GetProperNilreason(first.GlownaFunkcjaBudynku_nilReason), Bazowe.GetProperNilreason(second.GlownaFunkcjaBudynku_nilReason));
            }

            public static DeepCompareItem KontrolaGlownejFunkcjiBudynkuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Coded values are shown through Dictionaries.GetName rather than ToString, so the
                // report shows the dictionary name of the code on both sides.
                return new DeepCompareItem(KontrolaGlownejFunkcjiBudynku(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.GlownaFunkcjaBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(first.GlownaFunkcjaBudynku_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.GlownaFunkcjaBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(second.GlownaFunkcjaBudynku_nilReason) });
            }

            public static bool? KontrolaInformacjiDotyczacejCzesciBudynku(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Parts of the building are matched by OznaczenieCzesciBudynku only. Two entries
                // with the same designation but other differing fields count as the same entry
                // here.
                return Bazowe.CompareLists(first.InformacjaDotyczacaCzesciBudynku, second.InformacjaDotyczacaCzesciBudynku, x => x.OznaczenieCzesciBudynku, Bazowe.GetProperNilreason(first.InformacjaDotyczacaCzesciBudynku_nilReason), Bazowe.GetProperNilreason(second.InformacjaDotyczacaCzesciBudynku_nilReason));
            }

            public static DeepCompareItem KontrolaInformacjiDotyczacejCzesciBudynkuItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The designations are joined with ";" for display only. The match result still
                // comes from the list check above, not from this joined text.
                return new DeepCompareItem(KontrolaInformacjiDotyczacejCzesciBudynku(first, second),
                    new string[] { Bazowe.ConcentrateStringList(first.InformacjaDotyczacaCzesciBudynku?.Select(x => x.OznaczenieCzesciBudynku) ?? Enumerable.Empty<string>(), ";"), "nilreason: " + SytaVio.Dictionaries.GetName(first.InformacjaDotyczacaCzesciBudynku_nilReason) },
                    new string[] { Bazowe.ConcentrateStringList(second.InformacjaDotyczacaCzesciBudynku?.Select(x => x.OznaczenieCzesciBudynku) ?? Enumerable.Empty<string>(), ";"), "nilreason: " + SytaVio.Dictionaries.GetName(second.InformacjaDotyczacaCzesciBudynku_nilReason) });
            }

            /// <summary>
            /// The PKOB class is compared as a coded value, in the same way as the main function.
            /// </summary>
            public static bool? KontrolaKlasyPKOB(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareEnum(first.KlasaWgPKOB, second.KlasaWgPKOB, Bazowe.GetProperNilreason(first.KlasaWgPKOB_nilReason), Bazowe.GetProperNilreason(second.KlasaWgPKOB_nilReason));
            }

            public static DeepCompareItem KontrolaKlasyPKOBItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaKlasyPKOB(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.KlasaWgPKOB), "nilreason: " + SytaVio.Dictionaries.GetName(first.KlasaWgPKOB_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.KlasaWgPKOB), "nilreason: " + SytaVio.Dictionaries.GetName(second.KlasaWgPKOB_nilReason) });
            }

            public static bool? KontrolaLacznejLiczbyIzb(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Room counts are compared as nullable ints. A value that is absent on one side is
                // left for CompareInts to settle together with that side's nil reason.
                return Bazowe.CompareInts(first.LacznaLiczbaIzbWBudynku, second.LacznaLiczbaIzbWBudynku, Bazowe.GetProperNilreason(first.LacznaLiczbaIzbWBudynku_nilReason), Bazowe.GetProperNilreason(second.LacznaLiczbaIzbWBudynku_nilReason));
            }

            public static DeepCompareItem KontrolaLacznejLiczbyIzbItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaLacznejLiczbyIzb(first, second),
                    new string[] { first.LacznaLiczbaIzbWBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.LacznaLiczbaIzbWBudynku_nilReason) },
                    new string[] { second.LacznaLiczbaIzbWBudynku?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.LacznaLiczbaIzbWBudynku_nilReason) });
            }

            public static bool? KontrolaLiczbyKondygnacjiNadziemnych(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.LiczbaKondygnacjiNadziemnych, second.LiczbaKondygnacjiNadziemnych, Bazowe.GetProperNilreason(first.LiczbaKondygnacjiNadziemnych_nilReason), Bazowe.GetProperNilreason(second.LiczbaKondygnacjiNadziemnych_nilReason));
            }

            public static DeepCompareItem KontrolaLiczbyKondygnacjiNadziemnychItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaLiczbyKondygnacjiNadziemnych(first, second),
                    new string[] { first.LiczbaKondygnacjiNadziemnych?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.LiczbaKondygnacjiNadziemnych_nilReason) },
                    new string[] { second.LiczbaKondygnacjiNadziemnych?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.LiczbaKondygnacjiNadziemnych_nilReason) });
            }

            public static bool? KontrolaLiczbyKondygnacjiPodziemnych(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.LiczbaKondygnacjiPodziemnych, second.LiczbaKondygnacjiPodziemnych, Bazowe.GetProperNilreason(first.LiczbaKondygnacjiPodziemnych_nilReason), Bazowe.GetProperNilreason(second.LiczbaKondygnacjiPodziemnych_nilReason));
            }

            public static DeepCompareItem KontrolaLiczbyKondygnacjiPodziemnychItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaLiczbyKondygnacjiPodziemnych(first, second),
                    new string[] { first.LiczbaKondygnacjiPodziemnych?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.LiczbaKondygnacjiPodziemnych_nilReason) },
                    new string[] { second.LiczbaKondygnacjiPodziemnych?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.LiczbaKondygnacjiPodziemnych_nilReason) });
            }

            public static bool? KontrolaLiczbyLokaliOOkreslonejLiczbieIzb(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The two lists are not compared field by field. Each is reduced to one int key:
                // the eleven room counts are turned to text, joined with "|" in the order written
                // here (the 10-room count first), and the joined string is hashed. The key is
                // rebuilt in the same process that compares it, so it is never stored.
                return Bazowe.CompareObjects(first.LiczbaLokaliOOkreslonejLiczbieIzb, second.LiczbaLokaliOOkreslonejLiczbieIzb, x => (x.LiczbaMieszkan10izbowych.ToString() + "|" +
                    x.LiczbaMieszkan1izbowych.ToString() + "|" + x.LiczbaMieszkan2izbowych.ToString() + "|" +
                    x.LiczbaMieszkan3izbowych.ToString() + "|" + x.LiczbaMieszkan4izbowych.ToString() + "|" +
                    x.LiczbaMieszkan5izbowych.ToString() + "|" + x.LiczbaMieszkan6izbowych.ToString() + "|" +
                    x.LiczbaMieszkan7izbowych.ToString() + "|" + x.LiczbaMieszkan8izbowych.ToString() + "|" +
                    x.LiczbaMieszkan9izbowych.ToString() + "|" + x.LiczbaMieszkanZPonad10izbami.ToString()).GetHashCode(), Bazowe.GetProperNilreason(first.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason), Bazowe.GetProperNilreason(second.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason));
            }

            public static DeepCompareItem KontrolaLiczbyLokaliOOkreslonejLiczbieIzbItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Both sides are shown with the object's own ToString, not the eleven counts, so
                // the report shows whatever that type prints. A null object shows as a null entry
                // next to its nil reason.
                return new DeepCompareItem(KontrolaLiczbyLokaliOOkreslonejLiczbieIzb(first, second),
                    new string[] { first.LiczbaLokaliOOkreslonejLiczbieIzb?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason) },
                    new string[] { second.LiczbaLokaliOOkreslonejLiczbieIzb?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason) });
            }

            public static bool? KontrolaLiczbyUjawnonychSamodzielnychLokali(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return Bazowe.CompareInts(first.LiczbaUjawnionychSamodzielnychLokali, second.LiczbaUjawnionychSamodzielnychLokali, Bazowe.GetProperNilreason(first.LiczbaUjawnionychSamodzielnychLokali_nilReason), Bazowe.GetProperNilreason(second.LiczbaUjawnionychSamodzielnychLokali_nilReason));
            }

            public static DeepCompareItem KontrolaLiczbyUjawnonychSamodzielnychLokaliItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaLiczbyUjawnonychSamodzielnychLokali(first, second),
                    new string[] { first.LiczbaUjawnionychSamodzielnychLokali?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.LiczbaUjawnionychSamodzielnychLokali_nilReason) },
                    new string[] { second.LiczbaUjawnionychSamodzielnychLokali?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.LiczbaUjawnionychSamodzielnychLokali_nilReason) });
            }

            public static bool? KontrolaMaterialuScian(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Wall material is compared as a coded value, not as free text.
                return Bazowe.CompareEnum(first.MaterialScianZewn, second.MaterialScianZewn, Bazowe.GetProperNilreason(first.MaterialScianZewn_nilReason), Bazowe.GetProperNilreason(second.MaterialScianZewn_nilReason));
            }

            public static DeepCompareItem KontrolaMaterialuScianItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaMaterialuScian(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.MaterialScianZewn), "nilreason: " + SytaVio.Dictionaries.GetName(first.MaterialScianZewn_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.MaterialScianZewn), "nilreason: " + SytaVio.Dictionaries.GetName(second.MaterialScianZewn_nilReason) });
            }

            public static bool? KontrolaNumeruRejestruZabytkow(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The register number is compared as a string and displayed unchanged, so any text
                // difference, including spacing, reaches CompareStrings.
                return Bazowe.CompareStrings(first.NumerRejestruZabytkow, second.NumerRejestruZabytkow, Bazowe.GetProperNilreason(first.NumerRejestruZabytkow_nilReason), Bazowe.GetProperNilreason(second.NumerRejestruZabytkow_nilReason));
            }

            public static DeepCompareItem KontrolaNumeruRejestruZabytkowItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaNumeruRejestruZabytkow(first, second),
                    new string[] { first.NumerRejestruZabytkow, "nilreason: " + SytaVio.Dictionaries.GetName(first.NumerRejestruZabytkow_nilReason) },
                    new string[] { second.NumerRejestruZabytkow, "nilreason: " + SytaVio.Dictionaries.GetName(second.NumerRejestruZabytkow_nilReason) });
            }

            public static bool? KontrolaPowZabudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The two trailing false flags are passed to CompareArea as they stand. Changing
                // either changes how building areas are judged in every report that uses this
                // check.
                return Bazowe.CompareArea(first.PowZabudowy, second.PowZabudowy, Bazowe.GetProperNilreason(first.PowZabudowy_nilReason), Bazowe.GetProperNilreason(second.PowZabudowy_nilReason), false, false);
            }

            public static DeepCompareItem KontrolaPowZabudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPowZabudowy(first, second),
                    new string[] { first.PowZabudowy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.PowZabudowy_nilReason) },
                    new string[] { second.PowZabudowy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.PowZabudowy_nilReason) });
            }

            public static bool? KontrolaPrzyczynyRozbiorki(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The demolition reason is a coded value compared independently of the demolition
                // date check.
                return Bazowe.CompareEnum(first.PrzyczynaRozbiorkiBudynku, second.PrzyczynaRozbiorkiBudynku, Bazowe.GetProperNilreason(first.PrzyczynaRozbiorkiBudynku_nilReason), Bazowe.GetProperNilreason(second.PrzyczynaRozbiorkiBudynku_nilReason));
            }

            public static DeepCompareItem KontrolaPrzyczynyRozbiorkiItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaPrzyczynyRozbiorki(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.PrzyczynaRozbiorkiBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(first.PrzyczynaRozbiorkiBudynku_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.PrzyczynaRozbiorkiBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(second.PrzyczynaRozbiorkiBudynku_nilReason) });
            }

            public static bool? KontrolaRokuZakonczeniaBudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The year is compared as a whole number, not as a date, unlike the demolition and
                // valuation dates above.
                return Bazowe.CompareInts(first.RokZakonczeniaBudowy, second.RokZakonczeniaBudowy, Bazowe.GetProperNilreason(first.RokZakonczeniaBudowy_nilReason), Bazowe.GetProperNilreason(second.RokZakonczeniaBudowy_nilReason));
            }

            public static DeepCompareItem KontrolaRokuZakonczeniaBudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaRokuZakonczeniaBudowy(first, second),
                    new string[] { first.RokZakonczeniaBudowy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(first.RokZakonczeniaBudowy_nilReason) },
                    new string[] { second.RokZakonczeniaBudowy?.ToString(), "nilreason: " + SytaVio.Dictionaries.GetName(second.RokZakonczeniaBudowy_nilReason) });
            }

            public static bool? KontrolaStanuUzytkowania(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // Usage state is compared as a coded value, and its nil reasons are normalised
                // like the rest.
                return Bazowe.CompareEnum(first.StanUzytkowaniaBudynku, second.StanUzytkowaniaBudynku, Bazowe.GetProperNilreason(first.StanUzytkowaniaBudynku_nilReason), Bazowe.GetProperNilreason(second.StanUzytkowaniaBudynku_nilReason));
            }

            public static DeepCompareItem KontrolaStanuUzytkowaniaItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaStanuUzytkowania(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.StanUzytkowaniaBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(first.StanUzytkowaniaBudynku_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.StanUzytkowaniaBudynku), "nilreason: " + SytaVio.Dictionaries.GetName(second.StanUzytkowaniaBudynku_nilReason) });
            }

            public static bool? KontrolaStopniaPewnosciUstaleniaDatyBudowy(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The certainty of the construction date is compared as its own coded value,
                // separate from the year check.
                return Bazowe.CompareEnum(first.StopienPewnosciUstaleniaDatyBudowy, second.StopienPewnosciUstaleniaDatyBudowy, Bazowe.GetProperNilreason(first.StopienPewnosciUstaleniaDatyBudowy_nilReason), Bazowe.GetProperNilreason(second.StopienPewnosciUstaleniaDatyBudowy_nilReason));
            }

            public static DeepCompareItem KontrolaStopniaPewnosciUstaleniaDatyBudowyItem(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                return new DeepCompareItem(KontrolaStopniaPewnosciUstaleniaDatyBudowy(first, second),
                    new string[] { SytaVio.Dictionaries.GetName(first.StopienPewnosciUstaleniaDatyBudowy), "nilreason: " + SytaVio.Dictionaries.GetName(first.StopienPewnosciUstaleniaDatyBudowy_nilReason) },
                    new string[] { SytaVio.Dictionaries.GetName(second.StopienPewnosciUstaleniaDatyBudowy), "nilreason: " + SytaVio.Dictionaries.GetName(second.StopienPewnosciUstaleniaDatyBudowy_nilReason) });
            }

            /// <summary>
            /// This check returns only the bool? result. It builds no report item of its own.
            /// </summary>
            public static bool? KontrolaWartosci(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek first, SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek second)
            {
                // The building value is compared as a decimal, so no floating-point rounding
                // enters the comparison here.
                return Bazowe.CompareDecimals(first.WartoscBudynku, second.WartoscBudynku, Bazowe.GetProperNilreason(first.WartoscBudynku_nilReason), Bazowe.GetProperNilreason(second.WartoscBudynku_nilReason));
            }
        }
    }
}
