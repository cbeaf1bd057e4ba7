/*
 * Turns the buildings in a GML feature collection into tab-separated report rows, each with a
 * leading sequence number, plus a matching header line. GenerateCSV walks the collection and
 * numbers each member. GenerateCSVLine flattens a single building into 49 cells, and HeaderLine
 * names those cells in the same order, so the two must change together. Multi-valued attributes
 * share one cell, with entries separated by semicolons. For most attributes, the nil reason is
 * passed to GetValueOfAttribute only when includeNilreason is set.
 */
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.CSV
{
    public class CSVArkuszBudynkowy : AbstractCSVGenerator
    {
        /// <summary>
        /// Builds rows for the members in the order Values yields them, so the result can hold
        /// fewer rows than there are members.
        /// </summary>
        public override List<string> GenerateCSV(FeatureCollection featureCollection, bool includeNilreason = false)
        {
            List<string> lines = new List<string>();
            // licznik counts feature members, not rows. It grows for every member, including ones
            // that yield no row, so for building, parcel, building the two rows get numbers 1 and
            // 3.
            int licznik = 1;

            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                // Each row from GenerateCSVLine is prefixed with the current number and a tab,
                // which fills the blank first column of HeaderLine.
                lines.AddRange(GenerateCSVLine(featureMember, false).Select(x => string.Format("{0}\t{1}", licznik, x)));
                licznik += 1;
            }

            return lines;
        }

        public override List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false)
        {
            // Holds at most one row: none for a member that is not a building, one for a building.
            List<string> lines = new List<string>();

            // Only buildings produce a row. Any other member skips this block and the empty list
            // comes back, which is how numbering in GenerateCSV ends up with gaps.
            if (featureMember is EGB_Budynek budynek)
            {
                // In this row, the second GetValueOfAttribute argument is the attribute's nil
                // reason when includeNilreason is true and null otherwise. The eleven room-count
                // cells all take the nil reason of the LiczbaLokaliOOkreslonejLiczbieIzb object,
                // and when that object is null each of them gets an empty value.
                string glownaFunkcjaBudynku = GetValueOfAttribute(budynek.GlownaFunkcjaBudynku, includeNilreason ? budynek.GlownaFunkcjaBudynku_nilReason : null);

                // Each cell ends in a tab, so the row has a trailing tab, and the fourth cell
                // stays empty under Geom. List cells are joined by semicolons, and the three
                // address cells hold one entry per address in the same order, so two addresses
                // give "T1 M1;T2 M2" with each TERYT code and name split by a space. Parcel ids
                // and part demolition dates keep an empty entry for a null item or a missing date,
                // so positions still line up. DodatkoweInformacje drops carriage returns and turns
                // line feeds into semicolons, so a two-line note stays in one row.
                lines.Add(budynek.Id + "\t" +
                    budynek.IdBudynku + "\t" +
                    GetValueOfAttribute(budynek.StatusBudynku) + "\t" + 
                    "\t" +
                    GetValueOfAttribute(budynek.RodzajWgKST) + "\t" +
                    GetValueOfAttribute(budynek.KlasaWgPKOB, includeNilreason ? budynek.KlasaWgPKOB_nilReason : null) + "\t" +
                    glownaFunkcjaBudynku + "\t" +
                    string.Join(";", budynek.InnaFunkcjaBudynku.Select(x => GetValueOfAttribute(x))) + "\t" +
                    GetValueOfAttribute(budynek.WartoscBudynku?.ToString() ?? "", includeNilreason ? budynek.WartoscBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.DataWyceny?.ToString("yyyy-MM-dd") ?? "", includeNilreason ? budynek.DataWyceny_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.RokZakonczeniaBudowy?.ToString() ?? "", includeNilreason ? budynek.RokZakonczeniaBudowy_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.RokZakonczeniaPrzebudowy?.ToString() ?? "") + "\t" +
                    GetValueOfAttribute(budynek.StopienPewnosciUstaleniaDatyBudowy, includeNilreason ? budynek.StopienPewnosciUstaleniaDatyBudowy_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.StopienPewnosciUstaleniaDatyPrzebudowy) + "\t" +
                    GetValueOfAttribute(budynek.MaterialScianZewn, includeNilreason ? budynek.MaterialScianZewn_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.ZakresPrzebudowy) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaKondygnacjiNadziemnych?.ToString() ?? "", includeNilreason ? budynek.LiczbaKondygnacjiNadziemnych_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaKondygnacjiPodziemnych?.ToString() ?? "", includeNilreason ? budynek.LiczbaKondygnacjiPodziemnych_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.PowZabudowy?.ToString() ?? "", includeNilreason ? budynek.PowZabudowy_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.PowierzchniaUzytkowaBudynkuZObmiarow?.ToString() ?? "") + "\t" +
                    GetValueOfAttribute(budynek.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.ToString() ?? "") + "\t" +
                    budynek.LacznaPowUzytkowaLokaliWyodrebnionych?.ToString() + "\t" +
                    budynek.LacznaPowUzytkLokaliNiewyodrebnionych?.ToString() + "\t" +
                    budynek.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.ToString() + "\t" +
                    GetValueOfAttribute(budynek.LiczbaUjawnionychSamodzielnychLokali?.ToString() ?? "", includeNilreason ? budynek.LiczbaUjawnionychSamodzielnychLokali_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.NumerRejestruZabytkow, budynek.NumerRejestruZabytkow_nilReason) + "\t" +
                    string.Join(";", budynek.AdresBudynku?.Select(x => GetValueOfAttribute(x.TerytMiejscowosci, includeNilreason ? x.TerytMiejscowosci_nilReason : null) + " " + GetValueOfAttribute(x.Miejscowosc, includeNilreason ? x.Miejscowosc_nilReason : null)) ?? Enumerable.Empty<string>()) + "\t" +
                    string.Join(";", budynek.AdresBudynku?.Select(x => GetValueOfAttribute(x.TerytUlicy, includeNilreason ? x.TerytUlicy_nilReason : null) + " " + GetValueOfAttribute(x.Ulica, includeNilreason ? x.Ulica_nilReason : null)) ?? Enumerable.Empty<string>()) + "\t" +
                    string.Join(";", budynek.AdresBudynku?.Select(x => GetValueOfAttribute(x.NumerPorzadkowy, includeNilreason ? x.NumerPorzadkowy_nilReason : null) ?? "") ?? Enumerable.Empty<string>()) + "\t" +
                    string.Join(";", budynek.DzialkaZabudowanaBudynkiem?.Select(x => x?.IdDzialki ?? "") ?? Enumerable.Empty<string>()) + "\t" +
                    GetValueOfAttribute(budynek.StanUzytkowaniaBudynku, includeNilreason ? budynek.StanUzytkowaniaBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.InformacjaDotyczacaCzesciBudynku == null ? "" : string.Join(";", budynek.InformacjaDotyczacaCzesciBudynku.Select(x => x.OznaczenieCzesciBudynku)), includeNilreason ? budynek.InformacjaDotyczacaCzesciBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.DataOddaniaDoUzytkowaniaBudynku?.ToString("yyyy-MM-dd") ?? "", includeNilreason ? budynek.DataOddaniaDoUzytkowaniaBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan1izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan2izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan3izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan4izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan5izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan6izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan7izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan8izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan9izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkan10izbowych?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LiczbaLokaliOOkreslonejLiczbieIzb?.LiczbaMieszkanZPonad10izbami?.ToString() ?? "", includeNilreason ? budynek.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.LacznaLiczbaIzbWBudynku?.ToString() ?? "", includeNilreason ? budynek.LacznaLiczbaIzbWBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.DataRozbiorkiBudynku?.ToString("yyyy-MM-dd") ?? "", includeNilreason ? budynek.DataRozbiorkiBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(string.Join(";", budynek.InformacjaDotyczacaCzesciBudynku?.Select(x => x.DataRozbiorki?.ToString("yyyy-MM-dd") ?? "") ?? Enumerable.Empty<string>()), includeNilreason ? budynek.InformacjaDotyczacaCzesciBudynku_nilReason : null) + "\t" +
                    GetValueOfAttribute(budynek.PrzyczynaRozbiorkiBudynku, includeNilreason ? budynek.PrzyczynaRozbiorkiBudynku_nilReason : null) + "\t" +
                    budynek.DodatkoweInformacje?.Replace("\r", "").Replace('\n', ';') + "\t"
                    );
            }

            // Callers get an empty list rather than null for non-buildings, so the AddRange in
            // GenerateCSV needs no check.
            return lines;
        }

        /// <summary>
        /// Header for the rows built by GenerateCSVLine. The names are short column codes and are
        /// kept as written.
        /// </summary>
        public override string HeaderLine
        {
            get
            {
                // The leading tab leaves the first header cell blank for the sequence number that
                // GenerateCSV puts before each row. Each later name sits above the data cell in
                // the same position, 49 in all, with LL1 to LL10 and "LL10 +" above the eleven
                // room-count cells.
                return
                    "\tIDIIP" +
                    "\tIDB" +
                    "\tSTS" +
                    "\tGeom" +
                    "\tFUZ" +
                    "\tKOB" +
                    "\tFSB" +
                    "\tIFS" +
                    "\tWRT" +
                    "\tDataWyceny" +
                    "\tRBB" +
                    "\tRPB" +
                    "\tPZB" + 
                    "\tPZR" +
                    "\tSCN" +
                    "\tZPB" +
                    "\tLKN" +
                    "\tLKP" +
                    "\tPEZ" +
                    "\tPEB" +
                    "\tPEBP" +
                    "\tPUW" +
                    "\tPUN" +
                    "\tPPB" +
                    "\tLSL" +
                    "\tRZN" +
                    "\tMiejsowosc" +
                    "\tUlica" +
                    "\tNumerPorzadkowy" +
                    "\tIDD" +
                    "\tSUB" +
                    "\tCBU" +
                    "\tDOC" +
                    "\tLL1" +
                    "\tLL2" +
                    "\tLL3" +
                    "\tLL4" +
                    "\tLL5" +
                    "\tLL6" +
                    "\tLL7" +
                    "\tLL8" +
                    "\tLL9" +
                    "\tLL10" +
                    "\tLL10 +" +
                    "\tLIR" +
                    "\tDRP" +
                    "\tDRC" +
                    "\tPRB" +
                    "\tDOB"
                    ;
            }
        }
    }
}
