/*
 * Turns a boundary point into one tab-separated CSV row. The attribute values can optionally carry
 * their nil reasons. The row ends with the point's coordinates and its legal basis: the technical
 * surveys and the change number. Any other feature type gives an empty list.
 */
using SytaVio;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.CSV
{
    public class CSVPunktyGraniczne : AbstractCSVGenerator
    {
        /// <summary>
        /// Returns a list so the caller can add its result directly. It holds one line for a
        /// boundary point and none for other features.
        /// </summary>
        public override List<string> GenerateCSVLine(FeatureMember featureMember, bool includeNilreason = false)
        {
            List<string> retVal = new List<string>();
            EGB_PunktGraniczny graniczny = featureMember as EGB_PunktGraniczny;
            if (graniczny != null)
            {
                string operat = null;
                string nr_zmiany = null;
                // With no legal basis, both operat and nr_zmiany stay null. Concatenation then
                // leaves their two columns empty.
                if (graniczny?.PodstawaPrawnaUtworzeniaWersjiObiektu != null) { 
                    // Each technical survey is written with its ToString text, and the entries are
                    // joined by semicolons.
                    operat = String.Join<SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny>(";", graniczny?.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny);
                    nr_zmiany = graniczny?.PodstawaPrawnaUtworzeniaWersjiObiektu.NrZmiany;
                }
                // The nil reason is passed only when includeNilreason is true; otherwise
                // GetValueOfAttribute receives null.
                retVal.Add(graniczny.IdPunktu + "\t"
                    + graniczny.OznWMaterialeZrodlowym + "\t"
                    + GetValueOfAttribute(graniczny.BladPolozeniaWzgledemOsnowy, includeNilreason ? graniczny.BladPolozeniaWzgledemOsnowy_nilReason : null ) + "\t"
                    + GetValueOfAttribute(graniczny.ZrodloDanychZRD, includeNilreason ? graniczny.ZrodloDanychZRD_nilReason : null) + "\t"
                    + GetValueOfAttribute(graniczny.KodStabilizacji, includeNilreason ? graniczny.KodStabilizacji_nilReason : null) + "\t"
                    + GetValueOfAttribute(graniczny.KodRzeduGranicy, includeNilreason ? graniczny.KodRzeduGranicy_nilReason : null) + "\t"
                    + GetValueOfAttribute(graniczny.CzyPunktNalezyDoSpornejGranicy, includeNilreason ? graniczny.CzyPunktNalezyDoSpornejGranicy_nilReason : null) + "\t"
                    + GetCoordinates(graniczny.Geometria) + "\t"
                    + operat + "\t" + nr_zmiany
                );
            }
            return retVal;
        }

        /// <summary>
        /// The header names separate X and Y columns for the single GetCoordinates field, so that
        /// field has to fill both columns for the rows to line up.
        /// </summary>
        public override string HeaderLine { get => "IDPunktu\tOznaczenieWMaterialeZrodlowym\tBPP\tZRD\tSTB\tRZG\tczySporna\tX\tY\tOPERAT\tNRZMIANY"; }
    }
}
