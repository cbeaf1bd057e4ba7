/*
 * Builds one tab-separated line for each EGB_DzialkaEwidencyjna with its id, obreb number, parcel
 * number and all its addresses; other features give no line. Addresses are formatted by one shared
 * CSVAdres and joined with semicolons.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB.DanePrzedmiotowe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Raporty.CSV
{
    public class CSVAdresyDzialek : AbstractCSVGenerator
    {
        public override string HeaderLine => "IdentyfikatorDzialki\tObreb\tNumerDzialki\tAdres";

        private static readonly CSVAdres csvAdres = new CSVAdres();
        /// <summary>
        /// Matches runs of two or more spaces, which are then deleted outright rather than
        /// shortened, e.g. "A  5" becomes "A5".
        /// </summary>
        private static readonly Regex duplicatedWhitespaces = new Regex(@"[ ]{2,}", RegexOptions.Compiled);

        public override List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false)
        {
            var ReturnList = new List<string>();
            EGB_DzialkaEwidencyjna dzialka = featureMember as EGB_DzialkaEwidencyjna;
            if (dzialka != null)
            {
                // Takes NrObrebu from LokalizacjaDzialki2 when present, else from
                // LokalizacjaDzialki1's LokalizacjaArkusza, else uses an empty string.
                var numerObrebu = dzialka.LokalizacjaDzialki2 ?.NrObrebu.ToString() ??
                    dzialka.LokalizacjaDzialki1?.LokalizacjaArkusza?.NrObrebu.ToString() ??
                    "";
                // Each address becomes one CSVAdres line whose tabs are turned into spaces, so the
                // address column itself contains no tabs.
                var dzialkaAdresy =(dzialka.AdresDzialki == null || dzialka.AdresDzialki.Count == 0) ?
                    new List<string>() :
                    dzialka.AdresDzialki.Select(x => csvAdres.GenerateCSVLine(x, includeNilreason)).SelectMany(x=>x).Select(x=> duplicatedWhitespaces.Replace(x, "")).Select(x => x.Replace("\t", " ")).ToList();

                // A parcel without addresses still gets a line, with an empty last column.
                ReturnList.Add(dzialka.IdDzialki + "\t" + numerObrebu + "\t" + dzialka.NrDzialki + "\t" + string.Join(";", dzialkaAdresy));
            }
            return ReturnList;
        }
    }
}
