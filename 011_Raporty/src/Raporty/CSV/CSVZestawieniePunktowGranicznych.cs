/*
 * Lists the boundary points of each parcel. It reuses the point CSV generator and puts the parcel
 * id in front of every row.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.CSV
{
    public class CSVZestawieniePunktowGranicznych : AbstractCSVGenerator
    {
        /// <summary>
        /// A single shared point generator is used for all calls.
        /// </summary>
        private static readonly CSVPunktyGraniczne cSVPunktyGraniczne = new CSVPunktyGraniczne();

        public override List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false)
        {
            List<string> retVal = new List<string>();
            EGB_DzialkaEwidencyjna dzialka = featureMember as EGB_DzialkaEwidencyjna;
            if (dzialka != null)
            {
                // Nil reasons are never requested here, whatever includeNilreason is. Empty lines
                // are dropped, and a point shared by several parcels appears once per parcel.
                foreach (var punktGraniczny in dzialka.PunktGranicyDzialki) {
                    var lines = cSVPunktyGraniczne.GenerateCSVLine(punktGraniczny, false).Where(x => !string.IsNullOrEmpty(x)).Select(x => dzialka.IdDzialki + "\t" + x);
                    retVal.AddRange(lines);
                }
            }
            return retVal;
        }

        /// <summary>
        /// The header adds an "ID Dzialki" column before the point columns.
        /// </summary>
        public override string HeaderLine => "ID Dzialki\t" + cSVPunktyGraniczne.HeaderLine;
    }
}
